/*
 * Caches, per card type and form key, lists of security levels read from the database, and uses
 * them to fill security combo boxes. PrepareCombo finds a form's card type from its table, asks
 * FormSecurityLevels for the matching collection, and adds each level's name, number and color
 * swatch to the combo. On a cache miss, FormSecurityLevels builds a SecurityItemCoolection, whose
 * constructor runs the query, and keeps it. Re_Prepare empties the cache so that the next lookup
 * reads the database again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public struct SecurityItem
    {
        public string Name, LatinName;
        public int Level, Color;
        public ICardType CardType;
        public string CardID;

        public SecurityItem(ICardType _Tp,string _CardID, string _Name, string _LatinName, int _Level, int _Color)
        {
            Name = _Name;
            LatinName = _LatinName;
            Level = _Level;
            Color = _Color;
            CardType = _Tp;
            // Null card IDs are stored as empty strings.
            CardID = _CardID ?? "";
        }
    }

    public static class PermissionsStaticTools
    {
        /// <summary>
        /// Shared cache of level collections, created lazily. The shown code only adds entries to
        /// it or clears it.
        /// </summary>
        private static List<SecurityItemCoolection> SecurityItems;

        public static void CheckSeparateBranchObtions(FrmUsersGroupsAdministration _frm)
        {
            if (UserProperties.Group.SeparateBranchIncludedInBranches
                || UserProperties.Group.SeparateBranchIncludedInCostCenters
                || UserProperties.Group.SeparateBranchIncludedInProjects)
            {
                // The controller is not stored anywhere. It stays reachable through the event
                // handlers it attaches to _frm, so it lives as long as those subscriptions.
                ControllerUsersGroupAdministration c = new ControllerUsersGroupAdministration( _frm);
            }
        }
        public static SecurityItemCoolection FormSecurityLevels(ICardType Tp)
        {
            return FormSecurityLevels(Tp, ""); //بدون تحديد بطاقة
        }      

        public static SecurityItemCoolection FormSecurityLevels(ICardType Tp, string FrmKy)
        {
            if (SecurityItems == null) Re_Prepare();
            foreach (SecurityItemCoolection c in SecurityItems)
            {
                // An empty key accepts the first cached collection of this card type, whatever its
                // CardID. A non-empty key needs an exact CardID match.
                if (c.CardType == Tp && (FrmKy.CompareTo("") == 0 || c.CardID == FrmKy)) return c;
            }
            // إن لم يوجد يجب انشاؤه لأنه بالتأكيد لم يسبق إنشاؤه
            SecurityItemCoolection d = new SecurityItemCoolection(Tp, FrmKy);
            // The collection is cached even when its query returned no rows, so an empty result is
            // not queried again until Re_Prepare runs.
            SecurityItems.Add(d);
            return d;
        }

        public static void Re_Prepare()
        {
            // Creates the list on first use and then clears it, so one call both initializes and
            // invalidates the cache.
            if (SecurityItems == null) SecurityItems = new List<SecurityItemCoolection>();
            SecurityItems.Clear();
        }
        public static Image IGlColor(Color Rc)
        {
            System.Drawing.Image a = new System.Drawing.Bitmap(16, 16);
            Graphics Gf = Graphics.FromImage(a);
            try
            {
                Gf.Clear(Rc);
            }
            finally
            {
              // Only the Graphics is disposed here. The bitmap is returned undisposed and belongs
              // to the caller.
              if (Gf != null) Gf.Dispose();
            }
            return a;
        }

        public static bool PrepareCombo(SecurityComboBox Cmb, DataForm Frm)
        {
            if (Frm == null) return false;
            ICardType ICardsType = DatabaseValues.GetSourceType(Frm.SaveInTable);
            SecurityItemCoolection Ctr = FormSecurityLevels(ICardsType, Frm.FormKey); //بدون تحديد بطاقة
            if (Ctr.Count > 0)
            {
                foreach (SecurityItem Si in Ctr)
                {
                    // Color holds a 32-bit ARGB value, and 0 means no swatch. For example, -65536
                    // (0xFFFF0000) gives an opaque red square, while a value whose alpha byte is
                    // zero gives a fully transparent one.
                    Cmb.AddThis(Si.Name, Si.Level.ToString(), Si.Color != 0 ? IGlColor(Color.FromArgb(Si.Color)) : null);
                }
                // Returns true only when at least one level was added to the combo.
                return true;
            }else
                return false;
        }
    }

    public class SecurityItemCoolection : List<SecurityItem>
    {
        public ICardType CardType;
        public string CardID;
        public SecurityItem CurrentSecurity;

        /// <summary>
        /// Hides List.Add so that each item is stamped with the collection's own CardType and
        /// CardID. It throws while CardType is None.
        /// </summary>
        new public void Add(string _Name, string _LatinName, int _Level, int _Color)
        {
            if (CardType == ICardType.None) throw new Exception("Card Type Not Defined in uChk_Esquritis");
            base.Add(new SecurityItem(CardType, CardID, _Name, _LatinName, _Level, _Color));
        }

        public SecurityItemCoolection(ICardType Tp, string FrmKy)
        {
            CardType = ICardType.None;
            CardID = "";
            CardType = Tp;
            CardID = FrmKy;
            
            int TableNo = DatabaseValues.GetCardSourceTableNumber(Tp);
            // Reads the card type's whole source table. When FrmKy is a GUID, only rows whose GUID
            // field equals it are read; otherwise no filter is applied.
            string _Qry = "select * from " + ProgramStaticValues.TablesNames[TableNo] + " ";
            if (Functions.IsGuid(FrmKy))
            {
                _Qry += " Where " + ProgramStaticValues.TablesFields[TableNo][(byte)TablesStructure.enmFields.GUID] + "='"
                        + FrmKy + "'";
            }
            _Qry += " order by " + ProgramStaticValues.TablesFields[TableNo][(byte)TablesStructure.enmFields.Name] + " ";
            // Each row's level is its row index plus one, so levels follow the name ordering: rows
            // read as Alpha, Beta, Gamma get consecutive levels. LatinName is left empty. CardType
            // is assigned above, before this loop, because Add rejects None.
            TBReader TBDr = Functions.GetTBReader(_Qry);
            while (TBDr.Read()) Add(TBDr.GetString("Name"), "", TBDr.CurrentRowIndex + 1, TBDr.GetInt("Color"));
        }
    }
}
