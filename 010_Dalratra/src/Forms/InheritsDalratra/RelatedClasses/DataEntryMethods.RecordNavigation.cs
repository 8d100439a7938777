/*
 * Builds SQL filter text and ID lookups that let a data-entry form move between its records, start
 * a new one and load the current row from the form's reader. FormDataCondition joins the security
 * filter, fixed keys, the form's own condition and extra conditions into one WHERE fragment. The
 * first, last, next, previous and new-ID helpers each wrap that fragment in a min or max query.
 * GotoRecord turns a navigation command into one of these lookups. LoadRecordFromReader then fills
 * the form from MyReader and decides whether the user may see and edit the row.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;


namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
	static public partial class DataEntryMethods
	{
		#region FormDataCondition()

		/// <summary>
		/// AndSecurity adds the level filter for non-admin users. Example: SecurityField "sec",
		/// PostedField "posted", Browsing 2, BrowsingUnPosted 1 gives ((sec&lt;=2 And
		/// posted&lt;&gt;0) Or (sec&lt;=1 And posted=0)). A key pair branch/3 then adds " And
		/// branch=3".
		/// </summary>
		static public string FormDataCondition(DataForm Frm, bool AndSecurity)
		{
			string res = "";
			if(AndSecurity)
			{
				// Admin-group users get no security filter, and only the ByLevel type adds one
				// here.
				if(!Statics.IsAdminGroup)
					switch(Frm.SecurityType)
					{
						case SecurityType.ByLevel:
							if(Frm.PostedField.Length>0)
								res = "(("+Frm.SecurityField+"<=" + Frm.AccessLevel.Browsing.ToString() + " And "+Frm.PostedField+"<>0) Or ("+Frm.SecurityField+"<=" + Frm.AccessLevel.BrowsingUnPosted.ToString() + " And "+Frm.PostedField+"=0))";
							else
								res = Frm.SecurityField + "<=" + Frm.AccessLevel.Browsing.ToString();
							break;
					}
			}

			for(int i = 0;i<Frm.KeysToSave.Items.Count;i++)
			{
				if(res.Length>0)
					res += " And ";
				// Value1 and Value2 go in as written, so Value2 must already be valid SQL text,
				// such as a number or a quoted string.
				res += Frm.KeysToSave.Items[i].Value1 + "=" + Frm.KeysToSave.Items[i].Value2;
			}

			if(Frm.DataCondition.Length>1)
			{
				string DataCond = Frm.DataCondition.Trim();
				// The [CURRENTGROUP] and [CURRENTUSER] placeholders are replaced with the
				// session's group and user before the text is used.
				DataCond = DataCond.Replace("[CURRENTGROUP]",Functions.CString(Statics.CurrentGroup));
				DataCond = DataCond.Replace("[CURRENTUSER]",Functions.CString(Statics.CurrentUser));
				// Text holding a subquery marker is passed through StatementsTools.GetCommand
				// together with the form before it is appended.
				if(DataCond.IndexOf("[SELECT]")>0 ||  DataCond.IndexOf("Select ")>=0)
				{
					DataCond = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(DataCond,Frm);
				}
				// A condition that starts with "(Ex" or "(In" is attached right after the previous
				// text, with no " And " between them.
				if(res.Length>0 && !DataCond.Trim().StartsWith("(Ex") && !DataCond.Trim().StartsWith("(In"))
					res+=" And ";
				res +=  DataCond;
			}

			string s = "";
			for(int i = 0;i<Frm.ExtraConditions.Count;i++)
			{
				if(s.Length>0)
					s+= " And ";
				s+= Frm.ExtraConditions[i].Value1 + "=" + Frm.ExtraConditions[i].Value2;
			}
			// Extra conditions are appended after a closing parenthesis. The whole result
			// therefore relies on the opening parenthesis that callers place before it.
			if(s.Length>0)
				res += ") and ("+ s + ")";

			return res.Trim();
		}

		#endregion


		#region NewID()

		/// <summary>
		/// Returns one more than the largest ID in SaveInTable under the form's condition. For
		/// example, a largest ID of 41 gives 42.
		/// </summary>
		static private int NewID(FormDataEntryDalratra Frm)
		{
			string c = "";
			string con = "";
			con = FormDataCondition(Frm);

			if(con.Length>0)
			{
				c = " where (" + con + ")";
			}
			int i = (int)Dalratra.Classes.Functions.GetNumber("select max(" + Frm.IDField + ") from " + Frm.SaveInTable + c);

			return i + 1;
		}
		#endregion


		#region Goto records

		/// <summary>
		/// These four lookups query ViewFromTable, not SaveInTable, under the same condition text.
		/// The result is cast to int.
		/// </summary>
		static private int GetFirstRecordID(FormDataEntryDalratra c)
		{
			string con = FormDataCondition(c);

			if(con.Length>0)
				return (int)Dalratra.Classes.Functions.GetNumber("select min(" + c.IDField + ") from " + c.ViewFromTable + " where (" + con + ")");
			else
				return (int)Dalratra.Classes.Functions.GetNumber("select min(" + c.IDField + ") from " + c.ViewFromTable);
		}

		static private int GetLastRecordID(FormDataEntryDalratra c)
		{
			string con = FormDataCondition(c);

			if(con.Length>0)
				return (int)Dalratra.Classes.Functions.GetNumber("select max(" + c.IDField + ") from " + c.ViewFromTable + " where (" + con + ")");
			else
				return (int)Dalratra.Classes.Functions.GetNumber("select max(" + c.IDField + ") from " + c.ViewFromTable);
		}

		/// <summary>
		/// Next is the smallest ID above CurrentID. With IDs 3, 7 and 12 and current 7, next gives
		/// 12 and previous gives 3.
		/// </summary>
		static private int GetNextRecordID(FormDataEntryDalratra c)
		{
			string con = FormDataCondition(c);

			if(con.Length>0)
				return (int)Dalratra.Classes.Functions.GetNumber("select min(" + c.IDField + ") from " + c.ViewFromTable + " where (" + c.IDField + ">" + c.CurrentID.ToString() +") and (" + con + ")");
			else
				return (int)Dalratra.Classes.Functions.GetNumber("select min(" + c.IDField + ") from " + c.ViewFromTable + " where (" + c.IDField + ">" + c.CurrentID.ToString() + ")");
		}

		static private int GetPreviousRecordID(FormDataEntryDalratra c)
		{
			string con = FormDataCondition(c);

			if(con.Length>0)
				return (int)Dalratra.Classes.Functions.GetNumber("select max(" + c.IDField + ") from " + c.ViewFromTable + " where (" + c.IDField + "<" + c.CurrentID.ToString() +") and (" + con + ")");
			else
				return (int)Dalratra.Classes.Functions.GetNumber("select max(" + c.IDField + ") from " + c.ViewFromTable + " where (" + c.IDField + "<" + c.CurrentID.ToString() + ")");
		}
		#endregion


		#region AllowType()

		/// <summary>
		/// Returns ForTp2 exactly as given. The form is never read.
		/// </summary>
		static public bool AllowType(DataForm Frm,bool ForTp2)
		{
			return ForTp2;
		}

		#endregion


		#region GotoRecord Void

		static public bool GotoRecordForNormalForm(FormCommand OnRecord,DataForm Frm)
		{
			// If SureUpdate_Delete returns false, the command is dropped and false is returned
			// before any state changes.
			if(SureUpdate_Delete(Frm)==false)
				return false;
 

			InShowData = true;
			// Only RecordNew is handled here. Any other command returns false.
			switch(OnRecord)
			{
				case FormCommand.RecordNew:
					Frm.RecordShownTime = 0;
					Frm.InShowData = true;
					// InSetNewRecord and InShowData stay raised while RecordNew clears the
					// controls. They are lowered before SetDataNew and before the pending-change
					// reset.
					Frm.InSetNewRecord = true;
					RecordNew(Frm,Frm);
					Frm.CurrentGuide = "";
					Frm.InShowData = false;
					Frm.SetDataNew();
					Frm.SetPendingChange(false);
					Frm.InSetNewRecord = false;
					
					return true;
			}
			return false;

		}
		static public bool GotoRecord(FormCommand OnRecord,FormDataEntryDalratra Frm)
		{
			if(SureUpdate_Delete(Frm)==false)
				return false;
 

			InShowData = true;
			switch(OnRecord)
			{
				case FormCommand.GotoFirstRecord:
					// Each move finds the target ID, loads that record, then runs CheckRecordSec
					// on the result.
					GotoRecord(GetFirstRecordID(Frm),Frm);                                
					CheckRecordSec(Frm);
					return true;
					
				case FormCommand.GotoLastRecord:
					GotoRecord(GetLastRecordID(Frm),Frm);
					CheckRecordSec(Frm);
					return true;
					
				case FormCommand.GotoNextRecord:
					GotoRecord(GetNextRecordID(Frm),Frm);
					CheckRecordSec(Frm);
					return true;
					
				case FormCommand.GotoPrevuisRecord:
					GotoRecord(GetPreviousRecordID(Frm),Frm);
					CheckRecordSec(Frm);
					return true;


					
				case FormCommand.RecordNew:
					PrepareNewRecord(Frm);

					// The new ID comes after PrepareNewRecord, so it is computed with the form's
					// current keys and condition.
					Frm.CurrentID = NewID(Frm); 
					UpdateNavigationState(Frm);
					// Delete and update are switched off because the new record has not been saved
					// yet.
					Frm.BtnDelete.Enabled=false;
					Frm.BtnUpdate.Enabled = false;
					SetNewRecordState(Frm);

					// For non-admin users on Bill cards, printing an unsaved record depends on
					// PrintingUnSaved.
					if (Frm.CardSecurityType == CardSecurityType.Bill)
					if(Statics.IsAdminGroup == false && Frm.CardSecurityType == CardSecurityType.Bill)
						Frm.BtnPrint.Enabled = (Frm.AccessLevel.PrintingUnSaved>0);
	              
					return true;
			}
			return false;
		}

		/// <summary>
		/// Holds the same sequence as the RecordNew branch of GotoRecordForNormalForm and always
		/// returns true.
		/// </summary>
		static private bool PrepareNewRecord(DataForm c)
		{
			c.RecordShownTime = 0;
			c.InShowData = true;
			c.InSetNewRecord = true;
			RecordNew(c,c);
			c.CurrentGuide = "";
			c.InShowData = false;
			c.SetDataNew();
			c.SetPendingChange(false);
			c.InSetNewRecord = false;
			return true;
		}

		// A new record is open to entry: the lock a shown record got (LockUnUpdateableCard) is lifted; insert follows the rights.
		static private void SetNewRecordState(FormDataEntryDalratra Frm)
		{
			Frm.UnLockCurRecord = true;
			SetEnabledButtonInsert(Frm);
		}

		#endregion

		#region RecordShow()

		/// <summary>
		/// ByLevel compares the row's CurrentSecurity with the browsing level for posted or
		/// unposted rows. ByAllow only needs Browsing above zero. Admins and any other security
		/// type are always allowed.
		/// </summary>
		static private bool HasRecordAccess(DataForm c)
		{
			if(Statics.IsAdminGroup)
				return true;

			switch(c.SecurityType)
			{
				case SecurityType.ByLevel:
					if(c.PostedField.Length>0)
					{
						if(c.IsPosted)
							return (c.CurrentSecurity<=c.AccessLevel.Browsing);
						else
							return (c.CurrentSecurity<=c.AccessLevel.BrowsingUnPosted);
					}
					else
						return (c.CurrentSecurity<=c.AccessLevel.Browsing);

				case SecurityType.ByAllow:
					return (c.AccessLevel.Browsing>0);
			}
			return true;
		}





		/// <summary>
		/// Reads one row. When there is no row, it clears the pending change and returns false
		/// without touching the controls.
		/// </summary>
		static private bool LoadRecordFromReader(DataForm c)
	{
		c.InShowData = true;
		bool HasGuide = false;
		
		if(c.MyReader.Read())
		{
			c.RecordShownTime = Dalratra.Classes.Functions.NowValue();
			c.SetDataWillBeLoaded();
			if(c.IDField.Length > 0)
				c.CurrentID = (int)Dalratra.Classes.Functions.CNumber(c.MyReader[c.IDField]);
			if(c.GuideField.Length>0)
			{
				HasGuide = true;
				c.CurrentGuide = Dalratra.Classes.Functions.CString(c.MyReader[c.GuideField]);
			}
			if(c.PostedField.Length>0)
				c.IsPosted = Convert.ToBoolean(c.MyReader[c.PostedField]);
			if(c.Type2Value.Length>0)
				c.CardType2 = Dalratra.Classes.Functions.CString(c.MyReader["card_type2"]).Trim() == c.Type2Value.Trim();

			switch(c.SecurityType)
			{
				case SecurityType.ByLevel:
					c.CurrentSecurity = Convert.ToByte(c.MyReader["current_security"]);
					
					if(c.MySecurityControl!=null)
					{
						
						// Security values 1 to 4 select list items 0 to 3. For example, 2 selects
						// index 1, while 0 or 7 selects index 3.
						if(c.CurrentSecurity<5 && c.CurrentSecurity>0)
						{
							try
							{
								c.MySecurityControl.SelectedIndex = c.CurrentSecurity - 1;
							}
							catch{}
						}
						else
							c.MySecurityControl.SelectedIndex = 3;
					}

					if(Statics.IsAdminGroup == false &&
						(c.CardSecurityType == CardSecurityType.Bill
						|| c.CardSecurityType == CardSecurityType.Entry
						|| c.CardSecurityType == CardSecurityType.Bond))
					{
						// Non-admins may print posted Bill, Entry or Bond rows if Printing is
						// above zero, and unposted ones if PrintingUnPosted is above zero.
						if(Dalratra.Classes.Functions.CInt(c.MyReader["isposted"])>0)
							((FormDataEntryDalratra)c).BtnPrint.Enabled = (c.AccessLevel.Printing>0);
						else
							((FormDataEntryDalratra)c).BtnPrint.Enabled = (c.AccessLevel.PrintingUnPosted>0);
					}
					break;
			}

			if(HasRecordAccess(c))
			{
				if(HasGuide)
				{
					// Only rows that have a guide value get the lock. AllowUpdate decides whether
					// the row stays editable.
					if(DatabaseProperties.LockUnUpdateableCard && c is FormDataEntryDalratra)
						c.UnLockCurRecord = AllowUpdate((FormDataEntryDalratra)c);
				}

				LoadControlData(c,c,c.MyReader);
			}
			else
			{
				// Access is denied, so the controls are not filled, CancelOpenForm is set and
				// false is returned.
				Dalratra.Classes.Functions.MsgBox("هذا الملف محمي ولا يمكنك الاطلاع عليه");
				c.CancelOpenForm = true;
				return false;
			}
			
			c.SetDataLoaded();
		}
		else
		{
			c.InShowData = false;
			c.SetPendingChange(false);
			return false;
		}

		// Viewing a record with a guide is logged as event 3 whenever MonitoringLevel is zero or
		// more.
		if(c.CurrentGuide.Length>0 && DatabaseProperties.MonitoringLevel >= 0)
			DatabaseVoids.AddEventToData(c.CurrentGuide, "", 3, c.MyTable, c.MyType, c.Text);
		c.SetPendingChange(false);
		c.InShowData = false;
			
			
		return true;
	}


		/// <summary>
		/// Read-only check boxes keep their current enabled state. Every other control follows
		/// UnLockCurRecord.
		/// </summary>
		static private void ApplyControlLockState(Control c,DataForm e)
		{
			if(c is Dalratra.Controls.EnterData.EnterCheckBoxData)
			{
				if(((Dalratra.Controls.EnterData.EnterCheckBoxData)c).IsReadOnly)
					return;
			}
			c.Enabled = e.UnLockCurRecord;            
		}
		#endregion








	}
}
