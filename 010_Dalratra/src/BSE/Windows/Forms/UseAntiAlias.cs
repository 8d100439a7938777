/*
 * Switches a Graphics object to anti-aliased smoothing when constructed and restores the saved
 * smoothing mode on Dispose, so wrapping drawing code in a using block limits the change to that
 * code.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BSE.Windows.Forms
{
	public class UseAntiAlias : IDisposable
	{
		public UseAntiAlias(Graphics graphics)
		{
			if (graphics == null)
				throw new ArgumentNullException("graphics", "Cannot be null");

			this.graphics = graphics;

			oldSmoothingMode = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
		}

		#region IDisposable Implementation

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				graphics.SmoothingMode = oldSmoothingMode;
			}
		}

		#endregion

		private Graphics graphics;
		private SmoothingMode oldSmoothingMode;
	}
}
