/*
 * A grid form that saves rows to the MdTyp table keyed by ItemsNmbr and adds its single text
 * column when the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.SP.Marketing
{
	public class FrmMediaTypes : Dalratra.Forms.InheritsXtra.FrmAutoSaveGrid
	{
		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
		{
            if (disposing)
			{
                if (components != null)
				{
                    components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Initialization
		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.SuspendLayout();
			// 
			// DataGrid
			// 
			this.DataGrid.Header.Height = 19;
			this.DataGrid.MainField = "ItemsNmbr";
			this.DataGrid.SaveinTable = "MdTyp";
			this.DataGrid.RowHeader.BackColor = System.Drawing.SystemColors.Control;
			// 
			// FrmMediaTypes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(341, 344);
			this.MainField = "ItemsNmbr";
			this.Name = "FrmSignatues";
			this.SaveInTable = "MdTyp";
			this.Text = "FormTitle";
			this.Word = "FormTitle";
			this.FormWillBeLoad += new EventHandler(FrmOnLoad);
			this.Controls.SetChildIndex(this.DataGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		#region Constructors and Destructors
		public FrmMediaTypes()
		{
			InitializeComponent();
			this.CurrentGuide = "Me";
		}
		#endregion
		void FrmOnLoad(Object  c, EventArgs e)
		{
			// Runs on FormWillBeLoad, wired in InitializeComponent, so the LdName column with
			// caption key M_MdeTyp and width 230 is added at load time, not during construction.
			DataGrid.AddTextColumn("LdName", "M_MdeTyp", 230, true);
		}
	}
}
