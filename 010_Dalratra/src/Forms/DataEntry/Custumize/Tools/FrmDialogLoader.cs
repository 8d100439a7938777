/*
 * A dialog form that edits an ObjectsTree through its controls and hands the result back to the
 * caller. ShowMe links this form and the main form to each other, registers it with CustomizeTools
 * and shows it. On Load the tree fills the controls. On Accepted a tree is rebuilt from the
 * controls and acceptance is recorded. After the dialog returns, that flag is copied onto the tree
 * that is returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.XtraControls;
using Dalratra.Forms.Tools.HTMLPrint;
using Dalratra.Controls;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{ 
    public class FrmDialogLoader :FormOKCancel
    {
        private List<TowStringsValue> EventsList;
        private List<TowStringsValue> OueyVar;
        
        public List<TowStringsValue> BeforeSaveControls;

        public DataTable PropertiesTbl;

        private XtrForm _mnFrm;
        private ObjectsTree _Od = new ObjectsTree();
        private bool IsAccept = false;

        private IContainer components = null;


        public FrmDialogLoader()
        {
            EventsList = new List<TowStringsValue>();
            OueyVar = new List<TowStringsValue>();
            BeforeSaveControls = new List<TowStringsValue>();

            InitializeComponent();
        }

        public void PrepareControlsFields(DataTable PrDt)
        {

            // Clearing first makes each call replace the earlier pairs rather than add to them;
            // rows repeating a PropertyName still give separate entries.
            OueyVar.Clear();

            foreach (DataRow R in PrDt.Rows)
            {
                OueyVar.Add(new TowStringsValue(Functions.CString(R["PropertyName"]), Functions.CString(R["PropertyValue"])));
            }
        }

        /// <summary>
        /// Returns the passed-in Od when cancelled, or the tree read from the controls when
        /// accepted.
        /// </summary>
        public ObjectsTree ShowMe(string CardKey, ObjectsTree Od, XtrForm _mnFrm)
        {
            _Od = Od;
            this._mnFrm = _mnFrm;

            
            // Each form is set as the other's RelatedForm before the dialog is shown.
            this._mnFrm.RelatedForm = this;
            RelatedForm = this._mnFrm;

            CaptionKey = CardKey;
            CustomizeTools.SetLoaderForm(this);

            ShowMeAsDialog();
            // IsAccept stays false unless the Accepted handler ran, so a cancelled dialog returns
            // Od marked as not accepted.
            if (_Od != null) _Od.Accepted = IsAccept;
            return _Od;
        }

        private void FrmDialogLoader_Accepted(object c, CancelEventArgs e)
        {
            // Replaces _Od with the tree read from the controls, so ShowMe returns this rather
            // than the Od it was given.
            _Od = Functions.ControlsToValues(this);
			IsAccept = true;
        }

        private void FrmDialogLoader_Load(object c, EventArgs e)
        {
            // Fills the controls from the tree passed to ShowMe; with a null tree they keep their
            // designer values.
            if (_Od != null) Functions.ObjectsTreeToControl(_Od, this);
        }

        private void btnPrint_Click(object c, EventArgs e)
        {
            new FrmHTMLPrintPreview(this._mnFrm).ShowMe(this, Text, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private XtrButton btnPrint;
        public System.Windows.Forms.Panel Panel;
        public System.Windows.Forms.GroupBox groupBox1;

        private void InitializeComponent()
        {
            btnPrint = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            Panel = new System.Windows.Forms.Panel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            SuspendLayout();
            // 
            // btnPrint
            // 
            btnPrint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnPrint.CaptionKey = "PrintKey";
            btnPrint.Location = new Point(104, 198);
            btnPrint.MyCommand = FormCommand.None;
            btnPrint.Name = "PrintKey";
            btnPrint.Size = new Size(90, 30);
            btnPrint.TabIndex = 3;
            btnPrint.Text = "CloseKey";
            btnPrint.Word = "CloseKey";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // Panel
            // 
            Panel.Location = new Point(12, 12);
            Panel.Name = "Panel";
            Panel.Size = new Size(377, 86);
            Panel.TabIndex = 1;
            // 
            // groupBox1
            // 
            groupBox1.Location = new Point(12, 104);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(377, 86);
            groupBox1.TabIndex = 2;
            // 
            // FrmDialogLoader
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(401, 237);
            Controls.Add(this.btnPrint);
            Controls.Add(this.Panel);
            Controls.Add(this.groupBox1);
            Font = new Font("Verdana", 8.5F);
            CaptionKey = "#";
            Text = "#";
            Accepted += new CancelEventHandler(FrmDialogLoader_Accepted);
            Load += new EventHandler(FrmDialogLoader_Load);

            this.Controls.SetChildIndex(this.btnPrint, 0);

            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            ResumeLayout(false);

        }


        #endregion


    }
}
