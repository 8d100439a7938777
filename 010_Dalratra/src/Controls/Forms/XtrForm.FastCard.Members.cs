// XtrForm.GetTableName/GetFormID: the table and table number FastCardPrint keeps a form's card templates under
// (ReportTemplates' TableName and TableFormID), read as yFastCardViewLoader reads the form's table.
namespace Dalratra.Controls.Forms
{
    public partial class XtrForm
    {
        /// <summary>A data form's table (SaveInTable); another form's design key, or its name when it has none.</summary>
        public string GetTableName()
        {
            Dalratra.Forms.InheritsDalratra.DataForm d = this as Dalratra.Forms.InheritsDalratra.DataForm;
            if (d != null) return d.SaveInTable;
            return string.IsNullOrEmpty(FormKey) ? Name : FormKey;
        }

        /// <summary>A data form's table number (MyTable); 0 for other forms, which have none.</summary>
        public int GetFormID()
        {
            Dalratra.Forms.InheritsDalratra.DataForm d = this as Dalratra.Forms.InheritsDalratra.DataForm;
            return d != null ? d.MyTable : 0;
        }
    }
}
