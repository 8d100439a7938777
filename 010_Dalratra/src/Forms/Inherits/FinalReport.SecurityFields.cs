/*
 * Builds the filter text that limits the report's rows by security level and posting state, and
 * holds small number, page and check-box helpers for the FinalReport form. The
 * SecurityLevelFieldFor…, PostedFieldFor… and DataStockedItemsField properties store nothing of
 * their own: each reads and writes another form member (ToDate, SortOrder, GroupName,
 * CurrencyCode, CustomerName, BillNumber, PrintTitle), so setting either name changes both.
 * BuildSecurityCondition and GetSecurityLevelFilter read those members and ask DatabaseValues for
 * the user's levels, so the field names must be assigned before either is called. The remaining
 * members format or convert numbers, check how four report check boxes are combined, and move the
 * print preview to a typed page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Elegant.Ui;
using FastColoredTextBoxNS;
using TenTec.Windows;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Reports;
using Dalratra.Forms.DataEntry;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Transactions;

namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport : XtraForm
    {

        /// <summary>
        /// Appends up to three clauses to a string-table prefix: bills, bonds and entries. Each
        /// clause names the level field around the IntKey and IntValue that DatabaseValues returns
        /// for c, each paired with a posted field. A non-empty Adq replaces every level field name
        /// and a non-empty Ts replaces every posted field name. When both are empty, the else
        /// branch uses the form's properties directly.
        /// </summary>
        private string BuildSecurityCondition(string c, string Adq, string Ts)
        {
            string FN_Cond = StringTable.StringTable.GetString2(1402);
            string TempCond, TempEntry;
            IntAndInt Sec;
            // Count() here is the LINQ character count, equal to Length; a null Adq or Ts throws
            // instead of counting as empty.
            if ((Adq.Count() > 0) || (Ts.Count() > 0))
            {
                TempCond = "";
                TempEntry = "";
                if ((Adq.Count() > 0))
                {
                    TempCond = Adq;
                }
                else
                {
                    TempCond = ToDate;
                }
                if ((Ts.Count() > 0))
                {
                    TempEntry = Ts;
                }
                else
                {
                    TempEntry = CustomerName;
                }
                // The bills clause is added only when the chosen level field, Adq or else ToDate,
                // is non-empty.
                if ((TempCond.Count() > 0))
                {
                    Sec = DatabaseValues.BrowseLevelForBill(c);
                    FN_Cond = FN_Cond + TempCond + StringTable.StringTable.GetString2(130222) + TempCond + StringTable.StringTable.GetString2(130260) + Sec.IntKey.ToString() + StringTable.StringTable.GetString2(8702) + TempEntry + StringTable.StringTable.GetString2(130268) + TempCond + StringTable.StringTable.GetString2(130260) + Sec.IntValue.ToString() + StringTable.StringTable.GetString2(8702) + TempEntry + StringTable.StringTable.GetString2(130288);
                }
                if ((Adq.Count() > 0))
                {
                    TempCond = Adq;
                }
                else
                {
                    TempCond = SortOrder;
                }
                if ((Ts.Count() > 0))
                {
                    TempEntry = Ts;
                }
                else
                {
                    TempEntry = BillNumber;
                }
                // The bonds clause also needs c to contain a fixed string-table entry, so other
                // sources never get a bonds restriction even when a field name is available.
                if ((TempCond.Count() > 0) && (c.Contains(StringTable.StringTable.GetString2(130298))))
                {
                    Sec = DatabaseValues.BrowseLevelForBonds(c);
                    // Clauses after the first are joined with " and ".
                    if ((FN_Cond.Count() > 0))
                    {
                        FN_Cond = FN_Cond + " and ";
                    }
                    FN_Cond = FN_Cond + TempCond + StringTable.StringTable.GetString2(130222) + TempCond + StringTable.StringTable.GetString2(130260) + Sec.IntKey.ToString() + StringTable.StringTable.GetString2(8702) + TempEntry + StringTable.StringTable.GetString2(130268) + TempCond + StringTable.StringTable.GetString2(130260) + Sec.IntValue.ToString() + StringTable.StringTable.GetString2(8702) + TempEntry + StringTable.StringTable.GetString2(130288);
                }
                if ((Adq.Count() > 0))
                {
                    TempCond = Adq;
                }
                else
                {
                    TempCond = GroupName;
                }
                if ((Ts.Count() > 0))
                {
                    TempEntry = Ts;
                }
                else
                {
                    TempEntry = CurrencyCode;
                }
                // This gate tests SecurityLevelFieldForEntries (GroupName) itself, not TempCond,
                // so a non-empty Adq still adds no entries clause while GroupName is empty.
                if ((SecurityLevelFieldForEntries.Count() > 0))
                {
                    Sec = DatabaseValues.BrowseLevelForBonds(c);
                    if ((FN_Cond.Count() > 0))
                    {
                        FN_Cond = FN_Cond + " and ";
                    }
                    FN_Cond = FN_Cond + TempCond + StringTable.StringTable.GetString2(130222) + TempCond + StringTable.StringTable.GetString2(130260) + Sec.IntKey.ToString() + StringTable.StringTable.GetString2(8702) + TempEntry + StringTable.StringTable.GetString2(130268) + TempCond + StringTable.StringTable.GetString2(130260) + Sec.IntValue.ToString() + StringTable.StringTable.GetString2(8702) + TempEntry + StringTable.StringTable.GetString2(130288);
                }

            }
            else
            {
                // With no overrides, each clause is added only when its own level field property
                // is non-empty, and bonds still also needs the marker in c.
                if ((SecurityLevelFieldForBills.Count() > 0))
                {
                    Sec = DatabaseValues.BrowseLevelForBill(c);
                    FN_Cond = FN_Cond + SecurityLevelFieldForBills + StringTable.StringTable.GetString2(130222) + SecurityLevelFieldForBills + StringTable.StringTable.GetString2(130260) + Sec.IntKey.ToString() + StringTable.StringTable.GetString2(8702) + PostedFieldForBills + StringTable.StringTable.GetString2(130268) + SecurityLevelFieldForBills + StringTable.StringTable.GetString2(130260) + Sec.IntValue.ToString() + StringTable.StringTable.GetString2(8702) + PostedFieldForBills + StringTable.StringTable.GetString2(130288);
                }
                if ((SecurityLevelFieldForBonds.Count() > 0) && (c.Contains(StringTable.StringTable.GetString2(130298))))
                {
                    Sec = DatabaseValues.BrowseLevelForBonds(c);
                    if ((FN_Cond.Count() > 0))
                    {
                        FN_Cond = FN_Cond + " and ";
                    }
                    FN_Cond = FN_Cond + SecurityLevelFieldForBonds + StringTable.StringTable.GetString2(130222) + SecurityLevelFieldForBonds + StringTable.StringTable.GetString2(130260) + Sec.IntKey.ToString() + StringTable.StringTable.GetString2(8702) + PostedFieldForBonds + StringTable.StringTable.GetString2(130268) + SecurityLevelFieldForBonds + StringTable.StringTable.GetString2(130260) + Sec.IntValue.ToString() + StringTable.StringTable.GetString2(8702) + PostedFieldForBonds + StringTable.StringTable.GetString2(130288);
                }
                if ((SecurityLevelFieldForEntries.Count() > 0))
                {
                    Sec = DatabaseValues.BrowseLevelForBonds(c);
                    if ((FN_Cond.Count() > 0))
                    {
                        FN_Cond = FN_Cond + " and ";
                    }
                    FN_Cond = FN_Cond + SecurityLevelFieldForEntries + StringTable.StringTable.GetString2(130222) + SecurityLevelFieldForEntries + StringTable.StringTable.GetString2(130260) + Sec.IntKey.ToString() + StringTable.StringTable.GetString2(8702) + PostedFieldForEntries + StringTable.StringTable.GetString2(130268) + SecurityLevelFieldForEntries + StringTable.StringTable.GetString2(130260) + Sec.IntValue.ToString() + StringTable.StringTable.GetString2(8702) + PostedFieldForEntries + StringTable.StringTable.GetString2(130288);
                }
            }
            // A closing string-table suffix is always appended, even when no clause was added.
            FN_Cond = FN_Cond + StringTable.StringTable.GetString2(8254);
            // Text of three characters or fewer is treated as holding no usable condition, and the
            // caller gets an empty string instead.
            if ((FN_Cond.Count() > 3))
            {
                return FN_Cond;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Wraps DataSourceCondition so it can be appended to an existing condition without a
        /// check: "x=1" becomes " and ( x=1 ) ", and an empty condition stays empty.
        /// </summary>
        public string AndDataSourceCondition
        {
            get
            {
                string c = DataSourceCondition;
                if ((c.Count() > 0))
                {
                    c = " and ( " + c + " ) ";
                }
                return c;
            }
        }

        /// <summary>
        /// Formats with DatabaseProperties.ValuesFormat under the current culture; with a format of
        /// "#,##0.00", 1234.5 shows as "1,234.50".
        /// </summary>
        public string NumberToShow(double Nmb)
        {
            return Nmb.ToString(DatabaseProperties.ValuesFormat);
        }

        public double NumberValue(object Nmb)
        {
            if ((Functions.NoText(Nmb)))
            {
                return 0;
            }
            else
            {
                return Convert.ToDouble(Nmb);
            }
        }

        /// <summary>
        /// Returns Vlue unchanged when Curr matches CurrencySearch2.Value; otherwise divides
        /// RtValue by AmountField.Value, so 300 with an amount of 4 gives 75. A zero amount gives
        /// infinity or NaN from double division, not an exception.
        /// </summary>
        public double NumberValue(string Curr, double RtValue, double Vlue)
        {
            if ((Curr == CurrencySearch2.Value))
            {
                return Vlue;
            }
            else
            {
                return RtValue / AmountField.Value;
            }
        }

        /// <summary>
        /// Returns a message describing a conflicting check-box combination, or an empty string
        /// when there is none.
        /// </summary>
        internal string CheckBoxWarning()
        {
            string CheckBoxWarning_Results = "";
            // While saving, with box 129562 or 129608 ticked and box 129028 or 129650 left
            // unticked, the first matching test below returns its message.
            if (IsSaving && (CheckBoxes[StringTable.StringTable.GetString2(129562)].Checked || CheckBoxes[StringTable.StringTable.GetString2(129608)].Checked))
            {
                if ((!CheckBoxes[StringTable.StringTable.GetString2(129028)].Checked || !CheckBoxes[StringTable.StringTable.GetString2(129650)].Checked))
                {
                    if ((CheckBoxes[StringTable.StringTable.GetString2(129028)].Checked && CheckBoxes[StringTable.StringTable.GetString2(129562)].Checked))
                    {
                        return StringTable.StringTable.GetString2(130390);
                    }
                    if ((CheckBoxes[StringTable.StringTable.GetString2(129650)].Checked && CheckBoxes[StringTable.StringTable.GetString2(129608)].Checked))
                    {
                        return StringTable.StringTable.GetString2(130480);
                    }
                    if ((CheckBoxes[StringTable.StringTable.GetString2(129562)].Checked))
                    {
                        return StringTable.StringTable.GetString2(130570);
                    }
                    if ((CheckBoxes[StringTable.StringTable.GetString2(129608)].Checked))
                    {
                        return StringTable.StringTable.GetString2(130662);
                    }
                    return StringTable.StringTable.GetString2(130754);
                }
            }
            // When that saving check does not return, a message is given only when exactly one of
            // boxes 129028 and 129650 is ticked; both or neither give an empty result.
            if ((!CheckBoxes[StringTable.StringTable.GetString2(129028)].Checked && CheckBoxes[StringTable.StringTable.GetString2(129650)].Checked))
            {
                CheckBoxWarning_Results = StringTable.StringTable.GetString2(130816);
            }
            else if ((CheckBoxes[StringTable.StringTable.GetString2(129028)].Checked && !CheckBoxes[StringTable.StringTable.GetString2(129650)].Checked))
            {
                CheckBoxWarning_Results = StringTable.StringTable.GetString2(130846);
            }
            return CheckBoxWarning_Results;
        }

        /// <summary>
        /// Alias for ToDate; BuildSecurityCondition reads the same value under both names.
        /// </summary>
        public string SecurityLevelFieldForBills
        {
            get
            {
                return ToDate;
            }
            set
            {
                ToDate = value;
            }
        }

        public string SecurityLevelFieldForBonds
        {
            get
            {
                return SortOrder;
            }
            set
            {
                SortOrder = value;
            }
        }

        public string SecurityLevelFieldForEntries
        {
            get
            {
                return GroupName;
            }
            set
            {
                GroupName = value;
            }
        }

        /// <summary>
        /// Members of the admin group get no restriction.
        /// </summary>
        internal string GetSecurityLevelFilter()
        {
            if (DatabaseValues.IsAdminGroup)
            {
                return "";
            }
            string GetSecurityLevelFilter_Results = "";
            // A filter is built only when the entries level field is set. It combines a
            // posted-entries part and an unposted-entries part, each comparing that field with
            // DatabaseValues.SecurityLevel for its own SearchControlType. Otherwise the result is
            // empty.
            if ((SecurityLevelFieldForEntries.Count() > 0))
            {
                GetSecurityLevelFilter_Results = StringTable.StringTable.GetString2(1402) + CurrencyCode + StringTable.StringTable.GetString2(130876) + SecurityLevelFieldForEntries + StringTable.StringTable.GetString2(130260) + DatabaseValues.SecurityLevel(SearchControlType.EntriesPosted).ToString() + StringTable.StringTable.GetString2(8254);
                GetSecurityLevelFilter_Results = GetSecurityLevelFilter_Results + StringTable.StringTable.GetString2(130894) + CurrencyCode + StringTable.StringTable.GetString2(130908) + SecurityLevelFieldForEntries + StringTable.StringTable.GetString2(130260) + DatabaseValues.SecurityLevel(SearchControlType.EntriesUnPosted).ToString() + StringTable.StringTable.GetString2(8254);
            }
            return GetSecurityLevelFilter_Results;
        }

        /// <summary>
        /// Alias for CurrencyCode, the posted field used with the entries level field.
        /// </summary>
        public string PostedFieldForEntries
        {
            get
            {
                return CurrencyCode;
            }
            set
            {
                CurrencyCode = value;
            }
        }

        /// <summary>
        /// Alias for CustomerName, paired with the bills level field.
        /// </summary>
        public string PostedFieldForBills
        {
            get
            {
                return CustomerName;
            }
            set
            {
                CustomerName = value;
            }
        }

        /// <summary>
        /// Alias for BillNumber, paired with the bonds level field.
        /// </summary>
        public string PostedFieldForBonds
        {
            get
            {
                return BillNumber;
            }
            set
            {
                BillNumber = value;
            }
        }

        /// <summary>
        /// Parses the page box text with EnCoding.Val and casts the result to int.
        /// </summary>
        private int ReadTextValue()
        {
            return (int)(EnCoding.Val(PageTextBox.Text));
        }

        /// <summary>
        /// The box shows the page number counting from one, and ShowPage receives value minus one,
        /// so entering 3 calls ShowPage(2). The navigation buttons are refreshed before the page is
        /// shown.
        /// </summary>
        private void SetTextValue(int value)
        {
            PageTextBox.Text = value.ToString("0"); UpdateNavigationButtons(); PrintView.ShowPage(value - 1);
        }

        /// <summary>
        /// Alias for PrintTitle.
        /// </summary>
        public string DataStockedItemsField
        {
            get
            {
                return PrintTitle;
            }
            set
            {
                PrintTitle = value;
            }
        }

        /// <summary>
        /// Returns c with a fixed string-table suffix while box 130926 is unticked. Ticking it
        /// returns an empty string and drops c entirely, not just the suffix.
        /// </summary>
        internal string AppendCondition(string c)
        {
            if ((!CheckBoxes[StringTable.StringTable.GetString2(130926)].Checked))
            {
                return c + StringTable.StringTable.GetString2(130008);
            }
            else
            {
                return "";
            }
        }

    }
}
