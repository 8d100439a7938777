/*
 * Lays out a two-pane form: a tree view fills the left panel of a split container, five buttons
 * stack in the right panel, and a separate bottom-right button carries the CloseForm command.
 * Layout is suspended while properties are set and resumed once at the end, and Dispose releases
 * the components container.
 */
namespace Dalratra.Forms.Tools.Tamplates
{
    partial class FrmReportsTemplates
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not on the finalizer
            // path.
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.obdavoSplitContainer1 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.styledTreeView_Templates = new Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView();
            this.btn_addCategory = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btn_addTemplate = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btn_TemplateReport = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btn_Printing = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btn_Content = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.xtrButton6 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.obdavoSplitContainer1.Panel1.SuspendLayout();
            this.obdavoSplitContainer1.Panel2.SuspendLayout();
            this.obdavoSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // obdavoSplitContainer1
            // 
            this.obdavoSplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoSplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.obdavoSplitContainer1.Location = new System.Drawing.Point(2, 2);
            this.obdavoSplitContainer1.Name = "5028";
            // 
            // obdavoSplitContainer1.Panel1
            // 
            this.obdavoSplitContainer1.Panel1.Controls.Add(this.styledTreeView_Templates);
            this.obdavoSplitContainer1.Panel1Word = "2281";
            // 
            // obdavoSplitContainer1.Panel2
            // 
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.btn_addCategory);
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.btn_addTemplate);
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.btn_TemplateReport);
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.btn_Printing);
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.btn_Content);
            this.obdavoSplitContainer1.Panel2Word = "en-us";
            this.obdavoSplitContainer1.Size = new System.Drawing.Size(562, 297);
            this.obdavoSplitContainer1.SplitterDistance = 315;
            this.obdavoSplitContainer1.TabIndex = 3;
            // 
            // styledTreeView_Templates
            // 
            this.styledTreeView_Templates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styledTreeView_Templates.ImageIndex = 0;
            this.styledTreeView_Templates.Location = new System.Drawing.Point(0, 0);
            this.styledTreeView_Templates.Name = "3486";
            this.styledTreeView_Templates.SelectedImageIndex = 0;
            this.styledTreeView_Templates.Size = new System.Drawing.Size(315, 297);
            this.styledTreeView_Templates.TabIndex = 0;
            // 
            // btn_addCategory
            // 
            this.btn_addCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_addCategory.ButtonId = "805694";
            this.btn_addCategory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_addCategory.Location = new System.Drawing.Point(11, 68);
            this.btn_addCategory.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btn_addCategory.Name = "2452";
            this.btn_addCategory.Size = new System.Drawing.Size(222, 47);
            this.btn_addCategory.TabIndex = 4;
            this.btn_addCategory.Text = "935401";
            this.btn_addCategory.Word = "935401";
            // 
            // btn_addTemplate
            // 
            this.btn_addTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_addTemplate.ButtonId = "805770";
            this.btn_addTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_addTemplate.Location = new System.Drawing.Point(11, 239);
            this.btn_addTemplate.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btn_addTemplate.Name = "2528";
            this.btn_addTemplate.OnHoverButtonImage = false;
            this.btn_addTemplate.Size = new System.Drawing.Size(222, 47);
            this.btn_addTemplate.TabIndex = 3;
            this.btn_addTemplate.Text = "935362";
            this.btn_addTemplate.Word = "935362";
            // 
            // btn_TemplateReport
            // 
            this.btn_TemplateReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_TemplateReport.ButtonId = "805846";
            this.btn_TemplateReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_TemplateReport.Location = new System.Drawing.Point(11, 182);
            this.btn_TemplateReport.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btn_TemplateReport.Name = "2398";
            this.btn_TemplateReport.OnHoverButtonImage = false;
            this.btn_TemplateReport.Size = new System.Drawing.Size(222, 47);
            this.btn_TemplateReport.TabIndex = 2;
            this.btn_TemplateReport.Text = "111424";
            this.btn_TemplateReport.Word = "111424";
            // 
            // btn_Printing
            // 
            this.btn_Printing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Printing.ButtonId = "805922";
            this.btn_Printing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Printing.Location = new System.Drawing.Point(11, 125);
            this.btn_Printing.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btn_Printing.Name = "2306";
            this.btn_Printing.OnHoverButtonImage = false;
            this.btn_Printing.Size = new System.Drawing.Size(222, 47);
            this.btn_Printing.TabIndex = 1;
            this.btn_Printing.Text = "687798";
            this.btn_Printing.Word = "687798";
            // 
            // btn_Content
            // 
            this.btn_Content.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Content.ButtonId = "805998";
            this.btn_Content.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Content.Location = new System.Drawing.Point(11, 11);
            this.btn_Content.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btn_Content.Name = "2214";
            this.btn_Content.Size = new System.Drawing.Size(222, 47);
            this.btn_Content.TabIndex = 0;
            this.btn_Content.Text = "174510";
            this.btn_Content.Word = "174510";
            // 
            // xtrButton6
            // 
            this.xtrButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrButton6.ButtonId = "806074";
            this.xtrButton6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xtrButton6.Location = new System.Drawing.Point(357, 307);
            this.xtrButton6.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.xtrButton6.Name = "927270";
            this.xtrButton6.Size = new System.Drawing.Size(200, 47);
            this.xtrButton6.TabIndex = 3;
            this.xtrButton6.Text = "1214";
            this.xtrButton6.Word = "1214";
            // 
            // FrmReportsTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 362);
            this.Controls.Add(this.obdavoSplitContainer1);
            this.Controls.Add(this.xtrButton6);
            this.Font = new System.Drawing.Font(Dalratra.Lang.eTables.BackLocalizedText.Instance.Get(1132), 8.5F);
            this.Name = "en-eg";
            this.Text = "en-gb";
            this.Word = "en-gb";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.obdavoSplitContainer1.Panel1.ResumeLayout(false);
            this.obdavoSplitContainer1.Panel2.ResumeLayout(false);
            this.obdavoSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Dalratra.Controls.VSControls.ObdavoSplitContainer obdavoSplitContainer1;
        private Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView styledTreeView_Templates;
        private Controls.DalratraControls.XtrRibbon.XtrButton btn_addCategory;
        private Controls.DalratraControls.XtrRibbon.XtrButton btn_TemplateReport;
        private Controls.DalratraControls.XtrRibbon.XtrButton btn_Printing;
        private Controls.DalratraControls.XtrRibbon.XtrButton btn_Content;
        private Controls.DalratraControls.XtrRibbon.XtrButton btn_addTemplate;
        /// <summary>
        /// The only button with a command set; at y=307 it sits below the split container, which
        /// ends at y=299.
        /// </summary>
        private Controls.DalratraControls.XtrRibbon.XtrButton xtrButton6;
    }
}
