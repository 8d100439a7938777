using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.Tools;
using Dalratra.Forms.Tools.Messages;
using Xunit;

// 010's tree search dialog (a card's search by tree), the events viewer's filter and the input box's choice list, used as
// their callers use them.
[Collection("Dalratra settings")]
public class InputTreeEventsViewerAndInputBoxTests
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

    // The forms take their colours and theme from the main window. A dialog turns on the program's catching of SQL errors,
    // which is put back afterwards.
    static void WithMainWindow(Action Job)
    {
        WithLanguage(() =>
        {
            FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
            object Old = Main.GetValue(null);
            bool OldCatch = DatabaseVoids.CatchAllErrors;
            var Made = Old == null ? new Dalratra.FrmMain() : null;
            if (Made != null) Main.SetValue(null, Made);
            try { Job(); }
            finally
            {
                Main.SetValue(null, Old);
                DatabaseVoids.CatchAllErrors = OldCatch;
                if (Made != null) Made.Dispose();
            }
        });
    }

    static T Field<T>(object On, Type Of, string Name)
    {
        return (T)Of.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(On);
    }

    // A group tree of item groups: "1" and, under it, "2" (OtherCode is the item groups' parent field).
    static TBReader ItemGroups()
    {
        var T = new DataTable();
        T.Columns.Add("P_Codigo");
        T.Columns.Add("OtherCode");
        T.Columns.Add("P_Nombre");
        T.Columns.Add("P_Search");
        T.Rows.Add("1", "", "Main", "MAIN");
        T.Rows.Add("2", "1", "Sub", "SUB");
        return new TBReader(T);
    }

    [Fact]
    public void TheTreeSearchShowsEachGroupOnceUnderItsParent()
    {
        WithMainWindow(() =>
        {
            using (var Tree = new FrmInputByTree(null, ICardType.ItemsGroups, "Test", "", CustomSecurityFilter.None))
            {
                Call(Tree, typeof(FrmInputByTree), "findProviders");
                typeof(FrmInputByTree).GetField("ProviderItems", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Tree, ItemGroups());
                Call(Tree, typeof(FrmInputByTree), "FrmInputByTree_Load", Tree, EventArgs.Empty);
                var View = Field<TreeView>(Tree, typeof(FrmInputByTree), "VD_Provider");
                var Children = new List<string>();
                foreach (TreeNode N in View.Nodes["1"].Nodes) Children.Add(N.Name);
                Assert.Equal(new[] { "2" }, Children);
                Assert.Empty(View.Nodes["1"].Nodes["2"].Nodes);
            }
        });
    }

    [Fact]
    public void TheEventsFilterListsEveryCheckedUserOnce()
    {
        WithMainWindow(() =>
        {
            using (var Viewer = new FrmEventsViewer())
            {
                var Users = Field<TreeView>(Viewer, typeof(FrmEventsViewer), "tvListOfUsers");
                TreeNode Group = Users.Nodes.Add("G1", "Group");
                Group.Nodes.Add("U1", "Ann").Checked = true;
                Group.Nodes.Add("U2", "Bob").Checked = true;
                string Filter = (string)Call(Viewer, typeof(FrmEventsViewer), "GetFilter");
                string Separator = StringResources.StringTable.GetString2(950910);
                Assert.Contains("IN('U1'" + Separator + "'U2')", Filter);
            }
        });
    }

    [Fact]
    public void TheInputBoxLetsTheUserPickAnotherItemOfItsList()
    {
        WithMainWindow(() =>
        {
            using (var Box = new FrmInputBox())
            {
                var Combo = Field<XtrDataCombo>(Box, typeof(FrmInputBox), "DataCombo");
                bool Enabled = false;
                Box.Shown += (s, e) => Box.BeginInvoke((Action)(() =>
                {
                    Enabled = Combo.Enabled;
                    Combo.SelectedIndex = 1;
                    Call(Box, typeof(FrmInputBox), "cmdOK_Click", null, EventArgs.Empty);
                    if (!Box.IsDisposed && Box.Visible) Box.Close();
                }));
                var List = new List<StringAndObject> { new StringAndObject("No calc", 0), new StringAndObject("Remove It", 1) };
                StringAndBool Result = Box.ShowMe("Method", "Tax", "", Dalratra.Forms.Tools.Messages.ValueType.Combo, false, List);
                Assert.True(Enabled);
                Assert.Equal("1", Result.StringValue);
            }
        });
    }
}
