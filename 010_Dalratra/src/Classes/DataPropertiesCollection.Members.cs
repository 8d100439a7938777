// Members of DataPropertiesCollection (Classes/BasicExtension.extend.cs) that FrmTeachers calls and no piece declares.
namespace Dalratra.Classes
{
    public partial class DataPropertiesCollection
    {
        /// <summary>A stored setting's text (FrmTeachers reads the statements of settings "16" and "24"), as GetText reads it.</summary>
        public string GetField(string OpName)
        {
            return GetText(OpName);
        }
    }
}
