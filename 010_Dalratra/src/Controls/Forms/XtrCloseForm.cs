/*
 * Base dialog with one bottom-right close button that closes the form with a Cancel result. The
 * button's position comes from the form's outer size minus a right offset and a bottom margin, and
 * is recomputed on Load and whenever CloseOffset is set.
 */
using Elegant.Ui;
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Controls.Forms
{
    public class XtrCloseForm : XtrForm
    {
        /// <summary>
        /// Distance from the form's right edge to the button's left edge.
        /// </summary>
        private Int32 _ButtonCloseLeftBeforeParent = 132;
        /// <summary>
        /// Changing this alone does not move the button until PositionCloseButton runs again.
        /// </summary>
        internal int BottomMargin = 77;
        private System.ComponentModel.IContainer components = null;
        public XtrButton BtClose;

        public XtrCloseForm()
        {
            this.InitializeComponent();
            this.BtClose.Image = ProgramResource.BtAccept;
            this.Load += new EventHandler(this.XtrShowMessage_Load);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.BtClose = new XtrButton();
            this.SuspendLayout();
            // 
            // BtClose
            // 
            this.BtClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtClose.CloseWhenClick = System.Windows.Forms.DialogResult.Cancel;
            this.BtClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtClose.Location = new System.Drawing.Point(168, 223);
            this.BtClose.MyCommand = FormCommand.CloseForm;
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(107, 30);
            this.BtClose.TabIndex = 8;
            this.BtClose.Text = "بستن";
            this.BtClose.Word = "بستن";
            // 
            // XtrCloseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.BtClose);
            this.Name = "XtrCloseForm";
            this.Text = "XtrCloseForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        internal Int32 CloseOffset
        {
            get
            {
                return _ButtonCloseLeftBeforeParent;
            }
            set
            {
                _ButtonCloseLeftBeforeParent = value;
                // Repositions at once, so a new offset also applies after Load.
                PositionCloseButton();
            }
        }

        internal void PositionCloseButton()
        {
            // For example, Width 300 and Height 300 give (168, 223).
            this.BtClose.Location = new Point((this.Width - _ButtonCloseLeftBeforeParent), (this.Height - BottomMargin));
        }

        private void XtrShowMessage_Load(object c, EventArgs e)
        {
            // Runs before the form is first shown, so any size set earlier is used.
            PositionCloseButton();
        }
    }
}
