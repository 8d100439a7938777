/*
 * Converts a print layout, stored as rows of PropertyName/PropertyValue pairs in a DataTable, into
 * a tree of SpHtmlElement nodes for HTMLCardPrinter. GetControl reads one control's rows into
 * style and text. It fills the value from the form, a grid row or a CardValues query, and returns
 * a div holding a label, checkbox input or image. Control type 10 goes to GetGrid instead, which
 * builds a header row with ApplyProperty and then one row per grid row through AddGridRow.
 * HTMLCardPrinter carries the grid state between calls: GridInPrint, GridHeader, RowStyle and
 * GridRow. The text-measuring helpers read the static HtmlGraphic, which only GetControl assigns,
 * so a GetControl call must come before them.
 */
using System;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.HTMLPrint;
using TALNEVAN.EmployeeController;
using Dalratra.Classes;

namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
    /// <summary>
    /// Stateless helpers except for two static fields, so every caller in the process shares the
    /// same PrintingTools instance and measuring surface.
    /// </summary>
    public static class HTMLPrintTools
    {
        /// <summary>
        /// Backing field for StaticTools; it stays null until the property is first read.
        /// </summary>
        static PrintingTools FrStaticTools;

        /// <summary>
        /// Creates the PrintingTools instance on first access and returns that same instance
        /// afterwards.
        /// </summary>
        public static PrintingTools StaticTools
        {
            get
            {
                if (FrStaticTools == null)
                    FrStaticTools = new PrintingTools();

                return FrStaticTools;
            }
        }

        /// <summary>
        /// Drawing surface used by MeasureHeaderHeight and GetTextTopMargin to measure text
        /// heights. GetControl replaces it with a new Graphics from the main form on every call.
        /// </summary>
        static System.Drawing.Graphics HtmlGraphic;

        /// <summary>
        /// Values outside the open range -16777216 to 16777215 yield an empty string, and so does
        /// zero. For example, 0 and 16777215 both give "", while 255 gives a "color:#...;"
        /// declaration built by HexBGR.
        /// </summary>
        public static string GetColor(int TmpVl)
        {
            if (TmpVl != 0 && TmpVl < 16777215 && TmpVl > -16777216)
                return String.Format("color:#{0};", Dalratra.Classes.Functions.HexBGR(TmpVl));
            return "";
        }

        /// <summary>
        /// Builds a deep copy: each style and property pair is recreated as a new TowStringsValue,
        /// and children are copied recursively, so edits to the copy leave Gt unchanged. Only the
        /// element type, Name, Text, style, properties and children are carried over; fields such
        /// as IntParameter, StringParameter and the related column info are not copied.
        /// </summary>
        public static Dalratra.Classes.SpHtmlElement CopyFrom(Dalratra.Classes.SpHtmlElement Gt)
        {
            Dalratra.Classes.SpHtmlElement Rt = new Dalratra.Classes.SpHtmlElement(Gt.EType);
            Rt.Name = Gt.Name;
            Rt.Text = Gt.Text;
            foreach (TowStringsValue TmpSv in Gt.Style.Items)
                Rt.Style.Items.Add(new TowStringsValue(TmpSv.Value1, TmpSv.Value2));

            foreach (TowStringsValue TmpSv in Gt.Properties.Items)
                Rt.Properties.Items.Add(new TowStringsValue(TmpSv.Value1, TmpSv.Value2));
            foreach (Dalratra.Classes.SpHtmlElement TmpSv in Gt.Body.Childs)
                Rt.Body.Childs.Add(CopyFrom(TmpSv));

            return Rt;
        }

        /// <summary>
        /// Writes footer text, an empty header and four margins into the current user's Internet
        /// Explorer page-setup key, which governs browser-based printing of the generated HTML.
        /// Exceptions raised while setting values are swallowed, so print setup does not stop the
        /// caller.
        /// </summary>
        public static void SetDefaultForPrint()
        {
            Microsoft.Win32.RegistryKey Tmp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\PageSetup", true);

            try
            {
                Tmp.SetValue("footer", @"&bcetak tanggal &d &t &c&bhalaman &p dari &P &c");
                Tmp.SetValue("header", "");
                Tmp.SetValue("margin_left", "0.10");
                Tmp.SetValue("margin_right", "0.10");
                Tmp.SetValue("margin_bottom", "0.30");
                Tmp.SetValue("margin_top", "0.50");
            }
            catch { }

            // Reopens the same key and writes the same values again, inside its own catch.
            try
            {
                Tmp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\PageSetup", true);
                Tmp.SetValue("footer", @"&bcetak tanggal &d &t &c&bhalaman &p dari &P &c");
                Tmp.SetValue("header", "");
                Tmp.SetValue("margin_left", "0.10");
                Tmp.SetValue("margin_right", "0.10");
                Tmp.SetValue("margin_bottom", "0.30");
                Tmp.SetValue("margin_top", "0.50");
            }
            catch { }
        }


        /// <summary>
        /// Because the filter requires PropertyValue to equal CnName, a match returns CnName
        /// itself. The method therefore works as a presence check: it returns CnName if a
        /// PropertyID 1154 row carries that value, and "" otherwise.
        /// </summary>
        private static string GetColSelectStr(string CnName, System.Data.DataTable Dt)
        {
            System.Data.DataView Tmpdv = new System.Data.DataView(Dt);
            Tmpdv.RowFilter = String.Format(" PropertyID = 1154 and PropertyValue = '{0}'", CnName);
            System.Data.DataTable Dj = Tmpdv.ToTable();
            if (Dj.Rows.Count > 0)
                return Dalratra.Classes.Functions.CString(Dj.Rows[0]["PropertyValue"]);
            else
                return "";
        }

        /// <summary>
        /// Escapes text for use inside a single-quoted SQL literal by doubling quotes, so "a'b"
        /// becomes "a''b". Null becomes "".
        /// </summary>
        private static string SqlText(string Vl)
        {
            return Vl == null ? "" : Vl.Replace("'", "''");
        }


        /// <summary>
        /// CrTp selects the kind of output; any value other than 10 produces a div wrapping one
        /// element EL. Dt holds one control's layout rows, and Frm or Prnt supplies the value
        /// shown. Prnt.SourceIsGrid, GridSource and SourceRow redirect value lookups from form
        /// controls to a grid row.
        /// </summary>
        public static Dalratra.Classes.SpHtmlElement GetControl(System.Windows.Forms.Form Frm, int CrTp, System.Data.DataTable Dt, HTMLCardPrinter Prnt)
        {
            // Must run before any measuring, because GetTextTopMargin, called further down in this
            // method, reads HtmlGraphic.
            HtmlGraphic = Launcher.ProgramEntry.MainForm.CreateGraphics();
            string TmpCnm = "";
            string Cn = "";
            System.Windows.Forms.Control thecon;
            int BarcodeID = 0;
            int BFontSize = 0;
            int BByte = 0;
            // Type 10 is a grid. A grid already in progress on Prnt takes priority; otherwise the
            // grid control is located by the name found through GetColSelectStr. With neither, an
            // empty div is returned.
            if (CrTp == 10)
            {
                if (Prnt.GridInPrint != null)
                    return
                        GetGrid(Prnt.GridInPrint, Dt, Prnt);

                Cn = GetColSelectStr("ValueColumID", Dt);
                if (Cn.Length > 0)
                {
                    thecon = Dalratra.Classes.Functions.FindControl(Cn, Frm);
                    if (thecon != null)
                        return GetGrid((TenTec.Windows.iGridLib.iGrid)thecon, Dt, Prnt);
                }
                return new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Div);
            }

            Dalratra.Classes.SpHtmlElement Rt = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Div);
            Dalratra.Classes.SpHtmlElement EL = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Label);
            StringAndInt SI = new StringAndInt();
            // Both the wrapper and the inner element get z-index 0; later rows may override the
            // wrapper's value through the default case.
            Rt.Style["z-index"] = EL.Style["z-index"] = "0";
            // -1 means no COLFONT row was seen, which skips the font-weight and padding block at
            // the end.
            int BColFont = -1;

            // Collects measuring inputs for GetTextTopMargin. FirstNumber holds the width
            // (CONTROLPIXELSIZE), SecondNumber the height (LINEPIXELSIZE), ThirdNumber the font
            // size (ZINDEX) and Text the font family (FONTNAME2).
            ThreeIntsAndString TIS=new ThreeIntsAndString();
            foreach (System.Data.DataRow TmpDr in Dt.Rows)
            {
                // Skips a row when NoText holds for its PropertyValue while NoNumber does not hold
                // for its ValueGroup; other empty rows still reach the switch.
                if (Dalratra.Classes.Functions.NoText(TmpDr["PropertyValue"]) && !Dalratra.Classes.Functions.NoNumber(TmpDr["ValueGroup"]))
                    continue;
                TmpCnm = Dalratra.Classes.Functions.CString(TmpDr["PropertyName"]).ToUpper();
                switch (TmpCnm)
                {
                    case "BARCODETYPE":
                        BarcodeID = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        break;
                    case "FONTSIZE":
                        BFontSize = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        break;
                    // FIELDNAME and FONTNAME both set the source name Cn, so whichever row comes
                    // later in Dt wins.
                    case "FIELDNAME":
                    case "FONTNAME":
                        Cn = Dalratra.Classes.Functions.CString(TmpDr["PropertyValue"]);
                        break;
                    case "CONTROLVALUE":
                        SI.Txt = Dalratra.Classes.Functions.CString(TmpDr["PropertyValue"]);
                        break;
                    case "WITHOUTVALUE":
                        SI.Value = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        break;
                    // Decodes a four-bit border mask: 8 top, 4 left, 2 right, 1 bottom. For
                    // example, 13 passes 13>7 (top, leaving 5), then 5>3 (left, leaving 1), fails
                    // 1>1, and passes 1>0 (bottom). The result is borders on the top, left and
                    // bottom.
                    case "BORDERCODE":
                        BByte = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        if (BByte > 7)
                        {
                            Rt.Style["border-top-width"] = "1px";
                            Rt.Style["border-top-style"] = "solid";
                            BByte -= 8;
                        }
                        if (BByte > 3)
                        {
                            Rt.Style["border-left-width"] = "1px";
                            Rt.Style["border-left-style"] = "solid";
                            BByte -= 4;
                        }
                        if (BByte > 1)
                        {
                            Rt.Style["border-right-width"] = "1px";
                            Rt.Style["border-right-style"] = "solid";
                            BByte -= 2;
                        }
                        if (BByte > 0)
                        {
                            Rt.Style["border-bottom-width"] = "1px";
                            Rt.Style["border-bottom-style"] = "solid";
                            BByte -= 1;
                        }
                        break;
                    case "COLFONT":
                        BColFont = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        break;
                    // Font size is stored with a +5 offset, and GetElementFont subtracts 5 again
                    // when measuring. TIS keeps the raw value, because GetTextTopMargin builds its
                    // font directly from ThirdNumber.
                    case "ZINDEX":
                        TIS.ThirdNumber = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        EL.Style["font-size"] = (TIS.ThirdNumber + 5).ToString();
                        break;
                    case "FONTNAME2":
                        TIS.Text = Dalratra.Classes.Functions.CString(TmpDr["PropertyValue"]);
                        EL.Style["font-family"] = TIS.Text;
                        break;
                    case "LINKVALUE":
                        ApplyProperty(EL, null, TmpCnm, TmpDr["PropertyValue"], "", "");
                        break;
                    case "COLCAPTION":
                        EL.Text = Dalratra.Classes.Functions.CString(TmpDr["PropertyValue"]);
                        break;
                    // Despite the row name, this value sets the text colour of the inner element.
                    // It is applied only for values inside the same open range that GetColor uses.
                    case "BACKCOLOUR":
                        BByte = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        if (BByte > -16777216 && BByte < 16777215)
                            EL.Style["color"] = String.Format("#{0}", Dalratra.Classes.Functions.HexBGR(BByte));
                        break;
                    case "GRIDBACKCOLOUR":
                        BByte = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        if (BByte > -16777216 && BByte < 16777215)
                            Rt.Style["background-color"] = EL.Style["background-color"] = String.Format("#{0}", Dalratra.Classes.Functions.HexBGR(BByte));
                        break;
                    // The upper-case property name becomes the style key itself. TIS.FirstNumber
                    // keeps the number as the wrap width used by GetTextTopMargin.
                    case "CONTROLPIXELSIZE":
                        TIS.FirstNumber = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        Rt.Style[TmpCnm] = Dalratra.Classes.Functions.CString(TmpDr["PropertyValue"]);
                        EL.Style[TmpCnm] = "center";
                        break;
                    case "LINEPIXELSIZE":
                        TIS.SecondNumber = (int)Dalratra.Classes.EnCoding.Val(TmpDr["PropertyValue"]);
                        Rt.Style[TmpCnm] = Dalratra.Classes.Functions.CString(TmpDr["PropertyValue"]);
                        break;
                    // Any other property name is copied as a style entry on the wrapper, keyed by
                    // its upper-case name.
                    default:
                        Rt.Style[TmpCnm] = Dalratra.Classes.Functions.CString(TmpDr["PropertyValue"]);
                        break;
                }
            }
            switch (CrTp)
            {
                // Checkbox: a disabled input that is marked checked only when a control named Cn
                // exists on the form and its Checked state is true.
                case 17:
                    EL.EType = Dalratra.Classes.SpElementType.Input;
                    EL.Properties["type"] = "checkbox";
                    EL.Properties["disabled"] = "disabled";
                    if (Cn.Length > 0)
                    {
                        thecon = Dalratra.Classes.Functions.FindControl(Cn, Frm);
                        if (thecon != null && ((Elegant.Ui.CheckBox)thecon).Checked)
                            EL.Properties["checked"] = "checked";
                    }
                    break;
                // Image taken from the form control named Cn, serialised with ImageToBytes and
                // then BytesToString into the src property.
                case 9:
                    EL.EType = Dalratra.Classes.SpElementType.Img;
                    System.Drawing.Image Im = CardImage(Frm, Cn);
                    if (!Dalratra.Classes.Functions.NoText(Im))
                        EL.Properties["src"] = Dalratra.Classes.Functions.BytesToString(Dalratra.Classes.Functions.ImageToBytes(Im, true));
                    break;
                // Database value. Text columns are read through the other-text ID that the form
                // gives for Cn. Other column types are read as a number for the form's current
                // guide, formatted with the CONTROLVALUE format.
                case 8:
                    ValueColType Cw = Dalratra.Classes.Functions.GetValueType(Cn, Frm);
                    switch (Cw)
                    {
                        case ValueColType.Text:
                            string GOCn = Dalratra.Classes.Functions.GetOtherTextID(Cn, Frm);
                            if (GOCn.Length > 0)
                                EL.Text = Dalratra.Classes.Functions.GetString(String.Format("SELECT {0} FROM CardValues WHERE ValueColumID = '{1}'", Cn, SqlText(GOCn)), DataAccessingType.Control);
                            break;
                        default:
                            // Guides of five characters or fewer, including the "" returned for
                            // non-XtrForm forms, fall back to zero, formatted with the same
                            // CONTROLVALUE format.
                            if (GetCurrentGuide(Frm).Length > 5)
                            {
                                double GuideValue = Dalratra.Classes.Functions.GetNumber(
                                    String.Format("SELECT {0} FROM CardValues WHERE ValueColumID = '{1}'", Cn, SqlText(GetCurrentGuide(Frm))),
                                    DataAccessingType.Data);
                                EL.Text = GuideValue.ToString(SI.Txt);
                            }
                            else
                                EL.Text = 0.ToString(SI.Txt);
                            break;
                    }
                    break;
                // Type 7 shows printer or session info: WITHOUTVALUE picks the item and
                // CONTROLVALUE supplies the format.
                case 7:
                    EL.Text = GetInfo(EL, SI.Value, Prnt, SI.Txt);
                    break;
                // The image key is the PropertyValue of Dt's first row, so this path needs at
                // least one row in Dt.
                case 6:
                    EL.EType = Dalratra.Classes.SpElementType.Img;
                    object Bt = Dalratra.Classes.Functions.GetObject(String.Format("SELECT C.PreparedImage FROM CardValues AS C WHERE C.ValueColumID = '{0}'",
                        SqlText(Dalratra.Classes.Functions.CString(Dt.Rows[0]["PropertyValue"]))), DataAccessingType.Data);
                    if (!Dalratra.Classes.Functions.NoText(Bt))
                        EL.Properties["src"] = Dalratra.Classes.Functions.BytesToString((byte[])Bt);
                    break;
                // Plain value: read from the grid source row when printing from a grid, otherwise
                // from the form control named Cn.
                case 0:
                case 2:
                case 5:
                    if (Prnt.SourceIsGrid)
                        EL.Text = GetGridValue(Cn, Prnt.GridSource, Prnt.SourceRow);
                    else
                        EL.Text = CrValue(Cn, SI.Txt, Frm);
                    break;
                // With a positive FONTSIZE, the value is passed as a number to
                // GetNumberStringForCurrency together with the currency code. Otherwise the plain
                // value is shown as for types 0, 2 and 5. BFontSize only acts as a switch here.
                case 1:
                    if (BFontSize > 0)
                    {
                        string Th = "";
                        // The currency comes from the DataForm's CardCurrency unless the form's
                        // Tag names the xtraForm type. If that yields no text,
                        // DatabaseProperties.DefaultCurrency is used.
                        if (Frm.Tag.ToString() != "Xtra.Controls.Forms.xtraForm")
                        {
                            if (((DataForm)Frm).CardCurrency != null)
                                Th = ((DataForm)Frm).CardCurrency.Value;
                        }
                        if (Dalratra.Classes.Functions.NoText(Th))
                            Th = DatabaseProperties.DefaultCurrency;
                        if (Prnt.SourceIsGrid)
                            EL.Text = Dalratra.Classes.NumberToString.GetNumberStringForCurrency(Dalratra.Classes.EnCoding.Val(GetGridValue(Cn, Prnt.GridSource, Prnt.SourceRow)), Th, SI.Txt, false);
                        else
                            EL.Text = Dalratra.Classes.NumberToString.GetNumberStringForCurrency(Dalratra.Classes.EnCoding.Val(CrValue(Cn, SI.Txt, Frm)), Th, SI.Txt, false);
                    }
                    else
                    {
                        if (Prnt.SourceIsGrid)
                            EL.Text = GetGridValue(Cn, Prnt.GridSource, Prnt.SourceRow);
                        else
                            EL.Text = CrValue(Cn, SI.Txt, Frm);
                    }
                    break;
                case 3:
                    break;
                case 4:
                    break;
            }
            // A positive BARCODETYPE turns any element, checkbox included, into an image of the
            // encoded current text and clears the text. An empty text leaves the image without a
            // src.
            if (BarcodeID > 0)
            {
                EL.EType = Dalratra.Classes.SpElementType.Img;
                if (EL.Text.Length > 0)
                    EL.Properties["src"] =
                        Dalratra.Classes.Functions.BytesToString(Dalratra.Classes.Functions.ImageToBytes(Dalratra.Classes.Barcode.BarcodeLib.Barcode.DoEncode(Dalratra.Classes.Functions.BarcodeType(BarcodeID), EL.Text, true), true));
                EL.Text = "";
            }

            // Alignment and COLFONT styling apply only to elements that are still labels, so
            // images and checkboxes skip them.
            if (EL.EType == Dalratra.Classes.SpElementType.Label)
            {
                if (Prnt.RightStart)
                    EL.Style["text-align"] = "right";
                else
                    EL.Style["text-align"] = "center";

                
                // COLFONT values fall into three weights: 1, 16 and 256 leave the weight as it is,
                // 2, 32 and 512 set normal, and 4, 64 and 1024 set bolder. Values 16 to 64 centre
                // the text vertically, 256 to 1024 push it to the bottom, and any unlisted value
                // changes nothing.
                if (BColFont > -1)
                {
                    switch (BColFont)
                    {
                        case 1:
                            break;
                        case 2:
                            EL.Style["font-weight"] = "normal";
                            break;
                        case 4:
                            EL.Style["font-weight"] = "bolder";
                            break;
                        case 16:
                            EL.Style["padding-top"] = String.Format("{0}px", GetTextTopMargin(EL.Text, TIS, false));
                            break;
                        case 32:
                            EL.Style["font-weight"] = "normal";
                            EL.Style["padding-top"] = String.Format("{0}px", GetTextTopMargin(EL.Text, TIS, false));
                            break;
                        case 64:
                            EL.Style["font-weight"] = "bolder";
                            EL.Style["padding-top"] = String.Format("{0}px", GetTextTopMargin(EL.Text, TIS, false));
                            break;
                        case 256:
                            EL.Style["padding-top"] = String.Format("{0}px", GetTextTopMargin(EL.Text, TIS, true));
                            break;
                        case 512:
                            EL.Style["font-weight"] = "normal";
                            EL.Style["padding-top"] = String.Format("{0}px", GetTextTopMargin(EL.Text, TIS, true));
                            break;
                        case 1024:
                            EL.Style["font-weight"] = "bolder";
                            EL.Style["padding-top"] = String.Format("{0}px", GetTextTopMargin(EL.Text, TIS, true));
                            break;
                    }
                }
            }
            Rt.Body.Childs.Add(EL);
            return Rt;
        }

        /// <summary>
        /// Only XtrForm exposes a current guide; any other form yields "", which GetControl treats
        /// as having no guide.
        /// </summary>
        private static string GetCurrentGuide(System.Windows.Forms.Form c)
        {
            if (c is Dalratra.Controls.Forms.XtrForm)
                return ((Dalratra.Controls.Forms.XtrForm)c).CurrentGuide;
            
            return "";
        }

        /// <summary>
        /// Builds a table with a header row Tc and one row per grid row, starting at Prnt.GridRow.
        /// If Prnt.GridHeader is set, clones of it and of Prnt.RowStyle are reused. Otherwise the
        /// header and row style are built from Dt and RowStyle is stored back on Prnt. At the end
        /// GridInPrint, GridHeader and GridRow are reset, so the next grid starts fresh.
        /// </summary>
        public static Dalratra.Classes.SpHtmlElement GetGrid(TenTec.Windows.iGridLib.iGrid Tv, System.Data.DataTable Dt, HTMLCardPrinter Prnt)
        {
            Dalratra.Classes.SpHtmlElement Rt = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Table);
            string Tw = "";
            string Wrs = "text-align:center;";
            string Wr = "text-align:center; border-color:black; border-width:1px; border-style:solid;";

            Dalratra.Classes.SpHtmlElement Tc;
            Dalratra.Classes.TowStringsValueCollection Rs;

            if (Prnt.GridHeader != null)
            {
                Tc = Prnt.GridHeader.Clone();
                Rs = Prnt.RowStyle.Clone();
            }
            else
            {
                // Rs collects the style every data row starts from; alignment and cellspacing are
                // written to both the table and Rs.
                Rs = new Dalratra.Classes.TowStringsValueCollection();
                if (Prnt.RightStart)
                    Rt.Style["text-align"] = Rs["text-align"] = "right";
                else
                    Rt.Style["text-align"] = Rs["text-align"] = "center";
                Rt.Style["font-weight"] = "normal";
                Rt.Style["z-index"] = "0";
                
                Rt.Properties["cellspacing"] = Rs["cellspacing"] = "1pt";

                System.Data.DataView Dv = new System.Data.DataView(Dt);
                // Counts the CardValues rows that share the first layout row's PropertyID and
                // PropertyName and whose value is one of the two column-view markers. That count
                // is the ValueGroup holding table-level settings; every other group describes
                // columns.
                int CC = (int)Dalratra.Classes.Functions.GetNumber("SELECT Count(PropertyID) FROM CardValues WHERE PropertyID = " +
                SqlText(Dalratra.Classes.Functions.CString(Dt.Rows[0]["PropertyID"])) + " AND PropertyName = '" + SqlText(Dalratra.Classes.Functions.CString(Dt.Rows[0]["PropertyName"])) +
                "' AND (PropertyValue = 'ColViewColTextID' OR PropertyValue = 'ColViewColCaption')", DataAccessingType.Data);

                Dv.RowFilter = String.Format("PropertyName = 'ControlValue' AND ValueGroup = {0}", CC);

                Tc = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Tr);
                Tc.IntParameter = 15;
                Tc.Name = Dalratra.Classes.Functions.CString(Tv.Name) + "_t";
                // Table-level ControlValue rows go to ApplyProperty with the table as c and the
                // header row as e, so each property lands on the element its case writes to.
                foreach (System.Data.DataRow TmpDr in Dv.ToTable().Rows)
                    ApplyProperty(Rt, Tc, Dalratra.Classes.Functions.CString(TmpDr["PropertyName"]).ToUpper(),
                        TmpDr["PropertyValue"], "", "");

                // Data rows inherit the font settings collected on the table.
                Rs["font-weight"] = Rt.Style["font-weight"];
                Rs["color"] = Rt.Style["color"];
                Rs["font-family"] = Rt.Style["font-family"];
                Rs["font-size"] = Rt.Style["font-size"];

                // Moves LINEPIXELSIZE out of the table style into IntParameter, so it is not
                // emitted as a style entry.
                Rt.IntParameter = (int)Dalratra.Classes.EnCoding.Val(TakeStyle(Rt, "LINEPIXELSIZE"));

                // StringParameter is filled only by the GRIDBLOCKBORDERCOLOUR case of
                // ApplyProperty; when set, both border strings are rebuilt from it.
                if (Rt.StringParameter.Length > 0)
                {
                    Wr = "border-color:#" + Rt.StringParameter;
                    Wrs = "border-color:#" + Rt.StringParameter;
                }

                Rs["border-bottom-width"] = Rs["border-right-width"] = Rs["border-top-width"] = Wrs;
                Rs["border-left-width"] = Wr;
                bool BColSpan = false;
                Dv.RowFilter = String.Format("ValueGroup <> {0}", CC);
                Dalratra.Classes.SpHtmlElement Td = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Td);
                // Column rows are grouped by consecutive PropertyName. Each new name closes the
                // previous cell and starts a new one, so rows for one column must be contiguous in
                // Dt. A cell joins the header only if one of its rows returned true from
                // ApplyProperty, that is, if it had a CONTROLPIXELSIZE above 1.
                foreach (System.Data.DataRow Gn in Dv.ToTable().Rows)
                {
                    Tw = Dalratra.Classes.Functions.CString(Gn["PropertyName"]);
                    if (Td.Name != Tw)
                    {
                        if (BColSpan)
                            Tc.Body.Childs.Add(Td);
                        Td = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Td);
                        Td.Name = Dalratra.Classes.Functions.CString(Gn["PropertyName"]);
                        Td.Style["width"] = Wrs;
                        BColSpan = false;

                        // Known grid columns take their caption from the column text (or "-") when
                        // the report language is the current language. Otherwise they take a
                        // translated term from the XtrColInformations in the column Tag, when
                        // present.
                        if (Tv.Cols.KeyExists(Td.Name))
                        {
                            TenTec.Windows.iGridLib.iGCol ItmCol = Tv.Cols[Td.Name];
                            if (!Dalratra.Classes.Functions.NoText(ItmCol.Tag))
                                Td.RelatedColInformations = (XtrColInformations)ItmCol.Tag;
                            if (Prnt.ReportLanguage == Dalratra.Classes.ProgramLanguage.CurrentLanguageID)
                                Td.Text = Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.NoText(ItmCol.Text) ? "-" : ItmCol.Text);
                            else
                                if (Td.RelatedColInformations.HasValue)
                                    Td.Text = Dalratra.Classes.ProgramLanguage.Term(Td.RelatedColInformations.Value.Term, Prnt.ReportLanguage);
                        }
                        else
                        {
                            // A name missing from the grid columns is looked up among the xGrid
                            // extra columns. A match is flagged with BoolParameter and later
                            // filled by GetColumnText through a query.
                            System.Nullable<ValueCol> ExstraC = FindCol((Dalratra.Controls.XtraControls.XtrGrid.xGrid)Tv, Td.Name);
                            if(ExstraC.HasValue)
                            {
                                Td.BoolParameter = true;
                                Td.RelatedValueCol = ExstraC;
                                Td.Text = Dalratra.Classes.ProgramLanguage.Term(ExstraC.Value.Term, Prnt.ReportLanguage);
                            }
                        }
                        Td.Name = Tw;
                    }

                    Tw = Dalratra.Classes.Functions.CString(Gn["PropertyValue"]).ToUpper();
                    // Here the PropertyValue column carries the property key, and its value comes
                    // from PropertyName1, or from ValueGroup when PropertyName1 is empty. A true
                    // result keeps BColSpan true for the rest of the cell.
                    BColSpan = ApplyProperty(Td, null, Tw, Dalratra.Classes.Functions.NoText(Gn["PropertyName1"]) ? Gn["ValueGroup"] : Gn["PropertyName1"], Td.Text, "") ? true : BColSpan;
                }
                // The loop only adds a cell when the next name begins, so the last cell is added
                // here.
                if (BColSpan)
                    Tc.Body.Childs.Add(Td);
                // The measured header height is kept both as IntParameter3 and as a LINEPIXELSIZE
                // style entry on the header row.
                Tc.IntParameter3 = MeasureHeaderHeight(Tc);
                Tc.Style["LINEPIXELSIZE"] = Tc.IntParameter3.ToString();
                Prnt.RowStyle = Rs;
            }

            Rt.Body.Childs.Add(Tc);
            // AddGridRow as shown always returns true, so the loop ends only when GridRow reaches
            // the grid's row count.
            while ((Prnt.GridRow < Tv.Rows.Count) && AddGridRow(Tv, Rt, Rs, Tc, Prnt))
            {
                Prnt.GridRow++;
            }
            if (Rt.Body.Childs.Count > 0)
            {
                // Applies the bottom border width to each cell of the last table child, which is
                // the header when no data row was added.
                foreach (Dalratra.Classes.SpHtmlElement Tmpe in Rt.Body.Childs[Rt.Body.Childs.Count - 1].Body.Childs)
                    Tmpe.Style["border-bottom-width"] = Rs["border-bottom-width"];
            }
            Prnt.GridInPrint = null;
            Prnt.GridHeader = null;
            Prnt.GridRow = 0;
            return Rt;
        }


        /// <summary>
        /// Rows with fewer than three non-empty cells are skipped but still count as handled. Each
        /// added row follows the header's cell list, so the output columns always match the header.
        /// </summary>
        private static bool AddGridRow(TenTec.Windows.iGridLib.iGrid Ig, Dalratra.Classes.SpHtmlElement Tb, Dalratra.Classes.TowStringsValueCollection Rs, Dalratra.Classes.SpHtmlElement Ch, HTMLCardPrinter Prm)
        {
            if (!RowHasValues(Ig, Tb, Prm))
                return true;
            Dalratra.Classes.SpHtmlElement Tr = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Tr);
            Tr.Style = Rs.Clone();
            // The header is already the table's first child, so the first data row is named with
            // the suffix "_r1".
            Tr.Name = Ig.Name + "_r" + Tb.Body.Childs.Count.ToString();

            foreach (Dalratra.Classes.SpHtmlElement TmpCe in Ch.Body.Childs)
            {
                Dalratra.Classes.SpHtmlElement Td = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Td);
                Td.Text = GetColumnText(TmpCe, Ig, Prm.GridRow);

                Td.Style["border-top-width"] = Td.Style["border-right-width"] = Rs["border-right-width"];
                // When the first data row is built, the table holds only the header, so that row
                // gets no left border width; later rows do.
                if (Tb.Body.Childs.Count > 1)
                {
                    Td.Style["border-left-width"] = Rs["border-left-width"];
                }
                // Empty cells print "-" in the row colour.
                if (Td.Text.Length == 0)
                {
                    Td.Text = "-";
                    Td.Style["color"] = Rs["color"];
                }
                Tr.Body.Childs.Add(Td);
            }
            Tb.Body.Childs.Add(Tr);
            return true;
        }

        /// <summary>
        /// Extra columns run the column's MainColParameter query after replacing "&lt;main&gt;"
        /// with the quote-escaped result of Functions.IsNull on the current cell's Tag and Value.
        /// Ordinary columns return the grid cell text, and unknown names return "".
        /// </summary>
        private static string GetColumnText(Dalratra.Classes.SpHtmlElement c, TenTec.Windows.iGridLib.iGrid e, int f)
        {
            string g = "";
            if (c.RelatedValueCol.HasValue)
            {
                g = c.RelatedValueCol.Value.MainColParameter;
                if (g.IndexOf("<main>") > -1)
                {
                    g = g.Replace("<main>",
                        SqlText(Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(e.Cells[f, c.RelatedValueCol.Value.ColFunction].Tag, e.Cells[f, c.RelatedValueCol.Value.ColFunction].Value))));
                }
                return Dalratra.Classes.Functions.GetString(g, DataAccessingType.Control);
            }
            else
                if (e.Cols.KeyExists(c.Name))
                    return e.Cells[f, c.Name].Text;
                else
                    return "";
        }

        /// <summary>
        /// Counts non-empty cells in the current row and returns true at the third. A grid with two
        /// or fewer columns therefore never yields a printed row, and a GridRow past the last row
        /// returns false.
        /// </summary>
        private static bool RowHasValues(TenTec.Windows.iGridLib.iGrid c, Dalratra.Classes.SpHtmlElement e, HTMLCardPrinter f)
        {
            int g = 0;
            for (int i = 0; i < c.Cols.Count; i++)
            {
                if (f.GridRow < c.Rows.Count)
                {
                    if (!Dalratra.Classes.Functions.NoText(c.Cells[f.GridRow, i].Value))
                    {
                        g++;
                        if (g > 2) return true;
                    }
                }
                else
                    return false;
            }
            return false;
        }
        /// <summary>
        /// Finds the first style entry whose key equals the upper-cased name exactly, removes it,
        /// and returns its value, or "" if none matches. Stored keys must therefore be upper case,
        /// as ApplyProperty's default case stores them.
        /// </summary>
        private static string TakeStyle(Dalratra.Classes.SpHtmlElement c, string e)
        {
            e = e.ToUpper();
            for (int i = 0; i < c.Style.Items.Count; i++)
            {
                if (c.Style.Items[i].Value1 == e)
                {
                    string r = c.Style.Items[i].Value2;
                    c.Style.Items.RemoveAt(i);
                    return r;
                }
            }
            return "";
        }
        /// <summary>
        /// c receives the main properties and e the secondary ones. COLSPAN, SCRIPTPOSITION,
        /// FONTSIZE, CURSED and BACKCURSED write to e, and all other cases write to c. An empty
        /// value changes nothing and returns false. The result is true only for a CONTROLPIXELSIZE
        /// above 1.
        /// </summary>
        private static bool ApplyProperty(Dalratra.Classes.SpHtmlElement c, Dalratra.Classes.SpHtmlElement e, string f, object g, string i, string j)
        {
            bool BCellSpan = false;
            string m = Dalratra.Classes.Functions.CString(g);
            if (m.Length < 1)
                return false;

            int BByte = 0;
            switch(f)
            {
                // The whole code is kept in IntParameter2, which GetElementFont later casts to a
                // FontStyle. Bits 8 and 4 are stripped, 2 adds a right border and 1 a left border.
                // For example, 11: 11>7 leaves 3, 3>3 fails, 3>1 sets right and leaves 1, 1>0 sets
                // left. As a FontStyle, 3 measures as bold and italic.
                case "COLSPAN":
                    e.IntParameter2 = BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    if (BByte > 7)
                    {
                        BByte -= 8;
                    }
                    if (BByte > 3)
                    {
                        BByte -= 4;
                    }
                    if (BByte > 1)
                    {
                        e.Style["border-right-width"] = "1px";
                        BByte -= 2;
                    }
                    if (BByte > 0)
                    {
                        e.Style["border-left-width"] = "1px";
                    }
                    break;
                case "SCRIPTPOSITION":
                    e.Style["font-family"] = m;
                    break;
                case "ADDCELLSPAN":
                    c.BoolParameter = Dalratra.Classes.EnCoding.Val(m) > 0;
                    break;
                case "FONTSIZE":
                    BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    e.Style["font-size"] = (BByte + 5).ToString();
                    break;
                case "CURSED":
                    BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    if (BByte > -16777216 && BByte < 16777215)
                        e.Style["color"] = String.Format("#{0}", Dalratra.Classes.Functions.HexBGR(BByte));
                    break;
                case "BACKCURSED":
                    BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    if (BByte > -16777216 && BByte < 16777215)
                        e.Style["background-color"] = String.Format("#{0}", Dalratra.Classes.Functions.HexBGR(BByte));
                    break;
                case "GRIDBLOCKBORDERCOLOUR":
                    BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    if (BByte > -16777216 && BByte < 16777215)
                        c.StringParameter = String.Format("#{0}", Dalratra.Classes.Functions.HexBGR(BByte));
                    break;
                // Keeps the largest COLALIGN value seen across rows.
                case "COLALIGN":
                    BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    if (BByte > c.IntParameter)
                        c.IntParameter = BByte;
                    break;
                case "FONTNAME2":
                    c.Style["font-family"] = m;
                    break;
                case "FIELDNAME":
                    c.Name = m;
                    break;
                case "ZINDEX":
                    BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    c.Style["font-size"] = (BByte + 5).ToString();
                    break;
                // Same mask as COLSPAN, but applied to c, so the code also drives the font style
                // of c.
                case "LINKVALUE":
                    c.IntParameter2 = BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    if (BByte > 7)
                    {
                        BByte -= 8;
                    }
                    if (BByte > 3)
                    {
                        BByte -= 4;
                    }
                    if (BByte > 1)
                    {
                        c.Style["border-right-width"] = "1px";
                        BByte -= 2;
                    }
                    if (BByte > 0)
                    {
                        c.Style["border-left-width"] = "1px";
                    }
                    break;
                // Only replaces the text with i when i is non-empty.
                case "COLCAPTION":
                    if (i.Length > 0)
                        c.Text = i;
                    break;
                case "GRIDBACKCOLOUR":
                    BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    if (BByte > -16777216 && BByte < 16777215)
                        c.Style["color"] = String.Format("#{0}", Dalratra.Classes.Functions.HexBGR(BByte));
                    break;
                case "BACKCOLOUR":
                    BByte = (int)Dalratra.Classes.EnCoding.Val(m);
                    if (BByte > -16777216 && BByte < 16777215)
                        c.Style["background-color"] = String.Format("#{0}", Dalratra.Classes.Functions.HexBGR(BByte));
                    break;
                case "CONTROLPIXELSIZE":
                    c.Style[f] = m;
                    c.IntParameter4 = (int)Dalratra.Classes.EnCoding.Val(m);
                    BCellSpan = Dalratra.Classes.Functions.CNumber(g) > 1;
                    break;
                default:
                    c.Style[f] = m;
                    break;
            }
            return BCellSpan;
        }

        /// <summary>
        /// Returns the first extra column whose ColName matches, ignoring case, or null when none
        /// does.
        /// </summary>
        public static System.Nullable<ValueCol> FindCol(Dalratra.Controls.XtraControls.XtrGrid.xGrid Tv, string Cn)
        {
            Cn = Cn.ToUpper();
            foreach (ValueCol c in Tv.ExstraCols)
            {
                if (c.ColName.ToUpper() == Cn)
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Uses the tallest wrapped caption among the header cells. Each height is rounded to a
        /// whole number of font lines, and 4 pixels are added; a header with no cells returns 4.
        /// </summary>
        private static int MeasureHeaderHeight(Dalratra.Classes.SpHtmlElement Ck)
        {
            int Tcwi = 0;
            int CellW = 0;
            int Ccl = 0;
            System.Drawing.Font Font777 = GetElementFont(Ck);
            
            foreach (Dalratra.Classes.SpHtmlElement TmpSc in Ck.Body.Childs)
            {
                System.Drawing.SizeF TmpSf = HtmlGraphic.MeasureString(TmpSc.Text, Font777, TmpSc.Width);
                CellW = (int)TmpSf.Height;
                // Rounds to the nearest line. With a 20-pixel font and a 45-pixel text, the
                // remainder is 5 and Ccl is 15, which is above 10, so the height rounds down to
                // 40. A 58-pixel text has remainder 18 and Ccl 2, so it rounds up to 60. An exact
                // 40 gives Ccl 20 and stays at 40.
                Ccl = Font777.Height - CellW % Font777.Height;
                if (Ccl > Font777.Height / 2)
                    CellW -= CellW % Font777.Height;
                else
                    CellW += Ccl;
                if (CellW > Tcwi)
                    Tcwi = CellW;
            }
            return Tcwi + 4;
        }

        /// <summary>
        /// Reverses the +5 stored in font-size and uses IntParameter2 as the FontStyle flags.
        /// Without a font family, Arial 13 is used.
        /// </summary>
        private static System.Drawing.Font GetElementFont(Dalratra.Classes.SpHtmlElement c)
        {
            System.Drawing.Font Rt;
            if (c.Style["font-family"].Length > 0)
                Rt = new System.Drawing.Font(c.Style["font-family"], (float)Dalratra.Classes.EnCoding.Val(c.Style["font-size"]) - 5, (System.Drawing.FontStyle)c.IntParameter2);
            else
                Rt = new System.Drawing.Font("Arial", 13);

            return Rt;
        }

        /// <summary>
        /// Returns the top padding in pixels. Centred text gets (height - text height) / 2 - 1, and
        /// bottom text gets height - (text height + 2). For example, a height of 40 and a text
        /// height of 20 give 9 centred and 18 at the bottom. A taller text gives a negative value.
        /// </summary>
        public static int GetTextTopMargin(string Txt, ThreeIntsAndString Fnt, bool Botton)
        {
            int CellW;
            System.Drawing.SizeF TmpSf = HtmlGraphic.MeasureString(Txt, new System.Drawing.Font(Fnt.Text, Fnt.ThirdNumber), Fnt.FirstNumber);
            CellW = (int)TmpSf.Height;

            if (Botton)
                return (Fnt.SecondNumber - (CellW + 2));
            else
                return ((Fnt.SecondNumber - CellW) / 2 - 1);
        }

        /// <summary>
        /// Depth-first search that compares names ignoring case and returns the first match, or
        /// null if none matches.
        /// </summary>
        public static Dalratra.Classes.SpHtmlElement GetElementByID(string ID, Dalratra.Classes.SpHtmlElement Elmnt)
        {
            ID = ID.ToUpper();
            if (Elmnt.Name.ToUpper() == ID)
                return Elmnt;

            Dalratra.Classes.SpHtmlElement Tmp = null;
            foreach (Dalratra.Classes.SpHtmlElement TmpSc in Elmnt.Body.Childs)
            {
                Tmp = GetElementByID(ID, TmpSc);
                if (Tmp != null)
                    return Tmp;
            }
            return Tmp;
        }


        /// <summary>
        /// Searches properties before style, ignoring case, so a property hides a style entry with
        /// the same name. Both a missing key and an empty value return "".
        /// </summary>
        public static string GetProperty(string PrID, Dalratra.Classes.SpHtmlElement Elmnt)
        {
            PrID = PrID.ToUpper();
            TowStringsValue Tv;
            foreach (TowStringsValue TmpTs in Elmnt.Properties.Items)
            {
                Tv = TmpTs;
                if (Tv.Value1.ToUpper() == PrID)
                    return Tv.Value2;
            }
            foreach (TowStringsValue TmpTs in Elmnt.Style.Items)
            {
                Tv = TmpTs;
                if (Tv.Value1.ToUpper() == PrID)
                    return Tv.Value2;
            }

            return "";
        }

        /// <summary>
        /// The element for item 5 is recorded in Prnt.CntControl and gets empty text. Any item
        /// other than 0, 4 or 5 prints the current time; an empty Frmt gives .NET's general "G"
        /// format.
        /// </summary>
        public static string GetInfo(Dalratra.Classes.SpHtmlElement Rt, int InfID, HTMLCardPrinter Prnt, string Frmt)
        {
            switch (InfID)
            {
                case 0:
                    //current user
                    return DatabaseProperties.CurrentUserName;
                case 4:
                    //page number
                    return Prnt.CurrentPageIndex.ToString();
                case 5:
                    Prnt.CntControl.Add(Rt);
                    return "";
                default:
                    //current time
                    return DateTime.Now.ToString(Frmt);
            }
        }

        /// <summary>
        /// Names shorter than 2 characters return "". A "_f" ending reads the first column value. A
        /// "&lt;qh&gt;" marker looks for a control named by everything after the first character,
        /// falling back to Calculate with ValuesFormat when Frmt is empty. Any other name has its
        /// angle brackets stripped and is searched recursively from the form.
        /// </summary>
        public static string CrValue(string CrName, string Frmt, System.Windows.Forms.Form Frm)
        {
            if (CrName.Length < 2)
                return "";
            bool idd = false;

            string m = CrName.Substring(CrName.Length - 2, 2);
            if (m != null)
            {
                if (m == "_f")
                    return Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.GetFirstColValueXtr(CrName, Frm));
            }
            if (CrName.IndexOf("<qh>") > -1)
            {
                string GxA = CrName.Substring(1);
                System.Windows.Forms.Control TmpQh = Dalratra.Classes.Functions.FindControl(GxA, Frm);
                if (TmpQh == null)
                {
                    if (Frmt.Length < 1)
                        Frmt = DatabaseProperties.ValuesFormat;
                    return Dalratra.Classes.Functions.Calculate(Frm, CrName).ToString(Frmt);
                }
                return Dalratra.Classes.Functions.CrValue(TmpQh, Frmt);
            }
            return CrValue(Frm, CrName.Replace("<", "").Replace(">", ""), ref idd, Frmt);
        }

        /// <summary>
        /// Depth-first search by exact control name. Found stops the walk at the first match, and
        /// the result is "" when no control matches.
        /// </summary>
        public static string CrValue(System.Windows.Forms.Control Rc, string CrName, ref bool Found, string Frmt)
        {
            string Ans = "";
            if (Rc.Name == CrName)
            {
                Found = true;
                return Dalratra.Classes.Functions.CrValue(Rc, Frmt);
            }
            else
            {
                foreach (System.Windows.Forms.Control TmpCon in Rc.Controls)
                {
                    Ans = CrValue(TmpCon, CrName, ref Found, Frmt);
                    if (Found)
                        return Ans;
                }
                return Ans;
            }
        }


        /// <summary>
        /// Matches columns by Key exactly and returns the cell text of row RwI, or "" when no
        /// column matches.
        /// </summary>
        private static string GetGridValue(string ClNm, TenTec.Windows.iGridLib.iGrid TmpGr, int RwI)
        {
            string Rt = "";
            for (int I = 0; I < TmpGr.Cols.Count; I++)
            {
                if (Dalratra.Classes.Functions.CString(TmpGr.Cols[I].Key) == ClNm)
                    return Dalratra.Classes.Functions.CString(TmpGr.Cells[RwI, I].Value);
            }
            return Rt;
        }

        private static System.Drawing.Image CardImage(System.Windows.Forms.Control MnCr, string CrName)
        {
            return Dalratra.Classes.Functions.CardImage(MnCr, CrName);
        }
    }
}
