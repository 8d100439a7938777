/*
 * Sets up an auto-save grid form with one text column, taking the table, field, caption and guide
 * settings from the string table. The constructor must initialize the string table before
 * InitializeComponent reads from it.
 */
namespace Dalratra.Forms.DataEntry.SP.Marketing
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Dalratra.Forms.InheritsXtra;

    public class AgentsInterests : FrmAutoSaveGrid
    {
        private IContainer components = null;

        public AgentsInterests()
        {
            // Strings are loaded before InitializeComponent, because every setting there comes
            // from GetString2.
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Initialize();
            this.components = null;
            this.InitializeComponent();
            this.CurrentGuide = StringTable.StringTable.GetString2(798390);
        }

        private void AgentsInterests_FormWillBeLoad(object sender, EventArgs e)
        {
            // Runs on FormWillBeLoad, which InitializeComponent wires up, and adds the form's only
            // grid column, 230 wide.
            this.DataGrid.AddTextColumn(StringTable.StringTable.GetString2(7012), Translator.Term(StringTable.StringTable.GetString2(112104)), 230, true);
        }

        protected override void Dispose(bool disposing)
        {
            // The shown code never assigns components a non-null value, so this check normally
            // skips.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)this.DataGrid).BeginInit();
            ((ISupportInitialize)this.Errp).BeginInit();
            base.SuspendLayout();
            this.DataGrid.Header.Height = 19;
            this.DataGrid.MainField = StringTable.StringTable.GetString2(279892);
            this.DataGrid.SaveinTable = StringTable.StringTable.GetString2(249468);
            this.DataGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 344);
            this.GuideField = StringTable.StringTable.GetString2(1419956);
            this.SaveInTable = StringTable.StringTable.GetString2(249468);
            this.Text = StringTable.StringTable.GetString2(1567576);
            this.Word = StringTable.StringTable.GetString2(1567576);
            this.FormWillBeLoad += new EventHandler(this.AgentsInterests_FormWillBeLoad);
            this.Controls.SetChildIndex(this.DataGrid, 0);
            ((ISupportInitialize)this.DataGrid).EndInit();
            ((ISupportInitialize)this.Errp).EndInit();
            base.ResumeLayout(false);
        }
    }
}
