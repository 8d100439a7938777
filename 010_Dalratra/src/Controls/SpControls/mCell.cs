/*
 * Draws a bordered cell with centered text, and a mouse press marks it as the selected cell of its
 * SpMonthCalender parent. The Beige highlight is painted outside OnPaint, so any later repaint,
 * such as the Refresh the next selection triggers, returns the cell to its BackColor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Controls.SpControls
{
    public class mCell : Control
    {
        public bool SelectionActionON;
        public StringFormat TextFormat;

        public mCell()
        {
            SelectionActionON = true;
            g = null;
            p = null;
            TextFormat = new StringFormat();
            TextFormat.Alignment = StringAlignment.Center;
            TextFormat.LineAlignment = StringAlignment.Center;
        }
        
        Graphics g;
 
        Pen p;

         /// <summary>
         /// Each read creates a new Graphics from CreateGraphics and stores it in g, replacing the
         /// previous one.
         /// </summary>
         Graphics Mg { get { g = CreateGraphics(); return g; } }

        private Pen GetP()
        {
            if (p == null) { p = new Pen(Color.DarkBlue); p.Width = 1.0f; }
            return p;
        }

         public void SetText(string Txt) { Text = Txt; Refresh(); PaintText(); }
        public void PaintText() 
        {  
            // The text is centered in a band 30 pixels high at the top, whatever the control's
            // Height.
            Mg.DrawString(Text, Font, Brushes.Black, new RectangleF(0, 0, Width, 30), TextFormat);
        }

        DateTime eH;
        /// <summary>
        /// Setting a date removes all child controls and shows the date as dd/MM/yyyy, with a
        /// two-digit day and month.
        /// </summary>
        public DateTime Value { get { return eH; } set { eH = value; Controls.Clear(); SetText(eH.ToString("dd/MM/yyyy")); } }

         protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawRectangle(GetP(), 0 , 0, Width - 1, Height - 1);
            PaintText();
        }
         protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!SelectionActionON) return;
            SetSelectedCell();
        }
        private void SetSelectedCell()
        {
            // Parent must be an SpMonthCalender, or the cast throws. The old selection is
            // refreshed first so that its highlight is cleared before this cell takes over.
            if (((SpMonthCalender)Parent).LastSelectedControl != null) ((SpMonthCalender)Parent).LastSelectedControl.Refresh();
            ((SpMonthCalender)Parent).LastSelectedControl = this ;
            Mg.Clear(Color.Beige);
            PaintBorder();
        }


        private void PaintBorder()
        {
             Mg.DrawRectangle(GetP(), 0, 0, Width - 1, Height - 1);
            PaintText();
        }
    }
    public class mHeaederCell : mCell
    {
        public mHeaederCell() { BackColor = Color.GreenYellow; 
            SelectionActionON = false;
        }
    }

  
}
