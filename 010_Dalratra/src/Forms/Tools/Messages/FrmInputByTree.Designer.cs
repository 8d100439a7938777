namespace Dalratra.Forms.Tools.Messages
{
    partial class FrmInputByTree
    {
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.ViewData.CompleteTree VD_Provider;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtProvider;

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
            this.components = new System.ComponentModel.Container();
            this.VD_Provider = new Dalratra.Controls.ViewData.CompleteTree();
            this.TxtProvider = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // VD_Provider
            // 
            this.VD_Provider.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VD_Provider.AutoCheck = true;
            this.VD_Provider.AutoFillData = true;
            this.VD_Provider.CardGuide = "P_Codigo";
            this.VD_Provider.CheckBoxes = true;
            this.VD_Provider.DefaultChecked = false;
            this.VD_Provider.FullAutoLoad = false;
            this.VD_Provider.GrupBy = "";
            this.VD_Provider.ImageIndex = 0;
            this.VD_Provider.Location = new System.Drawing.Point(8, 8);
            this.VD_Provider.MainField = "Codigo";
            this.VD_Provider.Name = "VD_Provider";
            this.VD_Provider.OrderColumn = "Nombre";
            this.VD_Provider.SaveCardField = "Tarjeta";
            this.VD_Provider.SaveInTable = "ArbolGuardado";
            this.VD_Provider.SaveMainField = "Padre";
            this.VD_Provider.SaveMainGroupField = "";
            this.VD_Provider.SelectedImageIndex = 0;
            this.VD_Provider.Size = new System.Drawing.Size(400, 282);
            this.VD_Provider.SlaveCardGuide = "";
            this.VD_Provider.SlaveMainField = "";
            this.VD_Provider.SlaveSaveCardField = "";
            this.VD_Provider.SlaveSaveInTable = "";
            this.VD_Provider.SlaveSaveMainField = "";
            this.VD_Provider.Slavetable = "";
            this.VD_Provider.SlaveTextField1 = "";
            this.VD_Provider.SlaveTextField2 = "";
            this.VD_Provider.TabIndex = 3;
            this.VD_Provider.TableName = "Arbol";
            this.VD_Provider.TextField1 = "Nombre";
            this.VD_Provider.TextField2 = "Descripcion";
            this.VD_Provider.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.VD_Provider_NodeMouseClick);
            this.VD_Provider.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.VD_Provider_AfterSelect);
            // 
            // TxtProvider
            // 
            this.TxtProvider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtProvider.CharsList = "";
            this.TxtProvider.ClearOnNew = true;
            this.TxtProvider.HelpText = "Text to find";
            this.TxtProvider.IsNeeded = false;
            this.TxtProvider.IsUnique = false;
            this.TxtProvider.LabelName = "lblSearch";
            this.TxtProvider.LabelText = "Search";
            this.TxtProvider.Location = new System.Drawing.Point(8, 296);
            this.TxtProvider.MaxLength = 256;
            this.TxtProvider.Name = "TxtProvider";
            this.TxtProvider.RelatedLabel = null;
            this.TxtProvider.ReserveWord = "";
            this.TxtProvider.SaveInField = "";
            this.TxtProvider.Size = new System.Drawing.Size(400, 21);
            this.TxtProvider.TabIndex = 4;
            this.TxtProvider.TextWidth = 295;
            this.TxtProvider.ValueEquation = "";
            this.TxtProvider.Word = "Search";
            // 
            // FrmInputByTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 363);
            this.Controls.Add(this.TxtProvider);
            this.Controls.Add(this.VD_Provider);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FrmInputByTree";
            this.Text = "Search";
            this.Word = "Search";
            this.Load += new System.EventHandler(this.FrmInputByTree_Load);
            this.Controls.SetChildIndex(this.VD_Provider, 0);
            this.Controls.SetChildIndex(this.TxtProvider, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
