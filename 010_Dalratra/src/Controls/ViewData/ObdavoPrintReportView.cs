/*
 * Provides a print preview built on a single ObdavoDocumentPrinter. The constructor creates the
 * printer, sets it as both the preview's Document and the page setup dialog's Document, and
 * connects the printer's events. Most properties read and write printer state directly. The
 * printer's BeginPrint, DocumentPrinted and PrintingFinished events are passed on through this
 * control's own PrintStart, DocumentPrinted and PrintingFinished events. Setters that change how
 * pages look clear the printer's ForPrint flag and call Refresh so the preview redraws.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dalratra.Forms.Reports;
using Dalratra.Classes;


namespace Dalratra.Controls.ViewData
{
   /// <summary>
   /// Preview control that owns one ObdavoDocumentPrinter. It is shown as the Document and edited by
   /// the page setup dialog, and most properties pass straight through to it.
   /// </summary>
   public partial class ObdavoPrintReportView:PrintPreviewControl
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public double DividerWidth { get; set; }
        public bool AutoScroll { get; set; }
        // Redraws the preview pages (the forms call it after changing the document).
        public void FastRefresh() { InvalidatePreview(); }

       /// <summary>
       /// Created in the constructor before anything else uses it. Every forwarding property
       /// dereferences it without a null check.
       /// </summary>
       public ObdavoDocumentPrinter myView;
       /// <summary>
       /// Edits the same printer, with margins, orientation and metric units enabled.
       /// </summary>
       public PageSetupDialog    MySittings;

       #region - Properties -

        public LinesStyle LinesStyle
        {

            get { return myView.LinesStyle; }
            set { myView.LinesStyle = value; }
        }
        public Pen TextBorder
        {
            get { return myView.TextBorder; }
        }
        
        /// <summary>
        /// The getter returns 0 when there is no pen. The setter replaces any existing pen with a
        /// new black one: 1.5 gives a black pen 1.5 wide, and 0 or a negative value removes the
        /// border, after which the getter returns 0 again.
        /// </summary>
        public float TextBorderWidth
        {
            get { 
                if(myView.TextBorder==null)
                    return 0;
                else
                    return myView.TextBorder.Width;    
            }
            set
            {
                if (value > 0)
                {
                    myView.TextBorder = new Pen(Color.Black, value);
                }
                else
                    myView.TextBorder = null;
            
            }
        
        }
        #endregion

        #region -   Events  -

        /// <summary>
        /// Backing delegates for the three custom events. The constructor adds a private empty
        /// handler to each one, so the relay methods can invoke them without checking for null.
        /// </summary>
        private EventHandler documentPrinted;
        private EventHandler printStart;
        private EventHandler printingFinished;
        public event EventHandler DocumentPrinted
        {
            add { documentPrinted = (EventHandler)System.Delegate.Combine(documentPrinted, value); }
            remove { documentPrinted = (EventHandler)System.Delegate.Remove(documentPrinted, value); }
        }
        public bool DrawFooterLines 
        {
            get { return myView.DrawFooterLines; }
            set { myView.DrawFooterLines = value; }
        }
        public ICardType RecordGuideType
        {
            get { return myView.RecordGuideType; }
            set { myView.RecordGuideType = value; }
        }
        public string FooterString
        {
            get { return myView.PageFooter; }
            set { myView.PageFooter = value; }
        }
        public bool PrintColored
        {

            // Colour is the inverse of the printer's BlackGradual flag. The setter also clears
            // ForPrint and refreshes, so the preview is redrawn in the new mode.
            get { return !myView.BlackGradual; }
            set
            {
                myView.BlackGradual = !value;
                myView.ForPrint = false;
                Refresh();
            }
        }
        public event EventHandler PrintStart 
        {
            add { printStart = (EventHandler)System.Delegate.Combine(printStart, value); }
            remove { printStart = (EventHandler)System.Delegate.Remove(printStart, value); }
        }
 
        #endregion

        #region - Functions -

        /// <summary>
        /// Empties the printer's header and footer control lists, so text added earlier does not
        /// carry over to the next report.
        /// </summary>
        public void ClearForNew()
        {
            myView.HeaderControls.Clear();
            myView.FooterControls.Clear();
        }
        public ObdavoReportSetup ReportSetup
        {
            get { return myView.MySetup; }
            set { myView.MySetup = value; }
        }
        public int PagesCount 
        {
            get { return myView.PagesCount; } 
        }
       /// <summary>
       /// The printer has to exist before it is assigned as Document and as the dialog's Document,
       /// and before its events are connected.
       /// </summary>
       public ObdavoPrintReportView()
        {
            myView = new ObdavoDocumentPrinter();
            MySittings = new PageSetupDialog();
            Document = myView;
            MySittings.Document = myView;
            MySittings.AllowMargins = true;
            MySittings.AllowOrientation = true;
            MySittings.EnableMetric = true;
            myView.PrintingFinished += new EventHandler(this.MyView_PrintingFinished);
            myView.DocumentPrinted += new EventHandler(this.MyView_DocumentPrinted);
            documentPrinted = (EventHandler)System.Delegate.Combine(documentPrinted, new EventHandler(this.OnDocumentPrintedDefault));
            printingFinished = (EventHandler)System.Delegate.Combine(printingFinished, new EventHandler(this.OnPrintingFinishedDefault));
            Click += new EventHandler(this.ObdavoPrintReportView_Click);
            printStart = (EventHandler)System.Delegate.Combine(printStart, new EventHandler(this.OnPrintStartDefault));
            myView.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.MyView_BeginPrint);
            
        }
        private void MyView_DocumentPrinted(object c, EventArgs e)
        {
            // Subscribers get a null sender and null args here, not the values the printer raised
            // the event with.
            documentPrinted.Invoke(null, null);
        }
        private void OnDocumentPrintedDefault(object c, EventArgs e)
        {
        }
        private void MyView_BeginPrint(object c, System.Drawing.Printing.PrintEventArgs e)
        {
            // Passes the printer's sender and its PrintEventArgs on unchanged, typed as EventArgs.
            printStart(c, e);
        }
        private void OnPrintStartDefault(object c, EventArgs e)
        {
        }
        public Pen TableLines
        {
            get
            {
                return myView.LinePen;
            }
            set
            {
                myView.LinePen = value;
            }
        }
        public Pen BorderLines
        {
            get
            {
                return myView.BorderPen;
            }
            set
            {
                myView.BorderPen = value;
            }
        
        }
        private void OnPrintingFinishedDefault(object c, EventArgs e)
        {
        }
        public event EventHandler PrintingFinished
        {
            add { printingFinished = (EventHandler)System.Delegate.Combine(printingFinished, value); }
            remove { printingFinished = (EventHandler)System.Delegate.Remove(printingFinished, value); }
        }
        private void MyView_PrintingFinished(object c, EventArgs e)
        {
            // Passes the sender and args on unchanged.
            printingFinished(c, e);            
        }
        public void ShowSetup()
        {
            // MySetup must be set before calling this. Each margin is multiplied by 2.5380712 and
            // truncated toward zero: for example, 10 becomes 25.38, stored as 25.
            MySittings.PageSettings.Margins.Bottom = (int)(myView.MySetup.BottomMargo * 2.5380712f);
            MySittings.PageSettings.Margins.Left = (int)(myView.MySetup.LeftMargo * 2.5380712f);
            MySittings.PageSettings.Margins.Right = (int)(myView.MySetup.RightMargo * 2.5380712f);
            MySittings.PageSettings.Margins.Top = (int)(myView.MySetup.TopMargo * 2.5380712f);
            // Any result other than Cancel counts as accepted. The preview is then redrawn with
            // ForPrint cleared so the new page settings appear.
            if (MySittings.ShowDialog(((Control)this).FindForm()) != DialogResult.Cancel)
            {
                myView.ForPrint = false;
                this.Refresh();
            }
        }
        private void ObdavoPrintReportView_Click(object c, EventArgs e)
        {
            // In the designer a click turns anti-aliasing off and sets the zoom to 2; at run time
            // each click only turns anti-aliasing on.
            if (DesignMode)
            {
                UseAntiAlias = false;
                Zoom = 2;
            }
            else 
                UseAntiAlias = true;
        }

        public string WootermarkText
        {
            get { return myView.WatermarkText; }
            set { myView.WatermarkText = value; }
        }

        /// <summary>
        /// Does the same as ClearForNew.
        /// </summary>
        public void ClearMyControls()
        {
            myView.HeaderControls.Clear();
            myView.FooterControls.Clear();
        }
        public void AddHeaderText(string Txt, SideControl CSide, Font PrintFont, Color FClr)
        {
            // This overload prints the header text on all pages and draws no border pen.
            myView.AddHeaderText(Txt, CSide, PrintFont, FClr, true, null);
        }
        public void AddHeaderText(string Txt, SideControl CSide, Font PrintFont, Color FClr,bool OnAllPages)
        {
            myView.AddHeaderText(Txt, CSide, PrintFont, FClr, OnAllPages, null);
        }
        public void AddHeaderText(string Txt, SideControl CSide, Font PrintFont, Color FClr, bool OnAllPages,Pen BorderPen)
        {
            myView.AddHeaderText(Txt, CSide, PrintFont, FClr, OnAllPages, BorderPen);
        }
        public bool PageForEachGroup 
        {
            get { return myView.PageForEachGroup; }
            set { myView.PageForEachGroup = value; }
        }
        public bool ShowColumns
        {
            get { return myView.ShowColumns; }
            set { myView.ShowColumns = value; }
        }
        /// <summary>
        /// All arguments go to the printer unchanged, including whether to draw a rectangle and its
        /// pen and background brush.
        /// </summary>
        public void AddFooterText(string Txt, SideControl CSide, Font PrintFont, Color FClr, bool DrawRc, Pen RcPen, Brush RcBkColor)
        {
            myView.AddFooterText(Txt, CSide, PrintFont, FClr, DrawRc, RcPen, RcBkColor);
        }
        /// <summary>
        /// Hands the job to the printer's PrintWithDialog, passing the ForPrint flag through.
        /// </summary>
        public void PrintReport(bool ForPrint)
        {
            myView.PrintWithDialog(ForPrint);
        }
        public ObdavoReportGrid MyReportGrid
        {
            get { return myView.MyReportGrid; }
            set { myView.MyReportGrid = value; }
        }
 
        #endregion

    }
}
