using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Dalratra.Forms.DataEntry.SP.Education
{
	public partial class MethodsGuide
	{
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
			((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(672, 469);
			MinimumSize = new System.Drawing.Size(600, 450);
			Name = "MethodsGuide";
			Text = "دليل الطرق للتدخل الصحي";
			Word = "دليل الطرق للتدخل الصحي";
			FormWillBeLoad += new System.EventHandler(Xtr_FormWillBeLoad);
			NewCodeNeeded += new IntAndStringEventHandler(xtrDataTree1_NewCodeNeeded);
			FormLoaded += new System.EventHandler(MethodsGuide_FormLoaded);
			((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
			ResumeLayout(false);
		}
	}
}
