/*
 * Keeps a running list of the command strings raised by an exBrowser's CommandExcuted event.
 * ShowMe subscribes sir to that event, adds a notes column and shows the form owned by the
 * browser's form. Each event then adds a row to listGrid1. Double-clicking a row shows its Text in
 * a message box, and F5 clears the list.
 */
using System;
using Dalratra.Forms.DataEntry.Chating;
using System.ComponentModel;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Controls.EnterData.RatedForms
{
    public class EventsForm : Dalratra.Controls.Forms.XtrForm
    {
        private IContainer components;

        public EventsForm()
        {
            components = null;

            InitializeComponent();
        }
        public void ShowMe(exBrowser ob)
        {
            ob.CommandExcuted += this.sir;
            listGrid1.AddColumn("ملاحظات", "ملاحظات");
            listGrid1.TabStop = false;
            this.Show(ob.FindForm());
        }

        void sir(string c)
        {
            // Each row gets the current DateTime tick count as its first value and the command
            // string as its second.
            listGrid1.AddItem(DateTime.Now.Ticks.ToString(), c);
        }

        void listGrid1_DoubleClick(object c, EventArgs e)
        {
            // Only the first selected item is shown, and nothing happens when no item is selected.
            if (listGrid1.SelectedItems.Count > 0)
            System.Windows.Forms.MessageBox.Show(listGrid1.SelectedItems[0].Text);
        }

        void listGrid1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
                    listGrid1.Items.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private ListGrid listGrid1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listGrid1 = new Dalratra.Forms.DataEntry.Chating.ListGrid();
            this.SuspendLayout();
            // 
            // listGrid1
            // 
            this.listGrid1.AddMainCol = false;
            this.listGrid1.TabStop = true;
            this.listGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listGrid1.FullRowSelect = true;
            this.listGrid1.Location = new System.Drawing.Point(0, 0);
            this.listGrid1.Name = "listGrid1";
            this.listGrid1.Size = new System.Drawing.Size(284, 262);
            this.listGrid1.TabIndex = 0;
            this.listGrid1.UseCompatibleStateImageBehavior = false;
            this.listGrid1.View = System.Windows.Forms.View.Details;
            this.listGrid1.DoubleClick += new EventHandler(this.listGrid1_DoubleClick);
            this.listGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listGrid1_KeyDown);
            // 
            // EventsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.listGrid1);
            this.Name = "EventsForm";
            this.Text = "OpenDateEntryForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
