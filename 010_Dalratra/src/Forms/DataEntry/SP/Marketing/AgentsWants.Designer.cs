using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Forms.InheritsXtra;
namespace Dalratra.Forms.DataEntry.SP.Marketing
{
	public class AgentsWants : FrmAutoSaveGrid
	{
		private IContainer components;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				QuoteHolder.Apply(components, QuoteHolder.Dispose);
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			QuoteHolder.Apply(DataGrid, QuoteHolder.BeginInit);
			QuoteHolder.Apply(Errp, QuoteHolder.BeginInit);
			QuoteHolder.Apply(this, QuoteHolder.SuspendLayout);
			SlotHolderBB.Apply(ZipArchive.Apply(DataGrid, ZipArchive.DefaultRow), 19, SlotHolderBB.Height);
			DataGrid.MainField = StringTable.StringTable.GetString2(279892);
			DataGrid.SaveinTable = StringTable.StringTable.GetString2(249468);
			SlotHolderAC.Apply(SocketOptions.Apply(DataGrid, SocketOptions.NoDelay), ColorResolver.Apply(ColorResolver.Primary), SlotHolderAC.Slot06);
			StateHolder41.Apply(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.AutoScaleDimensions);
			TaxGroups.Apply(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleMode);
			TemplateEngine.Apply(this, new System.Drawing.Size(341, 344), TemplateEngine.ClientSize);
			MainField = StringTable.StringTable.GetString2(279892);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(994980), CommandHolder.Name);
			SaveInTable = StringTable.StringTable.GetString2(249468);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(995006), CommandHolder.Text);
			Word = StringTable.StringTable.GetString2(995006);
			this.FormWillBeLoad += new System.EventHandler(FormWillBeLoad_Load);
			ProductReview.Apply(this.Controls, DataGrid, 0, ProductReview.SetChildIndex);
			QuoteHolder.Apply(DataGrid, QuoteHolder.EndInit);
			QuoteHolder.Apply(Errp, QuoteHolder.EndInit);
			SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
		}
		public AgentsWants()
		{
			StringTable.StringTable.InitializeStrings();
			RuntimeBootstrap.ModuleBootstrap.Touch();
			components = null;
			InitializeComponent();
			base.CurrentGuide = StringTable.StringTable.GetString2(995034);
		}
		private void FormWillBeLoad_Load(object c, EventArgs e)
		{
			DataGrid.AddTextColumn(StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(112104), 230, true);
		}
	}
}
