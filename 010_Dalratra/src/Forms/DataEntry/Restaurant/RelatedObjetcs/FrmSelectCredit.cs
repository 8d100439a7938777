/*
 * Shows a modal picker for a credit payment. On load it builds one button per credit pay type read
 * from ResPayTypes, a button click fills the owner field, and a change of owner looks up and fills
 * the type field. ShowMe creates a fresh result collection before showing the dialog. Accepting
 * the dialog copies each data field's value into that collection under the field's SaveInField
 * key. Cancelling returns the collection with no keys.
 */
using System;
using System.Text;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    public class FrmSelectCredit : FormOKCancel
    {
        private FormExtraEvents FormExtEvents;

        /// <summary>
        /// Stays null until ShowMe runs, and SaveResult writes into it, so the dialog has to be
        /// opened through ShowMe.
        /// </summary>
        private StringAndObjectCollection Result = null;

        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup xtrButtonsGroup;
        private Dalratra.Controls.EnterDataXtra.NumberButtons numberButtons1;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumberAmount;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchDataCrediOwner;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchDataCrediType;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabelAffectAmount;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabelRials;

        public FrmSelectCredit()
        {
            Result = null;
            components = null;

            InitializeComponent();

            canRepositionButtons = false;
            System.Drawing.Font buttonsFont = new System.Drawing.Font(this.Font.FontFamily, 14);
            cancelButton.Font = buttonsFont;
            acceptButton.Font = buttonsFont;
            cancelButton.Size = new System.Drawing.Size(120, 49);
            acceptButton.Size = new System.Drawing.Size(120, 49);
            // Cancel moves 50 pixels left and 10 up, and accept is placed 10 pixels to its right.
            // For example, cancel at Left 300 puts accept at 300 + 120 + 10 = 430.
            cancelButton.Location = new System.Drawing.Point(cancelButton.Left - 50, cancelButton.Top - 10);
            acceptButton.Location = new System.Drawing.Point(cancelButton.Left + cancelButton.Width + 10, cancelButton.Top);
            // Type buttons span the group's width less 2 pixels, and each is 75 pixels high.
            xtrButtonsGroup.DefaultButtonSize = new System.Drawing.Size(xtrButtonsGroup.Width - 2, 75);
            FormExtEvents = new FormExtraEvents(this);
            FormExtEvents.AffectCurrentChanged();
            FormExtEvents.CurrentControlChanged += new EventHandler(FormExtEvents_CurrentControlChanged);
        }

        void FormExtEvents_CurrentControlChanged(object sender, EventArgs e)
        {
            // Whenever the current control changes, focus goes back to the amount field, so typed
            // input lands in the amount.
            xtrDataNumberAmount.Select();
        }

        public StringAndObjectCollection ShowMe()
        {
            // A new collection on each call, so reopening the dialog does not keep keys from an
            // earlier run.
            Result = new StringAndObjectCollection();
            ShowMeAsDialog();
            return Result;
        }

        private void SaveResult(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // These two fixed entries are written on every accept, before any field values are
            // added.
            Result["Show"] = true;
            Result["Result"] = 3;
            // Only direct children of the form are walked, so a field inside a container would not
            // be saved. Controls of other types, and fields whose Value is null, add no key.
            foreach (Control c in Controls)
            {
                object v = null;
                string savein = "";
                if (c is Dalratra.Controls.EnterDataXtra.XtrDataNumber)
                {
                    v = ((Dalratra.Controls.EnterDataXtra.XtrDataNumber)c).Value;
                    savein = ((Dalratra.Controls.EnterDataXtra.XtrDataNumber)c).SaveInField;
                }
                else if (c is Dalratra.Controls.EnterDataXtra.XtrSearchData)
                {
                    v = ((Dalratra.Controls.EnterDataXtra.XtrSearchData)c).Value;
                    savein = ((Dalratra.Controls.EnterDataXtra.XtrSearchData)c).SaveInField;
                }

                else if (c is Dalratra.Controls.EnterDataDalratra.XtrDataCombo)
                {
                    v = ((Dalratra.Controls.EnterDataDalratra.XtrDataCombo)c).Value;
                    savein = ((Dalratra.Controls.EnterDataDalratra.XtrDataCombo)c).SaveInField;
                }
                if (v != null) Result[savein] = v;

            }
        }

        private void FrmSelectCredit_Load(object sender, EventArgs e)
        {
            // Each row with IsCredit=1 becomes one button, captioned with TypeName and given
            // AutoNumber.
            TBReader reader = Functions.GetTBReader("SELECT * FROM ResPayTypes WHERE IsCredit=1", DataAccessingType.MainDB);
            while (reader.Read())
            {
                xtrButtonsGroup.AddButton(reader.GetString("TypeName"), reader.GetString("AutoNumber"), System.Drawing.Color.Empty).Click +=
                    new EventHandler(xtrDataTypeButton_Click);
            }
        }


        private void xtrDataTypeButton_Click(object sender, EventArgs e)
        {
            // Sets the owner field from the clicked button's Tag, converted to a string.
            xtrSearchDataCrediOwner.Value = Functions.CString(((Control)sender).Tag);
        }

        private void xtrSearchDataCrediOwner_ValueChanged(object sender, EventArgs e)
        {
            // An empty owner clears the type. Otherwise the type becomes the ShowSecondName of the
            // ResPayTypes row whose AutoNumber equals the owner value.
            if(Functions.NoText(xtrSearchDataCrediOwner.Value ))
                xtrSearchDataCrediType.Value = "";
            else
                xtrSearchDataCrediType.Value = Functions.GetString(string.Concat("SELECT ShowSecondName FROM ResPayTypes WHERE AutoNumber='", xtrSearchDataCrediOwner.Value, "'"), DataAccessingType.MainDB);
        }

        #region " Disposed "

        protected override void Dispose(bool disposing)
        {
            // components is left null by the constructor and never assigned in
            // InitializeComponent, so only the base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

        /// <summary>
        /// The data fields are added straight to the form's Controls here, which is what lets
        /// SaveResult find them. Their SaveInField values Pay_Amount, Pay_CrediType and
        /// Pay_CrediName become the result keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtrButtonsGroup = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup();
            this.numberButtons1 = new Dalratra.Controls.EnterDataXtra.NumberButtons();
            this.xtrDataNumberAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.xtrSearchDataCrediType = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.xtrSearchDataCrediOwner = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.obdavoLabelAffectAmount = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoLabelRials = new Dalratra.Controls.Ribbon.ObdavoLabel();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // xtrButtonsGroup
            // 
            this.xtrButtonsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrButtonsGroup.AutoSize = true;
            this.xtrButtonsGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xtrButtonsGroup.Location = new System.Drawing.Point(12, 12);
            this.xtrButtonsGroup.Name = "xtrButtonsGroup";
            this.xtrButtonsGroup.SaveValue = "";
            this.xtrButtonsGroup.Size = new System.Drawing.Size(190, 330);
            this.xtrButtonsGroup.TabIndex = 6;
            // 
            // numberButtons1
            // 
            this.numberButtons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numberButtons1.AutoSentKey = true;
            this.numberButtons1.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.numberButtons1.Location = new System.Drawing.Point(507, 12);
            this.numberButtons1.Name = "numberButtons1";
            this.numberButtons1.Size = new System.Drawing.Size(249, 335);
            this.numberButtons1.StyleColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.numberButtons1.StyleColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.numberButtons1.TabIndex = 7;
            this.numberButtons1.Text = "numberButtons1";
            // 
            // xtrDataNumberAmount
            // 
            this.xtrDataNumberAmount.AllowNegative = true;
            this.xtrDataNumberAmount.AllowPart = true;
            this.xtrDataNumberAmount.AutoNumber = false;
            this.xtrDataNumberAmount.CharsList = "";
            this.xtrDataNumberAmount.ClearOnNew = true;
            this.xtrDataNumberAmount.DefaultValue = ((double)(0));
            this.xtrDataNumberAmount.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.xtrDataNumberAmount.FormatCostom = "N0";
            this.xtrDataNumberAmount.FormatType = IFormatetype.Custom;
            this.xtrDataNumberAmount.IsNeeded = true;
            this.xtrDataNumberAmount.IsUnique = false;
            this.xtrDataNumberAmount.Location = new System.Drawing.Point(232, 247);
            this.xtrDataNumberAmount.MaxLength = 256;
            this.xtrDataNumberAmount.Name = "xtrDataNumberAmount";
            this.xtrDataNumberAmount.RelatedLabel = null;
            this.xtrDataNumberAmount.ReserveWord = "";
            this.xtrDataNumberAmount.SaveInField = "Pay_Amount";
            this.xtrDataNumberAmount.Size = new System.Drawing.Size(242, 32);
            this.xtrDataNumberAmount.TabIndex = 8;
            this.xtrDataNumberAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.xtrDataNumberAmount.TotalAmount = 236;
            this.xtrDataNumberAmount.Value = ((double)(0));
            this.xtrDataNumberAmount.ValueEquation = "";
            this.xtrDataNumberAmount.Word = "";
            // 
            // xtrSearchDataCrediType
            // 
            this.xtrSearchDataCrediType.ClearOnNew = true;
            this.xtrSearchDataCrediType.DefaultValue = "";
            this.xtrSearchDataCrediType.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.xtrSearchDataCrediType.IsNeeded = true;
            this.xtrSearchDataCrediType.IsUnique = false;
            this.xtrSearchDataCrediType.Location = new System.Drawing.Point(216, 157);
            this.xtrSearchDataCrediType.MaxLength = 256;
            this.xtrSearchDataCrediType.Name = "xtrSearchDataCrediType";
            this.xtrSearchDataCrediType.RelatedLabel = null;
            this.xtrSearchDataCrediType.SaveInField = "Pay_CrediType";
            this.xtrSearchDataCrediType.SearchAutoType = ICardType.Currency;
            this.xtrSearchDataCrediType.SearchCondition = "";
            this.xtrSearchDataCrediType.Size = new System.Drawing.Size(242, 32);
            this.xtrSearchDataCrediType.TabIndex = 9;
            this.xtrSearchDataCrediType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.xtrSearchDataCrediType.Value = "";
            this.xtrSearchDataCrediType.ValueEquation = "";
            this.xtrSearchDataCrediType.Word = "";
            // 
            // xtrSearchDataCrediOwner
            // 
            this.xtrSearchDataCrediOwner.ClearOnNew = true;
            this.xtrSearchDataCrediOwner.DefaultValue = "";
            this.xtrSearchDataCrediOwner.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.xtrSearchDataCrediOwner.IsNeeded = true;
            this.xtrSearchDataCrediOwner.IsUnique = false;
            this.xtrSearchDataCrediOwner.Location = new System.Drawing.Point(216, 62);
            this.xtrSearchDataCrediOwner.MaxLength = 256;
            this.xtrSearchDataCrediOwner.Name = "xtrSearchDataCrediOwner";
            this.xtrSearchDataCrediOwner.RelatedLabel = null;
            this.xtrSearchDataCrediOwner.SaveInField = "Pay_CrediName";
            this.xtrSearchDataCrediOwner.SearchAutoType = ICardType.CreditCards;
            this.xtrSearchDataCrediOwner.SearchCondition = "";
            this.xtrSearchDataCrediOwner.Size = new System.Drawing.Size(242, 32);
            this.xtrSearchDataCrediOwner.TabIndex = 9;
            this.xtrSearchDataCrediOwner.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.xtrSearchDataCrediOwner.Value = "";
            this.xtrSearchDataCrediOwner.ValueEquation = "";
            this.xtrSearchDataCrediOwner.Word = "";
            this.xtrSearchDataCrediOwner.ValueChanged += new System.EventHandler(this.xtrSearchDataCrediOwner_ValueChanged);
            // 
            // obdavoLabelAffectAmount
            // 
            this.obdavoLabelAffectAmount.AutoSize = false;
            this.obdavoLabelAffectAmount.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.obdavoLabelAffectAmount.Location = new System.Drawing.Point(216, 25);
            this.obdavoLabelAffectAmount.Name = "obdavoLabelAffectAmount";
            this.obdavoLabelAffectAmount.Size = new System.Drawing.Size(281, 32);
            this.obdavoLabelAffectAmount.TabIndex = 10;
            this.obdavoLabelAffectAmount.Text = "نوع کارت";
            this.obdavoLabelAffectAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabelAffectAmount.Word = "نوع کارت";
            // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.AutoSize = false;
            this.obdavoLabel1.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.obdavoLabel1.Location = new System.Drawing.Point(216, 125);
            this.obdavoLabel1.Name = "obdavoLabel1";
            this.obdavoLabel1.Size = new System.Drawing.Size(281, 32);
            this.obdavoLabel1.TabIndex = 10;
            this.obdavoLabel1.Text = "مالک کارت";
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel1.Word = "مالک کارت";
            // 
            // obdavoLabelRials
            // 
            this.obdavoLabelRials.AutoSize = false;
            this.obdavoLabelRials.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.obdavoLabelRials.Location = new System.Drawing.Point(232, 215);
            this.obdavoLabelRials.Name = "obdavoLabelRials";
            this.obdavoLabelRials.Size = new System.Drawing.Size(242, 32);
            this.obdavoLabelRials.TabIndex = 10;
            this.obdavoLabelRials.Text = "مبلغ پرداخت";
            this.obdavoLabelRials.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabelRials.Word = "مبلغ پرداخت";
            // 
            // FrmSelectCredit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 410);
            this.Controls.Add(this.obdavoLabelRials);
            this.Controls.Add(this.obdavoLabel1);
            this.Controls.Add(this.obdavoLabelAffectAmount);
            this.Controls.Add(this.xtrSearchDataCrediOwner);
            this.Controls.Add(this.xtrSearchDataCrediType);
            this.Controls.Add(this.xtrDataNumberAmount);
            this.Controls.Add(this.numberButtons1);
            this.Controls.Add(this.xtrButtonsGroup);
            this.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "توضیحات فاکتور";
            this.Text = "انتخاب بستانکار";
            this.Word = "امضاء تحویل گیرنده";
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.SaveResult);
            this.FormLoaded += new System.EventHandler(this.FrmSelectCredit_Load);
            this.Controls.SetChildIndex(this.xtrButtonsGroup, 0);
            this.Controls.SetChildIndex(this.numberButtons1, 0);
            this.Controls.SetChildIndex(this.xtrDataNumberAmount, 0);
            this.Controls.SetChildIndex(this.xtrSearchDataCrediType, 0);
            this.Controls.SetChildIndex(this.xtrSearchDataCrediOwner, 0);
            this.Controls.SetChildIndex(this.obdavoLabelAffectAmount, 0);
            this.Controls.SetChildIndex(this.obdavoLabel1, 0);
            this.Controls.SetChildIndex(this.obdavoLabelRials, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion

#endregion
    }
}
