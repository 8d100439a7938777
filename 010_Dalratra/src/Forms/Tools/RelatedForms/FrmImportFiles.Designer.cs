using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.Explorer;
using System.Windows.Forms;
using System.Drawing;
using System;
using Dalratra.Controls.DalratraControls.XtrRibbon;
namespace Dalratra.Forms.Tools.RelatedForms
{
    partial class FrmImportFiles
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        void InitializeComponent()
        {
            this.btImport = new XtrButton();
            this.btCancel = new XtrButton();
            this.lstFiles = new StyledCheckBoxes();
            this.btNew = new XtrButton();
            this.btDelete = new XtrButton();
            this.btRefresh = new XtrButton();
            this.Errp.BeginInit();
            this.SuspendLayout();
            // 
            // btImport
            // 
            this.btImport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btImport.DialogResult = DialogResult.None;
            this.btImport.Image = Dalratra.Classes.ProgramResource.BtImportStart;
            this.btImport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btImport.Location = new Point( 315, 264 );
            this.btImport.MyCommand = FormCommand.None;
            this.btImport.Name = "btImport";
            this.btImport.Size = new Size( 139, 30 );
            this.btImport.TabIndex = 12;
            this.btImport.Text = "";
            this.btImport.Word = "";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Image = Dalratra.Classes.ProgramResource.BtCancel;
            this.btCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btCancel.Location = new Point( 167, 264 );
            this.btCancel.MyCommand = FormCommand.CloseForm;
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size( 139, 30 );
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "";
            this.btCancel.Word = "";
            // 
            // lstFiles
            // 
            this.lstFiles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.lstFiles.CheckBoxes = true;
            this.lstFiles.DefaultValue = new string[0];
            this.lstFiles.HeaderStyle = ColumnHeaderStyle.None;
            this.lstFiles.Location = new Point( 154, 6 );
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.OrderByText = true;
            this.lstFiles.SaveInField = "";
            this.lstFiles.Size = new Size( 303, 250 );
            this.lstFiles.TabIndex = 14;
            this.lstFiles.UseCompatibleStateImageBehavior = false;
            this.lstFiles.Value = "";
            this.lstFiles.ValueType = IValueType.String;
            this.lstFiles.View = View.Details;
            // 
            // btNew
            // 
            this.btNew.Image = Dalratra.Classes.ProgramResource.BtNew;
            this.btNew.ImageAlign = ContentAlignment.MiddleLeft;
            this.btNew.Location = new Point( 9, 9 );
            this.btNew.MyCommand = FormCommand.None;
            this.btNew.Name = "btNew";
            this.btNew.Size = new Size( 132, 52 );
            this.btNew.TabIndex = 15;
            this.btNew.Text = "btNew";
            this.btNew.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btNew.Word = "btNew";
            this.btNew.Click += new EventHandler( this.btNew_Click );
            // 
            // btDelete
            // 
            this.btDelete.Image = Dalratra.Classes.ProgramResource.DeleteS;
            this.btDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btDelete.Location = new Point( 9, 71 );
            this.btDelete.MyCommand = FormCommand.None;
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new Size( 132, 52 );
            this.btDelete.TabIndex = 16;
            this.btDelete.Text = "btDelete";
            this.btDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btDelete.Visible = false;
            this.btDelete.Word = "btDelete";
            // 
            // btRefresh
            // 
            this.btRefresh.Image = Dalratra.Classes.ProgramResource.SaveAndReLoadS;
            this.btRefresh.ImageAlign = ContentAlignment.MiddleLeft;
            this.btRefresh.Location = new Point( 9, 133 );
            this.btRefresh.MyCommand = FormCommand.None;
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new Size( 132, 52 );
            this.btRefresh.TabIndex = 17;
            this.btRefresh.Text = "btRefresh";
            this.btRefresh.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btRefresh.Visible = false;
            this.btRefresh.Word = "btRefresh";
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 303);
            this.Controls.Add( this.btDelete );
            this.Controls.Add( this.btRefresh );
            this.Controls.Add( this.btNew );
            this.Controls.Add( this.lstFiles );
            this.Controls.Add( this.btImport );
            this.Controls.Add( this.btCancel );
            this.Name = "FrmUpdate";
            this.Text = "FrmUpdate";
            this.Word = "FrmUpdate";
            this.FormLoaded += new EventHandler( this.Frm_Load );
            this.Errp.EndInit();
            this.ResumeLayout( false );
        }
        #endregion
        private XtrButton btImport;
        private XtrButton btCancel;
        private StyledCheckBoxes lstFiles;
        private XtrButton btNew;
        private XtrButton btDelete;
        private XtrButton btRefresh;
    }
}
