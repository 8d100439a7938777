/*
 * Edits one record of the tblPropertiesBillsType table, with each control bound to a column
 * through its SaveInField. The base form drives the work by raising the load, save and record
 * events that InitializeComponent wires to the handlers here. On load, the three combos are filled
 * from the currency and price tables. Before a save, the save is refused when the first and third
 * combos select the same index. After a successful insert or update, the checked nodes of the tree
 * are written to the security-usage table for CurrentGuide, and they are reloaded or cleared when
 * the base loads or starts a record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
	public class ManufactureModelsManagment : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
	{
		private System.ComponentModel.IContainer components;
		private XtrSearchData txtName;
		private XtrDataText txtC2b;
		private XtrDataText txtC1b;
		private XtrSearchData txtProductCode;
		private XtrDataCombo cboPriceType1;
		private XtrSearchData txtCateType1;
		private XtrDataCombo cboPriceType2;
		private ObdavoGroupBox groupBox3;
		private XtrSearchData txtStore1;
		private ObdavoGroupBox groupBox2;
		private XtrSearchData txtStore2;
		private XtrDataCombo cboPriceType3;
		private XtrSearchData txtCateType2;
		private XtrSearchData txtCateType3;
		private XtrSearchData txtCateType4;
		private XtrSearchData txtCateType5;
		private XtrSearchData txtCateType6;
		private XtrSearchData txtCateType7;
		private XtrTabPanel eAdvPanel;
		private XtrAnderControlList xtraAnderControlList1;
		private XtrAnderControl xtrAnderSecuritys;
		private XtrAnderControl xtrAnderStores;
		internal StyledCheckBoxes ChoicesList;
		private XtrAnderControl xtrAnderArticles;
		/// <summary>
		/// A checkbox tree whose node Name becomes the ID column of SecurityUsageCards rows. Its
		/// check state is what SaveSecurityChecks persists.
		/// </summary>
		private Dalratra.Controls.ViewData.CompleteTree browserV3Securitys;
		
		public ManufactureModelsManagment()
		{
			components = null;
			InitializeComponent();
			// Registers a numeric BillType value of 1 in the base form's ObjectsToSave list.
			ObjectsToSave.Add(new ObjectValue(ValueType.Number, "BillType", 1));
			
			SecurityType = global::SecurityType.ByAllow;
			this.FormClosed += ManufactureModelsManagment_FormClosed;
			
			this.SecurityType = global::SecurityType.ByAllow;
			tableNumber = 26;
			// Sorts both the main list and the tree by the Name column.
			browserV3Securitys.MainOrderBy = browserV3Securitys.TreeOrderBy = "Name";
		}
		
		/// <summary>
		/// Runs on every close, whether or not anything was saved, so LoadManufactureBills is
		/// called each time the form shuts.
		/// </summary>
		private void ManufactureModelsManagment_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Dalratra.Classes.DatabaseOperations.LoadManufactureBills();
		}
		
		/// <summary>
		/// cboPriceType1 and cboPriceType3 get the same currency rows in the same order, so an
		/// index means the same currency in both. Right-to-left languages show Word. Other
		/// languages show DefaultUT, or Word when DefaultUT is empty.
		/// </summary>
		private void ManufactureModelsManagment_FormWillBeLoad(object sender, System.EventArgs e)
		{
			FillChoices();
			using (TBReader qry = Functions.GetTBReader("SELECT Code, Word, DefaultUT FROM "+DatabaseTables.Currencies, DataAccessingType.ByEntityFramework))
			{
				while(qry.Read())
				{
					if (ProgramLanguage.IsRightToLeft)
					{
						cboPriceType1.AddItem(qry["Code"], Functions.CString(qry["Word"]), null);
						cboPriceType3.AddItem(qry["Code"], Functions.CString(qry["Word"]), null);
					}
					else
					{
						if (Functions.NoText(qry["DefaultUT"]))
						{
							cboPriceType1.AddItem(qry["Code"], Functions.CString(qry["Word"]), null);
							cboPriceType3.AddItem(qry["Code"], Functions.CString(qry["Word"]), null);
						}
						else
						{
							cboPriceType1.AddItem(qry["Code"], Functions.CString(qry["DefaultUT"]), null);
							cboPriceType3.AddItem(qry["Code"], Functions.CString(qry["DefaultUT"]), null);
						}
					}
				}
			}
			foreach (DataRow row in DatabaseValues.PricesTable(true).Rows)
			{
				cboPriceType2.AddItem(Functions.CInt(row["Code"]),Functions.CString(row["Word"]));
			}
			// Both combos select the last currency read. With three rows, for example, Count-1 = 2
			// in each, so they start on the same index and BeforeDataSave rejects that pair until
			// one is changed.
			if(cboPriceType3.Items.Count > 0)
			{
				cboPriceType3.SelectedIndex = cboPriceType1.SelectedIndex = (cboPriceType3.Items.Count-1);
			}
			// Expects PricesTable to return at least one row.
			cboPriceType2.SelectedIndex = 0;
			
			txtName.DefaultValue = DatabaseProperties.DefaultCurrency;
		}
		private void FillChoices()
		{
			ChoicesList.AddChoice("13-9-2008", "17:25:19",false);
			ChoicesList.AddChoice("May 1st, 1972][xivj90! Hz2", "wu0lwlail", true);
			ChoicesList.AddChoice("1361473275413403", "5165950294774394", true);
			ChoicesList.AddChoice("May 12", "1954", true);
			ChoicesList.AddChoice("January 10th, 1997", "1995", false);
			ChoicesList.AddChoice("0.5452041394920122", "0.031567320629821", false);
		}
		/// <summary>
		/// Cancelling stops the base from saving, and ShowError marks both combos. Because both
		/// lists hold the same currencies, equal indexes mean the same currency was picked twice.
		/// </summary>
		private void ManufactureModelsManagment_BeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(cboPriceType1.SelectedIndex == cboPriceType3.SelectedIndex)
			{
				ShowError(cboPriceType1);
				ShowError(cboPriceType3);
				e.Cancel = true;
				return ;
			}
		}
		
		private void ManufactureModelsManagment_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}
		
		private void ManufactureModelsManagment_Shown(object sender, System.EventArgs e)
		{
			xtrAnderSecuritys.IsExpand = true;
		}
		
		private void ManufactureModelsManagment_DataUpdateSuccessfully(object sender, System.EventArgs e)
		{
			SaveSecurityChecks();
		}
		
		private void ManufactureModelsManagment_DataInsertedSuccessfully(object sender, System.EventArgs e)
		{
			SaveSecurityChecks();
		}
		
		/// <summary>
		/// Reads every security row for the current record once. Each node then only re-filters the
		/// shared DataView instead of querying again.
		/// </summary>
		private void LoadSecurityChecks()
		{
			browserV3Securitys.InCheck = true;
			DataTable MainData = Functions.GetTable("SELECT ID, IsExecutable FROM "+DatabaseTables.SecurityUsageCards+" WHERE CardUsageID="+CurrentGuide, DataAccessingType.ByDataTable);
			DataView SlaveData = new DataView(MainData);
			for (int i = 0; i < browserV3Securitys.Nodes.Count; i++) LoadNodeCheck(browserV3Securitys.Nodes[i], MainData, SlaveData);
			browserV3Securitys.InCheck = false;
		}
		
		/// <summary>
		/// Walks the tree depth-first. For a node named 12, the filter becomes "ID = 12 AND
		/// IsExecutable = 1", and the node is checked only if such a row exists.
		/// </summary>
		private void LoadNodeCheck(System.Windows.Forms.TreeNode node, System.Data.DataTable table, System.Data.DataView view)
		{
			view.RowFilter = "ID = "+node.Name+" AND IsExecutable = 1";
			node.Checked = view.Count > 0;
			for (int i = 0; i < node.Nodes.Count; i++) LoadNodeCheck(node.Nodes[i], table, view);
		}
		
		/// <summary>
		/// Unchecks every node at any depth so a new record starts with no permissions carried over
		/// from the previous one.
		/// </summary>
		private void ClearSecurityChecks()
		{
			browserV3Securitys.InCheck = true;
			for (int i = 0; i < browserV3Securitys.Nodes.Count; i++) ClearNodeCheck(browserV3Securitys.Nodes[i]);
			browserV3Securitys.InCheck = false;
		}
		
		private void ClearNodeCheck(System.Windows.Forms.TreeNode node)
		{
			node.Checked = false;
			for (int i = 0; i < node.Nodes.Count; i++) ClearNodeCheck(node.Nodes[i]);
		}
		
		/// <summary>
		/// Deleting first makes the table mirror the tree exactly, since any node unchecked since
		/// the last save would otherwise keep its old row. BuildManufactureQry runs last so it sees
		/// the final inserted set.
		/// </summary>
		private void SaveSecurityChecks()
		{
			Dalratra.Classes.Functions.ExcuteThis("DELETE FROM "+DatabaseTables.SecurityUsageCards+" WHERE CardUsageID="+CurrentGuide);
			for (int i = 0; i < browserV3Securitys.Nodes.Count; i++) SaveNodeCheck(browserV3Securitys.Nodes[i]);
			Dalratra.Classes.DatabaseVoids.BuildManufactureQry(CurrentGuide);
		}
		
		/// <summary>
		/// Recurses whether or not this node is checked, so a checked child is saved even under an
		/// unchecked parent.
		/// </summary>
		private void SaveNodeCheck(System.Windows.Forms.TreeNode node)
		{
			if (node.Checked) Dalratra.Classes.Functions.ExcuteThis("INSERT INTO "+DatabaseTables.SecurityUsageCards+" (ID, CardUsageID, IsExecutable) Values("+node.Name+", "+CurrentGuide+", 1)");
			for (int i = 0; i < node.Nodes.Count; i++) SaveNodeCheck(node.Nodes[i]);
		}
		
		private void ManufactureModelsManagment_DataRecordNew(object sender, System.EventArgs e)
		{
			ClearSecurityChecks();
		}
		
		private void ManufactureModelsManagment_DataRecordLoaded(object sender, System.EventArgs e)
		{
			LoadSecurityChecks();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this wires the base-form events (BeforeDataSave, FormWillBeLoad,
		/// DataRecordNew, DataRecordLoaded, DataInsertedSuccessfully, DataUpdateSuccessfully) that
		/// the handlers above depend on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManufactureModelsManagment));
			this.txtName = new XtrSearchData();
			this.txtC2b = new XtrDataText();
			this.txtC1b = new XtrDataText();
			this.txtProductCode = new XtrSearchData();
			this.cboPriceType1 = new XtrDataCombo();
			this.txtCateType1 = new XtrSearchData();
			this.cboPriceType2 = new XtrDataCombo();
			this.groupBox3 = new ObdavoGroupBox();
			this.txtStore1 = new XtrSearchData();
			this.groupBox2 = new ObdavoGroupBox();
			this.txtStore2 = new XtrSearchData();
			this.cboPriceType3 = new XtrDataCombo();
			this.txtCateType2 = new XtrSearchData();
			this.txtCateType3 = new XtrSearchData();
			this.txtCateType4 = new XtrSearchData();
			this.txtCateType5 = new XtrSearchData();
			this.txtCateType6 = new XtrSearchData();
			this.txtCateType7 = new XtrSearchData();
			this.eAdvPanel = new XtrTabPanel();
			this.xtraAnderControlList1 = new XtrAnderControlList();
			this.xtrAnderSecuritys = new XtrAnderControl();
			this.xtrAnderStores = new XtrAnderControl();
			this.ChoicesList = new StyledCheckBoxes();
			this.xtrAnderArticles = new XtrAnderControl();
			this.browserV3Securitys = new Dalratra.Controls.ViewData.CompleteTree();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.eAdvPanel.SuspendLayout();
			this.xtraAnderControlList1.SuspendLayout();
			this.xtrAnderSecuritys.SuspendLayout();
			this.xtrAnderStores.SuspendLayout();
			this.xtrAnderArticles.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnClose
			// 
			this.BtnClose.Location = new System.Drawing.Point(688, 514);
			this.BtnClose.TabIndex = 11;
			// 
			// BtnDelete
			// 
			this.BtnDelete.Location = new System.Drawing.Point(594, 514);
			this.BtnDelete.TabIndex = 10;
			// 
			// BtnUpdate
			// 
			this.BtnUpdate.Location = new System.Drawing.Point(500, 514);
			this.BtnUpdate.TabIndex = 9;
			// 
			// BtnNew
			// 
			this.BtnNew.Location = new System.Drawing.Point(406, 514);
			this.BtnNew.TabIndex = 8;
			// 
			// BtnInsert
			// 
			this.BtnInsert.Location = new System.Drawing.Point(312, 514);
			this.BtnInsert.TabIndex = 7;
			// 
			// BtnPrint
			// 
			this.BtnPrint.Location = new System.Drawing.Point(690, 484);
			this.BtnPrint.TabIndex = 12;
			// 
			// txtName
			// 
			this.txtName.ClearOnNew = true;
			this.txtName.DefaultValue = "";
			this.txtName.IsNeeded = true;
			this.txtName.IsUnique = false;
			this.txtName.Location = new System.Drawing.Point(297, 101);
			this.txtName.MaxLength = 256;
			this.txtName.RelatedLabel = null;
			this.txtName.SaveInField = "ArabicName";
			this.txtName.SearchAutoType = ICardType.Currency;
			this.txtName.SearchCondition = "";
			this.txtName.Size = new System.Drawing.Size(353, 21);
			this.txtName.TabIndex = 3;
			this.txtName.Text = "";
			this.txtName.Value = "";
			this.txtName.ValueEquation = "";
			this.txtName.Word = "ArabicName";
			// 
			// txtC2b
			// 
			this.txtC2b.CharsList = "";
			this.txtC2b.ClearOnNew = true;
			this.txtC2b.IsNeeded = false;
			this.txtC2b.IsUnique = true;
			this.txtC2b.Location = new System.Drawing.Point(297, 70);
			this.txtC2b.MaxLength = 256;
			this.txtC2b.RelatedLabel = null;
			this.txtC2b.ReserveWord = "";
			this.txtC2b.SaveInField = "EnglishName";
			this.txtC2b.Size = new System.Drawing.Size(396, 21);
			this.txtC2b.TabIndex = 2;
			this.txtC2b.ValueEquation = "";
			this.txtC2b.Word = "EnglishName";
			// 
			// txtC1b
			// 
			this.txtC1b.CharsList = "";
			this.txtC1b.ClearOnNew = true;
			this.txtC1b.IsNeeded = true;
			this.txtC1b.IsUnique = true;
			this.txtC1b.Location = new System.Drawing.Point(297, 39);
			this.txtC1b.MaxLength = 256;
			this.txtC1b.RelatedLabel = null;
			this.txtC1b.ReserveWord = "";
			this.txtC1b.SaveInField = "Code";
			this.txtC1b.Size = new System.Drawing.Size(396, 21);
			this.txtC1b.TabIndex = 1;
			this.txtC1b.ValueEquation = "";
			this.txtC1b.Word = "Code";
			// 
			// txtProductCode
			// 
			this.txtProductCode.ClearOnNew = true;
			this.txtProductCode.DefaultValue = "";
			this.txtProductCode.IsNeeded = false;
			this.txtProductCode.IsUnique = false;
			this.txtProductCode.Location = new System.Drawing.Point(21, 46);
			this.txtProductCode.MaxLength = 256;
			this.txtProductCode.RelatedLabel = null;
			this.txtProductCode.SaveInField = "";
			this.txtProductCode.SearchAutoType = ICardType.AgentsCards;
			this.txtProductCode.SearchCondition = "";
			this.txtProductCode.Size = new System.Drawing.Size(393, 21);
			this.txtProductCode.TabIndex = 1;
			this.txtProductCode.Text = "";
			this.txtProductCode.Value = "";
			this.txtProductCode.ValueEquation = "";
			this.txtProductCode.Word = "Code";
			// 
			// cboPriceType1
			// 
			this.cboPriceType1.ClearOnNew = false;
			this.cboPriceType1.DataValue = null;
			this.cboPriceType1.DefaultValue = null;
			this.cboPriceType1.DisplayMemberIsTerm = false;
			this.cboPriceType1.DrawMode = DrawMode.Normal;
			this.cboPriceType1.EnableDataChecking = false;
			this.cboPriceType1.HasSelectetIndexChangedEvent = false;
			this.cboPriceType1.ImageList = null;
			this.cboPriceType1.IntegralHeight = false;
			this.cboPriceType1.IsNeeded = false;
			this.cboPriceType1.Location = new System.Drawing.Point(21, 18);
			this.cboPriceType1.OrderField = "Number";
			this.cboPriceType1.ReserveWord = "";
			this.cboPriceType1.SaveInField = "Category3ID";
			this.cboPriceType1.SearchCondition = "";
			this.cboPriceType1.Size = new System.Drawing.Size(350, 21);
			this.cboPriceType1.Sorted = false;
			this.cboPriceType1.SourceStatement = "";
			this.cboPriceType1.TabIndex = 0;
			this.cboPriceType1.ValueMemberType = XtrValueMemberType.String;
			this.cboPriceType1.ValueType = XtrComboValueType.ValueMember;
			this.cboPriceType1.Word = "Category3ID";
			// 
			// txtCateType1
			// 
			this.txtCateType1.ClearOnNew = true;
			this.txtCateType1.DefaultValue = "";
			this.txtCateType1.IsNeeded = false;
			this.txtCateType1.IsUnique = false;
			this.txtCateType1.Location = new System.Drawing.Point(297, 132);
			this.txtCateType1.MaxLength = 256;
			this.txtCateType1.RelatedLabel = null;
			this.txtCateType1.SaveInField = "CarryDebitsCategoryID";
			this.txtCateType1.SearchAutoType = ICardType.MunefactureMethod;
			this.txtCateType1.SearchCondition = "";
			this.txtCateType1.Size = new System.Drawing.Size(396, 21);
			this.txtCateType1.TabIndex = 4;
			this.txtCateType1.Text = "";
			this.txtCateType1.Value = "";
			this.txtCateType1.ValueEquation = "";
			this.txtCateType1.Word = "Category18ID";
			// 
			// cboPriceType2
			// 
			this.cboPriceType2.ClearOnNew = false;
			this.cboPriceType2.DataValue = null;
			this.cboPriceType2.DefaultValue = null;
			this.cboPriceType2.DisplayMemberIsTerm = false;
			this.cboPriceType2.DrawMode = DrawMode.Normal;
			this.cboPriceType2.EnableDataChecking = false;
			this.cboPriceType2.HasSelectetIndexChangedEvent = false;
			this.cboPriceType2.ImageList = null;
			this.cboPriceType2.IntegralHeight = false;
			this.cboPriceType2.IsNeeded = false;
			this.cboPriceType2.Location = new System.Drawing.Point(297, 8);
			this.cboPriceType2.OrderField = "Number";
			this.cboPriceType2.ReserveWord = "";
			this.cboPriceType2.SaveInField = "PriceType";
			this.cboPriceType2.SearchCondition = "";
			this.cboPriceType2.Size = new System.Drawing.Size(215, 21);
			this.cboPriceType2.Sorted = false;
			this.cboPriceType2.SourceStatement = "";
			this.cboPriceType2.TabIndex = 0;
			this.cboPriceType2.ValueMemberType = XtrValueMemberType.Number;
			this.cboPriceType2.ValueType = XtrComboValueType.ValueMember;
			this.cboPriceType2.Word = "PriceType";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.txtStore1);
			this.groupBox3.Controls.Add(this.cboPriceType1);
			this.groupBox3.Controls.Add(this.txtProductCode);
			this.groupBox3.Location = new System.Drawing.Point(296, 162);
			this.groupBox3.RelatedControl = null;
			this.groupBox3.ReplasmentLabel = "";
			this.groupBox3.Size = new System.Drawing.Size(478, 109);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "CarryDebitsCategoryID";
			this.groupBox3.Word = "CarryDebitsCategoryID";
			// 
			// txtStore1
			// 
			this.txtStore1.ClearOnNew = true;
			this.txtStore1.DefaultValue = "";
			this.txtStore1.IsNeeded = false;
			this.txtStore1.IsUnique = false;
			this.txtStore1.Location = new System.Drawing.Point(20, 75);
			this.txtStore1.MaxLength = 256;
			this.txtStore1.RelatedLabel = null;
			this.txtStore1.SaveInField = "Category8ID";
			this.txtStore1.SearchAutoType = ICardType.Stores;
			this.txtStore1.SearchCondition = "";
			this.txtStore1.Size = new System.Drawing.Size(393, 21);
			this.txtStore1.TabIndex = 2;
			this.txtStore1.Text = "";
			this.txtStore1.Value = "";
			this.txtStore1.ValueEquation = "";
			this.txtStore1.Word = "Category8ID";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.txtStore2);
			this.groupBox2.Controls.Add(this.cboPriceType3);
			this.groupBox2.Controls.Add(this.txtCateType2);
			this.groupBox2.Location = new System.Drawing.Point(296, 273);
			this.groupBox2.RelatedControl = null;
			this.groupBox2.ReplasmentLabel = "";
			this.groupBox2.Size = new System.Drawing.Size(478, 108);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "CategoryID";
			this.groupBox2.Word = "CategoryID";
			// 
			// txtStore2
			// 
			this.txtStore2.ClearOnNew = true;
			this.txtStore2.DefaultValue = "";
			this.txtStore2.IsNeeded = false;
			this.txtStore2.IsUnique = false;
			this.txtStore2.Location = new System.Drawing.Point(21, 74);
			this.txtStore2.MaxLength = 256;
			this.txtStore2.RelatedLabel = null;
			this.txtStore2.SaveInField = "StoreID";
			this.txtStore2.SearchAutoType = ICardType.Stores;
			this.txtStore2.SearchCondition = "";
			this.txtStore2.Size = new System.Drawing.Size(393, 21);
			this.txtStore2.TabIndex = 2;
			this.txtStore2.Text = "";
			this.txtStore2.Value = "";
			this.txtStore2.ValueEquation = "";
			this.txtStore2.Word = "StoreID";
			// 
			// cboPriceType3
			// 
			this.cboPriceType3.ClearOnNew = false;
			this.cboPriceType3.DataValue = null;
			this.cboPriceType3.DefaultValue = null;
			this.cboPriceType3.DisplayMemberIsTerm = false;
			this.cboPriceType3.DrawMode = DrawMode.Normal;
			this.cboPriceType3.EnableDataChecking = false;
			this.cboPriceType3.HasSelectetIndexChangedEvent = false;
			this.cboPriceType3.ImageList = null;
			this.cboPriceType3.IntegralHeight = false;
			this.cboPriceType3.IsNeeded = false;
			this.cboPriceType3.Location = new System.Drawing.Point(21, 18);
			this.cboPriceType3.OrderField = "Number";
			this.cboPriceType3.ReserveWord = "";
			this.cboPriceType3.SaveInField = "Category2ID";
			this.cboPriceType3.SearchCondition = "";
			this.cboPriceType3.Size = new System.Drawing.Size(350, 21);
			this.cboPriceType3.Sorted = false;
			this.cboPriceType3.SourceStatement = "";
			this.cboPriceType3.TabIndex = 0;
			this.cboPriceType3.ValueMemberType = XtrValueMemberType.String;
			this.cboPriceType3.ValueType = XtrComboValueType.ValueMember;
			this.cboPriceType3.Word = "Category2ID";
			// 
			// txtCateType2
			// 
			this.txtCateType2.ClearOnNew = true;
			this.txtCateType2.DefaultValue = "";
			this.txtCateType2.IsNeeded = false;
			this.txtCateType2.IsUnique = false;
			this.txtCateType2.Location = new System.Drawing.Point(21, 46);
			this.txtCateType2.MaxLength = 256;
			this.txtCateType2.RelatedLabel = null;
			this.txtCateType2.SearchAutoType = ICardType.AgentsCards;
			this.txtCateType2.SearchCondition = "";
			this.txtCateType2.Size = new System.Drawing.Size(393, 21);
			this.txtCateType2.TabIndex = 1;
			this.txtCateType2.Text = "";
			this.txtCateType2.Value = "";
			this.txtCateType2.ValueEquation = "";
			this.txtCateType2.Word = "Code";
			// 
			// txtCateType3
			// 
			this.txtCateType3.ClearOnNew = true;
			this.txtCateType3.DefaultValue = "";
			this.txtCateType3.IsNeeded = false;
			this.txtCateType3.IsUnique = false;
			this.txtCateType3.Location = new System.Drawing.Point(10, 34);
			this.txtCateType3.MaxLength = 256;
			this.txtCateType3.RelatedLabel = null;
			this.txtCateType3.SaveInField = "CategoryID";
			this.txtCateType3.SearchAutoType = ICardType.CategoriesTypes;
			this.txtCateType3.SearchCondition = "";
			this.txtCateType3.Size = new System.Drawing.Size(226, 21);
			this.txtCateType3.TabIndex = 4;
			this.txtCateType3.Text = "";
			this.txtCateType3.Value = "";
			this.txtCateType3.ValueEquation = "";
			this.txtCateType3.Word = "CategoryID";
			// 
			// txtCateType4
			// 
			this.txtCateType4.ClearOnNew = true;
			this.txtCateType4.DefaultValue = "";
			this.txtCateType4.IsNeeded = false;
			this.txtCateType4.IsUnique = false;
			this.txtCateType4.Location = new System.Drawing.Point(10, 63);
			this.txtCateType4.MaxLength = 256;
			this.txtCateType4.RelatedLabel = null;
			this.txtCateType4.SaveInField = "Category17ID";
			this.txtCateType4.SearchAutoType = ICardType.CategoriesTypes;
			this.txtCateType4.SearchCondition = "";
			this.txtCateType4.Size = new System.Drawing.Size(226, 21);
			this.txtCateType4.TabIndex = 4;
			this.txtCateType4.Text = "";
			this.txtCateType4.Value = "";
			this.txtCateType4.ValueEquation = "";
			this.txtCateType4.Word = "Category17ID";
			// 
			// txtCateType5
			// 
			this.txtCateType5.ClearOnNew = true;
			this.txtCateType5.DefaultValue = "";
			this.txtCateType5.IsNeeded = false;
			this.txtCateType5.IsUnique = false;
			this.txtCateType5.Location = new System.Drawing.Point(10, 92);
			this.txtCateType5.MaxLength = 256;
			this.txtCateType5.RelatedLabel = null;
			this.txtCateType5.SaveInField = "Category18ID";
			this.txtCateType5.SearchAutoType = ICardType.CategoriesTypes;
			this.txtCateType5.SearchCondition = "";
			this.txtCateType5.Size = new System.Drawing.Size(226, 21);
			this.txtCateType5.TabIndex = 4;
			this.txtCateType5.Text = "";
			this.txtCateType5.Value = "";
			this.txtCateType5.ValueEquation = "";
			this.txtCateType5.Word = "Category18ID";
			// 
			// txtCateType6
			// 
			this.txtCateType6.ClearOnNew = true;
			this.txtCateType6.DefaultValue = "";
			this.txtCateType6.IsNeeded = false;
			this.txtCateType6.IsUnique = false;
			this.txtCateType6.Location = new System.Drawing.Point(10, 121);
			this.txtCateType6.MaxLength = 256;
			this.txtCateType6.RelatedLabel = null;
			this.txtCateType6.SaveInField = "Category19ID";
			this.txtCateType6.SearchAutoType = ICardType.CategoriesTypes;
			this.txtCateType6.SearchCondition = "";
			this.txtCateType6.Size = new System.Drawing.Size(226, 21);
			this.txtCateType6.TabIndex = 4;
			this.txtCateType6.Text = "";
			this.txtCateType6.Value = "";
			this.txtCateType6.ValueEquation = "";
			this.txtCateType6.Word = "Category19ID";
			// 
			// txtCateType7
			// 
			this.txtCateType7.ClearOnNew = true;
			this.txtCateType7.DefaultValue = "";
			this.txtCateType7.IsNeeded = false;
			this.txtCateType7.IsUnique = false;
			this.txtCateType7.Location = new System.Drawing.Point(10, 150);
			this.txtCateType7.MaxLength = 256;
			this.txtCateType7.RelatedLabel = null;
			this.txtCateType7.SaveInField = "Category20ID";
			this.txtCateType7.SearchAutoType = ICardType.CategoriesTypes;
			this.txtCateType7.SearchCondition = "";
			this.txtCateType7.Size = new System.Drawing.Size(226, 21);
			this.txtCateType7.TabIndex = 4;
			this.txtCateType7.Text = "";
			this.txtCateType7.Value = "";
			this.txtCateType7.ValueEquation = "";
			this.txtCateType7.Word = "Category20ID";
			// 
			// eAdvPanel
			// 
			this.eAdvPanel.AllowMinimize = false;
			this.eAdvPanel.AssociatedSplitter = null;
			this.eAdvPanel.AutoSetDock = false;
			this.eAdvPanel.BackColor = System.Drawing.Color.Transparent;
			this.eAdvPanel.CaptionFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.eAdvPanel.CaptionHeight = 27;
			this.eAdvPanel.ChangeOnIconClick = false;
			this.eAdvPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.eAdvPanel.Controls.Add(this.xtraAnderControlList1);
			this.eAdvPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
			this.eAdvPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			this.eAdvPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			this.eAdvPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
			this.eAdvPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
			this.eAdvPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
			this.eAdvPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
			this.eAdvPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
			this.eAdvPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			this.eAdvPanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
			this.eAdvPanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
			this.eAdvPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
			this.eAdvPanel.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.eAdvPanel.Dock = DockStyle.Left;
			this.eAdvPanel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.eAdvPanel.Image = ((System.Drawing.Image)(resources.GetObject("vIriwKCC1NRpgWHsZoJ.Image")));
			this.eAdvPanel.IsExpand = true;
			this.eAdvPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.eAdvPanel.Location = new System.Drawing.Point(0, 0);
			this.eAdvPanel.MinimumSize = new System.Drawing.Size(27, 27);
			this.eAdvPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.eAdvPanel.ShowExpandIcon = true;
			this.eAdvPanel.ShowXPanderPanelProfessionalStyle = true;
			this.eAdvPanel.Size = new System.Drawing.Size(286, 544);
			this.eAdvPanel.TabIndex = 34;
			this.eAdvPanel.Text = "CompatibleWithProgram";
			this.eAdvPanel.ToolTipTextCloseIcon = null;
			this.eAdvPanel.ToolTipTextExpandIconPanelCollapsed = null;
			this.eAdvPanel.ToolTipTextExpandIconPanelExpanded = null;
			this.eAdvPanel.Word = "CompatibleWithProgram";
			// 
			// xtraAnderControlList1
			// 
			this.xtraAnderControlList1.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
			this.xtraAnderControlList1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.xtraAnderControlList1.Controls.Add(this.xtrAnderSecuritys);
			this.xtraAnderControlList1.Controls.Add(this.xtrAnderStores);
			this.xtraAnderControlList1.Controls.Add(this.xtrAnderArticles);
			this.xtraAnderControlList1.Dock = DockStyle.Fill;
			this.xtraAnderControlList1.GradientBackground = System.Drawing.Color.Empty;
			this.xtraAnderControlList1.Location = new System.Drawing.Point(0, 28);
			this.xtraAnderControlList1.PanelColors = null;
			this.xtraAnderControlList1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.xtraAnderControlList1.ShowExpandIcon = true;
			this.xtraAnderControlList1.Size = new System.Drawing.Size(286, 515);
			this.xtraAnderControlList1.TabIndex = 0;
			this.xtraAnderControlList1.Text = "CompatibleWithProgram";
			// 
			// xtrAnderSecuritys
			// 
			this.xtrAnderSecuritys.AllowMinimize = true;
			this.xtrAnderSecuritys.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.xtrAnderSecuritys.CaptionHeight = 26;
			this.xtrAnderSecuritys.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.xtrAnderSecuritys.Controls.Add(this.txtCateType3);
			this.xtrAnderSecuritys.Controls.Add(this.txtCateType4);
			this.xtrAnderSecuritys.Controls.Add(this.txtCateType5);
			this.xtrAnderSecuritys.Controls.Add(this.txtCateType6);
			this.xtrAnderSecuritys.Controls.Add(this.txtCateType7);
			this.xtrAnderSecuritys.CustomColors.BackColor = System.Drawing.SystemColors.Window;
			this.xtrAnderSecuritys.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
			this.xtrAnderSecuritys.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.xtrAnderSecuritys.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.xtrAnderSecuritys.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.xtrAnderSecuritys.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			this.xtrAnderSecuritys.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			this.xtrAnderSecuritys.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
			this.xtrAnderSecuritys.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
			this.xtrAnderSecuritys.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
			this.xtrAnderSecuritys.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
			this.xtrAnderSecuritys.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
			this.xtrAnderSecuritys.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
			this.xtrAnderSecuritys.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
			this.xtrAnderSecuritys.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
			this.xtrAnderSecuritys.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
			this.xtrAnderSecuritys.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			this.xtrAnderSecuritys.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			this.xtrAnderSecuritys.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
			this.xtrAnderSecuritys.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
			this.xtrAnderSecuritys.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.xtrAnderSecuritys.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.xtrAnderSecuritys.ForeColor = System.Drawing.SystemColors.ControlText;
			this.xtrAnderSecuritys.Image = ((System.Drawing.Image)(resources.GetObject("q70QwpuEpAxWCLhOXYk.Image")));
			this.xtrAnderSecuritys.IsExpand = false;
			this.xtrAnderSecuritys.Name = "xtrAnderSecuritys";
			this.xtrAnderSecuritys.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.xtrAnderSecuritys.Size = new System.Drawing.Size(286, 26);
			this.xtrAnderSecuritys.TabIndex = 0;
			this.xtrAnderSecuritys.Text = "xtrAnderSecuritys";
			this.xtrAnderSecuritys.ToolTipTextCloseIcon = null;
			this.xtrAnderSecuritys.ToolTipTextExpandIconPanelCollapsed = null;
			this.xtrAnderSecuritys.ToolTipTextExpandIconPanelExpanded = null;
			this.xtrAnderSecuritys.Word = "xtrAnderSecuritys";
			// 
			// xtrAnderStores
			// 
			this.xtrAnderStores.AllowMinimize = true;
			this.xtrAnderStores.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.xtrAnderStores.CaptionHeight = 26;
			this.xtrAnderStores.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.xtrAnderStores.Controls.Add(this.ChoicesList);
			this.xtrAnderStores.CustomColors.BackColor = System.Drawing.SystemColors.Window;
			this.xtrAnderStores.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
			this.xtrAnderStores.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.xtrAnderStores.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.xtrAnderStores.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.xtrAnderStores.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			this.xtrAnderStores.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			this.xtrAnderStores.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
			this.xtrAnderStores.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
			this.xtrAnderStores.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
			this.xtrAnderStores.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
			this.xtrAnderStores.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
			this.xtrAnderStores.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
			this.xtrAnderStores.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
			this.xtrAnderStores.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
			this.xtrAnderStores.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
			this.xtrAnderStores.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			this.xtrAnderStores.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			this.xtrAnderStores.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
			this.xtrAnderStores.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
			this.xtrAnderStores.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.xtrAnderStores.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.xtrAnderStores.ForeColor = System.Drawing.SystemColors.ControlText;
			this.xtrAnderStores.Image = ((System.Drawing.Image)(resources.GetObject("QkahOq5gjk4cQhJOoUw.Image")));
			this.xtrAnderStores.IsExpand = false;
			this.xtrAnderStores.Name = "xtrAnderStores";
			this.xtrAnderStores.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.xtrAnderStores.Size = new System.Drawing.Size(286, 26);
			this.xtrAnderStores.TabIndex = 4;
			this.xtrAnderStores.Text = "xtrAnderStores";
			this.xtrAnderStores.ToolTipTextCloseIcon = null;
			this.xtrAnderStores.ToolTipTextExpandIconPanelCollapsed = null;
			this.xtrAnderStores.ToolTipTextExpandIconPanelExpanded = null;
			this.xtrAnderStores.Word = "xtrAnderStores";
			// 
			// ChoicesList
			// 
			this.ChoicesList.AutoCheck = true;
			this.ChoicesList.DefaultValue = new string[0];
			this.ChoicesList.Dock = DockStyle.Fill;
			this.ChoicesList.HeaderStyle = ColumnHeaderStyle.None;
			this.ChoicesList.LineAfter = -1;
			this.ChoicesList.LineBefore = -1;
			this.ChoicesList.Location = new System.Drawing.Point(1, 26);
			this.ChoicesList.Name = "xtraStyledCheckBoxes1";
			this.ChoicesList.SaveInCaptionEquation = true;
			this.ChoicesList.SaveInField = "PremissionsPageInformation";
			this.ChoicesList.Size = new System.Drawing.Size(284, 437);
			this.ChoicesList.TabIndex = 35;
			this.ChoicesList.UseRightStyle = false;
			this.ChoicesList.Value = "";
			this.ChoicesList.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
			this.ChoicesList.View = View.Details;
			// 
			// xtrAnderArticles
			// 
			this.xtrAnderArticles.AllowMinimize = true;
			this.xtrAnderArticles.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.xtrAnderArticles.CaptionHeight = 26;
			this.xtrAnderArticles.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			this.xtrAnderArticles.Controls.Add(this.browserV3Securitys);
			this.xtrAnderArticles.CustomColors.BackColor = System.Drawing.SystemColors.Window;
			this.xtrAnderArticles.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
			this.xtrAnderArticles.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.xtrAnderArticles.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.xtrAnderArticles.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.xtrAnderArticles.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			this.xtrAnderArticles.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			this.xtrAnderArticles.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
			this.xtrAnderArticles.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
			this.xtrAnderArticles.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
			this.xtrAnderArticles.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
			this.xtrAnderArticles.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
			this.xtrAnderArticles.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
			this.xtrAnderArticles.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
			this.xtrAnderArticles.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
			this.xtrAnderArticles.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
			this.xtrAnderArticles.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			this.xtrAnderArticles.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			this.xtrAnderArticles.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
			this.xtrAnderArticles.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
			this.xtrAnderArticles.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.xtrAnderArticles.Expand = true;
			this.xtrAnderArticles.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.xtrAnderArticles.ForeColor = System.Drawing.SystemColors.ControlText;
			this.xtrAnderArticles.Image = ((System.Drawing.Image)(resources.GetObject("sfaKeWhtGsKYmcB57wD.Image")));
			this.xtrAnderArticles.IsExpand = true;
			this.xtrAnderArticles.Name = "xtrAnderArticles";
			this.xtrAnderArticles.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
			this.xtrAnderArticles.Size = new System.Drawing.Size(286, 463);
			this.xtrAnderArticles.TabIndex = 5;
			this.xtrAnderArticles.Text = "xtrAnderArticles";
			this.xtrAnderArticles.ToolTipTextCloseIcon = null;
			this.xtrAnderArticles.ToolTipTextExpandIconPanelCollapsed = null;
			this.xtrAnderArticles.ToolTipTextExpandIconPanelExpanded = null;
			this.xtrAnderArticles.Word = "xtrAnderArticles";
			// 
			// browserV3Securitys
			// 
			this.browserV3Securitys.AutoCheck = true;
			this.browserV3Securitys.AutoFillData = true;
			this.browserV3Securitys.CardGuide = "ID";
			this.browserV3Securitys.CheckBoxes = true;
			this.browserV3Securitys.DefaultChecked = true;
			this.browserV3Securitys.Dock = DockStyle.Fill;
			this.browserV3Securitys.FullAutoLoad = false;
			this.browserV3Securitys.GrupBy = "";
			this.browserV3Securitys.ItemsPerPage = 0;
			this.browserV3Securitys.Location = new System.Drawing.Point(1, 26);
			this.browserV3Securitys.MainField = "Name";
			this.browserV3Securitys.OrderColumn = "";
			this.browserV3Securitys.SaveCardField = "";
			this.browserV3Securitys.SaveInTable = "";
			this.browserV3Securitys.SaveMainField = "";
			this.browserV3Securitys.SaveMainGroupField = "";
			this.browserV3Securitys.ShowModelCheck = 0;
			this.browserV3Securitys.Size = new System.Drawing.Size(284, 437);
			this.browserV3Securitys.SlaveCardGuide = "";
			this.browserV3Securitys.SlaveMainField = "";
			this.browserV3Securitys.SlaveSaveCardField = "";
			this.browserV3Securitys.SlaveSaveInTable = "";
			this.browserV3Securitys.SlaveSaveMainField = "";
			this.browserV3Securitys.Slavetable = "";
			this.browserV3Securitys.SlaveTextField1 = "";
			this.browserV3Securitys.SlaveTextField2 = "";
			this.browserV3Securitys.TabIndex = 1;
			this.browserV3Securitys.TableName = "tblSecuritySelect";
			this.browserV3Securitys.TextField1 = "Name";
			this.browserV3Securitys.TextField2 = "Code";
			// 
			// ManufactureModelsManagment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 544);
			this.Controls.Add(this.eAdvPanel);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.cboPriceType2);
			this.Controls.Add(this.txtCateType1);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.txtC2b);
			this.Controls.Add(this.txtC1b);
			this.ViewSource = "tblSystemProperties";
			this.SaveInTable = "tblPropertiesBillsType";
			this.Text = "External";
			this.Word = "External";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManufactureModelsManagment_FormClosing);
			BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.ManufactureModelsManagment_BeforeDataSave);
			FormWillBeLoad += new System.EventHandler(this.ManufactureModelsManagment_FormWillBeLoad);
			this.Shown += new System.EventHandler(this.ManufactureModelsManagment_Shown);
			DataUpdateSuccessfully += new System.EventHandler(this.ManufactureModelsManagment_DataUpdateSuccessfully);
			DataInsertedSuccessfully += new System.EventHandler(this.ManufactureModelsManagment_DataInsertedSuccessfully);
			DataRecordNew += new System.EventHandler(this.ManufactureModelsManagment_DataRecordNew);
			DataRecordLoaded += new System.EventHandler(this.ManufactureModelsManagment_DataRecordLoaded);
			this.Controls.SetChildIndex(this.BtnClose, 0);
			this.Controls.SetChildIndex(this.BtnPrint, 0);
			this.Controls.SetChildIndex(this.BtnDelete, 0);
			this.Controls.SetChildIndex(this.BtnUpdate, 0);
			this.Controls.SetChildIndex(this.BtnNew, 0);
			this.Controls.SetChildIndex(this.BtnInsert, 0);
			this.Controls.SetChildIndex(this.txtC1b, 0);
			this.Controls.SetChildIndex(this.txtC2b, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.txtCateType1, 0);
			this.Controls.SetChildIndex(this.cboPriceType2, 0);
			this.Controls.SetChildIndex(this.groupBox3, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.eAdvPanel, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.eAdvPanel.ResumeLayout(false);
			this.xtraAnderControlList1.ResumeLayout(false);
			this.xtrAnderSecuritys.ResumeLayout(false);
			this.xtrAnderSecuritys.PerformLayout();
			this.xtrAnderStores.ResumeLayout(false);
			this.xtrAnderArticles.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
