/*
 * Shows a modal picker over a ServerBrowser grid and returns the key of the chosen row as text.
 * The shared state is stringVal: the constructor empties it, a double-click or Save copies the
 * current row's key into it, and Cancel empties it again. ShowBrowseDialog reads it after the
 * modal call returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using WIN = System.Windows.Forms;
using GDI = System.Drawing;
using DIO = System.IO;
using Microsoft.Win32;

using Excel = Microsoft.Office.Interop.Excel;
using SD = System.Drawing;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.ViewData;



namespace Dalratra.Controls.Dialogs
{
    /// <summary>
    /// Summary description for FolderBrowserDialod.
    /// </summary>
    public class FolderBrowserDialod : Dalratra.Controls.Forms.XtrForm
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool TitleBar { get; set; }

        #region Variables Initialization

        private System.ComponentModel.IContainer components;
        private ServerBrowser ServerBrowser;
        private String stringVal;
        private ObdavoCancelButton obdavoCancelButton;
        private ObdavoOKButton obdavoOKButton;

        #endregion

        #region Standard Code

        /// <summary>
        /// The container is disposed only on an explicit Dispose; the base form then releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Errp and ServerBrowser sit between BeginInit and EndInit, and layout is suspended, so
        /// their settings apply as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderBrowserDialod));
            this.ServerBrowser = new Dalratra.Controls.ViewData.ServerBrowser();
            this.obdavoCancelButton = new Dalratra.Controls.ForProgram.ObdavoCancelButton();
            this.obdavoOKButton = new Dalratra.Controls.ForProgram.ObdavoOKButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // ServerBrowser
            // 
            this.ServerBrowser.Anchor = ((WIN.AnchorStyles.Top | WIN.AnchorStyles.Bottom) 
            | WIN.AnchorStyles.Left) 
            | WIN.AnchorStyles.Right;
            this.ServerBrowser.AutoFillColumnSize = true;
            this.ServerBrowser.AutoLoadData = true;
            this.ServerBrowser.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.ServerBrowser.DataSource = "";
            this.ServerBrowser.FieldsToFill = "";
            this.ServerBrowser.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F);
            this.ServerBrowser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ServerBrowser.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.None;
            this.ServerBrowser.Header.Height = 20;
            this.ServerBrowser.Location = new System.Drawing.Point(4, 4);
            this.ServerBrowser.Name = "ServerBrowser";
            this.ServerBrowser.RecalcCol1 = false; 
            this.ServerBrowser.RowHieght = 16;
            this.ServerBrowser.SelectedKey = "";
            this.ServerBrowser.ShowFiles = false;
            this.ServerBrowser.Size = new System.Drawing.Size(308, 308);
            this.ServerBrowser.ThemesEnabled = true;
            this.ServerBrowser.TabIndex = 1;
            this.ServerBrowser.TreeCol = null;
            this.ServerBrowser.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.ServerBrowser.UseProgramStyle = true;
            this.ServerBrowser.UseUltraColors = true;
            this.ServerBrowser.Word = "";
            this.ServerBrowser.DoubleClick += new System.EventHandler(this.ObdavoOK_Click);
            // 
            // obdavoCancelButton
            // 
            this.obdavoCancelButton.Anchor = (WIN.AnchorStyles.Bottom | WIN.AnchorStyles.Right);
            this.obdavoCancelButton.BackColor = System.Drawing.Color.Transparent;
            this.obdavoCancelButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.obdavoCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.obdavoCancelButton.Id = "00000000-0000-4000-8000-000000000001";
            this.obdavoCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoCancelButton.Location = new System.Drawing.Point(85, 317);
            this.obdavoCancelButton.MyCommand = "";
            this.obdavoCancelButton.Name = "obdavoCancelButton";
            this.obdavoCancelButton.Size = new System.Drawing.Size(108, 43);
            this.obdavoCancelButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("obdavoCancelButton.SmallImages.Images"))))});
            this.obdavoCancelButton.StartLocation = new System.Drawing.Point(0, 0);
            this.obdavoCancelButton.TabIndex = 11;
            this.obdavoCancelButton.Text = "Cancel";
            this.obdavoCancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.obdavoCancelButton.Word = "Cancel";
            this.obdavoCancelButton.Click += new System.EventHandler(this.obdavoCancelButton_Click);
            // 
            // obdavoOKButton
            // 
            this.obdavoOKButton.Anchor = (WIN.AnchorStyles.Bottom | WIN.AnchorStyles.Right);
            this.obdavoOKButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.obdavoOKButton.Id = "00000000-0000-4000-8000-000000000002";
            this.obdavoOKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoOKButton.Location = new System.Drawing.Point(200, 317);
            this.obdavoOKButton.MyCommand = "";
            this.obdavoOKButton.Name = "obdavoOKButton";
            this.obdavoOKButton.Size = new System.Drawing.Size(108, 43);
            this.obdavoOKButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("obdavoOKButton.SmallImages.Images"))))});
            this.obdavoOKButton.StartLocation = new System.Drawing.Point(0, 0);
            this.obdavoOKButton.TabIndex = 10;
            this.obdavoOKButton.Text = "Save";
            this.obdavoOKButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoOKButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.obdavoOKButton.Word = "Save";
            this.obdavoOKButton.Click += new System.EventHandler(this.obdavoOKButton_Click);
            // 
            // FolderBrowserDialod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.obdavoCancelButton;
            this.ClientSize = new System.Drawing.Size(317, 366);
            this.Controls.Add(this.obdavoCancelButton);
            this.Controls.Add(this.obdavoOKButton);
            this.Controls.Add(this.ServerBrowser);
            this.Name = "FolderBrowserDialod";
            this.ShowCostomizeButton = false;
            this.Text = "Select Local or Network Path";
            this.TitleBar = true; 
            this.Word = "Select Local or Network Path";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerBrowser)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor

        public FolderBrowserDialod()
        {
            this.components = null;
            this.stringVal = "";
            InitializeComponent();
        }

        #endregion

        #region Operation Codes

        /// <summary>
        /// The result is whatever stringVal holds once ShowMeAsDialog returns: the key of the last
        /// double-clicked row or the row current when Save is pressed, or an empty text if no row was picked or Cancel was pressed.
        /// </summary>
        public String ShowBrowseDialog()
        {
            ShowMeAsDialog();
            return stringVal;
        }
        
        #endregion

        #region Events Handling
        private void obdavoCancelButton_Click(object sender, System.EventArgs e)
        {
            // This also runs on Escape, because the form's CancelButton is this button.
            stringVal = "";
            this.Close();
        }
        private void doAssignValue()
        {
            // With no current row the previous value stays, so a key from an earlier double-click
            // survives a Save with nothing selected.
            if (this.ServerBrowser.CurRow != null)
                stringVal = this.ServerBrowser.CurRow.Key; 
        }
        /// <summary>
        /// Bound to the grid's DoubleClick, this records the row but leaves the dialog open.
        /// </summary>
        private void ObdavoOK_Click(object sender, System.EventArgs e)
        {
            doAssignValue();
        }
        private void obdavoOKButton_Click(object sender, System.EventArgs e)
        {
            doAssignValue();
            this.Close();
        } 
        #endregion
    }
}
