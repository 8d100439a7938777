/*
 * A horizontal strip of cards that each hold a clone of a template DataListDetailsView. PrepareMe
 * adds an add-new card whose click calls AddNewClone. AddNewClone only runs when a template grid
 * is set and every existing grid has a positive TOTALAP total; it then appends a card, raises
 * NewTableAdded and refreshes that card's total text. The GetTotal overloads sum figures across
 * all ExtraSplitTable grids, and GetControlByIndex and GetClone look cards up by their MyIndex.
 */
namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    using Classes;
    using System;
    using Dalratra.Controls.SpControls;
    using System.Windows.Forms;
    using System.Drawing;
    using Dalratra.Properties;

    public delegate void ExtraSplitTableEventHandler(ExtraSplitTable Table);
    public class SplitTablePanel : FlowLayoutPanel
    {
        public event ExtraSplitTableEventHandler NewTableAdded;
        private DataListDetailsView cloneGrid;
        private SpSplitTableBackgraundAddNew addNewButton;

        public event EventHandler SelectionChanged;

        /// <summary>
        /// Raises SelectionChanged with the clicked card as sender and null event args.
        /// </summary>
        public void SelectItem(SpSplitTableBackgraund Im)
        {
            SelectionChanged(Im, null);
        }

        public DataListDetailsView CloneGrid
        {
            get { return cloneGrid; }
            set { cloneGrid = value; }
        }

        public SplitTablePanel()
        {
            Resize += new EventHandler(SplitTablePanel_Resize);
            SelectionChanged += new EventHandler(SplitTablePanel_SelectionChanged);
            Size = new Size(200, 200);
        }

        private void OnNewTableAdded(ExtraSplitTable c)
        { }

        void SplitTablePanel_SelectionChanged(object sender, EventArgs e)
        { 
        }

        /// <summary>
        /// Keeps every child 20 pixels shorter than the panel, matching the height
        /// SetControlProperties gives new cards.
        /// </summary>
        void SplitTablePanel_Resize(object sender, EventArgs e)
        {
            foreach (Control l in Controls)
            {
                l.Height = this.Height - 20;
            }
        }

        void c_Click(object sender, EventArgs e)
        {
            AddNewClone();
        }

        /// <summary>
        /// Returns false as soon as any ExtraSplitTable grid's TOTALAP total is zero or negative;
        /// with no such cards it returns true.
        /// </summary>
        public bool AllowAddTab()
        {
            foreach (Control l in Controls)
               if (l is ExtraSplitTable)
               {
                   ExtraSplitTable curBg = (ExtraSplitTable)l;
                   if (curBg.MyControl is DataListDetailsView)
                       if (((DataListDetailsView)curBg.MyControl).GetTotal("TOTALAP") <= 0) return false;
               }
            return true;
        }

        public void AddNewClone()
        {
            if (CloneGrid == null) return;

            if (!AllowAddTab()) return;
            ExtraSplitTable curBg = new ExtraSplitTable(this);

            DataListDetailsView neClone = CloneGrid.Clone();
            // Set before the grid exists, so it only changes the stored margin; SetMainControl
            // then uses it, e.g. a 400-high panel gives a 245x380 card and a 225x290 grid.
            curBg.MarginBottun = 70;

            SetControlProperties(curBg);
            // Read after SetControlProperties has added the card, so the count includes the card
            // itself and the add-new card.
            curBg.MyIndex = Controls.Count;
            curBg.SetMainControl(neClone);
            curBg.MyControlValueChanged += new EventHandler(curBg_MyControlValueChanged);
            // AddNewClone raises NewTableAdded, and PrepareMe is where this class attaches its own
            // handler to that event.
            NewTableAdded(curBg);
            curBg.SetTotalText();
        }

        /// <summary>
        /// Reads field Fw from the RKey entry of each ExtraSplitTable grid and adds them up; grids
        /// where that entry is null add nothing, so with none the result is 0.
        /// </summary>
        public double GetTotal(string Fw, string RKey)
        { 
            double Out = 0; 
            foreach (Control c in Controls)
                if (c is ExtraSplitTable)
                    if (((ExtraSplitTable)c).MyControl is DataListDetailsView)
                    {
                        SpDetailsView sp = ((DataListDetailsView)((ExtraSplitTable)c).MyControl)[RKey];
                        if (sp!= null) Out += sp.GetDouble(Fw);
                    }
            return Out;
        }

        /// <summary>
        /// Adds each ExtraSplitTable grid's own total for Fw; the add-new card and any other
        /// non-grid controls are skipped.
        /// </summary>
        public double GetTotal(string Fw)
        {
            double Out = 0;
            foreach (Control c in Controls)
                if (c is ExtraSplitTable)
                    if (((ExtraSplitTable)c).MyControl is DataListDetailsView)
                        Out += ((DataListDetailsView)((ExtraSplitTable)c).MyControl).GetTotal(Fw);
            return Out;
        }

        void curBg_MyControlValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Performs a linear scan and returns the first ExtraSplitTable whose MyIndex matches, or
        /// null if none does.
        /// </summary>
        public Control GetControlByIndex(int Ix)
        {
            foreach (Control l in Controls)
            {
                if (l is ExtraSplitTable)
                {
                    ExtraSplitTable curBg = (ExtraSplitTable)l;
                    if (curBg.MyIndex == Ix) return curBg;
                }
                
            }
            return null;
        }

        /// <summary>
        /// Returns the hosted control of the card with that index, or null when no such card
        /// exists.
        /// </summary>
        public Control GetClone(int Ix)
        {
            Control curControl = GetControlByIndex(Ix);
            if (curControl is ExtraSplitTable) return (((ExtraSplitTable)curControl).MyControl);
            return null;
        }

        /// <summary>
        /// The card is added before it is docked to the left, so each new card stacks beside the
        /// earlier ones at a fixed width of 245.
        /// </summary>
        private void SetControlProperties(Control c)
        {
            c.Size = new Size(245, this.Height - 20);
            Controls.Add(c);
            c.Dock = DockStyle.Left;
            
            c.Visible = true  ;

        }
        /// <summary>
        /// Builds the add-new card, whose click creates a new clone, and applies the program's
        /// colour and right-to-left settings.
        /// </summary>
        public void PrepareMe()
        { 
            BackColor = ProgramProperties.StyleFormColor;
            RightToLeft = ProgramProperties.RightToLeft;
            addNewButton = new SpSplitTableBackgraundAddNew(this);
            SetControlProperties(addNewButton);
            addNewButton.Left = 150;
            addNewButton.MyCrClick += new EventHandler(c_Click);
            NewTableAdded += new ExtraSplitTableEventHandler(OnNewTableAdded);
        }
    }
}
