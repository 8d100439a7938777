/*
 * Guards data entry against backdated postings. The grid method turns each filled account row into
 * an account, amount and date entry and passes the list to the list check, which stops at the
 * first account whose check fails. The single-account check queries journal items dated after the
 * operation date and blocks when their D minus W sum is positive. LockDateNotValid separately
 * reports whether a date falls in a closed period, giving a rolling day count precedence over a
 * fixed lock date. Each blocking path shows its own message box before returning.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Classes.Methods;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Classes
{
    public static class PublicMessages
    {
        public static bool ChangesAllowedForAccountsGrid(
            XtrEnterDataGrid Tv,
            String AcFld, String FldVal, String FldCrt, DateTime Dt, String FldDate
            )
        {
            // When the LOUA operation is allowed, the grid is not scanned at all.
            if (DatabaseValues.OperationIsAllowedAllow("LOUA", false)) return true;
            else
            {
                List<StringDateAndDouble> Ls = new List<StringDateAndDouble>();
                Double m = 0;
                for (int I = 0; I < Tv.Rows.Count; I++)
                {
                    if (!Functions.NoText(Tv[AcFld, I]))
                    {
                        // The amount is the value column minus the credit column, and a blank
                        // column name counts as 0. For example, 100 and 40 give 60.
                        m = (Functions.NoText(FldVal) ? 0 : Functions.CNumber(Tv[FldVal, I])) - (Functions.NoText(FldCrt) ? 0 : Functions.CNumber(Tv[FldCrt, I]));
                        StringDateAndDouble n = new StringDateAndDouble();
                        n.Text = Functions.CString(Tv[AcFld, I]);
                        n.Double = m;
                        n.Date = Dt;
                        // The row's date overrides Dt only when a date column is named and its
                        // cell holds a DateTime.
                        if (!Functions.NoText(FldDate))
                        {
                            if (Tv[FldDate, I] is DateTime) n.Date = (DateTime)Tv[FldDate, I];
                        }
                        Ls.Add(n);
                    }
                }
                return ChangesAllowedForAccounts(Ls);
            }
        }

        public static bool ChangesAllowedForAccounts(List<StringDateAndDouble> Acs)
        {
            foreach (StringDateAndDouble Ac in Acs)
            {
                if(!ChangesAllowedForAccount(Ac.Text, Ac.Double, Ac.Date)) return false;
            }
            return true;
        }

        public static bool ChangesAllowedForAccount(String Ac, Double Vl, DateTime Dt)
        {
            // A blank account key passes without running a query.
            if (Functions.NoText(Ac)) return true;
            else if (DatabaseProperties.CurrentUser.GetGeneralPermissions("LOUA")) return true;
            else
            {
                String s = "select sum(D-W) from JournalItems where SharedBetweenRow = false and JournalItemPartyRecord = '";
                // Single quotes are doubled so the key stays inside the SQL string literal, so
                // O'Neil becomes O''Neil. Only entries strictly later than Dt count toward the
                // sum.
                if (Functions.GetNumber(s + Ac.Replace("'", "''") + "' and Date > " + Functions.GetDateValue(Dt).ToString(), DataAccessingType.Main) > 0)
                {
                    Functions.MsgBox("لقد تم التعامل مع مفتاح حساب بقيد بتاريخ أقدم من تاريخ العملية الحالية، الرجاء المراجعة");
                    return false;
                }
                else return true;
            }
        }

        public static bool LockDateNotValid(DateTime Dt)
        {
            // With no fixed lock and a zero day count nothing is locked, and the LCMM command
            // state also lifts the lock.
            if (!Statics.DateLock.HasValue && Statics.LockByDaysCount == 0) return false;
            else if (DatabaseProperties.CommandState("LCMM")) return false;
            else
            {
                DateTime t;
                // A positive day count takes precedence over DateLock. Both dates are at midnight,
                // so the OA difference is whole days: with a count of 3, a date four days back is
                // closed and a date three days back is still open.
                if (Statics.LockByDaysCount > 0)
                {
                    t = DateTime.Now;
                    t = t.Date;
                    if (t.ToOADate() - Dt.Date.ToOADate() > Statics.LockByDaysCount)
                    {
                        Functions.MsgBox("هذا التاريخ مغلق لا يمكن تسجيل بيانات به");
                        return true;
                    }
                }
                else
                {
                    t = Dt.Date;
                    // The fixed lock closes the lock date itself and every earlier date.
                    if (t.ToOADate() <= Statics.DateLock.Value.ToOADate())
                    {
                        Functions.MsgBox("هذا التاريخ مغلق لا يمكن تسجيل بيانات به");
                        return true;
                    }
                }
                return false;
            }    
        }
    }
}
