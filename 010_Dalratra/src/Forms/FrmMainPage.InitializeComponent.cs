// FrmMainPage's designer part in its plainest working form: the day's entry grid with its styles and context menu, the
// currency balances combo, the previous/next day labels and the debit and credit totals.
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms
{
    public partial class FrmMainPage
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridCellStyle = new iGCellStyle(true);
            this.gridHeaderStyle = new iGColHdrStyle(true);
            this.gridDataStyle = new iGCellStyle(true);
            this.EntryGrid = new EnterDataGrid();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.clearMenuItem = new ToolStripMenuItem();
            this.pasteMenuItem = new ToolStripMenuItem();
            this.termCombo = new EnterComboData();
            this.rightLabel = new ObdavoLabel();
            this.leftLabel = new ObdavoLabel();
            this.firstNumberView = new NumberView();
            this.secondNumberView = new NumberView();
            this.SuspendLayout();
            //
            // contextMenu
            //
            this.contextMenu.Items.AddRange(new ToolStripItem[] { this.clearMenuItem, this.pasteMenuItem });
            this.contextMenu.Name = "contextMenu";
            this.clearMenuItem.Name = "clearMenuItem";
            this.clearMenuItem.Text = "Delete";
            this.clearMenuItem.Click += new System.EventHandler(this.OnRowMenuAction);
            this.pasteMenuItem.Name = "pasteMenuItem";
            //
            // EntryGrid
            //
            this.EntryGrid.ContextMenuStrip = this.contextMenu;
            this.EntryGrid.Dock = DockStyle.Fill;
            this.EntryGrid.Name = "EntryGrid";
            this.EntryGrid.TabIndex = 0;
            this.EntryGrid.AfterCommitEdit += new iGAfterCommitEditEventHandler(this.OnAfterCommitEdit);
            //
            // termCombo
            //
            this.termCombo.Dock = DockStyle.Top;
            this.termCombo.Name = "termCombo";
            this.termCombo.TabIndex = 1;
            //
            // leftLabel, rightLabel: the previous and the next day
            //
            this.leftLabel.Dock = DockStyle.Left;
            this.leftLabel.Name = "leftLabel";
            this.leftLabel.Text = "<";
            this.leftLabel.Click += new System.EventHandler(this.OnPreviousDateClicked);
            this.rightLabel.Dock = DockStyle.Right;
            this.rightLabel.Name = "rightLabel";
            this.rightLabel.Text = ">";
            this.rightLabel.Click += new System.EventHandler(this.OnNextDateClicked);
            //
            // firstNumberView, secondNumberView: the debit and credit totals
            //
            this.firstNumberView.Dock = DockStyle.Bottom;
            this.firstNumberView.Name = "firstNumberView";
            this.firstNumberView.TabIndex = 2;
            this.secondNumberView.Dock = DockStyle.Bottom;
            this.secondNumberView.Name = "secondNumberView";
            this.secondNumberView.TabIndex = 3;
            //
            // FrmMainPage
            //
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.EntryGrid);
            this.Controls.Add(this.termCombo);
            this.Controls.Add(this.leftLabel);
            this.Controls.Add(this.rightLabel);
            this.Controls.Add(this.firstNumberView);
            this.Controls.Add(this.secondNumberView);
            this.Name = "FrmMainPage";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);
        }
    }
}
