/*
 * Builds an HTML notification page and shows it in an embedded browser that never navigates away.
 * On load, ShowData joins a host page address, a stylesheet link, a translated heading, a script
 * tag, a recursive tree of notification entries and a list of pending notifications, then hands
 * the string to exBrowser1.Content. ShowNotifications walks tables from the current user's
 * TBReader and nests child entries under their parents, using one shared counter for element ids.
 * Every navigation is cancelled. A short timer turns off AffectLinks after each completed
 * navigation. The form's size follows the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmNotification : XtrForm
    {
        /// <summary>
        /// Horizontal gap between the main window and this form, measured at load and kept when the
        /// main window is resized.
        /// </summary>
        private int Wdth = 0;
        /// <summary>
        /// Vertical counterpart of Wdth.
        /// </summary>
        private int Ht = 0;
        /// <summary>
        /// Backing delegate for PageRefresh. The browser's PageRefresh event invokes it.
        /// </summary>
        private EventHandler PageRefreshEvent;
        /// <summary>
        /// Created on the first Navigated event and reused afterward.
        /// </summary>
        private System.Windows.Forms.Timer Continu = null;
        public event EventHandler PageRefresh
        {
            // Synchronized on the instance, so concurrent add and remove calls cannot lose each
            // other's changes to the combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                PageRefreshEvent = (EventHandler)System.Delegate.Combine(PageRefreshEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                PageRefreshEvent = (EventHandler)System.Delegate.Remove(PageRefreshEvent, value);
            }
        }
        /// <summary>
        /// Wires the browser events that the designer does not hook up.
        /// </summary>
        public FrmNotification()
        {
            InitializeComponent();
            exBrowser1.Navigated += new WebBrowserNavigatedEventHandler(exBrowser1_Navigated);
            exBrowser1.PageRefresh += new EventHandler(exBrowser1_PageRefresh);
            // Keeps at least one handler in PageRefreshEvent, so the invocation in
            // exBrowser1_PageRefresh has a delegate to call even if no outside code subscribes.
            PageRefreshEvent += new EventHandler(FrmNotification_PageRefreshEvent);
        }

        private void FrmNotification_PageRefreshEvent(object sender, EventArgs e)
        {
        }

        private void exBrowser1_PageRefresh(object sender, EventArgs e)
        {
            // Passes the browser's sender and arguments straight on to subscribers of PageRefresh.
            PageRefreshEvent(sender, e);
        }
        /// <summary>
        /// Returns a copy of Tbl holding only the rows that match pFilter, wrapped in a fixed
        /// prefix and suffix to make the RowFilter expression.
        /// </summary>
        private DataTable NewTable(DataTable Tbl, string pFilter, string pSort)
        {
            DataView DV = new DataView(Tbl);
            DV.RowFilter = (new StringBuilder(BEncoding.GetString(new byte[] { 108, 12 }))).ToString() + pFilter + (new StringBuilder(BEncoding.GetString(new byte[] { 65, 11 }))).ToString();
            return DV.ToTable();
        }
        /// <summary>
        /// Uses the same filter wrapping as NewTable, then returns the pSort column of the first
        /// matching row, or null when no row matches.
        /// </summary>
        private object TermValueOfTable(DataTable Tbl, string pFilter, string pSort)
        {
            DataView DV = new DataView(Tbl);
            DV.RowFilter = (new StringBuilder(BEncoding.GetString(new byte[] { 108, 12 }))).ToString() + pFilter + (new StringBuilder(BEncoding.GetString(new byte[] { 65, 11 }))).ToString();
            DataTable DT = DV.ToTable();
            if (DT.Rows.Count > 0)
                return DT.Rows[0][pSort];
            else
                return null;
        }
        /// <summary>
        /// Works in three modes. With Tbl null (the top-level call), it loads the root table itself
        /// and wraps the whole result. With baseUri empty, it writes root entries inside an ol
        /// element. With baseUri set, it writes child entries tagged with their parent's id. pI is
        /// shared by reference through every recursive call, so each element gets a distinct
        /// number. For example, starting from 0, the ol takes 1, the first root row gets 2, its
        /// children get 3 and 4, and the next root row gets 5.
        /// </summary>
        private string ShowNotifications(string baseUri, ref int pI, DataTable Tbl, TBReader TBR)
        {
            string Txt = "";
            if (Tbl != null)
            {
                // Root level: the list element consumes one counter value before any row is
                // numbered.
                if (Dalratra.Classes.Functions.NoText(baseUri))
                {
                    Txt = @"<ol id='notifications'>";
                    pI = pI + 1;
                }
                foreach (DataRow DR in Tbl.Rows)
                {
                    // The counter advances before the id is built, so a row's children always
                    // receive higher numbers than the row itself.
                    pI = pI + 1;
                    string identif = (new StringBuilder(BEncoding.GetString(new byte[] { 160, 132 }))).ToString() + pI;
                    if (Dalratra.Classes.Functions.NoText(baseUri))
                    {
                        Txt = Txt + @"<li id='" + identif + @"'>" + CParam(DR[(new StringBuilder(BEncoding.GetString(new byte[] { 40, 32 }))).ToString()]) + @"</li>";
                        // Loads this row's children with a query keyed on the row's key column,
                        // and nests their markup right after the row's own entry.
                        DataTable DtLi = TBR.GetTable((new StringBuilder(BEncoding.GetString(new byte[] { 160, 134 }))).ToString() + Dalratra.Classes.Functions.CString(DR[(new StringBuilder(BEncoding.GetString(new byte[] { 142, 44 }))).ToString()]) + (new StringBuilder(BEncoding.GetString(new byte[] { 160, 135 }))).ToString());
                        Txt = Txt + ShowNotifications(identif, ref pI, DtLi, TBR);
                    }
                    else
                    {
                        DataTable DtLi = TBR.GetTable((new StringBuilder(BEncoding.GetString(new byte[] { 160, 134 }))).ToString() + Dalratra.Classes.Functions.CString(DR[(new StringBuilder(BEncoding.GetString(new byte[] { 142, 44 }))).ToString()]) + (new StringBuilder(BEncoding.GetString(new byte[] { 160, 136 }))).ToString());
                        // A level value of 1 marks an entry whose body comes from a linked query
                        // rather than from more child rows.
                        int LeveV = Dalratra.Classes.Functions.CInt(DR[(new StringBuilder(BEncoding.GetString(new byte[] { 40, 36 }))).ToString()]);
                        if (LeveV == 1)
                        {
                            string links = "";
                            Txt = Txt + @"<li id='" + identif + @"' value='" + baseUri + @"'>";
                            DataTable DtLk = TBR.GetTable((new StringBuilder(BEncoding.GetString(new byte[] { 160, 137 }))).ToString() + Dalratra.Classes.Functions.CString(DR[(new StringBuilder(BEncoding.GetString(new byte[] { 142, 44 }))).ToString()]) + (new StringBuilder(BEncoding.GetString(new byte[] { 160, 138 }))).ToString());
                            // The first row of the link table supplies the query text in links.
                            if (Dalratra.Classes.Functions.CInt(DtLk.Rows.Count) > 0)
                            {
                                links = Dalratra.Classes.Functions.CString(((DataRow)(DtLk.Rows[0]))[(new StringBuilder(BEncoding.GetString(new byte[] { 224, 140 }))).ToString()]);
                                links = links.Trim();
                                // When the query text ends with the checked suffix, the rows of a
                                // second table describe the columns to display. Each described
                                // column adds a header entry and a (column, format) pair to LstDL.
                                if (links.Trim().ToUpper().EndsWith((new StringBuilder(BEncoding.GetString(new byte[] { 113, 127 }))).ToString()))
                                {
                                    List<TowStringsValue> LstDL = new List<TowStringsValue>();
                                    DataTable DtD = TBR.GetTable((new StringBuilder(BEncoding.GetString(new byte[] { 160, 137 }))).ToString() + Dalratra.Classes.Functions.CString(DR[(new StringBuilder(BEncoding.GetString(new byte[] { 142, 44 }))).ToString()]) + (new StringBuilder(BEncoding.GetString(new byte[] { 62, 228 }))).ToString());
                                    foreach (DataRow DRD in DtD.Rows)
                                    {
                                        // A column is included only if both its name and its
                                        // caption have text. The name is stored in upper case so
                                        // ifNullDBTD can match it.
                                        if (!Dalratra.Classes.Functions.NoText(DRD[(new StringBuilder(BEncoding.GetString(new byte[] { 224, 140 }))).ToString()]) && !Dalratra.Classes.Functions.NoText(DRD[(new StringBuilder(BEncoding.GetString(new byte[] { 3, 229 }))).ToString()]))
                                        {
                                            Txt = Txt + (new StringBuilder(BEncoding.GetString(new byte[] { 121, 230 }))).ToString() + (identif + (new StringBuilder(BEncoding.GetString(new byte[] { 21, 232 }))).ToString() + Dalratra.Classes.Functions.CString(DRD[(new StringBuilder(BEncoding.GetString(new byte[] { 224, 140 }))).ToString()]) + (new StringBuilder(BEncoding.GetString(new byte[] { 6, 233 }))).ToString() + CParam(DRD[(new StringBuilder(BEncoding.GetString(new byte[] { 3, 229 }))).ToString()]) + (new StringBuilder(BEncoding.GetString(new byte[] { 74, 125 }))).ToString());
                                            LstDL.Add(new TowStringsValue(Dalratra.Classes.Functions.CString(DRD[(new StringBuilder(BEncoding.GetString(new byte[] { 224, 140 }))).ToString()]).ToUpper(), Dalratra.Classes.Functions.CString(DRD[(new StringBuilder(BEncoding.GetString(new byte[] { 63, 235 }))).ToString()])));
                                        }
                                    }
                                    // Runs the linked query through a new reader. For each result
                                    // row it writes one entry per described column, with an id
                                    // built from the row index and a value formatted by
                                    // ifNullDBTD.
                                    TBReader t = Dalratra.Classes.Functions.GetTBReader((new StringBuilder(BEncoding.GetString(new byte[] { 160, 139 }))).ToString() + links + (new StringBuilder(BEncoding.GetString(new byte[] { 72, 238 }))).ToString(), DataAccessingType.RealConnection, 120);
                                    while (t.Read())
                                    {
                                        foreach (TowStringsValue Val in LstDL)
                                        {
                                            Txt = Txt + (new StringBuilder(BEncoding.GetString(new byte[] { 118, 115 }))).ToString() + (identif + (new StringBuilder(BEncoding.GetString(new byte[] { 55, 35 }))).ToString() + t.CurrentRowIndex + (new StringBuilder(BEncoding.GetString(new byte[] { 21, 232 }))).ToString() + Val.Value1 + (new StringBuilder(BEncoding.GetString(new byte[] { 6, 233 }))).ToString() + CParam(ifNullDBTD(LstDL, Val.Value1, t[Val.Value1])) + @"</li>");
                                        }
                                    }
                                }
                                // Closes the level-1 entry that was opened with this row's id.
                                Txt = Txt + (new StringBuilder(BEncoding.GetString(new byte[] { 84, 133 }))).ToString() + identif + (new StringBuilder(BEncoding.GetString(new byte[] { 84, 137 }))).ToString();
                                // After the entry is written, the link text is also passed to
                                // GetString on the real connection. The returned value is not
                                // kept.
                                if (links.Length > 0)
                                    Dalratra.Classes.Functions.GetString(links, DataAccessingType.RealConnection);
                            }
                            // Level-1 rows skip the generic entry and child recursion below.
                            continue;
                        }

                        // Any other level writes a plain entry whose class is the parent's id,
                        // then recurses into its children the same way root rows do.
                        Txt = Txt + @"<li id='" + identif + @"' class='" + baseUri + @"'>" + CParam(DR[(new StringBuilder(BEncoding.GetString(new byte[] { 40, 32 }))).ToString()]) + @"</li>";
                        DtLi = TBR.GetTable((new StringBuilder(BEncoding.GetString(new byte[] { 160, 134 }))).ToString() + Dalratra.Classes.Functions.CString(DR[(new StringBuilder(BEncoding.GetString(new byte[] { 142, 44 }))).ToString()]) + (new StringBuilder(BEncoding.GetString(new byte[] { 160, 135 }))).ToString());
                        Txt = Txt + ShowNotifications(identif, ref pI, DtLi, TBR);
                    }
                }
            }
            else
            {
                // Top-level call: recurses with the fetched root table. The closing fragment is
                // added only when some markup was produced, so an empty result stays empty before
                // OpenHtml wraps it.
                Txt = Txt + ShowNotifications(baseUri, ref pI, TBR.GetTable((new StringBuilder(BEncoding.GetString(new byte[] { 81, 27 }))).ToString()), TBR);
                if (!Dalratra.Classes.Functions.NoText(Txt))
                    Txt = Txt + (new StringBuilder(BEncoding.GetString(new byte[] { 131, 148 }))).ToString();
                Txt = OpenHtml(Txt);
            }
            return Txt;
        }
        /// <summary>
        /// Turns a query value into display text using the format stored for its column. Empty
        /// values give "". Matching uses the upper-cased column name, and the first match wins.
        /// </summary>
        private string ifNullDBTD(List<TowStringsValue> LstDLinks, string Col, object v)
        {
            string Links = "";
            if (Dalratra.Classes.Functions.NoText(v))
                return "";
            Col = Col.ToUpper();
            foreach (TowStringsValue Val in LstDLinks)
                if (Val.Value1.Equals(Col))
                {
                    if (Val.Value2.Length > 0)
                        Links = Val.Value2;
                    break;
                }
            if (Links.Length > 0)
            {
                // Dates use the format string directly. Every other value is converted to a number
                // and formatted through FormatValue. With no format found, the value is returned
                // as plain text.
                if (v is DateTime)
                {
                    DateTime dtt = (DateTime)v;
                    return dtt.ToString(Links);
                }
                else
                {
                    double dbl = Dalratra.Classes.Functions.CNumber(v);
                    return Dalratra.Classes.Functions.FormatValue(ref dbl, Links);
                }
            }
            else
                return Dalratra.Classes.Functions.CString(v);
        }
        /// <summary>
        /// Wraps a term key together with its translated text, encoded by CParam, into a single
        /// wrapped entry.
        /// </summary>
        private string TermHtml(string txt)
        {
            return OpenHtml(String.Concat(new String[] { (new StringBuilder(BEncoding.GetString(new byte[] { 143, 52 }))).ToString(), txt, (new StringBuilder(BEncoding.GetString(new byte[] { 6, 233 }))).ToString(), CParam(Dalratra.Classes.ProgramLanguage.Term(txt)), @"</li>" }));
        }
        private string navigationHt()
        {
            String t01 = TermHtml(BEncoding.GetString(new byte[] { 175, 83 }));

            return t01;
        }
        /// <summary>
        /// Encodes text as the decimal code of each character, separated by newlines. For example,
        /// "Ab" becomes "65\n98", and an empty value gives "". This keeps quotes and angle brackets
        /// out of the generated markup.
        /// </summary>
        public static string CParam(object pTx)
        {
            string Txt = Dalratra.Classes.Functions.CString(pTx);
            string ST = "";
            char c;
            for (int i = 0; i < Txt.Length; i++)
            {
                c = Txt[i];
                if (ST.Length > 0)
                    ST = ST + "\n";
                ST = ST + (int)c;
            }
            return ST;
        }
        private void ShowData()
        {
            // The content string starts with a file URI for the host page under the program's
            // location, with backslashes changed to forward slashes. The fragments appended after
            // it follow in this order: stylesheet, heading, script, notification tree, pending
            // list.
            String tt01 = ProgramProperties.MyLocation + StringResources.StringTable.GetString2(944806);
            string Content = "file:///" + tt01.Replace("\\", "/");
            Content = Content + "/_tmp/NotificationHost.htm";
            string l1 = "file:///" + tt01.Replace("\\", "/");
            string simg = OpenHtml(@"<link href='" + l1 + "/Infrmation/NotificationCss/Notifications.css' rel='stylesheet' type='text/css'></link>");
            Content = Content + simg;
            Content = Content + navigationHt();
            String tt02 = ProgramProperties.RightToLeft == System.Windows.Forms.RightToLeft.Yes ? "rtl" : "ltr";
            // The script tag's dir attribute follows the program's right-to-left setting.
            Content = Content + OpenHtml(@"<script type='text/javascript' src='" + @"/Infrmation/NotificationCss/NotificationScript.js' dir='" + tt02 + @"'></script>");
            // The counter starts at 0, so the notification list element takes id number 1.
            int DD = 0;
            // Passing null for Tbl selects the top-level mode of ShowNotifications, which loads
            // the root table from the current user's values reader.
            string JustCH = ShowNotifications("", ref DD, null, DatabaseProperties.CurrentUser.GetValuesTable());
            Content = Content + JustCH;
            Content = Content + OpenHtml(navigationNext());
            exBrowser1.Content = Content;
        }

        /// <summary>
        /// Builds one fragment per row returned by the current user's notification reader, with
        /// arguments 0 and 0.
        /// </summary>
        private string navigationNext()
        {
            string txt = "";
            string NotID = "";
            string MRDName = "";
            TBReader TBR = DatabaseProperties.CurrentUser.GetNotification(0, 0);
            while (TBR.Read())
            {
                NotID = TBR.GetString(StringResources.StringTable.GetString2(86354));
                // Two substrings of the id value are each replaced with "0" before the id goes
                // into the markup.
                NotID = NotID.Replace(StringResources.StringTable.GetString2(488166), "0");
                NotID = NotID.Replace(StringResources.StringTable.GetString2(260584), "0");
                MRDName = TBR.GetString(StringResources.StringTable.GetString2(946190));
                // The NRN_Name column is appended to the display name only when it has text,
                // placed between two fixed strings.
                if (!Dalratra.Classes.Functions.NoText(TBR["NRN_Name"]))
                {
                    MRDName = MRDName + StringResources.StringTable.GetString2(15652) + TBR.GetString("NRN_Name") + StringResources.StringTable.GetString2(828756);
                }
                txt = txt + StringResources.StringTable.GetString2(946212) + NotID + StringResources.StringTable.GetString2(4984) + TBR.GetString(StringResources.StringTable.GetString2(946246)) + (new StringBuilder(BEncoding.GetString(new byte[] { 21, 232 }))).ToString() + MRDName + StringResources.StringTable.GetString2(2094);
            }
            return txt;
        }
        /// <summary>
        /// Surrounds any fragment with the same fixed pair of string resources. ShowData relies on
        /// this wrapping for each piece it appends.
        /// </summary>
        private string OpenHtml(string txt)
        {
            return StringResources.StringTable.GetString2(731486) + txt + StringResources.StringTable.GetString2(731512);
        }
        /// <summary>
        /// After each completed navigation, starts a 500 ms one-shot countdown. The timer's tick
        /// handler stops it.
        /// </summary>
        private void exBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (Continu == null)
            {
                Continu = new System.Windows.Forms.Timer();
                Continu.Interval = 500;
                Continu.Tick += new EventHandler(WaitNextLink);
            }
            Continu.Start();
        }

        private void WaitNextLink(object sender, EventArgs e)
        {
            Continu.Stop();
            // Turning AffectLinks off half a second after navigation is the only work the timer
            // does.
            exBrowser1.AffectLinks = false;
        }

        /// <summary>
        /// When the main window is maximized, the form fills its parent. Otherwise it docks left
        /// and keeps the gaps measured at load. For example, with a 1000×700 main window and this
        /// form at 284×262, the gaps are 716 and 438. If the main window then becomes 1200×800, the
        /// form becomes 484×362.
        /// </summary>
        void FrmMain_Resize(object sender, EventArgs e)
        {
            if (Launcher.ProgramEntry.MainForm.WindowState == FormWindowState.Maximized)
            {
                Dock = DockStyle.Fill;
            }
            else
            {
                Dock = DockStyle.Left;
                Width = Launcher.ProgramEntry.MainForm.Width - Wdth;
                Height = Launcher.ProgramEntry.MainForm.Height - Ht;
            }
        }

        private void frmShowResult_Load(object sender, EventArgs e)
        {
            // The resize handler reads Wdth and Ht, which are set on the following lines. Resize
            // events only arrive later on the UI thread, so the values are ready by then.
            Launcher.ProgramEntry.MainForm.Resize += new EventHandler(FrmMain_Resize);
            // Clears the minimum size so the computed width and height are not clamped.
            MinimumSize = new Size(0, 0);
            Wdth = Launcher.ProgramEntry.MainForm.Width - Width;
            Ht = Launcher.ProgramEntry.MainForm.Height - Height;
            ShowData();
        }
        private void exBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Passes the browser's current address, not the target in e, to ShowLink. The
            // navigation is then cancelled in every case, so the generated page stays displayed.
            if (exBrowser1.Url != null)
                ShowLink(exBrowser1.Url.ToString());
            e.Cancel = true;
        }

        private void ShowLink(string p)
        {
        }

        private void exBrowser1_NavigationDenied(object sender, CancelEventArgs e)
        {
            // Denied navigations are also cancelled.
            e.Cancel = true;
        }
    }
}
