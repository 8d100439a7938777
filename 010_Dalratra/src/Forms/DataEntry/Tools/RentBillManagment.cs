/*
 * Runs a rent bill entry form on top of the shared FormDataEntry base, which raises record events
 * that are handled here. When the form has loaded, it fills the bill-type, bill-period and save-in
 * combos and the checkbox panels. A new record presets the hidden BillType number, and a
 * successful insert runs the base's CurrentGuide statement and then a follow-up statement. A
 * successful update runs enterSaveState, and a pending delete runs CurrentGuide again. Closing the
 * form reloads borrow bills through DatabaseOperations.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using FastReport;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Tools
{
	public class RentBillManagment : Dalratra.Forms.Inherits.FormDataEntry
	{

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Docked on the left, it holds the three collapsible panels: the linked-descriptions
		/// checkboxes, the Termesy checkboxes and the up/down checkboxes.
		/// </summary>
		private Dalratra.Controls.Explorer.ObdavoUnderControl obdavoUnderControl1;
		private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls TermesyCheckboxesTabControls;


		/// <summary>
		/// Hidden in the designer; PrepareCombos still binds it and preselects its value-0 row.
		/// </summary>
		private Dalratra.Controls.EnterData.EnterComboData enterComboToSaveIn;
		private Dalratra.Controls.EnterData.EnterBySearch enterBySearchAccount;
		private Dalratra.Controls.EnterData.EnterBySearch enterBySearchCustomer;
		private Dalratra.Controls.EnterData.EnterBySearch enterBySearchKasa;
		private Dalratra.Controls.EnterData.EnterBySearch enterBySearchCurrency;

		private Dalratra.Controls.EnterData.EnterComboData enterComboBillType;
		private Dalratra.Controls.EnterData.EnterTextData enterTextUser;
		private Dalratra.Controls.EnterData.EnterTextData enterTextCode;

		/// <summary>
		/// Hidden number whose value is saved into the BillType field; the new-record handler sets
		/// it to 4.
		/// </summary>
		private Dalratra.Controls.EnterData.EnterNumberData enterNumberSubCustomerID;
		private Dalratra.Controls.EnterData.EnterBySearch enterBySearchCostCenterType;
		private Dalratra.Controls.EnterData.EnterBySearch enterBySearchCostCenter;
		private Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes upDownCheckboxes;
		private Dalratra.Controls.EnterData.EnterComboData enterComboBillPeriod;
		private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls obdavoCheckboxesLinkedDescriptions;
		/// <summary>
		/// Has no access modifier, so like the other fields it is private.
		/// </summary>
		Dalratra.Controls.EnterData.EnterBySearch enterBySearchMainGestureID;

		public RentBillManagment()
		{
			components = null;
			InitializeComponent();


			// Hides the base form's addButton on this form.
			addButton.Visible = false;
		}



        /// <summary>
        /// Builds three tables and binds each one to a combo, setting DisplayMember and ValueMember
        /// before DataSource so the binding uses those columns from the start.
        /// </summary>
        private void PrepareCombos()
        {

            DataTable billTypes = new DataTable();

            billTypes.Columns.Add("BillType", typeof(int));
            billTypes.Columns.Add("BillPeriod");
            // The values are -1 and 1; actionTraceSQLCode negates them, so picking -1 sends 1 and
            // picking 1 sends -1.
            billTypes.Rows.Add(-1, Translator.Term(" اثبات "));
            billTypes.Rows.Add(1, Translator.Term("تخصيص"));

            enterComboBillType.DisplayMember = "BillPeriod";
            enterComboBillType.ValueMember = "BillType";
            enterComboBillType.DataSource = billTypes;

            // The loaded table must already have a PriceType column, because that column is the
            // value member and the combo's SaveInField.
            DataTable billPeriods = Dalratra.Classes.Functions.GetTable("BillPeriods",DataAccessingType.Database);

            // Adds a display column and fills each row from the translation of its BillPeriodTerm
            // text.
            billPeriods.Columns.Add("BillPeriod");
            foreach (DataRow row in billPeriods.Rows)
            {
                row["BillPeriod"]= Translator.Term(row["BillPeriodTerm"].ToString());
            }
   
            enterComboBillPeriod.DisplayMember = "BillPeriod";
            enterComboBillPeriod.ValueMember = "PriceType";
            enterComboBillPeriod.DataSource = billPeriods;

            DataTable CostCentersTypes= new DataTable();

            CostCentersTypes.Columns.Add("PriceType", typeof(int));
            CostCentersTypes.Columns.Add("BillPeriod", typeof(string));
            CostCentersTypes.Rows.Add(-1, Translator.Term("---"));
            CostCentersTypes.Rows.Add(0, Translator.Term("----"));
            CostCentersTypes.Rows.Add(1, Translator.Term("فواتير شراء"));
            CostCentersTypes.Rows.Add(2, Translator.Term("فواتير بيع"));

            enterComboToSaveIn.DisplayMember = "BillPeriod";
            enterComboToSaveIn.ValueMember = "PriceType";
            enterComboToSaveIn.DataSource = CostCentersTypes;
            // Index 1 is the second row, so the preselected value is 0.
            enterComboToSaveIn.SelectedIndex = 1;

        }

		private void PrepareColAccounts()
		{
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("حساب العميل", "حساب العميل", true);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("حساب الفئة", "حساب الفئة", true);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("وصف رقم 1", "الحساب الخاص", true);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("وصف رقم 2", "حساب عميل الوصف 2", true);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("وصف رقم 3", "حساب عميل الوصف 3",true);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("وصف رقم 4", "حساب عميل الوصف 4", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("وصف رقم 5", "حساب عميل الوصف 5", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("وصف رقم 6", "حساب عميل الوصف 6", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("وصف رقم 7", "حساب عميل الوصف 7", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("وصف رقم 8", "حساب عميل الوصف 8", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("وصف رقم 9", "حساب عميل الوصف 9", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("حساب المخزن", "حساب المخزن", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("حساب الصندوق", "حساب الصندوق", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoices("----");
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("الكمية", "الكمية", false);


			// The handler is attached after the first fifteen choices and before the last five.
			obdavoCheckboxesLinkedDescriptions.MyView.ItemChecked +=
			new System.Windows.Forms.ItemCheckedEventHandler(obdavoCheckboxesLinkedDescriptions_ItemChecked);

			this.obdavoCheckboxesLinkedDescriptions.AddChoice("الكمية القياسية", "الكمية القياسية", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("سعر الوحدة", "سعر الوحدة", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("العملة", "العملة", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("التكلفة", "التكلفة", false);
			this.obdavoCheckboxesLinkedDescriptions.AddChoice("الوحدة", "الوحدة", false);

			TermesyCheckboxesTabControls.AddChoice("مركز التكلفة", "مركز التكلفة", false);
			TermesyCheckboxesTabControls.AddChoice("حساب العميل", "حساب العميل", false);
			TermesyCheckboxesTabControls.AddChoice("حساب الفئة", "حساب الفئة", false);
			TermesyCheckboxesTabControls.AddChoice("ملحوظات", "ملحوظات", false);
			TermesyCheckboxesTabControls.AddChoice("", "", false);

		}

		/// <summary>
		/// Doubles each single quote so the value can be placed inside a quoted SQL literal, so
		/// O'Neil becomes O''Neil; null comes back as null.
		/// </summary>
		private static string SqlSafe(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Runs the statement with an "@" prefix; any exception is caught, a message box is shown,
		/// and false is returned instead of rethrowing.
		/// </summary>
		private bool checkExcuteSQLStatement(string Statement)
		{
			try
			{
				Dalratra.Classes.Functions.ExcuteThis("@"+Statement+"");
				return true;
			}
			catch 
			{
				Dalratra.Classes.Functions.MsgBox("code creation faild");

				return false;
			}
		}


		/// <summary>
		/// The follow-up statement is built and run only if genreCodes itself ran without an
		/// exception.
		/// </summary>
		private void actionTraceSQLCode(string genreCodes)
		{
			if ( checkExcuteSQLStatement(genreCodes))
			{
				int NewID= (int)enterComboBillType.SelectedValue * -1;

				// A new GUID is made on each call, so every insert gets its own linking value.
				string InterlinkedValue= Guid.NewGuid().ToString();
				string Mark= SqlSafe(enterTextUser.Value);

				// Mark has already been escaped, and the fixed text is prefixed only when
				// ConNumber of it is greater than 0.
				if (Misc.ConNumber((Mark)) > 0) Mark = "عملية منفذة لمصروفات تم حساب الفاتورة الخاصة بها"+ Mark;
				Dalratra.Classes.Functions.ExcuteThis(
					
					"" + InterlinkedValue
					+ "" + Translator.Term("")
					+ "" + SqlSafe(enterTextCode.Value)
					+ "" + Mark
					+ "" + NewID.ToString()
					+ "" + genreCodes
					+ ""
					);
			}
		}

		/// <summary>
		/// Every check change sets the item keyed by the first choice's caption back to checked.
		/// </summary>
		private void obdavoCheckboxesLinkedDescriptions_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			this.obdavoCheckboxesLinkedDescriptions.MyView.Items["حساب العميل"].Checked = true;
		}


		#region - الإجراءات عند تحميل النموذج  -

		/// <summary>
		/// Left empty; setup runs in the FormLoaded handler instead.
		/// </summary>
		private void RentBillManagment_Load(object sender, System.EventArgs e)
		{
		}
		#endregion


		#region - الإجراءات الخاصة ببرمجة الأزرار -

	    #region - برمجة أحداث النموذج  -

		/// <summary>
		/// Wired to DataRecordNew; it does not cancel, so each new record starts with BillType 4.
		/// </summary>
		private void RentBillManagment_BeforeNewDataEnterState(object sender, System.ComponentModel.CancelEventArgs e)
		{
			enterNumberSubCustomerID.Number = 4;
		}



		/// <summary>
		/// Runs whatever the close reason is and never cancels the close.
		/// </summary>
		private void RentBillManagment_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Classes.DatabaseOperations.LoadBorrowBills();
		}



		#endregion

		/// <summary>
		/// Wired to BeforeDataUpdate; it is empty, so updates are never cancelled here.
		/// </summary>
		private void RentBillManagment_BeforeDataModifying(
			object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Wired to DataWillBeDeleted; the result is not used and e.Cancel is not set, so this
		/// handler never stops the delete.
		/// </summary>
		private void enterBillDelete(object sender, System.ComponentModel.CancelEventArgs e)
		{

			checkExcuteSQLStatement(CurrentGuide);
		}

		/// <summary>
		/// Wired to DataInsertSuccessfuly, so it runs only after a new bill has been saved.
		/// </summary>
		private void enterBillAdded(object sender, System.EventArgs e)
		{
			// CurrentGuide from the base form is run first and is also appended to the follow-up
			// statement.
			actionTraceSQLCode(CurrentGuide);
		}

		#endregion

		/// <summary>
		/// Fills the combos first and then the checkbox panels.
		/// </summary>
		private void RentBillManagment_FormLoaded(object sender, System.EventArgs e)
		{
			PrepareCombos();
			PrepareColAccounts();
		}

		/// <summary>
		/// Wired to DataUpdatedSuccessfuly; AccountLedType stays empty unless ConNumber of the user
		/// text is greater than 0.
		/// </summary>
		private void enterSaveState(object sender, System.EventArgs e)
		{
			string AccountLedType="";
			if (Misc.ConNumber(enterTextUser.Value) > 0)
			  AccountLedType = "" + SqlSafe(enterTextUser.Value) + "";
			Dalratra.Classes.Functions.ExcuteThis
				(
				"" + SqlSafe(enterTextCode.Value)
				+ "" + AccountLedType
				+ "" + CurrentGuide
				+ ""
				);
		}

		/// <summary>
		/// Empty; enterBillAdded is a second handler on this same insert event.
		/// </summary>
		private void RentBillManagment_DataInsertSuccessfuly(object sender, System.EventArgs e)
		{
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
		/// Designer setup; the event hookups at its end connect the base form's record events to
		/// the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.obdavoUnderControl1 = new Dalratra.Controls.Explorer.ObdavoUnderControl();
			this.obdavoCheckboxesLinkedDescriptions = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
			this.TermesyCheckboxesTabControls = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
			this.upDownCheckboxes = new Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes();
			this.enterComboBillPeriod = new Dalratra.Controls.EnterData.EnterComboData();
			this.enterBySearchAccount = new Dalratra.Controls.EnterData.EnterBySearch();
			this.enterBySearchCustomer = new Dalratra.Controls.EnterData.EnterBySearch();
			this.enterBySearchKasa = new Dalratra.Controls.EnterData.EnterBySearch();
			this.enterBySearchCurrency = new Dalratra.Controls.EnterData.EnterBySearch();
			this.enterComboBillType = new Dalratra.Controls.EnterData.EnterComboData();
			this.enterTextUser = new Dalratra.Controls.EnterData.EnterTextData();
			this.enterTextCode = new Dalratra.Controls.EnterData.EnterTextData();
			this.enterNumberSubCustomerID = new Dalratra.Controls.EnterData.EnterNumberData();
			this.enterBySearchCostCenterType = new Dalratra.Controls.EnterData.EnterBySearch();
			this.enterBySearchCostCenter = new Dalratra.Controls.EnterData.EnterBySearch();
			this.enterComboToSaveIn = new Dalratra.Controls.EnterData.EnterComboData();
			this.enterBySearchMainGestureID = new Dalratra.Controls.EnterData.EnterBySearch();
			this.obdavoPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).BeginInit();
			this.obdavoUnderControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesLinkedDescriptions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TermesyCheckboxesTabControls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownCheckboxes)).BeginInit();
			this.SuspendLayout();
			// 
			// obdavoPanel1
			// 
			this.obdavoPanel1.Controls.Add(this.enterBySearchMainGestureID);
			this.obdavoPanel1.Controls.Add(this.enterComboToSaveIn);
			this.obdavoPanel1.Controls.Add(this.enterBySearchCostCenter);
			this.obdavoPanel1.Controls.Add(this.enterNumberSubCustomerID);
			this.obdavoPanel1.Controls.Add(this.enterComboBillPeriod);
			this.obdavoPanel1.Controls.Add(this.enterBySearchAccount);
			this.obdavoPanel1.Controls.Add(this.enterBySearchCostCenterType);
			this.obdavoPanel1.Controls.Add(this.enterBySearchCustomer);
			this.obdavoPanel1.Controls.Add(this.enterBySearchKasa);
			this.obdavoPanel1.Controls.Add(this.enterBySearchCurrency);
			this.obdavoPanel1.Controls.Add(this.enterComboBillType);
			this.obdavoPanel1.Controls.Add(this.enterTextUser);
			this.obdavoPanel1.Controls.Add(this.enterTextCode);
			this.obdavoPanel1.Controls.Add(this.obdavoUnderControl1);
			this.obdavoPanel1.Size = new System.Drawing.Size(916, 515);
			this.obdavoPanel1.Controls.SetChildIndex(this.obdavoUnderControl1, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterTextCode, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterTextUser, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterComboBillType, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearchCurrency, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearchKasa, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearchCustomer, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearchCostCenterType, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearchAccount, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterComboBillPeriod, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterNumberSubCustomerID, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearchCostCenter, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterComboToSaveIn, 0);
			this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearchMainGestureID, 0);
			// 
			// obdavoUnderControl1
			// 
			this.obdavoUnderControl1.AutoScrollMargin = new System.Drawing.Size(12, 12);
			this.obdavoUnderControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.obdavoUnderControl1.Expandos.AddRange(new XPExplorerBar.Expando[] {
			this.obdavoCheckboxesLinkedDescriptions,
			this.TermesyCheckboxesTabControls,
			this.upDownCheckboxes});
			this.obdavoUnderControl1.Location = new System.Drawing.Point(0, 0);
			this.obdavoUnderControl1.Name = "obdavoUnderControl1";
			this.obdavoUnderControl1.Size = new System.Drawing.Size(210, 515);
			this.obdavoUnderControl1.TabIndex = 12;
			this.obdavoUnderControl1.Text = "obdavoUnderControl1";
			// 
			// obdavoCheckboxesLinkedDescriptions
			// 
			this.obdavoCheckboxesLinkedDescriptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.obdavoCheckboxesLinkedDescriptions.Animate = true;
			this.obdavoCheckboxesLinkedDescriptions.AutoLayout = true;
			this.obdavoCheckboxesLinkedDescriptions.DefaultValue = new string[0];
			this.obdavoCheckboxesLinkedDescriptions.ExpandedHeight = 275;
			this.obdavoCheckboxesLinkedDescriptions.Font = new System.Drawing.Font("", 8.25F);
			this.obdavoCheckboxesLinkedDescriptions.Location = new System.Drawing.Point(12, 12);
			this.obdavoCheckboxesLinkedDescriptions.Name = "obdavoCheckboxesLinkedDescriptions";
			this.obdavoCheckboxesLinkedDescriptions.SaveInField = "";
			this.obdavoCheckboxesLinkedDescriptions.Size = new System.Drawing.Size(186, 23);
			this.obdavoCheckboxesLinkedDescriptions.TabIndex = 2;
			this.obdavoCheckboxesLinkedDescriptions.Text = "";
			this.obdavoCheckboxesLinkedDescriptions.Value = "";
			this.obdavoCheckboxesLinkedDescriptions.ValueType = Dalratra.Controls.Explorer.IValueType.String;
			this.obdavoCheckboxesLinkedDescriptions.Word = "";
			// 
			// TermesyCheckboxesTabControls
			// 
			this.TermesyCheckboxesTabControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.TermesyCheckboxesTabControls.Animate = true;
			this.TermesyCheckboxesTabControls.AutoLayout = true;
			this.TermesyCheckboxesTabControls.DefaultValue = new string[0];
			this.TermesyCheckboxesTabControls.ExpandedHeight = 275;
			this.TermesyCheckboxesTabControls.Font = new System.Drawing.Font("", 8.25F);
			this.TermesyCheckboxesTabControls.Location = new System.Drawing.Point(12, 47);
			this.TermesyCheckboxesTabControls.Name = "TermesyCheckboxesTabControls";
			this.TermesyCheckboxesTabControls.SaveInField = "";
			this.TermesyCheckboxesTabControls.Size = new System.Drawing.Size(186, 23);
			this.TermesyCheckboxesTabControls.TabIndex = 4;
			this.TermesyCheckboxesTabControls.Text = "";
			this.TermesyCheckboxesTabControls.Value = "";
			this.TermesyCheckboxesTabControls.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
			this.TermesyCheckboxesTabControls.Word = "";
			// 
			// upDownCheckboxes
			// 
			this.upDownCheckboxes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.upDownCheckboxes.Animate = true;
			this.upDownCheckboxes.AutoLayout = true;
			this.upDownCheckboxes.ExpandedHeight = 200;
			this.upDownCheckboxes.Font = new System.Drawing.Font("", 8.25F);
			this.upDownCheckboxes.Location = new System.Drawing.Point(12, 82);
			this.upDownCheckboxes.Name = "upDownCheckboxes";
			this.upDownCheckboxes.SaveInField = "";
			this.upDownCheckboxes.Size = new System.Drawing.Size(186, 23);
			this.upDownCheckboxes.TabIndex = 6;
			this.upDownCheckboxes.Text = "";
			this.upDownCheckboxes.Value = "";
			this.upDownCheckboxes.Word = "";
			// 
			// enterComboBillPeriod
			// 
			this.enterComboBillPeriod.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.enterComboBillPeriod.Editable = false;
			this.enterComboBillPeriod.EnableEmpty = false;
			this.enterComboBillPeriod.FormatInfo = null;
			this.enterComboBillPeriod.FormatString = "";
			this.enterComboBillPeriod.FormattingEnabled = false;
			this.enterComboBillPeriod.HelpText = "";
			this.enterComboBillPeriod.IsNeeded = true;
			this.enterComboBillPeriod.Language = "";
			this.enterComboBillPeriod.LoadFromTable = "";
			this.enterComboBillPeriod.Location = new System.Drawing.Point(227, 155);
			this.enterComboBillPeriod.MinimumSize = new System.Drawing.Size(150, 21);
			this.enterComboBillPeriod.Name = "enterComboBillPeriod";
			this.enterComboBillPeriod.SaveInField = "PriceType";
			this.enterComboBillPeriod.Size = new System.Drawing.Size(294, 21);
			this.enterComboBillPeriod.Sorted = false;
			this.enterComboBillPeriod.TabIndex = 37;
			this.enterComboBillPeriod.TermValueMember = "";
			this.enterComboBillPeriod.TextWidth = 164;
			this.enterComboBillPeriod.ValueText = "";
			this.enterComboBillPeriod.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
			this.enterComboBillPeriod.Word = "";
			// 
			// enterBySearchAccount
			// 
			this.enterBySearchAccount.AlwaysSearch = false;
			this.enterBySearchAccount.AutoSave = true;
			this.enterBySearchAccount.AutoSetButtonLeft = true;
			this.enterBySearchAccount.ClearOnNew = true;
			this.enterBySearchAccount.DefaultKey = "";
			this.enterBySearchAccount.HelpText = "";
			this.enterBySearchAccount.IsNeeded = false;
			this.enterBySearchAccount.Language = "";
			this.enterBySearchAccount.Location = new System.Drawing.Point(219, 281);
			this.enterBySearchAccount.Name = "enterBySearchAccount";
			this.enterBySearchAccount.OrderByColumn = "";
			this.enterBySearchAccount.RelatedLabel = null;
			this.enterBySearchAccount.ReturnFields = "";
			this.enterBySearchAccount.SaveInField = "";
			this.enterBySearchAccount.SearchFor = SearchControlType.Accounts;
			this.enterBySearchAccount.SearchIDField = "";
			this.enterBySearchAccount.SearchinFields = "";
			this.enterBySearchAccount.SearchSource = "";
			this.enterBySearchAccount.Size = new System.Drawing.Size(302, 21);
			this.enterBySearchAccount.TabIndex = 34;
			this.enterBySearchAccount.TextWidth = 185;
			this.enterBySearchAccount.Value = "";
			this.enterBySearchAccount.Word = "";
			// 
			// enterBySearchCustomer
			// 
			this.enterBySearchCustomer.AlwaysSearch = false;
			this.enterBySearchCustomer.AutoSave = true;
			this.enterBySearchCustomer.AutoSetButtonLeft = true;
			this.enterBySearchCustomer.ClearOnNew = true;
			this.enterBySearchCustomer.DefaultKey = "";
			this.enterBySearchCustomer.HelpText = "";
			this.enterBySearchCustomer.IsNeeded = false;
			this.enterBySearchCustomer.Language = "";
			this.enterBySearchCustomer.Location = new System.Drawing.Point(562, 281);
			this.enterBySearchCustomer.Name = "enterBySearchCustomer";
			this.enterBySearchCustomer.OrderByColumn = "";
			this.enterBySearchCustomer.RelatedLabel = null;
			this.enterBySearchCustomer.ReturnFields = "";
			this.enterBySearchCustomer.SaveInField = "";
			this.enterBySearchCustomer.SearchFor = SearchControlType.Accounts;
			this.enterBySearchCustomer.SearchIDField = "";
			this.enterBySearchCustomer.SearchinFields = "";
			this.enterBySearchCustomer.SearchSource = "";
			this.enterBySearchCustomer.Size = new System.Drawing.Size(298, 21);
			this.enterBySearchCustomer.TabIndex = 31;
			this.enterBySearchCustomer.TextWidth = 181;
			this.enterBySearchCustomer.Value = "";
			this.enterBySearchCustomer.Word = "";
			// 
			// enterBySearchKasa
			// 
			this.enterBySearchKasa.AlwaysSearch = false;
			this.enterBySearchKasa.AutoSave = true;
			this.enterBySearchKasa.AutoSetButtonLeft = true;
			this.enterBySearchKasa.ClearOnNew = true;
			this.enterBySearchKasa.DefaultKey = "";
			this.enterBySearchKasa.HelpText = "";
			this.enterBySearchKasa.IsNeeded = false;
			this.enterBySearchKasa.Language = "";
			this.enterBySearchKasa.Location = new System.Drawing.Point(562, 239);
			this.enterBySearchKasa.Name = "enterBySearchKasa";
			this.enterBySearchKasa.OrderByColumn = "";
			this.enterBySearchKasa.RelatedLabel = null;
			this.enterBySearchKasa.ReturnFields = "";
			this.enterBySearchKasa.SaveInField = "";
			this.enterBySearchKasa.SearchFor = SearchControlType.Stors;
			this.enterBySearchKasa.SearchIDField = "";
			this.enterBySearchKasa.SearchinFields = "";
			this.enterBySearchKasa.SearchSource = "";
			this.enterBySearchKasa.Size = new System.Drawing.Size(298, 21);
			this.enterBySearchKasa.TabIndex = 30;
			this.enterBySearchKasa.TextWidth = 181;
			this.enterBySearchKasa.Value = "";
			this.enterBySearchKasa.Word = "";
			// 
			// enterBySearchCurrency
			// 
			this.enterBySearchCurrency.AlwaysSearch = false;
			this.enterBySearchCurrency.AutoSave = true;
			this.enterBySearchCurrency.AutoSetButtonLeft = true;
			this.enterBySearchCurrency.ClearOnNew = true;
			this.enterBySearchCurrency.DefaultKey = "";
			this.enterBySearchCurrency.HelpText = "";
			this.enterBySearchCurrency.IsNeeded = true;
			this.enterBySearchCurrency.Language = "";
			this.enterBySearchCurrency.Location = new System.Drawing.Point(219, 239);
			this.enterBySearchCurrency.Name = "enterBySearchCurrency";
			this.enterBySearchCurrency.OrderByColumn = "";
			this.enterBySearchCurrency.RelatedLabel = null;
			this.enterBySearchCurrency.ReturnFields = "";
			this.enterBySearchCurrency.SaveInField = "";
			this.enterBySearchCurrency.SearchFor = SearchControlType.Currencies;
			this.enterBySearchCurrency.SearchIDField = "";
			this.enterBySearchCurrency.SearchinFields = "";
			this.enterBySearchCurrency.SearchSource = "";
			this.enterBySearchCurrency.Size = new System.Drawing.Size(302, 21);
			this.enterBySearchCurrency.TabIndex = 29;
			this.enterBySearchCurrency.TextWidth = 185;
			this.enterBySearchCurrency.Value = "";
			this.enterBySearchCurrency.Word = "";
			// 
			// enterComboBillType
			// 
			this.enterComboBillType.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.enterComboBillType.Editable = false;
			this.enterComboBillType.EnableEmpty = false;
			this.enterComboBillType.FormatInfo = null;
			this.enterComboBillType.FormatString = "";
			this.enterComboBillType.FormattingEnabled = false;
			this.enterComboBillType.HelpText = "";
			this.enterComboBillType.IsNeeded = true;
			this.enterComboBillType.Language = "";
			this.enterComboBillType.LoadFromTable = "";
			this.enterComboBillType.Location = new System.Drawing.Point(227, 119);
			this.enterComboBillType.MinimumSize = new System.Drawing.Size(150, 21);
			this.enterComboBillType.Name = "enterComboBillType";
			this.enterComboBillType.SaveInField = "";
			this.enterComboBillType.Size = new System.Drawing.Size(294, 21);
			this.enterComboBillType.Sorted = false;
			this.enterComboBillType.TabIndex = 27;
			this.enterComboBillType.TermValueMember = "";
			this.enterComboBillType.TextWidth = 164;
			this.enterComboBillType.ValueText = "";
			this.enterComboBillType.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
			this.enterComboBillType.Word = "";
			// 
			// enterTextUser
			// 
			this.enterTextUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.enterTextUser.CaptionLenght = 18;
			this.enterTextUser.CaptionWidth = 125;
			this.enterTextUser.HelpText = "";
			this.enterTextUser.IsNeeded = false;
			this.enterTextUser.IsUnique = true;
			this.enterTextUser.Language = "";
			this.enterTextUser.Location = new System.Drawing.Point(227, 83);
			this.enterTextUser.MinimumSize = new System.Drawing.Size(100, 21);
			this.enterTextUser.Name = "enterTextUser";
			this.enterTextUser.PassChar = '\0';
			this.enterTextUser.RelatedLabel = null;
			this.enterTextUser.SaveInField = "";
			this.enterTextUser.Size = new System.Drawing.Size(565, 21);
			this.enterTextUser.TabIndex = 26;
			this.enterTextUser.Text = "";
			this.enterTextUser.TextWidth = 208;
			this.enterTextUser.Value = "";
			this.enterTextUser.Word = "";
			// 
			// enterTextCode
			// 
			this.enterTextCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.enterTextCode.CaptionLenght = 18;
			this.enterTextCode.CaptionWidth = 125;
			this.enterTextCode.HelpText = "";
			this.enterTextCode.IsNeeded = true;
			this.enterTextCode.IsUnique = true;
			this.enterTextCode.Language = "";
			this.enterTextCode.Location = new System.Drawing.Point(227, 47);
			this.enterTextCode.MinimumSize = new System.Drawing.Size(100, 21);
			this.enterTextCode.Name = "enterTextCode";
			this.enterTextCode.PassChar = '\0';
			this.enterTextCode.RelatedLabel = null;
			this.enterTextCode.SaveInField = "";
			this.enterTextCode.Size = new System.Drawing.Size(565, 21);
			this.enterTextCode.TabIndex = 25;
			this.enterTextCode.Text = "";
			this.enterTextCode.TextWidth = 208;
			this.enterTextCode.Value = "";
			this.enterTextCode.Word = "";
			// 
			// enterNumberSubCustomerID
			// 
			this.enterNumberSubCustomerID.AllowPart = true;
			this.enterNumberSubCustomerID.AutoNumber = false;
			this.enterNumberSubCustomerID.CaptionLenght = 18;
			this.enterNumberSubCustomerID.CaptionWidth = 125;
			this.enterNumberSubCustomerID.ClearOnNew = false;
			this.enterNumberSubCustomerID.Formatetype = IFormatetype.Custom;
			this.enterNumberSubCustomerID.HelpText = "";
			this.enterNumberSubCustomerID.IsNeeded = false;
			this.enterNumberSubCustomerID.IsUnique = false;
			this.enterNumberSubCustomerID.Language = "";
			this.enterNumberSubCustomerID.Location = new System.Drawing.Point(696, 9);
			this.enterNumberSubCustomerID.MinimumSize = new System.Drawing.Size(100, 21);
			this.enterNumberSubCustomerID.Name = "enterNumberSubCustomerID";
			this.enterNumberSubCustomerID.Number = 0D;
			this.enterNumberSubCustomerID.NumberCustomFormat = "";
			this.enterNumberSubCustomerID.PassChar = '\0';
			this.enterNumberSubCustomerID.RelatedLabel = null;
			this.enterNumberSubCustomerID.ReserveWord = "";
			this.enterNumberSubCustomerID.SaveInField = "BillType";
			this.enterNumberSubCustomerID.Size = new System.Drawing.Size(164, 21);
			this.enterNumberSubCustomerID.TabIndex = 39;
			this.enterNumberSubCustomerID.Text = "";
			this.enterNumberSubCustomerID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.enterNumberSubCustomerID.TextWidth = 47;
			this.enterNumberSubCustomerID.Value = "";
			this.enterNumberSubCustomerID.Visible = false;
			this.enterNumberSubCustomerID.Word = "";
			// 
			// enterBySearchCostCenterType
			// 
			this.enterBySearchCostCenterType.AlwaysSearch = false;
			this.enterBySearchCostCenterType.AutoSave = true;
			this.enterBySearchCostCenterType.AutoSetButtonLeft = true;
			this.enterBySearchCostCenterType.ClearOnNew = true;
			this.enterBySearchCostCenterType.DefaultKey = "";
			this.enterBySearchCostCenterType.HelpText = "";
			this.enterBySearchCostCenterType.IsNeeded = false;
			this.enterBySearchCostCenterType.Language = "";
			this.enterBySearchCostCenterType.Location = new System.Drawing.Point(562, 323);
			this.enterBySearchCostCenterType.Name = "enterBySearchCostCenterType";
			this.enterBySearchCostCenterType.OrderByColumn = "";
			this.enterBySearchCostCenterType.RelatedLabel = null;
			this.enterBySearchCostCenterType.ReturnFields = "";
			this.enterBySearchCostCenterType.SaveInField = "";
			this.enterBySearchCostCenterType.SearchFor = SearchControlType.Accounts;
			this.enterBySearchCostCenterType.SearchIDField = "";
			this.enterBySearchCostCenterType.SearchinFields = "";
			this.enterBySearchCostCenterType.SearchSource = "";
			this.enterBySearchCostCenterType.Size = new System.Drawing.Size(298, 21);
			this.enterBySearchCostCenterType.TabIndex = 32;
			this.enterBySearchCostCenterType.TextWidth = 181;
			this.enterBySearchCostCenterType.Value = "";
			this.enterBySearchCostCenterType.Word = "";
			// 
			// enterBySearchCostCenter
			// 
			this.enterBySearchCostCenter.AlwaysSearch = false;
			this.enterBySearchCostCenter.AutoSave = true;
			this.enterBySearchCostCenter.AutoSetButtonLeft = true;
			this.enterBySearchCostCenter.ClearOnNew = true;
			this.enterBySearchCostCenter.DefaultKey = "";
			this.enterBySearchCostCenter.HelpText = "";
			this.enterBySearchCostCenter.IsNeeded = true;
			this.enterBySearchCostCenter.Language = "";
			this.enterBySearchCostCenter.Location = new System.Drawing.Point(219, 323);
			this.enterBySearchCostCenter.Name = "enterBySearchCostCenter";
			this.enterBySearchCostCenter.OrderByColumn = "";
			this.enterBySearchCostCenter.RelatedLabel = null;
			this.enterBySearchCostCenter.ReturnFields = "";
			this.enterBySearchCostCenter.SaveInField = "";
			this.enterBySearchCostCenter.SearchFor = SearchControlType.Others;
			this.enterBySearchCostCenter.SearchIDField = "";
			this.enterBySearchCostCenter.SearchinFields = "";
			this.enterBySearchCostCenter.SearchSource = "";
			this.enterBySearchCostCenter.Size = new System.Drawing.Size(302, 21);
			this.enterBySearchCostCenter.TabIndex = 40;
			this.enterBySearchCostCenter.TextWidth = 185;
			this.enterBySearchCostCenter.Value = "";
			this.enterBySearchCostCenter.Word = "";
			// 
			// enterComboToSaveIn
			// 
			this.enterComboToSaveIn.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.enterComboToSaveIn.Editable = false;
			this.enterComboToSaveIn.EnableEmpty = false;
			this.enterComboToSaveIn.FormatInfo = null;
			this.enterComboToSaveIn.FormatString = "";
			this.enterComboToSaveIn.FormattingEnabled = false;
			this.enterComboToSaveIn.HelpText = "";
			this.enterComboToSaveIn.IsNeeded = true;
			this.enterComboToSaveIn.Language = "";
			this.enterComboToSaveIn.LoadFromTable = "";
			this.enterComboToSaveIn.Location = new System.Drawing.Point(559, 119);
			this.enterComboToSaveIn.MinimumSize = new System.Drawing.Size(150, 21);
			this.enterComboToSaveIn.Name = "enterComboToSaveIn";
			this.enterComboToSaveIn.SaveInField = "";
			this.enterComboToSaveIn.Size = new System.Drawing.Size(233, 21);
			this.enterComboToSaveIn.Sorted = false;
			this.enterComboToSaveIn.TabIndex = 41;
			this.enterComboToSaveIn.TermValueMember = "";
			this.enterComboToSaveIn.TextWidth = 127;
			this.enterComboToSaveIn.ValueText = "";
			this.enterComboToSaveIn.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
			this.enterComboToSaveIn.Visible = false;
			this.enterComboToSaveIn.Word = "";
			// 
			// enterBySearchMainGestureID
			// 
			this.enterBySearchMainGestureID.AlwaysSearch = false;
			this.enterBySearchMainGestureID.AutoSave = true;
			this.enterBySearchMainGestureID.AutoSetButtonLeft = true;
			this.enterBySearchMainGestureID.ClearOnNew = true;
			this.enterBySearchMainGestureID.DefaultKey = "";
			this.enterBySearchMainGestureID.HelpText = "";
			this.enterBySearchMainGestureID.IsNeeded = false;
			this.enterBySearchMainGestureID.Language = "";
			this.enterBySearchMainGestureID.Location = new System.Drawing.Point(219, 369);
			this.enterBySearchMainGestureID.Name = "enterBySearchMainGestureID";
			this.enterBySearchMainGestureID.OrderByColumn = "";
			this.enterBySearchMainGestureID.RelatedLabel = null;
			this.enterBySearchMainGestureID.ReturnFields = "";
			this.enterBySearchMainGestureID.SaveInField = "";
			this.enterBySearchMainGestureID.SearchFor = SearchControlType.Others;
			this.enterBySearchMainGestureID.SearchIDField = "";
			this.enterBySearchMainGestureID.SearchinFields = "";
			this.enterBySearchMainGestureID.SearchSource = "";
			this.enterBySearchMainGestureID.Size = new System.Drawing.Size(302, 21);
			this.enterBySearchMainGestureID.TabIndex = 42;
			this.enterBySearchMainGestureID.TextWidth = 185;
			this.enterBySearchMainGestureID.Value = "";
			this.enterBySearchMainGestureID.Word = "";
			// 
			// RentBillManagment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(916, 515);
			this.MyDataSource = "";
			this.MySecurityType = SecurityType.ByAllow;
			this.Name = "RentBillManagment";
			this.Text = "RentBillManagment";
			this.Word = "";
			this.Load += new System.EventHandler(this.RentBillManagment_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RentBillManagment_FormClosing);
			this.DataInsertSuccessfuly += new System.EventHandler(this.RentBillManagment_DataInsertSuccessfuly);
			this.DataUpdatedSuccessfuly += new System.EventHandler(this.enterSaveState);
			this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(this.RentBillManagment_BeforeDataModifying);
			this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.RentBillManagment_BeforeNewDataEnterState);
			this.FormLoaded += new System.EventHandler(this.RentBillManagment_FormLoaded);
			this.DataWillBeDeleted += new System.ComponentModel.CancelEventHandler(this.enterBillDelete);
			this.DataInsertSuccessfuly += new System.EventHandler(this.enterBillAdded);
			this.Controls.SetChildIndex(this.obdavoPanel1, 0);
			this.obdavoPanel1.ResumeLayout(false);
			this.obdavoPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl1)).EndInit();
			this.obdavoUnderControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.obdavoCheckboxesLinkedDescriptions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TermesyCheckboxesTabControls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownCheckboxes)).EndInit();
			this.ResumeLayout(false);

		}


	}
}
