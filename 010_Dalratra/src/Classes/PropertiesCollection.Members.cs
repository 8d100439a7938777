// PropertiesCollection.AddRange, which CustomizeTools.ControlProperteis adds several property rows with at once.
namespace Dalratra.Classes
{
    public partial class PropertiesCollection
    {
        public void AddRange(params PropertyValue[] Values)
        {
            Items.AddRange(Values);
        }
    }
}
