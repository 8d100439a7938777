using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Xunit;

// 010's related-form statements and bill tools: the SELECT of the entries workflow and the rows the special offers
// take. Hidden column names are the stand-in's digits (GetString2(id) gives the id).
[Collection("Dalratra settings")]
public class RelatedFormsAndBillsToolsTests
{
    // The grids take their colours from the main window and their terms from the language pack; both are put back.
    static void WithMainWindow(Action Job)
    {
        var Old = new List<SpLanguage>(ProgramLanguage.Items);
        if (ProgramLanguage.Items.Count == 0)
            ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/English.xml")));
        FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
        object OldMain = Main.GetValue(null);
        var Made = OldMain == null ? new FrmMain() : null;
        if (Made != null) Main.SetValue(null, Made);
        try { Job(); }
        finally
        {
            Main.SetValue(null, OldMain);
            if (Made != null) Made.Dispose();
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(Old);
        }
    }

    [Fact]
    public void BillAndTransferStatementsNameTheirAmountAndTypeColumns()
    {
        string Bills = new GeneralStatementsBuilder(ICardType.EntryBills).GetStatement();
        Assert.Contains(" ecasrentryamount AS dndentryamount,", Bills);
        string Transfers = new GeneralStatementsBuilder(ICardType.TransferWithEntry).GetStatement();
        Assert.Contains(" virement.virementtype AS `type`,", Transfers);
    }

    [Fact]
    public void ARowWithALetteredItemCodeAndAQuantityGoesToTheOffers()
    {
        WithMainWindow(() =>
        {
            var Grid = new XtrEnterDataGrid();
            Grid.AddSearchColumn("21854", "Item", true, ICardType.Items);
            Grid.AddNumber("22378", "22378", true, 100, "", "", null, "0.##", 0, "");
            Grid.Rows.Count = 1;
            // The item column shows the code the item search found.
            Grid.Cells[0, "21854"].Value = "PEN";
            Grid["22378", 0] = 3.0;
            var Offers = new SpOffersTools(Grid, null, null, null, null, null);
            var Valid = typeof(SpOffersTools).GetMethod("Valid", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True((bool)Valid.Invoke(Offers, new object[] { 0 }));
            Grid.Dispose();
        });
    }
}
