/*
 * Builds a data-entry form with two text fields and three radio buttons, each linked through
 * MyControl to a group box holding one search field; all three radios save to the same field, with
 * checked values 34, 35 and 43. Closing the form reloads the workflows through DatabaseOperations.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Tools
{
    using StringTable = global::StringTable.StringTable;
    public class WorkflowsAdministration : FormDataEntryDalratra
    {
        /// <summary>
        /// The constructor sets this to null and nothing assigns it afterwards, so the null check
        /// in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private XtrDataText txtField1;
        private XtrDataText txtField2;
        private XtrRadioButton.XtrDataRadio rdoBillType;
        private XtrRadioButton.XtrDataRadio rdoBond;
        private XtrRadioButton.XtrDataRadio rdoTransfer;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpTransfer;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpBillType;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpBond;
        private XtrSearchData srchBillType;
        private XtrSearchData srchBond;
        private XtrSearchData srchTransfer;



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            txtField1 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            txtField2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            rdoBillType = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            grpBillType = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            srchBillType = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            rdoBond = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            grpBond = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            srchBond = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            rdoTransfer = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            grpTransfer = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            srchTransfer = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            grpBillType.SuspendLayout();
            grpBond.SuspendLayout();
            grpTransfer.SuspendLayout();
            SuspendLayout();
            // 
            // btnClose
            // 
            BtnClose.Location = new System.Drawing.Point(440, 265);
            // 
            // btnDelete
            // 
            BtnDelete.Location = new System.Drawing.Point(346, 265);
            // 
            // btnUpdate
            // 
            BtnUpdate.Location = new System.Drawing.Point(252, 265);
            // 
            // btnNew
            // 
            BtnNew.Location = new System.Drawing.Point(158, 265);
            // 
            // btnInsert
            // 
            BtnInsert.Location = new System.Drawing.Point(64, 265);
            // 
            // btnPrint
            // 
            BtnPrint.Location = new System.Drawing.Point(-34, 264);
            // 
            // txtField1
            // 
            txtField1.CharsList = "";
            txtField1.ClearOnNew = true;
            txtField1.Id = StringTable.GetString2(1067836);
            txtField1.IsNeeded = false;
            txtField1.IsUnique = false;
            txtField1.Label = StringTable.GetString2(32290);
            txtField1.LabelId = StringTable.GetString2(19210);
            txtField1.Location = new System.Drawing.Point(10, 10);
            txtField1.MaxLength = 256;
            txtField1.Name = StringTable.GetString2(46938);
            txtField1.RelatedLabel = null;
            txtField1.ReserveWord = "";
            txtField1.SaveInField = StringTable.GetString2(7012);
            txtField1.Size = new System.Drawing.Size(300, 21);
            txtField1.TabIndex = 4;
            txtField1.TypeValue = 231;
            txtField1.ValueEquation = "";
            txtField1.Word = StringTable.GetString2(19210);
            // 
            // txtField2
            // 
            txtField2.CharsList = "";
            txtField2.ClearOnNew = true;
            txtField2.Id = StringTable.GetString2(1067912);
            txtField2.IsNeeded = false;
            txtField2.IsUnique = false;
            txtField2.Label = StringTable.GetString2(32290);
            txtField2.LabelId = StringTable.GetString2(19254);
            txtField2.Location = new System.Drawing.Point(10, 40);
            txtField2.MaxLength = 256;
            txtField2.Name = StringTable.GetString2(58958);
            txtField2.RelatedLabel = null;
            txtField2.ReserveWord = "";
            txtField2.SaveInField = StringTable.GetString2(19232);
            txtField2.Size = new System.Drawing.Size(300, 21);
            txtField2.TabIndex = 5;
            txtField2.TypeValue = 231;
            txtField2.ValueEquation = "";
            txtField2.Word = StringTable.GetString2(19254);
            // 
            // rdoBillType
            // 
            rdoBillType.AutoLoadFromRecord = true;
            rdoBillType.CheckedValue = 34;
            rdoBillType.DefaultValue = true;
            rdoBillType.Id = StringTable.GetString2(1067988);
            rdoBillType.Location = new System.Drawing.Point(10, 70);
            rdoBillType.MyControl = grpBillType;
            rdoBillType.Name = StringTable.GetString2(76516);
            rdoBillType.SaveInField = StringTable.GetString2(739290);
            rdoBillType.Size = new System.Drawing.Size(125, 23);
            rdoBillType.TabIndex = 6;
            rdoBillType.Text = StringTable.GetString2(187588);
            rdoBillType.Word = StringTable.GetString2(187588);
            // 
            // grpBillType
            // 
            grpBillType.BackColor = System.Drawing.Color.Transparent;
            grpBillType.Controls.Add(srchBillType);
            grpBillType.Location = new System.Drawing.Point(140, 70);
            grpBillType.Name = StringTable.GetString2(187572);
            grpBillType.RelatedControl = null;
            grpBillType.ReplasmentLabel = StringTable.GetString2(441682);
            grpBillType.Size = new System.Drawing.Size(384, 163);
            grpBillType.TabIndex = 10;
            grpBillType.TabStop = false;
            grpBillType.Text = StringTable.GetString2(187588);
            grpBillType.UseTheControlAsColumn = false;
            grpBillType.Word = StringTable.GetString2(187588);
            // 
            // srchBillType
            // 
            srchBillType.ClearOnNew = true;
            srchBillType.DefaultValue = "";
            srchBillType.Id = StringTable.GetString2(1068064);
            srchBillType.IsNeeded = false;
            srchBillType.IsUnique = false;
            srchBillType.Label = StringTable.GetString2(49756);
            srchBillType.LabelId = StringTable.GetString2(187588);
            srchBillType.Location = new System.Drawing.Point(10, 20);
            srchBillType.MaxLength = 256;
            srchBillType.Name = StringTable.GetString2(55598);
            srchBillType.RelatedLabel = null;
            srchBillType.SaveInField = "BillType";
            srchBillType.SearchAutoType = ICardType.BillsTypes;
            srchBillType.SearchCondition = "";
            srchBillType.Size = new System.Drawing.Size(300, 21);
            srchBillType.TabIndex = 0;
            srchBillType.Text = StringTable.GetString2(8186);
            srchBillType.TypeValue = 183;
            srchBillType.Value = "";
            srchBillType.ValueEquation = "";
            srchBillType.Word = StringTable.GetString2(187588);
            // 
            // rdoBond
            // 
            rdoBond.AutoLoadFromRecord = true;
            rdoBond.CheckedValue = 35;
            rdoBond.DefaultValue = false;
            rdoBond.Id = StringTable.GetString2(1068140);
            rdoBond.Location = new System.Drawing.Point(10, 100);
            rdoBond.MyControl = grpBond;
            rdoBond.Name = StringTable.GetString2(154852);
            rdoBond.SaveInField = StringTable.GetString2(739290);
            rdoBond.Size = new System.Drawing.Size(125, 23);
            rdoBond.TabIndex = 6;
            rdoBond.Text = StringTable.GetString2(272272);
            rdoBond.Word = StringTable.GetString2(272272);
            // 
            // grpBond
            // 
            grpBond.BackColor = System.Drawing.Color.Transparent;
            grpBond.Controls.Add(srchBond);
            grpBond.Location = new System.Drawing.Point(140, 70);
            grpBond.Name = StringTable.GetString2(1068216);
            grpBond.RelatedControl = null;
            grpBond.ReplasmentLabel = StringTable.GetString2(441682);
            grpBond.Size = new System.Drawing.Size(384, 163);
            grpBond.TabIndex = 10;
            grpBond.TabStop = false;
            grpBond.Text = StringTable.GetString2(272272);
            grpBond.UseTheControlAsColumn = false;
            grpBond.Word = StringTable.GetString2(272272);
            // 
            // srchBond
            // 
            srchBond.ClearOnNew = true;
            srchBond.DefaultValue = "";
            srchBond.Id = StringTable.GetString2(1068232);
            srchBond.IsNeeded = false;
            srchBond.IsUnique = false;
            srchBond.Label = StringTable.GetString2(49756);
            srchBond.LabelId = StringTable.GetString2(272272);
            srchBond.Location = new System.Drawing.Point(10, 20);
            srchBond.MaxLength = 256;
            srchBond.Name = StringTable.GetString2(55454);
            srchBond.RelatedLabel = null;
            srchBond.SaveInField = StringTable.GetString2(299832);
            srchBond.SearchAutoType = ICardType.AllBonds;
            srchBond.SearchCondition = "";
            srchBond.Size = new System.Drawing.Size(300, 21);
            srchBond.TabIndex = 2;
            srchBond.Text = StringTable.GetString2(8186);
            srchBond.TypeValue = 183;
            srchBond.Value = "";
            srchBond.ValueEquation = "";
            srchBond.Word = StringTable.GetString2(272272);
            // 
            // rdoTransfer
            // 
            rdoTransfer.AutoLoadFromRecord = true;
            rdoTransfer.CheckedValue = 43;
            rdoTransfer.DefaultValue = false;
            rdoTransfer.Id = StringTable.GetString2(1068308);
            rdoTransfer.Location = new System.Drawing.Point(10, 130);
            rdoTransfer.MyControl = grpTransfer;
            rdoTransfer.Name = StringTable.GetString2(1068384);
            rdoTransfer.SaveInField = StringTable.GetString2(739290);
            rdoTransfer.Size = new System.Drawing.Size(125, 23);
            rdoTransfer.TabIndex = 6;
            rdoTransfer.Text = StringTable.GetString2(47662);
            rdoTransfer.Word = StringTable.GetString2(47662);
            // 
            // grpTransfer
            // 
            grpTransfer.BackColor = System.Drawing.Color.Transparent;
            grpTransfer.Controls.Add(srchTransfer);
            grpTransfer.Location = new System.Drawing.Point(140, 70);
            grpTransfer.Name = StringTable.GetString2(1068414);
            grpTransfer.RelatedControl = null;
            grpTransfer.ReplasmentLabel = StringTable.GetString2(441682);
            grpTransfer.Size = new System.Drawing.Size(384, 163);
            grpTransfer.TabIndex = 9;
            grpTransfer.TabStop = false;
            grpTransfer.Text = StringTable.GetString2(47662);
            grpTransfer.UseTheControlAsColumn = false;
            grpTransfer.Word = StringTable.GetString2(47662);
            // 
            // srchTransfer
            // 
            srchTransfer.ClearOnNew = true;
            srchTransfer.DefaultValue = "";
            srchTransfer.Id = StringTable.GetString2(1068448);
            srchTransfer.IsNeeded = false;
            srchTransfer.IsUnique = false;
            srchTransfer.Label = StringTable.GetString2(49756);
            srchTransfer.LabelId = StringTable.GetString2(47662);
            srchTransfer.Location = new System.Drawing.Point(10, 20);
            srchTransfer.MaxLength = 256;
            srchTransfer.Name = StringTable.GetString2(54888);
            srchTransfer.RelatedLabel = null;
            srchTransfer.SaveInField = StringTable.GetString2(962330);
            srchTransfer.SearchAutoType = ICardType.TransferWithEntry;
            srchTransfer.SearchCondition = "";
            srchTransfer.Size = new System.Drawing.Size(300, 21);
            srchTransfer.TabIndex = 3;
            srchTransfer.Text = StringTable.GetString2(8186);
            srchTransfer.TypeValue = 183;
            srchTransfer.Value = "";
            srchTransfer.ValueEquation = "";
            srchTransfer.Word = StringTable.GetString2(47662);
            // 
            // WorkflowsAdministration
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(536, 295);
            Controls.Add(rdoBond);
            Controls.Add(rdoTransfer);
            Controls.Add(rdoBillType);
            Controls.Add(txtField2);
            Controls.Add(txtField1);
            Controls.Add(grpTransfer);
            Controls.Add(grpBond);
            Controls.Add(grpBillType);
            Name = StringTable.GetString2(602490);
            SaveInTable = StringTable.GetString2(216182);
            Text = StringTable.GetString2(602568);
            Word = StringTable.GetString2(602568);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(WorkflowsAdministration_FormClosed);
            Controls.SetChildIndex(grpBillType, 0);
            Controls.SetChildIndex(grpBond, 0);
            Controls.SetChildIndex(grpTransfer, 0);
            Controls.SetChildIndex(txtField1, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(txtField2, 0);
            Controls.SetChildIndex(rdoBillType, 0);
            Controls.SetChildIndex(rdoTransfer, 0);
            Controls.SetChildIndex(rdoBond, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            grpBillType.ResumeLayout(false);
            grpBillType.PerformLayout();
            grpBond.ResumeLayout(false);
            grpBond.PerformLayout();
            grpTransfer.ResumeLayout(false);
            grpTransfer.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        public WorkflowsAdministration()
            : base()
        {
            components = null;
            InitializeComponent();
            // This runs after InitializeComponent, so the key is added once the controls exist.
            KeysToSave[StringTable.GetString2(14038)] = StringTable.GetString2(671738);
        }

        private void WorkflowsAdministration_FormClosed(object c, System.Windows.Forms.FormClosedEventArgs e)
        {
            // This runs on every close, whatever the reason, even when nothing was saved.
            Dalratra.Classes.DatabaseOperations.LoadWorkFlows();
        }
    }
}
