using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


namespace Dalratra.Controls.ViewDataXtr
{
    public class ReportViewXtr: Control
    {
        public event KeyEventHandler KeyDown;
        public XtrReportGrid CurrentGrid { get; private set; }
        public CalcCol RecalcThis { get { return (Dalratra.Classes.ProgramProperties.ProgramLoaded) ? RecalcGrid.RecalcCol : default(CalcCol); }  set { if (Dalratra.Classes.ProgramProperties.ProgramLoaded) RecalcGrid.RecalcCol = value; } }

        public ReportViewXtr()
        {
            InitializeComponent();
            AutoPrepareGroups = false;
        }

        private Dalratra.Controls.XtraControls.XtrGrid.xGrid TopGrid;
        private XtrReportGrid RecalcGrid;
        private Dalratra.Controls.XtraControls.XtrGrid.xGrid RowGrid;
        private SplitContainer PrSplit;
        public bool AutoPrepareGroups;
        public Control PutSumIn;
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PrSplit = new System.Windows.Forms.SplitContainer();
            this.RecalcGrid = new Dalratra.Controls.ViewDataXtr.XtrReportGrid();
            this.TopGrid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.RowGrid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.PrSplit.Panel1.SuspendLayout();
            this.PrSplit.Panel2.SuspendLayout();
            this.PrSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RecalcGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RowGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // PrSplit
            // 
            this.PrSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PrSplit.IsSplitterFixed = true;
            this.PrSplit.Location = new System.Drawing.Point(0, 0);
            this.PrSplit.Name = "kryptonSplitContainer1";
            this.PrSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // PrSplit.Panel1
            // 
            this.PrSplit.Panel1.Controls.Add(this.RecalcGrid);
            this.PrSplit.Panel1.Controls.Add(this.TopGrid);
            // 
            // PrSplit.Panel2
            // 
            this.PrSplit.Panel2.Controls.Add(this.RowGrid);
            this.PrSplit.Size = new System.Drawing.Size(100, 100);
            this.PrSplit.SplitterDistance = 60;
            this.PrSplit.TabIndex = 0;
            // 
            // RecalcGrid
            // 
            this.RecalcGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RecalcGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RecalcGrid.Header.Height = 19;
            this.RecalcGrid.Location = new System.Drawing.Point(0, 56);
            this.RecalcGrid.Name = "RecalcGrid";
            this.RecalcGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.RecalcGrid.Size = new System.Drawing.Size(480, 289);
            this.RecalcGrid.TabIndex = 1;
            this.RecalcGrid.TreeCol = null;
            this.RecalcGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.RecalcGrid.UseProgramStyle = true;
            this.RecalcGrid.RowHeader.Width = 15;
            this.RecalcGrid.RecalcCol1 = true;
            this.RecalcGrid.DefaultRow.Height = 22;
            // 
            // TopGrid
            // 
            this.TopGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.TopGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TopGrid.Header.Height = 50;
            this.TopGrid.Header.Visible = false;
            this.TopGrid.Location = new System.Drawing.Point(0, 0);
            this.TopGrid.Name = "RowGrid";
            this.TopGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.TopGrid.Size = new System.Drawing.Size(480, 56);
            this.TopGrid.TabIndex = 0;
            this.TopGrid.TreeCol = null;
            this.TopGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.TopGrid.UseProgramStyle = true;
            this.TopGrid.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.None;
            this.TopGrid.RowHeader.Visible = false;
            this.TopGrid.RowMode = true;
            // 
            // RowGrid
            // 
            this.RowGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.RowGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RowGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RowGrid.Header.Visible = true;
            this.RowGrid.Location = new System.Drawing.Point(0, 0);
            this.RowGrid.Name = "RowGrid";
            this.RowGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.RowGrid.Size = new System.Drawing.Size(480, 75);
            this.RowGrid.TabIndex = 1;
            this.RowGrid.TreeCol = null;
            this.RowGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.RowGrid.UseProgramStyle = true;
            this.RowGrid.RowHeader.Visible = false;
            this.RowGrid.RowMode = true;
            // 
            // ReportViewXtr
            // 
            this.Controls.Add(this.PrSplit);
            this.Name = "ReportViewXtr";
            this.Size = new System.Drawing.Size(100, 100);
            this.PrSplit.Panel1.ResumeLayout(false);
            this.PrSplit.Panel2.ResumeLayout(false);
            this.PrSplit.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.RecalcGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RowGrid)).EndInit();
            this.ResumeLayout(false);

        }

        public void PrepareMe()
        {
            this.TopGrid.BackColor = RowGrid.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            TopGrid.GotFocus += OnGridGotFocus;
            RowGrid.GotFocus += OnGridGotFocus;
            RecalcGrid.GotFocus += OnGridGotFocus;
            RecalcGrid.AfterAutoGroupRowCreated += OnAutoGroupRowCreated;
            TopGrid.PrepareMe();
            RecalcGrid.PrepareMe();
            RowGrid.PrepareMe();
            TopGrid.KeyDown += OnGridKeyDown;
            RecalcGrid.KeyDown += OnGridKeyDown;
            RowGrid.KeyDown += OnGridKeyDown;
        }

        private void OnGridKeyDown(object c, KeyEventArgs e) { if (KeyDown != null) KeyDown(c, e); }
        private void OnGridGotFocus(object c, EventArgs e) { if (c is XtrReportGrid) CurrentGrid = (XtrReportGrid)c; }
        private void OnAutoGroupRowCreated(object c, TenTec.Windows.iGridLib.iGAfterAutoGroupRowCreatedEventArgs e)	
        {
            if (!AutoPrepareGroups) return;
            RecalcGrid.Rows[e.AutoGroupRowIndex].Height = 22;
            if (RecalcGrid.Rows[e.AutoGroupRowIndex].Level == 0) RecalcGrid.Rows[e.AutoGroupRowIndex].BackColor = Color.Gainsboro;
            if (RecalcGrid.Rows[e.AutoGroupRowIndex].Level == 1) RecalcGrid.Rows[e.AutoGroupRowIndex].BackColor = SystemColors.Control;
        }

        public void Group()
        {
            RecalcGrid.Group();
            if (AutoPrepareGroups) ResetGrps();
        }

        public void ResetGrps()
        {
            foreach(TenTec.Windows.iGridLib.iGCellStyle cs in RecalcGrid.GroupRowLevelStyles)
            {
                cs.BackColor = RecalcGrid.BackColor;
                cs.CustomDrawFlags = TenTec.Windows.iGridLib.iGCustomDrawFlags.Foreground;
                cs.ContentAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            }
             
        }

        public TenTec.Windows.iGridLib.iGCol AddCol(string CKey, string Txt, int Wd) { return AddCol(CKey, Txt, Wd, ""); }
        public TenTec.Windows.iGridLib.iGCol AddCol(string CKey, string Txt, int Wd, string Frmt) { return AddCol(CKey, Txt, Wd, TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, Frmt ); }
        public TenTec.Windows.iGridLib.iGCol AddCol(string CKey, string Txt, int Wd, TenTec.Windows.iGridLib.iGContentAlignment ClAl, string Frmt )
        { TenTec.Windows.iGridLib.iGCol c = RecalcGrid.AddColumn(CKey, Txt, Wd, Frmt); c.CellStyle.ContentAlignment = ClAl; return c; }
        public Dalratra.Controls.XtraControls.XtrPopup.XtrPopupItem AddMenu(string BName, string BText) { return RecalcGrid.AddMenuItem(BName, BText); }
    }
}
