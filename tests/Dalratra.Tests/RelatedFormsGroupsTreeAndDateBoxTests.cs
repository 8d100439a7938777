using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Forms.Tools.RelatedForms;
using TenTec.Windows.iGridLib;
using Xunit;

// 010's relations list, scale groups tree and the main window's date box, used as users use them.
[Collection("Dalratra settings")]
public class RelatedFormsGroupsTreeAndDateBoxTests
{
    static object Call(object On, string Method, params object[] Args)
    {
        try { return On.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(On, Args); }
        catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
    }

    static object Get(object On, string Name) { return On.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(On); }
    static void Set(object On, string Name, object Value) { On.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(On, Value); }

    // The forms take their theme from the main window and their terms from the language pack; both are put back.
    static void WithMainWindow(Action<FrmMain> Job)
    {
        var Old = new List<SpLanguage>(ProgramLanguage.Items);
        if (ProgramLanguage.Items.Count == 0)
            ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/English.xml")));
        FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
        object OldMain = Main.GetValue(null);
        var Made = new FrmMain();
        Main.SetValue(null, Made);
        try { Job(Made); }
        finally
        {
            Main.SetValue(null, OldMain);
            Made.Dispose();
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(Old);
        }
    }

    [Fact]
    public void OpenOnAGroupHeaderRowDoesNothing()
    {
        WithMainWindow(M =>
        {
            using (var F = new FrmRelations())
            {
                var Grid = (iGrid)Get(F, "iG1");
                Grid.Cols.Add("Type", "Type", 100);
                Grid.GroupObject.Add("Type");
                iGRow R = Grid.Rows.Add();
                R.Tag = ICardType.Items;
                R.Key = "17";
                R.Cells["Type"].Value = "Items";
                Grid.Group();
                Grid.CurRow = Grid.Rows[0];
                Assert.Equal(iGRowType.AutoGroupRow, Grid.CurRow.Type);
                Call(F, "BtnOpen_Click", F, EventArgs.Empty);
            }
        });
    }

    [Fact]
    public void TheGroupsTreeNestsChildrenUnderTheirParentCode()
    {
        WithMainWindow(M =>
        {
            using (var F = new FrmUpdateBalancePrices())
            {
                var Groups = new DataTable();
                foreach (string C in new[] { "Code", "Name", "Level", "sort", "Checked" }) Groups.Columns.Add(C, C == "Level" ? typeof(int) : typeof(string));
                Groups.Rows.Add("01", "Food", 0, "1", "0");
                Groups.Rows.Add("02", "Tools", 0, "2", "0");
                Groups.Rows.Add("0101", "Bread", 1, "1", "0");
                Set(F, "gTable", Groups);
                Call(F, "AddSubItem", "", null, true);
                var Tree = (TreeView)Get(F, "CompleteTree1");
                Assert.Equal(new[] { "Food|01", "Tools|02" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.Equal("Bread|0101", Tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                Assert.Empty(Tree.Nodes[1].Nodes);
            }
        });
    }

    [Fact]
    public void TypingADateKeepsTheTextWhileItIsNotYetADate()
    {
        string OldFormat = DatabaseProperties.dfrmt;
        DatabaseProperties.dfrmt = "yyyy-MM-dd";
        try
        {
            WithMainWindow(M =>
            {
                var Box = (Control)Get(M, "dateTextBox");
                M.calendar.SetDate(new DateTime(2020, 3, 10));
                Assert.Equal("2020-03-10", Box.Text);
                Box.Text = "2020-03-";
                Assert.Equal("2020-03-", Box.Text);
            });
        }
        finally { DatabaseProperties.dfrmt = OldFormat; }
    }
}
