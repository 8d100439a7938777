using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TransactionsController.Classes;

namespace TransactionsController.Controls
{
    // The program's controls: each keeps its caption's key in Word and shows it translated after
    // PrepareMe (Voids.PrepareForLanguage calls it for every control of a form).

    public class SbLabel : Label
    {
        private string wrd = "";
        public string Word { set { wrd = value; Text = wrd; } get { return wrd; } }
        public void PrepareMe()
        {
            if (wrd.Length > 0) Text = Translator.Term(wrd);
        }
    }

    public class SbButton : Button
    {
        private string wrd = "";
        public string Word { set { wrd = value; Text = wrd; } get { return wrd; } }
        public void PrepareMe()
        {
            if (wrd.Length > 0) Text = Translator.Term(wrd);
        }
    }

    public class SbGroupBox : GroupBox
    {
        private string wrd = "";
        public string Word { set { wrd = value; Text = wrd; } get { return wrd; } }
        public void PrepareMe()
        {
            if (wrd.Length > 0) Text = Translator.Term(wrd);
        }
    }

    public class SbCheckBox : CheckBox
    {
        private string wrd = "";
        public string Word { set { wrd = value; Text = wrd; } get { return wrd; } }
        public void PrepareMe()
        {
            if (wrd.Length > 0) Text = Translator.Term(wrd);
        }
    }

    public class SbRadioButton : RadioButton
    {
        private string wrd = "";
        public string Word { set { wrd = value; Text = wrd; } get { return wrd; } }
        public void PrepareMe()
        {
            if (wrd.Length > 0) Text = Translator.Term(wrd);
        }
    }

    public class SbTabPage : TabPage
    {
        private string wrd = "";
        public string Word { set { wrd = value; Text = wrd; } get { return wrd; } }
        public void PrepareMe()
        {
            if (wrd.Length > 0) Text = Translator.Term(wrd);
        }
    }

    public class SbTabControl : TabControl
    {
        public void PrepareMe()
        {
            RightToLeftLayout = RightToLeft == RightToLeft.Yes;
        }
    }

    public class SbSplitContainer : SplitContainer
    {
        public void PrepareMe()
        {
        }
    }

    public class SbTreeView : TreeView
    {
        public void PrepareMe()
        {
            RightToLeftLayout = RightToLeft == RightToLeft.Yes;
        }
    }

    public class SbToolStripItem : ToolStripMenuItem
    {
        private string wrd = "";
        public string Word { set { wrd = value; Text = wrd; } get { return wrd; } }
        public void PrepareMe()
        {
            if (wrd.Length > 0) Text = Translator.Term(wrd);
            foreach (ToolStripItem Im in DropDownItems)
                Voids.PrepareForLanguage(Im);
        }
    }

    public class SbContextMenuStrip : ContextMenuStrip
    {
        public SbContextMenuStrip() { }
        public SbContextMenuStrip(IContainer Cnt) : base(Cnt) { }
        public void PrepareMe()
        {
            RightToLeft = ProgramProperties.ProgramRightToLeft;
            foreach (ToolStripItem Im in Items)
                Voids.PrepareForLanguage(Im);
        }
    }

    public class SbToolStrip : ToolStrip
    {
        public void PrepareMe()
        {
            foreach (ToolStripItem Im in Items)
            {
                if (Im is SbToolStripButton) ((SbToolStripButton)Im).PrepareMe();
                else Voids.PrepareForLanguage(Im);
            }
        }
    }

    /// <summary>
    /// A time of day (TimeValue keeps it as minutes).
    /// </summary>
    public class SbTimeBox : DateTimePicker
    {
        public SbTimeBox()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
        }
        public void PrepareMe()
        {
            RightToLeftLayout = RightToLeft == RightToLeft.Yes;
        }
    }

    /// <summary>
    /// A combo whose items carry a value beside their text: Value (and SelectedValue) give the
    /// selected item's value. The first item added is selected.
    /// </summary>
    public class SbComboBox : ComboBox
    {
        class ComboItem
        {
            public object Value;
            public string Text;
            public override string ToString() { return Text; }
        }

        public bool IsNeeded = false;

        public void AddItem(string Txt)
        {
            AddItem(Txt, Txt);
        }

        public void AddItem(object Vlu, string Txt)
        {
            ComboItem Im = new ComboItem();
            Im.Value = Vlu; Im.Text = Txt;
            Items.Add(Im);
            if (SelectedIndex < 0)
                SelectedIndex = 0;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get
            {
                if (SelectedItem is ComboItem) return ((ComboItem)SelectedItem).Value;
                return SelectedItem;
            }
            set
            {
                if (value == null) { SelectedIndex = -1; return; }
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i] is ComboItem && Equals(((ComboItem)Items[i]).Value, value))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        public new object SelectedValue
        {
            get { return Value; }
            set { Value = value; }
        }

        public bool IsReady()
        {
            return !IsNeeded || SelectedIndex > -1 || Text.Trim().Length > 0;
        }
    }

    public class SbTextBox : TextBox
    {
        /// <summary>
        /// A needed box must not be empty when FrmOKCancel accepts.
        /// </summary>
        public bool IsNeeded = true;

        public bool IsReady()
        {
            return !IsNeeded || Text.Trim().Length > 0;
        }
    }

    /// <summary>
    /// A text box that holds a number: Value reads the digits of its text.
    /// </summary>
    public class SpNumberBox : TextBox
    {
        public SpNumberBox()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = "0";
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Value
        {
            get { return Functions.Val(Text); }
            set { Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    // Fields bound to a registry value: KeyLocation is the key, DataSource the value's name
    // (ManagmentForm shows and saves them).

    // KeyType tells the key's registry hive.

    public class SpDataTextBox : SbTextBox
    {
        public string KeyLocation = "";
        public string DataSource = "";
        public SpKeyActivationType KeyType = SpKeyActivationType.NotSet;
    }

    public class SpDataNumberBox : SpNumberBox
    {
        public string KeyLocation = "";
        public string DataSource = "";
        public SpKeyActivationType KeyType = SpKeyActivationType.NotSet;
    }

    public class SpDataCheckBox : SbCheckBox
    {
        public string KeyLocation = "";
        public string DataSource = "";
        public SpKeyActivationType KeyType = SpKeyActivationType.NotSet;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte Value
        {
            get { return (byte)(Checked ? 1 : 0); }
            set { Checked = value > 0; }
        }
    }

    /// <summary>
    /// A data grid that numbers its rows.
    /// </summary>
    public class SpViewGrid : ResultGrid
    {
        public bool ColumnExist(string ClName)
        {
            return Columns.Contains(ClName);
        }
    }

    /// <summary>
    /// A group box with a check box in its caption; Checked enables its controls.
    /// </summary>
    public class CheckGroupBox : GroupBox
    {
        private CheckBox Chk;

        public CheckGroupBox()
        {
            Chk = new CheckBox();
            Chk.AutoSize = true;
            Chk.CheckedChanged += Chk_CheckedChanged;
            Controls.Add(Chk);
            SetCheckboxLocation();
        }

        public bool Checked
        {
            get { return Chk.Checked; }
            set { Chk.Checked = value; Chk_CheckedChanged(null, null); }
        }

        public override string Text
        {
            get { return Chk == null ? base.Text : Chk.Text; }
            set { if (Chk == null) base.Text = value; else Chk.Text = value; }
        }

        private void Chk_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control Cr in Controls)
                if (Cr != Chk) Cr.Enabled = Chk.Checked;
        }

        public void SetCheckboxLocation()
        {
            Chk.Location = RightToLeft == RightToLeft.Yes ? new Point(Width - Chk.Width - 10, 0) : new Point(10, 0);
        }
    }

    public class TransparentPictureBox : PictureBox
    {
        public TransparentPictureBox()
        {
            BackColor = Color.Transparent;
            SizeMode = PictureBoxSizeMode.Zoom;
        }
    }
}
