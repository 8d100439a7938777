/*
 * A Windows Forms dialog that shows a two-level checkbox tree: one root per card category, with
 * display-option children and script entries under each root. When the form loads, it loads the
 * current user's saved option list for each category. On save, it writes the choices back and
 * closes. InitializeForm runs one user-filtered query into a single DataView shared by every
 * Load*Node method. Each of those methods adds a root, checks its option children against that
 * root's stored comma-separated list, and appends script children through AddClassType.
 * AddClassType reads through tbReader, which is assigned only in the FormLoaded handler, so that
 * handler must run before InitializeForm. The Add and remove buttons edit script children, whose
 * Tag is a StringAndInt, while plain option children carry no such tag.
 */
using Dalratra.Classes;
namespace Dalratra.Forms.Tools.RelatedForms
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Functions = Dalratra.Classes.Functions;
	using Statics = Dalratra.Classes.Statics;
	using Strings = Dalratra.Forms.Tools.StringResources.StringTable;
	
	public class FrmInformationsCustomize : Dalratra.Controls.Forms.XtrForm
	{
		/// <summary>
		/// Null until FrmCardsCustomizeEditor_FormLoaded assigns it; AddClassType dereferences it,
		/// so the tree cannot be built before that.
		/// </summary>
		private Dalratra.Classes.TBReader tbReader = null;
		private System.ComponentModel.IContainer components = null;
		private Dalratra.Controls.XtraControls.ExtraTreeView extraTreeView1;
		private Dalratra.Controls.Ribbon.ObdavoButton btnClose;
		private Dalratra.Controls.Ribbon.ObdavoButton btnSave;
		private Dalratra.Controls.Ribbon.ObdavoButton mnu_Add;
		private Dalratra.Controls.Ribbon.ObdavoButton toolStripButton3;
		
		public FrmInformationsCustomize()
		{
			InitializeComponent();
			// Two images are registered here; roots are later added passing 0 and children passing
			// 1 to AddNode.
			this.extraTreeView1.AddImage(Dalratra.Properties.Resources.Group);
			this.extraTreeView1.AddImage(Dalratra.Properties.Resources.Infosamll);
		}
		
		#region Private Functions
		
		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal; for
		/// example, O'Neil becomes O''Neil. Null passes through unchanged.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		/// <summary>
		/// Fetches the table string for the id and passes it through Translator.Term, giving the
		/// label shown to the user.
		/// </summary>
		private static string TranslatedText(int id)
		{
			return Translator.Term(Strings.GetString2(id));
		}
		/// <summary>
		/// The child's Name is the untranslated table string for nameId, which is what gets saved,
		/// while text is only the visible label. Its check state comes from Functions.InRange of
		/// that Name against the saved list.
		/// </summary>
		private void AddOption(TreeNode parent, int nameId, string text, string[] arr)
		{
			string name = Strings.GetString2(nameId);
			this.extraTreeView1.AddNode(name, text, 1, parent).Checked = Functions.InRange(name, arr);
		}
		/// <summary>
		/// Replaces the shared DataView's RowFilter with one built around the root's Name, so each
		/// call discards the previous root's filter. Only the first matching row is read. Its
		/// column value is split on commas with no trimming. When no row matches, the result is an
		/// empty array, so no option under that root starts checked.
		/// </summary>
		private string[] GetSelected(DataView dv, TreeNode node)
		{
			dv.RowFilter = string.Concat(Strings.GetString2(1408), node.Name, Strings.GetString2(346308));
			string[] arr = new string[0];
			if (dv.ToTable().Rows.Count > 0) arr = Functions.CString(dv.ToTable().Rows[0][Strings.GetString2(1496)]).Split(new char[] { ',' });
			return arr;
		}
		/// <summary>
		/// Unchecks the root and adds the five options shared by most categories; the agents root
		/// builds its own list instead.
		/// </summary>
		private void AddChildren(TreeNode node, string[] arr)
		{
			node.Checked = false;
			AddOption(node, 49420, TranslatedText(85392), arr);
			AddOption(node, 112104, TranslatedText(112104), arr);
			AddOption(node, 19232, TranslatedText(19254), arr);
			AddOption(node, 13206, TranslatedText(13206), arr);
			AddOption(node, 150364, TranslatedText(150364), arr);
		}
		/// <summary>
		/// Accounts get the five shared options plus six more, then any script entries stored for
		/// AllAccounts.
		/// </summary>
		private void LoadAccountsNode(DataView dv)
		{
			TreeNode node0 = this.extraTreeView1.AddNode(Strings.GetString2(68612), 0);
			string[] arr0 = GetSelected(dv, node0);
			AddChildren(node0, arr0);
			AddOption(node0, 33276, TranslatedText(33276), arr0);
			AddOption(node0, 189714, TranslatedText(189846), arr0);
			AddOption(node0, 189748, TranslatedText(189884), arr0);
			AddOption(node0, 180074, TranslatedText(111824), arr0);
			AddOption(node0, 189784, TranslatedText(190146), arr0);
			AddOption(node0, 189814, TranslatedText(190274), arr0);
			this.AddClassType(ICardType.AllAccounts, node0);
		}
		/// <summary>
		/// Many labels are a translated base plus a suffix string, so several keys share one
		/// translated word. Keys 181256 and 181062 each appear twice, giving two children with the
		/// same Name and, when both are checked, the same name twice in the saved list.
		/// </summary>
		private void LoadItemsNode(DataView dv)
		{
			TreeNode node1 = this.extraTreeView1.AddNode(Strings.GetString2(30750), 0);
			string[] arr1 = GetSelected(dv, node1);
			AddChildren(node1, arr1);
			AddOption(node1, 22378, TranslatedText(22378), arr1);
			AddOption(node1, 33276, TranslatedText(33276), arr1);
			AddOption(node1, 191032, string.Concat(TranslatedText(33276), Strings.GetString2(90050)), arr1);
			AddOption(node1, 191052, string.Concat(TranslatedText(33276), Strings.GetString2(139896)), arr1);
			AddOption(node1, 90058, TranslatedText(90058), arr1);
			AddOption(node1, 191072, TranslatedText(191826), arr1);
			AddOption(node1, 191190, TranslatedText(191868), arr1);
			AddOption(node1, 191220, TranslatedText(191576), arr1);
			AddOption(node1, 190980, string.Concat(TranslatedText(191576), Strings.GetString2(15652), Term(Strings.GetString2(63342)), Strings.GetString2(15662)), arr1);
			AddOption(node1, 181256, TranslatedText(181284), arr1);
			AddOption(node1, 181062, TranslatedText(181088), arr1);
			AddOption(node1, 191494, TranslatedText(193800), arr1);
			AddOption(node1, 191520, string.Concat(TranslatedText(193800), Strings.GetString2(193828)), arr1);
			AddOption(node1, 191548, string.Concat(TranslatedText(193800), Strings.GetString2(193844)), arr1);
			AddOption(node1, 29954, TranslatedText(61816), arr1);
			AddOption(node1, 173422, TranslatedText(173422), arr1);
			AddOption(node1, 173330, TranslatedText(181910), arr1);
			AddOption(node1, 173062, TranslatedText(181936), arr1);
			AddOption(node1, 172902, TranslatedText(181966), arr1);
			AddOption(node1, 172742, TranslatedText(181996), arr1);
			AddOption(node1, 172582, TranslatedText(182026), arr1);
			AddOption(node1, 146286, TranslatedText(146286), arr1);
			AddOption(node1, 180644, TranslatedText(180664), arr1);
			AddOption(node1, 180858, TranslatedText(180878), arr1);
			AddOption(node1, 61854, TranslatedText(61878), arr1);
			AddOption(node1, 181390, TranslatedText(181414), arr1);
			AddOption(node1, 181256, TranslatedText(192466), arr1);
			AddOption(node1, 181508, TranslatedText(181532), arr1);
			AddOption(node1, 181548, TranslatedText(181572), arr1);
			AddOption(node1, 181062, TranslatedText(181088), arr1);
			AddOption(node1, 181230, string.Concat(TranslatedText(61878), Strings.GetString2(90050)), arr1);
			AddOption(node1, 181482, string.Concat(TranslatedText(181414), Strings.GetString2(90050)), arr1);
			AddOption(node1, 181360, string.Concat(TranslatedText(192466), Strings.GetString2(90050)), arr1);
			AddOption(node1, 191252, string.Concat(TranslatedText(181532), Strings.GetString2(90050)), arr1);
			AddOption(node1, 191278, string.Concat(TranslatedText(181572), Strings.GetString2(90050)), arr1);
			AddOption(node1, 181160, string.Concat(TranslatedText(181088), Strings.GetString2(90050)), arr1);
			AddOption(node1, 191110, string.Concat(TranslatedText(191826), Strings.GetString2(90050)), arr1);
			AddOption(node1, 180686, string.Concat(TranslatedText(223794), Strings.GetString2(90050)), arr1);
			AddOption(node1, 191304, string.Concat(TranslatedText(61878), Strings.GetString2(139896)), arr1);
			AddOption(node1, 191330, string.Concat(TranslatedText(181414), Strings.GetString2(139896)), arr1);
			AddOption(node1, 191356, string.Concat(TranslatedText(192466), Strings.GetString2(139896)), arr1);
			AddOption(node1, 191386, string.Concat(TranslatedText(181532), Strings.GetString2(139896)), arr1);
			AddOption(node1, 191412, string.Concat(TranslatedText(181572), Strings.GetString2(139896)), arr1);
			AddOption(node1, 191438, string.Concat(TranslatedText(181088), Strings.GetString2(139896)), arr1);
			AddOption(node1, 191150, string.Concat(TranslatedText(191826), Strings.GetString2(139896)), arr1);
			AddOption(node1, 180900, string.Concat(TranslatedText(223794), Strings.GetString2(139896)), arr1);
			AddOption(node1, 191466, TranslatedText(230446), arr1);
			this.AddClassType(ICardType.Items, node1);
		}
		/// <summary>
		/// Unlike most roots, no AddClassType call is made here, so cost centers start with no
		/// script entries. AddDefaults still saves this root, and GetCardType can map it so entries
		/// can be added by hand.
		/// </summary>
		private void LoadCostCentersNode(DataView dv)
		{
			TreeNode node2 = this.extraTreeView1.AddNode(Strings.GetString2(194650), Strings.GetString2(346360), 0);
			string[] arr2 = GetSelected(dv, node2);
			AddChildren(node2, arr2);
		}
		/// <summary>
		/// Stores get the shared options followed by their stored script entries.
		/// </summary>
		private void LoadStoresNode(DataView dv)
		{
			TreeNode node3 = this.extraTreeView1.AddNode(Strings.GetString2(194698), 0);
			string[] arr3 = GetSelected(dv, node3);
			AddChildren(node3, arr3);
			this.AddClassType(ICardType.Stores, node3);
		}
		/// <summary>
		/// Projects get only the shared options; stored script entries are not loaded for them.
		/// </summary>
		private void LoadProjectsNode(DataView dv)
		{
			TreeNode node4 = this.extraTreeView1.AddNode(Strings.GetString2(183040), 0);
			string[] arr4 = GetSelected(dv, node4);
			AddChildren(node4, arr4);
		}
		/// <summary>
		/// Branches get the shared options plus stored script entries.
		/// </summary>
		private void LoadBranchesNode(DataView dv)
		{
			TreeNode node5 = this.extraTreeView1.AddNode(Strings.GetString2(194678), 0);
			string[] arr5 = GetSelected(dv, node5);
			AddChildren(node5, arr5);
			this.AddClassType(ICardType.Branches, node5);
		}
		/// <summary>
		/// AddChildren is not called, so this root's Checked state is not reset to false here.
		/// Several keys are shared with the accounts and items lists.
		/// </summary>
		private void LoadAgentsNode(DataView dv)
		{
			TreeNode node6 = this.extraTreeView1.AddNode(Strings.GetString2(3274), 0);
			string[] arr6 = GetSelected(dv, node6);
			AddOption(node6, 19160, TranslatedText(19184), arr6);
			AddOption(node6, 112104, TranslatedText(112104), arr6);
			AddOption(node6, 13206, TranslatedText(13206), arr6);
			AddOption(node6, 150364, TranslatedText(150364), arr6);
			AddOption(node6, 33276, TranslatedText(33276), arr6);
			AddOption(node6, 90058, TranslatedText(90058), arr6);
			AddOption(node6, 189714, TranslatedText(189846), arr6);
			AddOption(node6, 189748, TranslatedText(189884), arr6);
			AddOption(node6, 12572, TranslatedText(302492), arr6);
			AddOption(node6, 189784, TranslatedText(190146), arr6);
			AddOption(node6, 189814, TranslatedText(190274), arr6);
			this.AddClassType(ICardType.AgentsCards, node6);
		}
		/// <summary>
		/// The same string is used for Name and text; this Name is the key AddDefaults looks up.
		/// </summary>
		private void LoadItemsGroupsNode(DataView dv)
		{
			TreeNode node7 = this.extraTreeView1.AddNode(Strings.GetString2(194634), Strings.GetString2(194634), 0);
			string[] arr7 = GetSelected(dv, node7);
			AddChildren(node7, arr7);
			this.AddClassType(ICardType.ItemsGroups, node7);
		}
		/// <summary>
		/// AddClassType runs before the extra options are added, so stored script entries appear
		/// between the shared options and the unit-specific ones.
		/// </summary>
		private void LoadVariableUnitsNode(DataView dv)
		{
			TreeNode node9 = this.extraTreeView1.AddNode(Strings.GetString2(194748), Strings.GetString2(346426), 0);
			string[] arr9 = GetSelected(dv, node9);
			AddChildren(node9, arr9);
			this.AddClassType(ICardType.VariableUnits, node9);
			AddOption(node9, 22378, TranslatedText(22378), arr9);
			AddOption(node9, 33276, TranslatedText(33276), arr9);
			AddOption(node9, 190486, string.Concat(TranslatedText(22378), Strings.GetString2(15652), Term(Strings.GetString2(82660)), Strings.GetString2(15662)), arr9);
			AddOption(node9, 190534, string.Concat(TranslatedText(33276), Strings.GetString2(15652), Term(Strings.GetString2(82660)), Strings.GetString2(15662)), arr9);
			AddOption(node9, 190580, string.Concat(TranslatedText(22378), Strings.GetString2(15314), Term(Strings.GetString2(346458))), arr9);
			AddOption(node9, 190614, string.Concat(TranslatedText(33276), Strings.GetString2(15314), Term(Strings.GetString2(346458))), arr9);
			AddOption(node9, 190646, string.Concat(new string[] { TranslatedText(22378), Strings.GetString2(15652), Term(Strings.GetString2(82660)), Strings.GetString2(346490), Term(Strings.GetString2(346458)) }), arr9);
			AddOption(node9, 190708, string.Concat(new string[] { TranslatedText(33276), Strings.GetString2(15652), Term(Strings.GetString2(82660)), Strings.GetString2(346490), Term(Strings.GetString2(346458)) }), arr9);
			AddOption(node9, 190768, string.Concat(new string[] { TranslatedText(33276), Strings.GetString2(15652), Term(Strings.GetString2(82660)), Strings.GetString2(346490), Term(Strings.GetString2(346504)) }), arr9);
		}
		/// <summary>
		/// Calls the loaders in a fixed sequence, which determines the order of the roots in the
		/// tree. They all reuse the one DataView, relying on GetSelected to reset the filter each
		/// time.
		/// </summary>
		private void InitializeForm()
		{
			System.Data.DataTable dt = Functions.GetTable(string.Concat(Strings.GetString2(194474), EscapeSql(Statics.CurrentUser), Strings.GetString2(1378)), DataAccessingType.Localy);
			DataView dv = new DataView(dt);
			LoadAccountsNode(dv);
			LoadAgentsNode(dv);
			LoadItemsNode(dv);
			LoadItemsGroupsNode(dv);
			LoadStoresNode(dv);
			LoadProjectsNode(dv);
			LoadBranchesNode(dv);
			LoadCostCentersNode(dv);
			LoadVariableUnitsNode(dv);
			this.extraTreeView1.ExpandAll();
		}
		/// <summary>
		/// Runs three statements before saving: one keyed to the current user, one fixed, and one
		/// that runs only when a count query returns 0. Each root is then found by the same string
		/// used as its Name when it was created; a root that is not found would make
		/// InitializeScript fail on nd.Nodes.
		/// </summary>
		private void AddDefaults()
		{
			Functions.ExcuteThis(string.Concat(Strings.GetString2(346540), EscapeSql(Statics.CurrentUser), Strings.GetString2(1378)));
			Functions.ExcuteThis(Strings.GetString2(346696));
			if (Functions.GetNumber(Strings.GetString2(346770), DataAccessingType.Localy) == 0) Functions.ExcuteThis(Strings.GetString2(346916));
			InitializeScript(this.extraTreeView1.Nodes[Strings.GetString2(68612)], ICardType.AllAccounts);
			InitializeScript(this.extraTreeView1.Nodes[Strings.GetString2(30750)], ICardType.Items);
			InitializeScript(this.extraTreeView1.Nodes[Strings.GetString2(194634)], ICardType.ItemsGroups);
			InitializeScript(this.extraTreeView1.Nodes[Strings.GetString2(194650)], ICardType.CostCenters);
			InitializeScript(this.extraTreeView1.Nodes[Strings.GetString2(194698)], ICardType.Stores);
			InitializeScript(this.extraTreeView1.Nodes[Strings.GetString2(183040)], ICardType.Projects);
			InitializeScript(this.extraTreeView1.Nodes[Strings.GetString2(194678)], ICardType.Branches);
			InitializeScript(this.extraTreeView1.Nodes[Strings.GetString2(3274)], ICardType.AgentsCards);
			InitializeScript(this.extraTreeView1.Nodes[Strings.GetString2(194748)], ICardType.VariableUnits);
		}
		/// <summary>
		/// Children tagged with StringAndInt are inserted as script rows whether checked or not.
		/// The other children are joined by Name only when checked. For example, with plain
		/// children A checked, B unchecked and C checked, q becomes A, then the separator string,
		/// then C. When nothing is checked, no statement runs for that root.
		/// </summary>
		private void InitializeScript(TreeNode nd, ICardType ct)
		{
			string q = "";
			for (int i = 0; i< nd.Nodes.Count; i++)
			{
				if (nd.Nodes[i].Tag is StringAndInt)
				{
					AddFileToForm(ct, nd.Nodes[i]);
				}
				else if (nd.Nodes[i].Checked)
				{
					if (q.Length > 0) q += Strings.GetString2(5004);
					q += nd.Nodes[i].Name;
				}
			}
			if (q.Length > 0) Functions.ExcuteThis(string.Concat(new string[] { Strings.GetString2(347050), nd.Name, Strings.GetString2(347254), EscapeSql(Statics.CurrentUser), Strings.GetString2(3056), q, Strings.GetString2(2094) }));
		}
		/// <summary>
		/// Reads the table whose key is a fixed prefix followed by the card type's integer value.
		/// Each row becomes a child with a name and a text column, a check state from a boolean
		/// column, and a Tag pairing the script text with that integer. The integer is what
		/// AddFileToForm later requires to be at least 1.
		/// </summary>
		private void AddClassType(ICardType ct, TreeNode node)
		{
			int id = (int)ct;
			System.Data.DataTable dt = this.tbReader.GetTable(Strings.GetString2(347284) + id.ToString());
			foreach (DataRow row in dt.Rows)
			{
				TreeNode child = this.extraTreeView1.AddNode(Functions.CString(row[Strings.GetString2(6330)]), Functions.CString(row[Strings.GetString2(7278)]), 1, node);
				child.Checked = Functions.CBoolean(row[Strings.GetString2(347312)]);
				child.Tag = new StringAndInt(Functions.CString(row[Strings.GetString2(20086)]), id);
			}
		}
		/// <summary>
		/// Skips nodes with empty script text or a card value below 1. Name and text are escaped
		/// with EscapeSql, while the script text instead has one table string replaced by another.
		/// The check state is written as 0 or 1 through Convert.ToByte. The ten parts are joined in
		/// order into one values string and passed with 94 and the column list to
		/// Functions.InsertValues.
		/// </summary>
		private void AddFileToForm(ICardType ct, TreeNode nd)
		{
			if (!(nd.Tag is StringAndInt)) return;
			StringAndInt file = (StringAndInt)nd.Tag;
			if (Functions.NoText(file.Txt) || file.Value < 1) return;
			string columns = Strings.GetString2(347332);
			string[] parts = new string[10];
			parts[0] = Strings.GetString2(347456);
			parts[1] = EscapeSql(nd.Name);
			parts[2] = Strings.GetString2(4972);
			parts[3] = EscapeSql(nd.Text);
			parts[4] = Strings.GetString2(4972);
			parts[5] = file.Txt.Replace(Strings.GetString2(1378), Strings.GetString2(8178));
			parts[6] = Strings.GetString2(4984);
			parts[7] = file.Value.ToString();
			parts[8] = Strings.GetString2(5004);
			parts[9] = Convert.ToByte(nd.Checked).ToString();
			string values = string.Concat(parts);
			Functions.InsertValues(94, columns, values);
		}
		#endregion
		#region Events
		
		/// <summary>
		/// Sets the cached reader that AddClassType needs while the tree is built.
		/// </summary>
		private void FrmCardsCustomizeEditor_FormLoaded(object sender, EventArgs e)
		{
			this.tbReader = Functions.GetTBReader(Strings.GetString2(347470), DataAccessingType.Cached);
		}
		private void FrmCardsCustomizeEditor_Load(object sender, EventArgs e)
		{
			InitializeForm();
		}
		/// <summary>
		/// Close runs only after AddDefaults returns; an exception there leaves the form open.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			AddDefaults();
			this.Close();
		}
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// إضافة مدخل جديد
		/// </summary>
		private void mnu_Add_Click(object sender, EventArgs e)
		{
			// The button is enabled only while a node is selected (see tv_AfterSelect), so GetNode
			// and GetCardType have a selection to work from. A card type whose integer value is
			// below 1 ends the handler. If the selected node is a script entry, its text is
			// preloaded into the editor. After a confirmed edit, that entry's script is replaced
			// while its card value is kept. Otherwise the user names a new entry, which is added
			// under the category root with a fresh GUID as Name so it cannot collide with existing
			// names.
			StringAndBool x = default(StringAndBool);
			TreeNode nd = GetNode();
			ICardType ct = GetCardType();
			int ni = (int)ct;
			if (ni < 1 || nd == null) return;
			if (this.extraTreeView1.SelectedNode != null)
			{
				if (this.extraTreeView1.SelectedNode.Tag is StringAndInt)
					x.StringValue = ((StringAndInt)this.extraTreeView1.SelectedNode.Tag).Txt;
			}
			List < TowStringsValue > lst = new List<TowStringsValue>();
			lst.Add(new TowStringsValue(Strings.GetString2(6388), Strings.GetString2(347572)));
			x = new Dalratra.Forms.DataEntry.Custumize.FormScriptEditor(lst)
			             .ShowMe(Term(Strings.GetString2(174862)),
			                     Dalratra.Classes.ProgramLanguage.Term(Strings.GetString2(347596)),
			                     x.StringValue,
			                     this.GetType().FullName,
			                     this.Name);
			if (x.BoolValue)
			{
				if (this.extraTreeView1.SelectedNode != null && this.extraTreeView1.SelectedNode.Tag is StringAndInt)
				{
					this.extraTreeView1.SelectedNode.Tag = new StringAndInt(x.StringValue, ((StringAndInt)this.extraTreeView1.SelectedNode.Tag).Value);
				}
				else
				{
					StringAndBool y = Functions.InpuBox(Strings.GetString2(136906));
					if (y.BoolValue)
					{
						StringAndInt s = new StringAndInt(x.StringValue, ni);
						this.extraTreeView1.AddNode(Guid.NewGuid().ToString(), y.StringValue, 1, nd).Tag = s;
					}
				}
			}
		}
		
		/// <summary>
		/// The tree is two levels deep, so a selected child maps to its parent and a selected root
		/// maps to itself; null means nothing is selected.
		/// </summary>
		private TreeNode GetNode()
		{
			if (this.extraTreeView1.SelectedNode == null) return null;
			else if (this.extraTreeView1.SelectedNode.Parent != null) return this.extraTreeView1.SelectedNode.Parent;
			else return this.extraTreeView1.SelectedNode;
		}
		/// <summary>
		/// Compares the upper-cased root Name with eight table strings. No branch returns
		/// VariableUnits, so a name matching none of them gives None, which mnu_Add_Click rejects
		/// when its value is below 1.
		/// </summary>
		private ICardType GetCardType()
		{
			TreeNode node = GetNode();
			string name = node.Name.ToUpper();
			if (name == Strings.GetString2(347632)) return ICardType.AllAccounts;
			if (name == Strings.GetString2(347652)) return ICardType.ItemsGroups;
			if (name == Strings.GetString2(347668)) return ICardType.AgentsCards;
			if (name == Strings.GetString2(347684)) return ICardType.Items;
			if (name == Strings.GetString2(347698)) return ICardType.Stores;
			if (name == Strings.GetString2(347714)) return ICardType.Projects;
			if (name == Strings.GetString2(347734)) return ICardType.Branches;
			if (name == Strings.GetString2(347754)) return ICardType.CostCenters;
			return ICardType.None;
		}
		/// <summary>
		/// Relabels the Add button according to whether the selected node is a script entry. The
		/// remove button's visibility changes only for admin-group users; for everyone else it
		/// keeps its design-time Visible = false.
		/// </summary>
		private void tv_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.mnu_Add.Enabled = (this.extraTreeView1.SelectedNode != null);
			if (!this.mnu_Add.Enabled) return;
			this.mnu_Add.Text = (e.Node.Tag is StringAndInt) ? Term(Strings.GetString2(188664)) : Term(Strings.GetString2(347596));
			if (Statics.IsAdminGroup) this.toolStripButton3.Visible = (e.Node.Tag is StringAndInt);
		}
		/// <summary>
		/// Only script entries are removed, and they always have a parent root. The removal affects
		/// only the tree, so the entry is simply not inserted at the next save.
		/// </summary>
		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			if (this.extraTreeView1.SelectedNode != null && this.extraTreeView1.SelectedNode.Tag is StringAndInt)
			{
				this.extraTreeView1.SelectedNode.Parent.Nodes.Remove(this.extraTreeView1.SelectedNode);
			}
		}
		
		#endregion
		#region Designer
		
		/// <summary>
		/// Disposes the designer container and then the base form's resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: builds the tree and four buttons, wires their Click and the tree's
		/// AfterSelect handlers, and hooks both Load and FormLoaded. Errp is initialized from the
		/// base form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInformationsCustomize));
			this.extraTreeView1 = new Dalratra.Controls.XtraControls.ExtraTreeView();
			this.btnClose = new Dalratra.Controls.Ribbon.ObdavoButton();
			this.btnSave = new Dalratra.Controls.Ribbon.ObdavoButton();
			this.mnu_Add = new Dalratra.Controls.Ribbon.ObdavoButton();
			this.toolStripButton3 = new Dalratra.Controls.Ribbon.ObdavoButton();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.SuspendLayout();
			// 
			// extraTreeView1
			// 
			this.extraTreeView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.extraTreeView1.CheckBoxes = true;
			this.extraTreeView1.ImageIndex = 0;
			this.extraTreeView1.Location = new System.Drawing.Point(5, 5);
			this.extraTreeView1.Name = Strings.GetString2(3506);
			this.extraTreeView1.SelectedImageIndex = 0;
			this.extraTreeView1.Size = new System.Drawing.Size(514, 310);
			this.extraTreeView1.TabIndex = 1;
			this.extraTreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnClose.Id = Strings.GetString2(347782);
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(258, 322);
			this.btnClose.MyCommand = "";
			this.btnClose.Name = Strings.GetString2(123606);
			this.btnClose.Size = new System.Drawing.Size(125, 33);
			this.btnClose.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
				new Elegant.Ui.ControlImage(Strings.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(Strings.GetString2(188752)))))});
			this.btnClose.StartLocation = new System.Drawing.Point(0, 0);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = Strings.GetString2(2820);
			this.btnClose.Word = Strings.GetString2(2820);
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnSave.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnSave.Id = Strings.GetString2(347858);
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(392, 322);
			this.btnSave.MyCommand = "";
			this.btnSave.Name = Strings.GetString2(112728);
			this.btnSave.Size = new System.Drawing.Size(125, 33);
			this.btnSave.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
				new Elegant.Ui.ControlImage(Strings.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(Strings.GetString2(347934)))))});
			this.btnSave.StartLocation = new System.Drawing.Point(0, 0);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = Strings.GetString2(21520);
			this.btnSave.Word = Strings.GetString2(21520);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// mnu_Add
			// 
			this.mnu_Add.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.mnu_Add.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.mnu_Add.Enabled = false;
			this.mnu_Add.Id = Strings.GetString2(347988);
			this.mnu_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mnu_Add.Location = new System.Drawing.Point(21, 322);
			this.mnu_Add.MyCommand = "";
			this.mnu_Add.Name = Strings.GetString2(348064);
			this.mnu_Add.Size = new System.Drawing.Size(125, 33);
			this.mnu_Add.StartLocation = new System.Drawing.Point(0, 0);
			this.mnu_Add.TabIndex = 2;
			this.mnu_Add.Text = Strings.GetString2(347596);
			this.mnu_Add.Word = Strings.GetString2(347596);
			this.mnu_Add.Click += new System.EventHandler(this.mnu_Add_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.toolStripButton3.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.toolStripButton3.Id = Strings.GetString2(348100);
			this.toolStripButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripButton3.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
				new Elegant.Ui.ControlImage(Strings.GetString2(6034), ((System.Drawing.Image)(Dalratra.Properties.Resources.Remove)))});
			this.toolStripButton3.Location = new System.Drawing.Point(163, 325);
			this.toolStripButton3.MyCommand = "";
			this.toolStripButton3.Name = Strings.GetString2(4340);
			this.toolStripButton3.Size = new System.Drawing.Size(78, 28);
			this.toolStripButton3.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
				new Elegant.Ui.ControlImage(Strings.GetString2(6034), ((System.Drawing.Image)(Dalratra.Properties.Resources.Remove)))});
			this.toolStripButton3.StartLocation = new System.Drawing.Point(0, 0);
			this.toolStripButton3.TabIndex = 2;
			this.toolStripButton3.Text = Strings.GetString2(115336);
			this.toolStripButton3.Visible = false;
			this.toolStripButton3.Word = Strings.GetString2(115336);
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// FrmInformationsCustomize
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(524, 362);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.extraTreeView1);
			this.Controls.Add(this.mnu_Add);
			this.Controls.Add(this.toolStripButton3);
			this.Font = new System.Drawing.Font(Strings.GetString2(3868), 8.5F);
			this.Name = Strings.GetString2(348176);
			this.ShowCostomizeButton = false;
			this.Text = Strings.GetString2(1102);
			this.TopMost = true;
			this.Word = Strings.GetString2(1102);
			this.Load += new System.EventHandler(this.FrmCardsCustomizeEditor_Load);
			this.FormLoaded += new System.EventHandler(this.FrmCardsCustomizeEditor_FormLoaded);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
