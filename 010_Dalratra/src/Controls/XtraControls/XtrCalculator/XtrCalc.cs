/*
 * Implements a keypad calculator control. On-screen buttons and numeric-keypad keys both feed
 * ProcessKey, which builds the entry in MyNum, applies the pending operator against the running
 * value in m_dBuffer, shows the entry in the result box and writes operands and results to a side
 * list. Keyboard input is read only from the list's KeyDown handler, so clicks, button focus,
 * result-box focus and visibility changes all move focus back to the list. The pending operator,
 * the decimal divisor and several mode flags persist between key presses, and ProcessKey's order
 * of steps depends on them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Controls.XtraControls.XtrCalculator
{
    public class XtrCalc : Control
    {

        private bool m_bShowList;
        /// <summary>
        /// Width 226 ends just past the keypad, whose right column ends at x 220, and before the
        /// list at x 225, so the list is clipped off. Width 320 fits the list, which spans x 225 to
        /// 315. The result box is anchored left and right, so it follows both widths.
        /// </summary>
        public bool ShowList
        {
            get
            {
                return m_bShowList;
            }
            set
            {
                m_bShowList = value;
                if (m_bShowList)
                {
                    lstIGrid.Show();
                    this.Width = 320;
                }
                else
                {
                    lstIGrid.Hide();
                    this.Width = 226;
                }
            }

        }
        /// <summary>
        /// Holds the number being typed, and after an operator is applied or = is pressed, the
        /// result. ProcessKey resets it to 0 whenever a new operand starts.
        /// </summary>
        public double MyNum;
        /// <summary>
        /// Left operand and running total that the pending operator combines with MyNum.
        /// </summary>
        double m_dBuffer;
        /// <summary>
        /// 0 while typing the integer part; otherwise the divisor for the next fractional digit, 10
        /// for tenths, 100 for hundredths and so on.
        /// </summary>
        double m_dDecimalMod;
        private ListView lstIGrid;

        private Size m_Size;
        private Elegant.Ui.TextBox lblResult;
        /// <summary>
        /// Operator waiting for its right operand; Clear16 means none is pending.
        /// </summary>
        CalcKey m_nCurrentOperation;
        /// <summary>
        /// True while no digit has been typed since the last operator, so a further operator
        /// replaces the pending one instead of calculating.
        /// </summary>
        bool m_bDLVal;
        /// <summary>
        /// False only for the key right after =, telling the operator steps to keep the result in
        /// m_dBuffer rather than overwrite it with MyNum.
        /// </summary>
        bool m_bAppendNum;
        /// <summary>
        /// Set by =, so the next key other than = first moves the result into the buffer.
        /// </summary>
        bool m_bWasEqualsChecked;

        public XtrCalc()
        {

            // The field is set directly, not through ShowList, so the width stays 320 and the list
            // stays visible until the property is assigned.
            m_bShowList = false;
            MyNum = 0;
            m_dBuffer = 0;
            m_dDecimalMod = 0;
            lstIGrid = new ListView();
            // Size of one key. The layout below uses 50-pixel keys with 5-pixel gaps, so columns
            // start at x 5, 60, 115 and 170 and rows at y 55, 110, 165, 220 and 275.
            m_Size = new Size(50, 50);

            lblResult = new Elegant.Ui.TextBox();
            m_nCurrentOperation = CalcKey.Clear16;
            m_bWasEqualsChecked = false;
            m_bDLVal = false;
            m_bAppendNum = true;

            this.Size = new Size(320, 330);

            lblResult.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Width 310, since this.Width was set to 320 just before.
            lblResult.Size = new Size(this.Width - 10, 23);
            lblResult.Font = new Font(this.Font.FontFamily, 22f);

            lblResult.Location = new Point(5, 5);
            lblResult.TabStop = (false);
            lblResult.ReadOnly = false;
            lblResult.RightToLeft = RightToLeft.Yes;

            NewCalcButton(CalcKey.Clear16, "C", 5, 5 + 50, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Divide14, "/", 10 + m_Size.Width, 5 + 50, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Multiply13, "*", 15 + m_Size.Width * 2, 5 + 50, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Subtract12, "-", 20 + m_Size.Width * 3, 5 + 50, m_Size.Width, m_Size.Height);

            NewCalcButton(CalcKey.Num7, "7", 5, 10 + 50 + m_Size.Height, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Num8, "8", 10 + m_Size.Width, 10 + 50 + m_Size.Height, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Num9, "9", 15 + m_Size.Width * 2, 10 + 50 + m_Size.Height, m_Size.Width, m_Size.Height);

            NewCalcButton(CalcKey.Num4, "4", 5, 15 + 50 + m_Size.Height * 2, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Num5, "5", 10 + m_Size.Width, 15 + 50 + m_Size.Height * 2, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Num6, "6", 15 + m_Size.Width * 2, 15 + 50 + m_Size.Height * 2, m_Size.Width, m_Size.Height);

            NewCalcButton(CalcKey.Num1, "1", 5, 20 + 50 + m_Size.Height * 3, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Num2, "2", 10 + m_Size.Width, 20 + 50 + m_Size.Height * 3, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Num3, "3", 15 + m_Size.Width * 2, 20 + 50 + m_Size.Height * 3, m_Size.Width, m_Size.Height);

            // Zero spans two columns, width 105, on the bottom row at y 275; + and = each span two
            // rows, height 105, in the right column.
            NewCalcButton(CalcKey.Num0, "0", 5, 25 + 50 + m_Size.Width * 4, m_Size.Width * 2 + 5, m_Size.Height);
            NewCalcButton(CalcKey.Decimal10, ".", 15 + m_Size.Width * 2, 25 + 50 + m_Size.Height * 4, m_Size.Width, m_Size.Height);
            NewCalcButton(CalcKey.Add11, "+", 20 + m_Size.Width * 3, 10 + 50 + m_Size.Height, m_Size.Width, m_Size.Height * 2 + 5);
            NewCalcButton(CalcKey.Equals15, "=", 20 + m_Size.Width * 3, 20 + 50 + m_Size.Height * 3, m_Size.Width, m_Size.Height * 2 + 5);



            // The list starts at x 225, right of the keypad, and runs 270 pixels down from y 55.
            lstIGrid.Location = new Point(25 + m_Size.Width * 4, 55);
            lstIGrid.Size = new Size(m_Size.Width * 2 - 10, this.Height - 60);

            lstIGrid.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(lstIGrid);
            this.Controls.Add(lblResult);

            lstIGrid.MultiSelect = false;
            // The list's KeyDown is the only keyboard hook, which is why focus is pushed back to
            // the list, including whenever the control's visibility changes.
            lstIGrid.KeyDown += new KeyEventHandler(OnListKeyDown);
            this.VisibleChanged += new EventHandler(OnControlVisibleChanged);


            // Focusing the result box moves focus on to the list, so typed keys go to the
            // calculator instead of editing the text.
            lblResult.Enter += new EventHandler(OnResultEnter);
            lblResult.Text = "0";

            // A single unnamed column 21 pixels narrower than the list; with headers hidden, log
            // entries appear as plain rows.
            lstIGrid.Columns.Add("", lstIGrid.Width - 21);

            lstIGrid.View = View.Details;
            lstIGrid.FullRowSelect = true;
            lstIGrid.HeaderStyle = ColumnHeaderStyle.None;

            AdjustWidth();
        }
        #region lblResult Event Handlers
        private void OnResultEnter(object c, EventArgs e)
        {
            AdjustWidth();
        }

        private void OnControlVisibleChanged(object c, EventArgs e)
        {
            AdjustWidth();
        }

        /// <summary>
        /// Only moves focus to the list, so keys typed after the result box, the control or a
        /// button gains focus reach OnListKeyDown.
        /// </summary>
        private void AdjustWidth()
        {
            lstIGrid.Focus();
        }
        #endregion

        #region KeyPad Events
        /// <summary>
        /// Maps keypad keys to calculator keys. Top-row digit keys have no case and are ignored;
        /// Oemplus and OemMinus add the main-keyboard plus and minus keys, and Delete clears.
        /// </summary>
        private void OnListKeyDown(object c, KeyEventArgs e)
        {
            Keys k = e.KeyCode;
            switch (k)
            {
                case Keys.NumPad0:
                    ProcessKey(CalcKey.Num0);
                    break;
                case Keys.NumPad1:
                    ProcessKey(CalcKey.Num1);
                    break;
                case Keys.NumPad2:
                    ProcessKey(CalcKey.Num2);
                    break;
                case Keys.NumPad3:
                    ProcessKey(CalcKey.Num3);
                    break;
                case Keys.NumPad4:
                    ProcessKey(CalcKey.Num4);
                    break;
                case Keys.NumPad5:
                    ProcessKey(CalcKey.Num5);
                    break;
                case Keys.NumPad6:
                    ProcessKey(CalcKey.Num6);
                    break;
                case Keys.NumPad7:
                    ProcessKey(CalcKey.Num7);
                    break;
                case Keys.NumPad8:
                    ProcessKey(CalcKey.Num8);
                    break;
                case Keys.NumPad9:
                    ProcessKey(CalcKey.Num9);
                    break;
                case Keys.Delete:
                    ProcessKey(CalcKey.Clear16);
                    break;
                case Keys.Decimal:
                    ProcessKey(CalcKey.Decimal10);
                    break;
                case Keys.Multiply:
                    ProcessKey(CalcKey.Multiply13);
                    break;
                case Keys.Divide:
                    ProcessKey(CalcKey.Divide14);
                    break;
                case Keys.Add:
                case Keys.Oemplus:

                    ProcessKey(CalcKey.Add11);
                    break;
                case Keys.Subtract:
                case Keys.OemMinus:
                    ProcessKey(CalcKey.Subtract12);
                    break;
                case Keys.Enter:
                    ProcessKey(CalcKey.Equals15);
                    break;
                case Keys.Escape:
                    // Escape hides the containing control, not only the calculator.
                    this.Parent.Hide();
                    break;
            }

        }

        /// <summary>
        /// Creates one key at the given pixel rectangle; Kind carries the CalcKey that a click
        /// passes to ProcessKey.
        /// </summary>
        private void NewCalcButton(CalcKey typ, string lbl, int x, int y, int w, int h)
        {
            XtrCalcButton c = new XtrCalcButton();
            c.Text = lbl;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            c.Kind = typ;
            c.Enter += new EventHandler(OnButtonEnter);
            c.Click += new EventHandler(OnButtonClick);

            this.Controls.Add(c);
        }

        private void OnButtonClick(object c, EventArgs e)
        {
            ProcessKey(((XtrCalcButton)c).Kind);
            // Focus returns to the list after the click so the keyboard keeps working.
            lstIGrid.Focus();
        }
        #endregion

        private void OnButtonEnter(object c, EventArgs e)
        {
            lstIGrid.Focus();
        }


        /// <summary>
        /// Applies the program's form color to the control and the list, switches the control and
        /// the result box to left-to-right layout, replacing the constructor's right-to-left
        /// setting, and selects the control.
        /// </summary>
        public void PrepareMe()
        {
            this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            lstIGrid.BackColor = this.BackColor;
            this.RightToLeft = RightToLeft.No;
            lblResult.RightToLeft = RightToLeft.No;
            this.Select();
        }



        /// <summary>
        /// Every key press starts in append mode. If the previous key was "=" and this key is
        /// not "=", the result moves into m_dBuffer and the entry restarts at zero. m_bAppendNum
        /// then stays false, so the operator steps below leave that result in the buffer.
        /// </summary>
        private void ProcessKey(CalcKey typ)
        {
            m_bAppendNum = true;
            if (m_bWasEqualsChecked && typ != CalcKey.Equals15)
            {
                m_bAppendNum = false;
                m_bWasEqualsChecked = false;
                m_dBuffer = MyNum;
                MyNum = 0;
            }
            // bAddToLog marks an operator key, whose entry is turned into an empty operand slot
            // after display.
            bool bAddToLog = false;
            bool bDisplayLog = true;

            switch (typ)
            {

                case CalcKey.Num0:
                    // A fractional zero adds nothing, so only the divisor moves to the next place;
                    // an integer zero shifts MyNum one digit left, so 12 becomes 120.
                    if (m_dDecimalMod > 0)
                        m_dDecimalMod *= 10;
                    else
                        MyNum *= 10;
                    m_bDLVal = false;
                    break;
                case CalcKey.Num1:
                    // Typing 1, ., 2, 5: the 1 gives MyNum 1, the point sets the divisor to 10,
                    // the 2 adds 2/10 and makes it 100, and the 5 adds 5/100, giving 1.25 with the
                    // divisor at 1000.
                    if (m_dDecimalMod > 0)
                    {
                        MyNum += 1 / m_dDecimalMod;
                        m_dDecimalMod *= 10;
                    }
                    else
                    {
                        MyNum = MyNum * 10 + 1;
                    }
                    m_bDLVal = false;
                    break;
                case CalcKey.Num2:
                    if (m_dDecimalMod > 0)
                    {
                        MyNum += 2 / m_dDecimalMod;
                        m_dDecimalMod *= 10;
                    }
                    else
                    {
                        MyNum = MyNum * 10 + 2;
                    }
                    m_bDLVal = false;
                    break;
                case CalcKey.Num3:
                    if (m_dDecimalMod > 0)
                    {
                        MyNum += 3 / m_dDecimalMod;
                        m_dDecimalMod *= 10;
                    }
                    else
                    {
                        MyNum = MyNum * 10 + 3;
                    }
                    m_bDLVal = false;
                    break;
                case CalcKey.Num4:

                    if (m_dDecimalMod > 0)
                    {
                        MyNum += 4 / m_dDecimalMod;
                        m_dDecimalMod *= 10;
                    }
                    else
                    {
                        MyNum = MyNum * 10 + 4;
                    }

                    m_bDLVal = false;

                    break;
                case CalcKey.Num5:

                    if (m_dDecimalMod > 0)
                    {
                        MyNum += 5 / m_dDecimalMod;
                        m_dDecimalMod *= 10;
                    }
                    else
                    {

                        MyNum = MyNum * 10 + 5;
                    }
                    m_bDLVal = false;

                    break;
                case CalcKey.Num6:

                    if (m_dDecimalMod > 0)
                    {
                        MyNum += 6 / m_dDecimalMod;
                        m_dDecimalMod *= 10;
                    }
                    else
                    {

                        MyNum = MyNum * 10 + 6;
                    }
                    m_bDLVal = false;

                    break;
                case CalcKey.Num7:

                    if (m_dDecimalMod > 0)
                    {
                        MyNum += 7 / m_dDecimalMod;
                        m_dDecimalMod *= 10;
                    }
                    else
                    {

                        MyNum = MyNum * 10 + 7;
                    }
                    m_bDLVal = false;

                    break;
                case CalcKey.Num8:

                    if (m_dDecimalMod > 0)
                    {
                        MyNum += 8 / m_dDecimalMod;
                        m_dDecimalMod *= 10;
                    }
                    else
                    {

                        MyNum = MyNum * 10 + 8;
                    }
                    m_bDLVal = false;

                    break;
                case CalcKey.Num9:

                    if (m_dDecimalMod > 0)
                    {
                        MyNum += 9 / m_dDecimalMod;
                        m_dDecimalMod *= 10;
                    }
                    else
                    {
                        MyNum = MyNum * 10 + 9;
                    }
                    m_bDLVal = false;

                    break;
                case CalcKey.Decimal10:
                    // A second decimal point keeps the current divisor, so it changes nothing.
                    if (m_dDecimalMod == 0)
                        m_dDecimalMod = 10;
                    m_bDLVal = false;

                    break;
                case CalcKey.Add11:
                case CalcKey.Subtract12:
                case CalcKey.Multiply13:
                case CalcKey.Divide14:

                    // For 5 + 3 +: the first + finds no pending operator and copies 5 to the
                    // buffer; the second finds Add11 pending and makes MyNum and the buffer 8.
                    PerformCalculation(typ);

                    // The display is refreshed only if an operator was already pending, so a chain
                    // shows its running total, such as 8 above, while the first operator leaves
                    // the typed number shown.
                    bDisplayLog = m_nCurrentOperation != CalcKey.Clear16;
                    m_nCurrentOperation = typ;

                    // Set when an operator directly follows "=", and after any operator is
                    // handled. Any digit clears it again. PerformCalculation uses it to skip
                    // applying an operator to the empty entry.
                    if (!m_bAppendNum)
                        m_bDLVal = true;

                    bAddToLog = true;

                    // Logs MyNum under the new operator: the first operand, the running total, or
                    // 0 when this operator directly follows another operator or =.
                    CalcDisplayLog();
                    break;
                case CalcKey.Equals15:
                    // Logs the right operand under the pending operator; after the calculation the
                    // operation is cleared, so the second call logs the result and a dashed
                    // separator. For 5 + 3 = the list gets 5, 3, 8 and the separator.
                    CalcDisplayLog();
                    PerformCalculation(typ);
                    m_nCurrentOperation = CalcKey.Clear16;
                    m_bWasEqualsChecked = true;
                    CalcDisplayLog();
                    break;

                case CalcKey.Clear16:
                    // Logs the entry before it is wiped: with an operator pending only the number,
                    // otherwise the number and a separator.
                    CalcDisplayLog();

                    ResetBuffer();
                    m_dBuffer = 0;
                    MyNum = 0;
                    m_nCurrentOperation = CalcKey.Clear16;
                    break;

            }

            if (bDisplayLog)
                DisplayLog();

            // After an operator, the entry becomes the left operand and MyNum is cleared for the
            // next number. After "=" or another operator, the buffer already holds the left
            // operand and is kept.
            if (bAddToLog)
            {
                if (m_bAppendNum && !m_bDLVal)
                    m_dBuffer = MyNum;
                MyNum = 0;
                m_bDLVal = true;
            }

        }

        /// <summary>
        /// Combines the buffer as left operand with MyNum as right operand and stores the result in
        /// both, so a following operator chains from it; 9 - 4 gives 5. Division by zero follows
        /// double arithmetic and yields infinity or NaN rather than throwing.
        /// </summary>
        private void PerformCalculation(CalcKey typ)
        {
            // Skipped for an operator while m_bDLVal is set, so only the pending operation changes.
            if (typ == CalcKey.Equals15 || !m_bDLVal)
            {
                switch (m_nCurrentOperation)
                {
                    case CalcKey.Add11:
                        MyNum += m_dBuffer;
                        m_dBuffer = MyNum;
                        break;
                    case CalcKey.Subtract12:
                        MyNum = m_dBuffer - MyNum;
                        m_dBuffer = MyNum;
                        break;
                    case CalcKey.Multiply13:
                        MyNum *= m_dBuffer;
                        m_dBuffer = MyNum;
                        break;
                    case CalcKey.Divide14:
                        MyNum = m_dBuffer / MyNum;
                        m_dBuffer = MyNum;
                        break;
                    // With no pending operator the entry becomes the left operand, except right
                    // after =, when the buffer already holds the result.
                    default:
                        if (m_bAppendNum)
                            m_dBuffer = MyNum;
                        break;
                }
            }
            // Ends decimal entry so the next number starts in integer mode.
            ResetBuffer();
        }

        /// <summary>
        /// Only ends decimal-entry mode; m_dBuffer is left unchanged here.
        /// </summary>
        private void ResetBuffer()
        {
            m_dDecimalMod = 0;
        }

        private void DisplayLog()
        {
            // Formats MyNum with double.ToString under the current culture.
            lblResult.Text = MyNum.ToString();
        }

        /// <summary>
        /// Appends MyNum to the log while an operator is pending; with none pending it also appends
        /// a dashed separator that ends a calculation. The newest row then becomes the only
        /// selected item.
        /// </summary>
        private void CalcDisplayLog()
        {
            switch (m_nCurrentOperation)
            {
                case CalcKey.Add11:
                    lstIGrid.Items.Add(MyNum.ToString());
                    break;
                case CalcKey.Equals15:
                case CalcKey.Clear16:
                    lstIGrid.Items.Add(MyNum.ToString());
                    lstIGrid.Items.Add("-----------------------------");
                    break;
                case CalcKey.Subtract12:
                    lstIGrid.Items.Add(MyNum.ToString());
                    break;
                case CalcKey.Multiply13:
                    lstIGrid.Items.Add(MyNum.ToString());
                    break;
                case CalcKey.Divide14:
                    lstIGrid.Items.Add(MyNum.ToString());
                    break;
            }

            if (lstIGrid.Items.Count > 0)
            {
                lstIGrid.SelectedItems.Clear();
                lstIGrid.Items[lstIGrid.Items.Count - 1].Selected=(true);
            }
        }
    }
}
