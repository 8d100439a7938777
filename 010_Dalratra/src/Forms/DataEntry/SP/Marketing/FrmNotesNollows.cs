/*
 * Defines a data-entry form whose auto-saving grid edits rows of the "notes" table, with "emp_id"
 * as guide field and "note" as main field. InitializeComponent sets the grid and form properties.
 * When the base form raises FormWillBeLoad, the handler adds the columns, the current user as an
 * extra saved value, and a cell-change hook that stamps note_time.
 */
using System.Windows.Forms;

using Dalratra.Controls;
using Dalratra.Forms.InheritsXtra;

namespace Dalratra.Forms.DataEntry.SP.Marketing
{
    public class FrmNotesNollows : FrmAutoSaveGrid
    {
        private System.ComponentModel.IContainer components = null;

        #region Auto-generated Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.DataGrid.AfectRowSaveEvent = true;
            this.DataGrid.DefaultRow.Height = 19;
            this.DataGrid.MainField = "note";
            this.DataGrid.MinRowsCount = 0;
            this.DataGrid.RecordGuideField = "emp_id";
            this.DataGrid.SaveinTable = "notes";
            this.DataGrid.Header.BackColor = System.Drawing.SystemColors.Control;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 344);
            this.GuideField = "emp_id";
            this.MainField = "note";
            this.Name = "FrmNotesNollows";
            this.SaveInTable = "notes";
            this.Text = "Note to Logistics";
            this.Word = "Note to Logistics";
            this.FormWillBeLoad += new System.EventHandler(this.FrmNotesNollows_FormWillBeLoad);
            this.Controls.Add(this.DataGrid);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        
        #region Constructor
        
        public FrmNotesNollows()
        {
            InitializeComponent();
        }
        #endregion Constructor
        
        private void FrmNotesNollows_FormWillBeLoad(object c, System.EventArgs e)
        {
            // Queues the current user to be saved as "notes_from" with the rows, though no grid
            // column shows it.
            DataGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, "notes_from", Dalratra.Classes.Statics.CurrentUser));
            // Time cells are unselectable, so note_time is filled by Tv_CellValueChanged rather
            // than typed.
            DataGrid.AddDateColumn("note_time", "Time", 100, true, "HH:mm").CellStyle.Selectable = TenTec.Windows.iGridLib.iGBool.False;
            DataGrid.AddTextColumn("note", "Note", 125, false);
            DataGrid.AddTextColumn("note_type", "Note Type", 125, false);
            DataGrid.AddTextColumn("note_group", "Note Group", 125, false);
            DataGrid.AddTextColumn("note_section", "Note Section", 125, false);
            DataGrid.AddTextColumn("user_of_references", "User of References", 125, false);
            DataGrid.AddTextColumn("original_author", "Original Author", 125, false);
            DataGrid.AddDateColumn("date_", "Date of Entry", 100, false, DatabaseProperties.ShortDateFormat);
            // Subscribed after the columns exist, because the handler indexes the "note_time"
            // column.
            DataGrid.CellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(Tv_CellValueChanged);
        }
        
        private void Tv_CellValueChanged(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            // Only an empty time is filled, so a row keeps the time of its first edit; typing a
            // note into a new row stamps the current time once.
            if (Dalratra.Classes.Functions.NoText(DataGrid["note_time", e.RowIndex])) DataGrid["note_time", e.RowIndex] = System.DateTime.Now;
        }
    }
}
