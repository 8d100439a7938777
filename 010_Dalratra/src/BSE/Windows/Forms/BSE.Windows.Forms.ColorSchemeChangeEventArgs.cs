/*
 * Carries the colour scheme chosen in a scheme-change event to its handlers, exposed read-only.
 */
using System;

namespace BSE.Windows.Forms
{
	public class ColorSchemeChangeEventArgs : EventArgs
	{
		private ColorScheme colorSchema;

		public ColorScheme ColorSchema
		{
			get
			{
				return this.colorSchema;
			}
		}

		public ColorSchemeChangeEventArgs(ColorScheme eColorSchema)
		{
			this.colorSchema = eColorSchema;
		}
	}
}
