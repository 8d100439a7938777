/*
 * Carries the new PanelStyle for a style-change event; the value is set once in the constructor
 * and can only be read afterwards.
 */
using System;

namespace BSE.Windows.Forms
{
	public class PanelStyleChangeEventArgs : EventArgs
	{
		#region Private Variables
		private PanelStyle panelStyleField;
		#endregion

		#region Public Properties
		public PanelStyle PanelStyle
		{
			get
			{
				return panelStyleField;
			}
		}
		#endregion  

		#region Constructors
		public PanelStyleChangeEventArgs(PanelStyle ePanelStyle)
		{
			panelStyleField = ePanelStyle;
		}			
		#endregion
	}
}
