using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Xunit;

// 010's designed forms (Custumize): a data table written as JSON, the quick filters and a statement of a
// menu actions form, a statement whose placeholder cannot be resolved, and closing the designer surface.
public class DesignerLoadersAndJsonTests
{
    const BindingFlags Inner = BindingFlags.NonPublic | BindingFlags.Instance;

    [Fact]
    public void TablesBecomeOneJsonArrayOfObjects()
    {
        var Values = new yDataTable();
        Values.AddColumn("Code", "Code", OptionType.Text);
        Values.AddColumn("Name", "Name", OptionType.Text);
        Values[0, "Code"] = "1"; Values[0, "Name"] = "Ann";
        Values[1, "Code"] = "2"; Values[1, "Name"] = "Bob";
        var Rows = new System.Data.DataTable();
        Rows.Columns.Add("Code"); Rows.Columns.Add("Name");
        Rows.Rows.Add("1", "Ann"); Rows.Rows.Add("2", "Bob");

        var Json = new JsonStatementTools();

        Assert.Equal("[{\"ID\":\"1\",\"Code\":\"1\",\"Name\":\"Ann\"},{\"ID\":\"2\",\"Code\":\"2\",\"Name\":\"Bob\"}]", Json.DataToJSon(Values, "Code"));
        Assert.Equal("[{\"ID\":\"1\",\"Code\":\"1\",\"Name\":\"Ann\"},{\"ID\":\"2\",\"Code\":\"2\",\"Name\":\"Bob\"}]", Json.DataToJSon(Rows, "Code"));
    }

    [Fact]
    public void ACheckedQuickFilterIsApplied()
    {
        // The filter captions go through the translator, which needs a loaded language.
        var OldItems = new List<SpLanguage>(ProgramLanguage.Items);
        ProgramLanguage.Items.Clear();
        ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language/English.xml")));
        try
        {
            using (var Loader = new MenuActionsFormLoader())
            {
                MethodInfo AddQuickFilter = typeof(MenuActionsFormLoader).GetMethod("AddQuickFilter", Inner);
                AddQuickFilter.Invoke(Loader, new object[] { 0, "", "<None>" });
                AddQuickFilter.Invoke(Loader, new object[] { 5, "Qty > 0", "In stock" });
                ((Elegant.Ui.CheckBox)typeof(MenuActionsFormLoader).GetField("OptionsCheck", Inner).GetValue(Loader)).Checked = true;
                var Options = (ListView)typeof(MenuActionsFormLoader).GetField("OptionsList", Inner).GetValue(Loader);
                Options.Items[0].Checked = true;
                typeof(MenuActionsFormLoader).GetField("immediateRefresh", Inner).SetValue(Loader, false);

                typeof(MenuActionsFormLoader).GetMethod("ApplyFilter", Inner).Invoke(Loader, new object[] { false });

                Assert.Equal("((Qty > 0))", typeof(MenuActionsFormLoader).GetField("CurrentFilter", Inner).GetValue(Loader));
            }
        }
        finally
        {
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(OldItems);
        }
    }

    [Fact]
    public void AMenuActionsFormResolvesAStatementThatNoOneGivesAValueFor()
    {
        using (var Loader = new MenuActionsFormLoader())
        {
            MethodInfo Resolve = typeof(MenuActionsFormLoader).GetMethod("ResolveStatement", Inner, null,
                new[] { typeof(string), typeof(StringAndBool).MakeByRefType() }, null);
            Assert.Equal("SELECT Name FROM Items", Resolve.Invoke(Loader, new object[] { "SELECT Name FROM Items", new StringAndBool("", true) }));
        }
    }

    [Fact]
    public void AStatementWhosePlaceholderCannotBeResolvedIsNotReturned()
    {
        // The current record's id is asked for on a control that sits on no data form.
        using (var Box = new Panel())
        {
            Assert.Equal("", StatementsTools.GetCommand("SELECT Name FROM Items WHERE ID = @CD#", Box));
        }
    }

    [Fact]
    public void TheDesignerSurfaceCloses()
    {
        var Surface = new XtrDataEntryDesigner();
        IntPtr Window = Surface.Handle;
        Surface.Close();

        Assert.True(Surface.IsDisposed);
    }
}
