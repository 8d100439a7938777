/*
 * Turns typed text into an ID value from a table or view, and shows a grid dialog only when the
 * text does not pick out exactly one row. SearchThis first tries a prefix match on the configured
 * fields, then lets an optional cancel handler stop the search, then runs a keyword match; zero
 * matches, several matches or a forced search open the dialog modally. While the dialog is open,
 * FillResults re-queries into idt whenever the search box changes, and the grid row index picks
 * the ID out of idt. A choice, or a refresh that leaves one row, sets ReturnedField, which
 * SearchThis returns after ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.ForProgram;

namespace Dalratra.Controls.EnterData.Search
{
    public class SearchClass : Dalratra.Controls.Forms.ObdavoRibbonForm
    {
        /// <summary>
        /// Holds "order by ..." or stays empty; only the grid query uses it, so the single-ID
        /// lookups are unordered.
        /// </summary>
        string Oderby = "";
		/// <summary>
		/// -1 adds no filter; any value from 0 up makes AddSecurityLevel add "SecLevel &lt;= n" to
		/// every keyword condition.
		/// </summary>
		private int CommonSecLevel = -1;

		public SearchControlType SearchType = SearchControlType.Accounts;

		string Source = "";
		string Fields = "";
		string IDField = "";
		string ReturnedField = "";
		System.ComponentModel.CancelEventHandler CancelHandler;
		string SearchBarText = "";
		/// <summary>
		/// When true, the dialog opens even for one match, and FillResults keeps filling the grid
		/// instead of closing on a single row.
		/// </summary>
		bool LcFromSearchThis = false;
		/// <summary>
		/// Set by Cancel so that a FillResults call during or after closing does nothing.
		/// </summary>
		bool UserCanceled = false;
		/// <summary>
		/// Latest grid result; its rows line up with grid rows by index, which SelectCurrentRow and
		/// ERP_SaveChanges rely on.
		/// </summary>
		System.Data.DataTable idt;

		private System.ComponentModel.IContainer components = null;
		private EnterTextData txtSearch;
		private Dalratra.Controls.ForProgram.EGrid MainGrid;
		private TenTec.Windows.iGridLib.iGCellStyle iGridDefaultCellStyle;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGridDefaultColHdrStyle;
		private TenTec.Windows.iGridLib.iGCellStyle iGridRowTextColCellStyle;
		private Dalratra.Controls.ForProgram.ObdavoCancelButton btnCancel;
		private Dalratra.Controls.ForProgram.ObdavoOKButton btnOK;
		private Dalratra.Controls.ForProgram.ObdavoOKButton btnAdd;

		/// <summary>
		/// An empty _orderByCl leaves the grid unordered; CrKey is passed to the grid as its form
		/// key.
		/// </summary>
		public SearchClass(string SrSource, string SrFields, string IDField, SearchControlType RsTp, string _orderByCl, int _securityLevel , string CrKey)
        {

			this.InitializeComponent();
			if (_orderByCl.Length > 0)
				Oderby = "order by " + _orderByCl;
			Source = SrSource;
			Fields = SrFields;
			this.IDField = IDField;
			this.CommonSecLevel = _securityLevel;
			this.SearchType = RsTp;

			MainGrid.FormKey = CrKey;
			MainGrid.SaveChanges += new EventHandler(ERP_SaveChanges);

        }

		private void ERP_SaveChanges(object sender, EventArgs e)
		{
			if (MainGrid.CurCol != null)
				Classes.DatabaseVoids.ShowInfo(Dalratra.Classes.Functions.CString(idt.Rows[MainGrid.CurRow.Index][IDField]), this.SearchType);
		}

		public string SearchThis(string Tx)
		{
			return SearchThis(Tx, (System.ComponentModel.CancelEventHandler)null);
		}
		public string SearchThis(string Tx, System.ComponentModel.CancelEventHandler Fc)
		{
			CancelHandler = Fc;
			return SearchThis(Tx, false);
		}

		public string SearchIfExist(string Tx)
		{
			try
			{
				// Uses the keyword condition with the security filter; returns the first ID, or ""
				// when there are no rows or on any exception, and never opens the dialog.
				System.Data.DataTable dt = Dalratra.Classes.Functions.GetTable("select " + IDField + " from " + Source + this.CString(Tx), Dalratra.Classes.DataAccessingType.ObdavoDataSecurity);
				if (dt.Rows.Count > 0)
				{
					return dt.Rows[0][0].ToString();
				}
				else
					return "";
			}
			catch
			{
				return "";
			}
		}

		public string SearchThis(string Tx, bool LcSearchAnyWay)
		{
			return SearchThis(Tx, LcSearchAnyWay, null);
		}
		public string SearchThis(string Tx, bool LcSearchAnyWay, System.ComponentModel.CancelEventHandler YC)
		{
			CancelHandler = YC;
			LcFromSearchThis = LcSearchAnyWay;
			try
			{
				SearchBarText = Tx;
				System.Data.DataTable dt;
				if (!LcSearchAnyWay)
				{
					// A prefix match that finds exactly one row ends the search at once; for
					// Fields "Code,Name" and text "ab", a single row whose Code or Name starts
					// with "ab" is returned.
					dt = Dalratra.Classes.Functions.GetTable("select " + IDField + " from " + Source + BuildStartsWithCondition(Tx), Dalratra.Classes.DataAccessingType.ObdavoDataSecurity);
					if (dt.Rows.Count == 1)
						return dt.Rows[0][0].ToString();
				}
				// The handler receives the text as sender; setting Cancel returns "" before the
				// keyword search runs.
				if (CancelHandler != null)
				{
					CancelEventArgs C = new CancelEventArgs();
					CancelHandler(Tx, C);
					if (C.Cancel == true)
						return "";
				}
				dt = Dalratra.Classes.Functions.GetTable("select " + IDField + " from " + Source + this.CString(Tx), Dalratra.Classes.DataAccessingType.ObdavoDataSecurity);
				// Exactly one keyword match without a forced search skips the dialog and returns
				// that row's ID further down.
				if (dt.Rows.Count > 1 || dt.Rows.Count == 0 || LcFromSearchThis == true)
				{
					this.txtSearch.OnValueChanged += new EventHandler(txtSearch_ValueChanged);
					MainGrid.FieldsToFill = Fields;
					Dalratra.Classes.Voids.PrepareForLanguage(this);
					if (LcSearchAnyWay == true)
						txtSearch.Text = "Search";
					else
						txtSearch.Text = Tx + "Search";
					MainGrid.LoadStyle();
					Dalratra.Classes.Voids.PlaySound();
					// Blocks until a selection, a single-row refresh or Cancel closes the form.
					this.ShowDialog(Launcher.ProgramEntry.MainForm);
					// Clears the shared text that btnAdd_Click published for the add form.
					Dalratra.Classes.Statics.DynamicSearchText = "";
					return ReturnedField;
				}
				else
				{
					return dt.Rows[0][0].ToString();
				}
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// With level 3, " where (x)" becomes " where (x) And SecLevel &lt;= 3", and an empty
		/// condition becomes " where  SecLevel &lt;= 3".
		/// </summary>
		private string AddSecurityLevel(string c)
		{
			string ee = c;
			if (CommonSecLevel > -1)
			{
				if (c.Trim().Length > 0)
					ee = c + " And SecLevel <= " + this.CommonSecLevel.ToString();
				else
					ee = " where  SecLevel <= " + this.CommonSecLevel.ToString();
			}
			return ee;
		}

		private void txtSearch_ValueChanged(object A, EventArgs E)
		{
			FillResults();
		}

		private void FillResults()
		{
			SearchBarText = txtSearch.Value;


			if (UserCanceled)
				return;
			// Also selects the display fields so the grid can show them, and adds the ordering.
			idt = Dalratra.Classes.Functions.GetTable("select " + IDField + " , " + Fields + " from " + Source
				+ this.CString(txtSearch.Value) + this.Oderby,
				Dalratra.Classes.DataAccessingType.ObdavoData);
			// When the search is not forced and exactly one row remains, the dialog closes with
			// that row's ID.
			if (idt.Rows.Count > 1 || idt.Rows.Count == 0 || LcFromSearchThis == true)
			{
				MainGrid.NormalFill(idt);
				if (idt.Rows.Count > 0)
				{
					// Selects the first row so that Enter and OK work at once; OK is enabled only
					// while rows exist.
					MainGrid.CurRow = MainGrid.Rows[0];
					btnOK.Enabled = true;
				}
				else
					btnOK.Enabled = false;

			}
			else
			{
				ReturnedField = idt.Rows[0][IDField].ToString();
				this.Close();
			}
		}

		/// <summary>
		/// Doubles single quotes, so O'Neil becomes O''Neil; null becomes "".
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Fields "Code,Name" with "ab" gives " where   Code like 'ab%' or  Name like 'ab%'"; empty
		/// text gives no where clause, so every row is queried.
		/// </summary>
		private string BuildStartsWithCondition(string c)
		{
			string IC = "";
			if (c.Length > 0)
			{
				c = EscapeSql(c.Trim());
				string sr;
				string[] szc = Fields.Split(new char[] { ',' });
				for (int i2 = 0; i2 < szc.Length; i2++)
				{
					sr = szc[i2];
					if (IC.CLen() > 1)
						IC = IC + " or ";
					IC = IC + " " + sr + " like '" + c + "%'";
				}
			}
			if (IC.CLen() > 2)
				IC = " where  " + IC;
			return IC;

		}

		/// <summary>
		/// Every space-separated word must match at least one field. "ab cd" gives " where  (Code
		/// like  '%ab%' or Name like  '%ab%' ) and (Code like  '%cd%' or Name like  '%cd%' ) ",
		/// plus the security filter.
		/// </summary>
		private string CString(string c)
		{
			string Condition = "";
			string SrcText = c.Trim();
			string[] myC = SrcText.Split(new char[] { ' ' });
			foreach (string keywrd in myC)
			{
				if (keywrd.Trim().Length > 0)
				{
					if (Condition.Length > 0)
						Condition = Condition + " and (";
					else
						Condition = Condition + "(";
					string[] spTrt = Fields.Split(new char[] { ',' });
					foreach (string sr in spTrt)
					{
						// Prevents " or " from directly following an opening parenthesis, so only
						// the second and later fields in a group are joined with or.
						if (!Condition.Trim().EndsWith("and (")
							&& !Condition.Trim().EndsWith("("))
							Condition = Condition + " or ";
						Condition = Condition + sr + " like  '%" + EscapeSql(keywrd) + "%' ";
					}
					Condition = Condition + ") ";
				}
			}
			if (Condition.Length > 0)
				Condition = " where  " + Condition;
			return AddSecurityLevel(Condition);

		}

		/// <summary>
		/// The Add button appears only for the source names listed in CanAddNew; focus goes to the
		/// search box.
		/// </summary>
		private void SearchClass_Load(object sender, EventArgs e)
		{
			btnAdd.Visible = CanAddNew();
			txtSearch.Select();
		}

		/// <summary>
		/// Up and Down move the current row without leaving the grid's bounds, and Return picks the
		/// row; keys do nothing while the grid is empty.
		/// </summary>
		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (MainGrid.Rows.Count > 0)
			{
				if (e.KeyCode == Keys.Up)
				{
					if (MainGrid.CurRow.Index > 0)
						MainGrid.CurRow = MainGrid.Rows[MainGrid.CurRow.Index - 1];
				}
				else if (e.KeyCode == Keys.Down)
				{
					if (MainGrid.CurRow.Index < MainGrid.Rows.Count - 1)
						MainGrid.CurRow = MainGrid.Rows[MainGrid.CurRow.Index + 1];
				}
				else if (e.KeyCode == Keys.Return)
				{
					SelectCurrentRow();
				}
			}
		}

		/// <summary>
		/// Reads the ID from idt at the current row's index; does nothing when nothing is selected
		/// or there are no rows.
		/// </summary>
		private void SelectCurrentRow()
		{
			if (MainGrid.SelectedRows.Count == 0 || idt.Rows.Count == 0)
				return;
			ReturnedField = idt.Rows[MainGrid.CurRow.Index][IDField].ToString();
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SelectCurrentRow();
		}

		private void MainGrid_DoubleClick(object sender, EventArgs e)
		{
			SelectCurrentRow();
		}

		private void MainGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				SelectCurrentRow();
		}

		/// <summary>
		/// Escape also comes here, because this button is the form's CancelButton.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			UserCanceled = true;
			this.Close();
		}

		/// <summary>
		/// Publishes the search text through the shared static for the opened form; only the
		/// Accounts, Agents and Items cases keep the returned form, so its closing can refresh the
		/// grid.
		/// </summary>
		private void btnAdd_Click(object A, EventArgs E)
		{
			Dalratra.Classes.Statics.DynamicSearchText = SearchBarText;
			Form F = new Form();
			switch (SearchType)
			{
				case SearchControlType.Accounts:
					F = (Form)Dalratra.Classes.DatabaseVoids.RunCommand("Accounts", 0, "", "");
					break;
				case SearchControlType.Branches:
					Dalratra.Classes.DatabaseVoids.RunCommand("Branches", 0, "", "");
					break;
				case SearchControlType.CostCenters:
					Dalratra.Classes.DatabaseVoids.RunCommand("CostCenters", 0, "", "");
					break;
				case SearchControlType.Groups:
					Dalratra.Classes.DatabaseVoids.RunCommand("Groups", 0, "", "");
					break;
				case SearchControlType.Projects:
					Dalratra.Classes.DatabaseVoids.RunCommand("Projects", 0, "", "");
					break;
				case SearchControlType.Stors:
					Dalratra.Classes.DatabaseVoids.RunCommand("Stors", 0, "", "");
					break;
				case SearchControlType.Agents:
					F = (Form)Dalratra.Classes.DatabaseVoids.RunCommand("dlvry_Agents", 0, "", "");
					break;
				case SearchControlType.ClosingAccounts:
					Dalratra.Classes.DatabaseVoids.RunCommand("ClosingAccounts", 0, "", "");
					break;
				case SearchControlType.Items:
					F = (Form)Dalratra.Classes.DatabaseVoids.RunCommand("Items", 0, "", "");
					break;
				case SearchControlType.Receivers:
					Dalratra.Classes.DatabaseVoids.RunCommand("InventoryEntry", 0, "", "");
					break;
			}
			if (F != null)
				F.FormClosed += new FormClosedEventHandler(AddForm_FormClosed);
		}

		/// <summary>
		/// The refresh may find exactly one row, in which case the dialog closes with that new
		/// record's ID.
		/// </summary>
		private void AddForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			FillResults();
			Dalratra.Classes.Statics.DynamicSearchText = "";
		}

		private bool CanAddNew()
		{
			// Lower-casing Source makes the name match case-insensitive.
			switch (Source.ToLower())
			{
				case "accounts":
				case "branches":
				case "costcenters":
				case "groups":
				case "projects":
				case "stors":
				case "dlvry_agents":
				case "items":
					return true;
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchClass));
			this.MainGrid = new Dalratra.Controls.ForProgram.EGrid();
			this.iGridDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGridDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.txtSearch = new EnterTextData();
			this.btnCancel = new Dalratra.Controls.ForProgram.ObdavoCancelButton();
			this.btnOK = new Dalratra.Controls.ForProgram.ObdavoOKButton();
			this.btnAdd = new Dalratra.Controls.ForProgram.ObdavoOKButton();
			this.obdavoPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MainGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// obdavoPanel1
			// 
			this.obdavoPanel1.Controls.Add(this.btnCancel);
			this.obdavoPanel1.Controls.Add(this.txtSearch);
			this.obdavoPanel1.Controls.Add(this.btnAdd);
			this.obdavoPanel1.Controls.Add(this.btnOK);
			this.obdavoPanel1.Controls.Add(this.MainGrid);
			this.obdavoPanel1.Size = new System.Drawing.Size(614, 419);
			// 
			// MainGrid
			// 
			this.MainGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.MainGrid.AutoFillColumnSize = true;
			this.MainGrid.BackColor = System.Drawing.SystemColors.Window;
			this.MainGrid.DefaultCol.CellStyle = this.iGridDefaultCellStyle;
			this.MainGrid.DefaultCol.ColHdrStyle = this.iGridDefaultColHdrStyle;
			this.MainGrid.DefaultRow.Height = 23;
			this.MainGrid.FieldsToFill = "";
			this.MainGrid.Font = new System.Drawing.Font("Tahoma", 8.5F);
			this.MainGrid.ForeColor = System.Drawing.SystemColors.WindowText;
			this.MainGrid.Header.Height = 20;
			this.MainGrid.Location = new System.Drawing.Point(4, 4);
			this.MainGrid.Name = "MainGrid";
			this.MainGrid.ReadOnly = true;
			this.MainGrid.RecalcCol1 = false;
			this.MainGrid.RowHieght = 23;
			this.MainGrid.RowMode = true;
			this.MainGrid.RowTextCol.CellStyle = this.iGridRowTextColCellStyle;
			this.MainGrid.SelCellsBackColor = System.Drawing.SystemColors.Window;
			this.MainGrid.Size = new System.Drawing.Size(606, 320);
			this.MainGrid.TabIndex = 0;
			this.MainGrid.TreeCol = null;
			this.MainGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.MainGrid.UseUltraColors = true;
			this.MainGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainGrid_KeyDown);
			this.MainGrid.DoubleClick += new System.EventHandler(this.MainGrid_DoubleClick);
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.CaptionLenght = 18;
			this.txtSearch.CaptionWidth = 125;
			this.txtSearch.Id = "0b6f3e2a-5c41-4d7e-9a83-1f2d4c6b8e10";
			this.txtSearch.IsNeeded = false;
			this.txtSearch.IsUnique = false;
			this.txtSearch.KeyTip = "";
			this.txtSearch.Location = new System.Drawing.Point(5, 336);
			this.txtSearch.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtSearch.Name = "enterTextData1";
			this.txtSearch.PassChar = '\0';
			this.txtSearch.SaveInField = "";
			this.txtSearch.Size = new System.Drawing.Size(604, 21);
			this.txtSearch.TabIndex = 1;
			this.txtSearch.Value = "";
			this.txtSearch.Word = "Search";
			this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Id = "6d1a9c47-2e8b-4f35-b0d2-7c3e5a9f1b24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(386, 366);
			this.btnCancel.MyCommand = "";
			this.btnCancel.Name = "obdavoCancelButton1";
			this.btnCancel.Size = new System.Drawing.Size(108, 44);
			this.btnCancel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
				new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("obdavoCancelButton1.SmallImages.Images"))))});
			this.btnCancel.StartLocation = new System.Drawing.Point(0, 0);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCancel.Word = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnOK.Id = "a4e7b2d9-83c6-4a1f-95e0-2b8d6f3c7a51";
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(501, 366);
			this.btnOK.MyCommand = "";
			this.btnOK.Name = "obdavoOKButton1";
			this.btnOK.Size = new System.Drawing.Size(108, 44);
			this.btnOK.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
				new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("obdavoOKButton1.SmallImages.Images"))))});
			this.btnOK.StartLocation = new System.Drawing.Point(0, 0);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "obdavoOKButton2";
			this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOK.Word = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAdd.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnAdd.Id = "c95f0e3b-7a2d-4b68-8e14-d3a6b1f9c072";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(267, 366);
			this.btnAdd.MyCommand = "";
			this.btnAdd.Name = "obdavoOKButton2";
			this.btnAdd.Size = new System.Drawing.Size(108, 44);
			this.btnAdd.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
				new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("obdavoOKButton2.SmallImages.Images"))))});
			this.btnAdd.StartLocation = new System.Drawing.Point(0, 0);
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = "obdavoOKButton2";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAdd.Word = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// SearchClass
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(614, 419);
			this.Name = "SearchClass";
			this.Load += new System.EventHandler(this.SearchClass_Load);
			this.obdavoPanel1.ResumeLayout(false);
			this.obdavoPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainGrid)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
