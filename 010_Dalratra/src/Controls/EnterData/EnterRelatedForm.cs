/*
 * Groups data-entry controls and saves the grids nested inside them under one record key.
 * PrepareMe walks the whole child tree once, collecting EnterDataGrid controls into ExtraControls
 * and applying language layout. SaveData then asks each collected grid tagged as an entry grid to
 * save against CurrentGuide. LoadNew clears that key, so SaveData does nothing until a key is set
 * again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Controls.EnterData
{
	public partial class EnterRelatedForm : ObdavoGroupBox
	{
		public List<Control> ExtraControls;

		public List<ControlToSave> SaveSameControls;

		private string saveInTable;

		public string CurrentGuide;

		private string mainField;

		private string cardGuide;

		public void AddControlForsave(Control Cr, String SaveInField)
		{
			ControlToSave controlToSave = new ControlToSave();
			controlToSave.Control = Cr;
			controlToSave.SaveInField = SaveInField;
			this.SaveSameControls.Add(controlToSave);
		}

		public void PrepareMe()
		{
			this.PrepareControl(this);
		}

		private void PrepareControl(Control c)
		{
			// The type comparison is exact, so a class derived from EnterDataGrid is not
			// collected.
			if ((Object)c.GetType() == typeof(EnterDataGrid))
			{
				this.ExtraControls.Add(c);
			}
			for (int i = 0; i < c.Controls.Count; i++)
			{
				this.PrepareControl(c.Controls[i]);
				// The child's subtree is visited first, then the child gets language layout
				// relative to its parent c.
				Voids.PrepareForLanguage(c.Controls[i], c);
			}
		}

		public void LoadNew()
		{
			this.CurrentGuide = "";
		}

		public void SaveData()
		{
			for (int i = 0; i < this.ExtraControls.Count; i++)
			{
				String iS = Convert.ToString(this.ExtraControls[i].Tag);
				if (iS != null)
				{
					if (iS.Equals("<EnterGrid>"))
					{
						// An empty key, as after LoadNew, skips the save.
						if (this.CurrentGuide.Length > 0)
						{
							((EnterDataGrid)this.ExtraControls[i]).SaveData(this.CurrentGuide);
						}
					}
				}
			}
		}

		public string SaveInTable
		{
			get
			{
				return this.saveInTable;
			}
			set
			{
				this.saveInTable = value;
			}
		}

		public string MainField
		{
			get
			{
				return this.mainField;
			}
			set
			{
				this.mainField = value;
			}
		}

		public string CardGuide
		{
			get
			{
				return this.cardGuide;
			}
			set
			{
				this.cardGuide = value;
			}
		}

		public EnterRelatedForm()
		{
			this.ExtraControls = new List<Control>();
			this.SaveSameControls = new List<ControlToSave>();
			this.saveInTable = "";
			this.CurrentGuide = "";
			this.mainField = "";
			this.cardGuide = "";
		}
	}
}
