using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Xunit;

// 010's designed forms (Custumize): building a form's controls from their stored rows, the designer's
// delete command, and a template edited in its office program.
public class CustomizeToolsTests
{
    [Fact]
    public void StoredChildRowsBecomeTheControlsChildren()
    {
        DataTable Controls = new DataTable();
        Controls.Columns.Add("ParentID", typeof(int));
        Controls.Columns.Add("ControlID", typeof(int));
        Controls.Columns.Add("ControlType", typeof(int));
        Controls.Columns.Add("ControlName", typeof(string));
        Controls.Rows.Add(1, 2, (int)ControlType.Label, "lblCode");
        Controls.Rows.Add(1, 3, (int)ControlType.Search, "srcGroup");
        DataTable Properties = new DataTable();
        Properties.Columns.Add("ParentID", typeof(int));
        Properties.Columns.Add("PropertyName", typeof(string));
        Properties.Columns.Add("PropertyValue", typeof(string));
        Properties.Rows.Add(2, "Location", "10,20");

        using (Panel Box = new Panel { Name = "pnlCard" })
        {
            CustomizeTools.PrepareControl(1, Box, Box, Controls, Properties, false, true, ControlType.Custom);

            Assert.Equal(2, Box.Controls.Count);
            Assert.IsType<Elegant.Ui.Label>(Box.Controls[0]);
            Assert.Equal(new System.Drawing.Point(10, 20), Box.Controls[0].Location);
            Assert.IsType<XtrSearchData>(Box.Controls[1]);
        }
    }

    [Fact]
    public void DeleteRemovesEverySelectedControlAndNeverTheDesignSurface()
    {
        using (Panel Host = new Panel())
        {
            Panel Surface = new Panel();
            Host.Controls.Add(Surface);
            ControlDesignTools Tools = new ControlDesignTools(Surface);

            Tools.DeleteSelection();
            Assert.Same(Host, Surface.Parent);

            Label First = new Label(), Second = new Label(), Inner = new Label();
            Panel Group = new Panel();
            Group.Controls.Add(Inner);
            Surface.Controls.AddRange(new Control[] { First, Second, Group });
            Tools.SelectedControls = new List<Control> { First, Second, Inner };
            Tools.DeleteSelection();

            Assert.Null(First.Parent);
            Assert.Null(Second.Parent);
            Assert.Null(Inner.Parent);
            Assert.Same(Surface, Group.Parent);
        }
    }

    [Fact]
    public void SavingAnEditedTemplateKeepsTheEdits()
    {
        Type HandlerType = typeof(TemplateFile).GetNestedType("SaveHandler", BindingFlags.NonPublic);
        string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "CustomizeToolsTests-" + Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllText(Path, "before");
        try
        {
            TemplateFile Template = new TemplateFile();
            object Handler = Activator.CreateInstance(HandlerType, true);
            HandlerType.GetField("Template").SetValue(Handler, Template);
            HandlerType.GetField("FilePath").SetValue(Handler, Path);

            var Word = new Microsoft.Office.Interop.Word.Application();
            Word.DocumentBeforeSave += (Microsoft.Office.Interop.Word.ApplicationEvents4_DocumentBeforeSaveEventHandler)Delegate.CreateDelegate(
                typeof(Microsoft.Office.Interop.Word.ApplicationEvents4_DocumentBeforeSaveEventHandler), Handler, "HandleWordBeforeSave");
            Microsoft.Office.Interop.Word.Document Doc = Word.Documents.Open(Path);
            Doc.Content = "after";
            Doc.Save();
            Assert.Equal("after", Encoding.UTF8.GetString(Template.Value));

            File.WriteAllText(Path, "before");
            var Excel = new Microsoft.Office.Interop.Excel.Application();
            Excel.WorkbookBeforeSave += (Microsoft.Office.Interop.Excel.AppEvents_WorkbookBeforeSaveEventHandler)Delegate.CreateDelegate(
                typeof(Microsoft.Office.Interop.Excel.AppEvents_WorkbookBeforeSaveEventHandler), Handler, "HandleExcelBeforeSave");
            Microsoft.Office.Interop.Excel.Workbook Book = Excel.Workbooks.Open(Path);
            Book.Worksheets[1].Cells[1, 1] = "after";
            Book.Save();
            Assert.Contains("after", Encoding.UTF8.GetString(Template.Value));
        }
        finally
        {
            File.Delete(Path);
        }
    }
}
