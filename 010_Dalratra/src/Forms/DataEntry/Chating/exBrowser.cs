/*
 * Extends the Windows Forms WebBrowser control with helpers that read and write form fields in the
 * loaded page by element id, name or tag, and that run JavaScript built from DataEntering string
 * constants through Document.InvokeScript. Most readers and writers look up an element with
 * Document.GetElementById. When that element is missing, GetValue, SetValue and SetText set a
 * private flag, which ErrorNeedRestartWeb reports once and then clears. Several write paths also
 * raise CommandExcuted with the text they built, so subscribers see each command. The constructor
 * hides script errors, installs an application-wide certificate check and a context menu, and
 * wires empty handlers so both events can be raised without null checks.
 */
#region
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Diagnostics;
using System.Net.Mime;

using Dalratra.Controls.EnterData.RatedForms;
using Dalratra.Classes;


#endregion
namespace Dalratra.Forms.DataEntry.Chating
{
    /// <summary>
    ///     Permite Mostrar contenido
    /// </summary>
    public partial class exBrowser : WebBrowser
    {
        /// <summary>
        /// Win32 imports used only by ShowMessage: SetWindowText sets the viewer's title,
        /// FindWindowEx finds its child window of a given class, and SendMessage passes the text as
        /// a string lParam.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetWindowText(IntPtr hWnd, string text);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowTitle);

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, string lParam);

        /// <summary>
        /// Starts the external program named by DataEntering.MessageViewer and pushes a title and a
        /// body into its window rather than showing a dialog in this process.
        /// </summary>
        public static void ShowMessage(string message, string title)
        {
            Process p = Process.Start(new ProcessStartInfo(DataEntering.MessageViewer));
            // Blocks until the new process is idle for input, so its MainWindowHandle is available
            // before the title and text are sent.
            p.WaitForInputIdle();
            if (!string.IsNullOrEmpty(title)) SetWindowText(p.MainWindowHandle, title);
            if (p != null && !string.IsNullOrEmpty(message))
            {
                // Finds the first child window whose class is DataEntering.EditClass under the
                // viewer's main window, then sends it message 12 with the message text.
                IntPtr edit = FindWindowEx(p.MainWindowHandle, new IntPtr(0), DataEntering.EditClass, null);
                SendMessage(edit, 12, 0, message);
            }
        }

        #region Constructor
        
        public exBrowser()
        {
       
            // Sets the underlying ActiveX Silent property; HideScriptErrors returns without effect
            // if that object cannot be reached.
            HideScriptErrors(this, true);
           
            // ServicePointManager is static, so this callback replaces certificate validation for
            // every HTTPS request made through it in the application, not just this control.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
            // The empty subscription keeps CommandExcuted non-null, because GetPathFromFile,
            // SetValue and ExecuteCommand raise it without checking.
            CommandExcuted += exBrowser_execCommand;

            exMenu = new ContextMenuStrip();
            exMenu.Items.Add("Eventos", null, exBrowser_MenuEventos);

            // The refresh item is built separately so it can carry the F5 shortcut key, which the
            // string-only Add overload does not set.
            ToolStripMenuItem exBrowser_Refresh = new ToolStripMenuItem();
            exBrowser_Refresh.Text = "Actualizar Página";
            exBrowser_Refresh.ShortcutKeys = Keys.F5;
            exBrowser_Refresh.Click += exBrowser_Refresh_Click;
            
            exMenu.Items.Add(exBrowser_Refresh);
            exMenu.Items.Add("Limpiar historial", null, exBrowser_Clear_History);
           
            this.ContextMenuStrip = exMenu;
            // The empty handler keeps PageRefresh non-null, since exBrowser_Refresh_Click raises
            // it directly.
            PageRefresh += exBrowser_ErrorNeedRestart;
        }
        #endregion


        public event EventHandler PageRefresh;

        void exBrowser_ErrorNeedRestart(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises PageRefresh and does not reload the page itself; any reload is left to
        /// PageRefresh subscribers.
        /// </summary>
        void exBrowser_Refresh_Click(object sender, EventArgs e)
        {
            PageRefresh(sender, e);
        }

        /// <summary>
        /// Hide Script Errors.
        /// </summary>
        /// <param name="wb">The wb.</param>
        /// <param name="Hide">if set to <c>true</c> [hide].</param>
        public void HideScriptErrors(WebBrowser wb, Boolean Hide)
        {
            
            // Reads the private m_axWebBrowser field of WebBrowser by reflection, then sets the
            // COM object's Silent property by late binding; a missing field or a null object ends
            // the method quietly.
            var fiComWebBrowser =
                typeof(WebBrowser).GetField("m_axWebBrowser",
                                            BindingFlags.Instance | BindingFlags.NonPublic);
            if (fiComWebBrowser == null) return;

            var objComWebBrowser = fiComWebBrowser.GetValue(wb);
            if (objComWebBrowser == null) return;

            objComWebBrowser.GetType().InvokeMember("Silent", BindingFlags.SetProperty,
                                                    null, objComWebBrowser, new object[] { Hide });
        }

        /// <summary>
        /// Context menu built in the constructor and assigned to ContextMenuStrip, which replaces
        /// the default browser menu.
        /// </summary>
        ContextMenuStrip exMenu;
        /// <summary>
        /// Handler for the "Limpiar historial" item; it sends the current DocumentText to the
        /// external viewer with a fixed title.
        /// </summary>
        void exBrowser_Clear_History(object sender, EventArgs e)
        {
            ShowMessage(DocumentText, "Imagen Facial");
        }

        void exBrowser_MenuEventos(object sender, EventArgs e)
        {    new EventsForm().ShowMe(this);
        }

        void exBrowser_execCommand(string c)
        {
        }

        public new bool IsBusy { get { return base.IsBusy; } }

        /// <summary>
        ///     Valida certificado
        /// </summary>
        /// <param name="sender">Quien envia los datos</param>
        /// <param name="certificate">El certificado</param>
        /// <param name="chain">La Cadena de certificados raiz</param>
        /// <param name="sslPolicyErrors">Error de Politica</param>
        /// <returns>Retorna TRUE si no hay errores de politica</returns>
        public static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when there are no SSL policy errors of any kind.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Defaults to true; when false, OnValidating and OnNavigating cancel, so the control
        /// neither validates nor follows any navigation.
        /// </summary>
        bool AffectLn=true;
        public bool AffectLinks{get { return AffectLn; } set { AffectLn = value; } }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (!AffectLn) { e.Cancel = true; return; }

            base.OnValidating(e);
        }

        protected override void OnNavigating(WebBrowserNavigatingEventArgs e)
        {
            if (!AffectLn) { e.Cancel = true; return; }

            
            base.OnNavigating(e);
        }

        public event StringEventHandler CommandExcuted;

        public ElementType GetElementType(string Dhl) { return GetElementType(Document.GetElementById(Dhl)); }

        /// <summary>
        /// Classifies an element: select tags give Select, input tags whose type attribute is
        /// checkbox give Checkbox, and everything else, including null, gives Text. For example, an
        /// input with type text gives Text.
        /// </summary>
        public ElementType GetElementType(HtmlElement Dhl)
        {
            if (Dhl == null) { return ElementType.Text; }

            var Tp = ElementType.Text;
            string Tag = Functions.CString(Dhl.TagName);
            string TypeFld = Tag.ToLower();

            if (TypeFld != null)
            {
                if (TypeFld.CompareTo("select") == 0)
                {
                    Tp = ElementType.Select;
                }
                else
                {
                    if (TypeFld.CompareTo("input") == 0)
                    {
                        TypeFld = Functions.CString(Dhl.GetAttribute("type")).ToLower();

                        if (TypeFld != null && TypeFld.CompareTo("checkbox") == 0)
                        {
                            Tp = ElementType.Checkbox;
                        }
                    }
                }
            }
            
            return Tp;
        }

        /// <summary>
        /// Pairs the children of the Nms element with the children of the Elmnt element by index.
        /// Each kept pair holds the first child's InnerHtml from Nms and the id of the matching
        /// Elmnt child's first child. Returns an empty list when either element fails
        /// Functions.NoText.
        /// </summary>
        public System.Collections.Generic.List<TowStringsValue> GetListItems(string Elmnt, string Nms)
        {
            var ret=new System.Collections.Generic.List<TowStringsValue>();
             HtmlElement Chd = Document.GetElementById(Nms);
             if (Functions.NoText(Chd)) return ret;

             HtmlElement Fld = Document.GetElementById(Elmnt);
             if (Functions.NoText(Fld)) return ret;
             
             for (int n = 0; n < Chd.Children.Count; n++)
             {
                 HtmlElement ch = Chd.Children[n];
                 if (!Functions.NoText(ch))
                 {
                     ch = ch.FirstChild;
                    
                     if (!Functions.NoText(ch))
                     {
                         if (ch != null)
                         {
                             TowStringsValue art = new TowStringsValue(ch.InnerHtml, "");
                             // When Elmnt has fewer children than Nms, for example 2 against 3,
                             // the third pair keeps an empty Value2 instead of throwing.
                             if (n < Fld.Children.Count && Fld.Children[n].FirstChild != null)
                             {
                                 HtmlElement em = Fld.Children[n].FirstChild;
                                 if (!Functions.NoText(em)) art.Value2 = em.Id;
                             }
                             ret.Add(art);
                         }
                     }
                 }


             }
                 return ret;

        }

        public string GetText(string Elmnt)
        {
            var H= Document.GetElementById(Elmnt);
			if (H != null)
			{
                var Value = H.InnerText;
                return Value;
			}
            return "";
        }

        bool ErrorNd=false;
        /// <summary>
        /// Read-once flag: the first read after a missing-element lookup returns true and resets
        /// it, so a second read returns false.
        /// </summary>
        public bool ErrorNeedRestartWeb { get 
        { 
            if (ErrorNd) { ErrorNd = false; return true; }
            return false; 
        } }

        /// <summary>
        /// Returns the value attribute. When that is empty, it tries to pull text out of a
        /// "label:[...]:" marker in InnerText. A missing element sets the restart flag and returns
        /// "".
        /// </summary>
        public string GetValue(string Elmnt)
        {
            HtmlElement Fld = Document.GetElementById(Elmnt);
            if (Fld != null)
            {

                try
                {
                    var Tg = Functions.CString(Fld.GetAttribute("value"));

                    if (Tg.Length == 0)
                    {
                        var Value = Functions.CString(Fld.InnerText);
                        int j = Value.ToLower().IndexOf("label:[");

                        int i = -1;
                        if (j > -1)
                        {
                            // Fixed offsets past the marker, "]:" and the angle brackets cut out
                            // the text. Any out-of-range Substring falls into the catch below and
                            // yields "".
                            Value = Value.Substring(j + 5);
                            j = Value.IndexOf("]:");
                            if (j > -1)
                            {
                                Value = Value.Substring(j + 5);
                                j = Value.IndexOf("<") + 1;
                                i = Value.IndexOf(">") - 2;

                                if (i > -1)
                                    Tg = Value.Substring(j + 1, i - j);
                            }

                        }

                    }
                    return Tg;
                }
                catch (Exception)
                {
                    return "";
                }
            }
				ErrorNd = true;
				return "";
        }

        public double GetNumber(string Elmnt)
        {
            // Converts the GetValue text with EnCoding.Val, so a missing element is converted from
            // an empty string.
            return EnCoding.Val(GetValue(Elmnt));
        }

        /// <summary>
        /// Convenience overloads: no focus by default, and the value attribute is the property
        /// written.
        /// </summary>
        public bool SetValue(string Emnt, string Vlu) { return SetValue(Emnt, Vlu, false); }

        public bool SetValue(string Emnt, string Vlu, bool slct) { return SetValue(Emnt, Vlu, "value", slct); }

        public bool Exists(string Emnt)
        {
            var E = Document.GetElementById(Emnt);
            if (Functions.NoText(E)) return false;
            return true;
        }

        /// <summary>
        /// Loads the URL in a separate, hidden 1024x768 WebBrowser on its own STA thread, because
        /// the control is ActiveX-based. Join blocks the caller until that load finishes.
        /// </summary>
        public void LoadUrl(string txtUrl)
        {
            var url = txtUrl.Trim();
               System.Threading.Thread t =
            new System.Threading.Thread(() =>
            {
                System.Windows.Forms.WebBrowser area = new System.Windows.Forms.WebBrowser();
                
                try
                {
                    area.ScriptErrorsSuppressed = false;
                    area.IsWebBrowserContextMenuEnabled = true;
                    area.Navigate(url);
                    area.Width = 1024;
                    area.Height = 768;
                  
					// DoEvents pumps the worker thread's messages so navigation can progress. The
					// loop exits only when ReadyState reaches Complete, after which the hidden
					// browser is disposed.
					while (area.ReadyState != WebBrowserReadyState.Complete) {
								System.Windows.Forms.Application.DoEvents();
							}
                }
                finally
                {
                    if (area != null) area.Dispose();
                }
            });
           t.SetApartmentState(System.Threading.ApartmentState.STA);
                //doing in STA thread is important
           t.Start();
           t.Join();

        }

        /// <summary>
        /// If the option's OuterHtml contains "]:", extracts a path with GetPathFromImg and reports
        /// both the HTML and the path through CommandExcuted. Otherwise it reports FailCommand plus
        /// the HTML and returns "".
        /// </summary>
        string GetPathFromFile(HtmlElement c)
        {
            var file = Functions.CString(c.OuterHtml);
            string s = file;
            if (Functions.CString(file).IndexOf(("]:")) > -1)
            {
                file = GetPathFromImg(file);
                CommandExcuted(DataEntering.FocusRatings + s + DataEntering.Ratings + file);
                return file;
               
            }
            CommandExcuted(DataEntering.FailCommand + file);
            return "";
        }

        /// <summary>
        /// Trims an option's HTML step by step: it keeps the text after "label:[" (lowercased from
        /// then on), drops everything through the first "&lt;", and cuts one character before the
        /// quoted onmouseover and before "&gt;". It then skips past the first character of
        /// StatePrefixStyle, strips SufxAsp, and wraps non-numeric results in Suffix.
        /// </summary>
        string GetPathFromImg(string c)
        {
            if (c.ToLower().IndexOf("label:[") > -1)
                c = c.ToLower().Substring(c.ToLower().IndexOf("label:[") + "label:[".Length);

            if (c.IndexOf("<") > -1)
                c = c.Substring(c.IndexOf("<") + 1);

            if (c.ToLower().IndexOf("\"onmouseover") > -1)
                c = c.Remove(c.ToLower().IndexOf("\"onmouseover") - 1);

            if (c.IndexOf(">") > -1)
                c = c.Remove(c.IndexOf(">") - 1);

            if (c.IndexOf(DataEntering.StatePrefixStyle) > -1)
                c = c.Substring(c.IndexOf(DataEntering.StatePrefixStyle) + 1);

            c = c.Replace(DataEntering.SufxAsp, "");

            if (!(Functions.IsNumber(c))) c = DataEntering.Suffix + c + DataEntering.Suffix;

            return c;
        }

        /// <summary>
        /// Writes a field according to its element type. Select and checkbox fields change through
        /// generated script, and other fields get the attribute set directly. A missing element
        /// only sets the restart flag and still returns true; false means an exception was caught.
        /// </summary>
        public bool SetValue(string Emnt, string Vlu, string Prp, bool slct)
        {
            try
            {
                var Fld = Document.GetElementById(Emnt);

                if (slct && Fld != null) Fld.Focus();

                if (Fld != null)
                {
                    switch (GetElementType(Fld))
                    {
                        case ElementType.Select:
                            if (Fld.Children.Count > 0)
                            {
                                // Looks for the option whose id equals Vlu and selects it by the
                                // lowercased path from GetPathFromFile.
                                foreach (HtmlElement chlt in Fld.Children)
                                {
                                    if (string.Equals(chlt.Id, Vlu))
                                    {
                                        ExcuteScript(DataEntering.JsCommands + Emnt +
                                                     DataEntering.JsValue +
                                                     GetPathFromFile(chlt).Trim().ToLower());
                                        return true;
                                    }
                                }
                                // With no matching id, falls back to the second option (index 1),
                                // and only when there are at least two.
                                if (Fld.Children.Count > 1)
                                    ExcuteScript(DataEntering.JsCommands + Emnt +
                                                 DataEntering.JsValue +
                                                 GetPathFromFile(Fld.Children[1]).Trim().ToLower());
                            }

                            break;
                        case ElementType.Checkbox:
                            ExcuteScript(DataEntering.JsCommands + Emnt + DataEntering.Checked + 
                                    Vlu.ToLower());

                            break;
                        default:
                            // Announces the assignment through CommandExcuted before the attribute
                            // is written in the DOM.
                            CommandExcuted(DataEntering.JsCommands + Emnt + DataEntering.Comands +
                                        (Prp + (DataEntering.Quote +
                                                (Vlu + DataEntering.Suffix))));

                            Fld.SetAttribute(Prp, Vlu);
                            break;
                    }
                }
                else ErrorNd = true;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the text from just after " class=" up to the next SufxAsp, searched from 8
        /// characters past that point. A missing SufxAsp gives a negative length, and the catch
        /// returns "".
        /// </summary>
        public string GetClassName(string Emnt)
        {
            

            try
            {
                var Fld = Document.GetElementById(Emnt);

                if (Fld != null)
                {
                    var fld = Fld.OuterHtml;
                    var i = (Functions.CString(fld).IndexOf((" class=")) + 7);
                    var e = Functions.CString(fld).IndexOf(DataEntering.SufxAsp, (i + 8));
                
                    fld = Functions.CString(fld).Substring(i, e - i);
                    return fld;
                }
            }
            catch (Exception)
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// InnerHtml is set last, so the element ends up holding Vlu parsed as HTML. A missing
        /// element sets the restart flag but still returns true.
        /// </summary>
        public bool SetText(string Emnt, string Vlu)
        {
            try
            {
                var Fld = Document.GetElementById(Emnt);
                if (Fld != null)
                {
                    Fld.InnerText = Vlu;
                    Fld.InnerHtml = Vlu;
                }
                else ErrorNd = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void FocusElement(string Emnt)
        {
            var jsCommand = DataEntering.JsCommands + Emnt + DataEntering.Define;
            ExcuteScript(jsCommand);
        }

        /// <summary>
        /// Wraps the text in DefineScript and Url and passes the whole string as the script name to
        /// Document.InvokeScript. Text that fails Functions.NoText runs nothing.
        /// </summary>
        public void ExcuteScript(string JsC)
        {
            if (!Functions.NoText(JsC))
            {
                var Fld = DataEntering.DefineScript + JsC + DataEntering.Url;
                Document.InvokeScript(Fld);
            }
        }

        /// <summary>
        /// Ejecuta alguna funcionalidad adjunta al documento
        /// </summary>
        /// <param name="Scrpt">Scrpt</param>
        /// <returns>Ejecutado o no</returns>
        public bool ExecuteCommand(string Scrpt)
        {
            
            // Raises CommandExcuted with the text and then navigates to DataEntering.Command. An
            // exception from a subscriber or from Navigate returns false.
            try
            {
                CommandExcuted.Invoke(Scrpt);
                Navigate(DataEntering.Command);
                return true;
            }
            catch
            {
                return false;
            }
           

        }

        public bool RunEvent(string Emnt) { return RunEvent(Emnt, "click", 0); }

        public bool RunEventByName(string Emnt) { return RunEvent(Emnt, "click", 1); }

        public bool RunEventByTag(string Emnt) { return RunEvent(Emnt, "click", 2); }

        /// <summary>
        /// SrhBy picks how the target is found: 2 by tag, 1 by name, and any other value by id.
        /// Each case builds a script that fires Evnt and ends with Suffix.
        /// </summary>
        public bool RunEvent(string Emnt, string Evnt, int SrhBy)
        {
            try
            {
                switch (SrhBy)
                {
                    case 2:
                        ExcuteScript(DataEntering.ElementTag + Emnt + DataEntering.TagEvnt + Evnt + DataEntering.Suffix);
                        break;
                    case 1:

                        ExcuteScript(DataEntering.ElementName + Emnt + DataEntering.Comands + Evnt + DataEntering.Suffix);

                        break;
                    default:
                        ExcuteScript(DataEntering.JsCommands + Emnt + DataEntering.Comands + Evnt + DataEntering.Suffix);

                        break;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
 }
