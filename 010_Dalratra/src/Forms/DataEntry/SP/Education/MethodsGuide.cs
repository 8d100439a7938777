/*
 * Sets up a tree-and-grid data-entry screen over datacapt_healthgrps records keyed by
 * codecapt_healthgrps, defining columns and menu items just before the form loads. A toolbar check
 * box added in the constructor decides whether each loaded tree row also gets child rows read from
 * casescapt_healthgrps, and toggling it reloads the tree. New codes come from
 * DatabaseValues.NewCostCenter for the current key. After loading, a saved search name can narrow
 * the main grid through ExtraCondition.
 */
using System;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.SP.Education
{
	public partial class MethodsGuide : Dalratra.Forms.InheritsXtra.XtrDataTreeView
	{
		private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox printIt;
		/// <summary>
		/// Holds the image index computed in Xtr_FormWillBeLoad; tree rows use this index and the
		/// one before it as icons.
		/// </summary>
		private int DaysandMethods;
		private System.ComponentModel.IContainer components;
		public MethodsGuide()
		{
			DaysandMethods = 0;
			components = null;
			InitializeComponent();
			// The check box is built in code and appended to the inherited toolbar after
			// InitializeComponent has run.
			printIt = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox();
			printIt.Word = "الطرق";
			xtrToolStrip1.Items.Add(printIt);
		}
		private void Xtr_FormWillBeLoad(object c, EventArgs e)
		{
			// SaveinTable is also used as the column prefix for the saved-search condition in
			// MethodsGuide_FormLoaded.
			mainGrid.SaveinTable = "datacapt_healthgrps";
			mainGrid.MainField = "codecapt_healthgrps";
			CardType = ICardType.CostCenters;
			mainGrid.AddTextColumn("codecapt_healthgrps", Translator.Term("رقم"), 100, true, false);
			mainGrid.AddTextColumn("namecapt_healthgrps", Translator.Term("اسم الموضوع"), 100, true, false);
			mainGrid.AddTextColumn("methodspunished", Translator.Term("رقم الطريقة"), 100, false, false);
			mainGrid.AddTextColumn("information", Translator.Term("information"), 100, false);
			mainGrid.AddNumber("information2", Translator.Term("معلومة 2"), false, "", "", DatabaseProperties.ValuesFormat);
			mainGrid.AddSearchColumn("costcentersdatacode", Translator.Term("طريقة الدفع"), true, ICardType.NormalAccounts);
			mainGrid.AddSearchColumn("costcentersdatacode1", Translator.Term("الرصيد المكتسب"), true, ICardType.NormalAccounts);
			mainGrid.AddSearchColumn("codecapt_healthgrps", Translator.Term("الموضوع الأب"), false, ICardType.CostCenters);
			mainGrid.AddMenuItem("AddBranch", Translator.Term("إضافة فرع")).Click += new System.EventHandler(MainMenu_Click);
			treeGrid.AddMenuItem("AddBranch", Translator.Term("إضافة فرع")).Click += new System.EventHandler(MainMenu_Click);
			treeGrid.RowLoaded += new Dalratra.Controls.EnterData.RowEventHandler(treeGrid_RowLoaded);
			treeGrid.Imgs.Images.Add("Filebook", Dalratra.Classes.ProgramResource.Agent2);
			treeGrid.Imgs.Images.Add("clock_black_32", Dalratra.Classes.ProgramResource.OldCalender);
			// With the two images just added, this is the index of the second one, and
			// DaysandMethods - 1 is the first.
			DaysandMethods = treeGrid.Imgs.Images.Count - 1;
			NewCodeNeeded += new IntAndStringEventHandler(xtrDataTree1_NewCodeNeeded);
			printIt.CheckedChanged += new System.EventHandler(printIt_CheckedChanged);
		}
		private void printIt_CheckedChanged(object c, System.EventArgs e)
		{
			ReloadTree();
		}
		private void treeGrid_RowLoaded(object c, Dalratra.Controls.EnterData.RowEventArgs e)
		{
			// While the box is unchecked, rows load with no extra child rows.
			if (!printIt.Checked)
				return;
			// Single quotes are doubled so the key fits inside the quoted SQL literal; a null key
			// searches for an empty code.
			string key = e.Key == null ? "" : e.Key.ToString().Replace("'", "''");
			Dalratra.Classes.TBReader t = Dalratra.Classes.Functions.GetTBReader("SELECT * FROM casescapt_healthgrps WHERE codecapt_healthgrps = '" + key + "' ORDER BY namecapt_healthgrps", DataAccessingType.Read);
			int r1 = treeGrid.Rows[e.Key].Index;
			int rowIndex = 0;
			if (t.Rows.Count > 0)
			{
				// A header row goes just below the loaded row with the first icon, and r1 then
				// moves past both the parent and the header.
				TenTec.Windows.iGridLib.iGRow r = treeGrid.AddRow(r1 + 1, "", Translator.Term("الطرق"), e.RowIndex + 1, DaysandMethods - 1);
				r.TreeButton = TenTec.Windows.iGridLib.iGTreeButtonState.Visible;
				rowIndex = r.Index;
				r1 = r1 + 2;
				while (t.Read())
				{
					rowIndex++;
					// Each case row gets the second icon.
					treeGrid.AddRow(r1, t.GetString("codecapt_healthgrps"), t.GetString("namecapt_healthgrps"), rowIndex, DaysandMethods);
				}
				r.Expanded = false;
			}
			// A loaded row that has cases but no tree button gets a visible one and starts
			// collapsed.
			if (t.Rows.Count > 0 && treeGrid.Rows[e.RowIndex].TreeButton == TenTec.Windows.iGridLib.iGTreeButtonState.Hidden)
			{
				treeGrid.Rows[e.RowIndex].TreeButton = TenTec.Windows.iGridLib.iGTreeButtonState.Visible;
				treeGrid.Rows[e.RowIndex].Expanded = false;
			}
		}
		private void MainMenu_Click(object c, System.EventArgs e)
		{
			AddBranch(GetCurrentKey());
		}
		private void xtrCustomMenuItem2_Click(object c, System.EventArgs e)
		{
			if (mainGrid.ActiveRow != null)
				AddBranch(Dalratra.Classes.Functions.CString(mainGrid.ActiveRow.Key));
		}
		private void AddBranch(string c)
		{
			// For example, "12345" (5 characters) adds nothing, while "123456" runs
			// AddChildBranch.
			if (c.Trim().Length > 5)
			{
				Dalratra.Classes.DatabaseVoids.RunCommand("AddChildBranch", 0, c, "");
			}
		}
		private void xtrDataTree1_NewCodeNeeded(IntAndStringEventArgs c)
		{
			// The requested number in ForInt and the current key produce the code, which is handed
			// back through ForText.
			c.ForText = Dalratra.Classes.DatabaseValues.NewCostCenter(GetCurrentKey(), c.ForInt);
		}
		private void MethodsGuide_FormLoaded(object c, System.EventArgs e)
		{
			string q = DatabaseProperties.GeneralProperties.GetKey("LastSearchSampleName");
			// Without a saved name, ExtraCondition is left as it was.
			if (!Dalratra.Classes.Functions.NoText(q))
			{
				q = Dalratra.Classes.DatabaseValues.CostCenterCondition(q, mainGrid.SaveinTable + ".");
				// The condition is wrapped in parentheses so its own operators stay grouped.
				mainGrid.ExtraCondition = "(" + q + ")";
			}
		}
	}
}
