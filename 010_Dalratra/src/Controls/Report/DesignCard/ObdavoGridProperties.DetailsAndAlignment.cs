/*
 * Lets a property grid edit the control it describes, here for detail columns, scripts, searches,
 * alignments and yes/no values. RefreshDetails reads a table from a row's value cell and shows it
 * in a data-entry dialog. When the user accepts, it rebuilds the rows of the SpDetailsBox held in
 * targetControl. SetValue opens a search or script editor for one property row, writes back the
 * result and then calls the handler list that PropertyChanged fills. The SetRow helpers add rows
 * keyed by title, and two switches convert alignments between the drawing and grid enums.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Dalratra.Classes;
using System.Windows.Forms;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.Report.DesignCard.GridProperties;
using Dalratra.Controls.EnterData;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class ObdavoGridProperties : EGrid
    {
        #region vars

        /// <summary>
        /// The add and remove accessors both lock on the instance, so concurrent subscribers
        /// combine into rowChangedHandler one at a time; SetValue is the caller of that list.
        /// </summary>
        public event RowEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { rowChangedHandler = (RowEventHandler)Delegate.Combine(rowChangedHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { rowChangedHandler = (RowEventHandler)Delegate.Remove(rowChangedHandler, value); }
        }
        #endregion

        #region pub

        /// <summary>
        /// The dialog gets five script columns, then a colour column and a font column, and reads
        /// and returns rows through a yDataTable.
        /// </summary>
        private void RefreshDetails(int Rw)
        {
            SpDetailsColCollection _Data = new SpDetailsColCollection();
            List<TowStringsValue> _Kitum = new List<TowStringsValue>();
            // Each choice pairs a reference string, made by wrapping the column name between two
            // resource strings, with the column's caption, so scripts can refer to source columns.
            foreach (SpDetailsCol _Cl in ((SpDetailsBox)targetControl).SourceView.Cols.DataCols) _Kitum.Add(new TowStringsValue(ResourceLookup.ResourceStrings.GetString2(208586) + _Cl.Name + ResourceLookup.ResourceStrings.GetString2(485798), _Cl.Text));
            _Data.AddScriptCol(ResourceLookup.ResourceStrings.GetString2(202686), ResourceLookup.ResourceStrings.GetString2(11838),
                true, _Kitum);
            _Data.AddScriptCol(ResourceLookup.ResourceStrings.GetString2(158142), ResourceLookup.ResourceStrings.GetString2(158142),
                true, _Kitum);

            // The returned column gets a caption suffix and is stored back at the last index,
            // which relies on AddScriptCol having appended it at the end.
            SpDetailsCol UpCol = _Data.AddScriptCol(ResourceLookup.ResourceStrings.GetString2(202874), ResourceLookup.ResourceStrings.GetString2(11838),true, _Kitum); UpCol.Text = UpCol.Text + ResourceLookup.ResourceStrings.GetString2(90050);
            _Data.DataCols[_Data.DataCols.Count - 1] = UpCol;
            UpCol = _Data.AddScriptCol(ResourceLookup.ResourceStrings.GetString2(202922), ResourceLookup.ResourceStrings.GetString2(158142),
                true, _Kitum); UpCol.Text = UpCol.Text + ResourceLookup.ResourceStrings.GetString2(90050);
            _Data.DataCols[_Data.DataCols.Count - 1] = UpCol;
            UpCol = _Data.AddScriptCol(ResourceLookup.ResourceStrings.GetString2(199450), ResourceLookup.ResourceStrings.GetString2(11838),true, _Kitum);
            UpCol.Text = UpCol.Text + ResourceLookup.ResourceStrings.GetString2(139896);
            _Data.DataCols[_Data.DataCols.Count - 1] = UpCol;
            
            _Data.AddColor(ResourceLookup.ResourceStrings.GetString2(52264), ResourceLookup.ResourceStrings.GetString2(52264));
            _Data.AddFont(ResourceLookup.ResourceStrings.GetString2(754084), ResourceLookup.ResourceStrings.GetString2(754084));
            yDataTable _st = new yDataTable();
            // Anything other than a yDataTable in the value cell, null included, leaves the new
            // empty table in place, so the dialog then opens with no rows.
            if (this.Rows[Rw].Cells[ResourceLookup.ResourceStrings.GetString2(11838)].Value is yDataTable) _st = (yDataTable)this.Rows[Rw].Cells[ResourceLookup.ResourceStrings.GetString2(11838)].Value;
            DataBoxResault BX = Dalratra.Classes.Functions.EnterData(_st, _Data, ResourceLookup.ResourceStrings.GetString2(15446));
            if (BX.Accepted)
            {
                SpDetailsBox UsB = (SpDetailsBox)targetControl;
                // The box is cleared only after acceptance, so cancelling keeps the existing rows.
                UsB.Clear();
                foreach (yDataRow _Rw in BX.Data.Rows)
                {
                    // Each accepted data row becomes one new view, and its values are copied by
                    // column name.
                    SpDetailsView View = UsB.AddRow(true);
                    foreach (yDataColumn _Cl in BX.Data.Cols)
                    {
                        View[_Cl.Name] = _Rw[_Cl.Name];
                        // Right(1) takes the last character of the column name, and five such
                        // suffixes mark columns that hold script text needing a description.
                        string _Ty = _Cl.Name.Right(1);
                        if (_Ty != null && (_Ty == ResourceLookup.ResourceStrings.GetString2(199370) || _Ty == ResourceLookup.ResourceStrings.GetString2(199386) || _Ty == ResourceLookup.ResourceStrings.GetString2(199408)
                            || _Ty == ResourceLookup.ResourceStrings.GetString2(199426) || _Ty == ResourceLookup.ResourceStrings.GetString2(1404240)))
                        {
                            string txt = Functions.CString(_Rw[_Cl.Name]);
                            // A description is stored in a derived column, computed from the text
                            // against the box's source view.
                            View[_Cl.Name + ResourceLookup.ResourceStrings.GetString2(113786)] = DataListDetailsViewTools.GetDescriptionForText(txt,UsB.SourceView);
                            // The flag column is written only if the box defines it, and holds
                            // "True" when the text is not blank and "False" otherwise.
                            if (UsB.Cols.ColumnExists(_Cl.Name + ResourceLookup.ResourceStrings.GetString2(199596)))
                            {
                                View[_Cl.Name + ResourceLookup.ResourceStrings.GetString2(199596)] = (!Functions.NoText(txt)).ToString();
                            }
                        }
                    }
                    // The font and colour cells turn into the view's custom font and brush only
                    // when they hold those types, and ResitView is called after both are applied.
                    if (View[ResourceLookup.ResourceStrings.GetString2(754084)] is Font) View.CustomFont = (Font)View[ResourceLookup.ResourceStrings.GetString2(754084)];
                    if (View[ResourceLookup.ResourceStrings.GetString2(52264)] is Color) View.CustomBrush=new SolidBrush((Color)View[ResourceLookup.ResourceStrings.GetString2(52264)]);
                    View.ResitView();
                }
            }
        }

        /// <summary>
        /// The row's Tag must be a CellValueInformation, since the cast throws otherwise; its
        /// option type picks the editor, and Bl1 is passed on to the search only.
        /// </summary>
        public void SetValue(int Rw,bool Bl1)
        {
            CellValueInformation PrpInf = (CellValueInformation)this.Rows[Rw].Tag;
            while (Rw >= this.Rows.Count) Rw--;

            switch (PrpInf.OpetionType)
            {
                case OptionType.DataSearch:
                    // The search gets the text of column 1 and the current value, plus the card
                    // type, Bl1, String4 and CustomSecurityFilter.All, and its result overwrites
                    // the value.
                    this[Rw]= DatabaseValues.GetRandomSearch(Functions.CString(this.Cells[Rw, 1].Value),
                        Functions.CString(this[Rw]), PrpInf.CardType,Bl1,PrpInf.String4,CustomSecurityFilter.All);
                    break;
                case OptionType.Script:
                    // The editor gets the target grid's tagged columns and its save table, with
                    // column 0's text used as the first two arguments.
                    StringAndBool BlStr = new Dalratra.Forms.DataEntry.Custumize.FormScriptEditor(BuildColumnList()).ShowMe(Functions.CString(this.Cells[Rw, 0].Value),
                        Functions.CString(this.Cells[Rw, 0].Value), Functions.CString(this[Rw]), Functions.CString(this.Rows[Rw].Key), GetSaveTable());
                    // The value changes only when the editor reports acceptance through BoolValue.
                    if (BlStr.BoolValue) this[Rw] = BlStr.StringValue;
                    break;
                default:
                    break;
            }
            // The handlers are called on every path, including the default case and a cancelled
            // script, and get the row index and the last character of the row key.
            rowChangedHandler.Invoke(this, new RowEventArgs(Rw, Functions.CString(this.Rows[Rw].Key).Right(1)));
        }
        private string GetSaveTable()
        {
            // XtrEnterDataGrid's SaveinTable is read only when the target is a GridBox holding
            // that grid type; every other target gets an empty string.
            if (targetControl is GridBox && ((GridBox)targetControl).Grid is Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid) return ((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)((GridBox)targetControl).Grid).SaveinTable;
            else return "";
        }
        /// <summary>
        /// This builds the same wrapped-reference pairs as RefreshDetails, but from a GridBox's
        /// columns.
        /// </summary>
        private List<TowStringsValue> BuildColumnList()
        {
            List<TowStringsValue> _Kitum = new List<TowStringsValue>();
            if (targetControl is GridBox && ((GridBox)targetControl).Grid != null)
            {
                foreach (iGCol _Cl in ((GridBox)targetControl).Grid.Cols)
                {
                    // Untagged columns are skipped; a non-GridBox target or a null grid yields an
                    // empty list.
                    if (_Cl.Tag != null) _Kitum.Add(new TowStringsValue(ResourceLookup.ResourceStrings.GetString2(208586) + _Cl.Key + ResourceLookup.ResourceStrings.GetString2(485798),
                        Functions.CString(_Cl.Text)));
                }
            }
            return _Kitum;
        }
        #endregion

        /// <summary>
        /// The row key is the title, so SetValue's event later reports the title's last character
        /// for this row.
        /// </summary>
        private void SetRowText(string Titl, string PrNm, string Vlu)
        {
            iGRow _NR = this.Rows.Add();
            _NR.Key = Titl;
            _NR.Cells[ResourceLookup.ResourceStrings.GetString2(179120)].Value = PrNm;
            _NR.Cells[ResourceLookup.ResourceStrings.GetString2(11838)].Value = Vlu;
        }

        /// <summary>
        /// The cell holds the enum value itself, with a drop-down to change it and text alignment
        /// matching it; MiddleRight, for example, is drawn middle-right.
        /// </summary>
        private void SetRowAlignment(string Titl, string PrNm, ContentAlignment Vlu)
        {
            iGRow _NR = this.Rows.Add();
            _NR.Key = Titl;
            _NR.Cells[ResourceLookup.ResourceStrings.GetString2(179120)].Value = PrNm;
            _NR.Cells[ResourceLookup.ResourceStrings.GetString2(11838)].Value = Vlu;
            ContentAlignmentDropDown _Dd = new ContentAlignmentDropDown();
            _NR.Cells[ResourceLookup.ResourceStrings.GetString2(11838)].DropDownControl = _Dd;
            _NR.Cells[ResourceLookup.ResourceStrings.GetString2(11838)].TextAlign = CnttiGToAlignmen(Vlu);
        }

        /// <summary>
        /// TopLeft has no case of its own, so TopLeft and any value not listed both fall to the
        /// default; BottomCenter maps to iGContentAlignment.BottomCenter.
        /// </summary>
        public iGContentAlignment CnttiGToAlignmen(ContentAlignment Vlu)
        {
            switch (Vlu)
            {
                case ContentAlignment.TopCenter: return iGContentAlignment.TopCenter;
                case ContentAlignment.TopRight: return iGContentAlignment.TopRight;
                case ContentAlignment.MiddleLeft: return iGContentAlignment.MiddleLeft;
                case ContentAlignment.MiddleCenter: return iGContentAlignment.MiddleCenter;
                case ContentAlignment.MiddleRight: return iGContentAlignment.MiddleRight;
                case ContentAlignment.BottomLeft: return iGContentAlignment.BottomLeft;
                case ContentAlignment.BottomCenter: return iGContentAlignment.BottomCenter;
                case ContentAlignment.BottomRight: return iGContentAlignment.BottomRight;
                default: return iGContentAlignment.TopLeft;
            }
        }

        /// <summary>
        /// This mirrors CnttiGToAlignmen, so a round trip through both returns the starting value
        /// for all nine positions, with TopLeft again as the default.
        /// </summary>
        public ContentAlignment iGtToCntAlignmen(iGContentAlignment Vlu)
        {
            switch (Vlu)
            {
                case iGContentAlignment.TopCenter: return ContentAlignment.TopCenter;
                case iGContentAlignment.TopRight: return ContentAlignment.TopRight;
                case iGContentAlignment.MiddleLeft: return ContentAlignment.MiddleLeft;
                case iGContentAlignment.MiddleCenter: return ContentAlignment.MiddleCenter;
                case iGContentAlignment.MiddleRight: return ContentAlignment.MiddleRight;
                case iGContentAlignment.BottomLeft: return ContentAlignment.BottomLeft;
                case iGContentAlignment.BottomCenter: return ContentAlignment.BottomCenter;
                case iGContentAlignment.BottomRight: return ContentAlignment.BottomRight;
                default: return ContentAlignment.TopLeft;
            }
        }

        /// <summary>
        /// The value cell gets a two-item list instead of a bool; BuildBoolDropDown picks the item.
        /// </summary>
        private void SetRowDropDown(string Titl, string PrNm, bool vluBool)
        {
            iGRow _NR = this.Rows.Add();
            _NR.Key = Titl;
            _NR.Cells[ResourceLookup.ResourceStrings.GetString2(179120)].Value = PrNm;
            BuildBoolDropDown(_NR.Cells[ResourceLookup.ResourceStrings.GetString2(11838)], vluBool);
        }
        private void BuildBoolDropDown(iGCell Cl, bool Vl)
        {
            try
            {
                iGDropDownList _iG = new iGDropDownList();
                // Item 0 stands for false and item 1 for true, each stored with a matching integer
                // value.
                _iG.Items.Add(Translator.Term(ResourceLookup.ResourceStrings.GetString2(1404258)), 0);
                _iG.Items.Add(Translator.Term(ResourceLookup.ResourceStrings.GetString2(1404272)), 1);
                // NoTextEdit keeps the user to the list, and ComboPreferValue has the cell keep
                // the list item rather than typed text.
                Cl.TypeFlags = iGCellTypeFlags.NoTextEdit | iGCellTypeFlags.ComboPreferValue;
                Cl.DropDownControl = _iG;
                // The cell's value is the list item object, so readers of this cell get an item,
                // not a bool.
                if (Vl) Cl.Value = _iG.Items[1];
                else Cl.Value = _iG.Items[0];
            }
            catch { }
        }
       
    }
}
