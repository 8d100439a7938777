/*
 * Edits a list of rows in a grid dialog, each row holding a job cluster, a job department, a
 * reason and an optional leave type. A caller passes a yDataTable to ShowMe, which keeps it in
 * AData and shows the form. Before load the grid columns are built, and once loaded the rows of
 * AData are written into the grid. On acceptance AData is cleared and refilled from the grid, so
 * ShowMe returns the edited rows; otherwise it returns AData as it was passed.
 */
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.HR.HRRelatedClasses
{
    public class RelatedLeavesAndEntrances : FormOKCancel
    {
        private System.ComponentModel.IContainer components = null;
        private TenTec.Windows.iGridLib.iGCellStyle iGridHeaderCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGridColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iGridHeader_Style;
        /// <summary>
        /// Table given to ShowMe; it is both the source that fills the grid and the target the
        /// accepted rows are written back to.
        /// </summary>
        private yDataTable AData;
        private XtrEnterDataGrid GridData;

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
            this.GridData = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGridHeaderCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGridColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridHeader_Style = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridData)).BeginInit();
            this.SuspendLayout();
            // 
            // GridData
            // 
            this.GridData.AfectRowSaveEvent = false;
            this.GridData.AllowAddRows = true;
            this.GridData.AllowDeleteRows = true;
            this.GridData.AllowUserToSortData = true;
            this.GridData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.GridData.AutoLoadData = true;
            this.GridData.AutoSaveData = true;
            this.GridData.BackColor = System.Drawing.SystemColors.Control;
            this.GridData.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.ControlBorder3D;
            this.GridData.ClearOnNew = true;
            this.GridData.CurrencyField = "";
            this.GridData.DefaultCol.CellStyle = this.iGridHeaderCellStyle1;
            this.GridData.DefaultCol.ColHdrStyle = this.iGridColHdrStyle1;
            this.GridData.DefaultRow.Height = 19;
            this.GridData.IsNeeded = true;
            this.GridData.Location = new System.Drawing.Point(7, 7);
            this.GridData.MainField = "";
            this.GridData.MinRowsCount = 25;
            this.GridData.Name = "GridData";
            this.GridData.NeedToSetChange = true;
            this.GridData.ReadOnly = false;
            this.GridData.RecordGuideField = "";
            this.GridData.RowTextCol.CellStyle = this.iGridHeader_Style;
            this.GridData.SaveinTable = "";
            this.GridData.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.GridData.ShowDeletingConfirmation = false;
            this.GridData.ShowNumbers = true;
            this.GridData.Size = new System.Drawing.Size(580, 323);
            this.GridData.StatusBarInfo = 3;
            this.GridData.UseProgramStyle = true;
            this.GridData.WindowKey = "";
            this.GridData.Word = "";
            // 
            // RelatedLeavesAndEntrances
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 376);
            this.Controls.Add(this.GridData);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.Text = "العطلات";
            this.Word = "العطلات";
            this.FormWillBeLoad += new System.EventHandler(this.RelatedLeavesAndEntrances_FormWillBeLoad);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.RefillHours_Oked);
            this.FormLoaded += new System.EventHandler(this.RelatedLeavesAndEntrances_Load);
            this.Controls.SetChildIndex(this.GridData, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridData)).EndInit();
            this.ResumeLayout(false);
        }

        public RelatedLeavesAndEntrances()
        {
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Rows with neither cluster nor department text are dropped, and the kept rows are packed
        /// from index 0. For example, if grid rows 0 and 2 are filled and row 1 is blank, they land
        /// in AData rows 0 and 1. A row holding only a reason or leave type is lost.
        /// </summary>
        private void RefillHours_Oked(object S, System.ComponentModel.CancelEventArgs e)
        {
            AData.Clear();
            int j = 0;
            for (int i = 0; i <= GridData.Rows.Count - 1; i++) {
                if (!Dalratra.Classes.Functions.NoText(GridData[GeneralTable.RelatedJobCluster, i]) || !Dalratra.Classes.Functions.NoText(GridData[GeneralTable.RelatedJobDepartment, i]))
                {
                    AData[j, GeneralTable.RelatedJobCluster] = GridData[GeneralTable.RelatedJobCluster, i];
                    AData[j, GeneralTable.RelatedJobDepartment] = GridData[GeneralTable.RelatedJobDepartment, i];
                    AData[j, GeneralTable.RelatedReason] = GridData[GeneralTable.RelatedReason, i];
                    AData[j, GeneralTable.RelatedLeaveType] = GridData[GeneralTable.RelatedLeaveType, i];
                    j++;
                }
            }
        }

        /// <summary>
        /// The returned table's contents depend on whether Accepted ran before the dialog closed.
        /// </summary>
        public yDataTable ShowMe(yDataTable OldValue)
        {
            AData = OldValue;
            ShowMeAsDialog();
            return AData;
        }

        /// <summary>
        /// The leave type column is added only when HRStaticsTools.FullAttendanceOptions is set,
        /// yet the load and accept handlers read and write that field for every row.
        /// </summary>
        private void RelatedLeavesAndEntrances_FormWillBeLoad(object sender, System.EventArgs e)
        {
            XtrGridTools.AddTime(GridData, GeneralTable.RelatedJobCluster, LanguageData.JobCluster, 100, true,
                DatabaseProperties.TimeFormat);

            XtrGridTools.AddTime(GridData, GeneralTable.RelatedJobDepartment, LanguageData.JobDepartment, 100, false,
                DatabaseProperties.TimeFormat);

            GridData.AddTextColumn(GeneralTable.RelatedReason);
            if (HRStaticsTools.FullAttendanceOptions)
            {
                GridData.AddSearchColumn(GeneralTable.RelatedLeaveType, LanguageData.LeaveType, false,
                    ICardType.HRVacation);
            }
        }

        private void RelatedLeavesAndEntrances_Load(object sender, System.EventArgs e)
        {
            GridData.NewRecord();
            // The grid is grown so every stored row has a target row; for example, a grid of 25
            // rows and a table of 30 rows becomes 30 grid rows, which are then renumbered.
            if (AData.Rows.Count > GridData.Rows.Count)
            {
                GridData.Rows.Count = AData.Rows.Count;
                GridData.SetRowsNumbers();
            }
            if (AData.Rows.Count > 0)
            {
                for (int i = 0; i <= AData.Rows.Count - 1; i++)
                {
                    GridData[GeneralTable.RelatedJobCluster, i] = AData[i, GeneralTable.RelatedJobCluster];
                    GridData[GeneralTable.RelatedJobDepartment, i] = AData[i, GeneralTable.RelatedJobDepartment];
                    GridData[GeneralTable.RelatedReason, i] = AData[i, GeneralTable.RelatedReason];
                    GridData[GeneralTable.RelatedLeaveType, i] = AData[i, GeneralTable.RelatedLeaveType];
                }
            }
        }
    }
}
