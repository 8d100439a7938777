/*
 * Builds an options dialog with a collapsible checkbox panel docked left and two buttons: one runs
 * an insert-and-close command, the other closes with a Cancel result. The constructor builds the
 * controls, clears WithMsg and IsXtrDataEntry, and sets the button images. The Resize handler then
 * keeps both buttons near the bottom-right corner.
 */
using System;

using System.Windows.Forms;

using XPExplorerBar;


using System.Collections.Generic;




using Dalratra.Classes;

using Dalratra.Properties;
using Dalratra.Forms.InheritsDalratra;


namespace Dalratra.Forms.InheritsXtra
{
    public class OptionsForm : DataForm
    {
        System.ComponentModel.IContainer components;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrButton1;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrButton2;

        internal Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls checkboxTabs;
        public Dalratra.Controls.Explorer.ObdavoUnderControl obdavoUnderControl1;

        #region Aplicacion code
        
        public OptionsForm()
        {
            components = null;

            InitializeComponent();
             WithMsg = IsXtrDataEntry = false;
             xtrButton2.Image = ProgramResource.BtCancel;
             xtrButton1.Image = ProgramResource.BtAccept;
        }

        #endregion
        
        #region Events Fillings Methods

        private void OptionsForm_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The offsets reproduce the designer layout. At Height 300 and Width 537, both buttons get
        /// Top 223, xtrButton1 gets Left 405 and xtrButton2 gets Left 289, so the buttons stay 116
        /// pixels apart.
        /// </summary>
        void OptionsForm_Resize(Object c, EventArgs e)
        {
            #region btLocation
            int HW = 77;
            int 
            TPbuttonsWidth = this.Height - HW;
            xtrButton2.Top = TPbuttonsWidth;
            xtrButton1.Top = TPbuttonsWidth;


            HW = 132;
            TPbuttonsWidth = Width - HW;
            xtrButton1.Left = TPbuttonsWidth;
            HW =  248;
            TPbuttonsWidth =  Width - HW;
            xtrButton2.Left = TPbuttonsWidth;
            #endregion

        }
     
        #endregion

        #region Disposed Methods

       protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region InitializeComponent();
            /// <summary>
            /// Errp, obdavoUnderControl1 and checkboxTabs are wrapped in BeginInit/EndInit, and
            /// layout is suspended, so the property changes apply together at ResumeLayout(false).
            /// </summary>
            void InitializeComponent()
            {
                xtrButton1 = new  Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
                xtrButton2 = new  Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
                obdavoUnderControl1 = new  Dalratra.Controls.Explorer.ObdavoUnderControl();
                checkboxTabs = new  Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
                ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).BeginInit();
                this.obdavoUnderControl1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.checkboxTabs)).BeginInit();
                this.SuspendLayout();
                // 
                // xtrButton1
                // 
                this.xtrButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.xtrButton1.Id = "00000000-0000-0000-0000-000000000001";
                this.xtrButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.xtrButton1.Location = new System.Drawing.Point(405, 223);
                this.xtrButton1.MyCommand = Dalratra.Classes.FormCommand.RecordUpdate_InsertAndClose;
                this.xtrButton1.Name = "xtrButton1";
                this.xtrButton1.Size = new System.Drawing.Size(107, 30);
                this.xtrButton1.TabIndex = 4;
                this.xtrButton1.Text = "KQ847B";
                this.xtrButton1.Word = "KQ847B";
                // 
                // xtrButton2
                // 
                this.xtrButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.xtrButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.xtrButton2.Id = "00000000-0000-0000-0000-000000000002";
                this.xtrButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.xtrButton2.Location = new System.Drawing.Point(289, 223);
                this.xtrButton2.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
                this.xtrButton2.Name = "xtrButton2";
                this.xtrButton2.Size = new System.Drawing.Size(107, 30);
                this.xtrButton2.TabIndex = 5;
                this.xtrButton2.Text = "CI7B4B";
                this.xtrButton2.Word = "CI7B4B";
                // 
                // obdavoUnderControl1
                // 
                this.obdavoUnderControl1.AutoScrollMargin = new System.Drawing.Size(12, 12);
                this.obdavoUnderControl1.Dock = System.Windows.Forms.DockStyle.Left;
                this.obdavoUnderControl1.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.checkboxTabs});
                this.obdavoUnderControl1.Location = new System.Drawing.Point(0, 0);
                this.obdavoUnderControl1.Name = "obdavoUnderControl1";
                this.obdavoUnderControl1.Size = new System.Drawing.Size(214, 262);
                this.obdavoUnderControl1.TabIndex = 13;
                this.obdavoUnderControl1.Text = "obdavoUnderControl1";
                // 
                // checkboxTabs
                // 
                this.checkboxTabs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.checkboxTabs.Animate = true;
                this.checkboxTabs.AutoLayout = true;
                this.checkboxTabs.DefaultValue = new string[0];
                this.checkboxTabs.ExpandedHeight = 275;
                this.checkboxTabs.Font = new System.Drawing.Font(ProgramResource.ArialName.ToString(), 8.25F);
                this.checkboxTabs.Location = new System.Drawing.Point(12, 12);
                this.checkboxTabs.Name = "checkboxTabs";
                this.checkboxTabs.SaveInField = "";
                this.checkboxTabs.Size = new System.Drawing.Size(190, 23);
                this.checkboxTabs.TabIndex = 4;
                this.checkboxTabs.Text = "Options";
                this.checkboxTabs.Value = "";
                this.checkboxTabs.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
                this.checkboxTabs.Word = "RR7184";
                // 
                // Options
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(521, 262);
                this.Controls.Add(this.obdavoUnderControl1);
                this.Controls.Add(this.xtrButton1);
                this.Controls.Add(this.xtrButton2);
                this.Id = "00000000-0000-0000-0000-000000000003";
                this.Text = "HQ19175";
                this.Word = "HQ19175";
                this.Load += new System.EventHandler(this.OptionsForm_Load);
                this.Resize += new System.EventHandler(this.OptionsForm_Resize);
                ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).EndInit();
                this.obdavoUnderControl1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.checkboxTabs)).EndInit();
                this.ResumeLayout(false);
            }

            #endregion
    }
}
