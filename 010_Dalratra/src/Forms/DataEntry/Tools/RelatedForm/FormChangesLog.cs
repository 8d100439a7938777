/*
 * Lists the change-log entries saved for the record open in a data-entry form and lets the user
 * reload one of them. ShowMe stores the owning form and attaches handlers: WillBeLoad adds the
 * date and station columns, GridBeforeCommand queries the log table and adds one grid row per
 * entry, and Loaded sets the caption. The columns must exist before rows are filled, because each
 * row writes its cells by column key. ToolLoad_Click takes the selected row's key and passes it to
 * the history loader and the command runner.
 */
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.DataEntryTools;
using Dalratra.Forms.InheritsDalratra;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
	public class FormChangesLog : Dalratra.Controls.Forms.XtrCloseForm
	{
		private FormDataEntryDalratra DataForm;
		private IContainer components;
		private xGrid g1;
		private iGCellStyle g1DefaultCellStyle;
		private iGColHdrStyle g1DefaultColHdrStyle;
		private iGCellStyle g1RowTextColCellStyle;
		private XtrButton ToolLoad;

		public FormChangesLog()
		{
			this.components = null;
			this.InitializeComponent();
		}
		public void ShowMe(FormDataEntryDalratra _frm)
		{
			DataForm = _frm;
			FormWillBeLoad += WillBeLoad;
			FormLoaded += Loaded;
			Load += GridBeforeCommand;
			base.ShowMe(_frm); 
        }

        private void GridBeforeCommand(object c, EventArgs e) 
        {
            string w = "";

            // With a guide value, only that record's rows are selected, and single quotes are
            // doubled to fit inside the N'...' literal. With no guide, no WHERE clause is added
            // and every logged row is listed.
            if (!Functions.NoText(DataForm.CurrentGuide)) w = " [" + DataForm.GuideField + "] = N'" + DataForm.CurrentGuide.Replace("'", "''") + "'";
			
			string t = Functions.GetString(DataForm.SaveInTable + " LEFT OUTER JOIN (SELECT name, type_flags FROM master..syslanguages) AS User_Language ON Created_Language = User_Language.name", default(DataAccessingType));
            
			// Adding the cast date to the cast time gives one sortable timestamp, and rows come
			// oldest first.
			t = "SELECT *, cast(Created_Date AS DATETIME) + cast(Created_Time AS DATETIME) AS [Created_DateTime] FROM " + t + (w == "" ? "" : " WHERE " + w) + " ORDER BY Created_Date, Created_Time";
			TBReader r = Functions.GetTBReader(t, default(DataAccessingType));
            while (r.Read()) 
            {
                iGRow DataLog = g1.Rows.Add();
                // The key holds the logged change text that ToolLoad_Click later passes on.
                DataLog.Key = r.GetString("Changes_Log");
                DataLog.Cells["Created_DateTime"].Value = r["Created_DateTime"];
                DataLog.Cells["Station_ID"].Value = r["Station_ID"];
            }
        }
        private void WillBeLoad(object c, EventArgs e)
        {
            g1.Cols.Add("Created_DateTime", Term("Date"), 150);
            g1.Cols.Add("Station_ID", Term("Station"), 150);
        }
        private void Loaded(object c, EventArgs e)
        {
            this.Text = DataForm.Text + " - " + Term("Changes Log");
        }

        private void ToolLoad_Click(object Sender, EventArgs e)
        {
            // With no row selected, nothing is loaded.
            if (g1.CurRow == null) return;

            string s = Functions.CString(g1.CurRow.Key);
            FormCustomValues.SetLoadHistory(s);

            ICardType t = DatabaseValues.GetSourceType(DataForm.SaveInTable);
            // Design-loader forms go through the FormBuilder command, which takes the source type
            // as an extra argument.
            if (DataForm is DataFormDesignLoader)
                DatabaseVoids.RunCommand(CommandType.FormBuilder, DataForm.UniKey, t, s);
            else
                DatabaseVoids.RunCommand(t, DataForm.UniKey, s); 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.g1 = new xGrid();
            this.g1DefaultCellStyle = new iGCellStyle(true);
            this.g1DefaultColHdrStyle = new iGColHdrStyle(true);
            this.g1RowTextColCellStyle = new iGCellStyle(true);
            this.ToolLoad = new XtrButton();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            ((ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtClose
            // 
            this.BtClose.Location = new Point(219, 249);
            // 
            // g1
            // 
            this.g1.AllowUserToSortData = true;
            this.g1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.g1.BorderStyle = iGBorderStyle.Flat;
            this.g1.DefaultCol.CellStyle = this.g1DefaultCellStyle;
            this.g1.DefaultCol.ColHdrStyle = this.g1DefaultColHdrStyle;
            this.g1.ForeColor = SystemColors.WindowText;
            this.g1.Header.Height = 19;
            this.g1.Location = new Point(6, 6);
            this.g1.Name = "g1";
            this.g1.RowTextCol.CellStyle = this.g1RowTextColCellStyle;
            this.g1.Size = new Size(323, 236);
            this.g1.TabIndex = 10;
            this.g1.TreeCol = null;
            this.g1.TreeLines.Color = SystemColors.WindowText;
            this.g1.UseProgramStyle = true;
            this.g1.WindowKey = "";
            this.g1.Word = "";
            // 
            // ToolLoad
            // 
            this.ToolLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ToolLoad.Id = "2f6c1b3e-9d4a-4e7b-8c21-5a0f3d9e6b17";
            this.ToolLoad.Location = new Point(17, 249);
            this.ToolLoad.MyCommand = FormCommand.None;
            this.ToolLoad.Name = "ToolLoad";
            this.ToolLoad.Size = new Size(195, 30);
            this.ToolLoad.TabIndex = 11;
            this.ToolLoad.Text = "Load";
            this.ToolLoad.Word = "Load";
            this.ToolLoad.Click += new EventHandler(this.ToolLoad_Click);
            // 
            // FormChangesLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(335, 287);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.ToolLoad);
            this.Font = new Font("Tahoma", 8.5F);
            this.Name = "FormChangesLog";
            this.Text = "FormChangesLog";
            this.Controls.SetChildIndex(this.ToolLoad, 0);
            this.Controls.SetChildIndex(this.g1, 0);
            this.Controls.SetChildIndex(this.BtClose, 0);
            ((ISupportInitialize)(this.Errp)).EndInit();
            ((ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
