using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.DataEntry.Custumize
{
    /// <summary>
    /// FrmTableLoader class
    /// </summary>
    public class FrmTableLoader : XtrForm
    {
        #region Private variables
        private IContainer components;
        /// <summary>XtrButton BtnOk</summary>
        private XtrButton BtnOk;
        #endregion

        #region Public variables
        /// <summary>ListView Tv</summary>
        public Dalratra.Controls.VSControls.ObdavoListView Tv;
        /// <summary>string FromTable</summary>
        public string FromTable;
        /// <summary>XtrForm _FrmOwner</summary>
        private XtrForm _FrmOwner;
        /// <summary>EventHandler TableLoaded</summary>
        public event EventHandler TableLoaded;
        #endregion

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">bool disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize all controls
        /// </summary>
        private void InitializeComponent()
        {
            Tv = new Dalratra.Controls.VSControls.ObdavoListView();
            BtnOk = new XtrButton();

            #region Events
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            SuspendLayout();

            // 
            // Tv
            // 
            Tv.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            Tv.HeaderStyle = ColumnHeaderStyle.None;
            Tv.Location = new Point(6, 6);
            Tv.Name = "Tv";
            Tv.ShowItemToolTips = true;
            Tv.Size = new Size(295, 316);
            Tv.TabIndex = 1;
            Tv.UseCompatibleStateImageBehavior = false;
            Tv.View = View.Details;
            // 
            // BtnOk
            // 
            BtnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            BtnOk.Location = new Point(77, 330);
            BtnOk.LoseMethodName = "";
            BtnOk.MyCommand = FormCommand.None;
            BtnOk.Name = "BtnOk";
            BtnOk.Size = new Size(150, 24);
            BtnOk.TabIndex = 2;
            BtnOk.Text = "BtnOk";
            BtnOk.Word = "BtnOk";
            BtnOk.Click += new EventHandler(BtnOkClick);
            // 
            // FrmTableLoader
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(307, 362);
            Controls.Add(Tv);
            Controls.Add(BtnOk);
            Name = "FrmTableLoader";
            Text = "FrmTableLoader";
            Word = "FrmTableLoader";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ShowInTaskbar = false;
            #endregion
        }

        /// <summary>
        /// FrmTableLoader
        /// </summary>
        public FrmTableLoader()
        {
            components = null;
            FromTable = "";
            _FrmOwner = null;

            InitializeComponent();

            #region Events
            FormClosing += new FormClosingEventHandler(FrmTableLoader_FormIsClosing);
            // The empty handler keeps TableLoaded non-null, so the direct invocation in
            // ReloadFields cannot throw when no one else subscribes.
            TableLoaded += new EventHandler(FrmTableLoader_TableLoaded);
            #endregion
        }

        /// <summary>
        /// When TableLoaded
        /// </summary>
        /// <param name="c">object c</param>
        /// <param name="e">EventArgs e</param>
        void FrmTableLoader_TableLoaded(object c, EventArgs e)
        {
           
        }

        /// <summary>
        /// When form is closing
        /// </summary>
        /// <param name="c">object c</param>
        /// <param name="e">FormClosingEventArgs e</param>
        void FrmTableLoader_FormIsClosing(object c, FormClosingEventArgs e)
        {
            // A user close only hides the window, so the same instance keeps its list, FromTable and
            // owner form for the next ShowMe.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }
        
        /// <summary>
        /// Shows the specified MnFrm
        /// </summary>
        /// <param name="MnFrm">Form MnFrm</param>
        /// <param name="_designedForm">XtrForm _designedForm</param>
        public void ShowMe(Form MnFrm, XtrForm _designedForm)
        {
            // The designed form is kept for BtnOk. It stays null until this overload is called.
            _FrmOwner = _designedForm;
            Tv.ForeColor = ProgramProperties.StyleFormColor;
            ShowMe(MnFrm);
        }

        /// <summary>
        /// Reloads the table list and raises TableLoaded
        /// </summary>
        /// <param name="Frm">XtrForm Frm</param>
        public void ReloadFields(XtrForm Frm)
        {
            // FromTable defaults to an empty string until a caller sets it.
            TableLoader.LoadTables(Tv, FromTable, Frm);
            // The event is raised with null EventArgs, so handlers must not read e.
            TableLoaded(this, null);
        }

        /// <summary>
        /// When BtnOk_Click
        /// </summary>
        /// <param name="c">object c</param>
        /// <param name="e">EventArgs e</param>
        private void BtnOkClick(object c, EventArgs e)
        {
            // The list is reloaded only when the field was added. _FrmOwner is whatever form the
            // last two-argument ShowMe stored, and it is null before that.
            if (TableLoader.AddFieldToTable(FromTable)) ReloadFields(_FrmOwner);
        }
    }
}
