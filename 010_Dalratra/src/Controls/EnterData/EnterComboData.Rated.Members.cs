// EnterComboData members the rated-payment forms call (Controls/EnterData/RatedForms): SetField, the display field (as SetTerm
// sets the term field); and RelatedRent's three steps for its kind list: SetComboBoxFromTable(field), the field of the loaded
// table that holds each row's value; SetComboBoxFromSqlCommand(statement), the statement whose rows give the text of each value
// (first column the value, second its text); LoadTable(table), the table shown with those texts.
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterComboData
    {
        private string tableValueField = "";
        private string textsStatement = "";

        public void SetField(string displayField)
        {
            DisplayMember = displayField;
        }

        public void SetComboBoxFromTable(string valueField)
        {
            tableValueField = valueField ?? "";
        }

        public void SetComboBoxFromSqlCommand(string statement)
        {
            textsStatement = statement ?? "";
        }

        /// <summary>Shows the table: with a value field and a texts statement, each row gets its value's text (Term1).</summary>
        public void LoadTable(DataTable Dt)
        {
            if (Dt != null && tableValueField.Length > 0 && textsStatement.Length > 0 && Dt.Columns.Contains(tableValueField) && !Dt.Columns.Contains("Term1"))
            {
                DataTable texts = Functions.GetTable(textsStatement);
                Dt.Columns.Add("Term1", typeof(string));
                foreach (DataRow row in Dt.Rows)
                {
                    string value = Functions.CString(row[tableValueField]);
                    if (texts != null && texts.Columns.Count > 1)
                        foreach (DataRow text in texts.Rows)
                            if (Functions.CString(text[0]) == value) { row["Term1"] = Functions.CString(text[1]); break; }
                }
                DisplayMember = "Term1";
                ValueMember = tableValueField;
            }
            DataSource = Dt;
        }
    }
}
