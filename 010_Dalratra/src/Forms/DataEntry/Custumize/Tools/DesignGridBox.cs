/*
 * Stands in for a data grid on a designed form. It keeps a checkable list of table fields in a
 * hidden drop-down panel and paints the checked fields as rows. Checking or selecting a field with
 * no linked control creates a design control chosen by the item's image index, cross-links the two
 * through Tag and raises ControlSelected. SetTable fills the list from the named table, or from
 * LocalData when LocalSource is true. The isUpdating flag is shared by SetControl, SelectItem and
 * the focus handler, so that changes made in code do not create controls or raise the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;


namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public class DesignGridBox : System.Windows.Forms.Control
	{
		/// <summary>The kind GetForm looks for to find the grid box a field stands in (the class name).</summary>
		public const string GridBox = "DesignGridBox";

		public DataTable LocalData;
		/// <summary>
		/// True when Functions.NoText reports SaveInTable as empty; AddFieldButton_Click and
		/// SetTable then work on LocalData instead of a named table.
		/// </summary>
		public bool LocalSource
		{
			get
			{
				return Dalratra.Classes.Functions.NoText(this.SaveInTable);
			}
		}
		public bool TempTable;
		public bool DirectlyCheckRules;
		public string DefaultValue;
		public List<TowStringsAndInt> KeysToSave;
		private StyledCheckBoxes fieldsList;
		private System.Windows.Forms.Panel dropDownPanel;
		private System.Windows.Forms.Panel buttonPanel;
		public bool IsReadOnly;
		public bool IsNeeded;
		private Elegant.Ui.Button addFieldButton;
		public string FilterField;
		public string MainField;
		public byte FilterType;
		public int FilterIndex;
		public string SaveInTable;
		
		/// <summary>
		/// Copies each linked control's current text back onto its list item; items with no linked
		/// control keep their text.
		/// </summary>
		public void ResetTexts()
		{
			ListViewItem foreach_var_1;
			foreach (ListViewItem foreach_var_1_Enumerator in this.fieldsList.Items)
			{
				foreach_var_1 = foreach_var_1_Enumerator;
				if (!Dalratra.Classes.Functions.NoText(foreach_var_1.Tag))
				{
					foreach_var_1.Text = ((System.Windows.Forms.Control) foreach_var_1.Tag).Text;
				}
			}
		}
		/// <summary>
		/// Checks the item keyed LvName and links Cr to it. If no such item exists and LcSource is
		/// false, it adds a checked item using Cr's text and an image chosen by control type. With
		/// LcSource true and no match, nothing is linked. isUpdating makes the ItemChecked
		/// handler's SelectItem return at once, so no second control is built.
		/// </summary>
		public void SetControl(System.Windows.Forms.Control Cr, string LvName, bool LcSource)
		{
			this.isUpdating = true;
			int Xi = fieldsList.Items.IndexOfKey(LvName);
			if (Xi > -1)
			{
				fieldsList.Items[Xi].Checked = true;
				this.LinkControl(Cr, fieldsList.Items[Xi]);
			}
			else if (!LcSource)
			{
				var Lvi = this.fieldsList.Items.Add(LvName, Cr.Text, TableLoader.ImageIndexByControlType(Cr));
				Lvi.Checked = true;
				this.LinkControl(Cr, Lvi);
				
			}
			this.isUpdating = false;
		}
		private bool isUpdating;
		public DesignGridBox()
		{
			this.LocalData = new DataTable();
			this.TempTable = false;
			this.DirectlyCheckRules = false;
			this.DefaultValue = "";
			this.KeysToSave = new List<TowStringsAndInt>();
			this.addFieldButton = new Elegant.Ui.Button();
			this.dropDownPanel = new System.Windows.Forms.Panel();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.IsReadOnly = false;
			this.IsNeeded = false;
			this.FilterField = "";
			this.MainField = "";
			this.FilterType = 0;
			this.FilterIndex = 0;
			this.SaveInTable = "";
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Height = 28;
			this.fieldsList = new StyledCheckBoxes();
			this.fieldsList.SmallImageList = CustomizeTools.FieldsImgs;
			this.fieldsList.Dock = DockStyle.Fill;
			this.dropDownPanel.Dock = DockStyle.Fill;
			this.GotFocus += new EventHandler(DesignGridBox_GotFocus);
			this.dropDownPanel.Visible = false;
			this.buttonPanel.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
			this.buttonPanel.Controls.Add(this.addFieldButton);
			
			this.dropDownPanel.Controls.Add(this.fieldsList);
			this.dropDownPanel.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.dropDownPanel);
			
			this.fieldsList.LostFocus += new EventHandler(FieldsList_LostFocus);
			this.MouseDown += new MouseEventHandler(DesignGridBox_MouseDown);
			this.Leave += new EventHandler(DesignGridBox_Leave);
			Paint += new System.Windows.Forms.PaintEventHandler(this.DesignGridBox_Paint);
			Resize += new System.EventHandler(this.DesignGridBox_Resize);
			this.BackColor = Color.White;
			this.TextToDraw = Dalratra.Classes.ProgramLanguage.Term("No Fields Selected");
			this.Sft.Alignment = StringAlignment.Center;
			this.Sft.LineAlignment = StringAlignment.Center;
			addFieldButton.Text = Dalratra.Classes.ProgramLanguage.Term("Add Field");
			addFieldButton.Click += new System.EventHandler(AddFieldButton_Click);
			this.fieldsList.SelectedIndexChanged += new EventHandler(FieldsList_SelectedIndexChanged);
			// ItemChecked fires on unchecking as well as checking, and SelectItem runs in both
			// cases.
			fieldsList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(((Object sender, System.Windows.Forms.ItemCheckedEventArgs e) => this.SelectItem(e.Item)));
			// An empty default handler, so SelectItem can invoke controlSelected without a null
			// check.
			this.controlSelected = new System.EventHandler((object sender, System.EventArgs e) =>
				{
				});
			fieldsList.PrepameForDragging();
		}
		
		public event EventHandler ControlSelected {
			add {
				this.controlSelected = (EventHandler) Delegate.Combine(this.controlSelected, value);
			}
			remove {
				this.controlSelected = (EventHandler) Delegate.Remove(this.controlSelected, value);
			}
		}
		/// <summary>
		/// Only the first selected item is passed on.
		/// </summary>
		private void FieldsList_SelectedIndexChanged(Object sender, EventArgs e)
		{
			if(this.fieldsList.SelectedItems.Count < 1)
			{
				return;
			}
			this.SelectItem(this.fieldsList.SelectedItems[0]);
		}
		/// <summary>
		/// The controls linked to checked items, in CheckedItems order; checked items that have no
		/// linked control are skipped.
		/// </summary>
		public System.Collections.Generic.List<System.Windows.Forms.Control> Items
		{
			get
			{
				System.Collections.Generic.List<System.Windows.Forms.Control> r = new System.Collections.Generic.List<System.Windows.Forms.Control>();
				ListViewItem foreach_var_0;
				foreach (ListViewItem foreach_var_0_Enumerator in this.fieldsList.CheckedItems)
				{
					foreach_var_0 = foreach_var_0_Enumerator;
					if (!Dalratra.Classes.Functions.NoText(foreach_var_0.Tag))
					{
						r.Add((System.Windows.Forms.Control) foreach_var_0.Tag);
					}
				}
				return r;
			}
		}
		
		/// <summary>
		/// Builds a control only for an item that has none yet. Image index 110 gives an attachment
		/// box, 0 an image box, 1 a text box, 2 and 9 a numeric text box, 3 a date text box, 7 a
		/// find box and 5 a check box. Indexes 4, 6, 8 and any others leave Cr null, so the item
		/// stays unlinked. The event is raised after isUpdating is cleared, including for items
		/// that were already linked.
		/// </summary>
		private void SelectItem(ListViewItem Lvi)
		{
			if(this.isUpdating)
			{
				return;
			}
			this.isUpdating = true;
			if (Dalratra.Classes.Functions.NoText(Lvi.Tag)) {
				System.Windows.Forms.Control Cr = null;
				switch (Lvi.ImageIndex) {

					case 110:
						Cr = new DesignAttachFile();
						((DesignAttachFile) Cr).SaveInField = Lvi.Name;
						break;

					case 0:
						Cr = new DesignImageBox();
						((DesignImageBox) Cr).SaveInField = Lvi.Name;
						break;

					case 1:
						Cr = new DesignTextBox();
						((DesignTextBox) Cr).SaveInField = Lvi.Name;
						break;

					case 2:

					case 9:
						Cr = new DesignTextBox();
						((DesignTextBox) Cr).ValueType = ValueType.Number;
						((DesignTextBox) Cr).SaveInField = Lvi.Name;
						break;

					case 3:
						Cr = new DesignTextBox();
						((DesignTextBox) Cr).ValueType = ValueType.Date;
						((DesignTextBox) Cr).SaveInField = Lvi.Name;
						break;

					case 7:
						Cr = new DesignFindBox();
						((DesignFindBox) Cr).SaveInField = Lvi.Name;
						break;

					case 5:
						Cr = new DesignCheckBox();
						((DesignCheckBox) Cr).SaveInField = Lvi.Name;
						break;


					case 4:
					case 6:
					case 8:
					
						break;
				}

				if (!Dalratra.Classes.Functions.NoText(Cr)) {
					Cr.Text = Lvi.Text;
					this.LinkControl(Cr, Lvi);
				}
			}
			this.isUpdating = false;

			if (!Dalratra.Classes.Functions.NoText(Lvi.Tag)) {
				this.controlSelected(Lvi.Tag, null);
			}
		}
		
		/// <summary>
		/// Two-way link through Tag. The TextChanged handler keeps the item's caption equal to the
		/// control's Text.
		/// </summary>
		private void LinkControl(System.Windows.Forms.Control Cr, ListViewItem Lvi)
		{
			Lvi.Tag = Cr;
			Cr.Tag = Lvi;
			Cr.TextChanged += new System.EventHandler(((Object sender, System.EventArgs e) =>
				{
					((ListViewItem) Cr.Tag).Text = Cr.Text;
				}));
		}
		
		/// <summary>
		/// Passes either LocalData or the table name to TableLoader.AddFieldToTable; the returned
		/// value is not used and the list is not reloaded here.
		/// </summary>
		private void AddFieldButton_Click(Object sender, System.EventArgs e)
		{
			if (this.LocalSource) {
				if (TableLoader.AddFieldToTable(this.LocalData)) {
				}
			} else {
				if (TableLoader.AddFieldToTable(this.SaveInTable)) {
				}
			}
		}

		/// <summary>
		/// SaveInTable must be assigned before LoadTables, because LocalSource reads it to decide
		/// whether LocalData is passed.
		/// </summary>
		public void SetTable(string Src)
		{
			this.SaveInTable = Src;
			TableLoader.LoadTables(this.fieldsList, this.SaveInTable, null, ((this.LocalSource)) ? this.LocalData : null);
		}
		private Graphics graphics;
		/// <summary>
		/// Creates the Graphics once and caches it for later calls.
		/// </summary>
		private Graphics GetGraphics()
		{
			if (this.graphics == null)
				this.graphics = this.CreateGraphics();
			return this.graphics;
		}

		private void DesignGridBox_Resize(Object sender, System.EventArgs e)
		{
			this.ArrangeButton();
			this.Refresh();
		}
		
		private void DesignGridBox_Paint(Object sender, PaintEventArgs e)
		{
			DrawItems(e.Graphics);
			e.Graphics.DrawRectangle(this.borderPen, 0, 0, this.Width - 1, this.Height - 1);
		}
		
		/// <summary>
		/// rowIndex is reset so that each paint starts at the top row. The background is white when
		/// fields are checked and the form style color when none are.
		/// </summary>
		private void DrawItems(Graphics g)
		{
			this.rowIndex = 0;
			if (this.fieldsList.CheckedItems.Count > 0) {
				if (this.BackColor != Color.White) {
					this.BackColor = Color.White;
				}
				ListViewItem foreach_var_0;
				foreach (ListViewItem foreach_var_0_Enumerator in this.fieldsList.CheckedItems)
				{
					foreach_var_0 = foreach_var_0_Enumerator;
					this.DrawItem(foreach_var_0, g);
				}
			} else {
				this.DrawEmptyText(g);
			}
		}
		/// <summary>
		/// Rows are 25 pixels tall; for example, row 2 starts at 50, and its icon is drawn at 54.
		/// </summary>
		private int RowTop(int n)
		{
			return n * 25;
		}

		private void DrawEmptyText(Graphics g)
		{
			this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
			// The text rectangle is inset by 4 on each side, so very small sizes are skipped
			// rather than drawn into a rectangle of zero or negative size.
			if (Width > 10 && Height > 10)
			g.DrawString(TextToDraw, Font, Brushes.DarkGray, new RectangleF(4, 4, Width - 8, Height - 8), Sft);
		}

		/// <summary>
		/// Left to right, the icon is drawn at x 4 and the text from x 25. Right to left, the icon
		/// is drawn at Width minus 20 and the text from x 0. After drawing, rowIndex advances and a
		/// separator is drawn at the next row's top; the first item's icon sits at y 4 and its line
		/// at y 25.
		/// </summary>
		private void DrawItem(ListViewItem Lvi, Graphics g)
		{
			int RTL = 25;
			int XT = 4;
			int YT = RowTop(rowIndex) + 4;

			if (this.RightToLeft == RightToLeft.Yes) {
				RTL = 0;
				XT = Width - 20;
			}
			// Index 2 is painted with image 9, matching SelectItem, which builds the same numeric
			// text box for both.
			if (Lvi.ImageIndex == 2) {
				g.DrawImage(Lvi.ListView.SmallImageList.Images[9], XT, YT);
			} else {
				g.DrawImage(Lvi.ListView.SmallImageList.Images[Lvi.ImageIndex], XT, YT);
			}
			g.DrawString(Lvi.Text, Font, Brushes.Black, new RectangleF(RTL, YT, Width - 25, 16), Sft);
			
			rowIndex++;
			YT = RowTop(this.rowIndex);
			g.DrawLine(this.borderPen, 0, YT, this.Width, YT);
			
		}

		/// <summary>
		/// At width 200 the button is 100 wide at x 50; at width 100 it is 60 wide at x 20; at
		/// width 40 or less it is hidden and the column width is left unchanged.
		/// </summary>
		private void ArrangeButton()
		{
			if (this.Width > 40) {
				this.addFieldButton.Visible = true;
				if (this.Width > 140) {
					this.addFieldButton.Size = new Size(100, 24);
				} else {
					this.addFieldButton.Size = new Size(this.Width - 40, 24);
				}
				this.addFieldButton.Location = new Point((this.Width - this.addFieldButton.Width) / 2, 4);
				this.fieldsList.Columns[0].Width = this.Width - 25;
			} else {
				this.addFieldButton.Visible = false;
			}
		}

		private void DesignGridBox_Leave(Object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Closes the drop-down; the Leave and LostFocus handlers here do nothing, so this call is
		/// what hides it.
		/// </summary>
		public void SetLostFocus()
		{
			this.dropDownPanel.Visible = false;
		}
		
		private void DesignGridBox_MouseDown(Object sender, MouseEventArgs e)
		{
		}
		
		private void FieldsList_LostFocus(Object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Shows the drop-down and moves focus into the list; isUpdating stops selection changes
		/// caused by the focus move from creating controls.
		/// </summary>
		private void DesignGridBox_GotFocus(Object sender, System.EventArgs e)
		{
			this.isUpdating = true;
			this.dropDownPanel.Visible = true;
			this.fieldsList.Focus();
			this.isUpdating = false;
		}
		/// <summary>
		/// Backing delegate for the ControlSelected event.
		/// </summary>
		private EventHandler controlSelected;
		private Pen borderPen = new Pen(Color.Silver);
		private int rowIndex = 0;
		private string TextToDraw = "";
		private StringFormat Sft = new StringFormat();

	}
}
