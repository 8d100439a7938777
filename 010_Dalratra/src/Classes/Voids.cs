/*
 * Holds the static helpers that start the program, translate the user interface and move control
 * values to and from the database. Every piece of text comes from StringTable.GetString2 by a
 * numeric id, so the static constructor fills that table before any member runs. LoadProgram
 * creates Launcher.ProgramEntry.MainForm and builds its ribbon, recent list and language indices.
 * Most other members dereference that form, so LoadProgram has to come first. Setlanguage and the
 * PrepareForLanguage overloads walk control trees and send each control to its own prepare method,
 * found by matching its type name through the ControlKinds map. SaveAllControls and ShowAllData
 * walk the same trees to write and read control values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dalratra.Forms;
using Dalratra.Classes;
using System.Data;
using System.Management;
using Microsoft.Win32;
using Dalratra.Controls.Forms;
namespace Dalratra.Classes
{
	public static partial class Voids
	{
        /// <summary>
        /// Set to false by the static constructor and again by every PrepareForLanguage(ObdavoForm)
        /// call; nothing in this class sets it to true.
        /// </summary>
        public static bool QueckFindOn;
        /// <summary>
        /// Maps a translated control type name to that name's position in the id array of
        /// GetControlKind. It stays null until the first lookup and is built only once.
        /// </summary>
        private static Dictionary<string, int> ControlKinds;
        /// <summary>
        /// A static constructor runs before the first use of any member, so the string table is
        /// initialized before any GetString2 call made by this class.
        /// </summary>
        static Voids()
        {
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Touch();
            QueckFindOn = false;
        }
		/// <summary>
		/// Passes kind 0, which falls into the default branch and plays TockWrong.
		/// </summary>
		public static void PlaySound()
		{
			PlaySound(0);
		}		
		/// <summary>
		/// Plays nothing when the database is closed or when a boolean general property is set.
		/// Kind 1 plays TockOk; every other value, including 0 and negative numbers, plays
		/// TockWrong.
		/// </summary>
		public static void PlaySound(int Tp)
		{
			// Checked before the property lookup, so GeneralProperties is read only while the
			// database is open.
			if (DatabaseProperties.DatabaseClosed)
				return;
			if (DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(257126)))
				return;
			switch (Tp)
			{
				case 1:
					// A new SoundPlayer is made on each call, and Play starts the sound without
					// waiting for it to finish.
					new System.Media.SoundPlayer(Properties.Resources.TockOk).Play();
					break;
				default:
					new System.Media.SoundPlayer(Properties.Resources.TockWrong).Play();
					break;
			}
		}
		/// <summary>
		/// Ribbon tab pages belong to the main ribbon's Items rather than to a parent's Controls.
		/// They are removed there only when IndexOf finds them, and the method returns either way.
		/// Any other control is taken from its parent; a control with no parent makes Cr.Parent
		/// null and throws.
		/// </summary>
		public static void RemoveControl(Control Cr)
		{
			if (Cr is Dalratra.Controls.Ribbon.ObdavoRibbonTabPage)
			{
				if (Launcher.ProgramEntry.MainForm.RbMain.Items.IndexOf((Dalratra.Controls.Ribbon.ObdavoRibbonTabPage)Cr) >= 0)
					Launcher.ProgramEntry.MainForm.RbMain.Items.Remove((Dalratra.Controls.Ribbon.ObdavoRibbonTabPage)Cr);
				return;
			}
			Cr.Parent.Controls.Remove(Cr);
		}
		/// <summary>
		/// Builds an argument string and starts the help executable found under MyLocation. When
		/// Frm has text, the string is a fixed prefix, the program name, the current language
		/// shortcut and Frm, all joined by one separator string, with Cr appended only when it has
		/// text. When Frm is blank, the string starts empty.
		/// </summary>
		public static void RunHelp(string Frm, string Cr)
		{
			string path = "";
			if (!Functions.NoText(Frm))
			{
				path = StringTable.StringTable.GetString2(257150) + ProgramProperties.ProgamName + StringTable.StringTable.GetString2(257228) + ProgramLanguage.CurrentLanguageShortcut + StringTable.StringTable.GetString2(257228) + Frm;
				if (!Functions.NoText(Cr))
					path += StringTable.StringTable.GetString2(257228) + Cr;
			}
			string newLoc = ProgramProperties.MyLocation;
			newLoc += StringTable.StringTable.GetString2(257234);
			// Adds exactly one separator before the closing piece. An empty path does not end with
			// the separator, so it becomes separator + closing piece.
			if (!path.EndsWith(StringTable.StringTable.GetString2(257228)))
				path += StringTable.StringTable.GetString2(257228);
			path += StringTable.StringTable.GetString2(257254);
			RunApp(newLoc, path);
		} 	
		public static void RunApp(string ApLoc)
		{
			RunApp(ApLoc, "");
		}
		/// <summary>
		/// With blank Args (Functions.NoText), only the file is started. Otherwise Args is passed
		/// as the command line. Process.Start throws when the file cannot be started, and nothing
		/// here catches that.
		/// </summary>
		public static void RunApp(string ApLoc, string Args)
		{
			if (Functions.NoText(Args))
				System.Diagnostics.Process.Start(ApLoc);
			else System.Diagnostics.Process.Start(ApLoc, Args);
		}
		/// <summary>
		/// Only the caller's variable is replaced through ref. The old button object is not changed
		/// and is not removed from any container.
		/// </summary>
		public static void ResetObdavoButton(ref Dalratra.Controls.Ribbon.ObdavoButton OldOne, Dalratra.Controls.Ribbon.ObdavoButton NewOne)
		{
			OldOne = NewOne;
		}
		public static void LoadProgram()
		{
			Statics.InfoWillShow += OnInfoWillShow;
			Dalratra.Forms.InheritsXtra.HTMLPrint.HTMLPrintTools.SetDefaultForPrint();
			ProgramLanguage.LoadLanguages();
			// The culture is cloned because a thread's current culture can be read-only, and
			// setting NumberFormat separators on a read-only culture throws
			// InvalidOperationException. The altered clone is then installed for the thread.
			System.Globalization.CultureInfo Tmp = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();				
			Tmp.NumberFormat.NumberDecimalSeparator = StringTable.StringTable.GetString2(8414);
			Tmp.NumberFormat.CurrencyDecimalSeparator = StringTable.StringTable.GetString2(5004);
			System.Threading.Thread.CurrentThread.CurrentCulture = Tmp;
			Launcher.ProgramEntry.MainForm = new FrmMain();
			ProgramLanguage.PrepareLangsButtons();
			// Picks the default database name for each program type. Any type other than Xtra,
			// Mini_Xtra and Qawi also assigns the EnterClass product id and both seed words, and
			// each backup seed gets the same value as its primary.
			switch (Statics.ProgramType)
			{
				case TypeProgram.Xtra:
				case TypeProgram.Mini_Xtra:
					Statics.DefaultDBName = StringTable.StringTable.GetString2(257278);
					break;
				case TypeProgram.Qawi:
					Statics.DefaultDBName = StringTable.StringTable.GetString2(257292);
					break;
				default:
					EnterClass.ProductDongleID = 1210782242u;
					EnterClass.SeedWord1 = EnterClass.BackupSeedWord1 = Convert.ToUInt16(43621);
					EnterClass.SeedWord2 = EnterClass.BackupSeedWord2 = Convert.ToUInt16(22166);
					Statics.DefaultDBName = StringTable.StringTable.GetString2(257308);
					break;
			}
			SpClass.LoadSpTools();
			// Adds a ribbon tab (position argument 7) and one group to it. The group receives two
			// buttons that use the OpenCard command with their own icons; the tab and group are
			// passed by ref.
			Dalratra.Controls.Ribbon.ObdavoRibbonTabPage TmpTab = Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonTab(StringTable.StringTable.GetString2(257322),
				StringTable.StringTable.GetString2(257322), 7);
			Dalratra.Controls.Ribbon.ObdavoRibbonGroup TmpGrp = Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonGroup(StringTable.StringTable.GetString2(257348),
				StringTable.StringTable.GetString2(257348), ref TmpTab);
			Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref TmpGrp, StringTable.StringTable.GetString2(257380), StringTable.StringTable.GetString2(257348),
				StringTable.StringTable.GetString2(257416), Dalratra.Controls.Ribbon.CommandType.OpenCard, ProgramIcons.ToolsFileOptions);
			Dalratra.Controls.XtraControls.XtrRibbon.RibbonTools.AddRibbonButton(ref TmpGrp,
				StringTable.StringTable.GetString2(257468), StringTable.StringTable.GetString2(257522),
				StringTable.StringTable.GetString2(257468), Dalratra.Controls.Ribbon.CommandType.OpenCard, ProgramIcons.ManagmentPointOfSale);
			Statics.SetMustHided();
			DatabaseValues.DnxExist();
			AddSearchContextMenu();
			// The current language becomes the stored default language here, after the language
			// buttons and ribbon items already exist.
			ProgramProperties.Language = ProgramProperties.DefaultLanguage;
			LoadRecent();
			LoadLang();
			// The version label is the table prefix followed by ProgramViewVersion.
			Launcher.ProgramEntry.MainForm.LpVrsn.Text = StringTable.StringTable.GetString2(257574) +
				ProgramProperties.ProgramViewVersion;
			Launcher.ProgramEntry.MainForm.CloseActivies();

		}

		private static void OnInfoWillShow(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Finds the language indices. Each entry's Code is Base64-decoded, decrypted with that
		/// entry's own Crypto and read as UTF-8. If the text starts with one table string, the
		/// entry's index goes to ArLangIndex; otherwise, if it starts with a second string, it goes
		/// to EnLangIndex. A later match overwrites an earlier one, so the last matching entry
		/// wins. With no match, both indices keep their earlier values.
		/// </summary>
		private static void LoadLang()
		{
			bool ChCul = false;
			string culName = "";
			for (int i = 0;i < ProgramLanguage.LangData.Count;i++)
			{
				try
				{
					ChCul = false;
					culName = System.Text.Encoding.UTF8.GetString(ProgramLanguage.LangData[i].Crypto.Decrypt(
						Convert.FromBase64String(ProgramLanguage.LangData[i].Code)));
					ChCul = culName.IndexOf(StringTable.StringTable.GetString2(257586), 0) == 0;
				}
				catch { }
				if (ChCul)
					Statics.ArLangIndex = i;
				else if (System.Text.Encoding.UTF8.GetString(ProgramLanguage.LangData[i].Crypto.Decrypt(
					Convert.FromBase64String(ProgramLanguage.LangData[i].Code))).StartsWith(StringTable.StringTable.GetString2(257594)))
				{
					Statics.EnLangIndex = i;
				}
			}
        }
		/// <summary>
		/// Doubles each single quote so the value can be placed inside a quoted SQL literal, for
		/// example O'Neil becomes O''Neil. Null is returned as null.
		/// </summary>
		private static string SqlText(string Value)
		{
			if (Value == null)
				return null;
			return Value.Replace("'", "''");
		}
		/// <summary>
		/// Writes the values of data controls found anywhere under Cr. For a TreeComboBox, it runs
		/// a statement built from TblName and the control's ValueKey, then inserts one row per
		/// MyItems entry, but only when the control shows text. For an EnterCheckBoxData, it runs
		/// the same kind of statement for CommandKey and then inserts one row with the checked
		/// state.
		/// </summary>
		public static void SaveAllControls(Control Cr,string TblName)
		{
			if (Cr.GetType() == typeof(Dalratra.Controls.EnterData.ViewData.TreeComboBox))
			{
				Functions.ExcuteThis(StringTable.StringTable.GetString2(18768) + TblName + StringTable.StringTable.GetString2(138234) +
					SqlText(((Dalratra.Controls.EnterData.ViewData.TreeComboBox)Cr).ValueKey) + StringTable.StringTable.GetString2(1378));
				if (Cr.Text.Length > 0)
				{
					foreach (string Tmp in ((Dalratra.Controls.EnterData.ViewData.TreeComboBox)Cr).MyItems)
						Functions.InsertValues(53, StringTable.StringTable.GetString2(138074),
							StringTable.StringTable.GetString2(1378) + SqlText(((Dalratra.Controls.EnterData.ViewData.TreeComboBox)Cr).ValueKey) +
							StringTable.StringTable.GetString2(3056) + SqlText(Tmp) + StringTable.StringTable.GetString2(1378), true);
				}
			}
			else if (Cr.GetType() == typeof(Dalratra.Controls.EnterData.EnterCheckBoxData))
			{
				Functions.ExcuteThis(StringTable.StringTable.GetString2(18768) + TblName + StringTable.StringTable.GetString2(138234) +
					SqlText(((Dalratra.Controls.EnterData.EnterCheckBoxData)Cr).CommandKey) + StringTable.StringTable.GetString2(1378));
				Functions.InsertValues(53, StringTable.StringTable.GetString2(159650),
					StringTable.StringTable.GetString2(1378) + SqlText(((Dalratra.Controls.EnterData.EnterCheckBoxData)Cr).CommandKey) +
					StringTable.StringTable.GetString2(4984) + Convert.ToByte(((Dalratra.Controls.EnterData.EnterCheckBoxData)Cr).Checked) + StringTable.StringTable.GetString2(1378), true);
			}
			// Every child is visited whatever its type, so the whole subtree is saved, including
			// children of the two handled types.
			foreach (Control Tlr in Cr.Controls)
				SaveAllControls(Tlr,TblName);
		}
		/// <summary>
		/// Reverse of SaveAllControls, reading from the local data source. A TreeComboBox gets
		/// MyItems replaced by the first column of each returned row, with InSearch true while that
		/// happens. A check box becomes checked when GetNumber returns a nonzero value. The method
		/// recurses into every child.
		/// </summary>
		public static void ShowAllData(Control Cr)
		{
            if (Cr.GetType() == typeof(Dalratra.Controls.EnterData.ViewData.TreeComboBox))
			{
				((Dalratra.Controls.EnterData.ViewData.TreeComboBox)Cr).InSearch = true;
				List<string> Lst = new List<string>();
				DataTable DatTMp = Functions.GetTable(StringTable.StringTable.GetString2(159686) +
					SqlText(((Dalratra.Controls.EnterData.ViewData.TreeComboBox)Cr).ValueKey) + StringTable.StringTable.GetString2(1378), DataAccessingType.Local);
				foreach (DataRow dr in DatTMp.Rows)
					Lst.Add(dr[0].ToString());
				((Dalratra.Controls.EnterData.ViewData.TreeComboBox)Cr).MyItems = Lst;
				((Dalratra.Controls.EnterData.ViewData.TreeComboBox)Cr).InSearch = false;
            }
			else if (Cr.GetType() == typeof(Dalratra.Controls.EnterData.EnterCheckBoxData))
			{
				((Dalratra.Controls.EnterData.EnterCheckBoxData)Cr).Checked = 
					Convert.ToBoolean(Functions.GetNumber(StringTable.StringTable.GetString2(159512) +
					SqlText(((Dalratra.Controls.EnterData.EnterCheckBoxData)Cr).CommandKey) + StringTable.StringTable.GetString2(1378), DataAccessingType.Local));
			}
			foreach (Control Tlr in Cr.Controls)
				ShowAllData(Tlr);
        }
	  
		/// <summary>
		/// Each call creates a new RecentTool, loads its entries and puts it in the application
		/// menu's bottom pane, replacing the control that was there.
		/// </summary>
		public static void LoadRecent()
		{
			Dalratra.Controls.Ribbon.RecentTool Tol = new Dalratra.Controls.Ribbon.RecentTool();
			Tol.BackColor = System.Drawing.Color.Transparent;
			Tol.LoadRecents();
			Launcher.ProgramEntry.MainForm.AppMenu.BottomPane = Tol;
		}
		/// <summary>
		/// Applies direction only to forms that opt in through RightToLeftSupport. It sets
		/// RightToLeftLayout and RightToLeft together because in Windows Forms the mirrored layout
		/// takes effect only when RightToLeft is Yes. It then walks the form's direct children,
		/// passing the form as their parent, and finally retranslates the caption from Word.
		/// </summary>
		public static void PrepareForLanguage(Dalratra.Controls.Forms.ObdavoForm Frm)
		{
			QueckFindOn = false;
			if (Frm.RightToLeftSupport)
			{
				if (ProgramLanguage.IsRightToLeft)
				{
					Frm.RightToLeftLayout = true;
					Frm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
				}
				else
				{
					Frm.RightToLeftLayout = false;
					Frm.RightToLeft = System.Windows.Forms.RightToLeft.No;
				}
			}
			foreach (Control t in Frm.Controls)
				PrepareForLanguage(t, Frm);
            Frm.Text = Translator.Term(Frm.Word);

        }
		/// <summary>
		/// The first call only marks the program as loaded and leaves DefaultLanguage alone. Each
		/// later call also stores NewLanguage as the default. Every call then retranslates the main
		/// form, its update control and window type combo, and each public tool before raising the
		/// language-changed notice.
		/// </summary>
		public static void Setlanguage(int NewLanguage)
		{
			ProgramLanguage.CurrentLanguageID = NewLanguage;
			if (!ProgramProperties.ProgramLoaded)
				ProgramProperties.ProgramLoaded = true;
			else ProgramProperties.DefaultLanguage = NewLanguage;
			PrepareForLanguage(Launcher.ProgramEntry.MainForm);
			Launcher.ProgramEntry.MainForm.CTGRqUpdate.PrepareMe();
			Launcher.ProgramEntry.MainForm.UpdateWindowsTypeCombo();
			for (int I = 0; I < Statics.PublicTools.Items.Count; I++)
				PreparePublicTool(Statics.PublicTools.Items[I].Control);
			Statics.SetLanguageChanged();
		}
		
		/// <summary>
		/// Matches the exact runtime type's short Name against table strings. A subclass with a
		/// different name is not matched, and an unmatched item is left untouched. Drop-down
		/// buttons recurse into every item of their drop-down.
		/// </summary>
		public static void PrepareToolStripItem(ToolStripItem Cr)
		{
			string CrType = Cr.GetType().Name;
			if (CrType == StringTable.StringTable.GetString2(257602))
			{
				foreach (ToolStripItem TmStrp in ((ToolStripDropDownButton)Cr).DropDown.Items)
					PrepareToolStripItem(TmStrp);
			}
			else if (CrType == StringTable.StringTable.GetString2(257652))
				((Dalratra.Controls.VSControls.ObdavoToolStripButton)Cr).Prepare();
			else if (CrType == StringTable.StringTable.GetString2(257692))
				((Dalratra.Controls.VSControls.ObdavoToolStripLabel)Cr).Prepare();
			else if (CrType == StringTable.StringTable.GetString2(257730))
				((Dalratra.Controls.DalratraControls.XtrToolStrip.SpToolStripSplitButton)Cr).PrepareMe();
			else if (CrType == StringTable.StringTable.GetString2(257778))
				((Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox)Cr).PrepareMe();
			else if (CrType == StringTable.StringTable.GetString2(257816))
				((Dalratra.Controls.VSControls.ObdavoToolStripItem)Cr).SetTerm();
		}
		/// <summary>
		/// The ribbon context menu, matched by type name, prepares itself. Any other component is
		/// cast to Control, and that cast throws InvalidCastException if the component is not a
		/// Control.
		/// </summary>
		private static void PreparePublicTool(System.ComponentModel.Component c)
		{
			if (c.GetType().Name == StringTable.StringTable.GetString2(257852))
				((Dalratra.Controls.Ribbon.ObdavoRibbonContexMenu)c).PrepareMe();
			else
				PrepareForLanguage((Control)c);
		}
		private static void AddSearchContextMenu()
		{
			Dalratra.Controls.ControlsLibraries.AddSearchContextMenuToPublicTools();
		}
		/// <summary>
		/// Passes null as the parent. Only kinds 95 and 103 read that argument.
		/// </summary>
		public static void PrepareForLanguage(Control Cr)
		{
			PrepareForLanguage(Cr, null);
		}
		/// <summary>
		/// With no extension text, the filter holds only the translated entry for id 257894 and its
		/// pattern. Otherwise the caller's translated FltrTrm and FltrEx come first, followed by
		/// that same entry. FileDialog.Filter throws ArgumentException when the result does not
		/// form description and pattern pairs.
		/// </summary>
		public static void PrepareFileDialog(System.Windows.Forms.FileDialog Fd, string FltrTrm, string FltrEx)
		{
			if (Functions.NoText(FltrEx))
				Fd.Filter = Translator.Term(StringTable.StringTable.GetString2(257894)) +
					StringTable.StringTable.GetString2(257916);
			else Fd.Filter = Translator.Term(FltrTrm) + StringTable.StringTable.GetString2(257928) + FltrEx + StringTable.StringTable.GetString2(257938) +
				Translator.Term(StringTable.StringTable.GetString2(257894)) + StringTable.StringTable.GetString2(257916);
		}
		/// <summary>
		/// The returned kind is the position of the name's id in Ids, and that position is the case
		/// label in PrepareForLanguage. Inserting or moving an id shifts every later kind, so the
		/// array order and the switch cases must change together. For example, the text of id
		/// 257944 maps to 0, which selects SplitTablePanel. A name not in the map returns -1, which
		/// matches no case.
		/// </summary>
		private static int GetControlKind(string TypeName)
		{
			if (ControlKinds == null)
			{
				int[] Ids = {
					257944, 208954, 257978, 258008, 258040, 258058, 258096, 19568, 258120, 258174,
					206106, 258206, 258258, 258284, 258324, 258366, 258392, 206212, 258432, 258458,
					19600, 258490, 258518, 1650, 206052, 258542, 258576, 258598, 258624, 258644,
					206162, 212588, 212562, 1796, 208864, 258672, 258700, 258726, 258744, 258790,
					208714, 208926, 258812, 258844, 258868, 258892, 19662, 258924, 1710, 1736,
					258952, 258988, 259018, 259050, 4598, 259084, 259116, 259162, 259198, 259234,
					259260, 212658, 212808, 2318, 206192, 1684, 159218, 259294, 2254, 2284,
					209132, 19636, 19688, 208992, 209162, 259332, 206130, 259366, 259394, 208900,
					259414, 259446, 19718, 1612, 259472, 259506, 2378, 259526, 259546, 259580,
					259594, 259608, 259630, 259660, 159184, 2348, 259694, 259732, 259770, 259798,
					259834, 212622, 259868, 212682, 209096, 259916, 259936, 259964, 259998, 260026,
					260052, 260082, 260110, 260138, 260176, 260204, 260240, 260270, 212270, 19526,
					260302, 159152, 208770, 260336, 260370 };
				// Dictionary.Add throws ArgumentException if two ids resolve to the same text.
				Dictionary<string, int> Kinds = new Dictionary<string, int>(Ids.Length);
				for (int i = 0; i < Ids.Length; i++)
					Kinds.Add(StringTable.StringTable.GetString2(Ids[i]), i);
				// The field is assigned only after the map is complete, so a failure partway
				// through leaves it null and the next call builds it again.
				ControlKinds = Kinds;
			}
			int Kind;
			if (ControlKinds.TryGetValue(TypeName, out Kind))
				return Kind;
			return -1;
		}
		/// <summary>
		/// Dispatches on the exact type name. Only the container kinds (26, 27, 28, 50, 51, 52, 67,
		/// 80, 81, 83, 84, 85 and 120) walk their children. Every other kind prepares only itself,
		/// and an unknown name does nothing, so none of their children are visited here. A name
		/// that matches but belongs to a different type throws InvalidCastException at the cast.
		/// </summary>
		public static void PrepareForLanguage(Control Cr, Control MnCr)
		{
			string CCCr = Cr.GetType().Name;
			switch (GetControlKind(CCCr))
			{
				case 0:
					((Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.SplitTablePanel)Cr).PrepareMe();
					break;
				case 1:
					((Dalratra.Controls.EnterDataXtra.DataScriptingText)Cr).PrepareMe();
					break;
				case 2:
					((Dalratra.Controls.SpControls.SpScriptingText.ScriptingText)Cr).PrepareMe();
					break;
				case 3:
					((Dalratra.Controls.TransparentCrx.ImagesListView)Cr).PrepareMe();
					break;
				case 4:
					((Dalratra.Controls.Winform.YXPanel)Cr).PrepareMe();
					break;
				case 5:
					((Dalratra.Controls.Winform.YXScrollablePanel)Cr).PrepareMe();
					break;
				// Several cases share one handler, which maps more than one table name onto the
				// same control type.
				case 6:
				case 7:
					((Dalratra.Controls.Customize.YXTreeView)Cr).PrepareMe();
					break;
				case 8:
					((Dalratra.Controls.EnterData.YXDateTime.YXDigitalTimeDateSelector)Cr).PrepareMe();
					break;
				// Kind 9, like kind 79, is recognized but does nothing, and its children are not
				// walked.
				case 9:
					break;
				case 10:
					((Dalratra.Controls.GenaralControls.SpDropDown)Cr).PrepareMe();
					break;
				case 11:
					((Dalratra.Forms.Reports.Controls.SpReportConditionBuilder)Cr).PrepareMe();
					break;
				case 12:
					((Dalratra.Forms.Tools.HTMLPrint.HTMLPreview)Cr).PrepareMe();
					break;
				case 13:
					((Dalratra.Controls.VSControls.StyledIconTreeView)Cr).PrepareMe();
					break;
				case 14:
					((Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList)Cr).PrepareMe();
					break;
				case 15:
					((Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel)Cr).PrepareMe();
					break;
				case 16:
					((Dalratra.Controls.XtraControls.XtrPopup.XtrButtonsSwitcher)Cr).PrepareMe();
					break;
				case 17:
					((Dalratra.Controls.EnterDataDalratra.XtrDataColor)Cr).PrepareMe();
					break;
				case 18:
					((Dalratra.Controls.Report.DesignCard.XtrSplitter)Cr).PrepareMe();
					break;
				case 19:
					((Dalratra.Forms.MainForms.FormMainSearch)Cr).PrepareMe();
					break;
				case 20:
					((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)Cr).PrepareMe();
					break;
				case 21:
					((Dalratra.Controls.EnterDataXtra.AthDataGridD)Cr).PrepareMe();
					break;
				case 22:
					((Dalratra.Forms.DataEntry.Warehouses.RelatedTools.TVAInvoice)Cr).PrepareMe();
					break;
				case 23:
					((Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton)Cr).PrepareMe();
					break;
                case 24:
                    ((Dalratra.Controls.EnterDataDalratra.XtrNumeric)Cr).PrepareMe();
                    break;
				case 25:
					((Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup)Cr).PrepareMe();
					break;
				case 26:
					((Dalratra.Controls.Ribbon.ObdavoRibbon)Cr).PrepareMe();
					foreach (Control Tlr in Cr.Controls)
						PrepareForLanguage(Tlr, Cr);
					break;
				// Takes its direction from ProgramProperties and prepares only the first control
				// inside each child. A child with no controls makes Controls[0] throw
				// ArgumentOutOfRangeException.
				case 27:
					Cr.RightToLeft = ProgramProperties.RightToLeft;
					foreach (Control Tlr in Cr.Controls)
					{
						PrepareForLanguage(Tlr.Controls[0], Cr);
                    }
					break;
				case 28:
					foreach (Control Tlr in Cr.Controls)
						PrepareForLanguage(Tlr, Cr);
					break;
				case 29:
					((Dalratra.Controls.VSControls.ObdavoToolStrip)Cr).Prepare();
					break;
				case 30:
					((Dalratra.Controls.ViewData.ObdavoReportGrid)Cr).PrepareMe();
					break;
				case 31:
					((Dalratra.Controls.EnterData.ObdavoEditPayments)Cr).LocalLoad();
					break;
				case 32:
					((Dalratra.Controls.EnterData.ObdavoEditRent)Cr).LocalLoad();
					break;
				case 33:
					((Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStrip)Cr).PrepareMe();
					break;
				case 34:
				case 35:
					((Dalratra.Controls.VSControls.DateSelector)Cr).PrepareMe();
					break;
				case 36:
					((ColorPicker.ColorSwatchPicker)Cr).ApplyTranslations();
					break;
				case 37:
					((Dalratra.Controls.XtraControls.XtrCalculator.XtrCalc)Cr).PrepareMe();
					break;
				case 38:
				case 39:
					((Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton)Cr).PrepareMe();
					break;
				case 40:
					((Dalratra.Controls.EnterDataDalratra.SpDataButton)Cr).PrepareMe();
					break;
				case 41:
				case 42:
					((Dalratra.Controls.EnterDataXtra.XtrRadioButton)Cr).PrepareMe();
					break;
				case 43:
					((Dalratra.Controls.Ribbon.ObdavoNumeric)Cr).PrepareMe();
					break;
				case 44:
					((Dalratra.Controls.EnterData.YXDateTime.YxDateTime)Cr).PrepareMe();
					break;
				case 45:
				case 46:
					((Dalratra.Controls.EnterDataXtra.XtrDateControl)Cr).PrepareMe();
					break;
				case 47:
					((Dalratra.Controls.Report.DesignCard.XtrImgButton)Cr).PrepareMe();
					break;
				case 48:
					((Dalratra.Controls.EnterDataDalratra.XtrComboBox)Cr).PrepareMe();
					break;
				case 49:
					((Dalratra.Controls.EnterDataDalratra.XtrDataCombo)Cr).PrepareMe();
					break;
				case 50:
					((Dalratra.Controls.Ribbon.ObdavoRibbonTabPage)Cr).Text = Translator.Term(((Dalratra.Controls.Ribbon.ObdavoRibbonTabPage)Cr).Word);
					foreach (Control Tlr in Cr.Controls)
						PrepareForLanguage(Tlr, Cr);
					break;
				case 51:
					((Dalratra.Controls.VSControls.FlowGridPanel)Cr).Text = Translator.Term(((Dalratra.Controls.VSControls.FlowGridPanel)Cr).Word);
					foreach (Control Tlr in Cr.Controls)
						PrepareForLanguage(Tlr, Cr);
					break;
				case 52:
					((Dalratra.Controls.Ribbon.ObdavoRibbonGroup)Cr).Text = Translator.Term(((Dalratra.Controls.Ribbon.ObdavoRibbonGroup)Cr).Word);
					foreach (Control Tlr in Cr.Controls)
						PrepareForLanguage(Tlr, Cr);
					break;
				case 53:
					((Dalratra.Controls.SpControls.FunctionsEditor)Cr).PrepareMe();
					break;
				case 54:
					((Dalratra.Controls.Ribbon.ObdavoButton)Cr).LocalPrepare();
					break;
				case 55:
					((Dalratra.Controls.Ribbon.ObdavoButtonGroup)Cr).PrepareMe();
					break;
				case 56:
				case 57:
				case 58:
					((Dalratra.Controls.DalratraControls.DropDownColorSelector)Cr).PrepareMe();
					break;
				case 59:
				case 60:
				case 61:
					((Dalratra.Controls.Ribbon.ObdavoButton)Cr).Text = Translator.Term(((Dalratra.Controls.Ribbon.ObdavoButton)Cr).Word);
					break;
				case 62:
					((Dalratra.Controls.Ribbon.ObdavoRadioButton)Cr).Text = Translator.Term(((Dalratra.Controls.Ribbon.ObdavoRadioButton)Cr).Word);
					break;
				case 63:
					((Dalratra.Controls.EnterDataXtra.XtrSearchData)Cr).PrepareMe();
					break;
				case 64:
					((Dalratra.Controls.Ribbon.ObdavoLabel)Cr).Text = Translator.Term(((Dalratra.Controls.Ribbon.ObdavoLabel)Cr).Word);
					break;
				case 65:
                    ((Dalratra.Controls.Ribbon.XtrCheckBox)Cr).nPrepareMe();
					break;
				case 66:
					((Dalratra.Controls.EnterData.EnterCheckBoxData)Cr).PrepareMe();
					break;
				case 67:
					((Dalratra.Controls.Ribbon.ObdavoRibbonDropDown)Cr).PrepareThis();
					foreach (Control Tlr in Cr.Controls)
						PrepareForLanguage(Tlr, Cr);
					break;
				case 68:
				case 69:
					((Dalratra.Controls.EnterData.EnterTextData)Cr).PrepareThis();
					break;
				case 70:
				case 71:
					((Dalratra.Controls.EnterDataDalratra.XtrDataText)Cr).PrepareMe();
					break;
				case 72:
					((Dalratra.Controls.EnterDataXtra.XtrDataNumber)Cr).PrepareMe();
					break;
				case 73:
					((Dalratra.Controls.EnterDataXtra.SpViewFunction)Cr).PrepareMe();
					break;
				case 74:
					((Dalratra.Controls.EnterDataDalratra.AlromexTabPages)Cr).PrepareMe();
					break;
				case 75:
					((Dalratra.Controls.Explorer.ObdavoUnderControl)Cr).PrepareMe();
					break;
				case 76:
					((Dalratra.Controls.EnterData.EnterComboData)Cr).PrepareThis();
					break;
				case 77:
					((Dalratra.Controls.ViewData.CompleteTree)Cr).PrepareMe();
					break;
				case 78:
					((Dalratra.Controls.VSControls.TabStrip)Cr).PrepareThis();
					break;
				case 79:
					break;
				case 80:
				case 81:
					((Dalratra.Controls.Ribbon.ObdavoGroupBox)Cr).SetTerm();
					foreach (Control Tlr in Cr.Controls)
						PrepareForLanguage(Tlr, Cr);
					break;
				case 82:
					((Dalratra.Controls.EnterDataXtra.XtrRelatedWindow)Cr).PrepareMe();
					break;
				// The split container's panels, not the container itself, are passed as the parent
				// of their children.
				case 83:
					PrepareSplitContainer((Dalratra.Controls.VSControls.ObdavoSplitContainer)Cr);
					break;
				case 84:
				case 85:
					foreach (Control Tlr in Cr.Controls)
						PrepareForLanguage(Tlr, Cr);
					break;
				case 86:
					((Dalratra.Controls.EnterData.EnterDataGrid)Cr).Prepare();
					break;
				case 87:
					((Dalratra.Controls.ForProgram.AuthGrid)Cr).AthPrepare();
					break;
				case 88:
					((Dalratra.Controls.ForProgram.EGridAutoNumber)Cr).LoadThis();
					break;
				case 89:
					((Dalratra.Controls.ForProgram.EGrid)Cr).PrepareMe();
					break;
				case 90:
					((Dalratra.Controls.XtraControls.XtrGrid.xGrid)Cr).PrepareMe();
					break;
				case 91:
					((Dalratra.Controls.DalratraControls.XtrGrid.xTreeGrid)Cr).PrepareMe();
					break;
				case 92:
					((Dalratra.Controls.DalratraControls.XtrGrid.PropetiesGrid)Cr).PrepareMe();
					break;
				case 93:
					((Dalratra.Controls.EnterDataDalratra.XtrEditableGrid)Cr).PrepareMe();
					break;
				case 94:
					((Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid)Cr).PrepareMe();
					break;
				// Kinds 95 and 103 receive MnCr, which is the container the walk came from, or
				// null when the one-argument overload started it.
				case 95:
					((Dalratra.Controls.EnterData.EnterBySearch)Cr).LoadMe(MnCr);
					break;
				case 96:
					((Dalratra.Controls.SpControls.SpFlowLayoutPanel)Cr).PrepareMe();
					break;
				case 97:
					((Dalratra.Controls.SpControls.SpTabPagesControl)Cr).PrepareMe();
					break;
				case 98:
					((Dalratra.Controls.Customize.SpTabControl)Cr).PrepareMe();
					break;
				case 99:
					((Dalratra.Controls.Ribbon.ObdavoNavigationBar)Cr).PrepareThis();
					break;
				case 100:
				case 101:
				case 102:
					((Dalratra.Controls.Ribbon.ObdavoToggleButton)Cr).PrepareThis();
					break;
				case 103:
					((Dalratra.Controls.EnterData.EnterDateData)Cr).LoadMe(MnCr);
					break;
				case 104:
					((Dalratra.Controls.EnterDataXtra.SecurityComboBox)Cr).PrepareMe();
					break;
				case 105:
				case 106:
				case 107:
				case 108:
				case 109:
					((Dalratra.Controls.ViewData.TreeGrid)Cr).ConfigureGrid();
					break;
				case 110:
					((Dalratra.Controls.ViewData.ServerBrowser)Cr).LocalPrepare();
					break;
				case 111:
					((Dalratra.Controls.EnterData.AutoSaveData)Cr).PrepareSelf();
					break;
				case 112:
					((Dalratra.Controls.Report.DesignCard.ControlsTree)Cr).PrepareMe();
					break;
				case 113:
					((Dalratra.Controls.Report.DesignCard.ObdavoGridProperties)Cr).PrepareThis();
					break;
				case 114:
					((Dalratra.Controls.EnterData.ViewData.TreeComboBox)Cr).LocalLoad();
					break;
				case 115:
					((Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView)Cr).PrepareMe();
					break;
				case 116:
					((Dalratra.Controls.XtraControls.ExtraTreeView)Cr).PrepareMe();
					break;
				case 117:
					((App.ColorPicking.ColorPickerButton)Cr).RefreshAppearance();
					break;
				case 118:
					((Dalratra.Controls.EnterData.EnterRelatedForm)Cr).PrepareMe();
					break;
				case 119:
					((Dalratra.Controls.EnterDataDalratra.XtrCategorySelector)Cr).PrepareMe();
					break;
				case 120:
					foreach (Control Tlr in Cr.Controls)
						PrepareForLanguage(Tlr, Cr);
					break;
				case 121:
					((Dalratra.Controls.EnterDataXtra.XtrDataNumeric)Cr).PrepareMe();
					break;
				case 122:
					((Dalratra.Controls.SpControls.SpSplitSearshButton)Cr).PrepareMe();
					break;
				case 123:
					((Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl)Cr).PrepareMe();
					break;
				case 124:
					((Dalratra.Forms.ViewData.Restaurant.RatedControls.CtnxMenu)Cr).PrepareForm();
					break;
			}
		}
		/// <summary>
		/// Walks the children of both panels, passing each panel as their parent.
		/// </summary>
		private static void PrepareSplitContainer(Dalratra.Controls.VSControls.ObdavoSplitContainer c)
		{
			foreach (Control Tlr in c.Panel1.Controls)
				PrepareForLanguage(Tlr, c.Panel1);
			foreach (Control Tlr in c.Panel2.Controls)
				PrepareForLanguage(Tlr, c.Panel2);
		}
		
		
		/// <summary>
		/// Runs a WMI query and compares one property of each returned object with defaultPrinter,
		/// ignoring case. It invokes a method on the first match and returns true, and returns
		/// false when nothing matches. Both the searcher and the collection are disposed by the
		/// using blocks.
		/// </summary>
		public static bool SetDefaultPrinter(string defaultPrinter)
		{
			using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(StringTable.StringTable.GetString2(260390)))
			using (ManagementObjectCollection objectCollection = objectSearcher.Get())
			{
				foreach (ManagementObject mo in objectCollection)
				{
					if (string.Compare(mo[StringTable.StringTable.GetString2(112104)].ToString(), defaultPrinter, true ) == 0)
					{
						mo.InvokeMethod(StringTable.StringTable.GetString2(260448), null, null);
						return true;
					}
				}
			}
			return false;
			
		}
		/// <summary>
		/// The main form is closed first, and then Application.Exit ends the message loops.
		/// </summary>
		public static void ExitProgram()
		{
			Launcher.ProgramEntry.MainForm.Close();
			Application.Exit();
		}
		/// <summary>
		/// Translates the form and calls ActivePrepared before showing it. ShowDialog blocks until
		/// the form closes; Show returns at once. In both cases the main form is the owner.
		/// </summary>
		public static void NormalShowForm(Dalratra.Controls.Forms.ObdavoForm Frm,bool Asmodel)
		{
			PrepareForLanguage(Frm);
			Frm.ActivePrepared();
			if (Asmodel)
				Frm.ShowDialog(Launcher.ProgramEntry.MainForm);
			else Frm.Show(Launcher.ProgramEntry.MainForm);
		}
		/// <summary>
		/// Hands the form to its own ShowMe method.
		/// </summary>
		public static void ShowNormalForm(Dalratra.Controls.Forms.XtrForm Frm, bool Asmodel)
		{
			Frm.ShowMe();
		}
		public static void ShowNormalForm(Dalratra.Controls.Forms.ObdavoRibbonForm Frm, bool Asmodel)
		{
			ShowNormalForm(Frm, Asmodel, Launcher.ProgramEntry.MainForm);
		}
		/// <summary>
		/// A form that has no owner is shown modally or modelessly as Asmodel asks. A form that
		/// already has an owner is always shown modelessly, even when Asmodel is true.
		/// </summary>
		public static void ShowNormalForm(Dalratra.Controls.Forms.ObdavoRibbonForm Frm, bool Asmodel, Form MainFrm)
		{
			PrepareForLanguage((Dalratra.Controls.Forms.ObdavoForm)Frm);
			if (Frm.Owner == null)
			{
				if (Asmodel)
					Frm.ShowDialog(MainFrm);
				else Frm.Show(MainFrm);
			}
			else
			{
				Frm.Show(MainFrm);
			}
		}
		/// <summary>
		/// Deletes the connection key and recreates it, so values from an earlier authentication
		/// mode do not remain. If the key is missing, or has subkeys, DeleteSubKey throws; the
		/// error is swallowed and CreateSubKey then opens the existing key. User name, the password
		/// processed by Functions.GetPass and the DWORD flag are written only in non-Windows mode,
		/// and the flag only when Restricted is set.
		/// </summary>
		public static void SetConnection(ConnectionDetails Cnnd)
		{
			string ConLoc = ProgramProperties.RegConnectioLoc;
			try
			{
				Registry.CurrentUser.DeleteSubKey(ConLoc);
			}
			catch { }
			RegistryKey Rkey = Registry.CurrentUser.CreateSubKey(ConLoc);
			Rkey.SetValue(StringTable.StringTable.GetString2(260486), Cnnd.ServerName);
			if (Cnnd.WinAth)
				Rkey.SetValue(StringTable.StringTable.GetString2(260510), StringTable.StringTable.GetString2(260540));
			else
			{
				Rkey.SetValue(StringTable.StringTable.GetString2(260510), StringTable.StringTable.GetString2(260550));
				Rkey.SetValue(StringTable.StringTable.GetString2(50834), Cnnd.UserName);
				Rkey.SetValue(StringTable.StringTable.GetString2(50618), Functions.GetPass(Cnnd.Password, StringTable.StringTable.GetString2(260510)));
				if (Cnnd.Restricted)
					Rkey.SetValue(StringTable.StringTable.GetString2(260560), Cnnd.Restricted ? 1 : 0,
						RegistryValueKind.DWord);
			}
        }
		public static void BuildNewDatabase()
		{
			DatabaseFactory dbf = new DatabaseFactory();
			dbf.BuildNewDatabase();
		}
		
		/// <summary>
		/// An empty string is skipped because Clipboard.SetText throws ArgumentNullException on
		/// empty text; a null Tx throws at Length.
		/// </summary>
		public static void CopyTextToClipbourd(string Tx)
		{
			if (Tx.Length > 0)
                System.Windows.Forms.Clipboard.SetText(Tx);
        }
		/// <summary>
		/// Builds text from every cell. The row separator comes before every row except the first,
		/// and the column separator follows every cell, including each row's last. A 2×2 table a,b
		/// / c,d gives a S b S R c S d S. A table with no rows copies nothing.
		/// </summary>
		public static void CopyDataToClipbourd(DataTable Dt)
		{
			GC.SuppressFinalize(Dt);
			string Tx = "";
			for (int i = 0; i < Dt.Rows.Count; i++)
			{
				if (i > 0)
					Tx += StringTable.StringTable.GetString2(260584);
				for (int j = 0; j < Dt.Columns.Count; j++)
				{
					// Functions.CString turns each cell value into text before it is appended.
					Tx += Functions.CString(Dt.Rows[i][j]);
					Tx += StringTable.StringTable.GetString2(260590);
				}
			}
			if (Tx.Length > 0)
				Clipboard.SetText(Tx);

		}

	}
}
