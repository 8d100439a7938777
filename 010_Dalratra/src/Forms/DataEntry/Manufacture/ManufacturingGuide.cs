/*
 * Sets up a tree-view data-entry form for manufacturing methods. The designer part sizes the form
 * and wires its two events. The load handler points mainGrid at the Manu_Method table and adds a
 * number, a search and a text column. On first activation the grid gets EditCell(true), and
 * adding, pasting and deleting rows are all switched off. OnActivated uses a flag so that
 * FormFirstTimeActivated fires only once.
 */
#region Auto Generated
namespace Dalratra.Forms.DataEntry.Manufacture
{
    partial class ManufacturingGuide
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, and only if the designer
            // created one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // ManufacturingGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 469);
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "ManufacturingGuide";
            this.Text = "ManufacturingGuide";
            this.Word = "ManufacturingGuide";
            this.FormWillBeLoad += new System.EventHandler(this.ManufacturingGuide_FormWillBeLoad);
            this.FormFirstTimeActivated += new System.EventHandler(this.ManufacturingGuide_FormFirstTimeActivated);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#endregion

namespace Dalratra.Forms.DataEntry.Manufacture
{
    #region Using Directives

    using System;

    using System.Drawing;
    using System.Windows.Forms;

    using ComponentFactory.Krypton.Toolkit;

    using Dalratra.Controls;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Forms.InheritsXtra;


    #endregion

    public partial class ManufacturingGuide : XtrDataTreeView
    {
        public ManufacturingGuide()
        {
            InitializeComponent();
            RoeKeyIsKey2 = true;
        }

        // Raised once, the first time the form is activated (its designer wires the handler).
        public event EventHandler FormFirstTimeActivated;
        private bool firstTimeActivated;
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // The flag is never reset, so every later activation only runs the base handler.
            if (firstTimeActivated) return;
            firstTimeActivated = true;
            // Checked for null because the event may have no subscribers; this form's designer
            // subscribes its own handler.
            if (FormFirstTimeActivated != null) FormFirstTimeActivated(this, e);
        }
        void ManufacturingGuide_FormWillBeLoad(object c, EventArgs e)
        {

            mainGrid


            .SaveinTable                =@"Manu_Method";
            mainGrid
            .MainField                  = @"Title";

            CardType                    = ICardType.AllManufactureMethods;

            mainGrid.AddNumber        (@"سري فاكتور", @"VoucherNumber", true, "", "", "");
            mainGrid.AddSearchColumn  (@"Title", "شرح روش ساخت", false, ICardType.MunefactureMethod);
            mainGrid.AddTextColumn  (@"Comment", "توضیح", 150, false);
          
        }
        void ManufacturingGuide_FormFirstTimeActivated(object c, EventArgs e)
        {
            mainGrid.EditCell(true);
            // The chained assignment runs right to left, so false goes to AllowDeleteRows, then
            // AllowPastData, then AllowAddRows.
            mainGrid.AllowAddRows = mainGrid
            .AllowPastData          = 
            mainGrid.AllowDeleteRows  = false;
        }

    }
}
