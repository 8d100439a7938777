/*
 * Builds a data-entry form saved to the ExternalMissionsTypes table, with fields for amount,
 * notes, a unique name, a vacation type name, three radio buttons sharing one stored field, and a
 * script editor. The constructor sets the save key and level-based security. When the form raises
 * FormLoaded, the script editor receives keywords from the HR helper functions.
 */
using System;
using System.Windows.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.Ribbon;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.HR
{
    public class ExternalMissionsTypes : FormDataEntryDalratra
    {
        public ExternalMissionsTypes()
        {

            InitializeComponent();
            KeysToSave[GuideField] = "ExternalMissionId";
            SecurityType = SecurityType.ByLevel;
            SecurityCardName = "hrm_ExternalMissionsTypes";
        }

        private void ExternalMissionsTypes_FormLoaded(object sender, EventArgs e)
        {
            CmnScript.SetKeyWords(HRStaticsTools.GetFunctions());
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        #endregion

        private Dalratra.Controls.EnterDataDalratra.XtrDataText XtrDataText1;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber XtrDataNumber1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText XtrDataText2;
        /// <summary>
        /// XtrDataRadio2, XtrDataRadio1 and XtrDataRadio9 all save into Value with checked values
        /// 0, 1 and 2, so whichever button is chosen sets that field; XtrDataRadio2 starts checked,
        /// which gives 0.
        /// </summary>
        private XtrDataRadio XtrDataRadio2;
        private XtrDataRadio XtrDataRadio1;
        private ObdavoGroupBox obdavoGroupBox1;
        private Dalratra.Controls.EnterDataXtra.DataScriptingText CmnScript;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText XtrDataText3;
        private XtrDataRadio XtrDataRadio9;
        private void InitializeComponent()
        {
            this.XtrDataText1 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.XtrDataNumber1 = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.XtrDataText2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.XtrDataRadio2 = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.XtrDataRadio1 = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.obdavoGroupBox1 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.CmnScript = new Dalratra.Controls.EnterDataXtra.DataScriptingText();
            this.XtrDataText3 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.XtrDataRadio9 = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.obdavoGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(440, 280);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(346, 280);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(252, 280);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(158, 280);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(64, 280);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(-37, 279);
            // 
            // XtrDataText1
            // 
            this.XtrDataText1.CharsList = "";
            this.XtrDataText1.ClearOnNew = true;
            this.XtrDataText1.FieldName = "Notes";
            this.XtrDataText1.IsNeeded = true;
            this.XtrDataText1.IsUnique = false;
            this.XtrDataText1.KeyboardLayout = "";
            this.XtrDataText1.LabelText = "Notes";
            this.XtrDataText1.Location = new System.Drawing.Point(10, 39);
            this.XtrDataText1.MaxLength = 256;
            this.XtrDataText1.Name = "XtrDataText1";
            this.XtrDataText1.RelatedLabel = null;
            this.XtrDataText1.ReserveWord = "";
            this.XtrDataText1.SaveInField = "Notes";
            this.XtrDataText1.Size = new System.Drawing.Size(339, 21);
            this.XtrDataText1.TabIndex = 4;
            this.XtrDataText1.TextEditorWidth = 270;
            this.XtrDataText1.ValueEquation = "";
            this.XtrDataText1.Word = "Notes";
            // 
            // XtrDataNumber1
            // 
            this.XtrDataNumber1.AllowNegative = true;
            this.XtrDataNumber1.AllowPart = true;
            this.XtrDataNumber1.AutoNumber = false;
            this.XtrDataNumber1.CharsList = "";
            this.XtrDataNumber1.ClearOnNew = true;
            this.XtrDataNumber1.DefaultValue = 0;
            this.XtrDataNumber1.FormatCostom = "C";
            this.XtrDataNumber1.FormatType = IFormatetype.Custom;
            this.XtrDataNumber1.FieldName = "Cost";
            this.XtrDataNumber1.IsNeeded = true;
            this.XtrDataNumber1.IsUnique = false;
            this.XtrDataNumber1.KeyboardLayout = "";
            this.XtrDataNumber1.LabelText = "Amount";
            this.XtrDataNumber1.Location = new System.Drawing.Point(10, 9);
            this.XtrDataNumber1.MaxLength = 256;
            this.XtrDataNumber1.Name = "XtrDataNumber1";
            this.XtrDataNumber1.RelatedLabel = null;
            this.XtrDataNumber1.ReserveWord = "";
            this.XtrDataNumber1.SaveInField = "Amount";
            this.XtrDataNumber1.Size = new System.Drawing.Size(234, 21);
            this.XtrDataNumber1.TabIndex = 5;
            this.XtrDataNumber1.TextEditorWidth = 162;
            this.XtrDataNumber1.Value = 0;
            this.XtrDataNumber1.ValueEquation = "";
            this.XtrDataNumber1.Word = "Amount";
            // 
            // XtrDataText2
            // 
            this.XtrDataText2.CharsList = "";
            this.XtrDataText2.ClearOnNew = true;
            this.XtrDataText2.FieldName = "ExternalMissionName";
            this.XtrDataText2.IsNeeded = false;
            this.XtrDataText2.IsUnique = true;
            this.XtrDataText2.KeyboardLayout = "";
            this.XtrDataText2.LabelText = "ExternalMissionName";
            this.XtrDataText2.Location = new System.Drawing.Point(10, 69);
            this.XtrDataText2.MaxLength = 256;
            this.XtrDataText2.Name = "XtrDataText2";
            this.XtrDataText2.RelatedLabel = null;
            this.XtrDataText2.ReserveWord = "";
            this.XtrDataText2.SaveInField = "ExternalMissionName";
            this.XtrDataText2.Size = new System.Drawing.Size(339, 21);
            this.XtrDataText2.TabIndex = 4;
            this.XtrDataText2.TextEditorWidth = 270;
            this.XtrDataText2.ValueEquation = "";
            this.XtrDataText2.Word = "ExternalMissionName";
            // 
            // XtrDataRadio2
            // 
            this.XtrDataRadio2.AutoLoadFromRecord = true;
            this.XtrDataRadio2.Checked = true;
            this.XtrDataRadio2.CheckedValue = 0;
            this.XtrDataRadio2.DefaultValue = true;
            this.XtrDataRadio2.FieldName = "ApplayOnReduceVaction";
            this.XtrDataRadio2.Location = new System.Drawing.Point(22, 130);
            this.XtrDataRadio2.MyControl = null;
            this.XtrDataRadio2.Name = "XtrDataRadio2";
            this.XtrDataRadio2.SaveInField = "Value";
            this.XtrDataRadio2.Size = new System.Drawing.Size(100, 18);
            this.XtrDataRadio2.TabIndex = 7;
            this.XtrDataRadio2.Text = "ApplayOnReduceVaction";
            this.XtrDataRadio2.Word = "ApplayOnReduceVaction";
            // 
            // XtrDataRadio1
            // 
            this.XtrDataRadio1.AutoLoadFromRecord = true;
            this.XtrDataRadio1.CheckedValue = 1;
            this.XtrDataRadio1.DefaultValue = false;
            this.XtrDataRadio1.FieldName = "ApplayOnIncreaseVaction";
            this.XtrDataRadio1.Location = new System.Drawing.Point(144, 130);
            this.XtrDataRadio1.MyControl = null;
            this.XtrDataRadio1.Name = "XtrDataRadio1";
            this.XtrDataRadio1.SaveInField = "Value";
            this.XtrDataRadio1.Size = new System.Drawing.Size(100, 18);
            this.XtrDataRadio1.TabIndex = 6;
            this.XtrDataRadio1.Text = "ApplayOnIncreaseVaction";
            this.XtrDataRadio1.Word = "ApplayOnIncreaseVaction";
            // 
            // obdavoGroupBox1
            // 
            this.obdavoGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoGroupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.obdavoGroupBox1.Controls.Add(this.CmnScript);
            this.obdavoGroupBox1.Location = new System.Drawing.Point(10, 153);
            this.obdavoGroupBox1.Name = "obdavoGroupBox1";
            this.obdavoGroupBox1.RelatedControl = null;
            this.obdavoGroupBox1.ReplasmentLabel = "";
            this.obdavoGroupBox1.Size = new System.Drawing.Size(514, 123);
            this.obdavoGroupBox1.TabIndex = 81;
            this.obdavoGroupBox1.TabStop = false;
            this.obdavoGroupBox1.Text = "Scripting";
            this.obdavoGroupBox1.Word = "Scripting";
            // 
            // CmnScript
            // 
            this.CmnScript.AllowDrop = true;
            this.CmnScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmnScript.AutoLoadFromSource = true;
            this.CmnScript.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CmnScript.Font = new System.Drawing.Font("Courier New", 10F);
            this.CmnScript.Location = new System.Drawing.Point(3, 17);
            this.CmnScript.Name = "CmnScript";
            this.CmnScript.SaveInField = "_Script";
            this.CmnScript.Size = new System.Drawing.Size(508, 103);
            this.CmnScript.TabIndex = 6;
            this.CmnScript.Text = "";
            this.CmnScript.Value = "";
            // 
            // XtrDataText3
            // 
            this.XtrDataText3.CharsList = "";
            this.XtrDataText3.ClearOnNew = true;
            this.XtrDataText3.FieldName = "VacationTypeName";
            this.XtrDataText3.IsNeeded = false;
            this.XtrDataText3.IsUnique = false;
            this.XtrDataText3.KeyboardLayout = "";
            this.XtrDataText3.LabelText = "VacationTypeName";
            this.XtrDataText3.Location = new System.Drawing.Point(10, 99);
            this.XtrDataText3.MaxLength = 256;
            this.XtrDataText3.Name = "XtrDataText3";
            this.XtrDataText3.RelatedLabel = null;
            this.XtrDataText3.ReserveWord = "";
            this.XtrDataText3.SaveInField = "VacationTypeName";
            this.XtrDataText3.Size = new System.Drawing.Size(516, 21);
            this.XtrDataText3.TabIndex = 4;
            this.XtrDataText3.TextEditorWidth = 429;
            this.XtrDataText3.ValueEquation = "";
            this.XtrDataText3.Word = "VacationTypeName";
            // 
            // XtrDataRadio9
            // 
            this.XtrDataRadio9.AutoLoadFromRecord = true;
            this.XtrDataRadio9.CheckedValue = 2;
            this.XtrDataRadio9.DefaultValue = false;
            this.XtrDataRadio9.FieldName = "ApplayOnNotIncreaseReduce";
            this.XtrDataRadio9.Location = new System.Drawing.Point(269, 130);
            this.XtrDataRadio9.MyControl = null;
            this.XtrDataRadio9.Name = "XtrDataRadio9";
            this.XtrDataRadio9.SaveInField = "Value";
            this.XtrDataRadio9.Size = new System.Drawing.Size(185, 18);
            this.XtrDataRadio9.TabIndex = 6;
            this.XtrDataRadio9.Text = "ApplayOnNotIncreaseReduce";
            this.XtrDataRadio9.Word = "ApplayOnNotIncreaseReduce";
            // 
            // ExternalMissionsTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 310);
            this.Controls.Add(this.obdavoGroupBox1);
            this.Controls.Add(this.XtrDataRadio2);
            this.Controls.Add(this.XtrDataRadio9);
            this.Controls.Add(this.XtrDataRadio1);
            this.Controls.Add(this.XtrDataNumber1);
            this.Controls.Add(this.XtrDataText1);
            this.Controls.Add(this.XtrDataText3);
            this.Controls.Add(this.XtrDataText2);
            this.Name = "ExternalMissionsTypes";
            this.SaveInTable = "ExternalMissionsTypes";
            this.Text = "ExternalMissionsTypes";
            this.Word = "ExternalMissionsTypes";
            this.FormLoaded += new System.EventHandler(this.ExternalMissionsTypes_FormLoaded);
            this.Controls.SetChildIndex(this.XtrDataText2, 0);
            this.Controls.SetChildIndex(this.XtrDataText3, 0);
            this.Controls.SetChildIndex(this.XtrDataText1, 0);
            this.Controls.SetChildIndex(this.XtrDataNumber1, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.XtrDataRadio1, 0);
            this.Controls.SetChildIndex(this.XtrDataRadio9, 0);
            this.Controls.SetChildIndex(this.XtrDataRadio2, 0);
            this.Controls.SetChildIndex(this.obdavoGroupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.obdavoGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
