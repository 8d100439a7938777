/*
 * A dialog lets a user group's display settings be viewed and edited in a property grid. ShowMe
 * builds the grid controller and stores the group key in CurrentGuide, then opens the dialog. The
 * Load handler reads the group's stored values from UserGroupPropertyValue, resolves colour ids
 * against Lud, and adds text and list rows to the grid. On acceptance, grid values are turned into
 * tagged strings by GetRowValue and written back through SQL statements. Closing hides the form
 * instead of destroying it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Forms;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public class MultiTypesFormsPr : FormOKCancel
	{ 
		//- Constructors. ------------------------------------------------------

		private IContainer components = null;
		public ObdavoSplitContainer obdavoSplitContainer1;
		public PropetiesGrid OptionsGrid;
		private ObdavoLabel captionLabel;

		/// <summary>
		/// Created in ShowMe and used by the Load handler, so ShowMe must run before the form
		/// loads.
		/// </summary>
		private PropertiesGridControler gridController;

		/// <summary>
		/// These start at 0 and stay 0 unless a matching stored property is found during Load.
		/// </summary>
		private int topUserInterfaceId;
		private int backColorId;
		private int borderColorId;
		private int borderWidth;

		private string adminFontType;
		private string fontType;
		private string fontTypeBt;

		public MultiTypesFormsPr()
		{
			topUserInterfaceId = 0;
			backColorId = 0;
			borderColorId = 0;
			borderWidth = 0;

			adminFontType = "";
			fontType = "";
			fontTypeBt = "";
			InitializeComponent();
		}


		#region Properties

		public bool InEdit
		{
			get { return OptionsGrid.InEdit(); }
		}
		#endregion Properties

		#region Code

		public void Reload()
		{
			OptionsGrid.Reload();
		}

		/// <summary>
		/// Cancelling the close and hiding keeps this instance and its controls alive, so the form
		/// is not disposed when the user closes it.
		/// </summary>
		private void MultiTypesFormsPr_FormClosing(object c, FormClosingEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
		}

		/// <summary>
		/// The caption is rebuilt from the new current row's key and the text in its first column.
		/// </summary>
		private void OptionsGrid_CurRowChanged(object c, EventArgs e)
		{
			captionLabel.Text = CustomizeTools.OptionCaption(OptionsGrid.CurRow.Key, Dalratra.Classes.Functions.CString(OptionsGrid.Cells[OptionsGrid.CurRow.Index, 0].Value));
		}

		/// <summary>
		/// A new controller is made on every call, so each showing gets a fresh controller over the
		/// same grid.
		/// </summary>
		public void ShowMe(string OnKey)
		{
			gridController = new PropertiesGridControler(OptionsGrid);

			CurrentGuide = OnKey;

			this.ShowMeAsDialog();
		}

		private void MultiTypesFormsPr_Load(object c, EventArgs e)
		{
			Dalratra.Classes.TBReader tr;
			List<IntAndString> LD;
			string mainBackColor = "";

			// Stored values are read only for keys longer than five characters; with an empty key
			// the grid is built from the defaults, 0 and "".
			if (CurrentGuide.Length > 5)
			{
				tr = Dalratra.Classes.Functions.GetTBReader(""
					+ " Select * From UserGroupPropertyValue "
					+ " Where UserGroup = '" + SqlText(CurrentGuide) + "'"
					+ "", DataAccessingType.Data);

				// Each UserProperty name is trimmed before matching. Unknown names are ignored,
				// and a later row with the same name overwrites an earlier one.
				while ( tr.Read() )
				{
					switch ( tr.GetString("UserProperty").Trim() )
					{
						case "TopUserInterface": 
							// The stored value is used as a Lud Uid and looked up again, so the id
							// is taken from Lud's UID column. Empty values are skipped and the
							// field stays 0.
							if (!Classes.Functions.NoText(tr["PropertyValue"])) 
		                        topUserInterfaceId = (int)Dalratra.Classes.Functions.GetNumber("Select UID From Lud Where Uid = " + tr.GetInt("PropertyValue").ToString() + "", DataAccessingType.Data); break;
						// This value is held in a local, and the two BackColor rows below
						// are created from it.
						case "MainBackColor": mainBackColor = tr.GetString("PropertyValue"); break;
						case "AdminFontType": adminFontType = tr.GetString("PropertyValue"); break;

						case "BackColor": 
							if (!Classes.Functions.NoText(tr["PropertyValue"])) 
		                        backColorId = (int)Dalratra.Classes.Functions.GetNumber("Select UID From Lud Where Uid = " + tr.GetInt("PropertyValue").ToString() + "", DataAccessingType.Data); break;
						case "BorderColor": 
							if (!Classes.Functions.NoText(tr["PropertyValue"])) 
		                        borderColorId = (int)Dalratra.Classes.Functions.GetNumber("Select UID From Lud Where Uid = " + tr.GetInt("PropertyValue").ToString() + "", DataAccessingType.Data); break;

						case "FontType": fontType = tr.GetString("PropertyValue"); break;
						case "FontType_BT": fontTypeBt = tr.GetString("PropertyValue"); break;
						case "BorderWidth": borderWidth = tr.GetInt("PropertyValue"); break;
					}
				}
			}

			gridController.CreateRow(0, "BackColor", "BackColor", OptionType.Text, mainBackColor);
			gridController.CreateRow(1, "BackColor", "BackColor", OptionType.Text, mainBackColor);
			gridController.CreateRow(1, "AdminFontType", "AdminFontType", OptionType.Text, adminFontType);

			// Every Lud entry becomes one choice, Uid paired with Name_L, and the same list is
			// passed to the three colour list rows below.
			tr = Dalratra.Classes.Functions.GetTBReader("" + " Select Uid, Name_L From Lud" + "", DataAccessingType.Data);
			LD = new List<IntAndString>();
			while (tr.Read())
				LD.Add(new IntAndString(tr.GetInt("Uid"), tr.GetString("Name_L")));

			gridController.CreateRowWithList(0, "TopUserInterface", "BackColor", OptionType.ListIntAndString, topUserInterfaceId, ICardType.None, LD);

			gridController.CreateRow(0, "BackColor_BT", "AdminFontType_BT", OptionType.Text, Dalratra.Classes.Functions.GetString("	Select Name_L From Lud Where Uid = " + backColorId, DataAccessingType.Data));
			gridController.CreateRowWithList(1, "BackColor_BT", "AdminFontType_BT", OptionType.ListIntAndString, backColorId, ICardType.None, LD);
			gridController.CreateRow(1, "FontType", "AdminFontType_BT", OptionType.Text, fontType);

			gridController.CreateRow(0, "BorderColor", Dalratra.Classes.ProgramLanguage.Term("AdminFontType_BT") + " - ", OptionType.Text, Dalratra.Classes.Functions.GetString("	Select Name_L From Lud Where Uid = " + borderColorId, DataAccessingType.Data));
			gridController.CreateRowWithList(1, "BorderColor", Dalratra.Classes.ProgramLanguage.Term("AdminFontType_BT") + " - ", OptionType.ListIntAndString, borderColorId, ICardType.None, LD);
			gridController.CreateRow(1, "FontType_BT", "AdminFontType_BT", OptionType.Text, fontTypeBt);

			// The list is cleared and refilled with two choices for BorderWidth: 0 for
			// BorderAllSides and 1 for BorderTop.
			LD.Clear();
			LD.Add(new IntAndString(0, Dalratra.Classes.ProgramLanguage.Term("BorderAllSides")));
			LD.Add(new IntAndString(1, Dalratra.Classes.ProgramLanguage.Term("BorderTop")));


			gridController.CreateRowWithList(0, "BorderWidth", " - ", OptionType.ListIntAndString, borderWidth, ICardType.None, LD);

		}

		private void MultiTypesFormsPr_Accepted(object c, CancelEventArgs e)
		{
			int Index, i;
			IntAndString Key;

			// The same five-character rule as in Load picks between updating an existing group and
			// inserting a new one.
			if (CurrentGuide.Length > 5)
				Classes.Functions.ExcuteThis("" + " Update UserGroupPropertyValue "
								 + " Set PropertyValue = '" + SqlText(OptionsGrid["BackColor"]) + "' , "
								 + " PropertyValue_BT = '" + SqlText(OptionsGrid["AdminFontType"]) + "'  "
								 +"	Where UserGroup = '" + SqlText(CurrentGuide) + "'");
			else
			{
				// A new group takes the current local time text as its key. From here on, that key
				// is used by the delete and insert statements below.
				CurrentGuide = DateTime.Now.ToString();

				Dalratra.Classes.Functions.InsertValues(33, "UserGroupPropertyValue", "" 
					+ "" + SqlText(CurrentGuide) + "' ,'" + SqlText(OptionsGrid["BackColor"]) + "' ,'" + SqlText(OptionsGrid["AdminFontType"]) + "','" 
							+ (-2).ToString(), true);
			}
			Dalratra.Classes.Functions.ExcuteThis("Delete From UserGroupPropertyValue Where UserGroup = '" + SqlText(CurrentGuide) + "'");
			Dalratra.Classes.Functions.InsertValues(34, "UserGroupPropertyValue", "" + SqlText(CurrentGuide) + "', ", true);

			i = (int)Classes.Functions.GetNumber("Select UID From UserProperty Where Key = ", DataAccessingType.Data);
			// Only rows whose second cell has an explicit ReadOnly setting are saved. Rows whose
			// value comes back as an empty string are skipped.
			for (Index = 0; Index < OptionsGrid.Rows.Count; Index++)
				if (OptionsGrid.Cells[Index, 1].ReadOnly != iGBool.NotSet)
				{
					Key = GetRowValue(Index);
					if (Key.StringValue.Length > 0)
					{
						if (Key.IntValue == 1)
							Dalratra.Classes.Functions.InsertValues(35, "UserGroupPropertyValue", "" + i + "" + "," + "" + 16 + "" 
								+ " , '" + Dalratra.Classes.Functions.CString(OptionsGrid.Rows[Index].Key) + "$"
								+ "$" + SqlText(Key.StringValue), true);
						else
							Dalratra.Classes.Functions.InsertValues(35, "UserGroupPropertyValue", "" + i + "" + "," + "" + 16 + "" 
								+ " , '" + Dalratra.Classes.Functions.CString(OptionsGrid.Rows[Index].Key) + "$"
								+ "$" + SqlText(Key.StringValue), true);
					}
				}
		}

		/// <summary>
		/// Single quotes are doubled so the value can sit inside a quoted SQL literal; for example,
		/// O'Neil becomes O''Neil. A null result becomes "".
		/// </summary>
		private static string SqlText(object value)
		{
			string text = Dalratra.Classes.Functions.CString(value);
			return text == null ? "" : text.Replace("'", "''");
		}

		/// <summary>
		/// The row's key decides the tag. For the three colour rows, the cell's integer is looked
		/// up in Lud's IDValue with tag 5, but only when the integer is above 0. BorderWidth always
		/// gets tag 1, so a cell of 1 gives (1, "1"). Any other row gets tag 0 with its text.
		/// Anything else gives (0, "").
		/// </summary>
		private IntAndString GetRowValue(int c)
		{ 
			int v;
			string Key, LD_N;
			Key = Dalratra.Classes.Functions.CString(OptionsGrid.Rows[c].Key).Trim();

			if (Key == "TopUserInterface" || Key == "BackColor" || Key == "BorderColor")
			{
				v = Dalratra.Classes.Functions.CInt(OptionsGrid[c]);
				if (v > 0)
					return new IntAndString(5, "" + Dalratra.Classes.Functions.GetString("Select IDValue From Lud Where Uid = " + v.ToString(), DataAccessingType.Data) + "");
			}
			else if (Key == "BorderWidth")
				return new IntAndString(1, Dalratra.Classes.Functions.CString(OptionsGrid[c]));
			else
			{
				LD_N = Dalratra.Classes.Functions.CString(OptionsGrid[c]);
				if (LD_N.Length > 0)
					return new IntAndString(0, "" + LD_N + "");
			}
			return new IntAndString(0, "");
		}

		
		#endregion Code

		#region Designer

		/// <summary>
		/// The designer container is released only on explicit disposal; the base class then
		/// disposes the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this method wires the Load, Accepted, FormClosing and CurRowChanged
		/// handlers that drive the dialog's behaviour.
		/// </summary>
		private void InitializeComponent()
		{
			this.obdavoSplitContainer1 = new ObdavoSplitContainer();
			this.OptionsGrid = new PropetiesGrid();
			this.captionLabel = new ObdavoLabel();
			((ISupportInitialize)(this.Errp)).BeginInit();
			this.obdavoSplitContainer1.Panel1.SuspendLayout();
			this.obdavoSplitContainer1.Panel2.SuspendLayout();
			this.obdavoSplitContainer1.SuspendLayout();
			((ISupportInitialize)(this.OptionsGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// obdavoSplitContainer1
			// 
			this.obdavoSplitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.obdavoSplitContainer1.BackColor = Color.Transparent;
			this.obdavoSplitContainer1.FixedPanel = FixedPanel.Panel2;
			this.obdavoSplitContainer1.Location = new Point(7, 7);
			this.obdavoSplitContainer1.Name = "obdavoSplitContainer1";
			this.obdavoSplitContainer1.Orientation = Orientation.Horizontal;
			// 
			// obdavoSplitContainer1.Panel1
			// 
			this.obdavoSplitContainer1.Panel1.Controls.Add(this.OptionsGrid);
			this.obdavoSplitContainer1.Panel1Word = "";
			// 
			// obdavoSplitContainer1.Panel2
			// 
			this.obdavoSplitContainer1.Panel2.Controls.Add(this.captionLabel);
			this.obdavoSplitContainer1.Panel2Word = "";
			this.obdavoSplitContainer1.Size = new Size(401, 315);
			this.obdavoSplitContainer1.SplitterDistance = 264;
			this.obdavoSplitContainer1.TabIndex = 3;
			// 
			// OptionsGrid
			// 
			this.OptionsGrid.BorderStyle = iGBorderStyle.Sunken;
			this.OptionsGrid.Dock = DockStyle.Fill;
			this.OptionsGrid.ForeColor = SystemColors.WindowText;
			this.OptionsGrid.Header.Height = 20;
			this.OptionsGrid.LevelIndent = 10;
			this.OptionsGrid.Location = new Point(0, 0);
			this.OptionsGrid.Name = "OptionsGrid";
			this.OptionsGrid.SelectionMode = iGSelectionMode.MultiExtended;
			this.OptionsGrid.Size = new Size(401, 264);
			this.OptionsGrid.TabIndex = 1;
			this.OptionsGrid.TreeCol = null;
			this.OptionsGrid.TreeLines.Color = SystemColors.WindowText;
			this.OptionsGrid.UseProgramStyle = true;
			this.OptionsGrid.WindowKey = "";
			this.OptionsGrid.Word = "";
			this.OptionsGrid.CurRowChanged += new EventHandler(this.OptionsGrid_CurRowChanged);
			// 
			// captionLabel
			// 
			this.captionLabel.Dock = DockStyle.Fill;
			this.captionLabel.Location = new Point(0, 0);
			this.captionLabel.Name = "captionLabel";
			this.captionLabel.Size = new Size(401, 47);
			this.captionLabel.TabIndex = 0;
			this.captionLabel.Word = "";
			// 
			// MultiTypesFormsPr
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.ClientSize = new Size(415, 372);
			this.Controls.Add(this.obdavoSplitContainer1);
			this.Name = "MultiTypesFormsPr";
			this.Text = "MultiTypesFormsPr";
			this.Word = "MultiTypesFormsPr";
			this.FormClosing += new FormClosingEventHandler(this.MultiTypesFormsPr_FormClosing);
			this.Accepted += new CancelEventHandler(this.MultiTypesFormsPr_Accepted);
			this.Load += new EventHandler(this.MultiTypesFormsPr_Load);
			this.Controls.SetChildIndex(this.obdavoSplitContainer1, 0);
			((ISupportInitialize)(this.Errp)).EndInit();
			this.obdavoSplitContainer1.Panel1.ResumeLayout(false);
			this.obdavoSplitContainer1.Panel2.ResumeLayout(false);
			this.obdavoSplitContainer1.Panel2.PerformLayout();
			this.obdavoSplitContainer1.ResumeLayout(false);
			((ISupportInitialize)(this.OptionsGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion Designer

	}
}
