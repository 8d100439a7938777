using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Classes;

namespace Dalratra.Forms.InheritsDalratra
{
	public partial class FrmFileDownloader
	{
		private IContainer components = null;

		//*****************************************
		private void InitializeComponent()
		{
			this.button1 = new Controls.DalratraControls.XtrRibbon.XtrButton();
			this.progressBar1 = new Elegant.Ui.ProgressBar();
			this.label1 = new Elegant.Ui.Label();
			this.Errp.SuspendLayout();
			this.SuspendLayout();
			//
			// button1
			//
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(300, 82);
			this.button1.MyCommand = FormCommand.CloseForm;
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(109, 30);
			this.button1.TabIndex = 1;
			this.button1.Text = "إلغاء العملية";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Word = "إلغاء العملية";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// progressBar1
			//
			this.progressBar1.Location = new System.Drawing.Point(10, 40);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(399, 35);
			this.progressBar1.TabIndex = 2;
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(399, 26);
			this.label1.TabIndex = 3;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// FrmFileDownloader
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(418, 118);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("Times New Roman", 8.5F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "تحميل الملف";
			this.TopMost = true;
			this.Word = "تحميل الملف";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFileDownloader_FormClosing);
			this.FormLoaded += new System.EventHandler(this.OnFormLoaded);
			this.Errp.ResumeLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private Controls.DalratraControls.XtrRibbon.XtrButton button1;
		private Elegant.Ui.ProgressBar progressBar1;
		private Elegant.Ui.Label label1;
	}
}
