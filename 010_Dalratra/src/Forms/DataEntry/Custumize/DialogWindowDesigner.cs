/*
 * Sets up a designer surface holding only an accept button and a cancel button. It keeps both
 * pinned near the bottom-right corner by recomputing their locations whenever the size changes.
 */
using System;
using System.Collections.Generic;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public class DialogWindowDesigner : XtrDataEntryDesigner
    {
        internal XtrButton OkButton;
        internal XtrButton CancelButton;
        public DialogWindowDesigner()
        {
            // Runs after the base constructor, so it removes any controls that constructor added
            // before the two buttons are put in.
            this.Controls.Clear();
            this.OkButton = new XtrButton();
            this.CancelButton = new XtrButton();
            // 
            // btOK
            // 
            this.OkButton.MyCommand = FormCommand.Cancel;
            this.OkButton.Size = new System.Drawing.Size(90, 30);
            // Overwritten by DialogWindowDesigner_SizeChanged at the end of the constructor and on
            // each resize.
            this.OkButton.Location = new System.Drawing.Point(85, 222);
            this.OkButton.Image = Dalratra.Classes.ProgramResource.BtAccept;
            this.OkButton.Word = informazioni_strings.accetta;
            this.OkButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.OkButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // btCancel
            // 
            this.CancelButton.MyCommand = FormCommand.Cancel;
            this.CancelButton.Size = new System.Drawing.Size(90, 30);
            this.CancelButton.Location = new System.Drawing.Point(185, 222);
            this.CancelButton.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            this.CancelButton.Image = Dalratra.Classes.ProgramResource.BtCancel;
            this.CancelButton.Word = informazioni_strings.annulla;
            this.CancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.CancelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // DialogWindowDesigner
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
        this.OkButton,
        this.CancelButton});
            this.SizeChanged += new EventHandler(this.DialogWindowDesigner_SizeChanged);
            // Called directly with nulls, which the handler ignores, to place the buttons for the
            // initial size before any resize event fires.
            DialogWindowDesigner_SizeChanged(null, null);
        }

        /// <summary>
        /// Places both buttons 78 pixels above the client bottom: with a 400x300 client, Cancel
        /// goes to (185, 222) and OK to (285, 222). At a width of 90 each, this leaves a 10-pixel
        /// gap with Cancel on the left, and OK's right edge sits 25 pixels from the client edge.
        /// </summary>
        private void DialogWindowDesigner_SizeChanged(object sender, EventArgs e)
        {
            CancelButton.Location = new Point(this.ClientRectangle.Width - 215, this.ClientRectangle.Height - 78);
            OkButton.Location = new Point(this.ClientRectangle.Width - 115, this.ClientRectangle.Height - 78);
        }
    }
}
