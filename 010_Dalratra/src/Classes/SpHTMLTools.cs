/*
 * Converts a WinForms form and its nested controls into an absolutely positioned HTML tree, and
 * converts text between plain characters and "&#" codes. GetHTMLFrom walks the control tree:
 * _SetXtrControlCollection picks an element kind from each control's runtime type name,
 * _GetSpElement builds that element and recurses into the children, and _SetStyle/_GetLeftXtra
 * turn each control's bounds into CSS. Grids, splitters and combo items have their own builders.
 * One lazily created WebBrowser is shared by all callers to parse HTML text into an HtmlDocument
 * for import. The code-to-character table is also built once and cached, and both conversion
 * directions walk it in list order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using Dalratra;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Classes
{
    public static class SpHTMLTools
    {

        static WebBrowser P_WB1 = null;

        public static HtmlDocument CoppedHtmlDocument;

        private static List<TowStringsValue> P_adicts = null;

        /// <summary>
        /// Creates the shared WebBrowser on first read, so GetFromString and the parameterless
        /// overload work on the same instance and its last loaded document.
        /// </summary>
        static WebBrowser WB1
        {
            get
            {
                if (P_WB1 == null) P_WB1 = new WebBrowser();
                return P_WB1;
            }
            set
            {
                P_WB1 = value;
            }
        }

        /// <summary>
        /// Builds the table once on first access and returns the same cached list afterwards. Each
        /// entry pairs an "&amp;#" key (Value1) with its replacement text (Value2). Both conversion
        /// methods apply the entries in this order, so a key that is a prefix of a later, longer
        /// key would be replaced first. For example, "&amp;#qt" is listed before "&amp;#q" so that
        /// it is matched whole.
        /// </summary>
        public static List<TowStringsValue> GetArCharCode
        {
            get
            {
                if (P_adicts == null)
                {

                    P_adicts = new List<TowStringsValue>();
                    P_adicts.Add(new TowStringsValue("&#aacute", "·"));
                    P_adicts.Add(new TowStringsValue("&#Aacute", "¡"));
                    P_adicts.Add(new TowStringsValue("&#eacute", "È"));
                    P_adicts.Add(new TowStringsValue("&#Eacute", "…"));
                    P_adicts.Add(new TowStringsValue("&#iacute", "Ì"));
                    P_adicts.Add(new TowStringsValue("&#Iacute", "Õ"));
                    P_adicts.Add(new TowStringsValue("&#oacute", "Û"));
                    P_adicts.Add(new TowStringsValue("&#Oacute", "”"));
                    P_adicts.Add(new TowStringsValue("&#uacute", "˙"));
                    P_adicts.Add(new TowStringsValue("&#Uacute", "⁄"));
                    P_adicts.Add(new TowStringsValue("&#ordf", "™"));
                    P_adicts.Add(new TowStringsValue("&#ldquo", "Í"));
                    P_adicts.Add(new TowStringsValue("&#Ntilde", "—"));
                    P_adicts.Add(new TowStringsValue("&#ntilde", "Ò"));
                    P_adicts.Add(new TowStringsValue("&#rsquo", "’"));
                    P_adicts.Add(new TowStringsValue("&#agrave", "‡"));
                    P_adicts.Add(new TowStringsValue("&#egrave", "Ë"));
                    P_adicts.Add(new TowStringsValue("&#igrave", "Ï"));
                    P_adicts.Add(new TowStringsValue("&#ograve", "Ú"));
                    P_adicts.Add(new TowStringsValue("&#ugrave", "˘"));
                    P_adicts.Add(new TowStringsValue("&#Agrave", "¿"));
                    P_adicts.Add(new TowStringsValue("&#Egrave", "»"));
                    P_adicts.Add(new TowStringsValue("&#Igrave", "Ã"));
                    P_adicts.Add(new TowStringsValue("&#Ograve", "“"));
                    P_adicts.Add(new TowStringsValue("&#Ugrave", "Ÿ"));
                    P_adicts.Add(new TowStringsValue("&#acirc", "‚"));
                    P_adicts.Add(new TowStringsValue("&#ecirc", "Í"));
                    P_adicts.Add(new TowStringsValue("&#icirc", "Ó"));
                    P_adicts.Add(new TowStringsValue("&#ocirc", "Ù"));
                    P_adicts.Add(new TowStringsValue("&#ucirc", "˚"));
                    P_adicts.Add(new TowStringsValue("&#Acirc", "¬"));
                    P_adicts.Add(new TowStringsValue("&#Ecirc", " "));
                    P_adicts.Add(new TowStringsValue("&#Icirc", "é"));
                    P_adicts.Add(new TowStringsValue("&#Ocirc", "‘"));
                    P_adicts.Add(new TowStringsValue("&#Ucirc", "€"));
                    P_adicts.Add(new TowStringsValue("&#auml", "‰"));
                    P_adicts.Add(new TowStringsValue("&#euml", "Î"));
                    P_adicts.Add(new TowStringsValue("&#iuml", "œ"));
                    P_adicts.Add(new TowStringsValue("&#ouml", "ˆ"));
                    P_adicts.Add(new TowStringsValue("&#uuml", "¸"));
                    P_adicts.Add(new TowStringsValue("&#Auml", "ƒ"));
                    P_adicts.Add(new TowStringsValue("&#Euml", "À"));
                    P_adicts.Add(new TowStringsValue("&#Iuml", " "));
                    P_adicts.Add(new TowStringsValue("&#Ouml", "÷"));
                    P_adicts.Add(new TowStringsValue("&#Uuml", "‹"));
                    P_adicts.Add(new TowStringsValue("&#deg", "∞"));
                    P_adicts.Add(new TowStringsValue("&#quot", ""));
                    P_adicts.Add(new TowStringsValue("&#Ccedil", "«"));
                    P_adicts.Add(new TowStringsValue("&#ccedil", "Á"));
                    P_adicts.Add(new TowStringsValue("&#0162", "¢"));
                    P_adicts.Add(new TowStringsValue("&#0163", "£"));
                    P_adicts.Add(new TowStringsValue("&#0165", "•"));
                    P_adicts.Add(new TowStringsValue("&#0128", "Ä"));
                    P_adicts.Add(new TowStringsValue("&#0131", "É"));
                    P_adicts.Add(new TowStringsValue("&#0133", "Ö"));
                    P_adicts.Add(new TowStringsValue("&#0142", "é"));
                    P_adicts.Add(new TowStringsValue("&#0143", "è"));
                    P_adicts.Add(new TowStringsValue("&#0147", "ê"));
                    P_adicts.Add(new TowStringsValue("&#0157", "ñ"));
                    P_adicts.Add(new TowStringsValue("&#0158", "ó"));
                    P_adicts.Add(new TowStringsValue("&#0159", "ò"));
                    P_adicts.Add(new TowStringsValue("&#0185", "π"));
                    P_adicts.Add(new TowStringsValue("&#0186", "∫"));
                    P_adicts.Add(new TowStringsValue("&#0188", "º"));
                    P_adicts.Add(new TowStringsValue("&#0189", "Ω"));
                    P_adicts.Add(new TowStringsValue("&#0190", "æ"));
                    P_adicts.Add(new TowStringsValue("&#0021", ""));
                    P_adicts.Add(new TowStringsValue("&#0022", ""));
                    P_adicts.Add(new TowStringsValue("&#0034", ""));
                    P_adicts.Add(new TowStringsValue("&#0064", "@"));
                    P_adicts.Add(new TowStringsValue("&#0036", "$"));
                    P_adicts.Add(new TowStringsValue("&#0038", "&"));
                    P_adicts.Add(new TowStringsValue("&#0039", ""));
                    P_adicts.Add(new TowStringsValue("&#0047", "/"));
                    P_adicts.Add(new TowStringsValue("&#0040", "("));
                    P_adicts.Add(new TowStringsValue("&#0041", ")"));
                    P_adicts.Add(new TowStringsValue("&#0061", "="));
                    P_adicts.Add(new TowStringsValue("&#0063", "?"));
                    P_adicts.Add(new TowStringsValue("&#0126", "~"));
                    P_adicts.Add(new TowStringsValue("&#0035", "#"));
                    P_adicts.Add(new TowStringsValue("&#0033", "!"));
                    P_adicts.Add(new TowStringsValue("&#0124", "|"));
                    P_adicts.Add(new TowStringsValue("&#0042", "*"));
                    P_adicts.Add(new TowStringsValue("&#0095", "_"));
                    P_adicts.Add(new TowStringsValue("&#0043", "+"));
                    P_adicts.Add(new TowStringsValue("&#0045", "-"));
                    P_adicts.Add(new TowStringsValue("&#0062", ">"));
                    P_adicts.Add(new TowStringsValue("&#0060", "<"));
                    P_adicts.Add(new TowStringsValue("&#0125", "}"));
                    P_adicts.Add(new TowStringsValue("&#0123", "{"));
                    P_adicts.Add(new TowStringsValue("&#0093", "]"));
                    P_adicts.Add(new TowStringsValue("&#0091", "["));
                    P_adicts.Add(new TowStringsValue("&#0044", ","));
                    P_adicts.Add(new TowStringsValue("&#0046", "."));
                    P_adicts.Add(new TowStringsValue("&#0058", ":"));
                    P_adicts.Add(new TowStringsValue("&#0059", ";"));
                    P_adicts.Add(new TowStringsValue("&#0048", "0"));
                    P_adicts.Add(new TowStringsValue("&#0049", "1"));
                    P_adicts.Add(new TowStringsValue("&#0050", "2"));
                    P_adicts.Add(new TowStringsValue("&#0051", "3"));
                    P_adicts.Add(new TowStringsValue("&#0052", "4"));
                    P_adicts.Add(new TowStringsValue("&#0053", "5"));
                    P_adicts.Add(new TowStringsValue("&#0054", "6"));
                    P_adicts.Add(new TowStringsValue("&#0055", "7"));
                    P_adicts.Add(new TowStringsValue("&#0056", "8"));
                    P_adicts.Add(new TowStringsValue("&#0057", "9"));
                    P_adicts.Add(new TowStringsValue("&#0160", " "));
                    P_adicts.Add(new TowStringsValue("&#qt", ""));
                    P_adicts.Add(new TowStringsValue("&#q", ""));
                    P_adicts.Add(new TowStringsValue("&#virgula", ","));
                    P_adicts.Add(new TowStringsValue("&#pt", "."));
                    P_adicts.Add(new TowStringsValue("&#d", ":"));
                    P_adicts.Add(new TowStringsValue("&#v", ";"));
                    P_adicts.Add(new TowStringsValue("&#nbsp", " "));
                    P_adicts.Add(new TowStringsValue("&#ot", "-"));
                    P_adicts.Add(new TowStringsValue("&#e", ">"));
                    P_adicts.Add(new TowStringsValue("&#l", "<"));
                    P_adicts.Add(new TowStringsValue("&#ac", "]"));
                    P_adicts.Add(new TowStringsValue("&#c", "}"));
                    P_adicts.Add(new TowStringsValue("&#is", "="));
                    P_adicts.Add(new TowStringsValue("&#il", "?"));
                    P_adicts.Add(new TowStringsValue("&#ip", "!"));
                    P_adicts.Add(new TowStringsValue("&#eservao", "~"));
                    P_adicts.Add(new TowStringsValue("&#jogo", "#"));
                    P_adicts.Add(new TowStringsValue("&#and", "&"));
                    P_adicts.Add(new TowStringsValue("&#cifro", "$"));
                    P_adicts.Add(new TowStringsValue("&#arroba", "@"));
                    P_adicts.Add(new TowStringsValue("&#barra_v", "|"));
                    P_adicts.Add(new TowStringsValue("&#mil", "‰"));
                }
                return P_adicts;
            }
        }


        /// <summary>
        /// Runs the table in reverse, replacing each replacement text (Value2) with its code
        /// (Value1), one entry at a time in list order. Text produced by one entry can be matched
        /// again by a later entry.
        /// </summary>
        public static string GetUtfLocFromString(string OTx, bool WithNumbers)
        {
            foreach (TowStringsValue X in GetArCharCode)
            {
                // When WithNumbers is false, the entries whose replacement is a single digit 0-9
                // are skipped, so digits in the text stay as digits instead of becoming codes.
                if (!WithNumbers)
                {
                    switch (X.Value2)
                    {
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                        case "9":
                            continue;
                    }
                }
                OTx = OTx.Replace(X.Value2, X.Value1);
            }
            return OTx;
        }


        /// <summary>
        /// Replaces every key (Value1) with its replacement text (Value2) in list order and returns
        /// the new string.
        /// </summary>
        public static string GetStringFromUtfLoc(string OTx)
        {

            // Fast path: when the text contains no "&#" at all, no key can match, so the input is
            // returned unchanged.
            if (OTx.IndexOf("&#") < 0) return OTx;

            // The table is applied to the text as given, so the keys are matched case-sensitively
            // and the result keeps its case.

            foreach (TowStringsValue X in GetArCharCode)
                OTx = OTx.Replace(X.Value1, X.Value2);
            return OTx;
        }

        /// <summary>
        /// Loads the given HTML text into the shared browser and returns its Document. If setting
        /// the text throws, the browser is given an empty document instead, so the caller still
        /// gets the browser's Document rather than an exception.
        /// </summary>
        public static HtmlDocument GetFromString(string HTMLDoc)
        {

            try
            {
                WB1.DocumentText = HTMLDoc;
            }
            catch
            {
                WB1.DocumentText = "";
            }
            return WB1.Document;
        }

        /// <summary>
        /// Returns whatever document the shared browser currently holds, which is the one most
        /// recently loaded by the overload that takes a string.
        /// </summary>
        public static HtmlDocument GetFromString()
        {
            return WB1.Document;
        }


        /// <summary>
        /// Asks the user for a file and reads its whole text. The text is parsed as HTML through
        /// the shared browser and handed to DatabaseVoids.PastFromHTML for the form. An empty path
        /// from the dialog means nothing was chosen, and then nothing happens.
        /// </summary>
        public static void ExternalImport (Dalratra.Controls.Forms.XtrForm Frm)
        {
            string im = Functions.GetOpenLocation("TXT Files (*.txt)|", "*.txt|ALL FILES|*.*");
            if (im.Length > 0) { DatabaseVoids.PastFromHTML(Frm, GetFromString(File.ReadAllText(im))); }
        }

        /// <summary>
        /// Builds the HTML for the form and writes its string form to the chosen file as UTF-16
        /// (Encoding.Unicode). An empty path skips the write.
        /// </summary>
        public static void ExternalExport(Dalratra.Controls.Forms.XtrForm Frm)
        {
            string ID = Functions.GetSaveLocation("TXT Files (*.txt)|", "*.txt|ALL FILES|*.*");
            if (ID.Length > 0) { File.WriteAllText(ID, GetHTMLFrom(Frm).ToString(), Encoding.Unicode); }
        }

        /// <summary>
        /// Builds the document root: the head gets a title element with the form caption, and the
        /// body's alink is taken from the styler's main color. When the form auto-sizes, the
        /// document gets height 100%. The control tree is then added under the body, starting with
        /// the form itself as ControlType.Form.
        /// </summary>
        public static SpHtmlDoc GetHTMLFrom(XtrForm Frm)
        {
            SpHtmlDoc Html = new SpHtmlDoc();
            Html.Head.Body["title"].Text = Frm.Text;
            Html.Head.Body["title"].EType = SpElementType.Title;
            Html.Body.Properties["alink"] = "" + Functions.HexBGR(Frm.myStyler.fStyleMainColor);
            if (Frm.AutoSize) Html.Properties["height"] = "100%";
            _SetXtrControlCollection(Html.Body.Body, Frm, ControlType.Form);
            return Html;
        }

        /// <summary>
        /// Entry point for ordinary traversal, where hidden controls are skipped.
        /// </summary>
        static void _SetXtrControlCollection(SpHtmlElementCollention cl, Control C, ControlType T)
        {
            _SetXtrControlCollection(cl, C, T, false);
        }

        /// <summary>
        /// Adds the element or elements for one control to cl. When T is None, the kind is chosen
        /// by comparing the exact full type name, so subclasses of the listed types do not match
        /// them. Unlisted types fall through to the last line with T still None, which adds a plain
        /// element and still recurses into that control's children.
        /// </summary>
        static void _SetXtrControlCollection(SpHtmlElementCollention cl, Control C, ControlType T, bool IsTablePage)
        {
            // Hidden controls and their subtrees are left out, except for the direct children of a
            // tab control, which are passed in with IsTablePage true.
            if (IsTablePage == false)
                if (C.Visible == false) return;
            if (T == ControlType.None)
            {
                switch (C.GetType().ToString())
                {
                    // A label is rendered through the TextBox path, so it becomes a text input
                    // holding its Text.
                    case "Elegant.Ui.Label":
                        cl.Childs.Add(_GetSpElement(C, ControlType.TextBox));
                        return;
                    case "Elegant.Ui.TextBox":
                    case "Elegant.Ui.TextBoxEx":
                    case "Elegant.Ui.CurrencyEdit":
                    case "Elegant.Ui.DateTimePicker":
                    case "Elegant.Ui.RadioButton":
                        // A captioned Elegant TextBox yields two siblings: the input, then a label
                        // element for its Caption. _GetLeftXtra splits the control's width between
                        // them.
                        cl.Childs.Add(_GetSpElement(C, ControlType.TextBox));
                        if (C is Elegant.Ui.TextBox && ((Elegant.Ui.TextBox)C).Caption.Length > 0)
                            _SetXtrControlCollection(cl, C, ControlType.ControlLabel);
                        return;
                    case "Elegant.Ui.ComboBox":
                        // A captioned ComboBox likewise yields the select or input followed by a
                        // separate label for its Caption.
                        cl.Childs.Add(_GetSpElement(C, ControlType.ComboControl));
                        if (((Elegant.Ui.ComboBox)C).Caption.Length > 0)
                            _SetXtrControlCollection(cl, C, ControlType.ComboLabel);
                        return;
                    case "Elegant.Ui.GroupBox":
                        cl.Childs.Add(_GetSpElement(C, ControlType.GroupBox));
                        return;
                    case "Elegant.Ui.Tree":
                    case "Elegant.Ui.Grid":
                    case "Xtra.Controls.XtraControls.XtrTree":
                    case "Xtra.Controls.XtraControls.XtrTreeExpBar":
                        cl.Childs.Add(_GetSpElement(C, ControlType.Grid));
                        return;
                    case "Xtra.Controls.XtraControls.XtrSplitter":
                        cl.Childs.Add(_GetSpElement(C, ControlType.Splitter));
                        return;
                    case "Elegant.Ui.TabControl":
                        cl.Childs.Add(_GetSpElement(C, ControlType.SpTabControl));
                        return;
                }
            }
            // Reached for an explicit T (Form, or the label kinds from the recursive calls above)
            // or for an unmatched type with T None.
            cl.Childs.Add(_GetSpElement(C, T));
        }

        /// <summary>
        /// Returns the box one part of a control takes in its parent's coordinates. For the label
        /// kinds the width is the wider of the measured Caption and Text at the control's location.
        /// For the input kinds that same width is cut off the left of the control. Example: Left
        /// 10, Width 200, caption 60px and text 40px give A = 60, a label at X 10 with width 60,
        /// and an input at X 70 with width 140.
        /// </summary>
        private static Rectangle _GetLeftXtra(Control C, ControlType T)
        {
            bool isInput = false;
            bool isRigth = C.RightToLeft == RightToLeft.Yes;
            Rectangle Ret;
            // For a right-to-left control inside an Elegant GroupBox, the box is not mirrored.
            // Instead isInput swaps the two parts: the label goes to the right end and the input
            // starts at the left edge. The form itself is never mirrored.
            if (isRigth)
            {
                if (T != ControlType.Form)
                {
                    if (C.Parent.GetType().ToString() == "Elegant.Ui.GroupBox")
                    {
                        isRigth = false;
                        isInput = true;
                    }
                }
                else isRigth = false;
            }
            int A = 0, B = 0;
            SizeF S;

            switch (T)
            {
                case ControlType.ComboLabel:
                    Graphics Gx = C.CreateGraphics();
                    S = Gx.MeasureString(((Elegant.Ui.ComboBox)C).Caption, C.Font);
                    A = (int)S.Width;
                    S = Gx.MeasureString(((Elegant.Ui.ComboBox)C).Text, C.Font);
                    B = (int)S.Width;
                    if (A < B) A = B;
                    Ret = new Rectangle(C.Location, new Size(A, C.Height));
                    // Places the label flush with the control's right edge. Example: Left 10,
                    // Width 200, label width 60 give X = 150.
                    if (isInput)
                        Ret.X = C.Width + C.Left - Ret.Width;
                    break;
                case ControlType.ComboControl:
                    Graphics G = C.CreateGraphics();
                    S = G.MeasureString(((Elegant.Ui.ComboBox)C).Caption, C.Font);
                    A = (int)S.Width;
                    S = G.MeasureString(((Elegant.Ui.ComboBox)C).Text, C.Font);
                    B = (int)S.Width;
                    if (A < B) A = B;
                    Ret = new Rectangle(C.Left + A, C.Top, C.Width - A, C.Height);
                    if (isInput)
                        Ret.X = C.Left;
                    break;
                case ControlType.ControlLabel: //texto del textbox
                    Graphics G2 = C.CreateGraphics();
                    S = G2.MeasureString(((Elegant.Ui.TextBox)C).Caption, C.Font);
                    A = (int)S.Width;
                    S = G2.MeasureString(((Elegant.Ui.TextBox)C).Text, C.Font);
                    B = (int)S.Width;
                    if (A < B) A = B;
                    Ret = new Rectangle(C.Location, new Size(A, C.Height));
                    if (isInput)
                        Ret.X = C.Width + C.Left - Ret.Width;
                    break;
                case ControlType.TextBox:
                    Graphics G3 = C.CreateGraphics();

                    // Controls other than Elegant.Ui.TextBox (labels, currency, date and radio
                    // controls routed here) have no caption to measure, so A and B stay 0 and the
                    // input gets the whole box.
                    A = C is Elegant.Ui.TextBox ?
                        (int)G3.MeasureString(((Elegant.Ui.TextBox)C).Caption, C.Font).Width
                        : 0;

                    B = C is Elegant.Ui.TextBox ?
                        (int)G3.MeasureString(((Elegant.Ui.TextBox)C).Text, C.Font).Width
                        : 0;

                    if (A < B) A = B;
                    Ret = new Rectangle(C.Left + A, C.Top, C.Width - A, C.Height);
                    if (isInput)
                        Ret.X = C.Left;
                    break;

                default: Ret = new Rectangle(C.Location, C.Size); break;

            }
            // Mirrors the box horizontally inside the parent. Example: parent width 400, box X 50
            // and width 100 give X = 400 - (100 + 50) = 250.
            if (isRigth)
            {
                Ret.X = C.Parent.Width - (Ret.Width + Ret.X);
            }

            return Ret;
        }


        /// <summary>
        /// Builds one element for control C as kind T. It starts with id and name set to the
        /// control's Name, then sets the element type and any contents for the kind. After that it
        /// applies the position and font style and recurses into the child controls. The label
        /// kinds reuse the control's Name in "for", which matches the id of the input built for the
        /// same control.
        /// </summary>
        private static SpHtmlElement _GetSpElement(Control C, ControlType T)
        {
            SpHtmlElement Sp = new SpHtmlElement(SpElementType.None);
            Sp.Properties["id"] = Sp.Properties["name"] = C.Name;

            switch (T)
            {
                case ControlType.Form:
                    if (C.RightToLeft == RightToLeft.Yes)
                        Sp.EType = SpElementType.Right;
                    else
                        Sp.EType = SpElementType.Left;
                    Sp.Style["background-color"] = "white";
                    break;
                case ControlType.ComboLabel:
                    Sp.EType = SpElementType.Label;
                    Sp.Text = ((Elegant.Ui.ComboBox)C).Caption;
                    Sp.Properties["for"] = C.Name;
                    Sp.Style["text-align"] = "right";
                    break;
                case ControlType.ControlLabel:
                    Sp.EType = SpElementType.Label;
                    Sp.Text = ((Elegant.Ui.TextBox)C).Caption;
                    Sp.Properties["for"] = C.Name;
                    Sp.Style["text-align"] = "right";
                    break;
                case ControlType.ComboControl:
                    // Combos that Functions.CheckType reports as IsCheckBox are written as a plain
                    // text input. All other combos become a select with one option per item, and
                    // the option matching the current text is marked selected.
                    if (Functions.CheckType(((Elegant.Ui.ComboBox)C),Functions.Check.IsCheckBox))
                    {
                        Sp.EType = SpElementType.Input;
                        Sp.Properties["type"] = "text";
                    }
                    else
                    {
                        Sp.EType = SpElementType.Select;
                        foreach (object X in ((Elegant.Ui.ComboBox)C).Items)
                            Sp.Body.Childs.Add(_GetSpElementOption(GetXX(X, ((Elegant.Ui.ComboBox)C).DisplayMember), C.Text));
                    }
                    break;
                case ControlType.TextBox:
                    Sp.EType = SpElementType.Input;
                    Sp.Properties["type"] = "text";
                    // Empty text adds no value attribute at all.
                    if (C.Text.Length > 0) Sp.Properties["value"] = C.Text;
                    break;
                case ControlType.GroupBox:
                case ControlType.SpTabControl:
                    Sp.EType = SpElementType.FieldSet;
                    // Group boxes and tab controls both become a fieldset, and a legend is added
                    // only when the control has text.
                    if (C.Text.Length > 0)
                    {
                        SpHtmlElement Sp3 = new SpHtmlElement(SpElementType.Legend);
                        Sp3.Text = C.Text;
                        Sp.Body.Childs.Add(Sp3);
                    }
                    break;
                case ControlType.Grid:
                    // The wrapper div gets a "GRID_" prefix because the table built inside it by
                    // _GetSpElementFromGrid takes the plain control Name as its id.
                    Sp.Properties["id"] = Sp.Properties["name"] =
                        "GRID_" + C.Name;
                    Sp.Style["width"] = "auto";
                    Sp.EType = SpElementType.Div;
                    Sp.Body.Childs.Add(_GetSpElementFromGrid((xGrid)C));
                    break;
                case ControlType.Splitter:
                    // The splitter builder fills and returns this same element, including both
                    // panels' contents.
                    Sp = _GetSpElementSplitter(((SplitContainer)C), Sp);
                    break;
            }

            _SetStyle(Sp.Style, C, T);
            // Splitter children are skipped here because _GetSpElementSplitter has already walked
            // the panels, and a second walk would emit them twice. Only direct children of a tab
            // control are passed with the flag that ignores visibility.
            if (T != ControlType.Splitter)
                foreach (Control C1 in C.Controls)
                    _SetXtrControlCollection(Sp.Body, C1, ControlType.None, T == ControlType.SpTabControl);

            return Sp;
        }

        /// <summary>
        /// Lays out a split container as three absolutely positioned divs placed by left offsets.
        /// Panel 1 is at 0, an optional 6px divider is at SplitterDistance, and panel 2 is at
        /// SplitterDistance + 6. Example: a distance of 200 puts the divider at 200px and panel 2
        /// at 206px. Panel 1 is always emitted and its controls are walked like any other subtree.
        /// </summary>
        private static SpHtmlElement _GetSpElementSplitter(SplitContainer C, SpHtmlElement E)
        {
            E.EType = SpElementType.Div;

            SpHtmlElement Div1 = new SpHtmlElement(SpElementType.Div);
            Div1.Style["position"] = "absolute";
            Div1.Style["vertical-align"] = "1";
            Div1.Style["left"] = "0px";
            Div1.Style["height"] = (C.Panel1.Height) + "px";
            Div1.Style["width"] = (C.Panel1.Width) + "px";
            foreach (Control dC in C.Panel1.Controls)
                _SetXtrControlCollection(Div1.Body, dC, ControlType.None);

            E.Body.Childs.Add(Div1);

            // The gray divider div (id "Sombra") is added only when neither panel is collapsed.
            // Its height is the full container height.
            if (!C.Panel1Collapsed && !C.Panel2Collapsed)
            {
                SpHtmlElement Div0 = new SpHtmlElement(SpElementType.Div);
                Div0.Properties["id"] = "Sombra";
                Div0.Properties["align"] = "center";
                Div0.Style["position"] = "absolute";
                Div0.Style["vertical-align"] = "middle";
                Div0.Style["left"] = C.SplitterDistance + "px";
                Div0.Style["background-color"] = "gray";
                Div0.Style["width"] = "6px";
                Div0.Style["height"] = C.Height + "px";
                E.Body.Childs.Add(Div0);
            }

            SpHtmlElement Div2 = new SpHtmlElement(SpElementType.Div);
            Div2.Style["position"] = "absolute";
            Div2.Style["vertical-align"] = "1";
            Div2.Style["left"] = (C.SplitterDistance + 6) + "px";
            Div2.Style["height"] = (C.Panel2.Height) + "px";
            Div2.Style["width"] = (C.Panel2.Width) + "px";
            foreach (Control dC1 in C.Panel2.Controls)
                _SetXtrControlCollection(Div2.Body, dC1, ControlType.None);
            E.Body.Childs.Add(Div2);
            return E;
        }

        /// <summary>
        /// Renders a grid as a table: first one header row, then one row per grid row that
        /// XtrGridTools.IsNotEmptyRow accepts. Only visible columns are output, and the table width
        /// is the sum of their widths. Example: visible widths 80 and 120 give "200px".
        /// </summary>
        private static SpHtmlElement _GetSpElementFromGrid(xGrid C)
        {
            // Focused and unfocused item colors fall back to the main color when unset. They are
            // used below as the two alternating row colors.
            Color H = Functions.IfNullColor(C.myStyler.fStyleFocusedItemColor, C.myStyler.fStyleMainColor);
            Color L = Functions.IfNullColor(C.myStyler.fStyleUnfocusedItemColor, C.myStyler.fStyleMainColor);
            int K = Functions.BGR(C.myStyler.fStyleMainColor.R, C.myStyler.fStyleMainColor.G, C.myStyler.fStyleMainColor.B);
            
            StringBuilder Sb = new StringBuilder();
            // The main color as "#RRGGBB", used as both background and text color of the header
            // row.
            Sb.AppendFormat(@"#{0:X2}{1:X2}{2:X2}", C.myStyler.fStyleMainColor.R, C.myStyler.fStyleMainColor.G, C.myStyler.fStyleMainColor.B);
            string sKs = Sb.ToString();

            SpHtmlElement Sp = new SpHtmlElement(SpElementType.Table);
            Sp.Properties["name"] = Sp.Properties["id"] = C.Name;
            List<TowIntAndString> Vi = new List<TowIntAndString>();
            Sp.Style["font-size"] = FntSize(C.Font);
            Sp.Style["font-type"] = C.Font.Name;

            SpHtmlElement Tr = new SpHtmlElement(SpElementType.Tr);
            Tr.Properties["height"] = C.Header.Height.ToString();
            string sc1 = Functions.HexBGR(H);
            string sc2 = Functions.HexBGR(L);

            if (C.Header.Font != null)
            {
                Tr.Style["font-size"] = FntSize(C.Header.Font);
                Tr.Style["font-type"] = C.Header.Font.Name;
            }

            Tr.Style["background-color"] = Tr.Style["color"] = "" + sKs;
            int intI = 0;
            for (int intX = 0; intX < C.Cols.Count; intX++)
            {
                if (C.Cols[intX].Visible)
                {
                    SpHtmlElement Td = new SpHtmlElement(SpElementType.Td);
                    Td.Properties["text-align"] = "left";
                    Td.Style["width"] = C.Cols[intX].Width.ToString() + "px";
                    intI += C.Cols[intX].Width;

                    Td.Text = Functions.CString(C.Cols[intX].Text);
                    Tr.Body.Childs.Add(Td);
                    // Records each visible column's index, width and key, so the row loop reads
                    // cells from the same columns in the same order as the header.
                    Vi.Add(new TowIntAndString(intX, C.Cols[intX].Width, Functions.CString((object)C.Cols[intX].Key)));
                }
            }
            Sp.Style["width"] = intI.ToString() + "px";
            Sp.Body.Childs.Add(Tr);
            for (int intRowsToBuild = 0; intRowsToBuild < C.Rows.Count; intRowsToBuild++)
            {
                if (Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.IsNotEmptyRow(intRowsToBuild, C))
                {
                    SpHtmlElement rs = new SpHtmlElement(SpElementType.Tr);

                    // A row's own BackColor wins when it is set and has a name. Otherwise
                    // even-indexed rows use the unfocused color and odd-indexed rows the focused
                    // one.
                    if (C.Rows[intRowsToBuild].BackColor != Color.Empty && C.Rows[intRowsToBuild].BackColor.Name.Length > 0)
                        rs.Style["background-color"] = rs.Style["color"] = "#" + Functions.HexBGR(C.Rows[intRowsToBuild].BackColor);
                    else rs.Style["background-color"] = rs.Style["color"] = "#" + (intRowsToBuild % 2 == 0 ? sc2 : sc1);

                    if (C.Rows[intRowsToBuild].Font != null)
                    {
                        rs.Style["font-size"] = FntSize(C.Rows[intRowsToBuild].Font);
                        rs.Style["font-type"] = C.Rows[intRowsToBuild].Font.Name;
                    }
                    foreach (TowIntAndString X in Vi)
                    {
                        int intX = X.FirstNumber;

                        SpHtmlElement Ts = new SpHtmlElement(SpElementType.Td);

                        // A cell-level BackColor or Font overrides the row style for that cell
                        // only.
                        if (C.Cells[intRowsToBuild, intX].BackColor != Color.Empty && C.Cells[intRowsToBuild, intX].BackColor.Name.Length > 0)
                            Ts.Style["background-color"] = Ts.Style["color"] = "#" + Functions.HexBGR(C.Cells[intRowsToBuild, intX].BackColor);

                        if (C.Cells[intRowsToBuild, intX].Font != null)
                        {
                            Ts.Style["font-size"] = FntSize(C.Cells[intRowsToBuild, intX].Font);
                            Ts.Style["font-type"] = C.Cells[intRowsToBuild, intX].Font.Name;
                        }

                        // Each cell's id and name are the column key, so all cells of one column
                        // share the same id.
                        Ts.Properties["name"] = Ts.Properties["id"] = X.Text;

                        Ts.Text = Functions.CString(C.Cells[intRowsToBuild, intX].Value);
                        rs.Body.Childs.Add(Ts);
                    }
                    Sp.Body.Childs.Add(rs);
                }
            }

            return Sp;
        }

        /// <summary>
        /// Gets the display text of a combo item by exact runtime type. XtrComboboxItem gives its
        /// Text, while DataRow and DataRowView give the column named by Item (the combo's
        /// DisplayMember). Anything else is converted with Functions.CString.
        /// </summary>
        private static string GetXX(object Parent, string Item)
        {
            switch (Parent.GetType().ToString())
            {
                case "Dalratra.Controls.EnterDataDalratra.XtrComboboxItem":
                    return ((Dalratra.Controls.EnterDataDalratra.XtrComboboxItem)Parent).Text;
                case "System.Data.DataRow":
                    return Functions.CString(((DataRow)Parent)[Item]);
                case "System.Data.DataRowView":
                    return Functions.CString(((DataRowView)Parent)[Item]);
            }
            return Functions.CString(Parent);
        }

        /// <summary>
        /// Both the option's text and its value are Cd. The comparison with the combo's current
        /// text ignores case through ToUpper, so every matching item, not just the first, is marked
        /// selected.
        /// </summary>
        private static SpHtmlElement _GetSpElementOption(string Cd, string value)
        {
            SpHtmlElement Sp = new SpHtmlElement(SpElementType.Option);
            Sp.Text = Sp.Properties["value"] = Cd;
            if (Cd.ToUpper() == value.ToUpper())
                Sp.Properties["selected"] = "selected";
            return Sp;
        }

        /// <summary>
        /// Returns the font size plus 3 as a bare number with no unit. Example: 8.25 gives "11.25".
        /// </summary>
        public static string FntSize(System.Drawing.Font Fnt)
        {
            float d = Fnt.Size + 3;

            return d.ToString();
        }

        /// <summary>
        /// Writes absolute position and size in px from _GetLeftXtra into the style collection V,
        /// then adds font size and name. Text alignment follows the control's own RightToLeft
        /// setting, even where _GetLeftXtra chose not to mirror the box.
        /// </summary>
        private static void _SetStyle(Classes.TowStringsValueCollection V, Control C, ControlType T)
        {
            Rectangle R = _GetLeftXtra(C, T);

            V["position"] = "absolute";
            int J;
            J = R.Width; V["width"] = J.ToString() + "px";
            J = R.Height; V["height"] = J.ToString() + "px";
            J = R.X; V["left"] = J.ToString() + "px";
            J = R.Y; V["top"] = J.ToString() + "px";

            V["font-size"] = FntSize(C.Font);
            V["font-type"] = C.Font.Name + "";

            if (C.RightToLeft == RightToLeft.Yes)
                V["text-align"] = "right";
            else V["text-align"] = "left";
        }

        /// <summary>
        /// Joins the pairs as attributes, each with a leading space. Example: type=text and value=a
        /// give ` type="text" value="a"`. An empty collection gives "".
        /// </summary>
        public static string GetProperties(Dalratra.Classes.TowStringsValueCollection Vls)
        {
            string RS = "";
            foreach (TowStringsValue Tsv in Vls.Items)
            {
                RS = RS + " ";
                RS = string.Concat(new[] { RS, Tsv.Value1, "=\"", Tsv.Value2, "\"" });
            }
            return RS;
        }

        /// <summary>
        /// When the element has a name, returns the id and name attributes followed by the closing
        /// "&gt;". When it has none, it returns "", so the caller has to close the tag.
        /// </summary>
        public static string GetName_ID(SpHtmlElement Im)
        {
            string RS = "";
            if (Functions.NoText(Im.Name) == false)
            {
                RS = string.Concat(new[] { RS, " id=\"", Im.Name, "\" name=\"", Im.Name, "\">" });
            }
            return RS;
        }

        /// <summary>
        /// Joins the pairs as "key: value; " and wraps the result in style="..." only when
        /// something was added. Example: position=absolute gives style="position: absolute; ". An
        /// empty collection gives "".
        /// </summary>
        public static string GetStyle(Dalratra.Classes.TowStringsValueCollection Vls)
        {
            string RS = "";
            foreach (TowStringsValue Tsv in Vls.Items)
            {
                RS = string.Concat(new[] { RS, Tsv.Value1, ": ", Tsv.Value2, "; " });
            }
            if (RS.Length > 1) RS = "style=\"" + RS + "\"";
            return RS;
        }
    }
}
