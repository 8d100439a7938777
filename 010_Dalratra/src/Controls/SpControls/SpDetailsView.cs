/*
 * Shows one record of a details list as a stack of text lines and holds that record's values. The
 * owning DataListDetailsView supplies the columns and the view-text templates. ResitView tests
 * each template's conditions against the row, fills in column values and user words, and adds the
 * resulting lines as DetailsItem entries; these set the control's height and are drawn in OnPaint
 * above a gradient strip. Writing a value through the indexer converts number columns and
 * recalculates dependent columns, and a double-click opens a row editor, rebuilds the lines and
 * raises AfterEdit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Classes.Methods;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.SpControls
{
    public class SpDetailsView : Control
    {
        // Value keys the card designer saves for each row (FrmCardDesign.WriteControlProperties reads GetObject(((int)key).ToString())); not in the
        // tree, and nothing shows their numbers: in the order the designer writes them.
        public const int mDrawing = 0, mWorkspace = 1, mStateKey = 2, mObjetName = 3, mDescription = 4;
        /// <summary>
        /// Position of this row among the details view's child controls, read fresh from the
        /// control collection on each call.
        /// </summary>
        public int Index
        {
            get { return this.MyDetailsView.Controls.GetChildIndex(this); }
        }

        /// <summary>
        /// When set, replaces every item's own font both for measuring height and for drawing, so
        /// all lines then share one size.
        /// </summary>
        public Font CustomFont;

        /// <summary>
        /// When set, replaces each item's own brush in OnPaintCntrl.
        /// </summary>
        public Brush CustomBrush = null;

        public DataListDetailsView MyDetailsView;

        /// <summary>
        /// Set after a double-click edit or through SetValueChange; nothing in this class clears it
        /// on its own.
        /// </summary>
        public bool DataChanged = false;

        /// <summary>
        /// The row data is built from the owning view's myData, and the control starts at 100 by 20
        /// until items are added. The empty ValueChanged and AfterEdit handlers attached here give
        /// both events a subscriber, because RefreshValue and the double-click handler raise them
        /// without a null check.
        /// </summary>
        public SpDetailsView(DataListDetailsView Dv)
        {
            MyDetailsView = Dv;
            myData = new yDataRow(MyDetailsView.myData);
            BackColor = Color.White;
            Items = new List<DetailsItem>();
            base.Size = new Size(100, 20);
            Values = new StringAndObjectCollection();
            this.ValueChanged += new EventHandler(OnValueChanged);
            this.MouseDoubleClick += new MouseEventHandler(on_MouseDoubleClick);

            this.AfterEdit += new EventHandler(OnAfterEdit);
        }

        void OnAfterEdit(object sender, EventArgs e)
        {
            
        }

        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set { _ReadOnly = value; }
        }

        public event EventHandler AfterEdit;

        /// <summary>
        /// Does nothing when either the whole view or this row is read-only. Otherwise the row is
        /// replaced by whatever the edit dialog returns, the text lines are rebuilt from it, and
        /// then the row is flagged as changed before AfterEdit is raised.
        /// </summary>
        private void on_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MyDetailsView.ReadOnly || this.ReadOnly) return;
            this.myData = new RelatedSpClasses.SpDetailsRowEdit().ShowMe(myData, MyDetailsView.DataCols, MyDetailsView.QtyField);
            ResitView();
            DataChanged = true;
            AfterEdit(this, null);
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes only the drawn lines; the row's values in myData stay as they are.
        /// </summary>
        public void Clear(bool AutoRefresh)
        {
            Items.Clear();

            if (AutoRefresh)
            {
                this.RefreshValue();
            }
        }

        // RestaurantPOS flags a total row as changed (or not) and has it drawn again.
        public void SetValueChange(bool Changed)
        {
            DataChanged = Changed;
            RefreshValue();
        }

        /// <summary>
        /// Repaints the control and raises ValueChanged.
        /// </summary>
        public void RefreshValue()
        {
            this.Invalidate();
            ValueChanged(this, null);
        }


        public DetailsItem AddItem(Font _Font, Color _TextColor, String _Text)
        {
            return this.AddItem(_Font, _TextColor, _Text, true);
        }

        /// <summary>
        /// Height is measured again after every add, using a Graphics object from CreateGraphics.
        /// ResitView passes false so that the repaint and ValueChanged happen once after all lines
        /// are in place.
        /// </summary>
        public DetailsItem AddItem(Font _Font, Color _TextColor, String _Text, Boolean AutoRefresh)
        {
            DetailsItem oItem = new DetailsItem(_Font, _TextColor, _Text);

            Items.Add(oItem);

            SetHeightBaseOnItems(this.CreateGraphics());

            if (AutoRefresh)
            {
                this.RefreshValue();
            }

            return oItem;
        }

        /// <summary>
        /// Height is TopSpace plus, for each line, its measured height plus a 5-pixel gap, plus 2
        /// more. For example, two lines measuring 14 pixels each give 3 + 19 + 19 + 2 = 43.
        /// </summary>
        void SetHeightBaseOnItems(Graphics Grph)
        {
            int Hhh = TopSpace;

            foreach (DetailsItem item in Items)
            {
                SizeF oSize = Grph.MeasureString(item.Text, (Font)Functions.IsNull(this.CustomFont, item.Font));

                Hhh += (5 + (int)oSize.Height);
            }

            this.Height = Hhh + 2;
        }

        /// <summary>
        /// Where the detail items are saved
        /// </summary>
        public List<DetailsItem> Items;

        /// <summary>
        /// Created in the constructor but not read anywhere in this class.
        /// </summary>
        private StringAndObjectCollection Values;

        public string Key = "";

        //Keep the data of this yDataRow row
        private yDataRow myData;

        public Boolean Selectable = true;

        private bool _IsSelected = false;

        /// <summary>
        /// A change of selection drops the cached gradient brush so it is rebuilt with the new
        /// Color1, and flags the background for clearing.
        /// </summary>
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                bool Old = _IsSelected;
                _IsSelected = value;

                if (Old != _IsSelected)
                {
                    _GradientBrush = null;
                    NeedToRedoColor = true;
                }
            }
        }

        private bool _ReadOnly = false;

        /// <summary>
        /// Reads and writes the row by a SpDetailsCol or by any key the row or the view's GetColumn
        /// accepts; writes go through SetObject and so trigger conversion and recalculation.
        /// </summary>
        public object this[object Fw]
        {
            set
            {
                this.SetObject(Fw, value);
            }

            get
            {
                return this.GetValue(Fw);
            }
        }

        private object GetValue(object c)
        {
            if ((c is SpDetailsCol))
                return myData[((SpDetailsCol)c).Name];

            return myData[c];
        }

        /// <summary>
        /// A key that is not a SpDetailsCol is resolved through the view's GetColumn, so the value
        /// is stored under the column's Name rather than under the raw key.
        /// </summary>
        private void SetObject(object c, object e)
        {
            string cmpr = "";

            SpDetailsCol SpC;
            if ((c is SpDetailsCol))
            {
                SpC = (SpDetailsCol)c;
                cmpr = SpC.Name;
            }
            else
            {
                SpC = MyDetailsView.GetColumn(c);
                cmpr = SpC.Name;
            }

            switch (SpC.ColType)
            {
                // Number columns store the result of SpMath.CalcThis applied to the text form of
                // the value, not the value itself.
                case XtrColType.Number:
                case XtrColType.NumberView:
                    myData[cmpr] = SpMath.CalcThis(Functions.CString(e));
                    break;

                default:
                    myData[cmpr] = e;
                    break;
            }

            // InReCalc stays true while dependent columns are written back through the indexer, so
            // those nested writes do not start their own recalculation. A column computed from
            // another computed column is therefore not refreshed by this pass.
            if (!InReCalc)
            {
                InReCalc = true;
                ReCalcByCol(SpC);
                InReCalc = false;
            }

        }

        public yDataRow Record
        {
            get { return myData; }
        }

        #region Events

        public event EventHandler ValueChanged;

        #endregion

        public bool InReCalc = false;

        /// <summary>
        /// For each name in the column's RecalcCols that is not blank and whose column has a
        /// CalcStatement, evaluates that statement against the current row and stores the result.
        /// </summary>
        private void ReCalcByCol(SpDetailsCol Cl)
        {
            foreach (string ColName in Cl.RecalcCols)
            {
                if (!Functions.NoText(ColName))
                {
                    SpDetailsCol SpC = MyDetailsView.GetColumn(ColName);

                    if (!Functions.NoText(SpC.CalcStatement))
                    {
                        this[ColName] = DataListDetailsViewTools.GetCalcStatement(SpC.CalcStatement, MyDetailsView.DataCols, myData);
                    }
                }
            }

        }

        /// <summary>
        /// Pixels left blank above the first line, used by both the height calculation and the
        /// painting code.
        /// </summary>
        int TopSpace = 3;

        /// <summary>
        /// Each view-text entry chooses one of up to three statements: 1 is the first, 2 is used
        /// when ViewCondition fails, 3 when ViewCondition2 also fails, and 0 means none. A missing
        /// fallback statement drops the line. Lines whose text comes out empty are not added.
        /// </summary>
        public void ResitView()
        {
            Items.Clear();

            Boolean ItemNotSet = true;
            string Vle;
            byte WIll;
            foreach (SpDetailText item in MyDetailsView.ViewText.Items)
            {
                ItemNotSet = false;
                Vle = "";
                WIll = 1;

                if (!Functions.NoText(item.ViewCondition))
                {
                    if (!SpMath.CheckCondition(DataListDetailsViewTools.GetCalcStatement(item.ViewCondition, MyDetailsView.DataCols, myData)))
                        WIll = 2;
                }

                // Falls back to the second statement only when one is given; a failed second
                // condition moves on to the third.
                if (WIll > 1)
                {
                    if (Functions.NoText(item.CalcStatement2))
                        WIll = 0;
                    else if (!Functions.NoText(item.ViewCondition2))
                    {
                        if (!SpMath.CheckCondition(DataListDetailsViewTools.GetCalcStatement(item.ViewCondition2, MyDetailsView.DataCols, myData)))
                            WIll = 3;
                    }
                }

                if (WIll > 2)
                {
                    if (Functions.NoText(item.CalcStatement3))
                        WIll = 0;
                }

                if (WIll > 2)
                    Vle = ConvertViewText(item.CalcStatement3);
                else if (WIll > 1)
                    Vle = ConvertViewText(item.CalcStatement2);
                else if (WIll > 0)
                    Vle = ConvertViewText(item.CalcStatement);

                if (Functions.NoText(Vle))
                {
                    if (ItemNotSet)
                    {
                        break;
                    }
                }
                else
                {
                    Vle = ConvertUserSystemVars(Vle);
                    ItemNotSet = false;
                    this.AddItem(item.TextFont, item.TextColor, Vle, false);
                }

            }

            // Repaints once and tells the owning view that this row's values changed.
            this.RefreshValue();
            MyDetailsView.SetRowValueChanged(this);
        }

        /// <summary>
        /// Applies the same substitutions as ResitView to any statement, without adding a line.
        /// </summary>
        public string GetView(string Stmnt)
        {
            return ConvertUserSystemVars(ConvertViewText(Stmnt));
        }

        private string ConvertUserSystemVars(string Stmnt)
        {
            return Stmnt.Replace(SpecialWords.Replace("SpUser"), yVar.SpUser)
                        .Replace(SpecialWords.Replace("UserGroup"), yVar.UserGroup.ToStr());
        }

        private string ConvertViewText(string Stmnt)
        {
            Stmnt = Stmnt.ToUpper();

            foreach (SpDetailsCol colc in MyDetailsView.DataCols)
            {
                Stmnt = Stmnt.Replace("<@" + colc.Name.ToUpper() + "@>", StringViaCol(colc));
            }

            return Stmnt;
        }

        private string StringViaCol(object c)
        {
            if ((c is SpDetailsCol))
                return StringViaCol((SpDetailsCol)c);
            else
                return StringViaCol(MyDetailsView.GetColumn(c));
        }

        public string GetString(object Fw)
        {
            return Functions.CString(GetObject(Fw));
        }

        public double GetDouble(object Fw)
        {
            return Functions.CNumber(GetObject(Fw));
        }

        /// <summary>
        /// Accepts a column or a raw key; a column is replaced by its Name before the row is read.
        /// </summary>
        public object GetObject(object CFw)
        {
            object Fw = "";
            if (CFw is SpDetailsCol)
                Fw = ((SpDetailsCol)CFw).Name;
            else
                Fw = CFw;

            return myData[Fw];
        }

        /// <summary>
        /// Number columns use the DecFd format from the column properties, and AsPercent multiplies
        /// by 100 first: 0.125 with format "0.00" becomes "12.50". Search columns look up a display
        /// text. Any other type returns the raw value as text.
        /// </summary>
        private string StringViaCol(SpDetailsCol c)
        {
            ThreeStringsValues cCrd;
            string Fr;
            switch (c.ColType)
            {
                case XtrColType.Number:
                case XtrColType.NumberView:
                    if (c.Properties.GetBoolean("AsPercent"))
                    {
                        double dble = Functions.CNumber(myData[c.Name]) * 100;
                        return dble.ToString(c.Properties.GetString("DecFd"));
                    }
                    else
                    {
                        double dble = Functions.CNumber(myData[c.Name]);
                        return dble.ToString(c.Properties.GetString("DecFd"));
                    }
                // A blank value returns "". Otherwise the lookup uses the card type taken from
                // CardId, and the FieldName expression has its <#FrFd#> marker replaced by Value1
                // from that card's search information.
                case XtrColType.SearshData:
                    if (!Functions.NoText(myData[c.Name]))
                    {
                        cCrd = Functions.GetSearchInformation((ICardType)c.Properties.GetInt("CardId"));

                        if (Functions.NoText(myData[c.Name])) return "";

                        Fr = c.Properties.GetString("FieldName");

                        if (!Functions.NoText(Fr))
                        {
                            Fr = Fr.Replace("<#FrFd#>", cCrd.Value1);

                            // The text passed to Functions.GetString has the form "(expr) From
                            // table Where field='value' ", with single quotes in the value
                            // doubled, so O'Neil becomes O''Neil.
                            return Functions.GetString(string.Concat(new string[]{"(", Fr, ") From ", c.Properties.GetString("TblName")
                                , " Where ", c.Properties.GetString("WhrFld"), "='", Functions.CString(myData[c.Name]).Replace("'", "''"), "' "}), DataAccessingType.Access);
                        }

                        return "";
                    }

                    return "";
            }
            return Functions.CString(myData[c.Name]);
        }

        private Color Color1
        {
            get
            {
                if (this.IsSelected) return SelectedColor;
                return this.BackColor;
            }
        }

        /// <summary>
        /// Stays Color.Empty until the program reports it is loaded, then takes the style form
        /// colour once and keeps it.
        /// </summary>
        private Color Color2
        {
            get
            {
                if (_StyleColor == Color.Empty && ProgramProperties.ProgramLoaded) _StyleColor = ProgramProperties.StyleFormColor;
                return _StyleColor;
            }
        }
        private Pen _DotPen;
        private Pen DotPen
        {
            get
            {
                if (_DotPen == null)
                {
                    _DotPen = new Pen(Color.FromName("InactiveCaption"));
                    _DotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                }
                return _DotPen;
            }
        }

        private System.Drawing.Drawing2D.LinearGradientBrush _GradientBrush;
        /// <summary>
        /// Vertical gradient (90 degrees) across BottomRect from the background or selection colour
        /// to the style colour; cached until size or selection changes.
        /// </summary>
        private System.Drawing.Drawing2D.LinearGradientBrush GradientBrush
        {
            get
            {
                if (_GradientBrush == null) _GradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(BottomRect, Color1, Color2, 90f);
                return _GradientBrush;
            }
        }

        /// <summary>
        /// A 7-pixel strip along the bottom edge. For a control 200 wide and 43 high it is (0, 36,
        /// 200, 7). It is rebuilt whenever its cached width is under 5, which is the case after
        /// OnSizeChanged resets it.
        /// </summary>
        private Rectangle BottomRect
        {
            get
            {
                if (_BottomRect.Width < 5) _BottomRect = new Rectangle(0, this.Height - 7, this.Width, 7);
                return _BottomRect;
            }
        }

        private bool NeedToRedoColor = false;
        protected override void OnPaint(PaintEventArgs e)
        {
            this.OnPaintCntrl(e.Graphics);
        }

        /// <summary>
        /// Drops the cached strip, pen and brush because they depend on the old width and height.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            _BottomRect = new Rectangle(0, 0, 0, 0);
            _DotPen = null;
            _GradientBrush = null;
            base.OnSizeChanged(e);
            NeedToRedoColor = true;
        }

        public Color SelectedColor = Color.Gainsboro;

        Color _StyleColor = Color.Empty;
        Rectangle _BottomRect = new Rectangle(0, 0, 0, 0);
        private StringFormat _TextFormat = null;
        /// <summary>
        /// Built once, with right-to-left direction and far alignment when the program language is
        /// right-to-left.
        /// </summary>
        private StringFormat TextFormat
        {
            get
            {
                if (_TextFormat == null)
                {
                    _TextFormat = new StringFormat();
                    if (ProgramLanguage.IsRightToLeft)
                    {
                        _TextFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                        _TextFormat.Alignment = StringAlignment.Far;
                    }
                }
                return _TextFormat;
            }
        }
        /// <summary>
        /// Draw the detail items based on setting
        /// </summary>
        /// <param name="g"></param>
        private void OnPaintCntrl(Graphics g)
        {
            if (NeedToRedoColor)
            {
                if (this.IsSelected)
                    g.Clear(SelectedColor);
                else
                    g.Clear(this.BackColor);
                NeedToRedoColor = true;
            }

            // The strip is filled on every paint, independent of NeedToRedoColor.
            g.FillRectangle(GradientBrush, BottomRect);

            // Lines are laid out with the same step as SetHeightBaseOnItems, so the text fits the
            // height computed there.
            int YPos = TopSpace;

            foreach (DetailsItem item in Items)
            {
                Font CurF = ((Font)Functions.IsNull(this.CustomFont, item.Font));
                SizeF oSize = g.MeasureString(item.Text, CurF);

                // In right-to-left layout each line is placed so that it ends 5 pixels from the
                // right edge. With width 200 and text 80 wide it starts at x = 115.
                if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                    g.DrawString(item.Text, CurF, (Brush)Functions.IsNull(this.CustomBrush, item.Brush), this.Width - (oSize.Width + 5), YPos, this.TextFormat);
                else
                    g.DrawString(item.Text, CurF, (Brush)Functions.IsNull(this.CustomBrush, item.Brush), 5, YPos, this.TextFormat);

                YPos += (5 + (int)oSize.Height);
            }
        }
    }

    /// <summary>
    /// One drawn line of text with its font, colour and a brush made from that colour, plus a named
    /// value collection.
    /// </summary>
    public struct DetailsItem
    {
        public Font Font;
        public Color TextColor;
        public String Text;
        public SolidBrush Brush;
        public StringAndObjectCollection Values;

        public void AddValue(string VlName, object Vlu)
        {
            Values[VlName] = Vlu;
        }

        public object this[string OpName]
        {
            set { Values[OpName] = value; }
            get { return Values[OpName]; }
        }


        public DetailsItem(Font _Font, Color _TextColor, string _Text)
        {
            Values = new StringAndObjectCollection();
            Font = _Font;
            TextColor = _TextColor;
            Text = _Text;
            // The brush is created once from the colour given here, so a later change to TextColor
            // does not change how the line is drawn.
            Brush = new SolidBrush(TextColor);
        }
    }
}
namespace Dalratra.Classes
{
    // Missing class (declared nowhere), written from ConvertUserSystemVars above: the signed-in user and the user's group
    // that a details view's text puts in place of its SpUser/UserGroup words. It stands here because Statics is not built yet.
    public static class yVar
    {
        /// <summary>
        /// Current user name, taken from Statics.CurrentUser.
        /// </summary>
        public static string SpUser { get { return Statics.CurrentUser; } }
        /// <summary>
        /// Current user group, taken from Statics.CurrentGroup.
        /// </summary>
        public static string UserGroup { get { return Statics.CurrentGroup; } }
    }
}
