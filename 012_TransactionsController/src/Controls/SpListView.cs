/*
 * A details-mode list view whose columns share the width equally and whose context menu gains a
 * "Copy All" item that copies the whole table to the clipboard as tab-separated text. PrepareMe
 * must be called once the control sits on a form. It applies the right-to-left setting, sizes the
 * columns and prepares the menu. On its first call it hooks the form's Shown event, where the copy
 * item is added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TransactionsController.Classes;

namespace TransactionsController.Controls
{
    public class SpListView : ListView
    {
        private SbContextMenuStrip Ctnx;
        private IContainer components;

        public SpListView()
        {
            InitializeComponent();
            RightToLeftLayout = true;
            View = View.Details;
            MultiSelect = false;
            AllowColumnReorder = true;
            FullRowSelect = true;
            SizeChanged += SpListView_SizeChanged;
        }

        bool Prepared = false;
        public void PrepareMe()
        {
            RightToLeft = ProgramProperties.ProgramRightToLeft;
            ColumnsWidth();
            Ctnx.PrepareMe();
            // Without this flag, repeated PrepareMe calls would hook Shown again and add duplicate
            // Copy All items.
            if (!Prepared)
            {
                Prepared = true;
                FindForm().Shown += SpListView_Shown;
            }
        }

        private void SpListView_Shown(object sender, EventArgs e)
        {
            ToolStripItem ItemCopy = AddMenuItem(Translator.Term("Copy All"));
            ItemCopy.Click += SpListView_Click;
        }

        private void SpListView_Click(object sender, EventArgs e)
        {
            string Txt = "";
            List<int> ColIdx = new List<int>();
            
            // Header texts form the first line, and the collected column indexes are reused to
            // pick each row's cells.
            foreach (ColumnHeader c in Columns)
            {
                ColIdx.Add(c.Index);
                if (Txt.Length > 0)
                    Txt += " \t ";
                Txt += c.Text;
            }

            for (int i = 0; i < Items.Count; i++)
            {
                // Rows are joined with " \n " and cells with " \t ", so the separators carry
                // spaces on both sides.
                Txt += " \n ";
                string Ln = "";
                foreach (int ix in ColIdx)
                {
                    // With several columns, subitem ix supplies column ix, and a row with fewer
                    // subitems leaves that cell empty. With a single column, the item's own Text
                    // is used.
                    if (ColIdx.Count > 1)
                    {
                        if (Ln.Length > 0)
                            Ln += " \t ";
                        if (ix < Items[i].SubItems.Count && Items[i].SubItems[ix] != null)
                            Ln += Functions.CString(Items[i].SubItems[ix].Text).Replace("\t", " ").Replace("\n", " ").Replace ("\r", " ");
                    }
                    else
                        Ln += Functions.CString(Items[i].Text).Replace("\t", " ").Replace("\n", " ").Replace("\r", " ");
                }
                Txt += Ln;
            }
            Clipboard.SetText(Txt);
        }

        private void SpListView_SizeChanged(object sender, EventArgs e)
        {
            ColumnsWidth();
        }

        private void ColumnsWidth()
        {
            // Width 425 with 4 columns gives each column (425 - 25) / 4 = 100 pixels; integer
            // division drops any remainder, and with no columns the loop never divides.
            int WArea = Width - 25;
            foreach (ColumnHeader c in Columns)
                c.Width = WArea / Columns.Count;
        }

        public ListViewItem AddItem(string[] Ims)
        {
            ListViewItem It = new ListViewItem(Ims);
            Items.Add(It);
            return It;
        }

        public void AddColumn(string ClName, string ClTerm)
        {
            Columns.Add(ClName, Translator.Term(ClTerm));
        }

        public ToolStripItem AddMenuItem(string Txt)
        {
            return Ctnx.Items.Add(Txt);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Ctnx = new TransactionsController.Controls.SbContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // Ctnx
            // 
            this.Ctnx.Name = "Ctnx";
            this.Ctnx.Size = new System.Drawing.Size(61, 4);
            this.ContextMenuStrip = this.Ctnx;
            this.ResumeLayout(false);

        }
    }
}
