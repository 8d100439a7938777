/*
 * Helpers over control trees. One replaces bracketed field names in a statement with the save
 * values of matching controls; the other flattens a tree into a list of name and caption pairs.
 * GetSaveValue handles only TextBox, FindBox and CheckBox and returns "Null" for any other kind of
 * control.
 */
using System;
using System.Collections.Generic;

namespace DataShareLibrary.Components
{
    public static class ControlsLobraries
    {
        public static string GetSaveValue(SpControl Cr)
        {
            if (Cr is TextBox)
                return ((TextBox)Cr).SaveValue;
            if (Cr is FindBox)
                return ((FindBox)Cr).SaveValue;
            if (Cr is CheckBox)
                return ((CheckBox)Cr).SaveValue;
            return "Null";
        }

        /// <summary>
        /// Each [Field] is looked up with FindControlByField. A match is replaced by that control's
        /// save value, and an unknown name is left as written. Example: "ID=[Code]", with a Code
        /// control whose save value is '5', becomes "ID='5'". The next search starts one character
        /// past the old bracket position, so text that a replacement inserted is scanned as well.
        /// </summary>
        public static string GetQueryFromStatement(SpControl MainCr, string Stmnt)
        {
            string Rt = Stmnt;
            int Lft=Stmnt.IndexOf("[");
            int Rgt = Lft > -1 ? Stmnt.IndexOf("]", Lft) : -1;
            string ClName = "";
            while (Lft > -1 && Rgt > Lft)
            {
                ClName = Rt.Substring(Lft+1, Rgt-(Lft+1));
                SpControl Cr = MainCr.FindControlByField(ClName);
                if (Cr != null)
                {
                    Rt = Rt.Substring(0, Lft) + GetSaveValue(Cr) + Rt.Substring(Rgt + 1);
                }
                Lft = Rt.IndexOf("[", Lft + 1);
                if (Lft > -1)
                    Rgt = Rt.IndexOf("]", Lft);
            }    
            return Rt;
        }

        /// <summary>
        /// Works depth-first: each child is listed before its own descendants. FindBox names get a
        /// "_View" suffix, and the second string is the control's Text expression.
        /// </summary>
        public static List<TowStrings> GetListOfFields(SpControl Cr)
        {
            List<TowStrings> Rt = new List<TowStrings>();
            List<TowStrings> DTble = new List<TowStrings>();
            if (Cr.Controls != null)
            {
                foreach (SpControl Ctrl in Cr.Controls)
                {
                    if (Ctrl is FindBox)
                        Rt.Add(new TowStrings(Ctrl.Name + "_View", Ctrl.Text));
                    else
                        Rt.Add(new TowStrings(Ctrl.Name, Ctrl.Text));
                    if(Ctrl.Controls!=null)
                    {
                        DTble = GetListOfFields(Ctrl);
                        foreach (TowStrings TT in DTble)
                            Rt.Add(TT);
                    }
                }
            }
            return Rt;
        }        
    }
}
