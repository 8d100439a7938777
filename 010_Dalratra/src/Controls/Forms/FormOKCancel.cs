/*
 * Builds a dialog base with an accept button and a cancel button that derived forms extend. Cancel
 * simply closes the form, and it is also the form's CancelButton. Accept first requires
 * Functions.ReadyForSave to pass, then raises Accepted with a CancelEventArgs, and closes only if
 * no handler set Cancel. Resizing moves both buttons to the bottom-right corner unless
 * canRepositionButtons is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.DalratraControls;

namespace Dalratra.Controls.Forms
{
    /// <summary>
    /// Makes Accepted the event the designer wires up when the form is double-clicked.
    /// </summary>
    [DefaultEvent("Accepted")]
    public class FormOKCancel : XtrForm
    {

        #region منابع محلی
        internal Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton acceptButton;
        internal Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton cancelButton;
        #endregion
        #region رویداد ها
        public event System.ComponentModel.CancelEventHandler Accepted;
        #endregion

        /// <summary>
        /// When false, SizeChanged leaves the buttons where they are; derived forms in this
        /// assembly can set it.
        /// </summary>
        internal bool canRepositionButtons = true;
        public FormOKCancel()
        {
            acceptButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            cancelButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            cancelButton.Click += BtCansel_Click;
            acceptButton.Click += BtAccept_Click;

            acceptButton.Size = new Size(90, 30);
            cancelButton.Size = new Size(90, 30);

            acceptButton.Location = new Point(85, 222);
            cancelButton.Location = new Point(185, 222);

            cancelButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;

            cancelButton.Image = Classes.ProgramResource.BtCancel;
            acceptButton.Image = Classes.ProgramResource.BtAccept;

            acceptButton.Word = StringTable.StringTable.GetString2(2804);
            cancelButton.Word = StringTable.StringTable.GetString2(2820);

            acceptButton.ImageAlign = ContentAlignment.MiddleLeft;
            cancelButton.ImageAlign = ContentAlignment.MiddleLeft;

            acceptButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            cancelButton.TextImageRelation = TextImageRelation.ImageBeforeText;

            this.Controls.AddRange(new Control[] { acceptButton, cancelButton });

            // This empty subscription keeps Accepted non-null, because BtAccept_Click raises it
            // without a null check.
            this.Accepted += FormOKCancel_Accepted;
            this.Load += FormOKCancel_Load;
            this.SizeChanged += FormOKCancel_SizeChanged;
            // Pressing Escape clicks cancelButton, which closes the form.
            this.CancelButton = cancelButton;
        }

        void FormOKCancel_SizeChanged(object sender, EventArgs e)
        {
            if (canRepositionButtons)
            {
                RepositionButtons();
            }
        }

        void FormOKCancel_Load(object sender, EventArgs e)
        {
        }

        private void RepositionButtons()
        {
            // Places cancel to the left of accept with a 10-pixel gap between the 90-wide buttons.
            // For example, a 400×300 form puts cancel at (185,222) and accept at (285,222).
            cancelButton.Location = new Point(this.Width - 215, this.Height - 78);
            acceptButton.Location = new Point(this.Width - 115, this.Height - 78);
        }

        void FormOKCancel_Accepted(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
       
        void BtCansel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtAccept_Click(object sender, EventArgs e)
        {
            if (Classes.Functions.ReadyForSave(this, this))
            {
                System.ComponentModel.CancelEventArgs f = new System.ComponentModel.CancelEventArgs();
                // A handler can set f.Cancel to keep the form open, for example after the user
                // declines a confirmation.
                this.Accepted(this, f);
                if (!f.Cancel) this.Close();
            }
        }


        /// <summary>
        /// Runs the same path as clicking accept, including the ReadyForSave check; the null
        /// arguments are never read.
        /// </summary>
        public void SetAccepted()
        {
            this.BtAccept_Click(null, null);
        }
    }
}
