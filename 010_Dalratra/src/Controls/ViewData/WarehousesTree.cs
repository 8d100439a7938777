/*
 * Follows the same setup order as AgentsGroupsTree, with its own data source, name and code column
 * titles, main field and a two-key header sort.
 */
using System.ComponentModel;
using System.Drawing;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;

namespace Dalratra.Controls.ViewData
{
    /// <summary>
    /// عرض شجيرة بنود المستودعات في شكل شجيرة
    /// </summary>
    public class WarehousesTree : TreeGrid
    {
        #region الدوال الإنشائية

        /// <summary>
        /// عرض شجيرة بنود المستودعات في شكل شجيرة. تعتبر هذه الدالة هي المنشئ الافتراضي للفئة.
        /// </summary>
        public WarehousesTree()
        {
            // Runs before InitializeComponent, whose titles and fields are all looked up through
            // GetString2.
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Initialize();

            InitializeComponent();

            #region تحديد القيم الإفتراضية
            CardNameForPremations = StringTable.StringTable.GetString2(183398);

            // Matches the first of the two keys given to Header_Sort.
            SortColumn = StringTable.StringTable.GetString2(49420);
            FunNumber = 0x17;
            QryNumber = 0x27;
            #endregion
        }

        #endregion
        #region تصميم عناصر النموذج


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsTree));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.Img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.StringTable.GetString2(664086))));
            this.Img.Images.SetKeyName(0, StringTable.StringTable.GetString2(803750));
            SetViewMode(1);
            this.DataSource = StringTable.StringTable.GetString2(183334);
            this.GridLines.Mode = iGGridLinesMode.None;
            this.DefaultRow.Height = 20;
            #region الأعمدة

            this.IDField = (StringTable.StringTable.GetString2(6330));

            //-------------------
            // رمز المادة             
            SetItemCodeTitle(StringTable.StringTable.GetString2(803824));
           
            //-------------------
            // اسم المادة 
            SetNameTitle(StringTable.StringTable.GetString2(934256));

            this.MainField = (StringTable.StringTable.GetString2(183210));
            

            //-------------------
            // الرمز               
            SetCodeTitle(StringTable.StringTable.GetString2(183302));

            

            Columns_Width(0);

            
            this.Header_Sort(new string[] { StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(183240) });
            #endregion

            this.Header.BackColor = System.Drawing.SystemColors.Control;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
