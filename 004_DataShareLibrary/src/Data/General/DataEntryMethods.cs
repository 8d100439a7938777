/*
 * Builds the client-side script text and SQL behind a data-entry form: it moves between records,
 * fills controls from a row, and inserts, updates or deletes the current row. It also builds a
 * browse table. Public entry points load the form with FormsLibraries.GetForm and check rights
 * with DataValues.AllowCommand. Writes go through DataVoids, and reads through Statics. Posted
 * values arrive as a '~'-separated list of name=value pairs; they are matched onto the form's
 * control tree and then turned into insert column/value lists or update SET lists. All navigation
 * queries share GetFormCondition, and every script line is produced by AddToString, so results are
 * newline-separated statements ending in ';'.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using DataShareLibrary;
using DataShareLibrary.Components;
using DataShareLibrary.Public;
using DataShareLibrary.Tools;
using DataShareLibrary.Data.Forms;

namespace DataShareLibrary.Data.General
{
    /// <summary>
    /// Holds only static members because AddToString is an extension method, and C# allows
    /// extension methods only in a static non-generic class.
    /// </summary>
    internal static class DataEntryMethods
    {
#region ""Command Functions Warnings"

        /// <summary>
        /// Returns a fixed confirmation prompt. The tag 'RecordDelete' and the client variable Frm
        /// are passed to the client Msg function with the prompt and title texts.
        /// </summary>
        public static string AskForFormDataEntryDeleteRecord(UserRoles Usr, int FrmType, string CID, int CurID)
        {
            string Rt = @"Msg(Term('Record Will Be Deleted , Continue?'),Term('Attention .......'),0,'RecordDelete',Frm);";
            return Rt;
        }

        public static string AskForFormDataEntryInsertRecord(UserRoles Usr, int FrmType, string CID, int CurID)
        {
            string Rt = @"Msg(Term('Data Will Be Added , Continue?'),Term('Attention .......'),0,'RecordInsert',Frm);";
            return Rt;
        }

        public static string AskForFormDataEntryUpdateRecord(UserRoles Usr, int FrmType, string CID, int CurID)
        {
            string Rt = @"Msg(Term('Changes Will Save , Continue?'),Term('Attention .......'),0,'RecordUpdate',Frm);";
            return Rt;
        }

#endregion

        /// <summary>
        /// Deletes the row whose numeric ID is CurID. When no such row has an ID-field value,
        /// nothing is checked or deleted and the result is an empty string. Otherwise the delete
        /// permission is checked, a DELETE built from the form's ID condition is sent to
        /// DataVoids.DeleteRecord, and the script either reports the failure or disables the delete
        /// and update buttons.
        /// </summary>
        public static string FormDataEntryDeleteRecord(UserRoles Usr, int FrmType, string CID, int CurID)
        {
            Form Frm = FormsLibraries.GetForm(FrmType,CID);
            // CrID is the form's own ID-field value for the row with numeric ID CurID; an empty
            // string here means the row does not exist.
            String CrID = Statics.GetString("Select " + Frm.IDField + " From " + Frm.Table+" Where ID="+CurID.ToString());
            String Rt = "";
            if (CrID.Length > 0)
            {
                if (!DataValues.AllowCommand( Usr,Frm.TableID, Frm.CardName, CurID, CardCommands.Delete))
                    return @"Msg(Term('You Do Not Have Enough Permissions'),Term('Attention .......'),1);";
                // Any non-empty return from DeleteRecord counts as failure, and its text is
                // replaced by the fixed "related card" message rather than shown.
                Rt = DataVoids.DeleteRecord(Usr, CrID, "Delete From " + Frm.Table + " Where " + Frm.GetIDCondition(CrID), Frm.TableID, false);
                if (Rt.Length > 0)
                    Rt = @"Msg(Term('This Card Is Related And Cann't Be Deleted'),Term('Attention .......'),1);";
                else
                {
                    // Rt is empty on this path, so the script is just these two lines; the deleted
                    // row can no longer be updated or deleted again.
                    Rt += SetEnbl("CommandDelete", false);
                    Rt += SetEnbl("CommandUpdate", false);
                }
            }
            return Rt.Trim();
        }

        /// <summary>
        /// Inserts a row from the posted values, then resets the form to a new blank record. Unlike
        /// delete and update, the permission check runs whether or not a row with CurID exists.
        /// </summary>
        public static string FormDataEntryInsertRecord(UserRoles Usr, int FrmType, string CID, int CurID, String RtlQry)
        {
            Form Frm = FormsLibraries.GetForm(FrmType, CID);
            string CrID = Statics.GetString("Select " + Frm.IDField + " From " + Frm.Table + " Where ID=" + CurID.ToString());
            if (!DataValues.AllowCommand( Usr,Frm.TableID, Frm.CardName, CurID, CardCommands.Insert))
                return @"Msg(Term('You Do Not Have Enough Permissions'),Term('Attention .......'),1);";

            // The pair holds the column list in Value1 and the matching value list in Value2, both
            // comma-separated and in the same order. InsertRecord runs only when both lists are
            // non-empty; otherwise CrID keeps the value looked up above.
            TowStrings TS = GetInsertStatement(GetControlsToSave(RtlQry, Frm),Frm);
            if (TS.Value1.Length > 0 && TS.Value2.Length > 0)
            {
                CrID = DataVoids.InsertRecord(Usr, CrID, Frm.TableID, TS.Value1, TS.Value2, false);
            }
            // A result starting with '~' carries an error text. Single quotes become backticks so
            // the text cannot end the JS string literal early, and every '~' is removed.
            if (CrID.StartsWith("~"))
                return @"Msg(Term('Error During Operation:" + CrID.Replace("'", "`").Replace("~", "") + "'),Term('Attention .......'),1);";
            // GotoRecordTypes.New falls into the default branch of FormDataEntryGotoRecord. That
            // branch computes its own next ID from the form condition, so the Max(ID)+1 passed
            // here is not read there.
            return FormDataEntryGotoRecord(Usr, GotoRecordTypes.New, FrmType, CID, Statics.GetInt("Select Max(ID)From " + Frm.Table) + 1);
        }

        /// <summary>
        /// Updates the row with numeric ID CurID from the posted values. As with delete, a missing
        /// row yields an empty script with no permission check, and success also yields an empty
        /// script.
        /// </summary>
        public static string FormDataEntryUpdateRecord(UserRoles Usr, int FrmType, string CID, int CurID, String RtlQry)
        {
            Form Frm = FormsLibraries.GetForm(FrmType,CID);
            String CrID = Statics.GetString("Select " + Frm.IDField + " From " + Frm.Table+" Where ID="+CurID.ToString());
            String Rt = "";
            if (CrID.Length > 0)
            {
                if (!DataValues.AllowCommand( Usr,Frm.TableID, Frm.CardName, CurID, CardCommands.Update))
                    return @"Msg(Term('You Do Not Have Enough Permissions'),Term('Attention .......'),1);";
                Rt = DataVoids.UpdateRecord(Usr, CrID, CurID, GetUpdateStatement(GetControlsToSave(RtlQry, Frm)), Frm.TableID, false);
                if (Rt.Length > 0)
                {
                    Rt = Rt.Replace("'", "'");
                    // Quotes in the error text become backticks so the message stays inside the JS
                    // string literal.
                    Rt = @"Msg(Term('Error During Operation:" + Rt.Replace("'", "`") + "'),Term('Attention .......'),1);";
                }
            }
            return Rt.Trim();
        }

        /// <summary>
        /// Searches the control tree depth-first, ignoring case, and returns the first control in
        /// pre-order whose name matches, or null. When the key has a space after its first
        /// character, only the text after the first space is matched, so "txt Name" looks for
        /// "name".
        /// </summary>
        private static SpControl FindControl(SpControl Prnt, String iD)
        {
            iD = iD.ToLowerInvariant().Trim();
            if (iD.IndexOf(" ") > 0)
                iD = iD.Substring(iD.IndexOf(" ") + 1);
            foreach (SpControl Cr in Prnt.Controls)
            {
                if (Cr.Name.ToLowerInvariant() == iD)
                    return Cr;
                if(Cr.Controls!=null)
                {
                    SpControl Sp = FindControl(Cr, iD);
                    if (Sp != null)
                        return Sp;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Parses "name=value~name=value" into the matching form controls and stores each value on
        /// its control. The list follows the order of the query. Entries without '=' and names with
        /// no matching control are dropped. A matched control of a type not listed below is added
        /// with its value unchanged.
        /// </summary>
        private static List<SpControl> GetControlsToSave(string Qry,Form Frm )
        {
            List<SpControl> Lst = new List<SpControl>();
            string Ps = Qry;
            string[] Dt = Ps.Split('~');
            foreach (string S in Dt)
            {
                string[] St = S.Trim().Split('=');
                // Splitting on '=' also cuts values that contain '=', so the tail is rejoined:
                // "Notes=a=b" gives ["Notes","a","b"], and St[1] becomes "a=b".
                if (St.Length > 2)
                {
                    for (int i = 2; i < St.Length; i++)
                        St[1] = St[1] + "="+ St[i];
                }
                if (St.Length > 1)
                {
                    SpControl Blm = FindControl(Frm, St[0]);
                    if (Blm != null)
                    {
                        // An empty value sets the control to null. For text, image and find boxes
                        // this later drops the column from an insert.
                        if (St[1].NoValue())
                            Blm.Value = null;
                        else
                        {
                            if (Blm is DataShareLibrary.Components.TextBox)
                                Blm.Value = St[1].FParam();
                            else if (Blm is DataShareLibrary.Components.ImageBox)
                                Blm.Value = St[1];
                            else if (Blm is DataShareLibrary.Components.FindBox)
                                Blm.Value = Functions.Val( St[1]);
                            else if (Blm is DataShareLibrary.Components.CheckBox)
                                Blm.Value = Functions.Val(St[1]);

                        }
                        Lst.Add(Blm);
                    }
                }
            }
            return Lst;
        }

        /// <summary>
        /// Starts from the form's general insert pair when MCr is a Form, then appends each
        /// control's column and save value with commas. Only the first entry in each list goes
        /// without a comma. For example, a general pair ("BranchID","3") plus a text box bound to
        /// Name gives ("BranchID,Name","3,"+its SaveValue).
        /// </summary>
        private static TowStrings GetInsertStatement(List<SpControl> Lst,SpControl MCr)
        {
            TowStrings Rt = new TowStrings("", "");
            if (MCr is Form)
                Rt = ((Form)MCr).GetGeneralInsert();
            TowStrings? Ts = new TowStrings("", "");
            foreach (SpControl Cr in Lst )
            {
                // Reset on every pass so a control of another type adds nothing instead of
                // repeating the previous control's pair.
                Ts = null;
                if (Cr is DataShareLibrary.Components.TextBox)
                    Ts =  AddToInsertStatement((DataShareLibrary.Components.TextBox)Cr);
                else if (Cr is DataShareLibrary.Components.FindBox)
                    Ts = AddToInsertStatement((DataShareLibrary.Components.FindBox)Cr);
                else if (Cr is DataShareLibrary.Components.ImageBox)
                    Ts = AddToInsertStatement((DataShareLibrary.Components.ImageBox)Cr);
                else if (Cr is DataShareLibrary.Components.CheckBox)
                    Ts = AddToInsertStatement((DataShareLibrary.Components.CheckBox)Cr);
                if (Ts.HasValue)
                {
                    if (Rt.Value1.Length > 0)
                        Rt.Value1 = Rt.Value1 + ",";
                    Rt.Value1 = Rt.Value1 + Ts.Value.Value1;
                    if (Rt.Value2.Length > 0)
                        Rt.Value2 = Rt.Value2 + ",";
                    Rt.Value2 = Rt.Value2 + Ts.Value.Value2;
                }
            }
            return Rt;
        }

        /// <summary>
        /// Builds the comma-separated "[column]=value" list for an UPDATE. Text, find and check
        /// boxes are written even when their value was cleared to null, and image boxes write Null
        /// in that case.
        /// </summary>
        private static String GetUpdateStatement(List<SpControl> Lst)
        {
            String Rt = "";
            foreach (SpControl Cr in Lst)
            {
                if (Cr is DataShareLibrary.Components.TextBox)
                    Rt = AddToUpdateStatement(Rt, (DataShareLibrary.Components.TextBox)Cr);
                else if (Cr is DataShareLibrary.Components.FindBox)
                    Rt = AddToUpdateStatement(Rt, (DataShareLibrary.Components.FindBox)Cr);
                else if (Cr is DataShareLibrary.Components.ImageBox)
                    Rt = AddToUpdateStatement(Rt, (DataShareLibrary.Components.ImageBox)Cr);
                else if (Cr is DataShareLibrary.Components.CheckBox)
                    Rt = AddToUpdateStatement(Rt, (DataShareLibrary.Components.CheckBox)Cr);
            }
            return Rt;
        }
        
        /// <summary>
        /// A text box is added only when it is bound to a column and holds a value, so an empty
        /// field is left out of the insert entirely.
        /// </summary>
        private static TowStrings? AddToInsertStatement(DataShareLibrary.Components.TextBox Cr)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                if (!Cr.Value.NoValue())
                    return new TowStrings( Dts, Cr.SaveValue);
            }
            return null;
        }

        private static TowStrings? AddToInsertStatement(DataShareLibrary.Components.ImageBox Cr)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                if (!Cr.Value.NoValue())
                    return new TowStrings(Dts, Cr.SaveValue);
            }
            return null;
        }

        private static TowStrings? AddToInsertStatement(DataShareLibrary.Components.FindBox Cr)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                if (!Cr.Value.NoValue())
                    return new TowStrings(Dts, Cr.SaveValue);
            }
            return null;
        }

        /// <summary>
        /// A check box is added whenever it is bound, with no value test, since its value is
        /// written even when unchecked.
        /// </summary>
        private static TowStrings? AddToInsertStatement(DataShareLibrary.Components.CheckBox Cr)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                return new TowStrings(Dts, Cr.SaveValue);
            }
            return null;
       }

        /// <summary>
        /// Appends "[column]=SaveValue" for a bound text box; an unbound box leaves Rt unchanged,
        /// so no stray comma is added.
        /// </summary>
        private static String AddToUpdateStatement(String Rt, DataShareLibrary.Components.TextBox Cr)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                if (Rt.Length > 0)
                    Rt = Rt + ",";
                Rt = Rt + "[" + Dts + "]=" + Cr.SaveValue;
            }
            return Rt;
        }
        
        private static String AddToUpdateStatement(String Rt, DataShareLibrary.Components.CheckBox Cr)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                if (Rt.Length > 0)
                    Rt = Rt + ",";
                Rt = Rt + "[" + Dts + "]=" + Cr.SaveValue;
            }
            return Rt;
        }
        
        private static String AddToUpdateStatement(String Rt, DataShareLibrary.Components.FindBox Cr)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                if (Rt.Length > 0)
                    Rt = Rt + ",";
                Rt = Rt + "[" + Dts + "]=" + Cr.SaveValue;
            }
            return Rt;
        }

        /// <summary>
        /// The comma is added before the value test so both branches produce exactly one entry. An
        /// empty image sets the column to Null, which clears a stored picture.
        /// </summary>
        private static String AddToUpdateStatement(String Rt, DataShareLibrary.Components.ImageBox Cr)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                if (Rt.Length > 0)
                    Rt = Rt + ",";
                if (!Cr.Value.NoValue())
                    Rt = Rt + "[" + Dts + "]=" + Cr.SaveValue;
                else
                    Rt = Rt + "[" + Dts + "]=Null";
            }
            return Rt;
        }

#region "GotoFunctions"

        /// <summary>
        /// Produces the script that shows a record and refreshes the buttons. A DenyAll user gets
        /// an empty script. The five navigation types go to GotoRecord. Any other type prepares a
        /// new record: it clears all controls, sets the next ID above the visible rows, disables
        /// delete and update, and shifts the position counter by one.
        /// </summary>
        public static String FormDataEntryGotoRecord(UserRoles Usr, GotoRecordTypes RcType, int FrmType, String CID, int CurID)
        {
            int ExtraOnID = 0;
            Boolean LockEditUpdate = false;
            if (Usr.DenyAll)
                return ""; 
            String Rt = "";
            String Cndt = "";
            Form Frm = FormsLibraries.GetForm(FrmType, CID);
            int NwID = 0;
            switch(RcType)
            {
                case GotoRecordTypes.Next:
                case GotoRecordTypes.Previous:
                case GotoRecordTypes.Last:
                case GotoRecordTypes.First:
                case GotoRecordTypes.Current:
                    Rt += GotoRecord(Usr, Frm, CurID, RcType, ref NwID, ref Cndt);
                    break;
                default:
                    ExtraOnID = 1;
                    Rt = ClearControlValue(Frm, false);
                    Cndt = @GetFormCondition(Usr, Frm, SpBoolean.NotSet, 0);
                    // With visible IDs 5 and 9, NwID is 10. The new record then sits after every
                    // existing row when the buttons and counter are worked out.
                    NwID = Statics.GetInt("Select Max(ID) From " + Frm.Table + Cndt)+1;
                    Rt += SetEnbl("CommandDelete", false);
                    Rt += SetEnbl("CommandUpdate", false);
                    LockEditUpdate = true;
                    break;
            }
            Rt += SetDataEntryButtons(Usr, Frm, NwID, LockEditUpdate,ExtraOnID);
            return Rt.Trim();
        }

      
        /// <summary>
        /// Sets the delete/update buttons, the position counter and the navigation buttons for
        /// record NwID. The position is the count of visible rows with ID &lt;= NwID, at least 1,
        /// plus ExtraOnID. With visible IDs 2, 5 and 9, record 5 shows 2, and a new record (NwID
        /// 10, ExtraOnID 1) shows 4.
        /// </summary>
        private static String SetDataEntryButtons(UserRoles Usr,Form Frm,int NwID, Boolean LockEditUpdate,int ExtraOnID)
        {
            String Rt = "";
            // NotSet adds no ID bound here, so NwID only matters in the ".ID<=" term appended
            // next.
            String Cndt = GetFormCondition(Usr, Frm, SpBoolean.NotSet,NwID); 
            if (Cndt.Length > 0)
                Cndt = Cndt + " And ";
            else
                Cndt = " Where ";
            Cndt = Cndt + Frm.Table + ".ID<=" + NwID.ToString();
            int CID = Statics.GetInt("Select Count(*) From " + Frm.Table + Cndt);
            if (CID < 1)
                CID = 1;
            // On a new record, the default branch of FormDataEntryGotoRecord has already disabled
            // these buttons, so rights are not checked again.
            if (!LockEditUpdate)
            {
                if (DataValues.AllowCommand( Usr,Frm.CInt, Frm.CardName, NwID, CardCommands.Delete))
                    Rt += SetEnbl("CommandDelete", true);
                else
                    Rt += SetEnbl("CommandDelete", false);
                if (DataValues.AllowCommand( Usr,Frm.CInt, Frm.CardName, NwID, CardCommands.Update))
                    Rt += SetEnbl("CommandUpdate", true);
                else
                    Rt += SetEnbl("CommandUpdate", false);
            }
            Rt += SetRecordOrder(CID + ExtraOnID);
            Rt = Rt + "\r\n" + SetEnbl( Usr,Frm, NwID);
            return Rt;
        }
        
        /// <summary>
        /// Finds the ID to show, writes the script that fills the controls and stores that ID on
        /// the client form. Next takes Min(ID) above CurID and Previous takes Max(ID) below it;
        /// First and Last take Min and Max with no ID bound. With visible IDs 3, 7 and 12 and CurID
        /// 7, Next gives 12 and Previous gives 3.
        /// </summary>
        private static String GotoRecord(UserRoles Usr,Form Frm, int CurID, GotoRecordTypes RcType, ref int NwID, ref string Cndt)
        {
            // A missing current ID falls back to the highest ID in the whole table, without the
            // form condition.
            if( CurID<1)
                CurID = Statics.GetInt("Select Max(ID)From " + Frm.Table);
            String Rt = "";
            SpBoolean GtSv=SpBoolean.NotSet;
            String Fns="";
            switch(RcType)
            {
                case GotoRecordTypes.Next:
                    GtSv = SpBoolean.True;
                    Fns = "Min";
                    break;
                case GotoRecordTypes.Last:
                    Fns="Max";
                    break;
                case GotoRecordTypes.Previous:
                    GtSv = SpBoolean.False;
                    Fns="Max";
                    break;
                case GotoRecordTypes.First:
                    Fns="Min";
                    break;
                case GotoRecordTypes.Current:
                    NwID=CurID;
                    break;
            }
            if (RcType != GotoRecordTypes.Current)
            {
                Cndt = @GetFormCondition(Usr, Frm, GtSv, CurID);
                NwID = Statics.GetInt("Select " + Fns + "(ID) From " + Frm.Table + Cndt);
            }
            else
            {
                Cndt = @GetFormCondition(Usr, Frm, SpBoolean.NotSet, CurID);
                // Current is re-read under the form condition, so a row the user may not browse is
                // not shown.
                NwID = Statics.GetInt("Select Max(ID) From " + Frm.Table + (Cndt.Length > 0 ? Cndt + " And " : " Where ") + Frm.Table + ".ID=" + CurID.ToString());
            }
            // A non-positive ID means nothing was found, and every control is cleared instead of
            // filled.
            if (NwID > 0)
                Rt += ShowRecordValues(Frm, NwID);
            else
                Rt = ClearControlValue(Frm, false);
            // The client keeps the shown ID in the form's RecordID attribute, and that ID comes
            // back as CurID on the next call.
            Rt += AddToString("Frm.setAttribute('RecordID'," + NwID.ToString() + ")");
            return Rt;
        }

        /// <summary>
        /// Returns one script line that enables or disables the named button on the client form.
        /// </summary>
        private static String SetEnbl(String BtID, Boolean Enbt)
        {
            if (Enbt)
                return AddToString("SetEnable(GetControl(Frm,'" + BtID + "',0),true)");
            return AddToString("SetEnable(GetControl(Frm,'" + BtID + "',0),false)");
     
        }

        /// <summary>
        /// Next and Last are enabled only when some visible row has an ID above NwID; Previous and
        /// First only when some visible row has an ID below it. For a new record NwID is above
        /// every row, so Next and Last are disabled.
        /// </summary>
        private static String SetEnbl(UserRoles Usr, Form Frm, int NwID)
        {
            String Rt = "";
            if (Statics.GetInt("Select Count(*) From " + Frm.Table + GetFormCondition( Usr,Frm, SpBoolean.True, NwID)) > 0)
            {
                Rt += SetEnbl("CommandLastRecord",true);
                Rt += SetEnbl("CommandNextRecord",true);
            }
            else
            {
                Rt += SetEnbl("CommandLastRecord", false);
                Rt += SetEnbl("CommandNextRecord", false);
            }
            if (Statics.GetInt("Select Count(*) From " + Frm.Table +  GetFormCondition( Usr,Frm, SpBoolean.False, NwID)) > 0)
            {
                Rt += SetEnbl("CommandPreviousRecord", true);
                Rt += SetEnbl("CommandFirstRecord", true);
            }
            else
            {
                Rt += SetEnbl("CommandPreviousRecord", false);
                Rt += SetEnbl("CommandFirstRecord", false);
            }
            return Rt.Trim();
        }
 
        /// <summary>
        /// Writes the position into the RecordOrder element, guarded on the client in case the form
        /// has no such element.
        /// </summary>
        private static String SetRecordOrder(int RcID)
        {
            string Rt = "";
            Rt+=AddToString("var nmbRs=GetControl(Frm,'RecordOrder',0)");
            Rt += AddToString("if(nmbRs)nmbRs.innerHTML=" + RcID.ToString());    
            return Rt;
        }

        /// <summary>
        /// Reads the row with ID ForID and emits one set-value script per bound control. Nested
        /// controls are reached through the dispatching overload. When no row is found, the result
        /// is empty.
        /// </summary>
        private static String ShowRecordValues(Form Cr , int ForID)
        {
            String Rt = "";
            TbReader Rd = Statics.GetTable("Select * From " + Cr.Table + " Where " + Cr.Table + ".ID=" + ForID.ToString());
            if (Rd.Read())
            {
                foreach (SpControl MCr in Cr.Controls)
                    Rt+=AddToString(ShowRecordValues(MCr, Rd));
            }
            return Rt.Trim();
        }

        /// <summary>
        /// Routes each control to its type's overload. The first matching type test wins, so this
        /// order decides which overload handles a control that passes more than one test. Any other
        /// control is treated as a container and searched recursively.
        /// </summary>
        private static String ShowRecordValues(SpControl Cr, TbReader Rd)
        {
            if (Cr is DataShareLibrary.Components.FindBox)
                return ShowRecordValues((DataShareLibrary.Components.FindBox)Cr, Rd);
            else if (Cr is DataShareLibrary.Components.CheckBox)
                return ShowRecordValues((DataShareLibrary.Components.CheckBox)Cr, Rd);
            else if (Cr is DataShareLibrary.Components.TextBox)
                return ShowRecordValues((DataShareLibrary.Components.TextBox)Cr, Rd);
            else if (Cr is DataShareLibrary.Components.ImageBox)
                return ShowRecordValues((DataShareLibrary.Components.ImageBox)Cr, Rd);
            else
            {
                string Rt = "";
                if(Cr.Controls!=null)
                {
                    foreach(SpControl Sc in Cr.Controls )
                        Rt += AddToString(ShowRecordValues( Sc,Rd));
                }
                return Rt;
            }
        }

        /// <summary>
        /// A combo-style find box receives the combo value ID for the stored key. Other styles
        /// receive the display text for that key. Both also receive the ID from Cr.GetID.
        /// </summary>
        private static String ShowRecordValues(DataShareLibrary.Components.FindBox Cr, TbReader Rd)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                switch (Cr.Style)
                {
                    case FindBoxStyle.ComboBox:
                        return "SetControlValue(GetControl(Frm,'" + Cr.Name + "')," + Cr.GetComboValueID(Rd.GetString(Dts)) + "," + Cr.GetID(Rd.GetString(Dts)) + ")";
                    default:
                        return "SetControlValue(GetControl(Frm,'" + Cr.Name + "')," + (FParamIFValue(Cr.Text(Rd.GetString(Dts)))) + "," + Cr.GetID(Rd.GetString(Dts)) + ")";
                }
            }
            return "";
        }

        /// <summary>
        /// The bound column is read as an integer and placed unquoted in the script.
        /// </summary>
        private static String ShowRecordValues(DataShareLibrary.Components.CheckBox Cr, TbReader Rd)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
               return "SetControlValue(GetControl(Frm,'" + Cr.Name + "'),"+Rd.GetInt(Dts).ToString()+")";
            }
            return "";
 
        }

        /// <summary>
        /// A bound image is sent as base64 text from its column. An unbound one with a DataEquation
        /// evaluates it against the row and shows the result only when it is a byte array;
        /// otherwise the control is cleared.
        /// </summary>
        private static String ShowRecordValues(DataShareLibrary.Components.ImageBox Cr, TbReader Rd)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
               return "SetControlValue(GetControl(Frm,'" + Cr.Name + "'),'"+Rd.GetImage64(Dts).ToString()+"')";
            }
            else if (Cr.DataEquation.Length > 0)
            {
                Object Ob = Statics.GetObject(Rd.GetObjectFromFunction(Cr.DataEquation));
                if (Ob is byte[])
                   return "SetControlValue(GetControl(Frm,'" + Cr.Name + "'),'" + ((byte[])Ob).BytesToImage64String() + "')";
                else
                    return "ClearControlValue(Frm,'" + Cr.Name + "','')";
            }
            return "";
 
        }

        /// <summary>
        /// A bound text box gets its column formatted by value type: numbers with FormatValues,
        /// dates with FormatDate, and text unformatted. An unbound text box with an Equation runs
        /// it as SQL after putting row values in place of its "[column]" names.
        /// </summary>
        private static String ShowRecordValues(DataShareLibrary.Components.TextBox Cr, TbReader Rd)
        {
            String Dts = Cr.PropertyAsString("DataSource");
            if (Dts.Length > 0)
            {
                switch (Cr.ValueType)
                {
                    case SpPropertyType.Number:
                        return "SetControlValue(GetControl(Frm,'" + Cr.Name + "')," + FParamIFValue(Rd.Calculate(Dts, DatabaseProperties.FormatValues)) + ")";
                    case SpPropertyType.Date:
                         return "SetControlValue(GetControl(Frm,'" + Cr.Name + "')," + (FParamIFValue(Rd.Calculate(Dts, DatabaseProperties.FormatDate))) + ")";
                    case SpPropertyType.Text:
                        return "SetControlValue(GetControl(Frm,'" + Cr.Name + "')," + (FParamIFValue(Rd.Calculate(Dts, ""))) + ")";
                    default:
                         return "SetControlValue(GetControl(Frm,'" + Cr.Name + "')," + (FParamIFValue(Rd.Calculate(Dts, ""))) + ")";
                }
            }
            else if (Cr.Equation.Length > 0)
            {
                 // The whole equation is lowercased so that column names match the lowercased
                 // "[name]" tokens; literal text in the equation is lowercased too.
                 String EQ = Cr.Equation.ToLowerInvariant();
                 String  Fld = "";
                 foreach (DataColumn Dc in Rd.Db.Columns)
                 {
                     Fld = "[" + Dc.ColumnName.ToLowerInvariant() + "]";
                     switch (Fld)
                     {
                         case "[id]":
                             continue;
                         default:
                             // Each "[column]" token is replaced with the statement form of that
                             // row's value. For example, "[qty]*[price]" becomes the qty value,
                             // then '*', then the price value, before "Select " is put in front.
                             EQ = EQ.Replace(Fld, Rd[Dc.ColumnName].GetValueInStatement());
                             break;
                     }
                 }
                 if (!EQ.StartsWith("select"))
                     EQ = "Select " + EQ;

                    // Any failure running the equation yields an empty line, so one bad equation
                    // does not stop the rest of the script.
                    try
                    {
                        return "SetControlValue(GetControl(Frm,'" + Cr.Name + "')," + (FParamIFValue(Statics.GetString(EQ))) + ")";
                    }
                    catch
                    {
                        return "";
                    }
               
            }
            return "";
        }

        /// <summary>
        /// Turns a value into a JS argument. An empty value gives the literal '' and anything else
        /// gives FParam('...') around its CParam form.
        /// </summary>
        public static String FParamIFValue(Object Vlu)
        {
            if (!Vlu.NoValue())
                return "FParam('" + Vlu.CParam() + "')";
            return "''";
        }

         /// <summary>
         /// Clears every named descendant of Cr. The root itself is cleared only when ClearValue is
         /// true; children are always passed true. An unnamed control is skipped, but its children
         /// are still visited.
         /// </summary>
         private static String ClearControlValue(SpControl Cr,Boolean ClearValue)
        { 
            String Rt = "";
           
            if (ClearValue)
            {
                if (!Cr.Name.NoValue())
                {
                    Rt += AddToString("ClearControlValue(Frm,'" + Cr.Name + "',0)");
                }
            }
            if(Cr.Controls!=null)
            {
                foreach(SpControl Sc in Cr.Controls )
                {
                     Rt+=ClearControlValue(Sc,true);
                }
            }
            return Rt;
        }
#endregion

        /// <summary>
        /// Makes one script statement: a newline, the text and ';'. Empty text yields an empty
        /// string, so callers can concatenate optional parts without blank statements.
        /// </summary>
        public static String AddToString(this String Stmnt)
        {
            if(Stmnt.Length>0)
                return "\r\n" + Stmnt + ";";
            return "";
        }

        /// <summary>
        /// Builds the WHERE clause shared by navigation and counts. It combines the form's general
        /// condition, a security limit for users outside the admin group, and an ID bound: True
        /// gives ID&gt;RcID, False gives ID&lt;RcID, and NotSet gives none. For table T, condition
        /// "T.Branch=1", level 3, True and 7 the result is " Where T.Branch=1 And T.Security&lt;=3
        /// And T.ID&gt;7". With nothing to filter it returns "" so it can follow the table name
        /// directly.
        /// </summary>
        private static String GetFormCondition(UserRoles Usr,Form Frm,SpBoolean ForNewer,int RcID)
        {
            string Rt=Frm.GeneralCondidtion;

            if (!Usr.IsAdminGroup)
            {
                if (Rt.Length > 0)
                    Rt = Rt + " And ";
                Rt = Rt + Frm.Table + ".Security<=" + DataValues.CommandLevel(Usr, Frm.TableID, Frm.Name,CardCommands.Browse );
            }
            switch(ForNewer)
            {
                case SpBoolean.True:
                    if (Rt.Length > 0)
                        Rt = Rt + " And ";
                    Rt=Rt+Frm.Table+".ID>"+RcID.ToString();
                break;

                case SpBoolean.False:
                    if (Rt.Length > 0)
                        Rt = Rt + " And ";
                    Rt=Rt+Frm.Table+".ID<"+RcID.ToString();
                break;
            }
            if (Rt.Length > 0)
                Rt = " Where " + Rt;
            return Rt;
        }

        /// <summary>
        /// ANDs "Table.Name=value" for every ExtraToSave entry that has a value, and returns ""
        /// when the form has no table. Each term starts on a new line, and Trim removes the leading
        /// one.
        /// </summary>
        public static String BuildGeneralCondition(MasterControl Frm)
        {
            String Rt = "";
            if (Frm.Table.Length == 0)
                return "";
            if (Frm.ExtraToSave != null)
            {
                foreach (StringAndObject Prm in Frm.ExtraToSave)
                {
                    if (!Prm.Value.NoValue())
                    {
                        if (Rt.Length > 0)
                            Rt += " And ";
                        Rt = Rt + "\r\n" + Frm.Table + "." + Prm.Name + "=" + Prm.Value.CString();
                    }
                }
            }
            return Rt.Trim();
        }

        /// <summary>
        /// Maps a source number to a table ID. Numbers of zero or below give 0. Source 3 looks up
        /// the card type by its guide and returns the designed card type when one is found,
        /// otherwise 0. Every other number is returned unchanged.
        /// </summary>
        public static int GetTableID(int Src, String CID)
        {
            int Rt = 0;
            if (Src > 0)
            {
                int Cd;
                switch (Src)
                {
                    case 3:
                        if (CID.Length > 0)
                        {
                            // Doubling single quotes keeps the guide text inside the SQL string
                            // literal.
                            Cd = Statics.GetInt("Select CardTypeID From TBL033 Where CardGuide='" + CID.Replace("'", "''") + "'");
                            if (Cd > 0)
                               Rt= DataValues.DesignedCardType( Cd);
                        }
                        break;
                    default:
                        Rt = Src;
                        break;
                 }
            }
            return Rt;
        }

        /// <summary>
        /// Case-insensitive test of whether a property name belongs to the fixed set listed below.
        /// </summary>
        public static bool IsDataCondidtion(string PrpName)
        {
            switch (PrpName.ToLowerInvariant())
            {
                case "maingroupguide":
                case "costcenter":
                case "project":
                case "branch":
                case "maincostcenter":
                case "mainproject":
                case "mainbronch":
                case "groupguid":
                case "mainguide":
                case "typeguide":
                    return true;
                default :
                    return false;
            }
        }

        /// <summary>
        /// Returns the script for the browse table of a form. The form's show statement is built
        /// once and kept in LocalStatement. A negative search type opens a new side window with a
        /// search button, a search box and the table. Any other search type refills the existing
        /// "Tv" table. Either way, a selected row calls GotoFindTableSelectedRow.
        /// </summary>
        public static String ViewAllDataForCard( UserRoles Usr,String CID, int nFormType , string Cndt)
        {
            Form Frm = FormsLibraries.GetForm(nFormType, CID);
            if(Functions.NoValue(Frm.LocalStatement))
                Frm.LocalStatement = GetShowStatement(Frm);
            IntAndString Srch = DataValues.GetSerachType(Cndt);

            String Rt = "";
            if (Srch.IntValue < 0)
            {
                Rt = @"var SFrm=WinForm(315," + Frm.Height + "," + Frm.Text + ",Frm);";
                Rt += AddToString("var lt=-330");
                // The window opens 330px to the left by default, and for right-to-left layouts
                // just past the form's right edge.
                Rt += AddToString("if(IsRightToLeft())lt=Val(" + ( Frm.Width +15). ToString() + ")");
                Rt += AddToString("SFrm.style.left=lt+'px'");
                Rt+=AddToString("SFrm.style.top='-7px'");
                Rt += AddToString("AddButton(SFrm,Term('Search'),285,20,65,9,'FormViewAllRecords(this,1);')");
				Rt += AddToString("var Srh=AddEmptyText(SFrm,Term('Search'),'TxSrh','TxSrh',285,20,9,39)");
                Rt += AddToString((Frm.GetDataTable(Srch)).InitializeJS(true, Frm.LocalFields, "SFrm", "Tv", 70, 5, Frm.Height - 105, 305));
                Rt += AddToString("ShowForm(SFrm)");
            }
            else
            {
                Rt += AddToString((Frm.GetDataTable(Srch)).InitializeJS( Frm.LocalFields,"Tv"));
            }
            Rt += AddToString("Tb.parentElement.setAttribute('RowSelected','GotoFindTableSelectedRow()')");
            return Rt;
        }

        /// <summary>
        /// Emits script that fills a table from the reader. With WithHead it creates the table and
        /// a header row; otherwise it clears the existing table named TbName. Each row's Name
        /// attribute holds its Card_ID. The "var " prefix appears only on the first declaration of
        /// a variable, so later statements reassign it.
        /// </summary>
        public static String TbReaderToJS( TbReader Rd,List<TowStrings> Flds , bool WithHead ,String Prnt, String TbName,int TbTop,int TbLeft ,int TbHeight,int TbWidth)
        {
            String Rt = "";
            String Prs = "var ";
            if (WithHead)
            {
                Rt+=AddToString("var Tb=AddTable(" + Prnt + ",'" + TbName + "',"+TbTop.ToString()+ "," + TbLeft.ToString()+ "," + TbWidth.ToString() + "," + TbHeight.ToString() + ")");
                Rt = Rt+ AddToString("var Rw=AddRowHeader(Tb)");
                for (int i = 0; i < Flds.Count; i++)
                {
                    if (i > 0)
                        Prs = "";
                    Rt+=AddToString( Prs + "CL=Rw.insertCell(" + i.ToString() + ")");
                    Rt+=AddToString("CL.style.border='1px solid black'");
                    Rt+=AddToString("CL.style.minWidth='200px'");
                    // The header text in Value2 is inserted as a raw JS expression, so it must
                    // already be quoted or be a call such as Term('...').
                    Rt+=AddToString(Prs+"CTx=document.createTextNode(" +  Flds[i].Value2 + ")");
                    Rt+=AddToString("CL.appendChild(CTx)");
                }
            }
            else
            {
                Rt += AddToString("var Tb=GetControl(Frm,'" + TbName + "').childNodes[0]");
                Rt += AddToString("ClearTable(Tb)");
            }
            // Fields missing from the reader's columns are removed from the caller's own list.
            // Walking backwards keeps RemoveAt from skipping the entry after each removed one.
            for (int k = Flds.Count; k > 0; k--)
            {
                if (Rd.Db.Columns.IndexOf(Flds[k - 1].Value1) < 0)
                    Flds.RemoveAt(k - 1);
            }

            for (int i = 0; i < Rd.Count; i++)
            {
                // Stops once the index passes 50, so at most 51 rows (indexes 0 to 50) are
                // written.
                if (i > 50)
                {
                    break;
                }
                Rt+=AddToString( Prs+"Rw=AddTableRow(Tb)");
                Rt+=AddToString("Rw.setAttribute('Name','"+Rd.Db.Rows[i]["Card_ID"].CString()+"')" );
                for (int j = 0; j < Flds.Count; j++)
                {
                    if (j > 0)
                        Prs = "";
                    Rt += AddToString("CL=Rw.insertCell()");
                    Rt += AddToString("CL.style.border='1px solid black'");
                    Rt += AddToString("CTx=document.createTextNode(" + FParamIFValue(Rd.Db.Rows[i][Flds[j].Value1]) + ")");
                    Rt+=AddToString("CL.appendChild(CTx)");
                }

                Prs = "";
            }
            return Rt;
        }
        
        /// <summary>
        /// Builds the browse SELECT. It starts with Table.ID as Card_ID and the form's ID field,
        /// adds each bound text box aliased by control name, and adds each bound find box with a
        /// left join for its display text. The form's general condition goes in parentheses under
        /// Where.
        /// </summary>
        public static string GetShowStatement(MasterControl Cr)
        {
            String Fld = Cr.Table;
            String Tbl = " \n From " + Fld;
            String Rt = Fld + ".ID As Card_ID";
            TowStrings Ts;
            int SrcID;
            if (Cr.IDField.Length > 0)
                Rt = Rt + "," + Fld + "." + Cr.IDField;
            SrcID = 0;
            foreach (SpControl Sc in Cr.Controls)
            {
                 Ts = BuildShowStatement(Sc, Fld,ref SrcID );
                 if (!Ts.Value1.NoValue())
                    Rt = Rt + "," + Ts.Value1;
                 if (!Ts.Value2.NoValue())
                    Tbl =Tbl+ Ts.Value2;
            }
            String Tq = "Select " + Rt + Tbl;
            if (Cr.GeneralCondidtion.Length > 0)
                Tq = Tq + " Where (" + Cr.GeneralCondidtion+")";
            return Tq;
        }

        /// <summary>
        /// Routes a control to the text-box or find-box builder, or merges the results of a
        /// container's children. SrcID is passed by reference so join aliases Src1, Src2 and so on
        /// stay unique across the whole tree.
        /// </summary>
        private static TowStrings BuildShowStatement(SpControl Cr, String Src,ref int SrcID )
        {
            if (Cr is DataShareLibrary.Components.TextBox)
                return BuildShowStatement((DataShareLibrary.Components.TextBox)Cr, Src);
            else if (Cr is DataShareLibrary.Components.FindBox)
                return BuildShowStatement((DataShareLibrary.Components.FindBox)Cr, Src,ref SrcID);
            else
            {
                if (Cr.Controls != null)
                {
                    TowStrings Ts = new TowStrings();
                    TowStrings Ls = new TowStrings();
                    foreach (SpControl Sc in Cr.Controls)
                    {
                        Ts = BuildShowStatement(Sc, Src,ref SrcID);
                        if (!Ts.Value1.NoValue())
                            Ls.Value1 = (Ls.Value1.NoValue() ? "" : Ls.Value1 + ",") + Ts.Value1;
                        if (!Ts.Value2.NoValue())
                            Ls.Value2 = Ls.Value2 + Ts.Value2;
                    }
                    return Ls;
                }
                return new TowStrings("", "");
            }
        }
        
        private static TowStrings BuildShowStatement(DataShareLibrary.Components.TextBox Cr, String Src)
        {
            if (!Cr.DataSource.NoValue())
                return new TowStrings( Src + "." + Cr.DataSource + " As " + Cr.Name, "");
            return new TowStrings("", "");
        }

        /// <summary>
        /// For a find box bound to CustID on table Sales, with return fields Code and Name, ID
        /// field ID and source Customers, it gives "Src1.ID As Cust,Src1.Code+'-'+Src1.Name As
        /// Cust_View" and " Left Join Customers Src1 On Sales.CustID=Src1.ID".
        /// </summary>
        private static TowStrings BuildShowStatement(DataShareLibrary.Components.FindBox Cr, String Src,ref int SrcID)
        {
            if (!Cr.DataSource.NoValue())
            {
                SrcID+=1;
                String TbSrc = "Src" + SrcID.ToString("0");
                String Prts = "";
                foreach (string Fld in Cr.Info.ReturnFieldsList)
                {
                    if (Prts.Length > 0)
                        Prts += "+'-'+";
                    Prts = Prts + TbSrc + "." + Fld;
                }
                String Strs = TbSrc + "." + Cr.Info.IDField + " As " + Cr.Name + "," + Prts + " As " + Cr.Name + "_View";
                String Tbls = " \n Left Join " + Cr.Info.ValueSource + " " + TbSrc + " On " + Src + "." + Cr.DataSource + "=" + TbSrc + "." + Cr.Info.IDField;
                return new TowStrings( Strs , Tbls);
            }
            return new TowStrings("", "");
        }
    }
}
