using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.ViewData.ObdavoReportView;
using Dalratra.Controls.ViewDataXtr;
using Dalratra.Controls.XtraControls.XtrCalculator;
using Dalratra.Controls.XtraControls.XtrGrid;
using TenTec.Windows.iGridLib;
using Xunit;

// 010's touch buttons, notes, detail lists, report grids and calculator, used as a person uses them. The grids read
// their terms from the language pack that the program's start loads, which is put back afterwards.
[Collection("Dalratra settings")]
public class ListsReportGridsAndCalculatorTests
{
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

    // The grids' menus take their colours from the main window.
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

    static void Loaded(Action Job)
    {
        bool Was = ProgramProperties.ProgramLoaded;
        ProgramProperties.ProgramLoaded = true;
        try { Job(); }
        finally { ProgramProperties.ProgramLoaded = Was; }
    }

    [Fact]
    public void ATouchButtonCanBeCreated()
    {
        using (var Button = new TuchButton())
            Assert.Equal(System.Drawing.Color.Transparent, Button.BackColor);
    }

    [Fact]
    public void TheClickedNoteStaysSelectedBesideASiblingOfTheSameName()
    {
        using (var Panel = new Panel())
        {
            var First = new XtrNoteControl { Name = "Note", Size = new Size(60, 30) };
            var Second = new XtrNoteControl { Name = "Note", Size = new Size(60, 30) };
            Panel.Controls.Add(First);
            Panel.Controls.Add(Second);
            Second.IsSelected = true;
            First.IsSelected = true;
            Assert.True(First.IsSelected);
            Assert.False(Second.IsSelected);
        }
    }

    [Fact]
    public void ADetailsListWhoseColumnHasNoPropertiesClones()
    {
        using (var List = new DataListDetailsView())
        {
            List.DataCols.Add(new SpDetailsCol { Name = "Qty", Text = "Qty" });
            using (var Copy = List.Clone())
                Assert.Equal("Qty", Copy.DataCols[0].Name);
        }
    }

    [Fact]
    public void ATermAndValueGoIntoTheTwoColumnFooter()
    {
        WithLanguage(() =>
        {
            using (var Grid = new ObdavoReportGrid())
            {
                Grid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
                iGCell Cell = Grid.AddFooterValue("Total", "15");
                Assert.Equal("15", Cell.Value);
                Assert.Equal(1, Cell.ColIndex);
            }
        });
    }

    [Fact]
    public void ARowIsRemovedWhenNoOneAsksToKeepIt()
    {
        using (var Grid = new xGrid())
        {
            int Removed = -1;
            Grid.RowDeleted += (c, e) => Removed = e.RowIndex;
            Grid.Cols.Add("A");
            Grid.Rows.Add().Selectable = iGBool.True;
            Grid.Rows.Add().Selectable = iGBool.True;
            Grid.RemoveRow(0);
            Assert.Equal(1, Grid.Rows.Count);
            Assert.Equal(0, Removed);
        }
    }

    [Fact]
    public void ATextWrittenToAnEntryGridIsReadBack()
    {
        WithMainWindow(() =>
        {
            using (var Grid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid())
            {
                Grid.AddTextColumn("Notes");
                Grid.Rows.Count = 1;
                Grid["Notes", 0] = "Fragile";
                Assert.Equal("Fragile", Grid["Notes", 0]);
            }
        });
    }

    [Fact]
    public void AnEntryGridLeavesEditingAfterACellWithNoColumnInformation()
    {
        WithMainWindow(() =>
        {
            using (var Grid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid())
            {
                Grid.Cols.Add("Plain");
                Grid.Rows.Count = 1;
                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.SetCellValue(Grid, 0, 0, false);
                Assert.False(Grid.InEdit);
            }
        });
    }

    [Fact]
    public void EachCommittedChoiceOfAnEntryGridRaisesItsChange()
    {
        WithMainWindow(() =>
        {
            using (var Grid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid())
            {
                var Ways = new System.Data.DataTable();
                Ways.Columns.Add("ID");
                Ways.Columns.Add("Name");
                Ways.Rows.Add("1", "Cash");
                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddComo(Grid, "Pay", "Pay", 80, new TBReader(Ways), "ID", "Name", false);
                Grid.AddTextColumn("Notes");
                Grid.Rows.Count = 1;
                int Changes = 0;
                Grid.CellValueChanged += delegate { Changes++; };
                MethodInfo Committed = typeof(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid).GetMethod("XtrGridAfterCommitEdit", BindingFlags.Instance | BindingFlags.NonPublic);
                for (int i = 0; i < 3; i++)
                    Committed.Invoke(Grid, new object[] { Grid, new iGAfterCommitEditEventArgs(0, 0) });
                Assert.Equal(3, Changes);
            }
        });
    }

    [Fact]
    public void AGridThatTwoFieldsNameIsWatchedOnce()
    {
        WithMainWindow(() =>
        {
            using (var Form = new Dalratra.Forms.InheritsDalratra.DataForm())
            {
                var Grid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid { Name = "Lines" };
                Form.Controls.Add(Grid);
                string Field = Dalratra.Reports.DesignStatics.Description;
                var Auto = new Dalratra.Controls.GridAutoValueFromSelection(Grid, Form, new List<string> { Dalratra.Classes.DataHandler.ValueKey + Field + "Lines.Item", Dalratra.Classes.DataHandler.ValueKey + Field + "Lines.Price" }, "");
                typeof(Dalratra.Controls.GridAutoValueFromSelection).GetMethod("someEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Auto, new object[] { Form, EventArgs.Empty });
                var Watchers = (Delegate)typeof(Dalratra.Controls.EnterDataDalratra.XtrEditableGrid).GetField("NewRowAddedEvent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Grid);
                Assert.Single(Watchers.GetInvocationList());
            }
        });
    }

    [Fact]
    public void AKeyInAReportViewsGridIsTakenWhenNoOneWatchesIt()
    {
        WithMainWindow(() => Loaded(() =>
        {
            using (var View = new ReportViewXtr())
            {
                View.PrepareMe();
                var Rows = (xGrid)typeof(ReportViewXtr).GetField("RowGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(View);
                var Key = new KeyEventArgs(Keys.Down);
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Rows, new object[] { Key });
                Assert.False(Key.Handled);
            }
        }));
    }

    [Fact]
    public void SelectAllSelectsEveryRow()
    {
        WithMainWindow(() => Loaded(() =>
        {
            using (var Grid = new xGrid())
            {
                Grid.Cols.Add("A").Width = 40;
                Grid.Cols.Add("B").Width = 90;
                Grid.Rows.Add();
                Grid.Rows.Add();
                Grid.PrepareMe();
                Grid.CurCell = Grid.Cells[0, 1];
                typeof(xGrid).GetMethod("SelectAll_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid, new object[] { Grid, EventArgs.Empty });
                Assert.True(Grid.Rows[0].Selected && Grid.Rows[1].Selected);
                Assert.Equal(40, Grid.Cols[0].Width);
            }
        }));
    }

    [Fact]
    public void AGridsRowsGoToExcelUnderTheirHeaders()
    {
        WithMainWindow(() => Loaded(() =>
        {
            using (var Grid = new xGrid())
            {
                Grid.Cols.Add("Code").Width = 40;
                Grid.Cols.Add("Name").Width = 90;
                Grid.Rows.Add();
                Grid.Rows.Add();
                Grid.Cells[0, 0].Value = "1"; Grid.Cells[0, 1].Value = "Pen";
                Grid.Cells[1, 0].Value = "2"; Grid.Cells[1, 1].Value = "Ink";
                Grid.PrepareMe();
                FastExport.ExportToExcel(Grid);
                var Sheet = (Microsoft.Office.Interop.Excel.Worksheet)FastExport.Excl.Workbooks[FastExport.Excl.Workbooks.Count].Worksheets[1];
                Assert.Equal(new object[] { "2", "Ink" }, new[] { Sheet.Range["A3"].Value, Sheet.Range["B3"].Value });
            }
        }));
    }

    static ReportGrid GroupedLedger(CalcCol Recalc)
    {
        var Grid = new ReportGrid();
        Grid.Cols.Add("Account");
        Grid.Cols.Add("Branch");
        Grid.Cols.Add("In");
        Grid.Cols.Add("Out");
        Grid.Cols.Add("Balance");
        foreach (object[] Values in new[] {
            new object[] { "Cash", "North", 10.0, 0.0 },
            new object[] { "Cash", "North", 5.0, 0.0 },
            new object[] { "Cash", "South", 1.0, 0.0 } })
        {
            iGRow Row = Grid.Rows.Add();
            for (int i = 0; i < Values.Length; i++) Row.Cells[i].Value = Values[i];
        }
        Grid.ShowTotals = true;
        Grid.RecalcCol1 = true;
        Grid.RecalcCol = Recalc;
        Grid.GroupObject.Add("Account");
        Grid.GroupObject.Add("Branch");
        Grid.Group();
        return Grid;
    }

    static double Balance(ReportGrid Grid, int Row)
    {
        return Functions.CNumber(Grid.Cells[Row, "Balance"].Value);
    }

    [Fact]
    public void NestedGroupsKeepTheirRowBalancesAndTheOuterTotal()
    {
        string Format = DatabaseProperties._ammFormat;
        DatabaseProperties._ammFormat = "0";
        try
        {
            WithMainWindow(() =>
            {
                // Rows: Cash, North, 10, 5, South, 1.
                using (var Grid = GroupedLedger(new CalcCol { PosetiveCol = "In", Necative = "Out", BalanceCol = "Balance" }))
                {
                    Assert.Equal(6, Grid.Rows.Count);
                    Assert.Equal(10, Balance(Grid, 2));
                    Assert.Equal(15, Balance(Grid, 3));
                    Assert.Equal(1, Balance(Grid, 5));
                    Assert.EndsWith("16", Functions.CString(Grid.Rows[0].RowTextCell.Value));
                }
                // Only an incoming column: the groups still get their totals.
                using (var Grid = GroupedLedger(new CalcCol { PosetiveCol = "In", BalanceCol = "Balance" }))
                {
                    Assert.Equal(10, Balance(Grid, 2));
                    Assert.EndsWith("16", Functions.CString(Grid.Rows[0].RowTextCell.Value));
                }
            });
        }
        finally
        {
            DatabaseProperties._ammFormat = Format;
        }
    }

    static double Press(XtrCalc Calc, params CalcKey[] Keys)
    {
        MethodInfo Process = typeof(XtrCalc).GetMethod("ProcessKey", BindingFlags.Instance | BindingFlags.NonPublic);
        foreach (CalcKey Key in Keys) Process.Invoke(Calc, new object[] { Key });
        return Calc.MyNum;
    }

    [Fact]
    public void TheCalculatorKeepsItsResultThroughRepeatedKeys()
    {
        // 2 + 3 = = shows 5, and + 1 = then gives 6.
        using (var Calc = new XtrCalc())
        {
            Assert.Equal(5, Press(Calc, CalcKey.Num2, CalcKey.Add11, CalcKey.Num3, CalcKey.Equals15, CalcKey.Equals15));
            Assert.Equal(6, Press(Calc, CalcKey.Add11, CalcKey.Num1, CalcKey.Equals15));
        }
        // 2 + 3 = + + 4 = gives 9.
        using (var Calc = new XtrCalc())
            Assert.Equal(9, Press(Calc, CalcKey.Num2, CalcKey.Add11, CalcKey.Num3, CalcKey.Equals15, CalcKey.Add11, CalcKey.Add11, CalcKey.Num4, CalcKey.Equals15));
        // 6 * + 3 = gives 9: the second operator only replaces the first.
        using (var Calc = new XtrCalc())
            Assert.Equal(9, Press(Calc, CalcKey.Num6, CalcKey.Multiply13, CalcKey.Add11, CalcKey.Num3, CalcKey.Equals15));
    }
}
