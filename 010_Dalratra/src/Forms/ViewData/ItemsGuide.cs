/*
 * Runs a DataTreeView form whose tree is of type ItemsGroups, with the EGMain grid alongside it.
 * The constructor runs the designer setup, then attaches three handlers to EGMain. A menu entry
 * passes the selected row's key to the uspCompositions command. A new-row handler fills Price from
 * DatabaseValues.DefaultGroupTax for the selected tree node. A commit-edit handler copies
 * PriceLevelIQ into PriceLevelQ on the same row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;

namespace Dalratra.Forms.ViewData
{
    public class ItemsGuide : DataTreeView
    {
        private System.ComponentModel.IContainer components;

        public ItemsGuide()
        {
            components = null;
            InitializeComponent();
            HotKeyIsCardGuide = false;

            Dalratra.Controls.Ribbon.ObdavoButton menu;

            menu = EGMain.AddMenuItem(Multilanguage.Word.SearchItem, Multilanguage.Word.AddTo);
            menu.Click += new EventHandler(Addto_Click);
            EGMain.NewRowAdded += new Dalratra.Controls.EnterData.RowEventHandler(ThisForm_NewRowAdded);
            EGMain.AfterCommitEdit += EGMain_AfterCommitEdit;
        }

        void EGMain_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // With no selected row the handler returns before checking the column, so no copy
            // happens.
            if (EGMain.SelectedKey == null) return;
            if (EGMain.Cols[e.ColIndex].Key == "PriceLevelIQ")
            {
                EGMain.CurCell = EGMain.Cells[e.RowIndex, "PriceLevelQ"];
                EGMain["PriceLevelQ", e.RowIndex] = EGMain["PriceLevelIQ", e.RowIndex];
                // Set after the copy, so the grid stays flagged as changed once this
                // handler ends.
                EGMain.HasChanges = true;
            }
        }

        void Addto_Click(object sender, EventArgs e)
        {
            string SelectedKey = "";
            // Without a selected row the command receives an empty string as the key; otherwise
            // the key value is converted to a string by Functions.CString.
            if (EGMain.SelectedKey != null) SelectedKey = Functions.CString(EGMain.SelectedKey.Value);
            DatabaseVoids.RunCommand("uspCompositions", 0, SelectedKey, "");
        }

        void ThisForm_NewRowAdded(object sender, Controls.EnterData.RowEventArgs e)
        {
            // Price is written only when a tree is attached and has a selected node; otherwise the
            // new row keeps whatever Price it already had.
            if (MyTreeView != null)
                if (MyTreeView.SelectedKey != null)
                    EGMain["Price", e.RowIndex] = DatabaseValues.DefaultGroupTax(MyTreeView.SelectedKey);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ((System.ComponentModel.IContainer)components).Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.EGMain.DefaultRow.Height = 20;
            this.EGMain.Header.BackColor = System.Drawing.SystemColors.Control;
            //
            // ItemsGuide
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(672, 469);
            this.MinimizeBox = true;
            this.Name = "DataSuppliers";
            SearchFields = "แหล่งรายรับ";
            TreeType = TvType.ItemsGroups;
            Word = "กลุ่ม";
            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
