/*
 * Sets up a TreeGrid for one data source: the constructor initializes strings and the runtime
 * module, builds the grid in InitializeComponent, then assigns CardNameForPremations, SortColumn,
 * FunNumber and QryNumber.
 */
using System.ComponentModel;
using System.Drawing;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;

namespace Dalratra.Controls.ViewData
{
    /// <summary>
    /// عرض شجيرة اسماء مجموعات العملاء والموردين
    /// </summary>
    public class AgentsGroupsTree : TreeGrid
    {
        #region الدوال الإنشائية

        /// <summary>
        /// عرض شجيرة مجموعات العملاء والموردين. تعتبر هذه الدالة هي المنشئ الافتراضي للفئة.
        /// </summary>
        public AgentsGroupsTree()
        {
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Initialize();

            InitializeComponent();

            #region تحديد القيم الإفتراضية
            CardNameForPremations = StringTable.StringTable.GetString2(111298);

            // Uses the same string key that InitializeComponent passes to Header_Sort.
            SortColumn = StringTable.StringTable.GetString2(45230);
            FunNumber = 0x2d;
            QryNumber = 90;
            #endregion
        }

        #endregion
        #region تصميم عناصر النموذج


        /// <summary>
        /// Property changes sit between BeginInit/SuspendLayout and EndInit/ResumeLayout(false), so
        /// the grid applies them as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsTree));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.Img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.StringTable.GetString2(664086))));
            this.Img.Images.SetKeyName(0, StringTable.StringTable.GetString2(803750));
            SetViewMode(1);
            this.DataSource = StringTable.StringTable.GetString2(183422);
            this.GridLines.Mode = iGGridLinesMode.None;
            this.DefaultRow.Height = 20;


            #region الأعمدة

            this.IDField = (StringTable.StringTable.GetString2(6330));

            //-------------------
            SetItemCodeTitle(StringTable.StringTable.GetString2(803824));

            //-------------------
            SetNameTitle(StringTable.StringTable.GetString2(934284));

            this.MainField = (StringTable.StringTable.GetString2(13880));

            //-------------------
            // الرمز               
            SetCodeTitle(StringTable.StringTable.GetString2(147056));

            

            Columns_Width(0);

            
            this.Header_Sort(new string[] { StringTable.StringTable.GetString2(45230) });
            #endregion

            this.Header.BackColor = System.Drawing.SystemColors.Control;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
