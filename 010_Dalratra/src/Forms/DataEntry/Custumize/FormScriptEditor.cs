/*
 * Modal dialog for editing a script in a rich text box. The caller builds it with an optional
 * parameter list, then calls ShowMe or ShowMeWithText, which store the starting text, source table
 * and guide before showing it. When the form loads, the editor and these values go to
 * Tools.StaticsCustomizeTools.SetEditorTerms, and the ScriptingControlSet it returns is kept in
 * csc. Accept reads the final script back through csc, while cancel leaves the result unaccepted.
 * Two labels track the text length and caret position as the user types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using FastColoredTextBoxNS;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using XtrRibbon = Dalratra.Controls.XtraControls.XtrRibbon;
using Label = Elegant.Ui.Label;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public class FormScriptEditor : XtrForm 
    {
        /// <summary>
        /// Shared between ShowMe, PressAccept and FormScriptEditor_Load: it carries the default
        /// text into the editor and the script plus accept flag back out.
        /// </summary>
        private StringAndBool resultValue = new StringAndBool("",false);
        private string sourceTable = "";
        /// <summary>
        /// Sorted parameter list handed to SetEditorTerms; null when the parameterless constructor
        /// is used.
        /// </summary>
        private List<TowStringsValue> prmters;
        /// <summary>
        /// Assigned only in FormScriptEditor_Load, so PressAccept depends on the form having loaded
        /// first.
        /// </summary>
        private Tools.ScriptingControlSet csc;
        private string WrnmsgEmpty;
        private string WrnmsgExist;
        private string WrnmsgColumnNamesWarn;
        #region formSComposer
        private IContainer components = null;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton1;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton2;
        private System.Windows.Forms.RichTextBox RichTextBoxEditor;
        private Label WarningsLbl;
        private Label LabelLinesCntMsg;
        private Label DocHlpLbl;
        private void InitializeComponent() {
            XtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            XtrButton2 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.RichTextBoxEditor = new System.Windows.Forms.RichTextBox();
            this.WarningsLbl = new Elegant.Ui.Label();
            this.LabelLinesCntMsg = new Elegant.Ui.Label();
            this.DocHlpLbl = new Elegant.Ui.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // XtrButton1
            // 
            this.XtrButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.XtrButton1.Id = "FormScriptEditor.XtrButton1";
            this.XtrButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.XtrButton1.Location = new System.Drawing.Point(398, 312);
            this.XtrButton1.MyCommand = FormCommand.None;
            this.XtrButton1.Name = "AcceptOwnBTN";
            this.XtrButton1.Size = new System.Drawing.Size(107, 30);
            this.XtrButton1.TabIndex = 9;
            this.XtrButton1.Text = "AcceptOwnBTN";
            this.XtrButton1.Word = "AcceptOwnBTN";
            this.XtrButton1.Click += new System.EventHandler(this.PressAccept);
            // 
            // XtrButton2
            // 
            this.XtrButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.XtrButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.XtrButton2.Id = "FormScriptEditor.XtrButton2";
            this.XtrButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.XtrButton2.Location = new System.Drawing.Point(282, 312);
            this.XtrButton2.MyCommand = FormCommand.CloseForm;
            this.XtrButton2.Name = "XtrButton2";
            this.XtrButton2.Size = new System.Drawing.Size(107, 30);
            this.XtrButton2.TabIndex = 10;
            this.XtrButton2.Text = "XtrButton2";
            this.XtrButton2.Word = "XtrButton2";
            // 
            // RichTextBoxEditor
            // 
            this.RichTextBoxEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.RichTextBoxEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxEditor.Font = new System.Drawing.Font("ABC199111",10F);
            this.RichTextBoxEditor.Location = new System.Drawing.Point(6,36);
            this.RichTextBoxEditor.Name = "RichTextBoxEditor";
            this.RichTextBoxEditor.Size = new System.Drawing.Size(502,266);
            this.RichTextBoxEditor.TabIndex = 13;
            this.RichTextBoxEditor.Text = "";
            // 
            // WarningsLbl
            // 
            this.WarningsLbl.AutoSize = false;
            this.WarningsLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.WarningsLbl.Id = "FormScriptEditor.WarningsLbl";
            this.WarningsLbl.Location = new System.Drawing.Point(0,0);
            this.WarningsLbl.Name = "WarningsLbl";
            this.WarningsLbl.Size = new System.Drawing.Size(514,33);
            this.WarningsLbl.TabIndex = 14;
            this.WarningsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelLinesCntMsg
            // 
            this.LabelLinesCntMsg.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.LabelLinesCntMsg.Id = "FormScriptEditor.LabelLinesCntMsg";
            this.LabelLinesCntMsg.Location = new System.Drawing.Point(6,307);
            this.LabelLinesCntMsg.Name = "LabelLinesCntMsg";
            this.LabelLinesCntMsg.Size = new System.Drawing.Size(158,39);
            this.LabelLinesCntMsg.TabIndex = 15;
            this.LabelLinesCntMsg.Text = "size";
            this.LabelLinesCntMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DocHlpLbl
            // 
            this.DocHlpLbl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.DocHlpLbl.AutoSize = false;
            this.DocHlpLbl.Id = "FormScriptEditor.DocHlpLbl";
            this.DocHlpLbl.Location = new System.Drawing.Point(173,307);
            this.DocHlpLbl.Name = "DocHlpLbl";
            this.DocHlpLbl.Size = new System.Drawing.Size(101,39);
            this.DocHlpLbl.TabIndex = 15;
            this.DocHlpLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormScriptEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514,351);
            this.Controls.Add(this.LabelLinesCntMsg);
            this.Controls.Add(this.WarningsLbl);
            this.Controls.Add(this.DocHlpLbl);
            this.Controls.Add(this.RichTextBoxEditor);
            this.Controls.Add(this.XtrButton1);
            this.Controls.Add(this.XtrButton2);
            this.Name = "FormScriptEditor";
            this.Text = "FormScriptEditor";
            this.FormLoaded += new System.EventHandler(this.FormScriptEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormScriptEditor(List<TowStringsValue> Paramts) 
        {
            #region --> SETTING_FIELD_VALUES <--
            resultValue = new StringAndBool("",false);
            sourceTable = "";
            prmters = null;
            WrnmsgEmpty = "";
            WrnmsgExist = "";
            WrnmsgColumnNamesWarn = "";
            components = null;
            #endregion
            // Adds to the caller's own list, so the caller sees the extra entry too.
            Paramts.Add(new TowStringsValue("$TABLE_fileds$","Table fields"));
            SetFormToFillData(Paramts);
            // These user-property entries are appended after SetFormToFillData has already taken
            // and sorted the list.
            foreach (TowStringsValue x in Dalratra.Classes.Database.UserProperties.Group.CurrenctUserData.Items) Paramts.Add(new TowStringsValue($"$User_{x.Value1}$",string.Concat("User ", x.Value1)));
        }

        public FormScriptEditor() 
        {
            //
            //SETTING FIELD VALUES
            //
            resultValue = new StringAndBool("",false);
            sourceTable = "";
            prmters = null;
            WrnmsgEmpty = "";
            WrnmsgExist = "";
            WrnmsgColumnNamesWarn = "";
            components = null;
            SetFormToFillData(null);
        }
        #endregion
        #region publicFunctions

        public StringAndBool ShowMe(string Txt, string FrmTxt, string DefValu, string ForJob, string SourceTable) 
        {
            CurrentGuide = ForJob;
            Text = FrmTxt;
            sourceTable = SourceTable;
            WarningsLbl.Text = Txt;
            resultValue.StringValue = DefValu;
            // BoolValue is set true only by PressAccept, so a closed or cancelled dialog returns
            // the flag as it was.
            ShowMeAsDialog();
            return resultValue;
        }

        public TowStringsIntBoolean ShowMeWithText(string Txt, string FrmTxt, string DefValu, string ForJob, string SourceTable) 
        {
            CurrentGuide = ForJob;
            Text = FrmTxt;
            sourceTable = SourceTable;
            WarningsLbl.Text = Txt;
            resultValue.StringValue = DefValu;
            ShowMeAsDialog();
            // Unlike ShowMe, this also returns the raw editor text next to the script that csc
            // produced, which may differ from it.
            return new TowStringsIntBoolean(resultValue.StringValue,RichTextBoxEditor.Text, resultValue.BoolValue);
        }
        

        private void SetFormToFillData(List<TowStringsValue> c) 
        {

            InitializeComponent();
            prmters = c;
            // The list is replaced by the sorted result before the editor terms are built.
            if (prmters != null) prmters = Functions.SortTowStringsList(prmters); 
            XtrButton2.Image = ProgramResource.BtCancel;
            XtrButton1.Image = ProgramResource.BtAccept;
        }
        #endregion

        private void PressAccept(object sender, EventArgs e) 
        {
            // The accepted script comes from csc, not directly from the rich text box.
            resultValue.StringValue = csc.ReturnScript();
            resultValue.BoolValue = true;
            Close();
        }


        private void FormScriptEditor_Load(object sender, EventArgs e) 
        {
            // The text is set before SetEditorTerms and ReadAll, so csc starts from the default
            // script.
            RichTextBoxEditor.Text = resultValue.StringValue;
            csc = Tools.StaticsCustomizeTools.SetEditorTerms(RichTextBoxEditor, CurrentGuide, sourceTable, prmters);
            csc.ReadAll();
            #region  set linecount and find error text warning
            LabelLinesCntMsg.Text = WarningEmptyText + @": " + RichTextBoxEditor.Text.Length + @" " + WarningExistText + @".";
            RichTextBoxEditor.TextChanged += RichTextBoxEditor_TextChanged;
            #endregion
        }

        private void RichTextBoxEditor_TextChanged(object sender, EventArgs e) 
        {
            // Shows the caret index, for example 12 when the caret sits after the twelfth
            // character.
            DocHlpLbl.Text = WarningColumnNamesText + @" : " + RichTextBoxEditor.SelectionStart;
            LabelLinesCntMsg.Text = WarningEmptyText + @": " + RichTextBoxEditor.Text.Length + @" " + WarningExistText + @".";
        }
        #region setbtnText
        private string WarningEmptyText
        {
            get 
            {
                // Lazily caches the translated term on first read; because emptiness marks "not
                // fetched", a term that translates to an empty string is fetched again on every
                // read.
                return WrnmsgEmpty.Length == 0 ? WrnmsgEmpty = Translator.Term("489") : WrnmsgEmpty;
            }
        }
        private string WarningExistText
        {
            get 
            {
                return WrnmsgExist.Length == 0 ? WrnmsgExist = Translator.Term("736") : WrnmsgExist;
            }
        }

        private string WarningColumnNamesText
        {
            get 
            {
                return WrnmsgColumnNamesWarn.Length == 0 ? WrnmsgColumnNamesWarn = Translator.Term("3947") : WrnmsgColumnNamesWarn;
            }
        }

        protected override void Dispose(bool disposing) 
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
