/*
 * A data-entry form for one record type: name, English name, notes, a period number and a
 * payment-type combo, each tied to a field through SaveInField. Once the base form raises
 * FormLoaded, OkCancelButtons1_Load fills the payment-type list from a refreshed table.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;

#endregion

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// شاشة الادخال
    /// </summary>
    public class FrmPaymentsTimes : FormDataEntry
    {
        private IContainer components = null;
        private EnterTextData txtEName;
        private EnterTextData txtName;
        private EnterTextData txtNotes;
        private EnterComboData comPaymentType;
        private EnterNumberData numPeriod;

        public FrmPaymentsTimes()
        {
            InitializeComponent();
        }

        private void FrmPaymentsTimes_Load(object c, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on FormLoaded, not on the empty Load handler. It adds a string column to the
        /// fetched table and fills it row by row with Translator.Term of another column. The combo
        /// then shows the translated text while its value stays the key column.
        /// </summary>
        private void OkCancelButtons1_Load(object c, EventArgs e)
        {
            //// Get DataTable
            var PaymentType = Functions.GetTable(Localization.StringTable.GetString2(233178), DataAccessingType.Refresh);

            PaymentType.Columns.Add(Localization.StringTable.GetString2(174788), typeof(string));

            foreach (DataRow q in PaymentType.Rows)
                q[Localization.StringTable.GetString2(174788)] = Translator.Term(q[Localization.StringTable.GetString2(233246)].ToString());

            // The key column set as ValueMember is the same name used for the form's GuideField.
            comPaymentType.ValueMember = Localization.StringTable.GetString2(5704);
            comPaymentType.DisplayMember = Localization.StringTable.GetString2(174788);
            comPaymentType.DataSource = PaymentType;
        } // Form Load

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            txtName = new EnterTextData();
            txtEName = new EnterTextData();
            txtNotes = new EnterTextData();
            numPeriod = new EnterNumberData();
            comPaymentType = new EnterComboData();
            obdavoPanel1.SuspendLayout();
            ((ISupportInitialize)Errp).BeginInit();
            SuspendLayout();
            //
            // obdavoPanel1
            //
            obdavoPanel1.Controls.Add(comPaymentType);
            obdavoPanel1.Controls.Add(numPeriod);
            obdavoPanel1.Controls.Add(txtNotes);
            obdavoPanel1.Controls.Add(txtEName);
            obdavoPanel1.Controls.Add(txtName);
            obdavoPanel1.Controls.SetChildIndex(txtName, 0);
            obdavoPanel1.Controls.SetChildIndex(addButton, 0);
            obdavoPanel1.Controls.SetChildIndex(MySec, 0);
            obdavoPanel1.Controls.SetChildIndex(txtEName, 0);
            obdavoPanel1.Controls.SetChildIndex(txtNotes, 0);
            obdavoPanel1.Controls.SetChildIndex(numPeriod, 0);
            obdavoPanel1.Controls.SetChildIndex(comPaymentType, 0);
            //
            // txtName
            //
            txtName.CaptionLenght = 18;
            txtName.CaptionWidth = 125;
            txtName.HeaderText = Localization.StringTable.GetString2(233266);
            txtName.IsNeeded = true;
            txtName.IsUnique = true;
            txtName.Language = Localization.StringTable.GetString2(233342);
            txtName.Location = new Point(10, 46);
            txtName.MinimumSize = new Size(100, 21);
            txtName.Name = Localization.StringTable.GetString2(215796);
            txtName.PassChar = '\0';
            txtName.SaveInField = Localization.StringTable.GetString2(233384);
            txtName.Size = new Size(295, 21);
            txtName.TabIndex = 12;
            txtName.Text = Localization.StringTable.GetString2(215796);
            txtName.TextEditorWidth = 289;
            txtName.Value = Localization.StringTable.GetString2(215796);
            txtName.Word = Localization.StringTable.GetString2(19210);
            //
            // txtEName
            //
            txtEName.CaptionLenght = 18;
            txtEName.CaptionWidth = 125;
            txtEName.HeaderText = Localization.StringTable.GetString2(233404);
            txtEName.IsNeeded = false;
            txtEName.IsUnique = true;
            txtEName.Language = Localization.StringTable.GetString2(233342);
            txtEName.Location = new Point(10, 81);
            txtEName.MinimumSize = new Size(100, 21);
            txtEName.Name = Localization.StringTable.GetString2(156646);
            txtEName.PassChar = '\0';
            txtEName.SaveInField = Localization.StringTable.GetString2(233480);
            txtEName.Size = new Size(295, 21);
            txtEName.TabIndex = 13;
            txtEName.Text = Localization.StringTable.GetString2(156646);
            txtEName.TextEditorWidth = 289;
            txtEName.Value = Localization.StringTable.GetString2(156646);
            txtEName.Word = Localization.StringTable.GetString2(19254);
            //
            // txtNotes
            //
            txtNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtNotes.CaptionLenght = 18;
            txtNotes.CaptionWidth = 125;
            txtNotes.HeaderText = Localization.StringTable.GetString2(233510);
            txtNotes.IsNeeded = false;
            txtNotes.IsUnique = false;
            txtNotes.Language = Localization.StringTable.GetString2(171806);
            txtNotes.Location = new Point(10, 166);
            txtNotes.MaximumSize = new Size(566, 60);
            txtNotes.MinimumSize = new Size(100, 21);
            txtNotes.Multiline = true;
            txtNotes.Name = Localization.StringTable.GetString2(32314);
            txtNotes.PassChar = '\0';
            txtNotes.SaveInField = Localization.StringTable.GetString2(13206);
            txtNotes.Size = new Size(432, 60);
            txtNotes.TabIndex = 14;
            txtNotes.TextEditorWidth = 315;
            txtNotes.Value = "";
            txtNotes.Word = Localization.StringTable.GetString2(13206);
            //
            // numPeriod
            //
            numPeriod.AllowPart = false;
            numPeriod.AutoNumber = false;
            numPeriod.CaptionLenght = 18;
            numPeriod.CaptionWidth = 125;
            numPeriod.ClearOnNew = false;
            numPeriod.Formatetype = IFormatetype.Custom;
            numPeriod.HeaderText = Localization.StringTable.GetString2(233586);
            numPeriod.IsNeeded = true;
            numPeriod.IsUnique = false;
            numPeriod.Language = Localization.StringTable.GetString2(171806);
            numPeriod.Location = new Point(75, 122);
            numPeriod.MinimumSize = new Size(100, 21);
            numPeriod.Name = Localization.StringTable.GetString2(233662);
            numPeriod.Number = 0d;
            numPeriod.NumberCustomFormat = Localization.StringTable.GetString2(10162);
            numPeriod.PassChar = '\0';
            numPeriod.ReserveWord = "";
            numPeriod.SaveInField = Localization.StringTable.GetString2(233698);
            numPeriod.Size = new Size(199, 21);
            numPeriod.TabIndex = 15;
            numPeriod.TextAlign = HorizontalAlignment.Center;
            numPeriod.TextEditorWidth = 193;
            numPeriod.Value = "";
            numPeriod.Word = Localization.StringTable.GetString2(144908);
            //
            // comPaymentType
            //
            comPaymentType.DrawMode = DrawMode.Normal;
            comPaymentType.EnableAdd = false;
            comPaymentType.EnableEdit = false;
            comPaymentType.EntryForm = null;
            comPaymentType.ExtraFilter = "";
            comPaymentType.FastSearch = false;
            comPaymentType.HeaderText = Localization.StringTable.GetString2(233714);
            comPaymentType.IsNeeded = false;
            comPaymentType.Language = "";
            comPaymentType.LoadFromTable = "";
            comPaymentType.Location = new Point(283, 122);
            comPaymentType.MinimumSize = new Size(150, 21);
            comPaymentType.Name = Localization.StringTable.GetString2(233790);
            comPaymentType.SaveInField = Localization.StringTable.GetString2(8296);
            comPaymentType.Size = new Size(150, 21);
            comPaymentType.Sorted = false;
            comPaymentType.TabIndex = 16;
            comPaymentType.TermValueMember = "";
            comPaymentType.ValueText = "";
            comPaymentType.ValueType = ComboValueType.ValueMember;
            comPaymentType.Word = "";
            //
            // FrmPaymentsTimes
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(451, 293);
            GuideField = Localization.StringTable.GetString2(5704);
            MyDataSource = Localization.StringTable.GetString2(233804);
            Name = Localization.StringTable.GetString2(233820);
            Text = Localization.StringTable.GetString2(233820);
            Word = Localization.StringTable.GetString2(233856);
            Load += new EventHandler(FrmPaymentsTimes_Load);
            FormLoaded += new EventHandler(OkCancelButtons1_Load);
            Controls.SetChildIndex(obdavoPanel1, 0);
            obdavoPanel1.ResumeLayout(false);
            obdavoPanel1.PerformLayout();
            ((ISupportInitialize)Errp).EndInit();
            ResumeLayout(false);
        }
    }
}
