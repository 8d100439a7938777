/*
 * A TreeGrid preset that sets query numbers and sorting by MainNo, then configures its images,
 * data source, key fields and column ordering.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Dalratra {
	namespace Controls {
		namespace ViewData {
			public class ProjectsTree : TreeGrid {
				public ProjectsTree() {
					InitializeComponent();

					FunNumber = 25;
					SortColumn = "MainNo";
					QryNumber = 28;
					CardNameForPremations = "پیش شماره پروژه جدید";
				}

				private void InitializeComponent() {
					System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsTree));
					((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
					this.SuspendLayout();
					this.Img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(global::StringTable.StringTable.GetString2(664086))));
					this.Img.Images.SetKeyName(0, global::StringTable.StringTable.GetString2(803750));
					this.SetImageIndex(1);
					this.DataSource = global::StringTable.StringTable.GetString2(180302);
					this.GridLines.Mode = TenTec.Windows.iGridLib.iGGridLinesMode.None;
					this.DefaultRow.Height = 20;
					this.IDField = global::StringTable.StringTable.GetString2(6330);
					this.SetParentField(global::StringTable.StringTable.GetString2(803824));
					this.SetTextField(global::StringTable.StringTable.GetString2(4344498));
					this.MainField = global::StringTable.StringTable.GetString2(182932);
					this.SetCodeField(global::StringTable.StringTable.GetString2(183012));
					this.SetRootValue(0);
					this.SetOrderColumns(new string[] { "MainNo", global::StringTable.StringTable.GetString2(182958) });
					this.TreeLines.Color = System.Drawing.SystemColors.WindowText;
					((System.ComponentModel.ISupportInitialize)(this)).EndInit();
					this.ResumeLayout(false);
				}
			}
		}
	}
}
