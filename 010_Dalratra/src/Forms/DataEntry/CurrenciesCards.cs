/*
 * A currency record entry form built on the base data-entry form, whose fields are bound to table
 * columns through SaveInField. Editing either rate field rewrites the other from it via
 * Functions.Ratio(1, value), and a shared flag stops the two handlers from feeding back into each
 * other. Edits to the expected text or the cash balance text are mirrored into the labels of the
 * manual row. The record load and new-record events decide whether the rate fields can be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry
{
    public class CurrenciesCards : FormDataEntryDalratra
    {
        private IContainer m_Reports;
        private XtrDataText XtrCardExpected;
        private XtrDataText XtrCardName2;
        private XtrDataText XtrCardSymbol;
        private XtrDataText XtrCardCashBalance;
        private XtrDataText XtrCardPartName2;
        private XtrDataNumber XtrCardCurrencyRatio;
        private XtrDataNumber XtrManualExpected;
        private ObdavoLabel XtrManualCashBalance;
        private XtrDataNumber XtrCardCurrencyRatio2;
        private SecurityComboBox XtrSecurity;
        /// <summary>
        /// Set while one rate handler writes the other rate field, so the ValueChanged event that
        /// write raises returns at once instead of writing back.
        /// </summary>
        private bool m_bReCalculate;

        public CurrenciesCards()
        {
            InitializeComponent();
            // Dispose releases this container only when it is non-null.
            m_Reports = null;
            m_bReCalculate = false;
            BtnPrint.Visible = false;
            CopyHtmlMenuItem.Visible = PasteHtmlMenuItem.Visible = false;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_Reports != null)) m_Reports.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            XtrCardExpected = new XtrDataText();
            XtrCardPartName2 = new XtrDataText();
            XtrCardCashBalance = new XtrDataText();
            XtrCardSymbol = new XtrDataText();
            XtrCardName2 = new XtrDataText();
            XtrCardCurrencyRatio = new XtrDataNumber();
            XtrManualExpected = new XtrDataNumber();
            XtrManualCashBalance = new ObdavoLabel();
            XtrCardCurrencyRatio2 = new XtrDataNumber();
            XtrSecurity = new SecurityComboBox();
            ((ISupportInitialize)(Errp)).BeginInit();
            SuspendLayout();
            // BtnClose
            BtnClose.Location = new Point(466, 265);
            BtnClose.TabIndex = 13;
            // BtnDelete
            BtnDelete.Location = new Point(372, 265);
            BtnDelete.TabIndex = 12;
            // BtnUpdate
            BtnUpdate.Location = new Point(278, 265);
            BtnUpdate.TabIndex = 11;
            // BtnNew
            BtnNew.Location = new Point(184, 265);
            BtnNew.TabIndex = 10;
            // BtnInsert
            BtnInsert.Location = new Point(90, 265);
            BtnInsert.TabIndex = 9;
            // BtnPrint
            BtnPrint.Location = new Point(464, 232);
            BtnPrint.TabIndex = 14;
            // XtrCardExpected
            XtrCardExpected.ClearOnNew = true;
            XtrCardExpected.HelpText = StringTable.StringTable.GetString2(251414);
            XtrCardExpected.IsNeeded = true;
            XtrCardExpected.IsUnique = true;
            XtrCardExpected.LabelSeparator = StringTable.StringTable.GetString2(171806);
            XtrCardExpected.LabelText = StringTable.StringTable.GetString2(251490);
            XtrCardExpected.Location = new Point(10, 47);
            XtrCardExpected.MaxLength = 256;
            XtrCardExpected.MinimumSize = new Size(100, 21);
            XtrCardExpected.Name = StringTable.StringTable.GetString2(251520);
            XtrCardExpected.RelatedLabel = null;
            XtrCardExpected.ReserveWord = "";
            XtrCardExpected.SaveInField = StringTable.StringTable.GetString2(12672);
            XtrCardExpected.Size = new Size(250, 21);
            XtrCardExpected.TabIndex = 1;
            XtrCardExpected.TextWidth = 244;
            XtrCardExpected.ValueEquation = "";
            XtrCardExpected.Word = StringTable.StringTable.GetString2(251490);
            XtrCardExpected.ValueChanged += new EventHandler(XtrCardExpected_ValueChanged);
            // XtrCardPartName2
            XtrCardPartName2.ClearOnNew = true;
            XtrCardPartName2.HelpText = StringTable.StringTable.GetString2(251542);
            XtrCardPartName2.IsNeeded = false;
            XtrCardPartName2.IsUnique = false;
            XtrCardPartName2.LabelSeparator = StringTable.StringTable.GetString2(171806);
            XtrCardPartName2.LabelText = StringTable.StringTable.GetString2(251618);
            XtrCardPartName2.Location = new Point(279, 176);
            XtrCardPartName2.MaxLength = 256;
            XtrCardPartName2.MinimumSize = new Size(100, 21);
            XtrCardPartName2.Name = StringTable.StringTable.GetString2(156646);
            XtrCardPartName2.RelatedLabel = null;
            XtrCardPartName2.ReserveWord = "";
            XtrCardPartName2.SaveInField = StringTable.StringTable.GetString2(251652);
            XtrCardPartName2.Size = new Size(250, 21);
            XtrCardPartName2.TabIndex = 7;
            XtrCardPartName2.TextWidth = 244;
            XtrCardPartName2.ValueEquation = "";
            XtrCardPartName2.Word = StringTable.StringTable.GetString2(251618);
            // XtrCardCashBalance
            XtrCardCashBalance.ClearOnNew = true;
            XtrCardCashBalance.HelpText = StringTable.StringTable.GetString2(251682);
            XtrCardCashBalance.IsNeeded = true;
            XtrCardCashBalance.IsUnique = false;
            XtrCardCashBalance.LabelSeparator = StringTable.StringTable.GetString2(171806);
            XtrCardCashBalance.LabelText = StringTable.StringTable.GetString2(251758);
            XtrCardCashBalance.Location = new Point(10, 176);
            XtrCardCashBalance.MaxLength = 256;
            XtrCardCashBalance.MinimumSize = new Size(100, 21);
            XtrCardCashBalance.Name = StringTable.StringTable.GetString2(251798);
            XtrCardCashBalance.RelatedLabel = null;
            XtrCardCashBalance.ReserveWord = "";
            XtrCardCashBalance.SaveInField = StringTable.StringTable.GetString2(251820);
            XtrCardCashBalance.Size = new Size(250, 21);
            XtrCardCashBalance.TabIndex = 6;
            XtrCardCashBalance.TextWidth = 244;
            XtrCardCashBalance.ValueEquation = "";
            XtrCardCashBalance.Word = StringTable.StringTable.GetString2(251758);
            XtrCardCashBalance.ValueChanged += new EventHandler(XtrCardCashBalance_ValueChanged);
            // XtrCardSymbol
            XtrCardSymbol.ClearOnNew = true;
            XtrCardSymbol.HelpText = StringTable.StringTable.GetString2(251856);
            XtrCardSymbol.IsNeeded = false;
            XtrCardSymbol.IsUnique = true;
            XtrCardSymbol.LabelSeparator = StringTable.StringTable.GetString2(171806);
            XtrCardSymbol.LabelText = StringTable.StringTable.GetString2(30582);
            XtrCardSymbol.Location = new Point(10, 82);
            XtrCardSymbol.MaxLength = 256;
            XtrCardSymbol.MinimumSize = new Size(100, 21);
            XtrCardSymbol.Name = StringTable.StringTable.GetString2(112208);
            XtrCardSymbol.RelatedLabel = null;
            XtrCardSymbol.ReserveWord = "";
            XtrCardSymbol.SaveInField = StringTable.StringTable.GetString2(251932);
            XtrCardSymbol.Size = new Size(250, 21);
            XtrCardSymbol.TabIndex = 3;
            XtrCardSymbol.TextWidth = 244;
            XtrCardSymbol.ValueEquation = "";
            XtrCardSymbol.Word = StringTable.StringTable.GetString2(30582);
            // XtrCardName2
            XtrCardName2.ClearOnNew = true;
            XtrCardName2.HelpText = StringTable.StringTable.GetString2(251968);
            XtrCardName2.IsNeeded = false;
            XtrCardName2.IsUnique = true;
            XtrCardName2.LabelSeparator = StringTable.StringTable.GetString2(171806);
            XtrCardName2.LabelText = StringTable.StringTable.GetString2(19254);
            XtrCardName2.Location = new Point(279, 47);
            XtrCardName2.MaxLength = 256;
            XtrCardName2.MinimumSize = new Size(100, 21);
            XtrCardName2.Name = StringTable.StringTable.GetString2(173438);
            XtrCardName2.RelatedLabel = null;
            XtrCardName2.ReserveWord = "";
            XtrCardName2.SaveInField = StringTable.StringTable.GetString2(19232);
            XtrCardName2.Size = new Size(250, 21);
            XtrCardName2.TabIndex = 2;
            XtrCardName2.TextWidth = 244;
            XtrCardName2.ValueEquation = "";
            XtrCardName2.Word = StringTable.StringTable.GetString2(19254);
            // XtrCardCurrencyRatio
            XtrCardCurrencyRatio.AllowNegative = true;
            XtrCardCurrencyRatio.AllowPart = true;
            XtrCardCurrencyRatio.AutoNumber = false;
            XtrCardCurrencyRatio.ClearOnNew = true;
            XtrCardCurrencyRatio.DefaultValue = 0d;
            XtrCardCurrencyRatio.FormatCostom = StringTable.StringTable.GetString2(220178);
            XtrCardCurrencyRatio.FormatType = IFormatetype.Rate;
            XtrCardCurrencyRatio.HelpText = StringTable.StringTable.GetString2(252044);
            XtrCardCurrencyRatio.IsNeeded = true;
            XtrCardCurrencyRatio.IsUnique = false;
            XtrCardCurrencyRatio.LabelSeparator = StringTable.StringTable.GetString2(171806);
            XtrCardCurrencyRatio.LabelText = StringTable.StringTable.GetString2(31012);
            XtrCardCurrencyRatio.Location = new Point(10, 119);
            XtrCardCurrencyRatio.MaxLength = 256;
            XtrCardCurrencyRatio.MinimumSize = new Size(100, 21);
            XtrCardCurrencyRatio.Name = StringTable.StringTable.GetString2(31024);
            XtrCardCurrencyRatio.RelatedLabel = null;
            XtrCardCurrencyRatio.ReserveWord = "";
            XtrCardCurrencyRatio.SaveInField = StringTable.StringTable.GetString2(31012);
            XtrCardCurrencyRatio.Size = new Size(271, 21);
            XtrCardCurrencyRatio.TabIndex = 4;
            XtrCardCurrencyRatio.Text = StringTable.StringTable.GetString2(252120);
            XtrCardCurrencyRatio.TextAlign = HorizontalAlignment.Center;
            XtrCardCurrencyRatio.TextWidth = 265;
            XtrCardCurrencyRatio.Value = 1d;
            XtrCardCurrencyRatio.ValueEquation = "";
            XtrCardCurrencyRatio.Word = StringTable.StringTable.GetString2(31012);
            XtrCardCurrencyRatio.ValueChanged += new EventHandler(XtrCardCurrencyRatio_ValueChanged);
            // XtrManualExpected
            XtrManualExpected.AllowNegative = true;
            XtrManualExpected.AllowPart = false;
            XtrManualExpected.AutoNumber = false;
            XtrManualExpected.ClearOnNew = false;
            XtrManualExpected.DefaultValue = 0d;
            XtrManualExpected.FormatCostom = StringTable.StringTable.GetString2(220178);
            XtrManualExpected.FormatType = IFormatetype.Custom;
            XtrManualExpected.HelpText = StringTable.StringTable.GetString2(252140);
            XtrManualExpected.IsNeeded = true;
            XtrManualExpected.IsUnique = false;
            XtrManualExpected.LabelSeparator = StringTable.StringTable.GetString2(171806);
            XtrManualExpected.Location = new Point(31, 219);
            XtrManualExpected.MaxLength = 256;
            XtrManualExpected.MinimumSize = new Size(100, 21);
            XtrManualExpected.Name = StringTable.StringTable.GetString2(252216);
            XtrManualExpected.RelatedLabel = null;
            XtrManualExpected.ReserveWord = "";
            XtrManualExpected.SaveInField = StringTable.StringTable.GetString2(252234);
            XtrManualExpected.Size = new Size(250, 21);
            XtrManualExpected.TabIndex = 8;
            XtrManualExpected.Text = StringTable.StringTable.GetString2(252252);
            XtrManualExpected.TextAlign = HorizontalAlignment.Center;
            XtrManualExpected.TextWidth = 244;
            XtrManualExpected.Value = 100d;
            XtrManualExpected.ValueEquation = "";
            XtrManualExpected.Word = "";
            // XtrManualCashBalance
            XtrManualCashBalance.HelpText = StringTable.StringTable.GetString2(252268);
            XtrManualCashBalance.Location = new Point(292, 219);
            XtrManualCashBalance.Name = StringTable.StringTable.GetString2(252344);
            XtrManualCashBalance.Size = new Size(166, 21);
            XtrManualCashBalance.TabIndex = 19;
            XtrManualCashBalance.TextAlign = ContentAlignment.MiddleLeft;
            XtrManualCashBalance.Word = "";
            // XtrCardCurrencyRatio2
            XtrCardCurrencyRatio2.AllowNegative = true;
            XtrCardCurrencyRatio2.AllowPart = true;
            XtrCardCurrencyRatio2.AutoNumber = false;
            XtrCardCurrencyRatio2.ClearOnNew = true;
            XtrCardCurrencyRatio2.DefaultValue = 0d;
            XtrCardCurrencyRatio2.FormatCostom = StringTable.StringTable.GetString2(220178);
            XtrCardCurrencyRatio2.FormatType = IFormatetype.Rate;
            XtrCardCurrencyRatio2.HelpText = StringTable.StringTable.GetString2(252362);
            XtrCardCurrencyRatio2.IsNeeded = false;
            XtrCardCurrencyRatio2.IsUnique = false;
            XtrCardCurrencyRatio2.LabelSeparator = "";
            XtrCardCurrencyRatio2.LabelText = StringTable.StringTable.GetString2(185590);
            XtrCardCurrencyRatio2.Location = new Point(331, 119);
            XtrCardCurrencyRatio2.MaxLength = 256;
            XtrCardCurrencyRatio2.MinimumSize = new Size(100, 21);
            XtrCardCurrencyRatio2.Name = StringTable.StringTable.GetString2(252438);
            XtrCardCurrencyRatio2.RelatedLabel = null;
            XtrCardCurrencyRatio2.ReserveWord = "";
            XtrCardCurrencyRatio2.SaveInField = "";
            XtrCardCurrencyRatio2.Size = new Size(221, 21);
            XtrCardCurrencyRatio2.TabIndex = 5;
            XtrCardCurrencyRatio2.TabStop = false;
            XtrCardCurrencyRatio2.Text = StringTable.StringTable.GetString2(252120);
            XtrCardCurrencyRatio2.TextAlign = HorizontalAlignment.Center;
            XtrCardCurrencyRatio2.TextWidth = 215;
            XtrCardCurrencyRatio2.Value = 1d;
            XtrCardCurrencyRatio2.ValueEquation = "";
            XtrCardCurrencyRatio2.Word = StringTable.StringTable.GetString2(185590);
            XtrCardCurrencyRatio2.ValueChanged += new EventHandler(XtrCardCurrencyRatio2_ValueChanged);
            // XtrSecurity
            XtrSecurity.DrawMode = DrawMode.Normal;
            XtrSecurity.DropDownOnFocus = false;
            XtrSecurity.EnableFilter = false;
            XtrSecurity.FilterSource = null;
            XtrSecurity.FilterText = "";
            XtrSecurity.FormattingEnabled = false;
            XtrSecurity.HelpText = StringTable.StringTable.GetString2(252468);
            XtrSecurity.ItemHeight = 23;
            XtrSecurity.LabelSeparator = StringTable.StringTable.GetString2(171806);
            XtrSecurity.LabelText = StringTable.StringTable.GetString2(19754);
            XtrSecurity.Location = new Point(10, 12);
            XtrSecurity.Name = StringTable.StringTable.GetString2(31138);
            XtrSecurity.Size = new Size(261, 21);
            XtrSecurity.Sorted = false;
            XtrSecurity.TabIndex = 0;
            XtrSecurity.TabStop = false;
            XtrSecurity.TextWidth = 131;
            // CurrenciesCards
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(562, 295);
            Controls.Add(XtrSecurity);
            Controls.Add(XtrCardCurrencyRatio2);
            Controls.Add(XtrCardCurrencyRatio);
            Controls.Add(XtrManualCashBalance);
            Controls.Add(XtrCardName2);
            Controls.Add(XtrCardSymbol);
            Controls.Add(XtrCardCashBalance);
            Controls.Add(XtrCardPartName2);
            Controls.Add(XtrCardExpected);
            Controls.Add(XtrManualExpected);
            Name = StringTable.StringTable.GetString2(252544);
            SaveInTable = StringTable.StringTable.GetString2(180188);
            Text = StringTable.StringTable.GetString2(252578);
            Word = StringTable.StringTable.GetString2(252578);
            DataRecordNew += new EventHandler(Currencies_DataRecordNew);
            DataRecordLoaded += new EventHandler(Currencies_OnDataRecordLoaded);
            Controls.SetChildIndex(XtrManualExpected, 0);
            Controls.SetChildIndex(XtrCardExpected, 0);
            Controls.SetChildIndex(XtrCardPartName2, 0);
            Controls.SetChildIndex(XtrCardCashBalance, 0);
            Controls.SetChildIndex(XtrCardSymbol, 0);
            Controls.SetChildIndex(XtrCardName2, 0);
            Controls.SetChildIndex(XtrManualCashBalance, 0);
            Controls.SetChildIndex(XtrCardCurrencyRatio, 0);
            Controls.SetChildIndex(XtrCardCurrencyRatio2, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(XtrSecurity, 0);
            ((ISupportInitialize)(Errp)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

		private void XtrCardExpected_ValueChanged(object sender, EventArgs e)
		{
            ReCalculateEquation();
		}

        private void ReCalculateEquation()
        {
            // An empty source clears the target label so it never keeps text from an earlier
            // record; the suffix string is appended only when there is text.
            if (XtrCardExpected.Text.Length > 0)
                XtrManualExpected.LabelText = XtrCardExpected.Text + StringTable.StringTable.GetString2(8420);
            else XtrManualExpected.LabelText = "";
            if (XtrCardCashBalance.Text.Length > 0)
                XtrManualCashBalance.Text = XtrCardCashBalance.Text;
            else XtrManualCashBalance.Text = "";
        }

		private void XtrCardCashBalance_ValueChanged(object sender, EventArgs e)
		{
            ReCalculateEquation();
		}

        /// <summary>
        /// حدث التحميل
        /// </summary>
        private void Currencies_OnDataRecordLoaded(object sender, EventArgs e)
        {
            // The rate fields stay editable only when the loaded record is not the database's
            // default currency.
            XtrCardCurrencyRatio.Enabled = XtrCardCurrencyRatio2.Enabled =
                DatabaseProperties.DefaultCurrency != CurrentGuide;
        }

        private void Currencies_DataRecordNew(object sender, EventArgs e)
        {
            // A new record has nothing to compare with the default currency, so both rate fields
            // are unlocked.
            XtrCardCurrencyRatio.Enabled = XtrCardCurrencyRatio2.Enabled = true;
            XtrManualExpected.Enabled = true;
        }

        private void XtrCardCurrencyRatio2_ValueChanged(object sender, EventArgs e)
        {
            if (m_bReCalculate) return;
            m_bReCalculate = true;
            XtrCardCurrencyRatio.Value = Functions.Ratio(1, XtrCardCurrencyRatio2.Value);
            m_bReCalculate = false;
        }

        private void XtrCardCurrencyRatio_ValueChanged(object sender, EventArgs e)
        {
            if (m_bReCalculate) return;
            m_bReCalculate = true;
            ReCalculateEquation();
            // Only this rate handler refreshes the manual row labels; editing the second rate
            // field updates just the first rate.
            XtrCardCurrencyRatio2.Value = Functions.Ratio(1, XtrCardCurrencyRatio.Value);
            m_bReCalculate = false;
        }
    }
}
