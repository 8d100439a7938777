/*
 * A user-administration data-entry form over Data_UsersAdmin. FormLoaded binds the user-level
 * combo from query "010002" with language-dependent display text, and RecordShown then selects the
 * stored level for the current record. After an insert or update, the form reads CurDate from
 * query "010001", converts it to an OLE Automation date and runs SQL updates keyed by
 * CurrentGuide.
 */
namespace Dalratra.Forms.DataEntry.Tools
{
	public partial class FrmUsersAdministrationOLD : Dalratra.Forms.Inherits.FormDataEntry
	{
		public FrmUsersAdministrationOLD()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Event Handlers
		/// <summary>
		/// The Globals value is computed by GetPass from btnPassword.Value and a key made of the OA
		/// date text followed by CurrentGuide; only rows with Complete = 0 are updated.
		/// </summary>
		private void FrmUsersAdministrationOLD_DataInsertSuccessfuly(object c, System.EventArgs e)
		{
			var dt = Dalratra.Classes.Functions.GetTable("010001", Dalratra.Classes.DataAccessingType.Text);
			var tmp = System.Convert.ToDateTime(dt.Rows[0]["CurDate"]);
			// ToOADate counts days from 30 Dec 1899, so noon on 1 Jan 1900 gives 2.5; ToString
			// follows the current culture.
			double Date = tmp.ToOADate();
			string CurPass = Date.ToString() + this.CurrentGuide;
			Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[] { "Update Globals Set guide = '", Dalratra.Classes.Functions.GetPass(btnPassword.Value, CurPass), "' Where [guide]='", this.CurrentGuide, "' And Complete = 0" }));
			// This re-reads the same CurDate row, so Date keeps the value used above.
			tmp = System.Convert.ToDateTime(dt.Rows[0]["CurDate"]);
			Date = tmp.ToOADate();
			UpdateUserSecondIfo(Date.ToString());
		}

		/// <summary>
		/// Both statements read cmbUserLevel.SelectedValue, so a level must be selected before this
		/// runs.
		/// </summary>
		private void UpdateUserSecondIfo(string Date)
		{
			Dalratra.Classes.Functions.ExcuteThis("Update Users_SecondInfo1 Set guide = " + this.CurrentGuide + " ORDER BY ID");
			Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[] { "Update Users_SecondInfo1 Set  ", this.cmbUserLevel.SelectedValue.ToString(), " = ", this.CurrentGuide, " = ", Dalratra.Classes.EnCoding.GroupCoding(this.cmbUserLevel.SelectedValue.ToString(), this.CurrentGuide, Date), "'" }));
		}

		private void FrmUsersAdministrationOLD_Load(object c, System.EventArgs e)
		{
			this.addButton.Enabled = false;
		}

		private void SetSearchFields()
		{
			// In the second language the search runs over Name2, but Name is still returned and
			// saved.
			if (Dalratra.Classes.ProgramLanguage.IsSecondLang)
			{
				this.enterBySearch1.SearchinFields = "Name2";
				this.enterBySearch1.ReturnFields = "Name";
			}
			else
			{
				this.enterBySearch1.SearchinFields = "Name";
				this.enterBySearch1.ReturnFields = "Name";
			}
		}
		private void FrmUsersAdministrationOLD_DataUpdatedSuccessfuly(object c, System.EventArgs e)
		{
			var tmp = System.Convert.ToDateTime(Dalratra.Classes.Functions.GetTable("010001", Dalratra.Classes.DataAccessingType.Text).Rows[0]["CurDate"]);
			var Date = tmp.ToOADate();
			this.UpdateUserSecondIfo(Date.ToString());
		}

		private void FrmUsersAdministrationOLD_RecordShown(object c, System.EventArgs e)
		{
			// The result is matched against the "guide" ValueMember, so it selects an item only
			// once FormLoaded has bound the combo.
			this.cmbUserLevel.SelectedValue = Dalratra.Classes.Functions.GetString(string.Format("{0}{1}{2}", "Select If_Admin,[Value] From Data_UsersAdmin Where [guide]='", this.CurrentGuide, "'"), Dalratra.Classes.DataAccessingType.Text);

			// Users cannot delete their own record; for any other record, all buttons are
			// re-enabled.
			if (this.CurrentGuide == Dalratra.Classes.Statics.CurrentUser)
				this.BtDelete.EnableForEdit(false);
			else
				this.SetButtonsEnabled(true);
		}
		private void FrmUsersAdministrationOLD_FormLoaded(object c, System.EventArgs e)
		{
			var dt = Dalratra.Classes.Functions.GetTable("010002", Dalratra.Classes.DataAccessingType.Text);
			dt.Columns.Add("DisplayText", typeof(string));

			bool gel = Dalratra.Classes.ProgramLanguage.IsSecondLang == false;
			foreach (System.Data.DataRow dr in dt.Rows)
			{
				if (gel)
				{
					dr["DisplayText"] = dr["Value"];
				}
				else
				{
					// An empty Value2 falls back to Value.
					if (Dalratra.Classes.Functions.NoText(dr["Value2"].ToString()))
						dr["DisplayText"] = dr["Value"];
					else
						dr["DisplayText"] = dr["Value2"];
				}
			}
			this.cmbUserLevel.DisplayMember = "DisplayText";
			this.cmbUserLevel.ValueMember = "guide";
			this.cmbUserLevel.DataSource = dt;
			this.SetSearchFields();
		}
		#endregion
	}
}
