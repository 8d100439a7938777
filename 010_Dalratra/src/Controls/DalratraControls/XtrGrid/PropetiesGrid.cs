/*
 * Shows properties as grid rows with an editable VALUE column and a read-only DESCRIPTION column,
 * converting each value to display text by the option type kept in the row's Tag. Values go in and
 * out through the string and int indexers, which always address column 1, keeping the display text
 * in Value and, for some types, the underlying value in AuxValue. The PropertiesGridControler is
 * created by the first SetFormProperties call and must exist before Reload, while current-row
 * changes are forwarded as SelectedControlChange.
 */
using System;
using System.Windows.Forms;

using Dalratra.Forms.DataEntry.Custumize.Tools;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Customize;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Controls.DalratraControls.XtrGrid
{
    public class PropetiesGrid : xGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public int LevelIndent { get; set; }

        public PropertiesGridControler Controller;
        /// <summary>
        /// Requires Controller, which only the SetFormProperties overloads create.
        /// </summary>
        public void Reload()
        {
            Controller.ReLoad();
        }
        public void SetFormProperties(ControlDesignTools Dns)
        {
            // The first call builds the controller around these tools; later calls only swap the
            // ControlDesignTools on the existing one, leaving any ResizeBoxTools it holds.
            if (Controller == null) Controller = new PropertiesGridControler(this, Dns);
            else Controller.CnD = Dns;
        }
        public void SetFormProperties(ResizeBoxTools Dns)
        {
            if (Controller == null) Controller = new PropertiesGridControler(this, Dns);
            else Controller.CndV2 = Dns;
        }
        public void SetFormEvents(ControlDesignTools Dns)
        {
            EventsLoader Gg = new EventsLoader(this, Dns);
        }

        public PropetiesGrid()
        {
            this.Height = 10;
            this.RowMode = false;
            CurRowChanged += (c, e) => { if (SelectedControlChange != null) SelectedControlChange(this, EventArgs.Empty); };
        }
        // The property row chosen in the grid (PropertiesForm reads its key and index) and the event that says it changed.
        public iGRow Selectedcontrol { get { return CurRow; } }
        public event EventHandler SelectedControlChange;
        public bool InEdit() { return IsEditing; }
        public new void PrepareMe()
        {
            base.PrepareMe();
            // Each call adds both columns again and another CurCellChanged handler. The value
            // column's back colour is the style form colour, which the Color setter also treats as
            // no colour.
            iGCol Col = this.Cols.Add("VALUE", Translator.Term(StringTable.StringTable.GetString2(179120)), 120);
            Col.CellStyle.ReadOnly = iGBool.False;
            Col.AllowMoving = false;
            Col.CellStyle.BackColor = ProgramProperties.StyleFormColor;

            Col = this.Cols.Add("DESCRIPTION", Translator.Term("DESCRIPTION"), 200);
            Col.CellStyle.ReadOnly = iGBool.True;

            this.CurCellChanged += new EventHandler(PropetiesGrid_CurCellChanged);

        }

        void PropetiesGrid_CurCellChanged(object sender, EventArgs e)
        {

            if (this.CurCell != null)
            {

                // A cell left of the value column sends focus to column 1 of the same row; if this
                // re-raises the event, the second pass finds column 1 and goes no further.
                if (this.CurCell.ColIndex < 1)
                    this.CurCell = this.Cells[this.CurCell.RowIndex, 1];
                // Deselecting the first cell each time relies on it leaving SelectedCells, so the
                // loop ends with nothing selected and the current cell is then selected alone.
                while (this.SelectedCells.Count > 0)
                    this.SelectedCells[0].Selected = false;
                this.CurCell.Selected = true;
            }

        }

        public object this[string PrName]
        {
            set
            {
                int Rw = this.Rows[PrName].Index;
                this[Rw] = value;
            }
            get
            {
                int Rw = this.Rows[PrName].Index;
                return this[Rw];
            }
        }
        public new object this[int Rw]
        {
            set
            {
               
                CellValueInformation Inf = (CellValueInformation)this.Rows[Rw].Tag;
                    switch (Inf.OpetionType)
                    {
                        case OptionType.Color:
                            // Null, Color.Empty, or a colour named like the style form colour
                            // shows a fixed translated term with AuxValue 0; otherwise Color.Red,
                            // for instance, shows "Red" with AuxValue -65536, its ARGB.
                            if (value != null && (System.Drawing.Color)value != System.Drawing.Color.Empty && ((System.Drawing.Color)value).Name != ProgramProperties.StyleFormColor.Name)
                            {
                                this.Cells[Rw, 1].Value = ((System.Drawing.Color)value).Name;
                                this.Cells[Rw, 1].AuxValue = ((System.Drawing.Color)value).ToArgb();
                            }
                            else
                            {
                                this.Cells[Rw, 1].Value = Translator.Term(StringTable.StringTable.GetString2(135928));
                                this.Cells[Rw, 1].AuxValue = 0;

                            }
                            break;
                        case OptionType.DataSearch:
                            // The raw value goes to AuxValue in every branch so the getter returns
                            // the key, not the text; the text comes from GetDataBaseValuesText,
                            // then DatabaseValues.GetSeachText when that yields nothing.
                            if (Functions.NoText(value))
                                this.Cells[Rw, 1].Value = null;
                            else
                            {
                                string tt = GetDataBaseValuesText(Functions.CString(value));
                                if (Functions.NoText(tt))
                                    tt = DatabaseValues.GetSeachText(Functions.CString(value), Inf);
                                this.Cells[Rw, 1].Value = tt;
                            }
                            this.Cells[Rw, 1].AuxValue = value;
                            break;
                        case OptionType.ListIntAndString:
                            // The displayed item is the dropdown entry whose image index equals
                            // the integer value.
                            this.Cells[Rw, 1].Value = Functions.GetGridCompoItemByImageIndex((iGDropDownList)this.Cells[Rw, 1].DropDownControl, Functions.CInt(value));

                            break;
                        case OptionType.Image:
                            // Only presence is shown, one term for null and another otherwise; the
                            // getter's default branch then returns that text, not the image.
                            if (value == null)
                                this.Cells[Rw, 1].Value = ProgramLanguage.Term(StringTable.StringTable.GetString2(12122));
                            else
                                this.Cells[Rw, 1].Value = ProgramLanguage.Term(StringTable.StringTable.GetString2(174332));
                            break;
                        case OptionType.InternalDesign:
                            if (value == null)
                                this.Cells[Rw, 1].Value = ProgramLanguage.Term(StringTable.StringTable.GetString2(12122));
                            else
                                this.Cells[Rw, 1].Value = ProgramLanguage.Term(StringTable.StringTable.GetString2(195246));
                            break;
                        case OptionType.Table:
                            this.Cells[Rw, 1].Value = ((yDataTable)value).RowsCount;
                            this.Cells[Rw, 1].AuxValue = value;
                            break;
                        default:
                            this.Cells[Rw, 1].Value = Functions.CString(value);
                            break;
                    }
            }
            get
            {
                CellValueInformation Inf = (CellValueInformation)this.Rows[Rw].Tag;
                switch (Inf.OpetionType)
                {
                    case OptionType.DataSearch:
                        return this.Cells[Rw, 1].AuxValue;
                    case OptionType.ListIntAndString:
                        // An item in AuxValue takes precedence; otherwise the item stored as the
                        // displayed Value supplies the value.
                        if (this.Cells[Rw, 1].AuxValue == null)
                            return ((iGDropDownListItem)this.Cells[Rw, 1].Value).Value;
                        return ((iGDropDownListItem)this.Cells[Rw, 1].AuxValue).Value;
                    case OptionType.Table:
                        return this.Cells[Rw, 1].AuxValue;
                    default:
                        // Colour, image and plain rows come back as the displayed text, so a
                        // colour reads back as its name.
                        return Functions.CString(this.Cells[Rw, 1].Value);
                }
            }
        }
        private string GetDataBaseValuesText(string Key)
        {
            string tx = Key.Trim().ToUpper();
            if (tx != null)
            {
                // Only a key that trims and upper-cases to Y (e.g. " y ") gets composed text; any
                // other key returns an empty string, sending the caller to its fallback.
                if (tx == "Y")
                    return StringTable.StringTable.GetString2(6458) + string.Format(ProgramLanguage.Term(StringTable.StringTable.GetString2(663250)), StringTable.StringTable.GetString2(8186), StringTable.StringTable.GetString2(8192));
            }
            return "";
        }
    }
}
