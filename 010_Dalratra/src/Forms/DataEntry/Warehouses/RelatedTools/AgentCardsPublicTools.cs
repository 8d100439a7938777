/*
 * Links an agent to a contact when a data-entry form saves. Before an insert, it builds an agent
 * account from the agent name and the contact's GUID (found by contact code) and stores it as
 * ContactID. After a successful update, it inserts a card-to-employee row with the form's
 * ContactID and runs a tax check.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools {
	public class AgentCardsPublicTools {
		private FormDataEntryDalratra CurrentDataEidtor;
		/// <summary>
		/// Both handlers are attached here and never detached.
		/// </summary>
		public AgentCardsPublicTools(FormDataEntryDalratra mFrm) {
			CurrentDataEidtor = mFrm;
			CurrentDataEidtor.DataWillBeInserted += OnDataWillBeSaved;
			CurrentDataEidtor.DataUpdateSuccessfully += OnDataSavedSuccessfully;
		}
		private void OnDataSavedSuccessfully(object c, EventArgs e) {
			Functions.ExcuteThis("insert into Co_T_CardsToEmployee(CardsToEmployeeID,ContactID,Active) values('" + SqlText(AgentName) + "','" + SqlText(CurrentDataEidtor.MyReader.GetString("ContactID")) + "',1)");
			DatabaseValues.CheckTaxForAgent(CurrentDataEidtor.CurrentGuide);
		}
		private void OnDataWillBeSaved(object c, BooleanEventArgs e) => CurrentDataEidtor
					.ExtraToSave["ContactID"] = DatabaseValues.BuidAccount(AgentName, Functions
					.GetString("SELECT [GuidData] FROM [CO_C_CONTACT] WHERE [ContactCode] = N'" + SqlText(CurrentDataEidtor
					.KeysToSave["ContactCode"]) + "'", DataAccessingType.AgentAccount));
		/// <summary>
		/// Doubles single quotes so the value fits inside a quoted SQL literal, e.g. O'Neil becomes
		/// O''Neil.
		/// </summary>
		private static string SqlText(object value) {
			return Convert.ToString(value).Replace("'", "''");
		}
		private string AgentName {
			get {
				// This is looked up on each read, so the insert and the update handlers each see
				// the control's current value.
				return Functions.CrValue(Functions.FindControlBySaveInField("AgentName", CurrentDataEidtor), "");
			}
		}
	}
}
