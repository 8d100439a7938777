/*
 * A dialog form that hosts an editable grid, loads its rows from the database when the form raises
 * FormLoaded, and writes them back when Accept is pressed. The load filters by MainField equal to
 * CurrentGuide and by every KeysToSave pair, and it records each loaded row's guide value in
 * LoadedIDS as not yet seen. The save inserts rows that have no key, updates keyed rows and marks
 * their IDs as seen, then deletes every loaded ID that stayed unmarked. ManualDataActions turns
 * off both the automatic load and the automatic save, which leaves that work to Accepted
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls;

namespace Dalratra.Forms.InheritsXtra
{
    public class FrmAutoSaveGrid : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// Guide values from the last LocalLoad, each with a flag; SaveData sets the flag for rows
        /// still in the grid and deletes the rows whose flag stays false.
        /// </summary>
        public Dalratra.Classes.StringAndBoolCollection LoadedIDS;
        /// <summary>
        /// Column and value pairs (Value1 is the column, Value2 the value), joined with AND into
        /// both the load filter and the pre-save delete.
        /// </summary>
        public Dalratra.Classes.TowStringsValueCollection KeysToSave;
        private bool fMAnualDataActions;
        /// <summary>
        /// When false, LoadData still runs its query but does not show the result.
        /// </summary>
        private bool fauto;
        private IContainer components = null;

        public FrmAutoSaveGrid()
            : base()
        {
            this.LoadedIDS = new Dalratra.Classes.StringAndBoolCollection();
            this.KeysToSave = new Dalratra.Classes.TowStringsValueCollection();
            this.fMAnualDataActions = false;
            fauto = true;
            this.components = null;


            InitializeComponent();

            // Button captions from resources replace the designer texts.
            Functions.SetControlText(BtClose, ProgramResource.BtCancel);
            Functions.SetControlText(BtAccept, ProgramResource.BtAccept);

        }

        private void Load_Click(object sender, EventArgs e)
        {
            if (fMAnualDataActions) return;
            LoadData();
        }
        private void LoadData()
        {
            string a1;
            // Example: MainField "OrderGuide", CurrentGuide "a'b" and a pair (Type, 2) give
            // "OrderGuide = 'a''b' AND Type = '2'", and the WHERE keyword is then put in front.
            a1 = DataGrid.MainField.Length > 0 ? DataGrid.MainField + " = '" + SqlText(CurrentGuide) + "'" : "";
            foreach (TowStringsValue t2 in KeysToSave.Items)
            {
                if (a1.Length > 0)
                    a1 = a1 + " AND ";

                a1 = a1 + t2.Value1 + " = '" + SqlText(t2.Value2) + "'";
            }
            if (!(Functions.NoText(a1)))
                a1 = " WHERE " + a1;

            // The filter and the ordering by RecordID are appended to the grid's existing
            // ShowStatement, and the result is stored back before the query runs.
            DataGrid.ShowStatement = DataGrid.ShowStatement + a1 + " ORDER BY " + DataGrid.SaveinTable + ".RecordID";
            DataTable c3 = Functions.GetTable(DataGrid.ShowStatement, DataAccessingType.FillDataSet);
            if (fauto)
                LocalLoad(c3);

        }

        public bool ManualDataActions
        {
            get { return fMAnualDataActions; }
            set { fMAnualDataActions = value; }
        }

        public bool AutoLoadOnStart
        {
            get
            {
                return fauto;
            }
            set
            {
                fauto = value;
            }
        }

        /// <summary>
        /// Resets the tracked IDs. When GuideField is empty, no IDs are tracked, so SaveData has
        /// nothing to delete at its end.
        /// </summary>
        public void LocalLoad(DataTable Dt)
        {
            LoadedIDS.Items.Clear();
            string a1 = GuideField;
            if (!Functions.NoText(a1))
                for (int a0 = 0; a0 < Dt.Rows.Count; a0++)
                    LoadedIDS.AddItem(Functions.CString(Dt.Rows[a0][a1]), false);
            XtrGridTools.ShowGridData(DataGrid, Dt);
        }

        private void SaveData()
        {
            string strta = "";
            // Without saved record IDs, every row matching KeysToSave is deleted and all row keys
            // are cleared, so every grid row is then inserted again.
            if (!DataGrid.SaveRecordID)
            {
                string strq0 = "";
                foreach (TowStringsValue t2 in KeysToSave.Items)
                {
                    if (strq0.Length > 1)
                        strq0 = strq0 + " AND ";

                    strq0 = strq0 + t2.Value1 + " = '" + SqlText(t2.Value2) + "'";
                }
                // With no KeysToSave pairs, no WHERE clause is added and the delete covers the
                // whole of SaveInTable.
                if (strq0.Length > 3)
                    strq0 = " WHERE " + strq0;

                Functions.ExcuteThis("DELETE FROM " + SaveInTable + " " + strq0);

                foreach (iGRow t3 in DataGrid.Rows)
                    t3.Key = "";
            }

            // Tells the statement builders whether to include ExtraValuesToSave.
            bool boolt5 = ExtraValuesToSave.Count > 0;
            string strst6 = "";
            for (int current = 0; current < DataGrid.Rows.Count; current++)
            {
                // An empty key marks a row as new.
                if (Functions.NoText(DataGrid.Rows[current].Key))
                {
                    // A fresh ID is made and stored as the row key only when the guide field is
                    // the record-ID column.
                    if (DataGrid.RecordGuideField == StaticClasses.SpecParameterNames.RecordIDName)
                    {
                        strta = ExamStatics.GetNewRecordID().ToString();
                        DataGrid.Rows[current].Key = strta;
                    }
                    strst6 = XtrGridTools.GetSaveStatement(DataGrid, current, this.CurrentGuide, strta, boolt5);
                }
                else
                {
                    strst6 = XtrGridTools.GetUpdateStatment(DataGrid, current, boolt5);
                    // Marks this loaded ID as still present so the delete loop below skips it.
                    LoadedIDS[Functions.CString(DataGrid.Rows[current].Key)] = true;
                }
                // Statements of five characters or fewer are treated as nothing to run.
                if (strst6.Length > 5)
                    Functions.ExcuteThis(strst6);
            }
            // Loaded IDs that no grid row matched were removed by the user. A failure on one
            // delete is ignored and the loop goes on.
            foreach (StringAndBool sa3 in LoadedIDS.Items)
                if (!sa3.BoolValue)
                {
                    try
                    {
                        Functions.ExcuteThis("DELETE FROM " + DataGrid.SaveinTable + " WHERE " + DataGrid.RecordGuideField + " = '" + SqlText(sa3.StringValue) + "'");
                    }
                    catch
                    {
                    }
                }
            this.Close();
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so the value fits inside a quoted SQL literal; null becomes an
            // empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// This property and the next three pass straight through to the grid.
        /// </summary>
        public String GuideField
        {
            get
            {
                return DataGrid.RecordGuideField;
            }
            set
            {
                DataGrid.RecordGuideField = value;
            }
        }

        public String SaveInTable
        {
            get
            {
                return DataGrid.SaveinTable;
            }
            set
            {
                DataGrid.SaveinTable = value;
            }
        }
        public String MainField
        {
            get
            {
                return DataGrid.MainField;
            }
            set
            {
                DataGrid.MainField = value;
            }
        }

        public List<ObjectValue> ExtraValuesToSave
        {
            get
            {
                return DataGrid.ExtraValuesToSave;
            }
            set
            {
                DataGrid.ExtraValuesToSave = value;
            }
        }

        private EventHandler EAccepted;
        public event EventHandler Accepted
        {
            add
            {
                EAccepted = (EventHandler)System.Delegate.Combine(EAccepted, value);
            }
            remove
            {
                EAccepted = (EventHandler)System.Delegate.Remove(EAccepted, value);
            }
        }

        private void BtAccept_Click(object sender, EventArgs e)
        {
            // Order: grid validation, then the user's confirmation, then Accepted. Handlers
            // therefore run even in manual mode, and they run before SaveData closes the form.
            if (!XtrGridTools.AllowToSaveGrid(DataGrid))
                return;
            if (!(Functions.BooleanMessegeYesNo(ProgramResource.AskWantSave)))
                return;

            if (EAccepted != null) EAccepted(this, e);

            if (fMAnualDataActions) return;
            SaveData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.BtAccept = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtClose = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.DataGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.DataGridDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.DataGridDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.DataGridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // BtAccept
            // 
            this.BtAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtAccept.HelpText = "";
            this.BtAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtAccept.Location = new System.Drawing.Point(226, 306);
            this.BtAccept.MyCommand = FormCommand.None;
            this.BtAccept.Name = "BtAccept";
            this.BtAccept.Size = new System.Drawing.Size(107, 30);
            this.BtAccept.TabIndex = 4;
            this.BtAccept.Text = "Accept";
            this.BtAccept.Word = "Accept";
            this.BtAccept.Click += new System.EventHandler(this.BtAccept_Click);
            // 
            // BtClose
            // 
            this.BtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtClose.HelpText = "";
            this.BtClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtClose.Location = new System.Drawing.Point(110, 306);
            this.BtClose.MyCommand = FormCommand.CloseForm;
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(107, 30);
            this.BtClose.TabIndex = 5;
            this.BtClose.Text = "Cancel";
            this.BtClose.Word = "Cancel";
            // 
            // DataGrid
            // 
            this.DataGrid.AfectRowSaveEvent = true;
            this.DataGrid.AllowAddRows = true;
            this.DataGrid.AllowDeleteRows = true;
            this.DataGrid.AllowUserToSortData = true;
            this.DataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGrid.AutoLoadData = true;
            this.DataGrid.AutoSaveData = true;
            this.DataGrid.BackColor = System.Drawing.SystemColors.Window;
            this.DataGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.DataGrid.ClearOnNew = true;
            this.DataGrid.CurrencyField = "";
            this.DataGrid.CustomShowSource = "";
            this.DataGrid.DefaultCol.CellStyle = this.DataGridDefaultCellStyle;
            this.DataGrid.DefaultCol.ColHdrStyle = this.DataGridDefaultColHdrStyle;
            this.DataGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DataGrid.Header.Height = 19;
            this.DataGrid.IsNeeded = true;
            this.DataGrid.Location = new System.Drawing.Point(5, 5);
            this.DataGrid.MainField = "";
            this.DataGrid.MinRowsCount = 100;
            this.DataGrid.Name = "DataGrid";
            this.DataGrid.NeedToSetChange = true;
            this.DataGrid.PrintEnabled = false;
            this.DataGrid.ReadOnly = false;
            this.DataGrid.RecordGuideField = "RecordGuide";
            this.DataGrid.RowTextCol.CellStyle = this.DataGridRowTextColCellStyle;
            this.DataGrid.SaveinTable = "";
            this.DataGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.DataGrid.ShowControlsInAllCells = false;
            this.DataGrid.ShowNumbers = true;
            this.DataGrid.Size = new System.Drawing.Size(331, 293);
            this.DataGrid.TabIndex = 6;
            this.DataGrid.TitleLabel = null;
            this.DataGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.DataGrid.UseProgramStyle = true;
            this.DataGrid.WindowKey = "";
            this.DataGrid.Word = "";
            // 
            // FrmAutoSaveGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 344);
            this.Controls.Add(this.DataGrid);
            this.Controls.Add(this.BtAccept);
            this.Controls.Add(this.BtClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FrmAutoSaveGrid";
            this.Text = "FrmAutoSaveGrid";
            this.FormLoaded += new System.EventHandler(this.Load_Click);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        private TenTec.Windows.iGridLib.iGCellStyle DataGridDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle DataGridDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle DataGridRowTextColCellStyle;
        public Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid DataGrid;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtAccept;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtClose;

        #endregion
    }
}
