using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ForProgram;
using Dalratra.Forms.Tools;
using Dalratra.Forms.Tools.RelatedForms;
using Xunit;

// 010's barcode printing grids, the import screen's distinct values and tree rows, and the customize-order tree, used as
// their forms use them.
[Collection("Dalratra settings")]
public class ImportDataAndBarcodeGridsTests
{
    static object Call(object On, Type Of, string Method, params object[] Args)
    {
        try
        {
            return Of.GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(On, Args);
        }
        catch (TargetInvocationException ex)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            throw;
        }
    }

    static void WithLanguage(Action Job)
    {
        var Old = new List<SpLanguage>(ProgramLanguage.Items);
        if (ProgramLanguage.Items.Count == 0)
            ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/English.xml")));
        try { Job(); }
        finally
        {
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(Old);
        }
    }

    // The forms' grids take their theme from the main window.
    static void WithMainWindow(Action Job)
    {
        WithLanguage(() =>
        {
            FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
            object Old = Main.GetValue(null);
            var Made = Old == null ? new FrmMain() : null;
            if (Made != null) Main.SetValue(null, Made);
            try { Job(); }
            finally
            {
                Main.SetValue(null, Old);
                if (Made != null) Made.Dispose();
            }
        });
    }

    static T Blank<T>()
    {
        var Obj = (T)FormatterServices.GetUninitializedObject(typeof(T));
        GC.SuppressFinalize(Obj);
        return Obj;
    }

    static void SetField(object On, string Name, object Value)
    {
        On.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(On, Value);
    }

    static void FillRows(TenTec.Windows.iGridLib.iGrid Grid, params string[] Texts)
    {
        foreach (string Text in Texts)
        {
            var Row = Grid.Rows.Add();
            Row.Cells[0].Value = Text;
            Row.Cells[1].Value = 1;
        }
    }

    static string RowTexts(TenTec.Windows.iGridLib.iGrid Grid)
    {
        var Texts = new List<string>();
        foreach (TenTec.Windows.iGridLib.iGRow Row in Grid.Rows) Texts.Add(Convert.ToString(Row.Cells[0].Value));
        return string.Join(",", Texts);
    }

    [Fact]
    public void DeleteAndRemoveTakeOutOnlyTheSelectedRows()
    {
        WithMainWindow(() =>
        {
            var Print = Blank<PrintBarcode>();
            using (var Grid = new EGrid())
            {
                Grid.Cols.Add("Item", "Item", 100);
                Grid.Cols.Add("Count", "Count", 50);
                FillRows(Grid, "A", "B", "C", "D");
                SetField(Print, "grdItems", Grid);
                Grid.Rows[0].Selected = true;
                Grid.Rows[2].Selected = true;
                Call(Print, typeof(PrintBarcode), "OnGridKeyDown", Grid, new KeyEventArgs(Keys.Delete));
                Assert.Equal("B,D", RowTexts(Grid));
            }

            var PtPrint = Blank<PtPrintBarcode>();
            using (var Grid = new XtrEnterDataGrid())
            {
                Grid.Cols.Add("Item", "Item", 100);
                Grid.Cols.Add("Count", "Count", 50);
                FillRows(Grid, "A", "B", "C");
                SetField(PtPrint, "igrItems", Grid);
                // Both cells of the middle row.
                Grid.Cells[1, 0].Selected = true;
                Grid.Cells[1, 1].Selected = true;
                Call(PtPrint, typeof(PtPrintBarcode), "btnMakePrint_Click", null, EventArgs.Empty);
                Assert.Equal("A,C", RowTexts(Grid));
            }
        });
    }

    [Fact]
    public void DistinctValuesSkipAMissingFieldAndKeepEveryValue()
    {
        var Import = Blank<FrmImportData>();
        var Source = new DataTable();
        Source.Columns.Add("Code", typeof(string));
        Source.Columns.Add("Name", typeof(string));
        Source.Rows.Add("1", "Pen");
        Source.Rows.Add("1", "Pen");
        Source.Rows.Add("2", "Ink");
        var Distinct = (DataTable)Call(Import, typeof(FrmImportData), "SelectValues", Source,
            new DataColumn[] { null, Source.Columns["Code"], Source.Columns["Name"] });
        Assert.Equal(2, Distinct.Rows.Count);
        Assert.Equal("Pen", Distinct.Rows[0]["Name"]);
        Assert.Equal("Ink", Distinct.Rows[1]["Name"]);
    }

    [Fact]
    public void ATreeRowAtTheLastIndexGoesBeforeTheLastRow()
    {
        WithMainWindow(() =>
        {
            var Import = Blank<FrmImportData>();
            using (var Grid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid())
            {
                Grid.Cols.Add("Title", "Title", 100);
                Grid.Cols.Add("Choice", "Choice", 50);
                Grid.Cols.Add("File", "File", 50);
                FillRows(Grid, "Head", "Last");
                SetField(Import, "grid", Grid);
                var Row = (TenTec.Windows.iGridLib.iGRow)Call(Import, typeof(FrmImportData), "AddTreeRow", 1, 3, "New", null,
                    TenTec.Windows.iGridLib.iGTreeButtonState.Absent);
                Assert.Equal(1, Row.Index);
                Assert.Equal("Head,New,Last", RowTexts(Grid));
            }
        });
    }

    [Fact]
    public void CustomizeOrderSkipsALabelAndListsADropDown()
    {
        WithLanguage(() =>
        {
            using (var Order = new FrmCostomizeOrder())
            using (var Text = new Label())
            using (var Menu = new Elegant.Ui.DropDown())
            {
                Menu.Name = "Reports";
                Call(Order, typeof(FrmCostomizeOrder), "AddControlNode", null, Text);
                Call(Order, typeof(FrmCostomizeOrder), "AddControlNode", null, Menu);
                var Tree = (TreeView)typeof(FrmCostomizeOrder).GetField("treeItems", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Order);
                Assert.Single(Tree.Nodes);
                Assert.Equal("Reports", Tree.Nodes[0].Name);
            }
        });
    }
}
