/*
 * Decides whether a non-admin user group may act on a record of a data-entry form, and reads or
 * writes single fields of that record. Members of the admin group pass every check in AllowAction.
 * For anyone else, AllowAction reads a permission column from the Administrations table for the
 * record's CardGuide, and a value above zero grants the action. The indexer getter and UpdateField
 * both require update permission first. Setting the indexer runs UpdateField, which also consults
 * ChangeAllowed and then writes the value into the table chosen by GetTb, using literals built by
 * AdjustFormat and SqlText.
 */
using System;

using Dalratra.Forms;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
namespace Dalratra.Classes.Database
{
    /// <summary>
    /// بستگی به فرم فراخوان دارد و تغییرات با گروه کاربری مدیر توافق شده داشته باشند که قابل تغییر می باشند بعضی فیلدها
    /// کلاسی که دسترسی های یک گروه به فرم های دریافت داده را مشخص می کند 
    /// </summary>
    public class Properties
    {
        /// <summary>
        /// Posted and unposted variants of a command map to the same column, so this check does not
        /// distinguish posting state; for example, UpdatePosted and UpdateUnPosted both read
        /// [Edit].
        /// </summary>
        public bool AllowAction(AdministrationsType Tp, string CID, PermissionsCommand Cmd)
        {
            if (Statics.IsAdminGroup) return true;
            string trg = GetFormType(Tp);
            string Command = "";
            switch (Cmd)
            {
                case PermissionsCommand.BrowsePosted:
                case PermissionsCommand.BrowseUnPosted:
                    Command = "[Browse]";
                    break;
                case PermissionsCommand.InsertPosted:
                case PermissionsCommand.InsertUnPosted:
                    Command = "[Insert]";
                    break;
                case PermissionsCommand.UpdatePosted:
                case PermissionsCommand.UpdateUnPosted:
                    Command = "[Edit]";
                    break;
                case PermissionsCommand.DeletePosted:
                case PermissionsCommand.DeleteUnPosted:
                    Command = "[Delete]";
                    break;
            }
            string mQuery = "SELECT " + Command + " From Administrations Where CardGuide='" + SqlText(CID) + "'";
            // The read uses the Administration access type; a result of zero or below denies the
            // action.
            return Functions.GetNumber(mQuery, DataAccessingType.Administration) > 0;
        }
        private string GetFormType(AdministrationsType Tp)
        {
            switch (Tp)
            {
                case AdministrationsType.BillsManagment: return "[BillsManagment]";
                case AdministrationsType.BondsManagment: return "[BondsManagment]";
                case AdministrationsType.PointOfSaleManagment: return "[PointOfSaleManagment]";
                case AdministrationsType.UsersGroupsAdministration: return "[GroupAdministration]";
                case AdministrationsType.RentBillManagment: return "[RentBillManagment]";
                case AdministrationsType.NotePaperAdministration: return "[NotePaperAdministration]";
                case AdministrationsType.ContractsAdministration: return "[ContractsAdministration]";
                case AdministrationsType.ManufactureModelsManagment: return "[ManufactureModelsManagment]";
                default: return "";
            }
        }

        /// <summary>
        /// Maps a form kind to the table holding its records. Bills, point of sale and rent bills
        /// share one table, and unlisted kinds yield an empty name.
        /// </summary>
        private string GetTb(AdministrationsType c)
        {
            switch (c)
            {
                case AdministrationsType.BondsManagment: return "CardOnCheck";
                case AdministrationsType.BillsManagment:
                case AdministrationsType.PointOfSaleManagment:
                case AdministrationsType.RentBillManagment:
                    return "CarfenseMaster";
                case AdministrationsType.ContractsAdministration: return "ContractsHdr";
                case AdministrationsType.ManufactureModelsManagment: return "ModelMaster";
                case AdministrationsType.UsersGroupsAdministration: return "UsersGroups";
                default: return "";
            }
        }
        /// <summary>
        /// The steps run in order: the permission check, then the field-specific rule, then the
        /// write. A false result means nothing was written, and only the row whose GUID equals
        /// CardGuide is updated.
        /// </summary>
        private bool UpdateField(AdministrationsType c, string CardGuide, string Fld, object Vlu)
        {
            if (!AllowAction(c, CardGuide, PermissionsCommand.UpdatePosted))
            {
                Functions.MsgBox("اجازه بروز نما در این بخش را ندارید");
                return false;
            }
            // ChangeAllowed reads the current value through the indexer, so update permission is
            // checked a second time there.
            if (!ChangeAllowed(c, CardGuide, Fld, Vlu)) return false;
            string Tb = GetTb(c);
            string myQuery = "UPDATE " + Tb + " Set " + Fld + "=" + AdjustFormat(Vlu) + " Where GUID='" + SqlText(CardGuide) + "'";
            Functions.ExcuteThis(myQuery);
            return true;
        }
        /// <summary>
        /// Only a POLICENUMBER change on a bonds record is restricted; every other field or form
        /// kind returns true, and the field name is compared case-insensitively through ToUpper.
        /// For example, a current value of 12 and a new value of 12 leave the switch at once and
        /// return true. A new value of 13 is refused if CardMaster already holds a row with
        /// GotoForm '_BondsManagment' for this CardGuide.
        /// </summary>
        public bool ChangeAllowed(AdministrationsType Tp, string CardGuide, string Fld, object Vlu)
        {
            int Recn;
            switch (Fld.ToUpper())
            {
                case "POLICENUMBER":
                    switch (Tp)
                    {
                        case AdministrationsType.BondsManagment:
                            Recn = Functions.CInt(this[Tp, CardGuide, Fld]);
                            if (Recn == Functions.CInt(Vlu)) break;
                            if (Functions.GetNumber("Select Count(*) From CardMaster Where GotoForm='_BondsManagment' AND CardGuide='" + SqlText(CardGuide) + "'", DataAccessingType.Normal) > 0)
                            {
                                Functions.MsgBox("امکان تغییر شماره سند پيمان قبل از ضبط پرداخت نقدی وجود ندارد");
                                return false;
                            }
                            break;
                    } break;
            }
            return true;
        }
        /// <summary>
        /// Converts a value to an SQL literal. Numbers pass through as text and null becomes SQL
        /// Null. Dates become the number from GetDateValue, and booleans become integers through
        /// CInt. Anything else is turned into text, quote-doubled and wrapped in single quotes, so
        /// it's becomes 'it''s'.
        /// </summary>
        private string AdjustFormat(object Vlu)
        {
            if (Vlu == null) return "Null";
            else if (Vlu is double || Vlu is int || Vlu is byte) return Vlu.ToString();
            else if (Vlu is DateTime)
            {
                double v = Functions.GetDateValue((DateTime)Vlu); return v.ToString();
            }
            else if (Vlu is bool) return Functions.CInt(Vlu).ToString();
            else return "'" + SqlText(Functions.CString(Vlu)) + "'";
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays
        /// null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Reading shows a message and returns null when the group lacks update permission.
        /// Otherwise it returns the one column value from the form's table for that GUID. Assigning
        /// goes through UpdateField, and its boolean result is discarded.
        /// </summary>
        public object this[AdministrationsType Tp, string CardGuide, string Fld]
        {
            get
            {
                if (!AllowAction(Tp, CardGuide, PermissionsCommand.UpdatePosted))
                {
                    Functions.MsgBox("اجازه بروز نما در این بخش را ندارید");
                    return null;
                }

                string Tb = GetTb(Tp);
                return Functions.GetObject("SELECT " + Fld + " FROM " + Tb + " Where GUID='" + SqlText(CardGuide) + "'", DataAccessingType.ObjectValue);
            }
            set
            {
                UpdateField(Tp, CardGuide, Fld, value);
            }
        }

    }

}
