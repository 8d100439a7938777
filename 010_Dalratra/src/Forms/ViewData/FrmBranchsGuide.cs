/*
 * Shows a tree-view guide over branches, built on DataTreeView with its tree type set to Branchs.
 */
namespace Dalratra.Forms.ViewData
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dalratra.Forms.Inherits;

    public class FrmBranchsGuide : DataTreeView
    {
        private IContainer components;

        /// <summary>
        /// The designer container is released only when disposing is true. Base cleanup runs in
        /// either case.
        /// </summary>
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
            ((ISupportInitialize)EGMain).BeginInit();
            ((ISupportInitialize)Errp).BeginInit();
            this.SuspendLayout();
            SlotHolderBB.Apply(ZipArchive.Get(EGMain, ZipArchive.DefaultRow), 20, SlotHolderBB.Height);
            SlotHolderAC.AddControl(SocketOptions.Get(EGMain, SocketOptions.NoDelay), ColorResolver.LookupSetting(ColorResolver.GroupColor), SlotHolderAC.Slot06);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2a0, 0x1d5);
            base.Name = StringTable.StringTable.GetString2(184298);
            this.Text = StringTable.StringTable.GetString2(184298);
            this.TreeType = TvType.Branchs;
            this.Word = StringTable.StringTable.GetString2(184332);
            ((ISupportInitialize)EGMain).EndInit();
            ((ISupportInitialize)Errp).EndInit();
            this.ResumeLayout(false);
        }

        public FrmBranchsGuide()
        {
            this.components = null;
            this.InitializeComponent();
        }
	}
}
