/*
 * Routes a ribbon command, identified by its command type and key, to the code that opens it. Most
 * types resolve a command name from a resource lookup and forward to the string-keyed RunCommand
 * overload with ID 0 and the ribbon key as Key1. A few types open a report, a form builder or an
 * operation builder instead. The form builder path takes its card type either from the related
 * object or from a scalar query keyed on the command. OpenOperationBuilder reads one row, opens a
 * data-entry form from a value in that row, and wraps both in an OperationBuilderClass.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {
        #region RunCommand
        /// <summary>
        /// Returns whatever the chosen handler returns, or null for CommandType.None. In the
        /// forwarding cases Key2 is an empty string, except SMSWebMission and RestaurantPOS, which
        /// pass RelatedObject converted to a string.
        /// </summary>
        public static object RunCommand(Dalratra.Controls.Ribbon.CommandType _mtp, string _mCommand, object RelatedObject, string CmdStr, string ParamTxt)
        {
            switch (_mtp)
            {
                case Dalratra.Controls.Ribbon.CommandType.GeneralAdministration:
                    return ReadAndOpenReport(_mCommand, RelatedObject);

                case Dalratra.Controls.Ribbon.CommandType.None: return null;
                case Dalratra.Controls.Ribbon.CommandType.SMSWebMission:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1410270), 0, _mCommand, Functions.CString(RelatedObject));

                case Dalratra.Controls.Ribbon.CommandType.GeneralAttendance:
                    return RunCommand(Resources2.ResourceLookup.GetString2(138434), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.FullAttendance:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1071750), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.AssetsBill:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1419206), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.Invoice:
                    return RunCommand(Resources2.ResourceLookup.GetString2(234884), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.Bond:
                    return RunCommand(Resources2.ResourceLookup.GetString2(27440), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.Contract:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1410020), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.NotePaper:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1419230), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.POS:
                    return RunCommand(Resources2.ResourceLookup.GetString2(184496), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.Borrow:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1419260), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.ManufatureBill:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1410238), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.ExpensesDistribution:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1419284), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.FormBuilder:
                    // A boxed int or ICardType here is used directly as the card type. EntryBills
                    // and AllBills open only when DatabaseValues.DnxExist() is true, and otherwise
                    // return null.
                    if (RelatedObject is int || RelatedObject is ICardType)
                    {
                        if ((ICardType)RelatedObject == ICardType.EntryBills || (ICardType)RelatedObject == ICardType.AllBills)
                            if (!DatabaseValues.DnxExist()) return null;

                        return RunOpenDataFormBuilder((ICardType)RelatedObject, _mCommand, CmdStr, ParamTxt);
                    }
                    // Otherwise the card type comes from a scalar query built by wrapping
                    // _mCommand between two resource strings. Results 34 and 71 get the same
                    // DnxExist check as above.
                    int Tr;
                    if ((Tr = (int)Functions.GetNumber(QueryBuilder.Concatenate(Resources2.ResourceLookup.GetString2(157308), _mCommand, Resources2.ResourceLookup.GetString2(1378), QueryBuilder.Concat), DataAccessingType.Scalar)) == 34 || Tr == 71)
                        if (!DatabaseValues.DnxExist()) return null;

                    // In this branch the CmdStr parameter is not used: RelatedObject, converted to
                    // a string, is passed in its place.
                    return RunOpenDataFormBuilder((ICardType)Tr, _mCommand, Functions.CString(RelatedObject), ParamTxt);

                case Dalratra.Controls.Ribbon.CommandType.OperationBuilder: return OpenOperationBuilder(_mCommand);

                case Dalratra.Controls.Ribbon.CommandType.StockTransfareWithEntry:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1419328), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.ServicesBill:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1419378), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.RestaurantPOS:
                    return RunCommand(Resources2.ResourceLookup.GetString2(513778), 0, _mCommand, Functions.CString(RelatedObject));

                case Dalratra.Controls.Ribbon.CommandType.RestaurantPlanView:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1419406), 0, _mCommand, "");

                case Dalratra.Controls.Ribbon.CommandType.SalarySlip:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1419446), 0, _mCommand, "");
                case Dalratra.Controls.Ribbon.CommandType.Workflow:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1124164), 0, _mCommand, "");
                case Dalratra.Controls.Ribbon.CommandType.TouchPOS:
                    return RunCommand(Resources2.ResourceLookup.GetString2(1419474), 0, _mCommand, "");

                // Unlike the forwarding cases, _mCommand itself is the command name here and
                // RelatedObject becomes Key1.
                default: return RunCommand(_mCommand, 0, Functions.CString(RelatedObject), "");
            }
        }
        #endregion

        #region Static Functions
        /// <summary>
        /// Returns null in the mini version, and also when DnxExist() is false and DoNotOpen() then
        /// returns true. The ribbon key becomes part of a read-only query, and only its first row
        /// is used. If no row is found, or OpenBond returns null, the result is null.
        /// </summary>
        static object OpenOperationBuilder(string _mCommand)
        {
            if (Statics.IsMiniVersion) return null;

            if (!DatabaseValues.DnxExist())
                if (DatabaseValues.DoNotOpen()) return null;

            TBReader TB = Functions.GetTBReader(QueryBuilder.Concatenate(Resources2.ResourceLookup.GetString2(472682), _mCommand, Resources2.ResourceLookup.GetString2(1378), QueryBuilder.Concat), DataAccessingType.ReadOnly);
            if (TB.Read())
            {
                // OpenBond receives one column of the row as its command name, with the main form
                // as owner. It also gets an empty key, false and a null argument. The direct cast
                // throws if the returned object is not a FormDataEntryDalratra.
                Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra FC = (Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)OpenBond(Functions.CString(TB[Resources2.ResourceLookup.GetString2(994888)]), Launcher.ProgramEntry.MainForm, "", false, null);
                if (FC != null)
                {
                    // The builder gets the row just read together with the opened form, and is
                    // returned to the caller as an object.
                    OperationBuilderClass OPC = new OperationBuilderClass(TB.CurrentRow, FC);
                    return OPC;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Forwards to the overload that also takes an owner form, passing null for it. The cast to
        /// Form selects that overload.
        /// </summary>
        public static object RunCommand(string CommandName, int ID, string Key1, string Key2, DateTime? OnDate, bool UseDefaults) { return RunCommand(CommandName, ID, Key1, Key2, OnDate, UseDefaults, (Form)null); }

    }
}
