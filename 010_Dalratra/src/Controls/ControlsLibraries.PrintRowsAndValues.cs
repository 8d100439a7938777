/*
 * Static helpers that grid and data-entry forms call at print and setup time. GridRowsToPrint
 * picks which grid rows to print, using either a named grid condition or the current row filter;
 * the filter path goes through AllowPrintFilteredRow, which fills a row's field values into the
 * condition via GetRowCondition. Other helpers count grouped rows, read and write entry-control
 * values by control type, build controls from value items, attach devices and autocomplete, and
 * limit view-all access.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using System.Windows.Forms;
using Dalratra.Classes;
using System.Data.SqlTypes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Classes.Devices;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Controls
{
    public static partial class ControlsLibraries
    {
        /// <summary>
        /// Walks the rows after group row e while they sit deeper than e, counts its direct
        /// children, and recurses into nested auto-group rows. For example, a level-0 group with
        /// two level-1 rows and a level-1 group holding three level-2 rows gets 2 + 3 = 5 and its
        /// text becomes "Name (5)". The nested group is labelled "(3)" by the recursive call. Each
        /// call appends the count to the group row's text again.
        /// </summary>
        static private int CountGroupedRows(xGrid c, iGRow e)
        {
            int i = e.Index + 1;
            int Count = 0;
            while ((i < c.Rows.Count) && (c.Rows[i].Level > e.Level))
            {
                if (c.Rows[i].Type == iGRowType.AutoGroupRow)
                    Count = Count + CountGroupedRows(c, c.Rows[i]);
                else if (c.Rows[i].Level == e.Level + 1)
                    Count++;
                i++;
            }
            e.RowTextCell.Value = Functions.CString(e.RowTextCell.Value) + " (" + Count.ToString() + ")";
            return Count;
        }

        /// <summary>
        /// Returns 0 when everything should print, -1 when a filter ran but no row matched, and
        /// otherwise the number of row indexes in _gridRowsToPrint. With PrintAllItems it returns 0
        /// even though the list may already have been filled.
        /// </summary>
        static public int GridRowsToPrint(iGrid Gx, ref List<int> _gridRowsToPrint, Strings5AndInt GridCondition,
            string CurGridCondition, List<string> CurGridFields, bool PrintAllItems, bool AddToList)
        {
            bool HasRestrictions = false;

            if (_gridRowsToPrint == null)
                _gridRowsToPrint = new List<int>();

            // The named condition applies only when Value1 names this grid (ignoring case), and
            // the list is still empty or AddToList asks for rows to be appended.
            if (GridCondition.Value1.Length > 1 && (_gridRowsToPrint == null || _gridRowsToPrint.Count == 0 || AddToList)
                && Gx.Name.ToUpper() == GridCondition.Value1.ToUpper())
            {
                HasRestrictions = true;
                // Value3 is the placeholder token; stripping its "@" markers gives the key of the
                // column that holds the row value.
                int Lv = Gx.Cols[GridCondition.Value3.Replace("@", "").Replace("@", "")].Index;
                bool NeedSpecifiedFilter = Gx.Cols.KeyExists("Calculated");
                int i = 0;
                while (i < Gx.Rows.Count)
                {
                    // Rows whose key cell is empty are never added.
                    if (!Functions.NoText(Gx.Cells[i, Lv].Value))
                    {
                        if (NeedSpecifiedFilter)
                        {
                            // The token in Value2 is replaced with the cell value as a quoted
                            // literal, with single quotes doubled, before the expression is
                            // evaluated.
                            string Criteria = GridCondition.Value2.Replace(GridCondition.Value3, "'" + Functions.CString(Gx.Cells[i, Lv].Value).Replace("'", "''") + "'");
                            string ReplaceThis = "@Calculated";
                            // @Calculated becomes 1 when the row's Calculated cell is false and 0
                            // when it is true.
                            byte IncludeInPrint = Convert.ToByte(!Functions.CBoolean(Gx.Cells[i, "Calculated"].Value));

                            if (Functions.GetBoolean(Criteria.Replace(ReplaceThis, IncludeInPrint.ToString()), DataAccessingType.LocalCurrentRecord))
                            {
                                _gridRowsToPrint.Add(i);
                                if (!Functions.NoText(Gx.Rows[i].Key))
                                    Functions.ExcuteThis("ImageText = '" + Gx.Rows[i].Key.Replace("'", "''") + "'");
                            }
                            else
                                Gx.Rows[i].Tag = 41;
                        }
                        else
                        {
                            if (Functions.GetBoolean(GridCondition.Value2.Replace(GridCondition.Value3, "'" + Functions.CString(Gx.Cells[i, Lv].Value).Replace("'", "''") + "'"), DataAccessingType.LocalCurrentRecord))
                                _gridRowsToPrint.Add(i);
                        }
                    }
                    i++;
                }
            }
            else if (!Functions.NoText(CurGridCondition))
            {
                HasRestrictions = true;
                int i = 0;
                while (i < Gx.Rows.Count)
                {
                    // This cast requires the grid to be an XtrEnterDataGrid; any other iGrid
                    // throws InvalidCastException here.
                    if (AllowPrintFilteredRow(((XtrEnterDataGrid)(Gx)), i, CurGridCondition, CurGridFields))
                    {
                        if (_gridRowsToPrint == null)
                            _gridRowsToPrint = new List<int>();
                        _gridRowsToPrint.Add(i);
                    }
                    i++;
                }
            }

            if (PrintAllItems || _gridRowsToPrint == null || _gridRowsToPrint.Count == 0)
            {
                if (PrintAllItems)
                    return 0;
                else if (HasRestrictions)
                    return -1;
                else
                    return 0;
            }
            else
                return _gridRowsToPrint.Count;
        }

        static public void AddControlsNeededLocker(DataForm _frm, XtrSearchData _srh1, XtrSearchData _srh2)
        {
            // The instance is not kept; any effect comes from its constructor.
            ControlsNeededControler ccn = new ControlsNeededControler(_frm, _srh1, _srh2);
        }

        static public bool AllowPrintFilteredRow(XtrEnterDataGrid Tv, int Rw, string CurGridCondition, List<string> CurGridFields)
        {
            // An empty condition, or one that resolves to empty text, means the row is not
            // printed.
            string Lg = GetRowCondition(Tv, Rw, CurGridCondition, CurGridFields);
            if (Functions.NoText(Lg))
                return false;
            // The condition is wrapped and ANDed with a constant true term, and a positive numeric
            // result counts as a match.
            return Functions.GetNumber("(" + Lg + ") && (1>0)", DataAccessingType.LocalCurrentRecord) > 0;
        }

        static public string GetRowCondition(XtrEnterDataGrid Tv, int Rw, string CurGridCondition, List<string> CurGridFields)
        {
            string result = CurGridCondition;
            string Fld = "";
            foreach (string Field in CurGridFields)
            {
                Fld = Field.Replace("@", "").Replace("@", "");
                if (Tv.NoValue(Rw, Fld))
                    result = StatementsTools.Replace(result, "@" + Fld + "@", "null");
                else
                    result = StatementsTools.Replace(result, "@" + Fld + "@", Tv.GetValue(Rw, Fld));
            }
            return result;
        }

        static public void ExtraPrepareOnShow(AccessLevel lVAc, List<Control> ExtraControlsForSave)
        {
            // Only non-admin users whose Browsing and BrowsingUnPosted levels are both below 1
            // lose view-all; controls that are not XtrEnterDataGrid are skipped.
            if (!Dalratra.Classes.Statics.IsAdminGroup && (lVAc.Browsing < 1 && lVAc.BrowsingUnPosted < 1))
            {
                foreach (Control c in ExtraControlsForSave)
                {
                    if (c is XtrEnterDataGrid)
                        DisableViewAll((XtrEnterDataGrid)(c));
                }
            }
        }

        static private void DisableViewAll(XtrEnterDataGrid c)
        {
            c.AllowViewAll = false;
        }

        static public void SetAutoComplate(XtrDataText Cr, string Qry)
        {
            // An empty query leaves the control's autocomplete settings unchanged.
            if (Qry.Length > 0)
            {
                Cr.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                AutoCompleteStringCollection x = new AutoCompleteStringCollection();
                TBReader dr = Functions.GetTBReader(Qry, DataAccessingType.LocalCurrentRecord);
                // Only the first column of each result row is used as a suggestion.
                while (dr.Read())
                    x.Add(dr.GetString(0));
                Cr.AutoCompleteCustomSource = x;
                Cr.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
        }

        /// <summary>
        /// Known entry controls return their typed value; any other control returns its Text.
        /// </summary>
        static public object GetControValue(Control Cr)
        {
            if (Cr is XtrDataNumber)
                return ((XtrDataNumber)Cr).Value;
            else if (Cr is EnterImageData)
                return ((EnterImageData)Cr).ConvertedValue;
            else if (Cr is XtrSearchData)
                return ((XtrSearchData)Cr).Value;
            else if (Cr is XtrDataDate)
                return ((XtrDataDate)Cr).Value;
            else
                return Cr.Text;
        }

        /// <summary>
        /// Any control that is not one of the listed types must be an XtrDataText, or the final
        /// cast throws.
        /// </summary>
        static public void SetValue(Control Cr, object Vlu)
        {
            if (Cr is XtrSearchData)
                ((XtrSearchData)Cr).Value = Functions.CString(Vlu);
            else if (Cr is XtrDataNumber)
                ((XtrDataNumber)Cr).Value = Functions.CNumber(Vlu);
            else if (Cr is XtrDataDate)
                ((XtrDataDate)Cr).Value = Functions.CDate(Vlu);
            else if (Cr is EnterCheckBoxData)
                ((EnterCheckBoxData)Cr).Value = (byte)(Functions.CInt(Vlu));
            else
                ((XtrDataText)Cr).Text = Functions.CString(Vlu);
        }

        static public Control ControlFromValueItem(ValueItem Vt)
        {
            // Search and Number items get their own control types; every other item type gets a
            // plain text control.
            switch (Vt.ItemType)
            {
                case ValueType.Search: return CreateSearchControl(Vt);
                case ValueType.Number: return CreateNumberControl(Vt);
                default: return CreateTextControl(Vt);
            }
        }
        static private XtrSearchData CreateSearchControl(ValueItem c)
        {
            XtrSearchData _srh1 = new XtrSearchData();
            _srh1.SearchAutoType = c.SearchIn;
            _srh1.CaptionLabel = c.Caption;
            _srh1.TableName = "YES";
            return (_srh1);
        }

        static private XtrDataText CreateTextControl(ValueItem c)
        {
            XtrDataText _srh1 = new XtrDataText();
            _srh1.CaptionLabel = c.Caption;
            _srh1.TableName = "YES";
            return (_srh1);
        }

        /// <summary>
        /// Returning an XtrDataNumber through an XtrDataText return type relies on XtrDataNumber
        /// deriving from XtrDataText.
        /// </summary>
        static private XtrDataText CreateNumberControl(ValueItem c)
        {
            XtrDataNumber _srh1 = new XtrDataNumber();
            _srh1.CaptionLabel = c.Caption;
            _srh1.TableName = "YES";
            return (_srh1);
        }
        public static void ControlWithDevices(int Tp, Control Cr, DataForm Frm)
        {
            // The form is stored in the shared TempOpenForm before the controller is created or
            // used.
            ControlsLibraries.TempOpenForm = Frm;
            // The device controller is created once per form, from the first control; later calls
            // reuse it and only register the control with type Tp.
            if (Functions.NoText(Frm.AllDevices))
                Frm.AllDevices = new DevicesControler(Frm, Cr);
            ((DevicesControler)Frm.AllDevices).AddControl(Cr, Tp);
        }
        /// <summary>
        /// Empty handler; subscribing it has no effect.
        /// </summary>
        public static void XtrForm_GotFocus(object sender, EventArgs e)
        {
        }
        public static void DataForm_DataRecordLoaded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Static, so a single value is shared by every caller.
        /// </summary>
        public static bool BreakValuesEvents
        {
            get { return breakValuesEvents; }
            set { breakValuesEvents = value; }
        }

        static public string ReplaceParams(string Qry, Control Cr)
        {
            // Only queries longer than two characters on an XtrEnterDataGrid go through
            // GetStatement, with row -1; all others are returned unchanged.
            if (Qry.Length > 2)
            {
                if (Cr is XtrEnterDataGrid)
                    return GetStatement(Qry, -1, (XtrEnterDataGrid)Cr);
            }
            return Qry;
        }
    }
}
