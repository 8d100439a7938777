/*
 * Implements a split-table panel with a refresh button docked along its bottom and an optional
 * bold total label above it. A click on the button raises ButtonClicked, passing MyControl rather
 * than the button as sender. Both total methods read sums from MyControl, and only TotalQuantity
 * checks that it is a DataListDetailsView.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Drawing;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    public class ExtraSplitTable : SpSplitTableBackgraund
    {
        private Label TotalText;
        XtrButton RefreshButton;

        /// <summary>
        /// Returns the sum of the column named الكمية, or 0 when MyControl is any other kind of
        /// control.
        /// </summary>
        public double TotalQuantity()
        {
            if (MyControl is Dalratra.Controls.SpControls.DataListDetailsView)
                return ((Dalratra.Controls.SpControls.DataListDetailsView)MyControl).GetTotal("الكمية");
            return 0;
        }

        public event EventHandler ButtonClicked;

        /// <summary>
        /// Must run before SetTotal, which writes to TotalText. Each call creates and adds a new
        /// label 65 pixels above the bottom edge, stretched between two 2-pixel margins; for
        /// example, a 300 by 200 panel gives a label at (2, 235) that is 296 wide.
        /// </summary>
        public void SetTotalText()
        {
            TotalText = new Label();
            TotalText.Size = new System.Drawing.Size(base.Width - 4, 25);
            TotalText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TotalText.Location = new System.Drawing.Point(2, base.Height - 65);
            TotalText.Font = new Font(this.Font.Name, 11f, FontStyle.Bold);
            TotalText.TextAlign = ContentAlignment.MiddleCenter;
            base.Controls.Add(TotalText);
            TotalText.SendToBack();
        }

        /// <summary>
        /// Casts MyControl without checking its type. A total of zero or less clears the label, so
        /// an empty invoice shows nothing instead of a formatted 0.
        /// </summary>
        public void SetTotal()
        {
            double _T = ((Dalratra.Controls.SpControls.DataListDetailsView)MyControl).GetTotal("اجمالي الفاتورة");
            if ( _T > 0 )
                TotalText.Text = Dalratra.Classes.Functions.FormatValue(ref _T, DatabaseProperties.ValuesFormat);
            else
                TotalText.Text = "";
        }

        /// <summary>
        /// The button caption is three translated terms joined by newlines, so it spans three lines
        /// inside the 30-pixel button.
        /// </summary>
        public ExtraSplitTable(SplitTablePanel _mainCr) : base(_mainCr)
        {
            this.ButtonClicked += new EventHandler(ExtraSplitTable_ButtonClicked);
            QuickTranslate Q = new QuickTranslate();

            base.marginBottom = 35;
            RefreshButton = new XtrButton();
            RefreshButton.Height = 30;
            this.Controls.Add(RefreshButton);
            RefreshButton.SendToBack();
            RefreshButton.Dock = DockStyle.Bottom;
            RefreshButton.Text = Q.Term("تحديث") + "\n" + Q.Term("الطلبات") + "\n" + Q.Term("المسندة");
            this.ButtonClicked += new EventHandler(ExtraSplitTable_ButtonClicked);
            RefreshButton.ButtonClick += new EventHandler(RefreshButton_ButtonClick);
        }

        /// <summary>
        /// ButtonClicked always has the constructor's handler attached, so Invoke does not meet a
        /// null delegate here.
        /// </summary>
        void RefreshButton_ButtonClick(object sender, EventArgs e)
        {
            this.ButtonClicked.Invoke(this.MyControl, e);
        }

        void ExtraSplitTable_ButtonClicked(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Assigning this replaces the translated three-line caption set by the constructor.
        /// </summary>
        public String ButtonText
        {
            get { return RefreshButton.Text; }
            set { RefreshButton.Text = value; }
        }
    }
}
