/*
 * Fills an EntryBond's grid with paired rows, generated from the attendance report's per-employee
 * columns, and leaves the bond with recalculated totals and no pending-change mark.
 * CalculateAttendance reads account options and the Employees table, then picks which report
 * columns take part. It writes each nonzero column value as a two-row pair: one row carries the
 * amount in "Bed" and the next carries it in "Desk". LookupText supplies a counterpart account for
 * GUID-keyed columns. ZeroAmount and BuildCellValues supply the amounts and cell details that
 * shape each pair.
 */
namespace Dalratra.Forms.DataEntry.HR
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterDataXtra.RelatedClasses;
    using Dalratra.Forms.Inherits;

    public partial class RpEmployeeAttendance : FinalReport
    {
        /// <summary>
        /// c must be an EntryBond, because it is cast without a check once the report has a "Count"
        /// column. Totals are suspended while rows are written and recomputed once at the end, so
        /// SetTotals runs a single time.
        /// </summary>
        private void CalculateAttendance(object c, EventArgs e)
        {
            // These three option values are fallback account codes. str is used for positive
            // amounts, str2 for negative ones, and str3 is the counterpart for non-GUID columns
            // and for the entryNumber path.
            string str = DatabaseProperties.GetGuidOption("COEmployee");
            string str2 = DatabaseProperties.GetGuidOption("COPatience");
            string str3 = DatabaseProperties.GetGuidOption("SanctionServant");
            bool flag = DatabaseProperties.GetXtrNumberOption("Option143646") > 0.0;
            bool flag2 = DatabaseProperties.GetXtrNumberOption("Option143700") > 0.0;
            bool flag3 = DatabaseProperties.GetXtrNumberOption("Option143764") > 0.0;
            bool flag4 = DatabaseProperties.GetXtrNumberOption("Option143812") > 0.0;
            bool flag5 = DatabaseProperties.GetXtrNumberOption("Option143870") > 0.0;
            bool flag6 = DatabaseProperties.GetXtrNumberOption("Option143916") > 0.0;
            object obj2 = null;
            // Holds an EmployeeCode to ReportabilityCondition pair for every employee row. It is
            // later indexed by a report column key, as a fallback account when LookupText returns
            // nothing.
            TowStringsValueCollection towStringsValue = new TowStringsValueCollection();
            TBReader tbReader = Functions.GetTBReader("Select EmployeeCode,ReportabilityCondition From Employees", DataAccessingType.MainFile);
            // When this option is set, each counted report row yields a fixed two-row pair, and no
            // per-column rows are written.
            bool entryNumber = DatabaseProperties.GetXtrNumberOption("Option144178") > 0.0;
            while (tbReader.Read())
            {
                towStringsValue.Items.Add(new TowStringsValue(tbReader.GetString(0), tbReader.GetString(1)));
            }
            // Selects the columns that produce rows. A GUID column is marked true and gets its
            // counterpart from LookupText or the fallbacks. A named column is kept only if its
            // text is one of the five listed names, and it is marked false so it uses str3. Every
            // other column is skipped.
            List<StringAndBool> list = new List<StringAndBool>();
            foreach (StringAndDouble double2 in this.footerTotals.Items)
            {
                if (Functions.IsGuid(double2.Txt))
                {
                    list.Add(new StringAndBool(double2.Txt, true));
                }
                else
                {
                    string text = Dalratra.Controls.EnterDataXtra.Others.GuidFunctions.GetText((string) double2.Txt);
                    if ((text != null) && ((text.Equals("Reportability", StringComparison.OrdinalIgnoreCase) || text.Equals("ReportAccountingTraffic", StringComparison.OrdinalIgnoreCase)) || (text.Equals("CounterWorkAmount", StringComparison.OrdinalIgnoreCase) || text.Equals("Deficiency", StringComparison.OrdinalIgnoreCase)) || text.Equals("Source", StringComparison.OrdinalIgnoreCase)))
                    {
                        list.Add(new StringAndBool(double2.Txt, false));
                    }
                }
            }
            // Without a "Count" column the method does nothing to the bond.
            if (this.ReportGrid.Details.Cols.KeyExists("Count"))
            {
                EntryBond bond = (EntryBond) c;
                bond.BreakSetTotal = true;
                string str4 = DatabaseProperties.GetOption("SanctionServant")["Value"].StringValue;
                // 0x19 is 25. The grid is grown to 25 rows past the report's row count up front,
                // so the first writes have room.
                if (bond.EntryGrid.Rows.Count < (this.ReportGrid.Details.Rows.Count + 0x19))
                {
                    XtrGridTools.SetRowsCount(this.ReportGrid.Details.Rows.Count + 0x19, bond.EntryGrid);
                }
                bond.InDate.Value = this.ClosingDate.Value;
                // num3 is the next free entry row. Every written pair advances it by two.
                int num3 = 0;
                for (int i = 0; i < this.ReportGrid.Details.Rows.Count; i++)
                {
                    // Before each report row, at least 25 spare rows are kept beyond num3.
                    if (bond.EntryGrid.Rows.Count < (num3 + 0x19))
                    {
                        bond.EntryGrid.Rows.Count = num3 + 0x19;
                        bond.EntryGrid.RefreshGrid();
                    }
                    // Report rows whose Count is zero or negative add no entry rows.
                    if (Functions.CNumber(this.ReportGrid.Details.Cells[i, "Count"].Value) > 0.0)
                    {
                        if (entryNumber)
                        {
                            double double1 = this.ZeroAmount();
                            bond.EntryGrid["Code7", num3] = DatabaseValues.AgentAccount(this.ReportGrid.Details.Rows[i].Key);
                            bond.EntryGrid["Desk", num3] = double1;
                            // obj2 takes whatever Column30210 already holds in the first row of
                            // the pair. That cell is cleared unless flag is set, and the value is
                            // copied into the second row when flag2 is set.
                            obj2 = bond.EntryGrid["Column30210", num3];
                            if (!flag)
                            {
                                bond.EntryGrid["Column30210", num3] = null;
                            }
                            num3++;
                            bond.EntryGrid["Code7", num3] = str3;
                            bond.EntryGrid["Bed", num3] = double1;
                            if (flag2)
                            {
                                bond.EntryGrid["Column30210", num3] = obj2;
                            }
                            num3++;
                        }
                        else
                        {
                            string accountSql = DatabaseValues.AgentAccount(Functions.CString((object) this.ReportGrid.Details.Rows[i].Key));
                            foreach (StringAndBool pair in list)
                            {
                                // This is a finer guard inside the column loop. Once num3 reaches
                                // five rows from the end, 25 rows are added. For example, 40 rows
                                // with num3 = 35 become 65.
                                if (num3 >= (bond.EntryGrid.Rows.Count - 5))
                                {
                                    bond.EntryGrid.Rows.Count = bond.EntryGrid.Rows.Count + 0x19;
                                    bond.EntryGrid.RefreshGrid();
                                }
                                Strings4Doubles3 numbers = this.BuildCellValues(this.ReportGrid.Details.Cells[i, pair.StringValue]);
                                // When BuildCellValues gives no Value1 text, the raw numeric value
                                // of the report cell is used instead of the built number.
                                double number = Functions.NoText(numbers.Value1) ? Functions.CNumber(this.ReportGrid.Details.Cells[i, pair.StringValue].Value) : numbers.Number;
                                if (number != 0.0)
                                {
                                    string str6 = "";
                                    string str7 = "";
                                    // The sign decides which row holds the employee's agent
                                    // account. For +80, row one gets the counterpart and Bed = 80,
                                    // and row two gets the agent account and Desk = 80. For -120,
                                    // row one gets the agent account and Bed = 120, and row two
                                    // gets the counterpart and Desk = 120.
                                    if (number > 0.0)
                                    {
                                        str7 = accountSql;
                                    }
                                    else
                                    {
                                        str6 = accountSql;
                                    }
                                    if (pair.BoolValue)
                                    {
                                        string str8 = this.LookupText(pair.StringValue);
                                        if (number > 0.0)
                                        {
                                            // The counterpart falls back in order: LookupText
                                            // result, then the towStringsValue entry for this
                                            // column key, then str for positive or str2 for
                                            // negative amounts.
                                            str6 = Functions.IsEmpty(str8, Functions.IsEmpty(towStringsValue[pair.StringValue], str));
                                        }
                                        else
                                        {
                                            str7 = Functions.IsEmpty(str8, Functions.IsEmpty(towStringsValue[pair.StringValue], str2));
                                        }
                                    }
                                    else if (number > 0.0)
                                    {
                                        str6 = str3;
                                    }
                                    else
                                    {
                                        str7 = str3;
                                    }
                                    // The unit price is Number2 relative to Number. It is applied,
                                    // together with the quantity and value columns, only when the
                                    // row has an EntityCode and this ratio is positive. Otherwise
                                    // the plain amount goes into Bed or Desk.
                                    double num8 = Functions.Ratio(numbers.Number2, numbers.Number);
                                    if (number < 0.0)
                                    {
                                        // Amounts are written as positive numbers, because the
                                        // direction is already carried by which row gets which
                                        // account.
                                        number *= -1.0;
                                    }
                                    bond.EntryGrid["Code7", num3] = str6;
                                    bond.EntryGrid["EntityCode", num3] = numbers.Value1;
                                    if (!Functions.NoText(bond.EntryGrid["EntityCode", num3]) && (num8 > 0.0))
                                    {
                                        bond.EntryGrid["UnitPrice", num3] = num8;
                                        bond.EntryGrid["Bed", num3] = numbers.Number;
                                        bond.EntryGrid["Value", num3] = numbers.Number2;
                                    }
                                    else
                                    {
                                        bond.EntryGrid["Bed", num3] = number;
                                    }
                                    obj2 = bond.EntryGrid["Column30210", num3];
                                    if (!flag)
                                    {
                                        bond.EntryGrid["Column30210", num3] = null;
                                    }
                                    num3++;
                                    bond.EntryGrid["Code7", num3] = str7;
                                    bond.EntryGrid["EntityCode", num3] = numbers.Value1;
                                    if (!Functions.NoText(bond.EntryGrid["EntityCode", num3]) && (num8 > 0.0))
                                    {
                                        bond.EntryGrid["UnitPrice", num3] = num8;
                                        bond.EntryGrid["Desk", num3] = numbers.Number;
                                        bond.EntryGrid["Effect", num3] = numbers.Number2;
                                    }
                                    else
                                    {
                                        bond.EntryGrid["Desk", num3] = number;
                                    }
                                    if (flag2)
                                    {
                                        bond.EntryGrid["Column30210", num3] = obj2;
                                    }
                                    num3++;
                                }
                            }
                        }
                    }
                }
                // Totals are recomputed only after all rows exist. The bond is then marked as
                // having no pending change, even though its grid was just filled.
                bond.BreakSetTotal = false;
                bond.SetTotals();
                bond.SetPendingChange(false);
            }
        }

        /// <summary>
        /// Always returns 0, so each pair on the entryNumber path carries zero in Desk and Bed.
        /// </summary>
        private double ZeroAmount()
        {
            double num = 0.0;

            return num;
        }

        /// <summary>
        /// Ignores the cell and returns three empty strings with 0. Because of this, the caller
        /// falls back to the raw cell value and no EntityCode is set.
        /// </summary>
        private Strings4Doubles3 BuildCellValues(iGCell c)
        {
            return new Strings4Doubles3("", "", "", 0.0);
        }

        /// <summary>
        /// Looks up the string for key c in the DataFile, using the statement returned by
        /// BondPairEntryBond.GetBond for "GetCode".
        /// </summary>
        private string LookupText(string c)
        {
            return Functions.GetString(BondPairEntryBond.GetBond("Select AgentCode From EdgeAgents Where GetBondID=?", "GetCode"), c, null, DataAccessingType.DataFile);
        }

        /// <summary>
        /// Disposes the Components container only on explicit disposal, then lets FinalReport
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.Components != null))
            {
                this.Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
