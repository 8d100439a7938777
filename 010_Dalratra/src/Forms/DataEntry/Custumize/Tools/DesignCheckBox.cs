using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Design;


namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public class DesignCheckBox : CheckBox
	{
		public string ValueEquation;
		public string ShowControlOnCheck;
		public string HideControlOnCheck;
		public string LatinCaption;
		public string SaveInField;
		// Members the customize tools read and set that the class did not declare: the start location and visibility kept
		// as DesignTextBox and DesignImageBox keep them (IsHide is the inverse of IsVisible, as the properties card shows it),
		// and the flag loaded from the PositiveValue setting.
		public string DefaultLocation = "";
		public bool IsVisible = true;
		public bool IsHide { get { return !IsVisible; } set { IsVisible = !value; } }
		public bool ValueBoolean;
		private bool defaultValue = false;
		public bool DefValue
		{
			get {return Checked;}
			set 
			{
				// Lowered so the handler does not reassign Checked while the new default is
				// applied.
				keepDefault = false;
				Checked = defaultValue = value;
				keepDefault = true;
			}
		}

		private bool keepDefault = false;



	
		public DesignCheckBox() : base()
		{
			ValueEquation = "";
			ShowControlOnCheck = "";
			HideControlOnCheck = "";
			LatinCaption = "";
			SaveInField = "";
			defaultValue = false;
			keepDefault = true;
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
			base.CheckedChanged += new EventHandler(DesignCheckBox_CheckedChanged);
		}

		/// <summary>
		/// While keepDefault is true, any change to Checked, including a click, is reverted, so the
		/// box stays at its default.
		/// </summary>
		void DesignCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (keepDefault)
				Checked = defaultValue;
		}
	}
}
