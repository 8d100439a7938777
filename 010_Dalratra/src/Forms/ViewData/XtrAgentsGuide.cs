/*
 * Sets up and handles an editable grid of agent records stored in the TabAGENTS table, shown in a
 * tree-style data view and grouped by AG_Group. The grid's columns, lookup lists and event
 * handlers are built when the form raises FormWillBeLoad, not in the constructor; most columns are
 * added hidden. The save path runs through several grid events. RowReadyToSave creates a linked
 * account when Ac_Kod is blank, RowWillBeSaved fills the address name into AG_Chart, and RowSaved
 * may mark the agent as a person and run a tax check. BeforeCellValueChange keeps the pre-edit
 * pair of entered and real names in _beforeStr.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;

namespace Dalratra.Forms.ViewData
{
	public class XtrAgentsGuide : InheritsXtra.XtrDataTreeView
	{
		/// <summary>
		/// Disposes the designer container only on an explicit dispose and only when one exists,
		/// then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer setup; BeginInit/EndInit on Errp and SuspendLayout/ResumeLayout bracket the
		/// property assignments so they apply together. Word is a base-form property set here to
		/// "WordDoc".
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(672, 469);
			this.MinimumSize = new System.Drawing.Size(600, 450);
			this.Name = "XtrAgentsGuide";
			this.Text = "XtrAgentsGuide";
			this.Word = "WordDoc";
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Designer component container; it stays null unless something assigns it, which the null
		/// check in Dispose allows for.
		/// </summary>
		System.ComponentModel.IContainer components = null;

		public XtrAgentsGuide()
		{
			// InitializeComponent must run before the load handler is attached, because the
			// handler's column setup relies on the base form having been initialised.
			InitializeComponent();
			this.FormWillBeLoad += new EventHandler(XtrCostsCentersGuide_FormWillBeLoad);
			// addMenuTermKey and showExtraMenuItem are base-class fields that configure this
			// form's menu, set before the form loads.
			addMenuTermKey = "AgentsGuide";
			showExtraMenuItem = false;
		}

		private void XtrCostsCentersGuide_FormWillBeLoad(object sender, EventArgs e)
		{
			// SaveinTable and MainField must be set before columns are added; MainField is also
			// reused below to build the custom show source string.
			mainGrid.SaveinTable = "TabAGENTS";
			mainGrid.MainField = "AG_Group";
			if (DatabaseProperties.CurrentUser.LockAgentGroups)
				mainGrid.CustomShowSource = Dalratra.Classes.DatabaseValues.DefaultSearchSource(ICardType.AgentsGroups);
			if (DatabaseProperties.CurrentUser.LockAgentGroups)
				mainGrid.CustomShowSource = "TabAGENTS|"+mainGrid.MainField;
			// Declares this view as agent groups, the same card type used for the AG_Group search
			// column.
			CardType = ICardType.AgentsGroups;

			// AG_Kod is the card ID column, formatted with the database's value format and
			// explicitly made visible.
			mainGrid.AddNumber("AG_Kod", Translator.Term("CardID"), false, "", "", DatabaseProperties.ValuesFormat).Visible=true;
			// The last argument comes from the general property ExcludeTransName, so this column's
			// behaviour follows that database setting.
			mainGrid.AddTextColumn("AG_Name_Enter", "Trans_Name", 150, true, DatabaseProperties.GeneralProperties.GetBoolean("ExcludeTransName"));
			mainGrid.AddTextColumn("AG_Name_Real", "AG_Name_Real", 150, false, false);
			mainGrid.AddTextColumn("AG_Name_Other", "AG_Name_Other", 150, false, false);

			// Builds code/name pairs from every row of MainPriceList for the price-list combo; an
			// empty table gives a combo with no choices. The query runs each time the form loads.
			List<TowStringsValue> _pricesCode = new List<TowStringsValue>();
			foreach (DataRow _row in Dalratra.Classes.Functions.GetTable("Select LP_Code, LP_Name From MainPriceList", DataAccessingType.OleDb).Rows)
				_pricesCode.Add(new TowStringsValue(Dalratra.Classes.Functions.CString(_row["LP_Code"]), Dalratra.Classes.Functions.CString(_row["LP_Name"])));

			// The price-list combo stores LP_Code in AG_PriceList and shows LP_Name; its header
			// term is "LastedPrice".
			XtrGridTools.AddComo(mainGrid, "AG_PriceList", "LastedPrice", 100, _pricesCode, true);
			mainGrid.AddTextColumn("AG_DefExpend", "AG_DefExpend", 150, false);
			mainGrid.AddTextColumn("AG_DefIncome", "DefCurrentCenterIncome", 150, false);
			mainGrid.AddTextColumn("AG_AccKod", "AG_AccKod", 150, false);
			mainGrid.AddTextColumn("AG_CoinKind", "CoinKind", 150, false);
			mainGrid.AddTextColumn("AG_MaxDebit", "AG_MaxDebit", 150, false);
			mainGrid.AddTextColumn("AG_MaxOweDays", "AG_MaxOweDays", 150, false);
			mainGrid.AddTextColumn("AG_Remark", "AG_Remark", 150, false);
			// AG_InActive1 is hidden but still set to true for every new row by
			// grdCodeVS_NewRowAdded.
			mainGrid.AddBoolean("AG_InActive1", Translator.Term("Inactive_Agent")).Visible = false;

			// Search columns link agents to cost centers (expense and income), to the agent group
			// and to the main account. AG_Group is the only one of these four created with the
			// true flag.
			mainGrid.AddSearchColumn("EX_Code", "EX_Code", false, ICardType.CostCenters);
			mainGrid.AddSearchColumn("IN_Code", "IN_Code", false, ICardType.CostCenters);
			mainGrid.AddSearchColumn("AG_Group", "AG_Group", true, ICardType.AgentsGroups);
			mainGrid.AddSearchColumn("Ac_Kod", "MainAccount", false, ICardType.NormalAccounts);
			// Hidden columns such as CU_Code, LP_Code and Ac_Name carry related values with the
			// row without being shown.
			mainGrid.AddTextColumn("CU_Code").Visible = false;
			mainGrid.AddTextColumn("AG_KindName", "AG_KindName", 125, false).Visible = false;
			mainGrid.AddTextColumn("LP_Code").Visible = false;
			mainGrid.AddTextColumn("LP_Name", "LP_Name", 125, false).Visible = false;
			mainGrid.AddTextColumn("CU_Format").Visible = false;
			mainGrid.AddTextColumn("Ac_Name", "Ac_Name", 125, false).Visible = false;
			mainGrid.AddTextColumn("Ac_Kind").Visible = false;
			mainGrid.AddTextColumn("U_Name").Visible = false;
			mainGrid.AddTextColumn("CU_Name").Visible = false;

			// Agent kinds come from AgentsKinds; unlike price-list names, each kind name is passed
			// through Translator.Term before it is shown.
			List<TowStringsValue> _kindsCode = new List<TowStringsValue>();
			foreach (DataRow _row in Dalratra.Classes.Functions.GetTable("Select AK_Code, AK_Name From AgentsKinds", DataAccessingType.OleDb).Rows)
				_kindsCode.Add(new TowStringsValue(Dalratra.Classes.Functions.CString(_row["AK_Code"]), Translator.Term(Dalratra.Classes.Functions.CString(_row["AK_Name"]))));

			// The agent-kind combo is bound to AG_Coin and its header joins two terms, e.g. "Coin
			// - Kind"; the column is hidden.
			XtrGridTools.AddComo(mainGrid, "AG_Coin", Term("Coin") + " - " + Term("Kind"), 100, _kindsCode, false).Visible = false;
			mainGrid.AddNumber("AG_CoinDecimal", Term("Coin") + " - " + Term("Decimal"), false, "", "", DatabaseProperties.ValuesFormat).Visible = false;
			mainGrid.AddNumber("AG_CoinValue", Term("Coin") + " - " + Term("Value"), false, "", "", DatabaseProperties.ValuesFormat).Visible = false;
			mainGrid.AddTextColumn("EX_CostNumber", "EX_CostNumber", 125, false).Visible = false;
			mainGrid.AddTextColumn("IN_CostNumber", "IN_CostNumber", 125, false).Visible = false;
			mainGrid.AddTextColumn("AC_Name", "CoinAccountName", 125, false).Visible = false;
			mainGrid.AddBoolean("AG_IsDeleted", Translator.Term("AG_IsDeleted")).Visible = false;
			mainGrid.AddDateColumn("AG_DeleteAt", Translator.Term("AG_DeleteAt"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddTextColumn("AG_User").Visible = false;
			mainGrid.AddTextColumn("AG_CountryName", ProgramLanguage.Term("AG_CountryName"), 120, false);
			// AG_CoinRatio uses RatioFormat instead of ValuesFormat, unlike the other numeric
			// columns.
			mainGrid.AddNumber("AG_CoinRatio", "AG_CoinRatio", false, "", "", DatabaseProperties.RatioFormat).Visible = false;
			mainGrid.AddTextColumn("RegistrationNo").Visible = false;
			mainGrid.AddTextColumn("AG_PreAddress").Visible = false;
			mainGrid.AddDateColumn("AG_StartDate", Translator.Term("AG_StartDate"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddDateColumn("AG_SignDate", Translator.Term("AG_SignDate"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddDateColumn("AG_EndDate", Translator.Term("AG_EndDate"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddDateColumn("AG_LowDate", Translator.Term("AG_LowDate"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddDateColumn("AG_KesturDate", Translator.Term("AG_KesturDate"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddDateColumn("AG_AppDate", Translator.Term("AG_AppDate"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddDateColumn("AG_AppDateOfLast", Translator.Term("AG_AppDateOfLast"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddDateColumn("AG_Date8", Translator.Term("AG_Date8"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddDateColumn("AG_Date9", Translator.Term("AG_Date9"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddDateColumn("AG_Date10", Translator.Term("AG_Date10"), 100, false, DatabaseProperties.ShortDateFormat).Visible = false;
			mainGrid.AddBoolean("AG_IsAgent", Translator.Term("AG_IsAgent")).Visible = false;
			mainGrid.AddBoolean("AG_IsBKari", Translator.Term("AG_IsBKari")).Visible = false;
			mainGrid.AddBoolean("AG_IsTakhsis", Translator.Term("AG_IsTakhsis")).Visible = false;
			mainGrid.AddBoolean("AG_IsHemayati", Translator.Term("AG_IsHemayati")).Visible = false;
			mainGrid.AddBoolean("AG_IsFarighol", Translator.Term("AG_IsFarighol")).Visible = false;
			mainGrid.AddBoolean("AG_IsSherkat", Translator.Term("AG_IsSherkat")).Visible = false;
			mainGrid.AddBoolean("AG_IsPerson", Translator.Term("AG_IsPerson")).Visible = false;
			mainGrid.AddBoolean("AG_IsFlag8", Translator.Term("AG_IsFlag8")).Visible = false;
			mainGrid.AddBoolean("AG_IsFlag9", Translator.Term("AG_IsFlag9")).Visible = false;
			mainGrid.AddNumber("ParsAg_PriceMinus", Translator.Term("ParsAg_PriceMinus"), false, "", "", DatabaseProperties.ValuesFormat).Visible = false;
			mainGrid.AddNumber("ParsAg_StartCredit", Translator.Term("ParsAg_StartCredit"), false, "", "", DatabaseProperties.ValuesFormat).Visible = false;
			mainGrid.AddNumber("ParsAg_FactorPriceMinus", Translator.Term("ParsAg_FactorPriceMinus"), false, "", "", DatabaseProperties.ValuesFormat).Visible = false;
			mainGrid.AddNumber("ParsAg_FactorStart", Translator.Term("ParsAg_FactorStart"), false, "", "", DatabaseProperties.ValuesFormat).Visible = false;
			mainGrid.AddNumber("ParsAg_ReceiptMinus", Translator.Term("ParsAg_ReceiptMinus"), false, "", "", DatabaseProperties.ValuesFormat).Visible = false;
			mainGrid.AddNumber("ParsAg_ReceiptStart", Translator.Term("ParsAg_ReceiptStart"), false, "", "", DatabaseProperties.ValuesFormat).Visible = false;
			mainGrid.AddNumber("ParsAg_Value7", Translator.Term("ParsAg_Value7"), false, "", "", DatabaseProperties.ValuesFormat).Visible = false;
			mainGrid.AddTextColumn("AG_Burse", Translator.Term("AG_Burse"), 100, false).Visible = false;
			mainGrid.AddTextColumn("AG_Ostan", Translator.Term("AG_Ostan"), 100, false).Visible = false;
			mainGrid.AddTextColumn("AG_KodeMostaghel", Translator.Term("AG_KodeMostaghel"), 100, false).Visible = false;
			mainGrid.AddTextColumn("AG_SherkatType", Translator.Term("AG_SherkatType"), 100, false).Visible = false;
			mainGrid.AddTextColumn("AG_ShHozori", Translator.Term("AG_ShHozori"), 100, false).Visible = false;
			mainGrid.AddTextColumn("AG_ShGheirHozori", Translator.Term("AG_ShGheirHozori"), 100, false).Visible = false;
			mainGrid.AddTextColumn("AG_NameSherkat", Translator.Term("AG_NameSherkat"), 100, false).Visible = false;
			mainGrid.AddTextColumn("AG_Shahrak", Translator.Term("AG_Shahrak"), 100, false).Visible = false;
			mainGrid.AddTextColumn("AG_Text9", Translator.Term("AG_Text9"), 100, false).Visible = false;
			mainGrid.AddTextColumn("AG_Text10", Translator.Term("AG_Text10"), 100, false).Visible = false;
			mainGrid.AddSearchColumn("AG_IsHotel", Translator.Term("AG_IsHotel"), false, ICardType.Projects).Visible = false;
			mainGrid.AddSearchColumn("AG_Signer", Translator.Term("AG_Signer"), false, ICardType.Branches).Visible = false;
			mainGrid.AddSearchColumn("AG_Nevisande", Translator.Term("AG_Nevisande"), false, ICardType.AgentsCards).Visible = false;
			mainGrid.AddSearchColumn("F21", Translator.Term("F21"), false, ICardType.AgentsCards).Visible = false;
			// These five category search columns differ only by the index (1 to 5) passed to
			// GetExtraContidion, which gives each column its own extra filter for agent cards.
			mainGrid.AddSearchColumn("AG_Bank", Translator.Term("AG_Bank"), false, ICardType.Category, 120, "", null, "", "", Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment.GetExtraContidion("", ICardType.AgentsCards, 1)).Visible = false;
			mainGrid.AddSearchColumn("AG_BankGroup", Translator.Term("AG_BankGroup"), false, ICardType.Category, 120, "", null, "", "", Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment.GetExtraContidion("", ICardType.AgentsCards, 2)).Visible = false;
			mainGrid.AddSearchColumn("AG_CityArea", Translator.Term("AG_CityArea"), false, ICardType.Category, 120, "", null, "", "", Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment.GetExtraContidion("", ICardType.AgentsCards, 3)).Visible = false;
			mainGrid.AddSearchColumn("AG_City", Translator.Term("AG_City"), false, ICardType.Category, 120, "", null, "", "", Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment.GetExtraContidion("", ICardType.AgentsCards, 4)).Visible = false;
			mainGrid.AddSearchColumn("AG_Group1", Translator.Term("AG_Group"), false, ICardType.Category, 120, "", null, "", "", Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment.GetExtraContidion("", ICardType.AgentsCards, 5)).Visible = false;
			// These category lookups are added without an extra condition, unlike the five above.
			mainGrid.AddSearchColumn("AG_NatureSell", Translator.Term("AG_NatureSell"), false, ICardType.Category).Visible = false;
			mainGrid.AddSearchColumn("AG_NatureBuy", Translator.Term("AG_NatureBuy"), false, ICardType.Category).Visible = false;
			mainGrid.AddSearchColumn("AG_CalcCost", Translator.Term("AG_CalcCost"), false, ICardType.Category).Visible = false;
			mainGrid.AddSearchColumn("AG_ImpExp", Translator.Term("AG_ImpExp"), false, ICardType.Category).Visible = false;
			mainGrid.AddSearchColumn("AG_ValueAdd", Translator.Term("AG_ValueAdd"), false, ICardType.Category).Visible = false;
			mainGrid.AddSearchColumn("AG_AccInfo", Term("AG_AccInfo"), false, ICardType.AddressesCards).Visible = false;
			// AG_Chart is kept as a variable so its cell style can be changed. ReadOnly is reset
			// to NotSet, and the column is then hidden; its value is written by
			// grdCodeVS_RowWillBeSaved.
			iGCol _chartCol = mainGrid.AddSearchColumn("AG_Chart", Term("AG_Chart"), false, ICardType.AddressesCards);
			_chartCol.CellStyle.ReadOnly = iGBool.NotSet;
			_chartCol.Visible = false;
			// Wires the grid's row lifecycle events to the handlers below. AddShowCardMenu is
			// turned off for this grid.
			mainGrid.RowReadyToSave += grdCodeVS_RowReadyToSave;
			mainGrid.AddShowCardMenu = false;
			mainGrid.BeforeCellValueChange += grdCodeVS_BeforeCellValueChange;
			mainGrid.RowSaved += grdCodeVS_RowSaved;
			mainGrid.NewRowAdded += grdCodeVS_NewRowAdded;
			mainGrid.RowWillBeSaved += grdCodeVS_RowWillBeSaved;
			// Field names are passed as one semicolon-separated string to RemoveIgnoredFields,
			// which acts on this form.
			FormOperations.StaticForms.RemoveIgnoredFields(this, "AG_ExCode;AG_InCode;AG_GroupCode;AG_Ac_Kod;CU_Code;LP_Code;AG_Signer_Code;AG_Nevisande_Code;AG_Representer_Code;AG_Bank_Kind;AG_Bank_Kind;AG_BankGroup_Kind;AG_City_Kind;AG_CityArea_Kind;F21_Kind;AG_Group1_Kind");
		}

		/// <summary>
		/// Derives AG_Chart from AG_AccInfo just before a row is saved. An empty AG_AccInfo clears
		/// AG_Chart to null. Otherwise the AD_Name of the address whose AD_Code matches is stored;
		/// single quotes in the code are doubled so the value stays inside the SQL literal, e.g.
		/// O'K becomes 'O''K'.
		/// </summary>
		void grdCodeVS_RowWillBeSaved(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, RowEventArgs e)
		{
			string _accInfoStr = Functions.CString(mainGrid["AG_AccInfo", e.RowIndex]);
			if (Functions.NoText(_accInfoStr))
				mainGrid["AG_Chart", e.RowIndex] = null;
			else mainGrid["AG_Chart", e.RowIndex] = Functions.GetString("Select AD_Name From Addresses Where AD_Code = '"
					+ _accInfoStr.Replace("'", "''") + "'", DataAccessingType.SqlClient);
		}

		/// <summary>
		/// Each newly added row starts with AG_InActive1 set to true.
		/// </summary>
		void grdCodeVS_NewRowAdded(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, RowEventArgs e)
		{
			mainGrid["AG_InActive1", e.RowIndex] = true;
		}

		/// <summary>
		/// Runs after a save and only when the saved row has a key. It reads the row's account
		/// code, Ac_Kod, and looks up Ca_Visa for that account in VisaCat.
		/// </summary>
		void grdCodeVS_RowSaved(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, RowEventArgs e)
		{
			if (!Functions.NoText(e.RowKey))
			{
				String _filter = Functions.CString(mainGrid.Cells[e.RowIndex, "Ac_Kod"].Value);
				// Only a Ca_Visa equal to 1 triggers the update; any other result leaves the agent
				// unchanged. Quotes in Ac_Kod are doubled before it is placed in the query.
				if ((int)Functions.GetNumber("Select Ca_Visa From VisaCat Where Ac_Kod = '" + _filter.Replace("'", "''") + "'", DataAccessingType.SqlClient) == 1)
				{
					// AG_IsPerson is set straight in the AGENTS table by the saved row's key, so
					// the grid cell is not changed. CheckTaxForAgent then runs for that same key.
					Functions.ExcuteThis("Update AGENTS Set AG_IsPerson=1 Where AG_Kod = '" + e.RowKey.Replace("'", "''") + "'");
					DatabaseValues.CheckTaxForAgent(e.RowKey);
				}
			}
		}

		/// <summary>
		/// Holds the entered and real names as they were just before the last edit of either name
		/// column; it is null until such an edit starts.
		/// </summary>
		TowStringsValue? _beforeStr;
		void grdCodeVS_BeforeCellValueChange(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, CellEventArgs e)
		{
			// Column keys are compared as strings, and the null check covers columns added without
			// a key.
			object column = mainGrid.Cols[e.ColIndex].Key;
			if (column != null
				&& (
					String.Equals(column.ToString(), "AG_Name_Enter")
					||
					String.Equals(column.ToString(), "AG_Name_Real")
				))
			{
				// Captures AG_Name_Enter's displayed text and the real name from BeforeValue. Both
				// are read before the change, so the pair reflects the old values.
				_beforeStr = new TowStringsValue(Functions.CString(mainGrid.Cells[e.RowIndex, "AG_Name_Enter"].Text), BeforeValue(e.RowIndex));
			}
		}
		/// <summary>
		/// Returns the row's real-name text, or an empty string when the AG_Name_Real column is
		/// absent. Callers therefore always get a string and never hit a missing-key error.
		/// </summary>
		string BeforeValue(int index)
		{
			if (mainGrid.Cols.KeyExists("AG_Name_Real"))
				return Functions.CString(mainGrid.Cells[index, "AG_Name_Real"].Text);
			else return "";
		}

		/// <summary>
		/// Runs before a row is saved and ensures the agent has an account. An existing Ac_Kod is
		/// left as it is; nothing is created.
		/// </summary>
		void grdCodeVS_RowReadyToSave(object sender, Dalratra.Controls.EnterData.CancelRowEventArgs e)
		{
			String _filter = Functions.CString(mainGrid.Cells[e.RowIndex, "Ac_Kod"].Value);
			if (Functions.NoText(_filter))
			{
				// A new account is requested from the entered name, the real name and the group
				// code. AddAgentAccount's returned code is treated as the new account's code.
				_filter = DatabaseValues.AddAgentAccount(Functions.CString(mainGrid.Cells[e.RowIndex, "AG_Name_Enter"].Text), BeforeValue(e.RowIndex), Functions.CString(mainGrid.Cells[e.RowIndex, "AG_Group"].Value));
				// An empty returned code means no account was made: setting CancelMessage carries
				// the translated CanNotCreateNewType message back to the grid.
				if (Functions.NoText(_filter))
					e.CancelMessage = Translator.Term("CanNotCreateNewType");
				else
				{
					// Writes the new account code into the row and sets ResetSave on the event
					// arguments, so the save continues with the updated Ac_Kod.
					mainGrid["Ac_Kod", e.RowIndex] = _filter;
					e.ResetSave = true;
				}
			}
		}
	}
}
