/*
 * Shows a label on the designer that stands for a capture tool, with a translated caption for its
 * kind and ten target names for captured images. Assigning MyType sets the caption.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Design;
using Dalratra.Controls;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public class SpDinamicTool : Label
	{
		/// <summary>
		/// The field starts as None without going through the setter, so Text stays empty until
		/// MyType is assigned.
		/// </summary>
		private SpToolType toolType = SpToolType.None;
		public SpToolType MyType
		{
			get  {return toolType;}
			set 
			{
				toolType = value;
				// Any type other than FingerScan, None included, gets the Camera caption.
				switch (toolType)
				{
						case SpToolType.FingerScan:
						Text = Dalratra.Classes.ProgramLanguage.Term("Finger Scan");
						break;
					default:
						Text = Dalratra.Classes.ProgramLanguage.Term("Camera");
						break;
				}
			}
		}

		public string SaveImageTo1 = "";
		public string SaveImageTo2 = "";
		public string SaveImageTo3 = "";
		public string SaveImageTo4 = "";
		public string SaveImageTo5 = "";
		public string SaveImageTo6 = "";
		public string SaveImageTo7 = "";
		public string SaveImageTo8 = "";
		public string SaveImageTo9 = "";
		public string SaveImageTo10 = "";


		public SpDinamicTool() : base()
		{
			// MinimumSize equals the starting size, so the label can grow but never shrink below
			// 75 by 75.
			Size = MinimumSize = new Size(75, 75);
			BackColor = Color.Transparent;
			TextAlign = ContentAlignment.MiddleCenter;
		}
	}
}
