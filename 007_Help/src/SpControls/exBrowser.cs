/*
 * A WebBrowser control that reads and writes page elements by id and runs script by navigating to
 * javascript: URLs. Script text is reported through CommandExcuted before it runs. GetValue,
 * SetValue and SetText do not fail on an unknown id; instead they set _rst, which
 * ErrorNeedRestartWeb reports once. New-window requests are either loaded into this control or
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Help.Classes;

namespace Help.SpControls
{
    public class exBrowser : WebBrowser
    {
        private ContextMenuStrip Ctx;
        public event StringEventHandler CommandExcuted;
        public event StringEventHandler LinkClicked;
        public ElementType GetElementType(string Dhl)
        {
            return GetElementType(Document.GetElementById(Dhl));
        }
        /// <summary>
        /// Only a select tag or an input whose type is checkbox is recognised; every other element,
        /// including a null one, is treated as Text, and Date is never returned.
        /// </summary>
        public ElementType GetElementType(HtmlElement Dhl)
        {
            if (Dhl == null) return ElementType.Text;
            ElementType T = ElementType.Text;
            switch (Functions.CString(Dhl.TagName).ToLowerInvariant())
            {
                case "select":
                    T = ElementType.Select;
                    break;
                case "input":
                    switch (Functions.CString(Dhl.GetAttribute("type")).ToLowerInvariant())
                    {
                        case "checkbox":
                            T = ElementType.Checkbox;
                            break;
                    }
                    break;
            }
            return T;
        }

        /// <summary>
        /// Set when an element lookup fails in GetValue, SetValue or SetText, and cleared by the
        /// next read of ErrorNeedRestartWeb.
        /// </summary>
        private bool _rst = false;
        public exBrowser()
        {
            // The empty handlers are subscribed here, so the later Invoke calls always have a
            // target.
            IsWebBrowserContextMenuEnabled = false;
            this.CommandExcuted += exBrowser_CommandExcuted;
            this.LinkClicked += exBrowser_LinkClicked;
            this.Navigating += exBrowser_Navigating;
            NewWindow += exBrowser_NewWindow;
            DocumentCompleted += exBrowser_DocumentCompleted;
        }

        /// <summary>
        /// Loads the current StatusText into this control and cancels the separate window; when
        /// StatusText is empty, the request is simply dropped.
        /// </summary>
        private void exBrowser_NewWindow(object sender, CancelEventArgs e)
        {
            string ln = StatusText;
            if (!Functions.NoValue(ln)) LoadPage(ln);
            e.Cancel = true;
        }

        private void exBrowser_LinkClicked(string Scrpt)
        {
        }

        /// <summary>
        /// After each completed load, every link on the page gets a click handler that raises
        /// LinkClicked with an empty string, so subscribers learn that a link was clicked but not
        /// which one.
        /// </summary>
        private void exBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            for (int i = 0; i < Document.Links.Count; i++)
            {
                Document.Links[i].Click += new HtmlElementEventHandler(PageLinkClick);
            }
        }
        private void PageLinkClick(object sender, EventArgs e)
        {
            LinkClicked.Invoke("");
        }

        private void exBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
        }

        public void LoadPage(string Lc)
        {
            Navigate(Lc);
        }

        private void Im_Click(object sender, EventArgs e)
        {
        }

        private void exBrowser_CommandExcuted(string Scrpt)
        {
        }

        public bool MeIsBsy { get { return IsBusy; } }

        /// <summary>
        /// Pairs two parallel containers by child index i: Value1 is the Id of the sibling after
        /// child i of the Nms element, and Value2 is the inner text of the sibling after child i of
        /// the Elmnt element. Children with no next sibling are skipped, and a missing container
        /// gives an empty list.
        /// </summary>
        public List<TowStrings> GetListItems(string Elmnt, string Nms)
        {
            List<TowStrings> L = new List<TowStrings>();
            HtmlElement P = Document.GetElementById(Nms);
            if (Functions.NoValue(P)) return L;

            HtmlElement E = Document.GetElementById(Elmnt);

            if (Functions.NoValue(E)) return L;
            for(int i = 0 ; i<P.Children.Count;i++)
            {
                HtmlElement C = P.Children[i];
                if (Functions.NoValue(C)) continue;
                else
                {
                    C = C.NextSibling;
                    if (Functions.NoValue(C)) continue;
                    if (C == null) continue;
                    TowStrings T = new TowStrings(C.Id, "");
                    if (E.Children[i].NextSibling != null)
                    {
                        HtmlElement S = E.Children[i].NextSibling;
                        if (!Functions.NoValue(S)) T.Value2 = S.InnerText;
                    }
                    L.Add(T);
                    continue;
                }
            }
            return L;
        }

        /// <summary>
        /// Returns the element's markup (InnerHtml), not plain text; a missing id gives an empty
        /// string without setting _rst.
        /// </summary>
        public string GetText(string Elmnt)
        {
            HtmlElement E = Document.GetElementById(Elmnt);
            if (E != null)
            {
                string F = E.InnerHtml;
                return F;
            }
            return "";
        }
        /// <summary>
        /// Read-once flag: the first read after a lookup failure returns true and clears the flag,
        /// so a second read returns false until the next failure.
        /// </summary>
        public bool ErrorNeedRestartWeb
        {
            get
            {
                if (_rst)
                {
                    _rst = false;
                    return true;
                }
                return false;
            }
        }

        public string GetValue(string Elmnt)
        {
            HtmlElement E = Document.GetElementById(Elmnt);
            if (E != null)
            {
                try
                {
                    string V = Functions.CString(E.GetAttribute("value"));
                    if (V.Length == 0)
                    {
                        string F = Functions.CString(E.InnerHtml);
                        // Without a value attribute, the inner markup is searched for the first
                        // value= that follows a selected= marker.
                        int Bg = F.ToLower().IndexOf("selected=");
                        int Ed = -1;
                        if (Bg > -1)
                        {
                            F = F.Substring(Bg + 5);
                            Bg = F.IndexOf("value=");

                            if (Bg > -1)
                            {
                                // Cutting at the value= index plus 5 leaves ="3">...; then Bg is 1
                                // and Ed is 4 - 2 = 2, so Substring(2, 1) yields 3, while ="12">
                                // yields 12 the same way.
                                F = F.Substring(Bg + 5);
                                Bg = F.IndexOf("=") + 1;
                                Ed = F.IndexOf(">") - 2;
                                if (Ed > -1) V = F.Substring(Bg + 1, Ed - Bg);
                            }
                        }
                    }
                    return V;
                }
                catch (Exception)
                {
                    return "";
                }
            }
            // Only a missing element sets _rst; a parse error above just returns an empty string.
            _rst = true;
            return "";
        }

        public double GetNumber(string Elmnt)
        {
            return Functions.Val(GetValue(Elmnt));
        }
        public bool SetValue(string Emnt, string Vlu)
        {
            return SetValue(Emnt, Vlu, false);
        }

        public bool SetValue(string Emnt, string Vlu, bool slct)
        {
            return SetValue(Emnt, Vlu, "value", slct);
        }

        public bool Exists(string Emnt)
        {
            HtmlElement E = Document.GetElementById(Emnt);
            if (Functions.NoValue(E)) return false;
            return true;
        }
        /// <summary>
        /// Reports the option's markup and the extracted value through CommandExcuted; an option
        /// without value= is reported as an error and yields an empty string.
        /// </summary>
        private string GetObtionValue(HtmlElement Nd)
        {
            string Nv = Functions.CString(Nd.OuterHtml);
            string OLDnv = Nv;
            if (Functions.CString(Nv).IndexOf("value=") > -1)
            {
                Nv = GetValueFromEmelent(Nv);
                CommandExcuted.Invoke("Get Value From:{" + OLDnv + "}=" + Nv);
                return Nv;
            }
            else
            {
                CommandExcuted.Invoke("Error Get Value From:" + Nv);
                return "";
            }
        }

        /// <summary>
        /// Extracts the first attribute value from tag markup as a script literal. For &lt;option
        /// value="3"&gt;Three&lt;/option&gt;, the text after the first = is
        /// "3"&gt;Three&lt;/option&gt;; cutting from one before &gt; leaves "3, and with the quotes
        /// stripped, 3 stays bare because it is all digits. value="ab" becomes 'ab'.
        /// </summary>
        private string GetValueFromEmelent(string nv)
        {
            if (nv.ToLowerInvariant().IndexOf("selected=") > -1) nv = nv.ToLowerInvariant().Substring(nv.IndexOf("selected=") + 9);
            if (nv.IndexOf("=") > -1) nv = nv.Substring(nv.IndexOf("=") + 1);
            if (nv.ToLowerInvariant().IndexOf("jquery") > -1) nv = nv.Remove(nv.ToLowerInvariant().IndexOf("jquery") - 1);
            if (nv.IndexOf(">") > -1) nv = nv.Remove(nv.IndexOf(">") - 1);
            if (nv.IndexOf("<") > -1) nv = nv.Substring(nv.IndexOf("<") + 1);
            nv = nv.Replace("\"", "");
            if (!Functions.IsNumber(nv)) nv = "'" + nv + "'";
            return nv;
        }

        /// <summary>
        /// Prp is used only for ordinary elements; select and checkbox elements are set through
        /// script whatever Prp says.
        /// </summary>
        public bool SetValue(string Emnt, string Vlu, string Prp, bool slct)
        {
            try
            {
                HtmlElement E = Document.GetElementById(Emnt);
                if (slct) E.Focus();

                if (E != null)
                {
                    switch (GetElementType(E))
                    {
                        case ElementType.Select:
                            // Picks the option whose InnerText equals Vlu exactly and assigns its
                            // value, lowercased, by script. With no match and two or more options,
                            // the second option is chosen and true is still returned.
                            if (E.Children.Count > 0)
                            {
                                foreach (HtmlElement F in E.Children)
                                {
                                    if (F.InnerText == Vlu)
                                    {
                                        ExcuteScript("document.getElementById('" + Emnt + "').value=" + GetObtionValue(F).ToString().ToLowerInvariant());
                                        return true;
                                    }
                                }
                                if (E.Children.Count > 1)
                                {
                                    ExcuteScript("document.getElementById('" + Emnt + "').value=" + GetObtionValue(E.Children[1]).ToString().ToLowerInvariant());
                                }
                            }
                            break;
                        case ElementType.Checkbox:
                            // Vlu is inserted as a script literal after lowercasing, so "True" and
                            // "true" both check the box.
                            ExcuteScript("document.getElementById('" + Emnt + "').checked=" + Vlu.ToLowerInvariant());
                            break;
                        default:
                            // The script text is only reported here; the value is actually written
                            // by SetAttribute on the element.
                            CommandExcuted.Invoke("document.getElementById('" + Emnt + "')." + Prp + "='" + Vlu + "'");

                            E.SetAttribute(Prp, Vlu);
                            break;
                    }
                }
                else _rst = true;
                // A missing element still returns true after setting _rst; false comes only from
                // an exception.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public string GetClassName(string Emnt)
        {
            try
            {
                HtmlElement E = Document.GetElementById(Emnt);
                if (E != null)
                {
                    string R = E.OuterHtml;
                    // The first class=" in OuterHtml may belong to a child when the element's own
                    // tag has none; a missing closing quote throws and yields an empty string.
                    int Bg = R.IndexOf("class=\"");
                    if (Bg < 0) return "";
                    Bg += 7;
                    int Ed = R.IndexOf("\"", Bg);
                    R = R.Substring(Bg, Ed - Bg);
                    return R;
                }
            }
            catch (Exception) { return ""; }
            return "";
        }

        public bool SetText(string Emnt, string Vlu)
        {
            try
            {
                HtmlElement E = Document.GetElementById(Emnt);
                if (E != null)
                {
                    // InnerHtml is assigned last, so Vlu ends up parsed as markup.
                    E.InnerText = Vlu;
                    E.InnerHtml = Vlu;
                }
                else _rst = true;
                return true;
            }
            catch (Exception) { return false; }
        }

        public void FocusElement(string Emnt)
        {
            string M = ("document.getElementById('" + Emnt + "').focus()");
            ExcuteScript(M);
        }

        internal bool ExcuteScript(string Scrpt)
        {
            try
            {
                // The void() wrapper lets the expression run in the current page without its
                // result replacing the document; true means only that navigation was requested,
                // not that the script succeeded.
                CommandExcuted.Invoke(Scrpt);
                Navigate("javascript:void(" + Scrpt + ")");
                return true;
            }
            catch { return false; }
        }

        public bool ExecuteCommand(string Scrpt)
        {
            try
            {
                CommandExcuted.Invoke(Scrpt);
                Navigate("javascript:void(" + Scrpt + ")");
                return true;
            }
            catch { return false; }
        }

        public bool RunEvent(string Emnt)
        {
            return RunEvent(Emnt, "click", 0);
        }

        public bool RunEventByName(string Emnt)
        {
            return RunEvent(Emnt, "click", 1);
        }

        /// <summary>
        /// Passes 2, so the search is by class name, not by tag.
        /// </summary>
        public bool RunEventByTag(string Emnt)
        {
            return RunEvent(Emnt, "click", 2);
        }

        public bool RunEvent(string Emnt, string Evnt, int SrhBy)
        {
            try
            {
                // 2 searches by class name and calls the on-prefixed handler, 1 searches by name,
                // and any other value by id, both calling the event method. Only the first match
                // is used, and because ExcuteScript catches its own failures, this returns true
                // even when nothing matches.
                switch (SrhBy)
                {
                    case 2:
                        ExcuteScript("document.getElementsByClassName('" + Emnt + "')[0].on" + Evnt + "()");
                        break;
                    case 1:
                        ExcuteScript("document.getElementsByName('" + Emnt + "')[0]." + Evnt + "()");
                        break;
                    default:
                        ExcuteScript("document.getElementById('" + Emnt + "')." + Evnt + "()");
                        break;
                }
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
