/*
 * Event handlers for the options form that open editing dialogs and save what the user confirms.
 * The two data handlers share one pattern: build a lookup table for a combo column, load existing
 * rows into Functions.EnterData, and on acceptance run a clearing statement and then insert each
 * edited row. The remaining handlers open related dialogs, or pick a tax calculation method and
 * apply it to optionCombo only when its rule check passes.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.SpControls;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.Tools.Messages;
using Dalratra.Forms.Tools.RelatedForms;
using System.Data;
using Dalratra.Classes.Database;
using System.Collections.Generic;

namespace Dalratra.Forms.Tools
{
    public partial class FrmOptions : XtrForm
    {
        /// <summary>
        /// Edits per-company date ranges loaded from the taxSystem table across all databases, then
        /// replaces the stored rows with the rows from the grid.
        /// </summary>
        private void EditAndSaveDateRanges(object sender, EventArgs e)
        {
            SpDetailsColCollection Cols = new SpDetailsColCollection();
            Cols.AddTextCol("Name", "Name", true);
            // Z feeds the Company combo with one row per database from AllmyDatabases, keyed by
            // its _DB value and shown as "Text [_DB]".
            yDataTable Z = new yDataTable();
            Z.AddColumn("VivaId", "VivaId", OptionType.Text);            
            Z.AddColumn("VivaName", "VivaName", OptionType.Text);
            Z.AddColumn("IssueDate", "IssueDate", OptionType.Date);
            Z.AddColumn("DueToDate", "DueToDate", OptionType.Date);
            int wRow = 0;
            foreach (DataRow R in Functions.AllmyDatabases().Rows)
            {
                Z[wRow, "VivaId"] = DR.GetStr(R, "_DB");
                Z[wRow, "VivaName"] = Functions.CString(DR.GetStr(R, "Text"))+" ["+Functions.CString(DR.GetStr(R, "_DB"))+"]";
                wRow++;
            }
            // The combo stores VivaId and displays VivaName, so each edited row's Company cell
            // holds the database key.
            Cols.AddCombo("Company", "VivaId", true, Z, "VivaId", "VivaName");
            Cols.AddDateCol("From", "IssueDate", false);
            Cols.AddDateCol("To", "DueToDate", false);
            yDataTable CData = new yDataTable(Functions.GetTable("all taxSystem", DataAccessingType.AllDataBases));

            DataBoxResault Box = Functions.EnterData(CData, Cols, "Choose which company");
            if (Box.Accepted == true)
            {
                object From = null;
                object To = null;
                string FromDate = "";
                string ToDate = "";
                // Rows with a non-empty vivaId are deleted before the loop, so the grid's rows
                // become the new set; rows with an empty vivaId are kept.
                Functions.ExcuteThis("delete from fininfo.dbo.taxSystem where vivaId <> '' ");
                foreach(yDataRow VFFF in Box.Data.Rows)
                {
                    From = VFFF["From"];
                    To   = VFFF["To"];
                    // A date that is present is stored as GetDateValue's number turned into text;
                    // a blank cell falls back to the fixed literal instead.
                    if(From is DateTime)
                    {
                        double Fr = Functions.GetDateValue((DateTime)From);
                        FromDate = Fr.ToString();
                    }
                    else
                    {
                        FromDate = "2000-01-01 00:00:00";
                    } 
                    if(To is DateTime)
                    {
                        double To11 = Functions.GetDateValue((DateTime)To);
                        ToDate = To11.ToString();
                    }
                        else
                    {
                        ToDate = "2000-01-01 00:00:00";
                    }
                    // One insert per grid row: VivaId comes from the combo key, VivaName from the
                    // Name text, plus the two date strings.
                    Functions.InsertValues(53, "fininfo.dbo.taxSystem", 
                        Functions.ToArray("VivaId",Functions.CString(VFFF["Company"])
                        , "VivaName",Functions.CString(VFFF["Name"])
                        , "IssueDate", FromDate, "DueToDate", ToDate));               
                }
            }
        }
        private void ShowGuidesFields(object sender, EventArgs e)
        {
            FrmGuidesFields F = new FrmGuidesFields();
            F.ShowMeAsDialog();
        }
        private void ShowCustomizedCostPrices(object sender, EventArgs e)
        {
            new FrmCustomizedCostPrices().ShowMeAsDialog();
        }
        /// <summary>
        /// Same load, edit, clear and insert flow as EditAndSaveDateRanges, with all names and
        /// statements read from the string table.
        /// </summary>
        private void EditGeneralFileInfos(object sender, EventArgs e)
        {
            yDataTable CData = new yDataTable(Functions.GetTable(StringResources.StringTable.GetString2(359726), DataAccessingType.AllDataBases));
            SpDetailsColCollection Cols = new SpDetailsColCollection();
            yDataTable Infos = new yDataTable();
            int wRow = 0;
            // Infos holds one row per GeneralFileInfos entry, with IntValue as the stored value
            // and Term(StringValue) as the shown text.
            foreach (IntAndString Info in DatabaseProperties.Structure.GeneralFileInfos)
            {
                Infos[wRow, StringResources.StringTable.GetString2(5704)] = Info.IntValue;
                Infos[wRow, StringResources.StringTable.GetString2(174788)] = Term(Info.StringValue);
                wRow++;
            }
            Cols.AddCombo(StringResources.StringTable.GetString2(11838), StringResources.StringTable.GetString2(151406), true, Infos, StringResources.StringTable.GetString2(5704), StringResources.StringTable.GetString2(174788));
            Cols.AddTextCol("Company", StringResources.StringTable.GetString2(11838), true);
            DataBoxResault Box = Functions.EnterData(CData, Cols, StringResources.StringTable.GetString2(359904));
            if (Box.Accepted == true)
            {
                // A statement from the string table runs once, before any row is inserted.
                Functions.ExcuteThis(StringResources.StringTable.GetString2(359940));
                // Each row inserts its combo value and its Company text.
                for (int wIndex = 0; wIndex < Box.Data.Count; wIndex++)
                {
                    Functions.InsertValues(53, StringResources.StringTable.GetString2(359062),
                        Functions.ToArray(StringResources.StringTable.GetString2(360036), Functions.CString(Box.Data[wIndex, StringResources.StringTable.GetString2(11838)])
                        , StringResources.StringTable.GetString2(5010), Functions.CString(Box.Data[wIndex, "Company"])));
                }
            }
        }
        private void HandleItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }
        /// <summary>
        /// The five choices carry values 0 to 4. The chosen StringValue goes through CInt, then
        /// byte, then yTaxMethod; for example "Add It" gives 2.
        /// </summary>
        private void PickTaxMethod(object sender, EventArgs e)
        {
            List<StringAndObject> Types = new List<StringAndObject>();
            Types.Add(new StringAndObject(Term("No calc"), 0));
            Types.Add(new StringAndObject(Term("Remove It"), 1));
            Types.Add(new StringAndObject(Term("Add It"), 2));
            Types.Add(new StringAndObject(Term("Rate % and 1st tax included"), 3));
            Types.Add(new StringAndObject(Term("Tax on unitprice"), 4));
            // The current optionCombo value is preselected; BoolValue is true only when the user
            // accepts.
            StringAndBool Rsult = Functions.InpuBox("Calc methode", "New value for tax calc methode", optionCombo.Value, Messages.ValueType.Combo, Types);
            if (Rsult.BoolValue == true)
            {
                TaxClassOperator CO = new TaxClassOperator((yTaxMethod)(byte)Functions.CInt(Rsult.StringValue));
                // When AllowRules returns false, the handler returns early and optionCombo keeps
                // its previous value.
                if (CO.AllowRules() == false)
                {
                    return;
                }
                else
                {
                    optionCombo.SetValue(Rsult.StringValue);
                }
            }
        }
        /// <summary>
        /// Releases the designer components only when disposing is true and components exists, then
        /// defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
