using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Elegant.Ui;
using Dalratra.Controls.DalratraControls;
namespace Dalratra.Controls.XtraControls.XtrGrid
{
    public partial class B1xGrid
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_color4 = new Dalratra.Controls.DalratraControls.DropDownColorSelector();
            this.button4 = new Dalratra.Controls.DalratraControls.DropDownColorSelector();
            this.butn_BtnClick = new Elegant.Ui.Button();
            this.SuspendLayout();
            // 
            // btn_color4
            // 
            this.btn_color4.Location = new System.Drawing.Point(2, 1);

            this.btn_color4.Size = new System.Drawing.Size(70, 24);
            this.btn_color4.TabIndex = 0;
            this.btn_color4.Text = "xColorSelector1";
            this.btn_color4.Value = System.Drawing.Color.Empty;
            // 
            // button4
            // 

            this.button4.Location = new System.Drawing.Point(61, 1);

            this.button4.Size = new System.Drawing.Size(70, 24);
            this.button4.TabIndex = 1;
            this.button4.Value = System.Drawing.Color.Empty;
            // 
            // butn_BtnClick
            // 

            this.butn_BtnClick.Location = new System.Drawing.Point(120, 1);

            this.butn_BtnClick.Size = new System.Drawing.Size(103, 24);
            this.butn_BtnClick.TabIndex = 2;
            this.butn_BtnClick.Text = "xButton3";
            // 
            // B1xGrid
            // 
            this.Controls.Add(this.butn_BtnClick);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btn_color4);

            this.Name = "B1xGrid";
            this.Size = new System.Drawing.Size(225, 28);
            this.ResumeLayout(false);

        }


        #endregion

        private DropDownColorSelector btn_color4;
        private DropDownColorSelector button4;
        private Elegant.Ui.Button butn_BtnClick;

    }
}
