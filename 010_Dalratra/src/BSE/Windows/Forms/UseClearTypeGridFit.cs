using MEYER.SupremaBiomini;
using System;
using System.Globalization;
using System.IO.Ports;
using Dalratra.Classes;

namespace BSE.Windows.Forms
{
    /// <summary>
    /// Switches a Graphics to ClearTypeGridFit text rendering for the lifetime of this instance.
    /// Dispose puts the earlier hint back, so wrap drawing in a using block.
    /// </summary>
    public class UseClearTypeGridFit : IDisposable
    {
        private System.Drawing.Graphics graphics;
        private System.Drawing.Text.TextRenderingHint savedHint;

        public UseClearTypeGridFit(System.Drawing.Graphics graphics)
        {
            // A null Graphics is rejected here, before the hint is read from it.
            if (graphics == null)
            {
                throw new ArgumentNullException("graphics", string.Format(CultureInfo.InvariantCulture, Dalratra.Classes.ForStyle.IDS_ArgumentException, "graphics"));
            }

            // Save the graphics
            this.graphics = graphics;

            // Save the current text rendering hint
            this.savedHint = this.graphics.TextRenderingHint;

            // Change the text rendering hint
            this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        }

        /// <summary>
        /// Release all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The saved hint is only put back on an explicit Dispose call. Calling Dispose twice
            // writes the same saved hint again.
            if (disposing)
            {
                // Restore the text rendering hint to the original value
                this.graphics.TextRenderingHint = this.savedHint;
            }
        }

    }
}
