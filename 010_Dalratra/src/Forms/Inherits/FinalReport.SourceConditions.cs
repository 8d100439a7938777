/*
 * Builds filter condition strings for the report from the checked items in BillSourceCheckBoxes
 * and from the FromDate2 and ClosingDate date controls. Source conditions add one piece per
 * checked item in the form field = 'text', joined by " , ". Date conditions set optional lower and
 * upper bounds on a prefixed rptdates.RptDate. The FromDate field and SearchText are shared across
 * calls. GetCondition and AndDateCondition join these fragments onto larger clauses.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using FastReport;
using Dalratra.Controls.Forms;
using Dalratra.Classes;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport : Dalratra.Controls.Forms.XtraForm
    {

        /// <summary>
        /// Returns empty when Statics.IsAdminGroup is set and every item is checked, so no source
        /// filter applies. For checked items A and O'K it gives "S = 'A'  , S = 'O''K' ", where S
        /// is SearchText.
        /// </summary>
        internal string GetCheckedSourceCondition()
        {
            if (Dalratra.Classes.Statics.IsAdminGroup && BillSourceCheckBoxes.CheckedItems.Count == BillSourceCheckBoxes.Items.Count)
                return "";
            string x = "";
            foreach (ListViewItem xx in BillSourceCheckBoxes.CheckedItems)
            {
                if (x.Length > 0) x = x + " " + ", ";
                // Doubling single quotes stops an apostrophe in the item text from ending the
                // quoted literal early.
                x = x + SearchText + " = '" + xx.Text.Replace("'", "''") + "' ";
            }
            return x;
        }

        /// <summary>
        /// Drops AddCnd when Functions.NoText reports it empty. The surrounding spaces let the
        /// result be concatenated without extra padding.
        /// </summary>
        public string GetCondition(string OldCnd, string AddCnd)
        {
            if (Functions.NoText(AddCnd))
                return OldCnd;
            else if (Functions.NoText(OldCnd))
                return " " + AddCnd + " ";
            else
                return OldCnd + " AND " + AddCnd + " ";
        }

        /// <summary>
        /// The prefix c goes before rptdates.RptDate. A bound is left out when its control's
        /// DateValue is zero or less, so the result is empty when both are. The upper bound is one
        /// past the closing value, so 45000 gives &lt;= 45001.
        /// </summary>
        internal string BuildDateRangeCondition(string c)
        {
            string x = "";
            if (FromDate2.DateValue > 0)
            {
                x = c + "rptdates.RptDate >= " + FromDate2.DateValue;
            }
            if (ClosingDate.DateValue > 0)
            {
                if (x.Length > 0)
                {
                    x = x + " AND " + c + "rptdates.RptDate <= " + (ClosingDate.DateValue + 1);
                }
                else
                    x = c + "rptdates.RptDate <= " + (ClosingDate.DateValue + 1);
            }
            return x;
        }

        /// <summary>
        /// Only FromDate2 is used, and it forms an upper bound.
        /// </summary>
        internal string BuildSingleDateCondition(string c)
        {
            string x = "";
            if (FromDate2.DateValue > 0)
            {
                x = c + "rptdates.RptDate <= " + FromDate2.DateValue;
            }
            return x;
        }

        /// <summary>
        /// Reads and writes the FromDate prefix that DateCondition places before rptdates.RptDate.
        /// </summary>
        public string DateField
        {
            get { return FromDate; }
            set { FromDate = value; }
        }

        /// <summary>
        /// Works like BuildDateRangeCondition but uses the FromDate prefix. When both bounds are
        /// set, both are formatted by Functions.GetDateValue, and the upper one is the day after
        /// the closing date.
        /// </summary>
        public string DateCondition
        {
            get
            {
                string x = "";                
                if (FromDate2.DateValue > 0)
                {
                    x = FromDate + "rptdates.RptDate >= " + Functions.GetDateValue(FromDate2.Value.Date);                    
                }
                if (ClosingDate.DateValue > 0)
                {
                    if (x.Length > 0)
                    {
                        x = x + " AND " + FromDate + "rptdates.RptDate <= " 
                            + Functions.GetDateValue(ClosingDate.Value.Date.AddDays(1));
                    }
                    else
                        x = FromDate + "rptdates.RptDate <= " + (ClosingDate.DateValue + 1);
                }
                return x;
            }
        }

        public string AndDateCondition
        {
            get
            {
                string e = DateCondition;
                // A non-empty condition gets a leading " AND " so it can follow an existing
                // clause; an empty one stays empty.
                if (e.Length > 0) e = " AND " + e + " ";
                return e;
            }
        }

        public string DataSourceCondition
        {
            get
            {
                // Calls with no security field names, so non-admin pieces only get a security
                // clause if BuildSecurityCondition returns one for empty names.
                return LocalSourceCondition(SearchText);
            }

        }

        /// <summary>
        /// Loads a condition for including the checked items
        /// </summary>
        /// <param name="SrcField">Source Table Field NAme</param>
        /// <returns></returns>
        public string LoadDynamicBondsCondition(string SrcField)
        {
            // There is no admin shortcut here; with nothing checked the result is an empty string.
            string x = "";
            foreach (ListViewItem xx in BillSourceCheckBoxes.CheckedItems)
            {
                if (x.Length > 1) x = x + " " + ", ";
                x = x + SrcField + " = '" + xx.Text.Replace("'", "''") + "' ";
            }                        
            return x;
        }

        #region New COnditions

        public string LocalSourceCondition(string SrceField)
        {
            return LocalSourceCondition(SrceField, "", "");
        }

        public string LocalSourceCondition(string SrceField, string SecurityFld, string SrcPstFld)
        {
            string x = "";
            // Only checked items whose text is exactly 36 characters contribute; all others are
            // skipped in both branches.
            if (Dalratra.Classes.DatabaseValues.IsAdminGroup)
            {
                for (int s = 0; s < BillSourceCheckBoxes.CheckedItems.Count; s++)
                {
                    if (BillSourceCheckBoxes.CheckedItems[s].Text.Length == 36)
                    {
                        if (x.Length > 0)
                            x = x + " " + ", ";
                        x = x + SrceField + " = '" + BillSourceCheckBoxes.CheckedItems[s].Text.Replace("'", "''") + "' ";
                    }
                }
            }
            else
            {
                for (int s = 0; s < BillSourceCheckBoxes.CheckedItems.Count; s++)
                {
                    if (BillSourceCheckBoxes.CheckedItems[s].Text.Length == 36)
                    {
                        if (x.Length > 0)
                            x = x + " " + ", ";
                        // A non-empty security result is ANDed in parentheses onto that item's
                        // equality, giving F = 'text' And (cond).
                        String xTmp = BuildSecurityCondition(BillSourceCheckBoxes.CheckedItems[s].Text, SecurityFld, SrcPstFld);
                        if (xTmp.Length > 0)
                            x = x + SrceField + " = '" + BillSourceCheckBoxes.CheckedItems[s].Text.Replace("'", "''") + "' And (" + xTmp + ")";
                        else
                            x = x + SrceField + " = '" + BillSourceCheckBoxes.CheckedItems[s].Text.Replace("'", "''") + "' ";
                    }
                }
            }
            // Empty when no checked item has 36-character text.
            return x;
        }
        #endregion

    }
}
