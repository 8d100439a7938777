/*
 * A modal dialog that lets the user pick an installed printer, a paper size for that printer and a
 * page range, then returns them as a keyed collection. ShowMe stores the caller's default printer
 * and page, sets the numeric limits from the row count and opens the dialog. On load the printer
 * combo is filled, and selecting a printer rebuilds the paper list. On accept, the printer text,
 * paper text and range string are packed into results. ShowMe must set the defaults before the
 * dialog shows, because the load-time handlers read them.
 */
using System;

namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
	public class JsPrintPrepview : Controls.Forms.FormOKCancel
    {
        #region Pärivate variables
        /// <summary>
        /// Paper kind parsed from the default page. The value -1 means none, so the paper list
        /// falls back to the first entry whose name contains "A4". It is reset after the first
        /// paper rebuild, so later printer changes use that fallback.
        /// </summary>
        private int rowIndexBeforeSet = -1;
        private string DefPrinter = "";
        private string DefPage = "";
        private int printerIndex = 0;
        private int rowsCount = 0;
        /// <summary>
        /// Stays null unless the Accepted handler ran, so ShowMe returns null when the dialog is
        /// not accepted.
        /// </summary>
        private Classes.StringAndObjectCollection results = null;
        /// <summary>
        /// Re-entry guard so that checking one radio button, which unchecks another, does not rerun
        /// the handler body.
        /// </summary>
        private bool FlagNumeric = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Controls
        private Controls.EnterDataDalratra.XtrDataCombo cmbPaper;
        private Controls.EnterDataDalratra.XtrDataCombo cmbPrinter;
        private Controls.EnterDataXtra.XtrRadioButton rb1;
        private Controls.EnterDataXtra.XtrRadioButton rb2;
        private Controls.EnterDataXtra.XtrRadioButton rb3;
        private Controls.EnterDataDalratra.XtrNumeric numFrom;
        private Controls.EnterDataDalratra.XtrNumeric numTo;
        private Controls.EnterDataDalratra.XtrDataText txtRange;

        #endregion

        #region Constructor and destructor
		public JsPrintPrepview()
		{
			InitializeComponent();
		}

        protected override void Dispose( bool disposing )
		{
            if( disposing && components != null )
			{
                components.Dispose();
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Control definition
        private void InitializeComponent()
        {
            this.cmbPaper = new Controls.EnterDataDalratra.XtrDataCombo();
            this.cmbPrinter = new Controls.EnterDataDalratra.XtrDataCombo();
            this.rb1 = new Controls.EnterDataXtra.XtrRadioButton();
            this.rb2 = new Controls.EnterDataXtra.XtrRadioButton();
            this.rb3 = new Controls.EnterDataXtra.XtrRadioButton();
            this.numFrom = new Controls.EnterDataDalratra.XtrNumeric();
            this.numTo = new Controls.EnterDataDalratra.XtrNumeric();
            this.txtRange = new Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTo)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.ClearOnNew = false;
            this.cmbPrinter.DataValue = "";
            this.cmbPrinter.DefaultValue = null;
            this.cmbPrinter.DisplayMemberIsTerm = false;
            this.cmbPrinter.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbPrinter.FormattingEnabled = false;
            this.cmbPrinter.ImageList = null;
            this.cmbPrinter.MainMessageBoardItem = "";
            this.cmbPrinter.IsMatchField = false;
            this.cmbPrinter.Guid = "";
            this.cmbPrinter.IsNeeded = false;
            this.cmbPrinter.LabelText = "";
            this.cmbPrinter.LabelWord = "cmbPrinter";
            this.cmbPrinter.Location = new System.Drawing.Point(10, 9);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.OrderField = "SystemOrder";
            this.cmbPrinter.ReserveWord = "";
            this.cmbPrinter.SaveInField = "";
            this.cmbPrinter.SearchCondition = "";
            this.cmbPrinter.Size = new System.Drawing.Size(330, 21);
            this.cmbPrinter.Sorted = false;
            this.cmbPrinter.SourceStatement = "";
            this.cmbPrinter.TabIndex = 9;
            this.cmbPrinter.TextWidth = 224;
            this.cmbPrinter.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cmbPrinter.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            this.cmbPrinter.Word = "cmbPrinter";
            this.cmbPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbPrinter_SelectedIndexChanged);
            // 
            // cmbPaper
            // 
            this.cmbPaper.ClearOnNew = false;
            this.cmbPaper.DataValue = null;
            this.cmbPaper.DefaultValue = null;
            this.cmbPaper.DisplayMemberIsTerm = false;
            this.cmbPaper.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbPaper.FormattingEnabled = false;
            this.cmbPaper.IsForBigNumbers = false;
            this.cmbPaper.ImageList = null;
            this.cmbPaper.MainMessageBoardItem = "";
            this.cmbPaper.IsMatchField = false;
            this.cmbPaper.Guid = "";
            this.cmbPaper.IsNeeded = false;
            this.cmbPaper.LabelText = "";
            this.cmbPaper.LabelWord = "cmbPrinter";
            this.cmbPaper.Location = new System.Drawing.Point(10, 39);
            this.cmbPaper.Name = "cmbPaper";
            this.cmbPaper.OrderField = "SystemOrder";
            this.cmbPaper.ReserveWord = "";
            this.cmbPaper.SaveInField = "";
            this.cmbPaper.SearchCondition = "";
            this.cmbPaper.Size = new System.Drawing.Size(330, 21);
            this.cmbPaper.Sorted = false;
            this.cmbPaper.SourceStatement = "";
            this.cmbPaper.TabIndex = 10;
            this.cmbPaper.TextWidth = 224;
            this.cmbPaper.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cmbPaper.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cmbPaper.Word = "cmbPrinter";
            // 
            // rb1
            // 
            this.rb1.Checked = true;
            this.rb1.Guid = "";
            this.rb1.Location = new System.Drawing.Point(13, 83);
            this.rb1.MyControl = null;
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(127, 23);
            this.rb1.TabIndex = 11;
            this.rb1.Text = "rb1";
            this.rb1.Word = "rb1";
            this.rb1.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb2
            // 
            this.rb2.Guid = "";
            this.rb2.Location = new System.Drawing.Point(13, 125);
            this.rb2.MyControl = null;
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(51, 21);
            this.rb2.TabIndex = 12;
            this.rb2.Text = "lblFrom";
            this.rb2.Word = "lblFrom";
            this.rb2.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb3
            // 
            this.rb3.Guid = "";
            this.rb3.Location = new System.Drawing.Point(13, 166);
            this.rb3.MyControl = null;
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(127, 21);
            this.rb3.TabIndex = 13;
            this.rb3.Text = "rb3";
            this.rb3.Word = "rb3";
            this.rb3.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // numFrom
            // 
            this.numFrom.FontStyle = System.Drawing.FontStyle.Regular;
            this.numFrom.DefaultValue = null;
            this.numFrom.Enabled = false;
            this.numFrom.Guid = "";
            this.numFrom.Location = new System.Drawing.Point(74, 125);
            this.numFrom.Name = "numFrom";
            this.numFrom.Size = new System.Drawing.Size(75, 21);
            this.numFrom.TabIndex = 14;
            this.numFrom.Word = "";
            // 
            // numTo
            // 
            this.numTo.FontStyle = System.Drawing.FontStyle.Regular;
            this.numTo.DefaultValue = null;
            this.numTo.Enabled = false;
            this.numTo.Guid = "";
            this.numTo.LabelText = "  ";
            this.numTo.LabelWord = "numTo";
            this.numTo.Location = new System.Drawing.Point(166, 125);
            this.numTo.Name = "numTo";
            this.numTo.Size = new System.Drawing.Size(97, 21);
            this.numTo.TabIndex = 14;
            this.numTo.TextWidth = 58;
            this.numTo.Word = "numTo";
            // 
            // txtRange
            // 
            this.txtRange.CharsList = "";
            this.txtRange.ClearOnNew = true;
            this.txtRange.Enabled = false;
            this.txtRange.Guid = "";
            this.txtRange.IsNeeded = false;
            this.txtRange.IsUnique = false;
            this.txtRange.LabelText = "";
            this.txtRange.Location = new System.Drawing.Point(35, 193);
            this.txtRange.MaxLength = 256;
            this.txtRange.Name = "txtRange";
            this.txtRange.RelatedLabel = null;
            this.txtRange.ReserveWord = "";
            this.txtRange.SaveInField = "";
            this.txtRange.Size = new System.Drawing.Size(259, 21);
            this.txtRange.TabIndex = 15;
            this.txtRange.TextWidth = 253;
            this.txtRange.ValueEquation = "";
            this.txtRange.Word = "";
            this.txtRange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRange_KeyPress);
            // 
            // JsPrintPrepview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 273);
            this.Controls.Add(this.txtRange);
            this.Controls.Add(this.numTo);
            this.Controls.Add(this.numFrom);
            this.Controls.Add(this.rb3);
            this.Controls.Add(this.rb2);
            this.Controls.Add(this.rb1);
            this.Controls.Add(this.cmbPaper);
            this.Controls.Add(this.cmbPrinter);
            this.Font = new System.Drawing.Font("Times New Roman", 8.5F);
            this.Name = "JsPrintPrepview";
            this.Text = "txtRange";
            this.Word = "txtRange";
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.JsPrintPrepview_Accepted);
            this.FormLoaded += new System.EventHandler(this.JsPrintPrepview_FormLoaded);
            this.Controls.SetChildIndex(this.cmbPrinter, 0);
            this.Controls.SetChildIndex(this.cmbPaper, 0);
            this.Controls.SetChildIndex(this.rb1, 0);
            this.Controls.SetChildIndex(this.rb2, 0);
            this.Controls.SetChildIndex(this.rb3, 0);
            this.Controls.SetChildIndex(this.numFrom, 0);
            this.Controls.SetChildIndex(this.numTo, 0);
            this.Controls.SetChildIndex(this.txtRange, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Events
        /// <summary>
        /// Rebuilds the paper list for the selected printer, storing each paper's RawKind as the
        /// item value. The selected index is the entry whose RawKind equals the requested default,
        /// or else the first entry named with "A4", or else 0. For example, a default page of "9"
        /// selects the entry with RawKind 9.
        /// </summary>
        private void cmbPrinter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string aa = "";
            int select_index = 0;
            bool flag_search_size = true;
            System.Drawing.Printing.PrinterSettings settings =
                new System.Drawing.Printing.PrinterSettings();
            settings.PrinterName = (string)cmbPrinter.Value;
            cmbPaper.Items.Clear();
            foreach (System.Drawing.Printing.PaperSize paper in settings.PaperSizes)
            {
                aa = paper.PaperName;
                if (rowIndexBeforeSet > -1)
                {
                    if (rowIndexBeforeSet == paper.RawKind)
                    {
                        select_index = cmbPaper.Items.Count;
                        flag_search_size = false;
                    }
                }
                else
                {
                    if (flag_search_size && aa.IndexOf("A4") > -1)
                    {
                        select_index = cmbPaper.Items.Count;
                        flag_search_size = false;
                    }
                }
                cmbPaper.AddItem(paper.RawKind, aa, null);
            }
            // Clears the default so it applies to the first printer selection only.
            rowIndexBeforeSet = -1;
            if(cmbPaper.Items.Count > 0)cmbPaper.SelectedIndex = select_index;
        }
        /// <summary>
        /// Setting the values 
        /// </summary>
        /// <param name="_DefPrinter"></param>
        /// <param name="_DefPage"></param>
        /// <param name="_RwsCount"></param>
        public Classes.StringAndObjectCollection ShowMe(
            string _DefPrinter,
            string _DefPage,
            int _RwsCount)
        {
            DefPrinter = _DefPrinter;
            DefPage = _DefPage;
            // Non-numeric page text gives -1, which leads to the A4 fallback.
            if (!int.TryParse(DefPage, out rowIndexBeforeSet)) rowIndexBeforeSet = -1;
            rowsCount = _RwsCount;
            Controls.EnterDataDalratra.XtrNumeric _contr =
                numTo;
            numFrom.MaxValue = rowsCount;
            _contr.MaxValue = rowsCount;
            _contr.Value = rowsCount;
            // With zero rows, From keeps its default value and both maximums are 0.
            if(rowsCount > 0) numFrom.Value = 1;
            // Blocks until the dialog closes; results is filled only by the Accepted handler.
            ShowMeAsDialog();
            return results;
        }
        private void JsPrintPrepview_Accepted(object sender, System.ComponentModel.CancelEventArgs e)
        {
            results = new Classes.StringAndObjectCollection();
            results["Printer"] = cmbPrinter.Text;
            results["Size"] = cmbPaper.Text;
            results["PrintRange"] = GetPrintRange();
        }

        private void JsPrintPrepview_FormLoaded(object sender, System.EventArgs e)
        {
            try
            {
                foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    // The trimmed name is compared exactly. With no match, printerIndex stays 0,
                    // so the first printer is chosen.
                    if (printer.Trim() == DefPrinter)
                        printerIndex = cmbPrinter.Items.Count;
                    cmbPrinter.Items.Add(printer);
                }
            }
            catch { }
            // Setting the index fires cmbPrinter_SelectedIndexChanged, which fills the paper
            // combo.
            if(cmbPrinter.Items.Count > 0)
                cmbPrinter.SelectedIndex = printerIndex;
        }

        private void rb_CheckedChanged(object sender, System.EventArgs e)
        {
            if (FlagNumeric) return;
            FlagNumeric = true;
            // The From and To boxes are enabled only for the second option, and the text range
            // only for the third.
            numTo.Enabled =
                numFrom.Enabled =
                rb2.Checked;
            txtRange.Enabled = rb3.Checked;
            FlagNumeric = false;
        }

        private string GetPrintRange()
        {
            string results = "";
            if (rb2.Checked)
            {
                // For example, From 2 and To 5 give "2;3;4;5". Invalid bounds, or the first
                // option, give an empty string.
                if (numFrom.Value >= 1 &&
                    numTo.Value >= numFrom.Value)
                {
                    for (int i = (int)numFrom.Value; 
                        i <= (int)numTo.Value; i++)
                    {
                        if (!Classes.Functions.NoText(results))
                            results += ";";
                        results += i.ToString();
                    }
                }
            }
            else if (rb3.Checked)
            {
                results = txtRange.Text;
            }
            return results;
        }

        /// <summary>
        /// Only the listed character codes pass through. Any other key is replaced with the null
        /// character.
        /// </summary>
        private void txtRange_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)0x08:
                case (char)0x2C:
                case (char)0x30:
                case (char)0x31:
                case (char)0x32:
                case (char)0x33:
                case (char)0x34:
                case (char)0x35:
                case (char)0x36:
                case (char)0x37:
                case (char)0x38:
                case (char)0x39:
                case (char)0x3B:
                    break;
                default:
                    e.KeyChar = '\0';
                    break;
            }

        }
        #endregion 
    }
}
