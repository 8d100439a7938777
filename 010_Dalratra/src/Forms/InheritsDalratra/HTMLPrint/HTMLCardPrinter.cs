/*
 * Lays out a grid of fixed-size cards across a list of HTML page documents and lets subscribers
 * fill each card. PrintDocument resets the pages and raises a cancelable before-print callback. It
 * then adds a page and calls _p2, which builds row divs of floated card divs and passes each card
 * to the element-printing callback. That callback reports through BooleanEventArgs.Value whether
 * more cards follow. While _p2 returns true, another page is added and the page index in
 * _currentCol advances. At the end, every registered counter element receives the page count and a
 * completion event fires: PreviewLoaded on the script path, DocumentPrint otherwise.
 */
namespace Dalratra.Forms.InheritsDalratra.HTMLPrint
{
    /// <summary>
    /// Signature of the per-card callback: Element is the empty card div to fill, and the handler
    /// sets e.Value to true when another card should be printed after this one.
    /// </summary>
    public delegate void HTMLPrintEventHandler(Dalratra.Classes.SpHtmlElement Element, BooleanEventArgs e);
    /// <summary>
    /// Callers set the fields before PrintDocument; PageSize, PrintSize and the two spacings decide
    /// how many rows and columns fit on one page.
    /// </summary>
    public class HTMLCardPrinter
    {
        public string MinusText = "";

        public System.Windows.Forms.Form Frm;

        public TenTec.Windows.iGridLib.iGrid GridSource;
        public int SourceRow;
        public int OverOnTop;
        public int Cols = 1;
        public int Rows = 1;
        /// <summary>
        /// Zero-based index of the page being filled; it doubles as the index into Pages, and
        /// CurrentPageIndex exposes it one-based.
        /// </summary>
        private int _currentCol = 0;
        public TenTec.Windows.iGridLib.iGrid GridInPrint;
        public Dalratra.Classes.SpHtmlElement GridHeader;
        public Dalratra.Classes.TowStringsValueCollection RowStyle;
        public int GridRow = 0;

        /// <summary>
        /// A positive value replaces PrintSize.Height as PrintEnd; zero or less falls back to the
        /// card height.
        /// </summary>
        public int printEndOverride = 0;
        public int PrintEnd
        {
            get
            {
                if (printEndOverride > 0)
                    return printEndOverride;
                else
                    return PrintSize.Height;
            }
        }

        /// <summary>
        /// Available page area in pixels; together with PrintSize and the spacings it limits how
        /// many cards fit per row and per page.
        /// </summary>
        public System.Drawing.Size PageSize = new System.Drawing.Size(100, 100);

        /// <summary>
        /// Size of one card in pixels; a zero or negative width or height is written as "all" in
        /// the card and row styles instead of a pixel value.
        /// </summary>
        public System.Drawing.Size PrintSize = new System.Drawing.Size(0, 0);

        public int VerticalSpace = 0;

        public int HorizontalSpace = 0;

        public int CurrentTopPoint = 0;

        public int CurrentPageIndex
        {
            get
            {
                return _currentCol + 1;
            }
        }


        public System.Windows.Forms.Padding Margins;
        #region "Events"

        /// <summary>
        /// Cancelable callback raised once before layout starts; setting Cancel stops the run after
        /// the pages have already been cleared.
        /// </summary>
        private System.ComponentModel.CancelEventHandler _docStart;

        internal void AddBeforePrint(System.ComponentModel.CancelEventHandler value)
        {
            _docStart = (System.ComponentModel.CancelEventHandler)(System.Delegate.Combine(_docStart, value));
        }

        internal void RemoveBeforePrint(System.ComponentModel.CancelEventHandler value)
        {
            _docStart = (System.ComponentModel.CancelEventHandler)(System.Delegate.Remove(_docStart, value));
        }

        private HTMLPrintEventHandler _pagePrint;

        /// <summary>
        /// Registers a per-card callback; being internal, only code in this assembly can fill
        /// cards.
        /// </summary>
        internal void AddElementPrinting(HTMLPrintEventHandler value)
        {
            _pagePrint = (HTMLPrintEventHandler)(System.Delegate.Combine(_pagePrint, value));
        }

        internal void RemoveElementPrinting(HTMLPrintEventHandler value)
        {
            _pagePrint = (HTMLPrintEventHandler)(System.Delegate.Remove(_pagePrint, value));
        }

        private System.EventHandler _icrd;

        public event System.EventHandler DocumentPrint
        {
            add
            {
                _icrd = (System.EventHandler)(System.Delegate.Combine(_icrd, value));
            }
            remove
            {
                _icrd = (System.EventHandler)(System.Delegate.Remove(_icrd, value));
            }
        }

        /// <summary>
        /// Marks the cached direction as stale; it is cleared after RightStart recomputes and set
        /// again whenever ReportLanguage is assigned.
        /// </summary>
        private bool _nr = true;

        private bool _rightStart = false;

        /// <summary>
        /// Computed lazily from the report language and cached until ReportLanguage is assigned
        /// again.
        /// </summary>
        public bool RightStart
        {
            get
            {
                if (_nr)
                {
                    // With no report language chosen, the current program language is stored into
                    // _reportLang, so later reads of ReportLanguage return that id instead of -1.
                    if (_reportLang < 0)
                        _reportLang = Dalratra.Classes.ProgramLanguage.CurrentLanguageID;

                    _rightStart = Dalratra.Classes.ProgramLanguage.LangIsRightToLeft(_reportLang);

                    _nr = false;
                }

                return _rightStart; ;
            }
        }

        public bool SourceIsGrid
        {
            get
            {
                return GridSource != null;
            }
        }


        public bool SupportJs = true;

        private int _reportLang = -1;

        public int ReportLanguage
        {
            get
            {
                return _reportLang;
            }

            set
            {
                // Before the program has loaded, assignments are ignored, so the language and the
                // cached direction keep their earlier values.
                if (!Dalratra.Classes.ProgramProperties.ProgramLoaded)
                    return;

                _reportLang = value;
                _nr = true;
            }
        }


        private System.Collections.Generic.List<Dalratra.Classes.SpHtmlDoc> _pages;

        public System.Collections.Generic.List<Dalratra.Classes.SpHtmlDoc> Pages
        {
            get
            {
                return _pages;
            }
            set
            {
                _pages = value;
            }
        }

        /// <summary>
        /// Elements that should show the total page count; their Text is overwritten once layout
        /// finishes, for example with "3" after three pages.
        /// </summary>
        public System.Collections.Generic.List<Dalratra.Classes.SpHtmlElement> CntControl = new System.Collections.Generic.List<Dalratra.Classes.SpHtmlElement>();

        private System.EventHandler _cpgs;

        public event System.EventHandler ClearPages
        {
            add
            {
                _cpgs = (System.EventHandler)(System.Delegate.Combine(_cpgs, value));
            }
            remove
            {
                _cpgs = (System.EventHandler)(System.Delegate.Remove(_cpgs, value));
            }
        }

        #endregion


        public HTMLCardPrinter(System.Windows.Forms.Form ForForm)
        {
            Frm = ForForm;

            _pages = new System.Collections.Generic.List<Dalratra.Classes.SpHtmlDoc>();
            // Each private delegate and PreviewLoaded starts with an empty handler, so the direct
            // invocations in _run, _runSource and _p2 have a target even when no outside code has
            // subscribed.
            _icrd += _icrt;
            _docStart += _ds;
            _pagePrint += _pagePrint_;
            _prSpg += _prSpgp;
            _cpgs += _cpgsp;
            PreviewLoaded += _plp;
        }

        private void _plp(object _1, System.EventArgs _2)
        {

        }

        private void _prSpgp(object _1, System.EventArgs _2)
        {

        }

        private void _pagePrint_(Dalratra.Classes.SpHtmlElement _1, BooleanEventArgs _ev)
        {

        }

        private void _icrt(object _1, System.EventArgs _2)
        {

        }

        private void _cpgsp(object _1, System.EventArgs _2)
        {

        }

        private void _ds(object _1, System.ComponentModel.CancelEventArgs _ev)
        {

        }

        /// <summary>
        /// Appends a blank page whose body carries the form colour, the margins and the text
        /// direction from RightStart; nothing is added when Pages is null.
        /// </summary>
        private void _newPage()
        {
            Dalratra.Classes.SpHtmlDoc _iTitle = new Dalratra.Classes.SpHtmlDoc();

            _iTitle.Body.Style["color"] = string.Concat("#",
                Dalratra.Classes.Functions.HexBGR(Dalratra.Classes.ProgramProperties.StyleFormColor));

            Dalratra.Classes.SpHtmlElement _body = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Div);

            // Margins are written as bare numbers with no unit.
            _iTitle.Body.Style["margin-top"] = (this.Margins.Top).ToString();
            _iTitle.Body.Style["margin-left"] = (this.Margins.Left).ToString();
            _iTitle.Body.Style["margin-right"] = (this.Margins.Right).ToString();
            _iTitle.Body.Style["margin-bottom"] = (this.Margins.Bottom).ToString();
            if (RightStart)
                _iTitle.Body.Style["direction"] = "rtl";
            else
                _iTitle.Body.Style["direction"] = "ltr";

            if (Pages != null)
                Pages.Add(_iTitle);
        }

        /// <summary>
        /// Builds one row container, sized to the card height and pushed down by VerticalSpace when
        /// that is positive.
        /// </summary>
        private Dalratra.Classes.SpHtmlElement _plInRow()
        {
            Dalratra.Classes.SpHtmlElement _ret = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Div);
            _ret.Style["height"] = PrintSize.Height <= 0 ? "all" : PrintSize.Height + "px";
            if (VerticalSpace > 0)
                _ret.Style["margin-top"] = VerticalSpace.ToString();
            return _ret;
        }

        /// <summary>
        /// Builds one card cell that floats left so cells in a row sit side by side, with
        /// HorizontalSpace as its left margin when positive.
        /// </summary>
        private Dalratra.Classes.SpHtmlElement _plInCardC(Dalratra.Classes.SpHtmlElement _prnt)
        {
            Dalratra.Classes.SpHtmlElement _ret = new Dalratra.Classes.SpHtmlElement(Dalratra.Classes.SpElementType.Div);
            _ret.Style["position"] = "relative";
            _ret.Style["width"] = PrintSize.Width <= 0 ? "all" : PrintSize.Width + "px";
            _ret.Style["height"] = "all";
            _ret.Style["float"] = "left";
            _ret.Style["clear"] = "right";
            if (HorizontalSpace > 0)
                _ret.Style["margin-left"] = HorizontalSpace.ToString();
            return _ret;
        }

        /// <summary>
        /// SupportJs picks the path: _run also raises ClearPages and PrintSinglePage and ends with
        /// PreviewLoaded, while _runSource ends with DocumentPrint.
        /// </summary>
        public void PrintDocument()
        {
            if (SupportJs)
                _run();
            else
                _runSource();
        }

        private void _runSource()
        {
            if (Pages == null)
                Pages = new System.Collections.Generic.List<Dalratra.Classes.SpHtmlDoc>();

            // Clearing pages, page index, SourceRow and the counter list makes a second call start
            // from an empty document.
            Pages.Clear();
            _currentCol = 0;
            SourceRow = 0;

            CntControl.Clear();
            System.ComponentModel.CancelEventArgs _ceca = new System.ComponentModel.CancelEventArgs();
            // Raise Event Before Start Printing
            _docStart(null, _ceca);
            if (_ceca.Cancel)
                return;

            _newPage();

            // A true result means the callback asked for more cards than the current page held.
            // The new page is added before _currentCol is incremented, so Pages[_currentCol]
            // exists on the next pass and Pages.Count stays equal to _currentCol + 1.
            while (_p2())
            {
                _newPage();
                _currentCol += 1;
            }

            // This runs only after the last page exists, so the count written is final.
            foreach (Dalratra.Classes.SpHtmlElement _ei in CntControl)
            {
                _ei.Text = this.Pages.Count.ToString();
            }
            // Raise Event Printing Complited
            _icrd(null, null);
        }

        /// <summary>
        /// Raised with this printer as sender at the end of the script path; DocumentPrint plays
        /// that role on the other path.
        /// </summary>
        public event System.EventHandler PreviewLoaded;

        private void _run()
        {
            if (Pages == null)
                Pages = new System.Collections.Generic.List<Dalratra.Classes.SpHtmlDoc>();

            Pages.Clear();
            _currentCol = 0;
            SourceRow = 0;

            CntControl.Clear();
            System.ComponentModel.CancelEventArgs _ceca = new System.ComponentModel.CancelEventArgs();
            // Raise Event Before Start Printing
            _docStart(null, _ceca);
            if (_ceca.Cancel)
                return;
            // Lets subscribers drop their own per-run state before the first page is built.
            _cpgs(null, null);

            _newPage();
            // Raised after each page is added and before it is filled, once per page including the
            // first.
            _prSpg(null, null);

            while (_p2())
            {
                _newPage();
                _prSpg(null, null);
                _currentCol += 1;
            }

            foreach (Dalratra.Classes.SpHtmlElement _ei in CntControl)
            {
                _ei.Text = this.Pages.Count.ToString();
            }
            // Raise Event Printing Complited
            PreviewLoaded(this, null);
        }

        private System.EventHandler _prSpg;

        public event System.EventHandler PrintSinglePage
        {
            add
            {
                _prSpg = (System.EventHandler)(System.Delegate.Combine(_prSpg, value));
            }
            remove
            {
                _prSpg = (System.EventHandler)(System.Delegate.Remove(_prSpg, value));
            }
        }


        /// <summary>
        /// Fills the page at _currentCol with up to Rows × Cols cells that fit, and returns the
        /// last value the card callback left in Value, where true means more cards remain. Returns
        /// false without building anything when Pages is null or the program has not loaded.
        /// </summary>
        private bool _p2()
        {
            bool _retv = default(bool);
            if (Pages == null)
                return false;

            if (!Dalratra.Classes.ProgramProperties.ProgramLoaded)
                return false;

            bool _fst;

            _fst = true;
            BooleanEventArgs _evr = new BooleanEventArgs();

            // Rows and Cols are upper bounds; the fit tests below can drop trailing rows and
            // columns.
            for (int _r = 0; _r <= (this.Rows - 1); _r++)
            {
                if (_canProccessRow(_r))
                {
                    Dalratra.Classes.SpHtmlElement _rc = _plInRow();

                    for (int _c = 0; _c <= (this.Cols - 1); _c++)
                    {
                        if (_canProccessCol(_c))
                        {
                            Dalratra.Classes.SpHtmlElement _cc = _plInCardC(_rc);

                            // Once a callback leaves Value false, later cells on this page are
                            // still added but stay empty, and no further callback is made.
                            if (_fst)
                            {
                                _pagePrint(_cc, _evr);
                            }

                            _rc.Body.Childs.Add(_cc);
                            _fst = _evr.Value;
                        }
                    }

                    // A row is attached to the page only when the row test passes; rows that do
                    // not fit are skipped entirely.
                    Pages[_currentCol].Body.Body.Childs.Add(_rc);
                }
            }
            _retv = _evr.Value;
            return _retv;
        }

        /// <summary>
        /// A column fits when its right edge, spacing included, stays within the page width. With
        /// Width 90, HorizontalSpace 10 and PageSize.Width 300, columns 0 to 2 fit (300 ≤ 300) and
        /// column 3 does not (400). Unlike rows, even the first column can be rejected.
        /// </summary>
        private bool _canProccessCol(int c)
        {
            return (c + 1) * (this.PrintSize.Width + HorizontalSpace) <= PageSize.Width;
        }

        /// <summary>
        /// Row 0 is always accepted. With Height 40, VerticalSpace 10 and PageSize.Height 100, row
        /// 1 fits (2 × 50 = 100) and row 2 does not (150).
        /// </summary>
        private bool _canProccessRow(int r)
        {
            if (r < 1)
                return true;
            return (r + 1) * (this.PrintSize.Height + VerticalSpace) <= PageSize.Height;
        }
    }
}
