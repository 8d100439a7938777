using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using Dalratra.Classes;
using Dalratra.Controls.Report.ForFastReport;
using Dalratra.Controls.VSControls;
using TenTec.Windows.iGridLib;
using Xunit;

// 010's FastReport builders (bands, footer tables, card data, grid designs, control styles) and a tool strip combo box.
[Collection("Dalratra settings")]
public class FastReportPartsAndToolStripTests
{
    [Fact]
    public void ABandGrowsToHoldAChildReachingBelowIt()
    {
        var Band = new FastBlankControl(FastObjectType.ReportTitleBand);
        Band.Height = 50;
        var Child = new FastBlankControl(FastObjectType.TextObject);
        Child.Top = 40;
        Child.Height = 20;
        Band.AddControl(Child);

        Band.CheckParams();

        Assert.Equal(60, Band.Height);
    }

    [Fact]
    public void ACardOfATableKeepsItsDataWhenLoadedAgain()
    {
        var Lines = new DataTable("Lines");
        Lines.Columns.Add("Name");
        Lines.Rows.Add("Pen");
        var Loader = new yFastCardViewLoader(Lines, null);

        Loader.GetDataSource();
        DataSet Second = Loader.GetDataSource();

        Assert.True(Second.Tables.Contains("Lines"));
        Assert.Equal("Pen", Second.Tables["Lines"].Rows[0]["Name"]);
    }

    [Fact]
    public void AFooterTableLeavesOutHiddenColumnsAndKeepsEachTotalInItsColumn()
    {
        using (var Footer = new iGrid())
        {
            Footer.Cols.Add("Item", "Item", 100);
            Footer.Cols.Add("Code", "Code", 100).Visible = false;
            Footer.Cols.Add("Qty", "Qty", 100);
            Footer.Rows.Add();
            Footer.Cells[0, 0].Value = "Sum";
            var Table = new yFastTable();
            Table.Width = 300;

            Table.LoadFromGrid(Footer, false, new List<TowIntAndString> { new TowIntAndString(0, 2, "Total") });

            Assert.Equal(2, Table.Fields.Count);
            Assert.Equal(150, Table.Fields[0].Width);
            Assert.Equal(300, Table.Fields[0].Width + Table.Fields[1].Width);
            Assert.Equal("Sum", Table[0, 0]);
            Assert.Equal("[Total]", Table[1, 0]);
        }
    }

    [Fact]
    public void AGridDesignTakesAColumnWithoutHeaderText()
    {
        WithEnglish(() =>
        {
            var Cols = new FastGridColInfoCollection();
            Cols.Add(new FastGridColInfo(Cols, 0, "Item", "Item", "", 100));

            string Design = new FastReportTools().GetFastDesign(Cols, "Sales", true);

            Assert.Contains("Sales", Design);
            Assert.Equal(-1, Cols.FindByChidlIndex(0));
        });
    }

    [Fact]
    public void ATextColourAndAnItalicFontReadBackAsSet()
    {
        var Text = new yFastControl(FastControlObject.TextObject);

        Text.TextColor = Color.Navy;
        Text.Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Italic);

        Assert.Equal(Color.Navy.ToArgb(), Text.TextColor.ToArgb());
        Assert.Equal(FontStyle.Italic, Text.Font.Style);
    }

    [Fact]
    public void AComboBoxWithNothingSelectedHasNoValue()
    {
        var Rows = new DataTable();
        Rows.Columns.Add("ID");
        Rows.Columns.Add("Name");
        Rows.Rows.Add("7", "Main store");
        using (var Box = new ObdavoToolStripComboBox { ValueMember = "ID", DisplayMember = "Name" })
        {
            Box.DataSource = Rows;
            Box.Items.Add("Main store");

            Assert.Null(Box.SelectedValue);
        }
    }

    [Fact]
    public void AHijriDayAndMonthFallInTheCurrentHijriYear()
    {
        WithEnglish(() =>
        {
            using (var Box = new DateSelector())
            {
                Box.PrepareMe();
                Box.DateType = IDateType.Hijri;

                typeof(DateSelector).GetMethod("ValidateInput", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Box, new object[] { "1-1" });

                var Hijri = new HijriCalendar();
                DateTime Today = DateTime.Now.Date;
                Assert.Equal(Today.AddDays(1 - Hijri.GetDayOfYear(Today)), Box.Value.Date);
            }
        });
    }

    // The loaded program's state: the English pack as the only language.
    static void WithEnglish(Action Job)
    {
        var IDs = (List<int>)typeof(ProgramLanguage).GetField("ProgramIDs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var OldItems = new List<SpLanguage>(ProgramLanguage.Items);
        var OldIDs = new List<int>(IDs);
        bool Loaded = ProgramProperties.ProgramLoaded;
        try
        {
            ProgramLanguage.Items.Clear();
            IDs.Clear();
            var English = new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language/English.xml"));
            ProgramLanguage.Items.Add(English);
            IDs.Add(English.ID);
            ProgramProperties.ProgramLoaded = true;
            Job();
        }
        finally
        {
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(OldItems);
            IDs.Clear();
            IDs.AddRange(OldIDs);
            ProgramProperties.ProgramLoaded = Loaded;
        }
    }
}
