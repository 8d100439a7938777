/*
 * Provides the data-entry form for agent cards, built on FormDataEntryDalratra, which raises the
 * load, insert and delete events this class hooks in its constructor. Before load it adds the grid
 * search columns, sets isAccountCodeEnabled from a GroupAgents query and fills cmbCurrency. With
 * chkAutoAccount checked, OnAccountsCreating finds or inserts the agent's account, and may insert
 * a second account from the card kind. After an insert the related accounts are added by stored
 * procedure. LoadActionButtons builds the dropDownActions buttons from the card kind, and each
 * button runs a FormBuilder command for the current record.
 */
#pragma warning disable
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
	public partial class AgentsCards : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
	{
		#region Initial
		/// <summary>
		/// Set in OnFormWillBeLoad from the GroupAgents query; while false, LoadActionButtons only
		/// disables dropDownActions and never queries for buttons.
		/// </summary>
		private bool isAccountCodeEnabled;
		private bool agentChangeConfirmed;
		private System.ComponentModel.IContainer components;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbMainCategory;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbSecondaryCategory;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtAccountName;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtAgentCode;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtContactName;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtEmail;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtFax;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtMobile;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtPostalCode;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData agentSearch;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtDescription;
		private Dalratra.Controls.Ribbon.XtrCheckBox chkAutoAccount;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData groupAccountSearch;
		private Dalratra.Controls.EnterData.EnterCheckBoxData chkActive;
		private Dalratra.Controls.Ribbon.ObdavoButton btnNew;
		private Dalratra.Controls.EnterData.EnterImageData imgLogo;
		private Dalratra.Controls.EnterDataXtra.SecurityComboBox cmbSecurityLevel;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtFirstName;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtLastName;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numCreditLimit;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo agentTypeCombo;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtCity;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtStreet;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtPhoneTwo;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtWebsite;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtBankName;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtBankAccount;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtIdNumber;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtTaxNumber;
		private Dalratra.Controls.EnterData.EnterCheckBoxData chkIsTaxable;
		private Dalratra.Controls.Ribbon.ObdavoNavigationBar navBar;
		private Elegant.Ui.Separator separatorLeft;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton toggleDetails;
		private Elegant.Ui.Separator separatorRight;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton toggleHistory;
		private Elegant.Ui.Separator separatorBottom;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupGeneral;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numOpeningBalance;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupAccounts;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchParentGroup;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupContact;
		private Dalratra.Controls.EnterData.EnterCheckBoxData chkNotify;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid gridCards;
		private TenTec.Windows.iGridLib.iGCellStyle cellStyleNormal;
		private TenTec.Windows.iGridLib.iGColHdrStyle headerStyle;
		private TenTec.Windows.iGridLib.iGCellStyle cellStyleAlternate;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtUniqueCode;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchCardKind;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate dateRegistered;
		private Dalratra.Controls.GenaralControls.SpDropDown dropDownActions;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtSecondaryEmail;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtMail;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupFinancial;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numDiscount;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numCommission;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupLimits;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numMaxDebt;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbCurrency;
		public Dalratra.Controls.EnterDataDalratra.XtrDataText TxPhone;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchAccountLink;
		private Dalratra.Controls.Ribbon.ObdavoToggleButton toggleActive;
		private Elegant.Ui.Separator separatorMiddle;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtNote;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtReference;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupBanking;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchGeneral4;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchGeneral3;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchGeneral2;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchGeneral1;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchGeneral5;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchExtra1;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchExtra2;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchExtra3;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchExtra4;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchExtra5;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData searchExtra6;
		private Dalratra.Controls.Ribbon.ObdavoGroupBox groupRegional;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numTaxRate;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numCreditDays;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData referenceSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData referenceNameSearch;
		private Dalratra.Controls.EnterData.EnterCheckBoxData chkIsVip;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numSortOrder;

		/// <summary>
		/// The string table is initialized before InitializeComponent and before any GetString2
		/// lookup that the handlers make.
		/// </summary>
		public AgentsCards()
		{
			Localization.StringTable.InitializeStrings();
			isAccountCodeEnabled = false;
			agentChangeConfirmed = false;
			components = null;
			InitializeComponent();
			BtnPrint.Image = ProgramResource.BTPrint1;

			DataDeletedSuccessfully += new EventHandler(OnDataDeleted);
			FormWillBeLoad += new EventHandler(OnFormWillBeLoad);
			DataInsertedSuccessfully += new EventHandler(OnDataInserted);
			// Hooked after InitializeComponent, since the constructor itself never assigns
			// groupAccounts.
			groupAccounts.VisibleChanged += new EventHandler(OnGroupAccountsChanged);

			// Card type and name tell the base form which security rules apply to this card.
			CardSecurityType = global::CardSecurityType.Card;
			SecurityCardName = "Agent";

			// When the current user's LockAgentGroups flag is set, the base form reads from
			// ViewAgents instead of its default source.
			if (DatabaseProperties.CurrentUser.LockAgentGroups)
				ViewSource = "ViewAgents";
		}
		/// <summary>
		/// Doubles every single quote so the text can sit inside a single-quoted SQL literal, for
		/// example O'Neil becomes O''Neil; a null value comes back as null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}
		/// <summary>
		/// Action buttons are rebuilt each time groupAccounts becomes visible; hiding it changes
		/// nothing.
		/// </summary>
		private void OnGroupAccountsChanged(object sender, EventArgs e)
		{
			if (groupAccounts.Visible)
			{
				LoadActionButtons();
			}
		}
		private void OnDataInserted(object sender, EventArgs e)
		{
			// Runs after the base form reports a successful insert; CurrentGuide is placed
			// straight into the command text, followed by a string-table fragment.
			Functions.ExcuteThis("Execute AddAgentRelatedAcounts " + CurrentGuide + Localization.StringTable.GetString2(1378));
			DatabaseValues.CheckTaxForAgent(CurrentGuide);
		}

		private void OnFormWillBeLoad(object sender, EventArgs e)
		{
			gridCards.AddSearchColumn("ItemsView", "ItemName", false, ICardType.Items);
			gridCards.AddSearchColumn("ItemsGroup", "ItemGroupName", false, ICardType.ItemsGroups);
			// The flag is true only when GetNumber returns a value above zero for group code
			// '001'; IgnoreException mode is used for this query.
			isAccountCodeEnabled = Functions.GetNumber("Select * from GroupAgents where GroupCode = '001'", DataAccessingType.IgnoreException) > 0;
			// Only rows with IsReceive = 1 are added, each with its code as the value and its
			// translated name as the text.
			foreach (DataRow dr in Functions.GetTable("Select * from DocumentesBankCheck Where IsReceive = 1", DataAccessingType.NonQuery).Rows)
				cmbCurrency.AddItem(dr["BankCheckTypeCode"], Translator.Term(Functions.CString(dr["BankCheckTypeName"])));
			// The index is set only when at least one item was added, so an empty result leaves
			// the combo with no selection.
			if (cmbCurrency.Items.Count > 0) cmbCurrency.SelectedIndex = 0;
		}
		private void OnDataDeleted(object sender, EventArgs e)
		{
			// After a delete, the last number of document type 4 is fetched, and the follow-up
			// delete runs only when that text is not empty and the user answers yes.
			string t = MyReader.GetString("Execute InvoiceGetLastNo @Types = 4");
			if (!Functions.NoText(t))
			{
				if (Functions.BooleanMessegeYesNo(Localization.StringTable.GetString2(796082)))
				{
					try
					{
						Functions.DeleteThis(4, t, false);
					}
					catch
					{
						// A failed delete is caught and shown as a message, so the exception never
						// leaves the handler.
						Functions.MsgBox("بطاقة العميل ليست كما يبدو محذوفة بأكملها  أو كما يبدو لا توجد بيانات عليها ");
					}
				}
			}
		}
		/// <summary>
		/// Exactly one of agentSearch and groupAccountSearch is visible and required at a time, and
		/// the hidden one is emptied. For example, checking the box hides agentSearch, clears it
		/// and makes groupAccountSearch required.
		/// </summary>
		private void OnAutoAccountToggled(object sender, EventArgs e)
		{
			agentSearch.IsNeeded = !chkAutoAccount.Checked;
			agentSearch.Visible = !chkAutoAccount.Checked;
			groupAccountSearch.IsNeeded = chkAutoAccount.Checked;
			groupAccountSearch.Visible = chkAutoAccount.Checked;

			if (chkAutoAccount.Checked)
			{
				agentSearch.Value = "";
			}
			else
			{
				groupAccountSearch.Value = "";
			}
		}
		/// <summary>
		/// Runs only with chkAutoAccount checked. It reuses an existing agent code that matches the
		/// account name, or inserts a new account under the chosen group, and stores the code in
		/// agentSearch. RefreshReferenceName runs whether or not the box is checked.
		/// </summary>
		private void OnAccountsCreating(object sender, BooleanEventArgs e)
		{
			if (chkAutoAccount.Checked)
			{
				string myAgentCode = "";
				// With the LimitAgentCode setting on, the lookup is skipped and myAgentCode stays
				// empty, so a new account is always inserted.
				if(!DatabaseProperties.GeneralProperties.GetBoolean("LimitAgentCode"))
					myAgentCode = Dalratra.Classes.Functions.GetString("Select AgentCode from AccountsAgents Where AgentCode like  '%" + SqlText(txtAccountName.Text) + Localization.StringTable.GetString2(1378), DataAccessingType.Normal);
				// generate agent code
				string myAccountCode = "";
				string newCode = "";
				if (Dalratra.Classes.Functions.NoText(myAgentCode))
				{
					// A fresh GUID becomes the agent code. The closing account of the selected
					// group and the next account code under it are fetched before the insert.
					myAgentCode = Guid.NewGuid().ToString();
					// generate account code
					// get closing account
					myAccountCode = Dalratra.Classes.DatabaseValues.AccountClosingAccount(groupAccountSearch.Value);
					//get next code
					newCode = DatabaseValues.NewAccountCode(groupAccountSearch.Value, 1);
					// The insert text is built from string-table fragments around the values, and
					// the name and group values pass through SqlText first.
					Functions.ExcuteThis(Localization.StringTable.GetString2(215470) + myAgentCode + Localization.StringTable.GetString2(3056) + myAccountCode + Localization.StringTable.GetString2(4972) + newCode + Localization.StringTable.GetString2(4972) + SqlText(txtAccountName.Text) + Localization.StringTable.GetString2(4972) + SqlText(groupAccountSearch.Value) + Localization.StringTable.GetString2(2094));
				}
				// agentSearch receives the code whether it was found by the lookup or just
				// created.
				agentSearch.Value = myAgentCode;
				if (!searchCardKind.IsEmpty)
				{
					// A second account is considered only when a card kind is chosen and
					// GetCardDefaultKind returns a non-empty kind code for it.
					string myKindCode = Dalratra.Classes.Functions.GetString("Execute GetCardDefaultKind " + SqlText(searchCardKind.Value) + Localization.StringTable.GetString2(1378), DataAccessingType.Silent);
					if (!Dalratra.Classes.Functions.NoText(myKindCode))
					{
						// myAgentCode is reused for the second account; agentSearch already holds
						// the first code, so overwriting the variable leaves that value as it is.
						myAgentCode = Guid.NewGuid().ToString();
						// generate account code
						// get closing account
						myAccountCode = Dalratra.Classes.DatabaseValues.AccountClosingAccount(myKindCode);
						//get next code
						newCode = DatabaseValues.NewAccountCode(myKindCode, 1);
						// Unlike the first insert, a translated term is added after the name; the
						// new code is then stored in searchAccountLink.
						Functions.ExcuteThis(Localization.StringTable.GetString2(215470) + myAgentCode + Localization.StringTable.GetString2(3056) + myAccountCode + Localization.StringTable.GetString2(4972) + newCode + Localization.StringTable.GetString2(4972) + SqlText(txtAccountName.Text) + Localization.StringTable.GetString2(15314) + Term(Localization.StringTable.GetString2(34864)) + Localization.StringTable.GetString2(4972) + SqlText(groupAccountSearch.Value) + Localization.StringTable.GetString2(2094));
						searchAccountLink.Value = myAgentCode;
					}
				}
			}
			RefreshReferenceName();
		}
		/// <summary>
		/// Locks and unchecks the auto-account controls and refreshes the action buttons;
		/// OnNewRecord enables them again.
		/// </summary>
		private void ClearAccountSearches(object sender, EventArgs e)
		{
			groupAccountSearch.Enabled = false;
			chkAutoAccount.Enabled = false;
			chkAutoAccount.Checked = false;
			LoadActionButtons();
		}

		#endregion

		private void LoadActionButtons()
		{
			// The drop-down is disabled when the flag is off or the card kind value is shorter
			// than five characters, so a four-character value disables it. This branch leaves
			// earlier buttons and the Visible state unchanged.
			if (!isAccountCodeEnabled || searchCardKind.Value.Length < 5)
			{
				dropDownActions.Enabled = false;
			}
			else
			{
				// Clearing first keeps repeated calls from adding the same buttons twice.
				dropDownActions.Clear();
				TBReader Reader = Functions.GetTBReader(Localization.StringTable.GetString2(4278930) + SqlText(searchCardKind.Value) + Localization.StringTable.GetString2(1378), DataAccessingType.IgnoreException);
				// Visible and Enabled are set together and are true only when the reader returned
				// rows.
				dropDownActions.Visible = dropDownActions.Enabled = Reader.Count > 0;
				if (dropDownActions.Visible)
				{
					while (Reader.Read())
					{
						// OnActionButtonClick reads the clicked control's Name, so whatever
						// AddButton puts in that name decides which command runs.
						dropDownActions.AddButton(Reader.GetString("BankCheckTypeCode"), Reader.GetString(Localization.StringTable.GetString2(7012))).Click += new EventHandler(OnActionButtonClick);
					}
				}
			}
		}

		private void OnActionButtonClick(object sender, EventArgs e)
		{
			// The clicked control's Name selects the FormBuilder command, which receives the
			// current record's GUID.
			DatabaseVoids.RunCommand(Dalratra.Controls.Ribbon.CommandType.FormBuilder, ((System.Windows.Forms.Control)sender).Name, 11, CurrentGuide);
		}

		/// <summary>
		/// Enables the controls that ClearAccountSearches locked, updates the group account and
		/// clears the pending-change flag.
		/// </summary>
		private void OnNewRecord(object sender, EventArgs e)
		{
			groupAccountSearch.Enabled = true;
			chkAutoAccount.Enabled = true;
			UpdateGroupAccount();
			SetPendingChange(false);
		}

		#region LoadCardLookups
		private void LoadCardLookups()
		{
			// Agent types are loaded first and the first one is selected; then each of the five
			// general search fields is set up with its slot number, 1 through 5.
			foreach (DataRow dr in Functions.GetTable(Localization.StringTable.GetString2(59304), DataAccessingType.NonQuery).Rows)
				agentTypeCombo.AddItem(dr[Localization.StringTable.GetString2(5704)], dr[Localization.StringTable.GetString2(59164)].ToString());
			agentTypeCombo.SelectedIndex = 0;
			Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment
				.ResitGeneralConditions(searchGeneral1, ICardType.AgentsCards, 1);
			Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment
				.ResitGeneralConditions(searchGeneral2, ICardType.AgentsCards, 2);
			Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment
				.ResitGeneralConditions(searchGeneral3, ICardType.AgentsCards, 3);
			Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment
				.ResitGeneralConditions(searchGeneral4, ICardType.AgentsCards, 4);
			Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment
				.ResitGeneralConditions(searchGeneral5, ICardType.AgentsCards, 5);
		}
		#endregion

		private void OnLookupsLoaded(object sender, EventArgs e)
		{
			// The mail field gets a shared lost-focus handler, the two category combos are filled,
			// and the card lookups are loaded last.
			txtMail.LostFocus += new EventHandler(FormOperations.TxMail_LostFocus);
			cmbMainCategory.LoadFromTable(Localization.StringTable.GetString2(4279192), Localization.StringTable.GetString2(147120));
			cmbSecondaryCategory.LoadFromTable(Localization.StringTable.GetString2(4279278), Localization.StringTable.GetString2(147186));
			LoadCardLookups();
		}

		private void ApplyUniqueRules(object sender, EventArgs e)
		{
			// Each flag is the inverse of a general setting: when the setting is true, the field
			// is not required to be unique.
			txtUniqueCode.IsUnique = !DatabaseProperties.GeneralProperties.GetBoolean(Localization.StringTable.GetString2(352114));
			txtAccountName.IsUnique = !DatabaseProperties.GeneralProperties.GetBoolean(Localization.StringTable.GetString2(345092));
		}
	}
}
