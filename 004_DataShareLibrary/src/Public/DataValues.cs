/*
 * Builds SQL filter text, permission levels and client-side script lines for card and form
 * screens. The search helpers turn user text into WHERE conditions over a TbReader's columns, or
 * into script that drives FindBox controls on forms from FormsLibraries. UserTabsCommands and
 * GetTabCommands emit menu-building script from TBL062 tab rights. CommandLevel reads per-group
 * rights from TBL044 through Statics.
 */
using System;
using DataShareLibrary.Components;
using DataShareLibrary.Data.Forms;
using DataShareLibrary.Data.General;
using DataShareLibrary.Tools;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace DataShareLibrary.Public {
	static class DataValues {
		/// <summary>
		/// Splits the text on spaces. For each term, the matching column conditions are joined with
		/// Or, and the term groups are joined with And. For "12 ab" over ID (Int32) and Name
		/// (string) the result is "(ID=12 Or &lt;Name match for 12&gt;) \n And (&lt;Name match for
		/// ab&gt;)". Int32 columns match only numeric terms, and column types other than Int32 and
		/// string are skipped.
		/// </summary>
		public static string GetFilterCondition(TbReader Rd, IntAndString FindBuilder) {
			string Result = "";
			string SubString = ""; string Xv = ""; string Rstr = "";
			string Tvl = FindBuilder.TextValue;
			string[] Ts = Tvl.Split(' ');
			bool NbFrst = false; string DrType = ""; string FldName = "";
			foreach (string Trm in Ts) {
				SubString = ""; Xv = Trm.Trim(); NbFrst = Functions.IsNumber(Xv);
				if (Xv.Length > 0) {
					foreach (DataColumn A in Rd.Db.Columns) {
						FldName = A.ColumnName; DrType = A.DataType.Name.ToLowerInvariant();
						switch (DrType.ToLowerInvariant()) { case "card_id": continue; }
						switch (DrType) {
							// A continue inside the switch moves on to the next column.
							case "datetime": continue;
							case "int32": if (NbFrst) {
									if (SubString.Length > 0) SubString += " Or ";
									SubString += FldName + "=" + Xv;
								} continue;
							case "string":
								Rstr = FindTools.SearchRandomFields(Xv, new string[] { FldName }, false);
								if (Rstr.Length > 0) { if (SubString.Length > 0) SubString += " Or "; SubString += Rstr; }
								break;
							default: continue;
						}
					}
				}
				if (SubString.Length > 0) { if (Result.Length > 0) Result += " \n And "; Result += "(" + SubString + ")"; }
			} return Result;
		}
		/// <summary>
		/// "3: abc" gives type Functions.Val("3") with text from FParam("abc"). A leading colon, or
		/// no colon at all, gives type -1. Split drops anything after a second colon.
		/// </summary>
		public static IntAndString GetSerachType(string Vlu) {
			if (Vlu.IndexOf(":") > 0) {
				string[] Ss = Vlu.Split((':'));
				IntAndString Tc = new IntAndString("", (int)Functions.Val(Ss[0]));
				if (Ss.Length > 1 && Ss[1].Length > 0) Tc.TextValue = Functions.FParam(Ss[1].Trim()).Trim();
				return Tc;
			} else return new IntAndString("", -1);
		}
		/// <summary>
		/// Unlisted numbers give CardType.None.
		/// </summary>
		public static CardType GetOLDType(int Tp) {
			switch (Tp) {
				case 0: return CardType.Currency;
				case 1: return CardType.ClosingAccount;
				case 2: return CardType.CostCenter;
				case 3: return CardType.Branch;
				case 4: return CardType.Project;
				case 5: return CardType.MainAccount;
				case 6: return CardType.AgentsGroup;
				case 7: return CardType.ItemsGroup;
				case 8: return CardType.Store;
				case 9: return CardType.NormalAccount;
				case 10: return CardType.Item;
				case 11: return CardType.Agent;
				case 18: return CardType.Account;
				case 21: return CardType.Category;
				case 24: return CardType.CategoryType;
				case 26: return CardType.Users;
			}
			return CardType.None;
		}
		public static TbReader GetUserOpenningCommands(string GroupID) {
			TbReader Rd = new TbReader();
			List<string> Lst = UserTabsCommands(GroupID);
			Rd.Db.Columns.Add("Command", typeof(string));
			foreach (string A in Lst) Rd.Db.Rows.Add(A);
			return Rd;
		}
		public static List<string> UserTabsCommands(string GroupID) {
			List<string> Lst = new List<string>();
			// Group IDs shorter than five characters get an empty list, without even the "var m;"
			// line.
			if (GroupID.Length < 5) return Lst;
			Lst.Add("var m;");
			TbReader Rd = Statics.GetTable("Select TabName From TBL062 Where GroupGuide=@GroupID And Allow>0 And TabName Not Like'%Tools%'",
				new SqlParameter("@GroupID", GroupID));
			while (Rd.Read()) {
				// m must hold this tab before its own lines follow, because GetTabCommands emits
				// AddGroup(m,...) calls.
				Lst.Add("m=AddTab(MenuItems,'" + Rd.GetString(0) + "','" + ProgramConsts.TabTerm(Rd.GetString(0)) + "');");
				Lst.AddRange(GetTabCommands(Rd.GetString(0), GroupID));
			}
			Lst.Add("\r\nAddToolsTab();");
			Lst.Add("SelectTab0();");

			return Lst;
		}
		public static List<string> GetTabCommands(string TabID, string GrID) {
			List<string> Lst = new List<string>();

			// Only these two tab names add lines; any other tab gets just its AddTab call.
			switch (TabID.ToLowerInvariant()) {
				case "rdindexes":
					Lst.Add("var gr=AddGroup(m,'Windows');");
					Lst.Add("AddTGroupButton(gr,Term('Accounts Cards'),4," +
						"\"RunPHP(null,'T=0&P=3&CID=\\\\'\\\\'',null,2,1);\");");
					break;
				case "rbcustomize":
					TbReader Rd = Statics.GetTable("Select a.CardGuide As OGuide,a.CardName As OName,a.MainGuide As OMain,a.TypeID As OType,b.* From \n" +
						"(Select * From TBL033 Where CardType='Form_Builder')b \n Full Join \n " +
						"(Select * From TBL101 Where MainType=2)a \n On b.CardGuide=a.CardGuide \n Order By a.ID,b.CardTypeID,b.ID");
					if (Rd.ContainData) {
						Lst.Add("var gr=AddGroup(m,'Windows');");
						// Keeps joined rows whose TBL101 side has no MainGuide and whose form row
						// has a CardName. CardTypeID 11 uses image 9 and the rest use image 7.
						TbReader Rd2 = Rd.GetData("OMain Is Null And CardName Is not Null");
						while (Rd2.Read()) {
							int ImgIndex = 7;
							switch (Rd2.GetInt("CardTypeID")) {
								case 11:
									ImgIndex = 9;
									break;
							}
							Lst.Add("AddTGroupButton(gr,FParam('" + Rd2.GetParam("CardName") + "')," + ImgIndex.ToString() + ",\"RunPHP(null,'T=0&P=3&CID=\\\\'" +
								Rd2.GetString("CardGuide") + "\\\\'',null,2,1);\");");
						}
					}
					break;

			}
			return Lst;
		}
		/// <summary>
		/// Passes NoEntry 1, so a card type with no TBL044 section, or a command with no column,
		/// counts as allowed.
		/// </summary>
		public static bool AllowCommand(UserRoles Usr, int CTp, string CID, int OnID, CardCommands Cmd) {
			int Rl = 0;
			return CommandLevel(Usr, CTp, CID, Cmd, 1) > Rl;
		}
		/// <summary>
		/// Admin groups get 5. Otherwise CTp chooses the TBL044 row and Cmd chooses its column;
		/// without both, the NoEntry default is returned. CTp 3 with a CID recurses with
		/// DesignedCardType(3), which is 0 and has no row, so it also returns NoEntry.
		/// </summary>
		public static int CommandLevel(UserRoles Usr, int CTp, string CID, CardCommands Cmd, int NoEntry = 0) {
			if (Usr.IsAdminGroup) return 5;
			int Rl = NoEntry;
			string i = "";
			switch (CTp) {
				case 3: if (CID.Length > 0) return CommandLevel(Usr, DesignedCardType(CTp), "", Cmd, NoEntry);
					break;
				case 2: i = "ClosingAccounts"; break;
				case 4: i = "AccountsCards"; break;
				case 5: i = "CostCenters"; break;
				case 6: i = "GroupsCards"; break;
				case 7: i = "ItemsCards"; break;
				case 8: i = "Warehouses"; break;
				case 9:
				case 10:
				case 11: break;
				case 12: i = "CurrenciesCards"; break;
				case 13: break;
				case 15: i = "AgentsGroups"; break;
				case 16: i = "AgentsCards"; break;
				case 20:
				case 22:
				case 26:
				case 27: break;
				case 49: i = "Projects"; break;
				case 50: i = "Branchs"; break;
				case 85: i = "ArchiveCards"; break;
				case 14:
				case 17:
				case 18:
				case 19:
				case 21:
				case 23:
				case 24:
				case 25:
					break;
			}
			if (i.Length > 0) {
				string Sv = "";
				switch (Cmd) {
					case CardCommands.Insert: Sv = "Inserting"; break;
					case CardCommands.Update: Sv = "Updating"; break;
					case CardCommands.Delete: Sv = "Deleting"; break;
					case CardCommands.Browse: Sv = "Browsing"; break;
					case CardCommands.Print: Sv = "Printing"; break;
				}
				if (Sv.Length > 0) Rl = Statics.GetInt("Select " + Sv + " From TBL044 Where GroupGuide=@GroupGuide And CardGuide='" + i + "'",
					new SqlParameter("@GroupGuide", Functions.CString(Usr.MyGroup)));
			}
			return Rl;
		}
		public static int DesignedCardType(int CTp) {
			switch (CTp) {
				// Leading zeros are not octal in C#, so 016 is 16 and 085 is 85.
				case 11: return 016;
				case 22: return 085;
			}
			return 000;
		}
		public static string GetRecordName(string CID, int ObID) {
			return GetRecordName("CardGuide", CID, ObID);
		}
		public static string GetRecordName(string IdFld, string CID, int ObID) {
			string Rn = "";
			string FldName = "";
			if (FldName.Length > 0) Rn = Statics.GetString("Select " + FldName + " From TBL" + ObID.ToString("000") + " Where " + IdFld + "='" + CID + "'");
			return Rn;
		}
		public static string SetSearchValue(UserRoles Usr, string CID, int FrmType, string RtlQry, int RcID) {
			var WFrm = FormsLibraries.GetForm(FrmType, CID);
			// The cast throws if the control exists but isn't a FindBox; a missing control gives
			// an empty result.
			FindBox Fb = (FindBox)WFrm.FindControl(RtlQry);
			string Rstr = "";
			if (Fb != null) {
				Rstr = "SetControlValue(GetControl(Frm,'" + Fb.Name + "')," +
				   DataEntryMethods.FParamIFValue(Fb.Text(RcID)) + "," + RcID + ")";
			}
			return Rstr;
		}
		public static string SearchInDataForText(UserRoles Usr, string CID, int FrmType, string RtlQry, bool FindFormLoaded) {
			// "Fb1=abc" targets control Fb1 with filter "abc"; text after a second '=' is dropped.
			string[] Ts = RtlQry.Split((new char[] { '=' }));
			string Rstr = "";
			//ts[0]=Find Control name
			//ts[1]=Filter
			if (Ts.Length < 2) return "";
			var WFrm = FormsLibraries.GetForm(FrmType, CID);
			var Wc = WFrm.FindControl(Ts[0]);
			if (Wc is FindBox) {
				FindBox Fb = (FindBox)Wc;
				// When the find form isn't loaded, the dialog is created first, then the search
				// lines are added, then ShowFormAsDialog runs.
				if (!FindFormLoaded) {//Show Find Form
					Rstr = "Frm=OKCancelForm(600,450,Term('Search'),'SetFromSelected(this, \\'xGrdSearch\\')');";
				}
				Rstr += Fb.SerchThis(Functions.FParam(Ts[1]));
				if (!FindFormLoaded) Rstr += DataEntryMethods.AddToString("ShowFormAsDialog(Frm)");
			}
			return Rstr;
		}
	}
}
