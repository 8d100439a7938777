/*
 * Works as a filter panel for a grid column header. PrepareMe hands it an xGrid, and ShowForCol
 * then picks a column, decides whether that column holds text, numbers or dates, and rebuilds the
 * value editors and the condition list to match. Applying the filter, by button or Return key,
 * hides each visible row whose cell fails the chosen condition, so repeated applies narrow the
 * result; Clear shows every row again. The control expects its Parent to be an XtrPopupMenu, which
 * it reshows, closes and tells which editor may auto-hide.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Elegant.Ui;

using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrPopup;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrPopup;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;


namespace Dalratra.Controls.EnterDataDalratra.RelatedClasses
{
    /// <summary>
    /// Its Parent is cast to XtrPopupMenu in several handlers, so hosting it in any other parent
    /// control throws InvalidCastException in those paths.
    /// </summary>
    public class GridHeaderFilter : Control
    {
        /// <summary>
        /// Condition picker: each item's value is a numeric filter code, and UpdateContent switches
        /// on that code.
        /// </summary>
        XtrDataCombo xDWhere;
        /// <summary>
        /// Replaced in ChangeType by an XtrDataText, XtrDataNumber or XtrDataDate, so casts to
        /// those types elsewhere depend on _MyType matching the editor created here.
        /// </summary>
        Elegant.Ui.TextBox txtValue;
        ObdavoLabel lblValue;
        private XtrButton btnApply, btnClear;
        /// <summary>
        /// Upper bound for the number and date ranges (codes 13 and 14), and shown only for some
        /// condition values.
        /// </summary>
        private Elegant.Ui.TextBox txtSecondValue;

        /// <summary>
        /// Kept in step with the editors by ChangeType; UpdateContent reads it to choose between
        /// text, number and date comparisons.
        /// </summary>
        private ValueType _MyType = ValueType.Text;
        /// <summary>
        /// Set only by PrepareMe, so that call must come before ShowForCol or any filter, since
        /// both read Grid.
        /// </summary>
        private xGrid Grid;
        /// <summary>
        /// Assigned inside ActualValueType, and UpdateContent filters on whichever column was last
        /// examined there.
        /// </summary>
        private iGCol SelectedCol;
        /// <summary>
        /// Within this control the list is only created and cleared.
        /// </summary>
        private List<StringAndInt> Conditions;

        /// <summary>
        /// The setter does not just store the value: it runs the whole ChangeType rebuild of
        /// editors and conditions.
        /// </summary>
        public ValueType MyType
        {
            get { return _MyType; }
            set { ChangeType(value); }
        }

        /// <summary>
        /// Swaps both value boxes for editors of the new type while keeping their size and
        /// position. It also refills the condition list with the codes that type supports: number
        /// and date both get codes 4, 5, 6, 7, 3, 9, 13 and 14.
        /// </summary>
        private void ChangeType(ValueType NewType)
        {
            // The old boxes' geometry is captured before they are removed, because the new editors
            // are built with default bounds.
            Size sizeBox = txtValue.Size;
            Point locBox = txtValue.Location;
            Point locBox2 = txtSecondValue.Location;
            Controls.Remove(txtValue);
            Controls.Remove(txtSecondValue);
            // Items are cleared before any branch adds to them, so codes from the previous type
            // never linger.
            xDWhere.Items.Clear();
            _MyType = NewType;
            switch (_MyType)
            {
                case ValueType.Number:
                    txtValue = new XtrDataNumber();
                    txtSecondValue = new XtrDataNumber();
                    xDWhere.AddItem(4, ProgramLanguage.Term(564504));
                    xDWhere.AddItem(5, ProgramLanguage.Term(564526));
                    xDWhere.AddItem(6, ProgramLanguage.Term(564548));
                    xDWhere.AddItem(7, ProgramLanguage.Term(564588));
                    xDWhere.AddItem(3, ProgramLanguage.Term(485824));
                    xDWhere.AddItem(9, ProgramLanguage.Term(564628));
                    xDWhere.AddItem(13, ProgramLanguage.Term(564650));
                    xDWhere.AddItem(14, ProgramLanguage.Term(564668));
                    PrepareField((XtrDataNumber)txtValue);
                    PrepareField((XtrDataNumber)txtSecondValue);
                    break;
                case ValueType.Date:
                    txtValue = new XtrDataDate();
                    txtSecondValue = new XtrDataDate();
                    xDWhere.AddItem(4, ProgramLanguage.Term(564504));
                    xDWhere.AddItem(5, ProgramLanguage.Term(564526));
                    xDWhere.AddItem(6, ProgramLanguage.Term(564548));
                    xDWhere.AddItem(7, ProgramLanguage.Term(564588));
                    xDWhere.AddItem(3, ProgramLanguage.Term(485824));
                    xDWhere.AddItem(9, ProgramLanguage.Term(564628));
                    xDWhere.AddItem(13, ProgramLanguage.Term(564650));
                    xDWhere.AddItem(14, ProgramLanguage.Term(564668));
                    PrepareField((XtrDataDate)txtValue);
                    PrepareField((XtrDataDate)txtSecondValue);
                    break;
                // Text, CheckBox and any other type offer codes 0, 11, 1, 2, 3 and 9.
                default:
                    txtValue = new XtrDataText();
                    txtSecondValue = new XtrDataText();
                    PrepareField((XtrDataText)txtValue);
                    PrepareField((XtrDataText)txtSecondValue);
                    xDWhere.AddItem(0, ProgramLanguage.Term(485804));
                    xDWhere.AddItem(11, ProgramLanguage.Term(564694));
                    xDWhere.AddItem(1, ProgramLanguage.Term(358128));
                    xDWhere.AddItem(2, ProgramLanguage.Term(358152));
                    xDWhere.AddItem(3, ProgramLanguage.Term(485824));
                    xDWhere.AddItem(9, ProgramLanguage.Term(564628));
                    break;
            }
            // The new editors take the geometry of the boxes they replace; txtSecondValue keeps
            // its own location below txtValue.
            txtSecondValue.Size = txtValue.Size = sizeBox;
            txtSecondValue.LabelText = txtValue.LabelText = "";
            txtSecondValue.Location = locBox2;
            txtValue.Location = locBox;
            txtSecondValue.TextAlign = txtValue.TextAlign = HorizontalAlignment.Center;
            // Failures while adding either editor to Controls are swallowed, and the remaining
            // setup still runs.
            try
            {
                Controls.Add(txtValue);
            }
            catch
            {
            }
            try
            {
                Controls.Add(txtSecondValue);
            }
            catch
            {
            }
            txtSecondValue.RightToLeft = txtValue.RightToLeft = RightToLeft;
            txtSecondValue.Visible = txtValue.Visible = true;
            txtSecondValue.Text = txtValue.Text = "";
            // Only the Return handler is attached to the new editors; handlers that PrepareMe
            // attached belong to the boxes that were just removed.
            txtValue.KeyDown += txtValue_KeyDown;
            txtSecondValue.KeyDown += txtValue_KeyDown;
            Refresh();
            // Resets to the first listed condition, which is code 4 for numbers and dates and code
            // 0 for text.
            xDWhere.SelectedIndex = 0;
            HideTxtSecond();
        }

        /// <summary>
        /// Return applies the filter in place without closing the popup, unlike btnApply_Click.
        /// </summary>
        void txtValue_KeyDown(object c, KeyEventArgs e)
        {
            Keys k = e.KeyCode;
            if (k != Keys.Return)
                return;
            UpdateContent();
        }

        /// <summary>
        /// The three overloads let ChangeType call the type-specific PrepareMe on each editor after
        /// casting the freshly created instance.
        /// </summary>
        void PrepareField(XtrDataDate c)
        {
            c.PrepareMe();
        }

        void PrepareField(XtrDataText c)
        {
            c.PrepareMe();
        }

        void PrepareField(XtrDataNumber c)
        {
            c.PrepareMe();
        }

        /// <summary>
        /// InitializeComponent must run before the VisibleChanged hookup, because that handler
        /// touches the child controls. TaskKey -1 means no deferred task is pending.
        /// </summary>
        public GridHeaderFilter()
        {
            _MyType = ValueType.Text;
            TaskKey = -1;
            YieldTimer = null;
            this.InitializeComponent();
            VisibleChanged += GridHeaderFilter_VisibleChanged;
            Conditions = new List<StringAndInt>();
        }

        /// <summary>
        /// Binds the panel to a grid and wires the buttons and the condition picker. It must be
        /// called once, before ShowForCol, because ActualValueType and UpdateContent use Grid.
        /// </summary>
        public void PrepareMe(xGrid mTv)
        {
            Grid = mTv;
            btnApply.PrepareMe();
            btnClear.PrepareMe();

            xDWhere.SelectedIndexChanged += cmbWhere_SelectedIndexChanged;
            txtSecondValue.KeyDown += TxtValueOnKeyDown;
            BackColor = ProgramProperties.StyleFormColor;
            lblValue.Text = ProgramLanguage.Term(358180);
            btnApply.Click +=   btnApply_Click;
            btnClear.Click += btnClear_Click;
            // Children receive this control's current RightToLeft before the next line replaces it
            // with the grid's; GridHeaderFilter_VisibleChanged copies the value down again later.
            txtValue.RightToLeft = lblValue.RightToLeft = xDWhere.RightToLeft = RightToLeft;
            RightToLeft = Grid.RightToLeft;
            // The condition list is pick-only, so xDWhere.Value is always one of the codes added
            // in ChangeType.
            xDWhere.Editable = false;
            txtValue.TextChanged += TxtValue_TextChanged;
        }

        void TxtValue_TextChanged(object sender, EventArgs e)
        {
            HideTxtSecond();
        }

        /// <summary>
        /// Reapplies the panel's RightToLeft to the child controls each time visibility changes,
        /// picking up the value taken from the grid in PrepareMe.
        /// </summary>
        private void GridHeaderFilter_VisibleChanged(object c, EventArgs e)
        {
            txtValue.RightToLeft = lblValue.RightToLeft = xDWhere.RightToLeft = RightToLeft;
        }

        /// <summary>
        /// Pressing Alt in the second box shows the parent popup again.
        /// </summary>
        void TxtValueOnKeyDown(object c, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Alt)
                ((XtrPopupMenu)Parent).Show();
        }

        /// <summary>
        /// With the second box hidden or absent, the popup is told to auto-hide only with respect
        /// to txtValue. A null Parent, as before the panel is hosted, skips this.
        /// </summary>
        private void HideTxtSecond()
        {
            if (Parent != null && (txtSecondValue == null || !txtSecondValue.Visible))
                ((XtrPopupMenu)Parent).SetAutoHideOnlyForControl(txtValue);
        }

        /// <summary>
        /// Shows txtSecondValue only for the two listed values, then reshows the popup so it can
        /// fit the changed layout and refresh its auto-hide target.
        /// </summary>
        void cmbWhere_SelectedIndexChanged(object c, EventArgs e)
        {
            string s = xDWhere.Value;
            if (s != null && (s == "564722" || s == "339148"))
                txtSecondValue.Visible = true;
            else
                txtSecondValue.Visible = false;
            if (Parent != null)
            {
                ((XtrPopupMenu)Parent).Show();
                HideTxtSecond();
            }
        }
        
        /// <summary>
        /// Undoes every applied filter by making all grid rows visible, including rows hidden by
        /// earlier applies, then closes the popup. Parent is not null-checked here.
        /// </summary>
        void btnClear_Click(object c, EventArgs e)
        {
            Conditions.Clear();
            for (int i = 0; i < Grid.Rows.Count; i++)
                Grid.Rows[i].Visible = true;
            ((XtrPopupMenu)Parent).AutoClose = true;
            ((XtrPopupMenu)Parent).Close();
        }

        /// <summary>
        /// Applies the filter, then lets the popup auto-close and closes it.
        /// </summary>
        void btnApply_Click(object c, EventArgs e)
        {
            UpdateContent();
            ((XtrPopupMenu)Parent).AutoClose = true;
            ((XtrPopupMenu)Parent).Close();
        }

        #region Designer
        /// <summary>
        /// Stacks the picker, the two value boxes and the two buttons vertically in a 232 by 162
        /// panel. Both value boxes start hidden; ChangeType later shows typed editors in their
        /// place.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtValue = new Elegant.Ui.TextBox();
            this.txtSecondValue = new Elegant.Ui.TextBox();
            this.btnApply = new XtrButton();
            this.lblValue = new ObdavoLabel();
            this.xDWhere = new XtrDataCombo();
            this.btnClear = new XtrButton();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Visible = false;
            this.txtValue.Location = new System.Drawing.Point(8, 55);
            this.txtValue.MaxLength = 256;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(215, 21);
            this.txtValue.TabIndex = 2;
            this.txtValue.TextAlign = HorizontalAlignment.Center;
            this.txtValue.TextEditorWidth = 209;
            // 
            // txtSecondValue
            // 
            this.txtSecondValue.Visible = false;
            this.txtSecondValue.Location = new System.Drawing.Point(8, 77);
            this.txtSecondValue.MaxLength = 256;
            this.txtSecondValue.Name = "txtSecondValue";
            this.txtSecondValue.Size = new System.Drawing.Size(215, 21);
            this.txtSecondValue.TabIndex = 4;
            this.txtSecondValue.TextAlign = HorizontalAlignment.Center;
            this.txtSecondValue.TextEditorWidth = 209;
            this.txtSecondValue.Visible = false;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(8, 103);
            this.btnApply.MyCommand = FormCommand.None;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(215, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "../memdata/wordini/myword.ini/3/";
            this.btnApply.Word = "../memdata/wordini/myword.ini/3/";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = false;
            this.lblValue.Location = new System.Drawing.Point(11, 7);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(210, 17);
            this.lblValue.TabIndex = 1;
            this.lblValue.Text = "../memdata/wordini/myword.ini/1/";
            this.lblValue.Word = "../memdata/wordini/myword.ini/1/";
            // 
            // xDWhere
            // 
            this.xDWhere.ClearOnNew = false;
            this.xDWhere.DefaultValue = null;
            this.xDWhere.DisplayMemberIsTerm = false;
            this.xDWhere.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.xDWhere.Editable = false;
            this.xDWhere.FormatInfo = null;
            this.xDWhere.FormatString = "";
            this.xDWhere.FormattingEnabled = false;
            this.xDWhere.IsNeeded = false;
            this.xDWhere.Location = new System.Drawing.Point(8, 29);
            this.xDWhere.OrderField = "byorder";
            this.xDWhere.ReserveWord = "";
            this.xDWhere.SaveInField = "";
            this.xDWhere.SearchCondition = "";
            this.xDWhere.Size = new System.Drawing.Size(215, 21);
            this.xDWhere.Sorted = false;
            this.xDWhere.SourceStatement = "";
            this.xDWhere.TabIndex = 0;
            this.xDWhere.TextEditorWidth = 196;
            this.xDWhere.ValueMemberType = XtrValueMemberType.Number;
            this.xDWhere.ValueType = XtrComboValueType.ValueMember;
            this.xDWhere.Word = "";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(8, 131);
            this.btnClear.MyCommand = FormCommand.None;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(215, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "../memdata/wordini/myword.ini/2820/";
            this.btnClear.Word = "../memdata/wordini/myword.ini/2820/";
            // 
            // GridHeaderFilter
            // 
            this.Controls.Add(this.txtSecondValue);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.xDWhere);
            this.Controls.Add(this.btnClear);
            this.Name = "GridHeaderFilter";
            this.Size = new System.Drawing.Size(232, 162);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Returns false, and changes nothing, when Functions.NoText rejects the column. Otherwise
        /// it reconfigures the editors for the column's detected type, and through ActualValueType
        /// makes it the column that later filters use.
        /// </summary>
        public bool ShowForCol(Point pt, iGCol Gw)
        {
            if (Functions.NoText(Gw))
                return false;
            ChangeType(ActualValueType(Gw));
            return true;
        }

        /// <summary>
        /// Checks in order: a Tag of XtrColInformations, a ValueType or a DataValueHolder; then,
        /// with no Tag, the header text; then the first three rows. Paths that return early inside
        /// the Tag checks skip the StopTimer focus call at the end.
        /// </summary>
        private ValueType ActualValueType(iGCol MyCol)
        {
            if (Functions.NoText(MyCol))
                return ValueType.Text;
            // SelectedCol is only updated past the NoText check, so a rejected column leaves the
            // previous selection in place.
            SelectedCol = MyCol;
            ValueType iRes = ValueType.Text;
            if (MyCol.Tag != null)
            {
                if (MyCol.Tag is XtrColInformations)
                {
                    XtrColInformations iType = (XtrColInformations)MyCol.Tag;
                    // Other column types break out of this switch and fall through to the Text
                    // result at the end.
                    switch (iType.ColType)
                    {
                        case XtrColType.Date:
                            return ValueType.Date;
                        case XtrColType.Number:
                        case XtrColType.NumberView:
                            return ValueType.Number;
                        case XtrColType.CheckBox:
                            return ValueType.CheckBox;
                    }
                }
                else if (MyCol.Tag is ValueType)
                {
                    return (ValueType)MyCol.Tag;
                }
                else if (MyCol.Tag is Dalratra.Forms.Cells2.DataValueHolder)
                {
                    Dalratra.Forms.Cells2.DataValueHolder c = (Dalratra.Forms.Cells2.DataValueHolder)MyCol.Tag;
                    // The type is inferred once and cached in the holder, so later calls for the
                    // same column skip the scan.
                    if (c.Value == ValueType.NotSet)
                    {
                        // The first non-null cell decides the type. If every cell is null, the
                        // holder stays NotSet, and ChangeType's default branch then treats the
                        // column as text.
                        for (int i = 0; i < Grid.Rows.Count && c.Value == ValueType.NotSet; i++)
                        {
                            if (MyCol.Cells[i].Value != null)
                            {
                                switch (Functions.GetValueType(MyCol.Cells[i].Value))
                                {
                                    case XtrColType.Number:
                                        c.Value = ValueType.Number;
                                        break;
                                    case XtrColType.Date:
                                        c.Value = ValueType.Date;
                                        break;
                                    default:
                                        c.Value = ValueType.Text;
                                        break;

                                }
                            }
                        }
                        MyCol.Tag = c;
                    }
                    return c.Value;
                }
            }
            else if (!Functions.NoText(MyCol.Text.ToString()))
            {
                string iTest = MyCol.Text.ToString().ToLower();
                // A header containing any of these markers makes a date column, checked before the
                // number test. For example, a header with none of the markers whose cells all pass
                // Functions.IsNumber becomes Number.
                if (iTest.IndexOf("564730") > -1 ||
                    iTest.IndexOf("564736") > -1 ||
                    iTest.IndexOf("564742") > -1 ||
                    iTest.IndexOf("564748") > -1 ||
                    iTest.IndexOf("564754") > -1)
                    iRes = ValueType.Date;
                else if(IsNumbersOnly(MyCol))    
                    iRes = ValueType.Number;
                else
                    iRes = ValueType.Text;
            }
            else if (Grid.Rows.Count > 3)
            {
                if(Functions.IsNumber(Grid.Cells[0, MyCol.Key].Value) && Functions.IsNumber(Grid.Cells[1, MyCol.Key].Value) && Functions.IsNumber(Grid.Cells[2, MyCol.Key].Value))
                        iRes = ValueType.Number;
            }
            // Schedules task 1, focusing and selecting txtValue, for after the current handler
            // returns.
            StopTimer(1);
            return iRes;
        }

        /// <summary>
        /// Created on first use by StopTimer and reused after that.
        /// </summary>
        Timer YieldTimer;
        /// <summary>
        /// Names the deferred action YieldMe should run; -1 means none.
        /// </summary>
        int TaskKey;

        /// <summary>
        /// Despite the name, this arms the timer: the parameter becomes TaskKey, and the timer
        /// fires about 100 ms later.
        /// </summary>
        private void StopTimer(int c)
        {
            if (YieldTimer == null)
            {
                YieldTimer = new Timer();
                YieldTimer.Tick += YieldMe;
                YieldTimer.Interval = 100;
            }
            TaskKey = c;
            YieldTimer.Enabled = true;
        }

        /// <summary>
        /// Runs once per StopTimer call: it performs the pending task, then clears TaskKey and
        /// disables the timer.
        /// </summary>
        private void YieldMe(object c, EventArgs e)
        {
            switch (TaskKey)
            {
                case 1:
                    txtValue.Focus();
                    txtValue.SelectAll();
                    break;
                default:
                    break;
            }
            TaskKey = -1;
            YieldTimer.Enabled = false;
        }

        /// <summary>
        /// A column with no cells counts as all-numeric, because the loop never runs.
        /// </summary>
        private bool IsNumbersOnly(iGCol Gw)
        {
            foreach (iGCell c in Gw.Cells)
            {
                if (!Functions.IsNumber(c.Value))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first visible column whose span strictly contains Loc, or null. For example,
        /// with Left 100 and Width 50, Loc 120 matches but 100 and 150 do not.
        /// </summary>
        public iGCol CurCol(int Loc)
        {
            bool isRTL = Grid.RightToLeft == RightToLeft.Yes;
            foreach (iGCol c in Grid.Cols)
            {
                if (c.Visible)
                {
                    if (isRTL)
                    {
                        if (Loc > c.Left && Loc < (c.Left + c.Width))
                            return c;
                    }
                    else
                    {
                        if (Loc > c.Left && Loc < (c.Left + c.Width))
                            return c;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Hides visible grid rows whose SelectedCol cell fails the chosen condition. Rows already
        /// hidden are never tested, so filters stack until btnClear_Click resets them.
        /// </summary>
        private void UpdateContent()
        {
            int iCount = Grid.Rows.Count;
            double mValue = 0;
            double mValueTo = 0;
            // Text conditions compare against the first box's text, trimmed and lowercased. An
            // empty condition makes Contains and StartsWith true for every row.
            string mCond = txtValue.Text.Trim().ToLower();
            switch (_MyType)
            {
                case ValueType.Number:
                    mValue = ((XtrDataNumber)txtValue).Value;
                    mValueTo = ((XtrDataNumber)txtSecondValue).Value;
                    break;
                case ValueType.Date:
                    // A date editor whose DateValue is 5 or less yields a bound of 0 instead of
                    // its date.
                    if (((XtrDataDate)txtValue).DateValue > 5)
                        mValue = ((XtrDataDate)txtValue).Value.ToOADate();
                    else
                        mValue = 0;
                    if (((XtrDataDate)txtSecondValue).DateValue > 5)
                        mValueTo = ((XtrDataDate)txtSecondValue).Value.ToOADate();
                    else
                        mValueTo = 0;
                    break;
            }
            // The selected item's numeric code chooses the case in the switch below.
            int MyFilter = Functions.CInt(xDWhere.Value);
            bool bIsXtrEnterDataGrid = (Grid is XtrEnterDataGrid);
            for (int i = 0; i < iCount; i++)
            {
                // In an XtrEnterDataGrid, scanning stops at the first new row, so that row and
                // every row after it keep their visibility.
                if (bIsXtrEnterDataGrid && XtrGridTools.IsNewRow((XtrEnterDataGrid)Grid, i))
                {
                    break;
                }
                if (Grid.Rows[i].Visible)
                {

                    switch (MyFilter)
                    {
                        case 0:
                            // Case-insensitive substring match on the cell's displayed text; for
                            // example "ab" keeps "CAB" and hides "xyz".
                            Grid.Rows[i].Visible = Functions.CString(SelectedCol.Cells[i].Text).ToLower().Contains(mCond);
                            break;
                        case 1:
                            Grid.Rows[i].Visible = Functions.CString(SelectedCol.Cells[i].Text).ToLower().StartsWith(mCond);
                            break;
                        case 3:
                            switch (_MyType)
                            {
                                case ValueType.Number:
                                    // Number and date equality compare doubles exactly, with dates
                                    // turned into OLE Automation values first.
                                    Grid.Rows[i].Visible = Functions.CNumber(SelectedCol.Cells[i].Value) == mValue;
                                    break;
                                case ValueType.Date:
                                    Grid.Rows[i].Visible = Functions.CDate(SelectedCol.Cells[i].Value).ToOADate() == mValue;
                                    break;
                                default:
                                    // Text equality trims and lowercases the cell, so " Abc "
                                    // equals a typed "abc".
                                    Grid.Rows[i].Visible = Functions.CString(SelectedCol.Cells[i].Text).Trim().ToLower() == mCond;
                                    break;
                            }
                            break;
                        case 4:
                            switch (_MyType)
                            {
                                case ValueType.Date:
                                    Grid.Rows[i].Visible = (Functions.CDate(SelectedCol.Cells[i].Value).ToOADate() > mValue);
                                    break;
                                default:
                                    Grid.Rows[i].Visible = Functions.CNumber(SelectedCol.Cells[i].Value) > mValue;
                                    break;
                            }
                            break;
                        case 5:
                            switch (_MyType)
                            {
                                case ValueType.Date:
                                    Grid.Rows[i].Visible = (Functions.CDate(SelectedCol.Cells[i].Value).ToOADate() < mValue);
                                    break;
                                default:
                                    Grid.Rows[i].Visible = (Functions.CNumber(SelectedCol.Cells[i].Value) < mValue);
                                    break;
                            }
                            break;
                        case 6:
                            switch (_MyType)
                            {
                                case ValueType.Date:
                                    Grid.Rows[i].Visible = (Functions.CDate(SelectedCol.Cells[i].Value).ToOADate() >= mValue);
                                    break;
                                default:
                                    Grid.Rows[i].Visible = Functions.CNumber(SelectedCol.Cells[i].Value) >= mValue;
                                    break;
                            }
                            break;
                        case 7:
                            switch (_MyType)
                            {
                                case ValueType.Date:
                                    Grid.Rows[i].Visible = (Functions.CDate(SelectedCol.Cells[i].Value).ToOADate() <= mValue);
                                    break;
                                default:
                                    Grid.Rows[i].Visible = Functions.CNumber(SelectedCol.Cells[i].Value) <= mValue;
                                    break;
                            }
                            break;
                        case 9:
                            switch (_MyType)
                            {
                                case ValueType.Number:
                                    Grid.Rows[i].Visible = Functions.CNumber(SelectedCol.Cells[i].Value) != mValue;
                                    break;
                                case ValueType.Date:
                                    Grid.Rows[i].Visible = (Functions.CDate(SelectedCol.Cells[i].Value).ToOADate() != mValue);
                                    break;
                                default:
                                    Grid.Rows[i].Visible = Functions.CString(SelectedCol.Cells[i].Text).Trim().ToLower() != mCond;
                                    break;
                            }
                            break;
                        case 11:
                            Grid.Rows[i].Visible = !Functions.CString(SelectedCol.Cells[i].Text).ToLower().Contains(mCond);
                            break;
                        case 12:
                            Grid.Rows[i].Visible = !Functions.CString(SelectedCol.Cells[i].Text).ToLower().StartsWith(mCond);
                            break;
                        case 13:
                            switch (_MyType)
                            {
                                case ValueType.Number:
                                    // Inclusive range: with bounds 10 and 20, values 10, 15 and 20
                                    // stay visible and 25 is hidden.
                                    Grid.Rows[i].Visible = Functions.CNumber(SelectedCol.Cells[i].Value) <= mValueTo &&
                                                                Functions.CNumber(SelectedCol.Cells[i].Value) >= mValue;
                                    break;
                                default:
                                    // Dates must satisfy both bounds: the upper bound is checked
                                    // first, and the lower bound only when the upper one passes.
                                    DateTime gettedDate = Functions.CDate(SelectedCol.Cells[i].Value);
                                    if (gettedDate.ToOADate() <= mValueTo)
                                    {
                                        gettedDate = Functions.CDate(SelectedCol.Cells[i].Value);
                                        Grid.Rows[i].Visible = gettedDate.ToOADate() >= mValue;
                                    }
                                    else
                                        Grid.Rows[i].Visible = false;
                                    break;
                            }
                            break;
                        case 14:
                            switch (_MyType)
                            {
                                case ValueType.Number:
                                    // Keeps values outside the open interval: with bounds 10 and
                                    // 20, 5, 10 and 20 stay visible while 15 is hidden.
                                    Grid.Rows[i].Visible = Functions.CNumber(SelectedCol.Cells[i].Value) >= mValueTo ||
                                                                Functions.CNumber(SelectedCol.Cells[i].Value) <= mValue;
                                    break;
                                default:
                                    DateTime gettedDate = Functions.CDate(SelectedCol.Cells[i].Value);
                                    if (gettedDate.ToOADate() >= mValueTo)
                                        Grid.Rows[i].Visible = true;
                                    else
                                    {
                                        gettedDate = Functions.CDate(SelectedCol.Cells[i].Value);
                                        Grid.Rows[i].Visible = gettedDate.ToOADate() <= mValue;
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }
            // After filtering, focus returns to txtValue with its text selected, ready for another
            // condition.
            StopTimer(1);
        }
    }
}
