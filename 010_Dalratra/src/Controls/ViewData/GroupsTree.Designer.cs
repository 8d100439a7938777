using System.Resources;

namespace Dalratra.Controls.ViewData
{
    public class GroupsTree : TreeGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string FilterField { get; set; }
        public string ImgField { get; set; }
        public string TreeField { get; set; }
        public int ViewStyle { get; set; }

        public GroupsTree()
        {
            InitializeComponent();

            CardNameForPremations = "GroupsTree";
            SortColumn = "UCode";
            FunNumber = 22;
            QryNumber = 9;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsTree));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // Img
            // 
            this.Img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Img.ImageStream")));
            this.Img.Images.SetKeyName(0, "MenuBmpImg.bmp");
            this.ViewStyle = 1;
            this.DataSource = "GroupHeaderFile";
            this.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.None;
            this.DefaultRow.Height = 20;
            this.IDField = "UCode";
            this.ImgField = "MenuBmpImg.bmp";
            this.FilterField = "";
            this.MainField = "MName";
            this.TreeField = "GroupLevel";
            this.Cols.Count = 0;
            this.SortingColumns = new string[] {
        "UCode",
        "MonitorResult"};
            this.Header.BackColor = System.Drawing.Color.WhiteSmoke;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
