/*
 * A borderless, top-most popup form that lists up to ten rows of a table matching search text,
 * each shown as "code - name" and keyed by its guide value. A caller sets the public table and
 * column fields, calls LocalLoad once, then calls SearchTxt on each change. The Cancel button
 * closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Dalratra;
using Dalratra.Classes;
namespace Dalratra.Controls.EnterData.ViewData.Tree
{
    public class PopupAccountsSearch : Form
    {
        private Elegant.Ui.Panel bottomPanel;
        private System.Windows.Forms.Button cancelButton;
        public System.Windows.Forms.ListView ResultsList;
        /// <summary>
        /// These names are joined directly into the SQL text in SearchTxt, so they must be valid
        /// column and table names for that query.
        /// </summary>
        public string GuideFld="Guide";
        public string CodeFld="Code";
        public string NameFld="Name";
        public string Tbl="Accounts";
        public PopupAccountsSearch()
            : base()
        {
            this.InitializeComponent();
            this.ResultsList.HeaderStyle = ColumnHeaderStyle.None;
            this.cancelButton.Text = Translator.Term("@@Cancel");
            this.ResultsList.DoubleClick += new EventHandler(this.ResultsList_DoubleClick);
            this.Load += new EventHandler(this.PopupAccountsSearch_Load);
        }
        private void PopupAccountsSearch_Load(Object c, EventArgs e)
        {
        }
        public void SearchTxt(String Txt)
        {
            this.ResultsList.Items.Clear();
            // The name column is aliased Expr1 so the loop below can read it by that alias; rows
            // are filtered by the clause Functions.SearchStatement builds from Txt over the code
            // and name columns.
            DataTable Tbl1 = Functions.GetTable("SELECT TOP 10 " + GuideFld + "," + CodeFld + ","
                + NameFld + " AS Expr1 FROM " +
                this.Tbl + " WHERE " + Functions.SearchStatement(Txt, CodeFld + "," + NameFld) + " ORDER BY " + NameFld + " ");
            foreach (DataRow r in Tbl1.Rows)
            {
                ListViewItem itd1 = new ListViewItem();
                // The item key holds the guide value; for example, code 101 and name Cash display
                // as "101 - Cash".
                itd1.Name = r[this.GuideFld].ToString();
                itd1.Text = r[this.CodeFld].ToString() + " - " + r["Expr1"].ToString();
                ResultsList.Items.Add(itd1);
            }
        }
        private void ResultsList_DoubleClick(Object c, EventArgs e)
        {
        }
        public void LocalLoad()
        {
            // In Details view items show only once a column exists; with HeaderStyle None the
            // header stays hidden.
            ResultsList.Columns.Add("Name", 125, HorizontalAlignment.Left);
        }
        public void SetColor(Color Crr)
        {
            ResultsList.BackColor = Crr;
        }
        void InitializeComponent()
        {
            this.bottomPanel = new Elegant.Ui.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.ResultsList = new System.Windows.Forms.ListView();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Id = "00000000-0000-0000-0000-000000000001";
            this.bottomPanel.Location = new System.Drawing.Point(0, 223);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(253, 23);
            this.bottomPanel.TabIndex = 2;
            this.bottomPanel.TabStop = false;
            this.bottomPanel.Text = "bottomPanel";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.BackColor = System.Drawing.Color.PapayaWhip;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cancelButton.Location = new System.Drawing.Point(31, -1);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(190, 25);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ResultsList
            // 
            this.ResultsList.AllowDrop = true;
            this.ResultsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultsList.Location = new System.Drawing.Point(0, 0);
            this.ResultsList.Name = "ResultsList";
            this.ResultsList.Size = new System.Drawing.Size(253, 223);
            this.ResultsList.TabIndex = 2;
            this.ResultsList.TabStop = false;
            this.ResultsList.UseCompatibleStateImageBehavior = false;
            this.ResultsList.View = System.Windows.Forms.View.Details;
            // 
            // PopupAccountsSearch
            // 
            this.AllowDrop = true;
            this.ClientSize = new System.Drawing.Size(253, 246);
            this.Controls.Add(this.ResultsList);
            this.Controls.Add(this.bottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PopupAccountsSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.PopupAccountsSearch_Activated);
            this.Deactivate += new System.EventHandler(this.PopupAccountsSearch_Deactivate);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private void PopupAccountsSearch_Deactivate(Object c, EventArgs e)
        {
            this.ResultsList.RightToLeft = this.RightToLeft;
        }
        private void PopupAccountsSearch_Activated(Object c, EventArgs e)
        {
            this.ResultsList.RightToLeftLayout = this.RightToLeftLayout;
        }
        private void cancelButton_Click(Object c, EventArgs e)
        {
            this.Close();
        }
    }
}
