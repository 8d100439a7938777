/*
 * Holds shared static state and helpers for forms: it queues print terms, shows a diagnostic error
 * dialog, writes API-mission and group-price timer settings under C:\XtraData, keeps a list of
 * copied controls, and pastes values from an HTML document into a form's controls. Pasting runs in
 * two steps. PastFromHTML stores the target form and starts a one-shot timer. The timer's tick
 * loads the document from SpHTMLTools and walks the form's controls recursively, matching each
 * element id to a control Name. It then calls SetPastData on the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Report;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Classes
{
	public static partial class DatabaseVoids
	{
		/// <summary>
		/// Target of the pending paste, read on the tick; a second PastFromHTML call before the
		/// tick replaces it.
		/// </summary>
		private static XtrForm CurrentForm;
		private static Timer PastTimer;
		/// <summary>
		/// Created on first use by AddTempPrintValues; entries are appended in call order and
		/// duplicates are kept.
		/// </summary>
		public static  List<ThreeStringsAndType> TempPrintValues;
		public static  event  EventHandler AfterDataPast;
		
		public static  void AddTempPrintValues(String Trm, String SourceFunction, String RelatedControl, Dalratra.Classes.ControlType Tp)
		{
			if ((TempPrintValues == null)) TempPrintValues = new List<ThreeStringsAndType>();
			ThreeStringsAndType t = new ThreeStringsAndType();
			t.Value1 = Trm;
			// The control type is stored as its integer enum value in Number.
			t.Number = ((int)(Tp));
			t.Value2 = SourceFunction;
			t.Value3 = RelatedControl;
			TempPrintValues.Add(t);
		}
		
		public static  Boolean InPastData;
		public static  Boolean CatchAllErrors;
		public static  Boolean ErrorInLastExecute;
		/// <summary>
		/// When CatchAllErrors is false the exception is rethrown, and nothing is shown while the
		/// connection isn't open. ErrorInLastExecute is read at entry and put back only after the
		/// dialog returns normally.
		/// </summary>
		public static  void ShowError(Exception e, String Stmnt)
		{
			Boolean AutoShowBool = ErrorInLastExecute;
			if ((!CatchAllErrors)) throw e;
			if ((Statics.DataConnection.State != System.Data.ConnectionState.Open))
				return;
			Dalratra.Forms.Tools.FrmErrorShow f = new Dalratra.Forms.Tools.FrmErrorShow();
			// Re-entry guard: a nested call while a dialog is open returns without showing a
			// second dialog.
			if (InShowError) return;
			InShowError = true;
			try {
			f.AddText(ProgramLanguage.Term("Error has appeared"), Color.Red, 12f, HorizontalAlignment.Center);
			f.AddText("Program misspel data :", Color.Black, 10f, HorizontalAlignment.Left);
			f.AddText(Statics.DataConnection.ConnectionString, Color.Black, 8f, HorizontalAlignment.Left);
			f.AddText("Database Data :", Color.Black, 10f, HorizontalAlignment.Left);
			f.AddText(Functions.GetString("CorporationName", DataAccessingType.Corporation), Color.Black, 8f, HorizontalAlignment.Left);
			f.AddText("Qualified Data :", Color.Black, 10f, HorizontalAlignment.Left);
			f.AddText(ProgramProperties.FriendlyName(), Color.Black, 8f, HorizontalAlignment.Left);
			f.AddText("User Data :", Color.Black, 10f, HorizontalAlignment.Left);
			f.AddText(Functions.CString(Launcher.ProgramEntry.MainForm.UserEmail.Text), Color.Black, 8f, HorizontalAlignment.Left);
			f.AddText("Program Version Data :", Color.Black, 10f, HorizontalAlignment.Left);
			f.AddText((ProgramProperties.ProgamName + ("_v" + ProgramProperties.ProgramVersion.ToString("0.00"))), Color.Black, 8f, HorizontalAlignment.Left);
			f.AddText("Database Version Data :", Color.Black, 10f, HorizontalAlignment.Left);
			f.AddText(DatabaseProperties.DatabaseVersion, Color.Black, 8f, HorizontalAlignment.Left);
			f.AddText("Current Query :", Color.Black, 10f, HorizontalAlignment.Left);
			// Shows the local time as year/month/day followed by a 24-hour clock.
			f.AddText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), Color.Black, 8f, HorizontalAlignment.Left);
			// The active form's Tag is shown when there is one, otherwise the emptyGuide field.
			if ((Form.ActiveForm != null)) {
				f.AddText("Current Query :", Color.Black, 10f, HorizontalAlignment.Left);
				f.AddText(Functions.CString(Form.ActiveForm.Tag), Color.Black, 8f, HorizontalAlignment.Left);
			}
			else {
				f.AddText("Unapplicable", Color.Black, 10f, HorizontalAlignment.Left);
				f.AddText(emptyGuide, Color.Black, 8f, HorizontalAlignment.Left);
			}
			f.AddText("Current SQL :", Color.Black, 10f, HorizontalAlignment.Left);
			f.AddText(Stmnt, Color.Black, 8f, HorizontalAlignment.Left);
			f.AddText("Error Message :", Color.Black, 10f, HorizontalAlignment.Left);
			f.AddText(e.Message, Color.Black, 8f, HorizontalAlignment.Left);
			f.AddText(ProgramLanguage.Term("SQL query has excuted successfully, if an error appeared after excution please contact the support team"), Color.Blue, 10f, HorizontalAlignment.Center);
			f.ShowMeAsDialog();
			ErrorInLastExecute = AutoShowBool;
			}
			finally {
				// Runs even if building or showing the dialog throws, so later errors can still be
				// shown.
				InShowError = false;
			}
		}
		private static Boolean isReady;
		public static  Boolean InShowError
        {
            get
            {
                return isReady;
            }
            set
            {
                isReady = value;
            }
        }
		/// <summary>
		/// Set by CopyControls to the caller's list itself, so later changes to that list are seen
		/// here.
		/// </summary>
		public static  List<Control> CoppedControls;
		public static  XtrForm LastOpenedForm;
		public static  void AutoCheckForAPIMissions()
		{
			AutoCheckForAPIMissions(false);
		}
		
		public static  void AutoCheckForAPIMissions(Boolean FullCheck)
		{
			MaualCheckForAPIMissions(FullCheck, false);
		}
		
		public static  void MaualCheckForAPIMissions(Boolean FullCheck, Boolean CheckForAutoStart)
		{
			// An auto-start check stops here when a unified cost price type is set.
			if (((CheckForAutoStart) && (DatabaseProperties.UnifiedCostPrice != PriceType.None))) return;
			// AppIsRunning becomes true when missions are waiting, extra reading is on, or
			// automatic cost recalculation is on; otherwise it is left as it was.
			if (((DatabaseValues.WaintingAPIMissions() > 0) && (Dalratra.Classes.Database.OfflineStaticTools.AppIsRunning != true))) Dalratra.Classes.Database.OfflineStaticTools.AppIsRunning = true; else if ((Dalratra.Classes.Database.OfflineStaticTools.OfflineTools.WithExtraReading == true)) Dalratra.Classes.Database.OfflineStaticTools.AppIsRunning = true; else if ((DatabaseProperties.AutoRecalculateCostPrice == true)) Dalratra.Classes.Database.OfflineStaticTools.AppIsRunning = true;
			// Both AutoCheck overloads pass CheckForAutoStart as false, and the parameterless one
			// also skips the file writes below.
			if ((FullCheck != true)) return;
			String p = (@"C:\XtraData\" + (DatabaseProperties.DatabaseName + @"\ExtraColumns\APIMissions"));
			String query = "";
			Directory.CreateDirectory(p);
			Int32 id = 0;
			TBReader Rd = Functions.GetTBReader("SELECT * FROM APIMissions", DataAccessingType.Database);
			// The break stops after the first row, so at most one folder named "1" is written; an
			// empty table writes none.
			while (Rd.Read())
			{
				id = (id + 1);
				query = (p + @"\" + id.ToString("0"));
				Functions.SetProjectValue(query, "Enabled", "True");
				Functions.SetProjectValue(query, "Command", "RunAPIMissions");
				Functions.SetProjectValue(query, "Password", Functions.GetPass(Statics.DataConnection.DataSource, DatabaseProperties.DatabaseName));
				break;
			}
			p = (@"C:\XtraData\" + DatabaseProperties.DatabaseName + @"\ExtraColumns\GroupPriceTimer");
			String time = Functions.CString(Functions.GetProjectValue(p, "Interval"));
			// Settings are rewritten only when the stored Interval isn't "60", so an existing 60
			// setup is left alone.
			if ((Functions.IsEqualString(time, "60") != true))
			{
				Directory.CreateDirectory(p);
				Functions.SetProjectValue(p, "Interval", "60");
				Functions.SetProjectValue(p, "Command", "RecalculateGroupPrices");
				Functions.SetProjectValue(p, "Password", Functions.GetPass(Statics.DataConnection.DataSource, DatabaseProperties.DatabaseName));
			}
		}
		
		public static  Boolean CanPastControl
		{
			get
			{
				// False both for a null list and for an empty one.
				if ((CoppedControls == null)) return false; else return (CoppedControls.Count > 0);
			}
		}
		/// <summary>
		/// Returns whether a paste is now possible; passing null or an empty list gives false.
		/// </summary>
		public static  Boolean CopyControls(List<Control> Lst)
		{
			CoppedControls = Lst;
			return CanPastControl;
		}
		
		public static  String CardGuideField;
		private static SerialPort ComPort;
		public static  List<Form> TempForm;
		private static String emptyGuide;
		public static void PastFromHTML(XtrForm Frm, HtmlDocument Dc)
		{
			CurrentForm = Frm;
			// The timer and both handlers are set up only once, so repeated calls don't stack Tick
			// handlers.
			if ((PastTimer == null)) {
				PastTimer = new Timer();
				// A 1 ms interval defers the paste until the message loop processes the tick.
				PastTimer.Interval = 1;
				PastTimer.Tick += OnPastTimerTick;
				AfterDataPast += OnPastIdle;
			}
			PastTimer.Enabled = true;
		}
		
		private static void OnPastIdle(Object d, EventArgs o)
		{
		}
		
		private static void OnPastTimerTick(Object d, EventArgs o)
		{
			InPastData = true;
			// The timer is switched off first, so each PastFromHTML call causes one paste.
			PastTimer.Enabled = false;
			// The parsed document is kept in SpHTMLTools.CoppedHtmlDocument and used for this
			// paste.
			SpHTMLTools.CoppedHtmlDocument = SpHTMLTools.GetFromString();
			FromHeadDcumentToData(SpHTMLTools.CoppedHtmlDocument);
			CurrentForm.SetPastData();
			InPastData = false;
		}
		
		private static void FromHeadDcumentToData(HtmlDocument Hd)
		{
			// Only top-level controls are listed here; nested controls are reached through
			// PastIntoControl.
			foreach (Control C in CurrentForm.Controls){
				PastIntoControl(C, Hd);
			}
		}
		
		private static Boolean PastIntoControl(Control CR, HtmlDocument Hd)
		{
			// A control with no element of the same id is skipped together with all of its
			// children.
			HtmlElement XElemnt = Hd.GetElementById(CR.Name);
			if ((XElemnt != null))
			{
				String a = Functions.CString(CR.Tag);
				// A recognised Tag fills the control and returns without visiting its children. A
				// split container walks its two panels instead, and an unrecognised Tag falls
				// through to the child loop below.
				switch (a)
				{
					case "XtrDataString":
						{
							// Text comes from the element's value attribute and is passed through
							// CString.
							CR.Text = Functions.CString(XElemnt.GetAttribute("value"));
							return true;
						}
					case "XtrDataNumber":
						{
							return PastNumber((XtrDataNumber)CR, XElemnt);
						}
					case "XtrDataDate":
						{
							return PastDate((XtrDataDate)CR, XElemnt);
						}
					case "XtrDataCombo":
						{
							return MatchComboEntry((XtrDataCombo)CR, XElemnt);
						}
					case "XtrSearchData":
					case "XtrMainDataSearch":
						{
							CR.Text = Functions.CString(XElemnt.GetAttribute("value"));
							return true;
						}
					case "XtrGridMainData":
					case "XtrSubData":
					case "XtrGridDetailData":
					case "XtrGridSummaryData":
						{
							// Each of the four grid tags is filled the same way, from the matched
							// element.
							XtrGridTools.PastHtmlData((xGrid)CR, XElemnt, true);
							return true;
						}
					case "xSplitCont":
						{
							foreach (Control Ctrl in ((ObdavoSplitContainer)CR).Panel1.Controls){
								PastIntoControl(Ctrl, Hd);
							}
							foreach (Control Ctrl in ((ObdavoSplitContainer)CR).Panel2.Controls){
								PastIntoControl(Ctrl, Hd);
							}
							return true;
						}
				}
				foreach (Control C in CR.Controls){
					PastIntoControl(C, Hd);
				}
				return true;
			}
			return true;
		}
		
		private static Boolean PastDate(XtrDataDate CR, HtmlElement XE)
		{
			// The raw value attribute is handed to the control's own date parsing.
			CR.SetDate(Functions.CString(XE.GetAttribute("value")));
			return true;
		}
		
		private static Boolean PastNumber(XtrDataNumber CR, HtmlElement XE)
		{
			// Auto-numbered controls keep their current value; other controls take the value
			// attribute converted by EnCoding.Val.
			if (CR.AutoNumber != true) CR.Value = EnCoding.Val(XE.GetAttribute("value"));
			return true;
		}
	}
}
