/*
 * A small strip of controls bound to an xGrid. Two color selectors set the grid's background
 * color, one for selected cells and one for entire selected rows. A button opens a column-ordering
 * dialog, and its result becomes the grid's sort order. PrepareMe must run before any of this
 * works: it stores the grid, translates the captions, and subscribes the handlers, and all three
 * handlers read Grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;
using System.ComponentModel.Design;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls.XtraControls.XtrGrid
{
    public partial class B1xGrid : System.Windows.Forms.Control
    {
        public xGrid Grid;
        public bool ShowOrderButton;

        public B1xGrid()
        {
            InitializeComponent();
            this.ShowOrderButton = true;
        }
        

        public  void PrepareMe(xGrid Grd, bool WithOrder)
        {
            this.Grid = Grd;
            this.ShowOrderButton = WithOrder;

            btn_color4.PrepareMe();
            button4.PrepareMe();
            btn_color4.Text = Translator.Term("Selected Cells");
            button4.Text = Translator.Term("Entire Line");
            butn_BtnClick.Text = Translator.Term("Save Data");

            this.BackColor = ProgramProperties.StyleFormColor;
            
            butn_BtnClick.Visible = WithOrder;

            btn_color4.ValueChanged += new EventHandler(btn_color4_ValueChanged);
            button4.ValueChanged += new EventHandler(button4_ValueChanged);
            butn_BtnClick.Click += new EventHandler(butn_BtnClick_Click);
        }

        void butn_BtnClick_Click(object sender, EventArgs e)
        {
            // Only columns whose caption text is not empty are offered, each one paired as its key
            // with its caption.
            List<TowStringsValue> Fields = new List<TowStringsValue>();
            for (int i = 0; i < Grid.Cols.Count; i++)
                if (!Functions.NoText(Grid.Cols[i].Text))
                    Fields.Add(new TowStringsValue(Functions.CString(Grid.Cols[i].Key), Functions.CString(Grid.Cols[i].Text)));

            // An empty returned list leaves the current sort untouched. Otherwise the grid is cast
            // to XtrEditableGrid, so the bound grid has to be of that type.
            List<string> FieldReturned = new FrmOrderColumns().ShowMyList(Fields);
            if (FieldReturned.Count > 0)
                ((XtrEditableGrid)Grid).ColumnsSort = FieldReturned.ToArray();
        }

        void button4_ValueChanged(object sender, EventArgs e)
        {
            Grid.SelRowsBackColor = button4.Value;
        }

        void btn_color4_ValueChanged(object sender, EventArgs e)
        {
            Grid.SelCellsBackColor = btn_color4.Value;
        }
    }
}
