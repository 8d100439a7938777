/*
 * Shows a print layout as web-browser pages inside a scrolling flow panel and sends those pages to
 * a printer. A layout engine held in design renders the source grid and raises events: a full
 * document clears the panel and rebuilds it from design.Pages, a single-page event grows the
 * preview, and a clear event empties it. PrepareMe must run before printing or redrawing, because
 * it builds the Java-script or plain engine and wires those events. Print then prints all pages or
 * only a chosen list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.InheritsXtra.HTMLPrint;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra.HTMLPrint;

namespace Dalratra.Forms.Tools.HTMLPrint
{
    public class HTMLPreview : FlowLayoutPanel
    {
        /// <summary>
        /// Layout engine. It starts as a bare HTMLCardPrinter, and PrepareMe replaces it, so
        /// margin, size, row and column values set before PrepareMe stay on the replaced object.
        /// </summary>
        HTMLCardPrinter design;
        bool m_InitializeUsingJava;
        [Category("Printing Features"), Description("Print Document Using Java")]
        public bool InitializeUsingJava
        {
            get { return m_InitializeUsingJava; }
            // Rebuilds the engine for the chosen mode and renders at once, so SourceGrid and
            // MyForm should be set before this property.
            set
            {
                m_InitializeUsingJava = value;
                PrepareMe();
                design.SupportJs = m_InitializeUsingJava;
                design.PrintDocument();
            }
        }
        [Category("For Component")]
        [Description("Change Margins")]
        public Padding PrintMarging
        {
            get { return design.Margins; }
            set
            {
                design.Margins = value;
            }
        }
        [Category("For Component")]
        public Size CustomPrintSize
        {
            get { return design.PrintSize; }
            set
            {
                design.PrintSize = value;
            }
        }
        [Category("For Component")]
        public int PrintColumns
        {
            get { return design.Cols; }
            set
            {
                design.Cols = value;
            }
        }
        [Category("For Component")]
        public int PrintRows
        {
            get { return design.Rows; }
            set
            {
                design.Rows = value;
            }
        }
        [Category("For Component")]
        public int VerticalSpace
        {
            // Until ProgramProperties.ProgramLoaded is true, the getter reports 0 and the setter
            // drops the value.
            get { if (ProgramProperties.ProgramLoaded) return design.VerticalSpace; else return 0; }
            set {if (ProgramProperties.ProgramLoaded) design.VerticalSpace = value; }
        }
        [Category("For Component")]
        public int HorizontalSpace
        {
            get { if (ProgramProperties.ProgramLoaded) return design.HorizontalSpace; else return 0; }
            set { if (ProgramProperties.ProgramLoaded) design.HorizontalSpace = value; }
        }
        public iGrid SourceGrid;
        Form m_MyForm;
        public Form MyForm { get { return m_MyForm; } set { m_MyForm = value; } }
        /// <summary>
        /// Rebuilds the preview from the finished document. AuthIndex is set again so the next
        /// AddPage restarts the page counters.
        /// </summary>
        void design_DocumentPrint(object c, EventArgs e)
        {
            Controls.Clear();
            foreach (SpHtmlDoc item in design.Pages)
            {
                AddPage(item.ToString());
            }
            AuthIndex = true;
        }
        public void Redraw(string TpID)
        {
            if (MyForm == null)
                MyForm = FindForm();
            // A non-positive ID only empties the preview. A positive ID is cast to the engine type
            // matching m_InitializeUsingJava, so PrepareMe must have run in that same mode or the
            // cast fails.
            if (TpID.Val() > 0)
            {
                if (m_InitializeUsingJava)
                    ((JsDesignPrint)design).PrintID = TpID;
                else
                    ((SpDesignPrint)design).PrintID = TpID;
                design.PrintDocument();
                MyView.PrepareBeforePriner();
            }
            else
                Controls.Clear();
        }
        public HTMLPreview()
            : base()
        {
            m_InitializeUsingJava = true;
            
            CIndex = 0;
            Ccount = 0;
            CurrentPage = null;
            AuthIndex = true;
            MyView = null;
            PClist = null;
            // Placeholder engine so the designer properties have an object to read before
            // PrepareMe.
            design = new HTMLCardPrinter(null);
            BackColor = Color.GhostWhite;
            AutoScroll = true;
        }
        /// <summary>
        /// Each call creates a fresh engine and hooks its events, so handlers stay on any engine it
        /// replaces.
        /// </summary>
        public void PrepareMe()
        {
            if (m_InitializeUsingJava)
                design = new JsDesignPrint(m_MyForm, this);
            else
                design = new SpDesignPrint(m_MyForm);
            design.GridSource = SourceGrid;
            design.DocumentPrint += new EventHandler(design_DocumentPrint);
            design.PrintSinglePage += new EventHandler(PageCreate);
            design.ClearPages += new EventHandler(design_ClearPages);
            // Raises the embedded browser emulation to IE 11 when the installed version reads
            // below 11000.
            if (WBEmulator.GetInternetExplorerMajorVersion() < 11000)
            { //if IE-Version < 11 
                WBEmulator.SetBrowserEmulationVersion(BrowserEmulationVersion.Version11);
            }
        }

        void design_ClearPages(object c, EventArgs e)
        {
            Controls.Clear();
        }

        void PageCreate(object c, EventArgs e) { AddPage(""); }
        /// <summary>
        /// CIndex and Ccount count the pages stacked into the current browser control. AuthIndex
        /// asks the next AddPage to reset them.
        /// </summary>
        int CIndex;
        public int CurrentPageIndex { get { return CIndex; } }
        int Ccount;
        bool AuthIndex;
        public SpWebBrowser CurrentPage;
        /// <summary>
        /// Either starts a new browser control holding HtmlDc or stacks one more page height onto
        /// the last browser control. Only a newly created control is given HtmlDc as its text.
        /// </summary>
        public SpWebBrowser AddPage(string HtmlDc)
        {
            if (AuthIndex)
            {
                CIndex = 0;
                Ccount = 0;
                AuthIndex = false;
            }
            SpWebBrowser Template;
            // For example, with a page height of 1000, the second stacked page makes Ccount 2, the
            // control 2000 tall, and the splitter sits at 998.
            if (Controls.Count > 0 && Controls[Controls.Count - 1] is SpWebBrowser)
            {
                CIndex++;
                Ccount++;
                Template = (SpWebBrowser)Controls[Controls.Count - 1];
                Template.Size = new Size(design.PageSize.Width, design.PageSize.Height * Ccount);
                Template.AddSplitter(design.PageSize.Height * (Ccount - 1) - 2);
            }
            else
            {
                // Empty panel, or last control not a browser, so a single-page browser starts the
                // run.
                CIndex = 1;
                Ccount = 1;
                Template = new SpWebBrowser();
                Template.Size = design.PageSize;
                Template.ScrollBarsEnabled = false;
                Template.DocumentText = HtmlDc;
                CurrentPage = Template;
                Controls.Add(Template);
                CIndex = 1;
            }
            MyView = Template;
            return Template;
        }
        /// <summary>
        /// Collects the browser controls in panel order, which is the order Print uses for page
        /// numbers.
        /// </summary>
        public List<SpWebBrowser> GetPages()
        {
            List<SpWebBrowser> list = new List<SpWebBrowser>();
            foreach (Control item in Controls)
            {
                if (item is SpWebBrowser)
                    list.Add((SpWebBrowser)item);
            }
            return list;
        }
        public SpWebBrowser MyView;
        List<int> PClist;
        /// <summary>
        /// The optional printer name becomes the system default printer before any page prints.
        /// </summary>
        public void Print(StringAndObjectCollection Prps) 
        {
           String PrinterName = Prps.GetString(nameof(PrinterName));
           String PageCount = Prps.GetString(nameof(PageCount));
           String Pages = Prps.GetString(nameof(Pages));

            if (!PrinterName.NoText())
            {
                Voids.SetDefaultPrinter(PrinterName);
            }
            if (PClist == null) PClist = new List<int>(); else PClist.Clear();
            // Pages holds one-based numbers split by ';' and ','; for example, "1,3;4" yields the
            // zero-based indexes 0, 2 and 3. Values that are zero or below are dropped.
            if (!Pages.NoText()) { foreach (String j in Pages.Split(';')) foreach (String k in j.Split(',')) if (!k.NoText()) { int df = (int)k.Val(); if (df > 0) PClist.Add(df - 1); } }
            var ls = GetPages();
            // Indexes outside the browser list are skipped. An empty list prints every page.
            if (PClist.Count > 0)
            {
                foreach (var ItemIndex in PClist)
                    if (ItemIndex >= 0 && ItemIndex < ls.Count)
                        ls[ItemIndex].Print();                
            }
            else
                foreach (var TpWeb in ls)
                    TpWeb.Print();
            // MyView is the browser from the most recent AddPage.
            MyView.PrepareBeforePriner();
        }
    }
}
