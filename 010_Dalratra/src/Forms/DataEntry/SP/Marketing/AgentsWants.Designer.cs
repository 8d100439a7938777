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
				QuoteHolder.Apply(components, QuoteHolder.OpenPrice);
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			QuoteHolder.Apply(DataGrid, QuoteHolder.BidPrice);
			QuoteHolder.Apply(Errp, QuoteHolder.BidPrice);
			QuoteHolder.Apply(this, QuoteHolder.BidSize);
			SlotHolderBB.Apply(ZipArchive.Apply(DataGrid, ZipArchive.Entry), 19, SlotHolderBB.Slot03);
			DataGrid.MainField = StringTable.StringTable.GetString2(279892);
			DataGrid.SaveinTable = StringTable.StringTable.GetString2(249468);
			SlotHolderAC.Apply(SocketOptions.Apply(DataGrid, SocketOptions.NoDelay), ColorResolver.Apply(ColorResolver.Primary), SlotHolderAC.Slot06);
			StateHolder41.Apply(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.Value01);
			TaxGroups.Apply(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.Standard);
			TemplateEngine.Apply(this, new System.Drawing.Size(341, 344), TemplateEngine.Layout);
			MainField = StringTable.StringTable.GetString2(279892);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(994980), CommandHolder.Delta);
			SaveInTable = StringTable.StringTable.GetString2(249468);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(995006), CommandHolder.Epsilon);
			Word = StringTable.StringTable.GetString2(995006);
			this.FormWillBeLoad += new System.EventHandler(FormWillBeLoad_Load);
			ProductReview.Apply(this.Controls, DataGrid, 0, ProductReview.Shared);
			QuoteHolder.Apply(DataGrid, QuoteHolder.AskSize);
			QuoteHolder.Apply(Errp, QuoteHolder.AskSize);
			SlotHolderV.Apply(this, false, SlotHolderV.Slot06);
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
