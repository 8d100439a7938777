/*
 * Runs a modal dialog where the user picks a form category and then a window in it, and hands the
 * choice back to the caller. ShowMe clears Result, sets the caption and shows the dialog. Load
 * fills the categories, report ones when ForReport is true and the others otherwise, and only then
 * attaches the change handler. Each category change rebuilds the second combo. The choose button
 * writes Result; cancel leaves it cleared.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.Sql;
using System.Data.SqlClient;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.EnterDataXtra;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Dalratra.Controls.EnterDataDalratra;
using static Dalratra.Classes.FormOperations;

namespace Dalratra.Forms.Tools.Messages {
    public class MsgSelectForm : XtrForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        string FormCap;

        #region Designer Code
        private XtrDataCombo cbFormCat;
        private ObdavoLabel obdavoLabel1;
        private PictureBox pictureBox1;
        private ObdavoCancelButton btnDontSave;
        private ObdavoOKButton BtnSave;
        private XtrDataCombo cbReports;
        private ObdavoLabel obdavoLabel2;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgSelectForm));
            this.cbFormCat = new XtrDataCombo();
            this.obdavoLabel1 = new ObdavoLabel();
            this.pictureBox1 = new PictureBox();
            this.btnDontSave = new ObdavoCancelButton();
            this.BtnSave = new ObdavoOKButton();
            this.cbReports = new XtrDataCombo();
            this.obdavoLabel2 = new ObdavoLabel();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            // 
            // cbFormCat
            // 
            this.cbFormCat.ClearOnNew = false;
            this.cbFormCat.DataValue = null;
            this.cbFormCat.DefaultValue = null;
            this.cbFormCat.DisplayMemberIsTerm = false;
            this.cbFormCat.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cbFormCat.Editable = false;
            this.cbFormCat.GetPercentWidthFromParent = false;
            this.cbFormCat.IsNeeded = false;
            this.cbFormCat.Location = new System.Drawing.Point(136, 37);
            this.cbFormCat.Name = "cbFormCat";
            this.cbFormCat.OrderField = "";
            this.cbFormCat.ReserveWord = "";
            this.cbFormCat.SaveInField = "";
            this.cbFormCat.SearchCondition = "";
            this.cbFormCat.Size = new System.Drawing.Size(350, 21);
            this.cbFormCat.SortOnNew = false;
            this.cbFormCat.SourceStatement = "";
            this.cbFormCat.TabIndex = 17;
            this.cbFormCat.ValueMemberIndex = 331;
            this.cbFormCat.ValueMemberType = XtrValueMemberType.Number;
            this.cbFormCat.ValueType = XtrComboValueType.ValueMember;
            this.cbFormCat.Word = "";

           // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.Location = new System.Drawing.Point(128, 17);
            this.obdavoLabel1.Name = "obdavoLabel1";
            this.obdavoLabel1.Size = new System.Drawing.Size(355, 18);
            this.obdavoLabel1.TabIndex = 14;
            this.obdavoLabel1.Text = "نوع التقرير";
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoLabel1.Word = "نوع التقرير";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(10, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(111, 133);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // btnDontSave
            // 
            this.btnDontSave.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnDontSave.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnDontSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDontSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDontSave.Location = new System.Drawing.Point(276, 111);
            this.btnDontSave.MyCommand = "";
            this.btnDontSave.Name = "btnDontSave";
            this.btnDontSave.Size = new System.Drawing.Size(112, 36);
            this.btnDontSave.StartLocation = new System.Drawing.Point(0, 0);
            this.btnDontSave.TabIndex = 12;
            this.btnDontSave.Text = "عدم الظهور";
            this.btnDontSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDontSave.Word = "عدم الظهور";
            this.btnDontSave.Click += new System.EventHandler(this.btnDontSave_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.BtnSave.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnSave.Location = new System.Drawing.Point(401, 111);
            this.BtnSave.MyCommand = "";
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(112, 36);
            this.BtnSave.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("BtnSave.Image"))))});
            this.BtnSave.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnSave.TabIndex = 11;
            this.BtnSave.Text = "إختيار";
            this.BtnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnSave.Word = "إختيار";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // cbReports
            // 
            this.cbReports.ClearOnNew = false;
            this.cbReports.DataValue = null;
            this.cbReports.DefaultValue = null;
            this.cbReports.DisplayMemberIsTerm = false;
            this.cbReports.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cbReports.Editable = false;
            this.cbReports.GetPercentWidthFromParent = false;
            this.cbReports.IsNeeded = false;
            this.cbReports.Location = new System.Drawing.Point(136, 83);
            this.cbReports.Name = "cbReports";
            this.cbReports.OrderField = "";
            this.cbReports.ReserveWord = "";
            this.cbReports.SaveInField = "";
            this.cbReports.SearchCondition = "";
            this.cbReports.Size = new System.Drawing.Size(350, 21);
            this.cbReports.SortOnNew = false;
            this.cbReports.SourceStatement = "";
            this.cbReports.TabIndex = 19;
            this.cbReports.ValueMemberIndex = 331;
            this.cbReports.ValueMemberType = XtrValueMemberType.String;
            this.cbReports.ValueType = XtrComboValueType.ValueMember;
            this.cbReports.Word = "";
            // 
            // obdavoLabel2
            // 
            this.obdavoLabel2.Location = new System.Drawing.Point(128, 63);
            this.obdavoLabel2.Name = "obdavoLabel2";
            this.obdavoLabel2.Size = new System.Drawing.Size(355, 18);
            this.obdavoLabel2.TabIndex = 18;
            this.obdavoLabel2.Text = "التقـرير";
            this.obdavoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoLabel2.Word = "التقـرير";
            // 
            // MsgSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 156);
            this.Controls.Add(this.cbReports);
            this.Controls.Add(this.obdavoLabel2);
            this.Controls.Add(this.cbFormCat);
            this.Controls.Add(this.obdavoLabel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnDontSave);
            this.Controls.Add(this.BtnSave);
            this.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.Text = "إختر التقرير";
            this.Load += new System.EventHandler(this.MsgSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public bool ForReport;

        /// <summary>
        /// Carries the two strings, the success flag and the category id back out of ShowMe.
        /// </summary>
        TowStringsIntBoolean Result;

        public MsgSelectForm() {
            components = null;
            ForReport = false;
            Result = new TowStringsIntBoolean("", "", false, 0);
            FormCap = "";

            InitializeComponent();
        }

        /// <summary>
        /// Result is reset first so a choice from an earlier showing of the same instance is not
        /// returned after a cancel.
        /// </summary>
        public TowStringsIntBoolean ShowMe(string FormCap) {
            Result = new TowStringsIntBoolean("", "", false, 0);
            this.FormCap = FormCap;
            ShowMeAsDialog();
            return Result;
        }

        private void cbFormCat_SelectedValueChanged(object c, EventArgs e) {
            int CatID = GetCatID();
            cbReports.Items.Clear();
            // Index 0 is always this placeholder with a null value, which BtnSave_Click refuses.
            cbReports.AddItem(null, "تقرير جديد");
            foreach (TowStringsAndObject Tow in StaticForms.GetWindowsOfType(CatID))
                cbReports.AddItem(Tow.Value1, Tow.Value2, null);
            cbReports.SelectedIndex = 0;
        }

        int GetCatID() { return Functions.CInt(cbFormCat.Value); }

        private void MsgSelectForm_Load(object c, EventArgs e) { 
            this.Text = FormCap;

            foreach (IntAndString Item in StaticForms.GetFormsCategories(!ForReport, ForReport))
                cbFormCat.AddItem(Item.IntValue, Item.StringValue);

            cbFormCat.SelectedValueChanged += new EventHandler(cbFormCat_SelectedValueChanged);
            // Selecting the first category runs the attached handler, which fills the report
            // combo.
            if (cbFormCat.Items.Count.CompareTo(0) > 0) cbFormCat.SelectedIndex = 0;
            cbFormCat.Editable = cbReports.Editable = false;
        }

        private void BtnSave_Click(object c, EventArgs e) {
            // Rejects both no selection (-1) and the placeholder at index 0.
            if (cbReports.SelectedIndex < 1) { ShowError(cbReports); return; }

            // The flag is true only here, so callers can tell a real choice from a closed dialog.
            Result = new TowStringsIntBoolean(cbReports.Value, cbReports.SelectedText, true, (int)Functions.CNumber(cbFormCat.Value));
            this.Close();
        }

        /// <summary>
        /// Result keeps the empty strings, false and 0 set in ShowMe.
        /// </summary>
        private void btnDontSave_Click(object c, EventArgs e) {
            this.Close();
        }
    }
}
