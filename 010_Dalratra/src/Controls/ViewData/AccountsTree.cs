/*
 * Sets up a tree grid of accounts: layout code binds images, data source, ID and parent/child
 * fields, then the constructor sets the sort column and the function and query numbers.
 */
namespace Dalratra.Controls.ViewData
{
    public class AccountsTree : TreeGrid
    {
        public AccountsTree()
        {
            StringTable.StringTable.InitializeStrings(); RuntimeBootstrap.ModuleBootstrap.Initialize(); InitializeComponent();

            CardNameForPremations = StringTable.StringTable.GetString2(180560);
            SortColumn = StringTable.StringTable.GetString2(49420);


            FunNumber = 21;
            QryNumber = 1;
        }

        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(ScoreBoard2.Call(typeof(AccountsTree).TypeHandle, ScoreBoard2.GetTypeFromHandle));
            LayoutCall.Call(this, LayoutCall.BeginInit);
            LayoutCall.Call(this, LayoutCall.SuspendLayout);
            ImageListAssigner.Call(Img, (System.Windows.Forms.ImageListStreamer)RhoTwoStateHolder.GetRowValue(resources, StringTable.StringTable.GetString2(664086), RhoTwoStateHolder.GetObject), ImageListAssigner.ImageStream);
            CellWriter.Call(Img.Images, 0, StringTable.StringTable.GetString2(803750), CellWriter.SetKeyName);
            CellWriter.Call(Img.Images, 1, StringTable.StringTable.GetString2(803772), CellWriter.SetKeyName);
            SetImageMode(1);
            DataSource = StringTable.StringTable.GetString2(803808);

            GridLinesSetter.Call(SlotHolder39.Call(this, SlotHolder39.GridLines), TenTec.Windows.iGridLib.iGGridLinesMode.None, GridLinesSetter.Mode);
            SlotHolderBB.Call(ZipArchive.Call(this, ZipArchive.DefaultRow), 20, SlotHolderBB.Height);
            IDField = StringTable.StringTable.GetString2(6330);
            SetParentField(StringTable.StringTable.GetString2(803824));
            SetChildField(StringTable.StringTable.GetString2(803846));
            MainField = StringTable.StringTable.GetString2(180074);
            SetDisplayField(StringTable.StringTable.GetString2(12554));
            SetRootLevel(0);
            SetVisibleColumns(new string[] {

               StringTable.StringTable.GetString2(49420),
                StringTable.StringTable.GetString2(12598)});
            SlotHolderAC.Call(SocketOptions.Call(this, SocketOptions.KeepAlive), ColorResolver.Call(ColorResolver.Slot), SlotHolderAC.Slot06);
            LayoutCall.Call(this, LayoutCall.EndInit);
            SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);


        }


    }
}
