/*
 * Navigates a data-entry form through the records of TableName and drives its insert, update and
 * delete steps. ExecuteRecordAction builds a query from IdField, TableName and SearchCriteria,
 * plus a security filter drawn from accessLevel for users outside the admin group. It reads one
 * number from that query into CurrentID, then refreshes the toolbar and reloads the record. The
 * four navigation click handlers all lead into it. InsertRecord, UpdateRecord and DeleteRecord
 * each raise a before handler with one shared CancelEventArgs, and run the matching after handler
 * only when WorkbookHolder.MoveNext returns false for those args.
 */
using System;
using System.Runtime.CompilerServices;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Classes;
using System.ComponentModel;
using System.Windows.Forms;
namespace Dalratra.Forms.Inherits
{

	public partial class FormDataEntry : ObdavoRibbonForm
	{
		/// <summary>
		/// Sets CurrentID from a single-value query and shows that record; InShowRecord stays true
		/// from the query until LoadRecord returns.
		/// </summary>
		private void ExecuteRecordAction(RecordAction action)
		{
			// A true result from ConfirmClose stops navigation before any state changes.
			if (ConfirmClose())
			{
				return;
			}
			this.InShowRecord = true;
			string securityFilter = "";
			// Admin-group users get no security filter, so securityFilter stays empty and only
			// SearchCriteria narrows the query.
			if (!Statics.IsAdminGroup)
			{
				CardSecurityType cardSecurityType = this.CardSecurity;
				// Entry, Bill and Bond cards filter on the department's entry number using both
				// the Browsing and BrowsingUnPosted values. Other cards filter on SPartNo only
				// when SecurityMode is ByLevel, and otherwise leave the filter empty.
				if (cardSecurityType == CardSecurityType.Entry || cardSecurityType == CardSecurityType.Bill || cardSecurityType == CardSecurityType.Bond)
				{
					securityFilter = PrinterSetup.Join(new string[]
					{
						"  (Select [SnEntryNo] from dbo.SnCl Where [DepartmentNo] = SnCLi.[DepartmentNo] ) ",
						PhiTwoStateHolder.FormatByRef(ref this.accessLevel.Browsing, PhiTwoStateHolder.ToStringCall),
						" and (Select [SnEntryNo] from dbo.SnCl Where [DepartmentNo] = SnCLi.[DepartmentNo] ) not in ",
						PhiTwoStateHolder.FormatByRef(ref this.accessLevel.BrowsingUnPosted, PhiTwoStateHolder.ToStringCall),
						" "
					}, PrinterSetup.Concat);
				}
				else
				{
					SecurityType securityType = this.SecurityMode;
					if (securityType == SecurityType.ByLevel)
					{
						securityFilter = MessageFormatter.Format("(SnCLi.[SPartNo] in ", this.accessLevel.Browsing, MessageFormatter.DefaultFormat);
					}
				}
			}
			string whereClause = "";
			switch (action)
			{
			case RecordAction.First:
			case RecordAction.Last:
				// First and Last take their whole where clause from here, so it must open with
				// Where. The security filter is joined with and only when criteria have already
				// started the clause.
				if (ProductCategories.Compare(this.SearchCriteria, ProductCategories.Length) > 0)
				{
					whereClause = UploadLimiter.MergeText(" Where ", this.SearchCriteria, UploadLimiter.Concat);
					if (ProductCategories.Compare(securityFilter, ProductCategories.Length) > 0)
					{
						whereClause = InstanceHolder26.Concatenate(whereClause, " and ", securityFilter, InstanceHolder26.Concat);
					}
				}
				else
				{
					if (ProductCategories.Compare(securityFilter, ProductCategories.Length) > 0)
					{
						whereClause = InstanceHolder26.Concatenate(whereClause, " Where ", securityFilter, InstanceHolder26.Concat);
					}
				}
				// The string-table entry placed before IdField is chosen by action, so First and
				// Last share one query shape. The first row of the result becomes CurrentID.
				this.CurrentID = (int)Functions.GetNumber(PrinterSetup.Join(new string[]
				{
					StringTable.StringTable.GetString2(action == RecordAction.First ? 208610 : 19404),
					this.IdField,
					StringTable.StringTable.GetString2(205892),
					this.TableName,
					whereClause
				}, PrinterSetup.Concat), DataAccessingType.FirstRow);
				break;
			case RecordAction.Next:
			case RecordAction.Previous:
				// Next and Previous already carry a Where on the id, so criteria and the security
				// filter are appended with and. With both present, the added text reads " and
				// criteria and filter".
				if (ProductCategories.Compare(this.SearchCriteria, ProductCategories.Length) > 0)
				{
					whereClause = UploadLimiter.MergeText(" and ", this.SearchCriteria, UploadLimiter.Concat);
				}
				if (ProductCategories.Compare(securityFilter, ProductCategories.Length) > 0)
				{
					whereClause = InstanceHolder26.Concatenate(whereClause, " and ", securityFilter, InstanceHolder26.Concat);
				}
				// The comparison text before CurrentID is picked by direction, and CurrentID still
				// holds the shown record's id here, so the query looks relative to the record now
				// on screen.
				this.CurrentID = (int)Functions.GetNumber(IotaThreeStateHolder.JoinValues(new object[]
				{
					StringTable.StringTable.GetString2(action == RecordAction.Next ? 208610 : 19404),
					this.IdField,
					StringTable.StringTable.GetString2(205892),
					this.TableName,
					" Where ",
					this.IdField,
					StringTable.StringTable.GetString2(action == RecordAction.Next ? 208636 : 130198),
					this.CurrentID,
					whereClause
				}, IotaThreeStateHolder.Instance01), DataAccessingType.FirstRow);
				break;
			}
			this.UpdateToolbarState();
			this.LoadRecord();
			this.InShowRecord = false;
		}
		internal void SetButtonsEnabled(bool enabled)
		{
			ProductFields.Apply(this.LockButton, enabled, ProductFields.Enabled);
			ProductFields.Apply(this.BtDelete, enabled, ProductFields.Enabled);
		}

		/// <summary>
		/// Under ByLevel, a button is enabled when its access value is at least UserLevel; for
		/// example, Deleting 3 with UserLevel 2 enables BtDelete. ByAllow only needs a value above
		/// zero, and any other mode enables both buttons.
		/// </summary>
		private void UpdateButtonStates()
		{
			SecurityType securityType = this.SecurityMode;
			if (securityType != SecurityType.ByLevel)
			{
				if (securityType != SecurityType.ByAllow)
				{
					ProductFields.Apply(this.LockButton, true, ProductFields.Enabled);
					ProductFields.Apply(this.BtDelete, true, ProductFields.Enabled);
				}
				else
				{
					ProductFields.Apply(this.BtDelete, this.accessLevel.Deleting > 0, ProductFields.Enabled);
					ProductFields.Apply(this.LockButton, this.accessLevel.Updating > 0, ProductFields.Enabled);
				}
			}
			else
			{
				switch (this.CardSecurity)
				{
				case CardSecurityType.Bill:
				case CardSecurityType.Bond:
				case CardSecurityType.ExternalSource:
					// Secured Bill, Bond and ExternalSource cards use the Deleting and Updating
					// limits; unsecured ones use the UnPosted limits.
					if (this.IsSecuredCard)
					{
						ProductFields.Apply(this.BtDelete, this.accessLevel.Deleting >= this.UserLevel, ProductFields.Enabled);
						ProductFields.Apply(this.LockButton, this.accessLevel.Updating >= this.UserLevel, ProductFields.Enabled);
					}
					else
					{
						ProductFields.Apply(this.BtDelete, this.accessLevel.DeletingUnPosted >= this.UserLevel, ProductFields.Enabled);
						ProductFields.Apply(this.LockButton, this.accessLevel.UpdatingUnPosted >= this.UserLevel, ProductFields.Enabled);
					}
					break;
				default:
					ProductFields.Apply(this.BtDelete, this.accessLevel.Deleting >= this.UserLevel, ProductFields.Enabled);
					ProductFields.Apply(this.LockButton, this.accessLevel.Updating >= this.UserLevel, ProductFields.Enabled);
					break;
				}
			}
		}

		/// <summary>
		/// The navigation handlers map Zero to First, One to Last, Two to Next and Three to
		/// Previous.
		/// </summary>
		private void OnActionTwoClick(object sender, EventArgs e)
		{
			this.ExecuteRecordAction(RecordAction.Next);
		}

		private void OnActionOneClick(object sender, EventArgs e)
		{
			this.ExecuteRecordAction(RecordAction.Last);
		}

		private void OnActionZeroClick(object sender, EventArgs e)
		{
			this.ExecuteRecordAction(RecordAction.First);
		}

		private void OnActionThreeClick(object sender, EventArgs e)
		{
			this.ExecuteRecordAction(RecordAction.Previous);
		}

		/// <summary>
		/// Starts a new record unless ConfirmClose returns true or WorkbookHolder.MoveNext returns
		/// true for a fresh CancelEventArgs.
		/// </summary>
		private void OnFormClosing(object sender, EventArgs e)
		{
			if (ConfirmClose())
			{
				return;
			}
			CancelEventArgs cancelEventArgs = new CancelEventArgs();
			if (!WorkbookHolder.MoveNext(cancelEventArgs, WorkbookHolder.Cancel))
			{
				this.BeginNewRecord();
			}
		}

		/// <summary>
		/// ShowMessage holds WthMsg only for this call and is set back to true afterwards. The
		/// return value is true when the before handler's args pass the same
		/// WorkbookHolder.MoveNext test.
		/// </summary>
		public bool InsertRecord(bool WthMsg)
		{
			this.ShowMessage = WthMsg;
			CancelEventArgs cancelEventArgs = new CancelEventArgs();
			if (this.DateData != null)
			{
				// InShowRecord is raised around DateData.Today() here, but not in UpdateRecord.
				this.InShowRecord = true;
				this.DateData.Today();
				this.InShowRecord = false;
			}
			this.beforeDataInsert(this, cancelEventArgs);
			if (!WorkbookHolder.MoveNext(cancelEventArgs, WorkbookHolder.Cancel))
			{
				this.afterInsert(this, cancelEventArgs);
			}
			this.ShowMessage = true;
			return !WorkbookHolder.MoveNext(cancelEventArgs, WorkbookHolder.Cancel);
		}

		/// <summary>
		/// Subscribers are stored in the currencyChanged field, and the Synchronized accessors lock
		/// the form instance while adding or removing.
		/// </summary>
		public event EventHandler DataUpdatedSuccessfuly
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.currencyChanged = (EventHandler)DelegateOps.Combine(this.currencyChanged, (EventHandler)value, DelegateOps.CombineOperation);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.currencyChanged = (EventHandler)DelegateOps.Combine(this.currencyChanged, (EventHandler)value, DelegateOps.RemoveMode);
			}
		}

		/// <summary>
		/// Follows the same before/after pattern as InsertRecord but returns nothing, so callers
		/// cannot see whether the update went ahead.
		/// </summary>
		public void UpdateRecord(bool WthMsg)
		{
			this.ShowMessage = WthMsg;
			CancelEventArgs cancelEventArgs = new CancelEventArgs();
			if (this.DateData != null)
			{
				this.DateData.Today();
			}
			this.beforeDataUpdate(this, cancelEventArgs);
			if (!WorkbookHolder.MoveNext(cancelEventArgs, WorkbookHolder.Cancel))
			{
				this.afterUpdate(this, cancelEventArgs);
			}
			this.ShowMessage = true;
		}

		private void DeleteRecord()
		{
			CancelEventArgs cancelEventArgs = new CancelEventArgs();
			this.beforeDataDelete(this, cancelEventArgs);
			if (!WorkbookHolder.MoveNext(cancelEventArgs, WorkbookHolder.Cancel))
			{
				this.afterDelete(this, cancelEventArgs);
			}
		}

		/// <summary>
		/// Row security is checked only for Entry, Bill and Bond cards: secured cards test against
		/// Updating and the rest against UpdatingUnPosted. With a MySec comparison of 2, the needed
		/// level is 3, so an Updating value of 2 refuses the edit.
		/// </summary>
		public bool Record_Update()
		{
			switch (this.CardSecurity)
			{
			case CardSecurityType.Entry:
			case CardSecurityType.Bill:
			case CardSecurityType.Bond:
				if (this.IsSecuredCard)
				{
					if (ProductCategories.Compare(this.MySec, ProductCategories.SelectedIndex) + 1 > this.accessLevel.Updating)
					{
						Functions.MsgBox("ROW SECURITY ERROR :: Updating Not Allowed");
						return false;
					}
				}
				else
				{
					if (ProductCategories.Compare(this.MySec, ProductCategories.SelectedIndex) + 1 > this.accessLevel.UpdatingUnPosted)
					{
						Functions.MsgBox("ROW SECURITY ERROR :: Updating Not Allowed");
						return false;
					}
				}
				break;
			}
			if (this.DataNotReady())
			{
				return false;
			}
			if (!this.CanEditRecord())
			{
				return false;
			}
			// The confirmation prompt appears only when ShowMessage is true; when it is false, the
			// edit proceeds as if confirmed.
			bool confirmed = !this.ShowMessage;
			if (!confirmed)
			{
				confirmed = Functions.BooleanMessege("ARE YOU SURE THAT YOU WANT TO EDIT THIS DATA");
			}
			if (confirmed)
			{
				// IsChanging is cleared before TrySaveRecord runs, and the result of TrySaveRecord
				// becomes this method's result.
				this.IsChanging = false;
				return this.TrySaveRecord();
			}
			return false;
		}
	}

}
