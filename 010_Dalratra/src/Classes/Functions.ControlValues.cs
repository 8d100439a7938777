/*
 * Reads what users entered in data-entry controls and finds controls by the field they are bound
 * to. CrValue picks a branch by the control's exact runtime type and returns either its display
 * text or its stored value as a string. Wrapper controls and inner parts of composite controls are
 * resolved by recursing to a child or the parent. FindControlBySaveInField and CardImage walk a
 * control tree depth-first and return the first match. GetValueFromTable filters a DataTable and
 * returns one field of the first matching row.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Encoding = System.Text.Encoding;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra;
using TALNEVAN.EmployeeController;

#endregion

namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>
        /// Uses `is`, so subclasses of the listed types also match; any other control yields an
        /// empty string rather than null, so callers can Trim it directly.
        /// </summary>
        public static string GetSaveInField(Control Cr)
        {
            if (Cr is XtrDataDate) return ((XtrDataDate) Cr).SaveInField;
            if (Cr is XtrSearchData) return ((XtrSearchData) Cr).SaveInField;
            if (Cr is EnterImageData) return ((EnterImageData) Cr).SaveInField;
            if (Cr is XtrDataText) return ((XtrDataText) Cr).SaveInField;
            if (Cr is XtrDataCombo) return ((XtrDataCombo) Cr).SaveInField;
            if (Cr is DesignTextBox) return ((DesignTextBox) Cr).SaveInField;
            if (Cr is DesignCheckBox) return ((DesignCheckBox) Cr).SaveInField;
            if (Cr is DesignImageBox) return ((DesignImageBox) Cr).SaveInField;
            return "";
        }

        /// <summary>
        /// Returns the display form, because AsValue is false, so combo and search controls give
        /// their Text rather than their stored Value.
        /// </summary>
        public static string CrValue(Control Cr, string Frmt)
        {
            return CrValue(Cr, Frmt, false);
        }

        /// <summary>
        /// An empty name means the first image control found in the tree wins, whatever it is
        /// named.
        /// </summary>
        public static Image CardImage(Control MnCr)
        {
            return CardImage(MnCr,"");
        }
        public static object GetValueFromTable(DataTable Dt, string Cnd, string RtFld)
        {
           return GetValueFromTable(Dt,Cnd,RtFld,null);
        } 
        /// <summary>
        /// A caller-supplied view has its RowFilter overwritten and keeps it afterwards. For
        /// example, Cnd "ID = 5" with RtFld "Name" returns that row's Name, or null when no row
        /// matches.
        /// </summary>
        public static object GetValueFromTable(DataTable Dt, string Cnd, string RtFld, DataView Dv)
        {
            if (Dv == null)
                Dv = new DataView(Dt);
            Dv.RowFilter = Cnd;
            DataTable TmpTab = Dv.ToTable();
            if (TmpTab.Rows.Count > 0)
                return TmpTab.Rows[0][RtFld];
            else
                return null;


        }

        /// <summary>
        /// The type test compares the full type name, so only EnterImageData itself matches and
        /// subclasses are searched as containers. When CrName is non-empty, an image control must
        /// match it by Name or SaveInField after trimming, case-sensitively. A non-matching image
        /// control gives null, so the parent loop moves on to the next sibling.
        /// </summary>
        public static Image CardImage(Control MnCr,string CrName)
        {
            if (MnCr.GetType().ToString().CompareTo("Dalratra.Controls.EnterData.EnterImageData") == 0)
            {
                if (String.Compare(CrName, "") > 0)
                {
                   if (MnCr.Name.Trim().CompareTo(CrName.Trim()) == 0
                       || ((EnterImageData)MnCr).SaveInField.Trim().CompareTo(CrName.Trim()) == 0)
                       return ((EnterImageData)MnCr).Image;
                   else return null;
                }
                else return ((EnterImageData)MnCr).Image;
            }
            Image Image;
            foreach (Control TCr in MnCr.Controls)
            {
                Image = CardImage(TCr, CrName);
                // The first child subtree that yields an image, as judged by NoText, ends the
                // depth-first search.
                if (!NoText(Image))
                    return Image;
            }
            return null;
        }
        /// <summary>
        /// Branches compare GetType() for equality, so a subclass of a listed control matches none
        /// of them and gets an empty string. AsValue selects the stored key over the shown text for
        /// combo, search, date and time controls, and the Frmt argument only affects the number and
        /// date branches.
        /// </summary>
        public static string CrValue(Control Cr, string Frmt,bool AsValue)
        {
            string Rt = "";
            // The button's Text is used only when its Value is non-empty according to NoText;
            // otherwise the result stays empty.
            if (typeof(XtrDataButton) == Cr.GetType())
            {
                if (!NoText(((XtrDataButton)Cr).Value))
                    Rt = ((XtrDataButton)Cr).Text;
            }

            else if (typeof(xTreeGrid) == Cr.GetType())
            {
                Rt = ((xTreeGrid)Cr).CurrentValue;

            }
            else if (typeof(Dalratra.Forms.DataEntry.Warehouses.RelatedTools.PaymentsDetailsButton) == Cr.GetType())
            {
                Rt = ((PaymentsDetailsButton)Cr).Value.ToString(Frmt);
            }

            else if (typeof(XtrDataButton) == Cr.GetType())
            {
                Rt = ((XtrDataButton)Cr).Text;
            }

            else if (typeof(XtrDataCombo) == Cr.GetType())
            {
                if (AsValue)
                    Rt = ((XtrDataCombo)Cr).Value;
                else
                    Rt = ((XtrDataCombo)Cr).Text;
            }

            else if (typeof(EnterTextData) == Cr.GetType())
            {
                Rt = ((EnterTextData)Cr).Value;
            }

            else if (typeof(XtrDataText) == Cr.GetType())
            {
                Rt = ((XtrDataText)Cr).Text;
            }

            else if (typeof(EnterNumberData) == Cr.GetType())
            {
                Rt = ((EnterNumberData)Cr).Number.ToString(Frmt);
            }

            else if (typeof(XtrDataNumber) == Cr.GetType())
            {
                Rt = ((XtrDataNumber)Cr).Value.ToString(Frmt);
            }

            else if (typeof(NumberView) == Cr.GetType())
            {
                Rt = ((NumberView)Cr).Number.ToString(Frmt);
                // Compares the formatted text as a string against "0" and drops its first
                // character when it sorts lower.
                if (Rt.CompareTo("0") < 0) Rt = Rt.Substring(1);//در Dv نمایش منفی نداریم
            }

            else if (typeof(EnterDateData) == Cr.GetType())
            {
                Nullable<DateTime> Value = ((EnterDateData)Cr).Value;
                if (Value.HasValue)
                {
                    DateTime TmpDtTime = (DateTime)Value;
                    Rt = TmpDtTime.ToString(Frmt);
                }
            }

            else if (typeof(DateSelector) == Cr.GetType())
            {
                DateTime TmpDtTime = ((DateSelector)Cr).Value;
                Rt = TmpDtTime.ToString(Frmt);
            }

            else if (typeof(XtrDataTime) == Cr.GetType())
            {
                // AsValue gives a quoted date-time literal with a fixed date, so only the time of
                // day is kept. For example, DateValue 0.5 becomes FromOADate 12:00:00 and the
                // result is '1970-01-01 12:00:00'.
                if (AsValue)
                {
                    string TmpFrmt = "1970-01-01";
                    DateTime TmpDt = DateTime.FromOADate(((XtrDataTime)Cr).DateValue);
                    Rt = "'" + TmpFrmt + " " + TmpDt.ToString("HH:mm:ss") + "'";

                }
                else
                {
                    // Value is converted only when the text is non-empty, so an empty time control
                    // returns an empty string.
                    if (!NoText(((XtrDataTime)Cr).Text))
                    {
                        Nullable<DateTime> Value = ((XtrDataTime)Cr).Value;
                        DateTime TmpDtTime = (DateTime)Value;
                        Rt = TmpDtTime.ToString(Frmt);

                    }
                }
            }
            else if (typeof(XtrDataDate) == Cr.GetType())
            {
                // Unlike the time branch, the AsValue date form is unquoted and ignores Frmt,
                // always yielding yyyy-MM-dd.
                if (AsValue)
                {
                    DateTime TmpDtTime = DateTime.FromOADate(((XtrDataDate)Cr).DateValue);
                    Rt = TmpDtTime.ToString("yyyy-MM-dd");
                }
                else
                {
                    if (!NoText(((XtrDataDate)Cr).Text))
                    {
                        DateTime TmpDtTime = ((XtrDataDate)Cr).Value;
                        Rt = TmpDtTime.ToString(Frmt);

                    }
                }
            }
            else if (typeof(EnterBySearch) == Cr.GetType())
            {
                Rt = ((EnterBySearch)Cr).Text;

            }
            else if (typeof(ObdavoSplitContainer) == Cr.GetType())
            {
                // The container's value is the value of the first control in Panel1, read with an
                // empty format.
                Rt = CrValue(((ObdavoSplitContainer)Cr).Panel1.Controls[0], "", AsValue);
            }

            else if (typeof(ComboBox) == Cr.GetType())
            {
                // A bare ComboBox or Label is treated as part of a composite control, and the
                // value of its parent is returned instead. The format is dropped on the way up.
                Rt = CrValue(Cr.Parent, "", AsValue);
            }

            else if (typeof(Label) == Cr.GetType())
            {
                Rt = CrValue(Cr.Parent, "", AsValue);
            }
            else if (typeof(XtrSearchData) == Cr.GetType())
            {
                if (AsValue)
                    Rt = ((XtrSearchData)Cr).Value;
                else
                    Rt = ((XtrSearchData)Cr).Text;
            }
            else if (typeof(EnterComboData) == Cr.GetType())
            {
                Rt = ((EnterComboData)Cr).Text;
            }
            else if (typeof(XtrEnterDataGrid) == Cr.GetType())
            {
                Rt = CString(Functions.GetXtrEnterDataGridValue((XtrEnterDataGrid)Cr));
            }
            else if (typeof(XtrRadioDataCombo) == Cr.GetType())
            {
                Rt = ((XtrRadioDataCombo)Cr).Value.ToString();
            }
            else if (typeof(EnterCheckBoxData) == Cr.GetType())
            {
                // A checked box gives "1" and an unchecked one gives "0".
                Rt = Convert.ToByte(((EnterCheckBoxData)Cr).Checked).ToString();
            }
            else if (typeof(SpSplitSearshButton) == Cr.GetType())
            {
                // With AsValue the stored Value is returned directly. Otherwise the inner search
                // control's Text is used, but only when Value is non-empty.
                if (AsValue)
                    return ((SpSplitSearshButton)Cr).Value;
                else
                {
                    if (!NoText(((SpSplitSearshButton)Cr).Value))
                        Rt = ((SpSplitSearshButton)Cr).searchData.Text;
                }
            }
            return Rt;
        }

        /// <summary>
        /// Starts scanning columns at the tree column's index. If no SearchOnly or SearshData
        /// column is found there, it rescans from column 0. For example, with the tree column at
        /// index 2 and five columns, it checks columns 2 to 4 and then 0 to 4. A match returns the
        /// current row's first cell, and failing that the "ID" cell. Any non-null column Tag must
        /// be an XtrColInformations, or the direct cast throws.
        /// </summary>
        public static object GetXtrEnterDataGridValue(XtrEnterDataGrid Tv)
        {
            if (Tv.xTreeGrid != null)
            {
                int x = Tv.xTreeGrid.TreeCol != null ? Tv.xTreeGrid.TreeCol.Index : 0;
                while (true)
                {
                    for (int i = x; i < Tv.xTreeGrid.Cols.Count; i++)
                    {
                        if (Tv.xTreeGrid.Cols[i].Tag != null)
                        {
                            XtrColInformations ColInf = (XtrColInformations) Tv.xTreeGrid.Cols[i].Tag;
                            switch (ColInf.ColType)
                            {
                                case XtrColType.SearchOnly:
                                case XtrColType.SearshData:
                                    {
                                        return Tv.xTreeGrid.CurrentRow.Cells[0].Value;
                                    }
                            }
                        }
                    }
                    // Gives the rescan from the first column exactly one extra pass; when x is
                    // already 0 the loop ends.
                    if (x > 0)
                        x = 0;
                    else
                        break;
                }
            }
            if (Tv.xTreeGrid != null)
                return Tv.xTreeGrid.CurrentRow.Cells["ID"].Value;
            return null;
        }

        /// <summary>
        /// Same as CrValue with an empty format and display text.
        /// </summary>
        public static string GetControlValueXtr(Control Cr)
        {
            string Rt = "";
            Rt = CrValue(Cr,"");
            return Rt;
        }

        /// <summary>
        /// Only direct children of the listed typed controls are compared, case-insensitively, and
        /// those controls are never searched into. Any other child is compared through
        /// GetSaveInField, case-sensitively after trimming, and then searched recursively. The
        /// first match in depth-first order is returned.
        /// </summary>
        public static Control FindControlBySaveInField(string Fd,Control MainCr)
        {
            if (MainCr == null) return null;
            Fd=Fd.Trim();
            string sv;
            foreach(Control Cr in MainCr.Controls)
            {
                if(Cr is XtrDataText)
                {
                    if (SaveInFieldMatches(((XtrDataText) Cr).SaveInField, Fd))
                        return Cr;
                }
                else if (Cr is EnterCheckBoxData)
                {
                    // A checkbox can also be found by its control Name, not only by its bound
                    // field.
                    if (SaveInFieldMatches(((EnterCheckBoxData)Cr).SaveInField, Fd) ||
                        SaveInFieldMatches(((EnterCheckBoxData)Cr).Name, Fd))
                        return Cr;
                }
                else if (Cr is XtrDataNumber)
                {
                    if (SaveInFieldMatches(((XtrDataNumber)Cr).SaveInField, Fd))
                        return Cr;
                }
                else if (Cr is XtrSearchData)
                {
                    if (SaveInFieldMatches(((XtrSearchData)Cr).SaveInField, Fd))
                        return Cr;
                }
                else if (Cr is EnterImageData)
                {
                    if (SaveInFieldMatches(((EnterImageData)Cr).SaveInField, Fd))
                        return Cr;
                }
                else if (Cr is XtrDataCombo)
                {
                    if (SaveInFieldMatches(((XtrDataCombo)Cr).SaveInField, Fd))
                        return Cr;
                }
                else if (Cr is XtrDataDate)
                {
                    if (SaveInFieldMatches(((XtrDataDate)Cr).SaveInField, Fd))
                        return Cr;
                }
                else
                {
                    sv=GetSaveInField(Cr);
                    if(sv.Trim().CompareTo(Fd)==0)
                        return Cr;                
                    Control TmpCr = FindControlBySaveInField(Fd, Cr);
                    if (TmpCr != null)
                        return TmpCr;
                }
            }
            return null;
        }

        /// <summary>
        /// Upper-cases and trims both sides and then compares ordinally, so " code" and "CODE"
        /// match.
        /// </summary>
        private static bool SaveInFieldMatches(string Fld1, string Fld2)
        {
            return String.Equals(Fld1.ToUpper().Trim(), Fld2.ToUpper().Trim(), StringComparison.Ordinal);
        }

       /// <summary>
       /// Includes the starting control itself and walks up through Parent until the exact type
       /// matches. It returns null once the top of the tree is passed.
       /// </summary>
       public static Control FindParentByType(Control Cr, Type Tp)
        {
            if (Cr.GetType() == Tp)
                return Cr;
            else
            {
                if (Cr.Parent != null)
                    return (Control)FindParentByType(Cr.Parent, Tp);
                else
                    return null;
            }
        }
    /// <summary>
    /// Passes 0 as the third argument of the three-argument overload.
    /// </summary>
    public static Control FindControl(string CKey,Control MainCr)
        {
            return FindControl(CKey, MainCr, 0);
        }
    }
}
