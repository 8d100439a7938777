/*
 * Holds five panel colors on top of the CustomColors base and calls the base's change notification
 * whenever a setter gets a color that differs from the stored one. Every setter follows the same
 * pattern: compare with Color.Equals, store the new value, then notify. Assigning an equal color
 * therefore does nothing. The constructor fills the fields directly, so creating an instance
 * raises no notification.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Elegant.Ui;
using Dalratra.Controls.DalratraControls.KnownColorSelectorClasses;

namespace BSE.Windows.Forms
{
    /// <summary>
    /// Adds caption-hover, collapsed-caption-text and content-gradient colors to those of the base;
    /// the properties are virtual, so an override that replaces a setter also replaces its change
    /// notification.
    /// </summary>
    public class CustomPanelColors : CustomColors
    {
        /// <summary>
        /// Backing fields; in this class they are written only by the constructor and by the
        /// property setters.
        /// </summary>
        private System.Drawing.Color captionSelectedGradientBegin;
        private System.Drawing.Color captionSelectedGradientEnd;
        private System.Drawing.Color collapsedCaptionText;
        private System.Drawing.Color contentGradientBegin;
        private System.Drawing.Color contentGradientEnd;

        /// <summary>
        /// The starting color of the hover icon in the captionbar on the Panel.
        /// </summary>
        [
        Description("The starting color of the hover icon in the captionbar on the Panel."),
        ]
        public virtual System.Drawing.Color CaptionSelectedGradientBegin
        {
            get { return captionSelectedGradientBegin; }
            set
            {
                // Color.Equals compares the known-color name and state as well as the ARGB value,
                // so after storing Color.Black, assigning Color.FromArgb(0, 0, 0) still counts as
                // a change and notifies.
                if (value.Equals(captionSelectedGradientBegin) == false)
                {
                    // The field is stored before notifying, so a handler that reads the property
                    // sees the new color.
                    captionSelectedGradientBegin = value;
                    this.OnCustomColorsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The end color of the hover icon in the captionbar on the Panel.
        /// </summary>
        [
        Description("The end color of the hover icon in the captionbar on the Panel."),
        ]
        public virtual System.Drawing.Color CaptionSelectedGradientEnd
        {
            get { return captionSelectedGradientEnd; }
            set
            {
                if (value.Equals(captionSelectedGradientEnd) == false)
                {
                    captionSelectedGradientEnd = value;
                    this.OnCustomColorsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The text color of a Panel when it's collapsed.
        /// </summary>
        [
        Description("The text color of a Panel when it's collapsed."),
        ]
        public virtual System.Drawing.Color CollapsedCaptionText
        {
            get { return collapsedCaptionText; }
            set
            {
                // An equal color skips both the store and the notification, so assigning the same
                // value repeatedly calls no handler.
                if (value.Equals(collapsedCaptionText) == false)
                {
                    collapsedCaptionText = value;
                    this.OnCustomColorsChanged(this, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// The starting color of the gradient used in the Panel.
        /// </summary>
        [
        Description("The starting color of the gradient used in the Panel."),
        ]
        public virtual System.Drawing.Color ContentGradientBegin
        {
            get { return contentGradientBegin; }
            set
            {
                if (value.Equals(contentGradientBegin) == false)
                {
                    contentGradientBegin = value;
                    this.OnCustomColorsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The end color of the gradient used in the Panel.
        /// </summary>
        [
        Description("The end color of the gradient used in the Panel."),
        ]
        public virtual System.Drawing.Color ContentGradientEnd
        {
            get { return contentGradientEnd; }
            set
            {
                if (value.Equals(contentGradientEnd) == false)
                {
                    contentGradientEnd = value;
                    this.OnCustomColorsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Writes the fields rather than the properties, so no notification fires during
        /// construction.
        /// </summary>
        public CustomPanelColors()
        {
            // FromArgb with three components yields fully opaque colors, with alpha 255.
            this.captionSelectedGradientBegin = System.Drawing.Color.FromArgb(255, 233, 187);
            this.captionSelectedGradientEnd   = System.Drawing.Color.FromArgb(255, 208, 126);
            this.collapsedCaptionText         = System.Drawing.Color.Black;
            // Begin and end start out identical, so the content gradient draws as one flat color
            // until either end is changed.
            this.contentGradientBegin         = System.Drawing.Color.FromArgb(200, 229, 255);
            this.contentGradientEnd           = System.Drawing.Color.FromArgb(200, 229, 255);
        }
    }
}
