/*
 * Sets up a stores view built on DataTreeView. After the designer setup, it adjusts the EGMain
 * grid's row header, size and selected-row color, sets the form's scaling and size, and picks the
 * tree type and caption word.
 */
namespace Dalratra.Forms.ViewData
{
    using ComponentFactory.Krypton.Toolkit;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls;
    using Dalratra.Forms.Inherits;

    public partial class StoresGuide : DataTreeView
    {
        private IContainer components;

        public StoresGuide()
        {
            InitializeComponent();
            // Because components is nulled after InitializeComponent, Dispose releases nothing
            // through it unless it is assigned again.
            this.components = null;
            InitializeCtrl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeCtrl()
        {
            // These BeginInit and SuspendLayout calls are matched by EndInit and ResumeLayout at
            // the end, so the changes between them are applied as one batch.
            this.EGMain.BeginInit();
            this.Errp.BeginInit();
            base.SuspendLayout();

            EGMain.RowHeaderWidth_Auto = true;
            ((DataGridViewRTC)this.EGMain).RowHeaderVAL = 20;
            this.EGMain.Size = new Size(333, 423);

            ((DataGridViewRTC)this.EGMain).SelectedTopRowStyle.BackColor = Statics.ContaienersSecondary_FrontColor;

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(672, 469);
            base.Name = "StoresGuide";
            this.Text = "StoresGuide";
            this.TreeType = TvType.Stories;
            this.Word = "الرئيسية";

            this.EGMain.EndInit();
            this.Errp.EndInit();
            this.ResumeLayout(false);
        }
    }
}
