using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.VSControls;
using Dalratra.Classes;
using Dalratra.Controls.Forms;

namespace Dalratra.Controls.Report.DesignCard.GridProperties
{
    // - Provides a Windows Forms-based equation editor UI by extending ObdavoRichText.
    // - Manages a list of calc statements (operators/operands) with navigation, insertion, and removal.
    // - Keeps the internal RichText content in sync and supports RTL handling and form integration.
    // - Exposes helpers to build formulas from partial pieces and render the current expression.
    public class ObdavoEquationRichText : Dalratra.Controls.VSControls.ObdavoRichText
    {
        // UI + behavior flags and state
        bool MyStoped = false;
        bool MyAllow = true;
        int mySelectedItem = -1;
        List<CalcStatement> FRList = new List<CalcStatement>();
        bool blFocusStanded = true;

        // Parent form reference to support external actions (e.g., displaying calc statements)
        public System.Windows.Forms.Form MyForm = null;

        public ObdavoEquationRichText()
        {
            // Handle key presses (Backspace, operators, digits)
            this.KeyPress += new KeyPressEventHandler(ObdavoEquationRichText_KeyPress);

            this.Enter += new EventHandler(ObdavoEquationRichText_Enter);

            // Handle key down for RTL caret navigation and visual ordering changes
            this.KeyDown += new KeyEventHandler(ObdavoEquationRichText_KeyDown);

            // Keep the selected item in sync when the selection changes
            this.SelectionChanged += new EventHandler(ObdavoEquationRichText_SelectionChanged);
        }

        /// <summary>
        /// The &amp;&amp; tests bind before ||, so each test reads as (RTL and arrow) or (LTR and
        /// arrow). Both branches step one statement at a time, blank placeholders included, and
        /// never leave the range -1 to Count-1.
        /// </summary>
        void ObdavoEquationRichText_KeyDown(Object sender, KeyEventArgs e)
        {
            // In RTL text direction, invert arrow key semantics and selection order
            if (this.RightToLeft == RightToLeft.Yes && e.KeyCode == Keys.Right || this.RightToLeft == RightToLeft.No && e.KeyCode == Keys.Left)
            {
                // Makes the next SelectionChanged skip its reapply once.
                MyStoped = true;
                if (SelectedItem > -1) this.SelectedItem -= 1;
            }
            if (this.RightToLeft == RightToLeft.Yes && e.KeyCode == Keys.Left || this.RightToLeft == RightToLeft.No && e.KeyCode == Keys.Right)
            {
                MyStoped = true;
                if (SelectedItem < FRList.Count - 1) this.SelectedItem += 1;
            }
        }

        int myInsertPos
        {
            // Computes the insertion position based on the caret, skipping empty operator slots
            get
            {
                // Returns the first statement with a non-empty term whose text ends at or after
                // the caret. For texts "12", "", "+", "" and caret 1, this returns 0. With no
                // match it falls back to Count-1, which is -1 on an empty list.
                if (this.SelectionStart <= this.Text.Length)
                {
                    int i = 0;
                    int l = 0;
                    while (i < FRList.Count)
                    {
                        l += FRList[i].CalcText.Length;
                        if (l >= this.SelectionStart && FRList[i].CalcTerm.Length > 0) return i;
                        i++;
                    }
                }
                return FRList.Count - 1;
            }
        }
        public int SelectedItem
        {
            get
            {
                return mySelectedItem;
            }
            set
            {
                // Value must stay below FRList.Count, because FRList[value] is read for the
                // length.
                if (value >= FRList.Count) value = FRList.Count - 1;
                mySelectedItem = value;
                // Setting SelectionStart raises SelectionChanged, so MyAllow is cleared to keep
                // the handler from reapplying mid-update.
                MyAllow = false;
                if (value > -1)
                {
                    int i = 0;
                    int tl = 0;
                    // Start is the summed text length of the earlier statements. For texts "A",
                    // "", "+", "" and value 2, this selects start 1, length 1.
                    while (i < FRList.Count && i < value)
                    {
                        tl += FRList[i].CalcText.Length;
                        i++;
                    }

                    this.SelectionStart = tl;
                    this.SelectionLength = FRList[i].CalcText.Length;
                }
                else
                {
                    this.SelectionStart = 0;
                    this.SelectionLength = 0;
                }
                MyAllow = true;
            }
        }

        void ObdavoEquationRichText_SelectionChanged(object sender, EventArgs e)
        {
            if (MyStoped)
            {
                // Selection was already set by arrow-key navigation
                MyStoped = false;
            }
            else
            {
                // Any other caret move or click snaps the selection back to the whole selected
                // statement.
                if (MyAllow)
                {
                    // Reapply the selected item's selection to keep UI in sync
                    MyAllow = false;
                    // Runs with MyAllow cleared so the setter's own SelectionChanged does not
                    // recurse.
                    SelectedItem = SelectedItem;
                    MyAllow = true;
                }
            }
        }

        void ObdavoEquationRichText_Enter(object sender, EventArgs e)
        {
        }
        void AddCalc(string CalcTerm, string CalcText)
        {
            // Appends one statement of operand and one blank operator placeholder
            CalcStatement cs = new CalcStatement();
            cs.CalcTerm = CalcTerm;
            cs.CalcText = CalcText;
            FRList.Add(cs);
            CalcStatement cs2 = new CalcStatement();
            cs2.CalcText = "";
            cs2.CalcTerm = "";
            FRList.Add(cs2);
        }
        int AddCalcInPoint(int iPos, string CalcTerm, string CalcText)
        {
            // Adds an operand at position by inserting blank operator when appropriate
            if (iPos >= FRList.Count) iPos = FRList.Count - 1;
            if (iPos < 0) iPos = 0;
            if (FRList[iPos].CalcTerm.Length == 0)
            {
                // When the slot is empty, insert operand + operator pair
                CalcStatement cs = new CalcStatement();
                cs.CalcTerm = CalcTerm;
                cs.CalcText = CalcText;
                FRList.Insert(iPos, cs);

                CalcStatement cs2 = new CalcStatement();
                cs2.CalcText = "";
                cs2.CalcTerm = "";
                // Inserting at the same index twice leaves the blank before the new term.
                FRList.Insert(iPos, cs2);
                return iPos + 4;
            }
            else
            {
                // If a non-empty operand is present, replace it with the new operand
                CalcStatement cs = new CalcStatement();
                cs.CalcTerm = CalcTerm;
                cs.CalcText = CalcText;
                FRList[iPos] = cs;
                return iPos;
            }
        }
        void CalculateCaretPosition(int iPos)
        {
            // Computes text length up to iPos to reposition caret after operations
            int tl = 0;
            // Clamped to Count. For texts "2", "", "+", "" and iPos 3, the caret lands at 2.
            if (iPos > FRList.Count) iPos = FRList.Count;
            for (int i = 0; i < iPos; i++)
            {
                tl += FRList[i].CalcText.Length;
            }
            this.SelectionStart = tl;
        }
        public void PrepareMe(ObdavoRibbonForm Frm)
        {
            // Captures ObdavoRibbonForm instance for external calc handling
            MyForm = Frm;
        }
        public void PrepareMeXtr(System.Windows.Forms.Form Frm)
        {
            // Captures generic Form instance for external calc handling
            MyForm = Frm;
        }


        public string MyCalc
        {
            // Concatenates all operator/operand pairs into the canonical formula string
            get
            {
                string str = "";
                for (int i = 0; i < FRList.Count; i++)
                {
                    str = str + FRList[i].CalcTerm;
                }
                return str;
            }
            set
            {
                // Parses incoming expression and rebuilds FRList with operators and resolved calc statements
                if (MyForm != null)
                {
                    FRList.Clear();
                    int i = 0;
                    string lstr = "";
                    while (i < value.Length)
                    {
                        string ss;
                        string ch = value.Substring(i, 1);
                        if (ch == ResourceLookup.ResourceStrings.GetString2(156900)
                            || ch == ResourceLookup.ResourceStrings.GetString2(11890)
                            || ch == ResourceLookup.ResourceStrings.GetString2(9948)
                            || ch == ResourceLookup.ResourceStrings.GetString2(257228)
                            || ch == ResourceLookup.ResourceStrings.GetString2(8420))
                        {
                            if (lstr.Length > 0)
                            {
                                this.AddCalc(lstr, lstr);
                                lstr = "";
                            }
                            this.AddCalc(value.Substring(i, 1), value.Substring(i, 1));
                        }
                        else if (ch == ResourceLookup.ResourceStrings.GetString2(8186)
                            || ch == ResourceLookup.ResourceStrings.GetString2(260584)
                            || ch == ResourceLookup.ResourceStrings.GetString2(260590))
                        {
                        }
                        else if (ch == ResourceLookup.ResourceStrings.GetString2(208586))
                        {
                            if (lstr.Length > 0)
                            {
                                this.AddCalc(lstr, lstr);
                                lstr = "";
                            }
                            // Takes the term through its closing character. Opening at 3 and
                            // closing at 9 gives length 7. A closing character must follow, or the
                            // length goes negative and Substring throws.
                            ss = value.Substring(i, value.IndexOf(ResourceLookup.ResourceStrings.GetString2(485798), i) - (i - 1));
                            this.AddCalc(ss, Functions.DisplayCalcStatement(ss, MyForm));
                            // Jumps to the closing character; the i += 1 below steps past it.
                            i = value.IndexOf(ResourceLookup.ResourceStrings.GetString2(485798), i);
                        }
                        else
                        {
                            lstr = lstr + value.Substring(i, 1);
                        }
                        // Flushing on every pass makes each other character its own statement, so
                        // "12" becomes "1" and "2".
                        if (lstr.Length > 0)
                        {
                            this.AddCalc(lstr, lstr);
                            lstr = "";
                        }
                        i += 1;
                    }
                }
                this.RefreachData();
            }
        }
        void ObdavoEquationRichText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is marked handled, so only backspace, the four operators and digits change
            // anything.
            switch (e.KeyChar)
            {
                case '\b':
                    e.Handled = true;
                    RemoveItem();
                    break;
                case '*':
                case '+':
                case '-':
                case '/':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    char ch = e.KeyChar;
                    AddChar(ch.ToString());
                    e.Handled = true;
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }
        public void RefreachData()
        {
            // Syncs the UI text with the accumulated calc statements
            this.Text = "";
            // Shows CalcText, so the visible text can differ from MyCalc for field terms.
            for (int i = 0; i < FRList.Count; i++) this.Text = this.Text + FRList[i].CalcText;
        }
        void RemoveItem()
        {
            // Stops the Text rewrite from reapplying the old selection through SelectionChanged.
            MyAllow = false;
            int iPos = SelectedItem;
            if (iPos > -1)
            {
                // Removes the term and the blank that follows it, when one follows.
                FRList.RemoveAt(iPos);
                if (iPos < FRList.Count) FRList.RemoveAt(iPos);
            }
            else iPos = 0;
            this.RefreachData();
            CalculateCaretPosition(iPos);
            MyAllow = true;
        }
        public void AddChar(string Txt)
        {
            // Delegates to AddChar with identical term and display text
            AddChar(Txt, Txt);
        }
        public void AddChar(string Trm, string Txt)
        {
            if (Txt != ResourceLookup.ResourceStrings.GetString2(938514))
            {
                // AddCalcInPoint runs only when an item is selected. Its result is used only as
                // the caret index, which CalculateCaretPosition clamps to the list length.
                int cPos = SelectedItem > -1 && FRList.Count > 0 ? AddCalcInPoint(SelectedItem, Trm, Txt) : 0;
                // With no item selected the new statement is added after the existing ones.
                if (SelectedItem < 0 || FRList.Count == 0)
                {
                    CalcStatement cs = new CalcStatement();
                    cs.CalcTerm = Trm;
                    cs.CalcText = Txt;
                    FRList.Add(cs);
                }
                this.RefreachData();
                CalculateCaretPosition(cPos);
            }
        }
    }
}
