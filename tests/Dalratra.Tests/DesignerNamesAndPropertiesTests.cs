using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Forms.DataEntry.Custumize;
using Xunit;

// 010's form designer (duplicate control names, the property slices of a loaded design) and the
// installment bond list of the database properties.
public class DesignerNamesAndPropertiesTests
{
    static T Bare<T>()
    {
        // Only the member under test is used; no window is created.
        var Obj = (T)FormatterServices.GetUninitializedObject(typeof(T));
        GC.SuppressFinalize(Obj);
        return Obj;
    }

    [Fact]
    public void TwoSameNamedControlsInAGroupBoxGetDistinctNames()
    {
        var Designer = Bare<FormDesigner>();
        using (var Surface = new Panel())
        {
            var Group = new GroupBox { Name = "Group" };
            Group.Controls.Add(new TextBox { Name = "A" });
            Group.Controls.Add(new TextBox { Name = "A" });
            Surface.Controls.Add(Group);

            typeof(FormDesigner).GetMethod("ResolveDuplicateNames", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Designer, new object[] { Surface });

            Assert.NotEqual(Group.Controls[0].Name, Group.Controls[1].Name);
        }
    }

    static DataTable Slice(string Name, string Value)
    {
        var Table = new DataTable();
        Table.Columns.Add("PropertyName");
        Table.Columns.Add("PropertyValue");
        Table.Rows.Add(Name, Value);
        return Table;
    }

    [Fact]
    public void FormPropertyReadsTheTableItIsGiven()
    {
        var Loader = Bare<DataFormDesignLoader>();
        typeof(DataFormDesignLoader).GetField("SaveProprery", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(Loader, new List<TowStringsValue>());

        Assert.Equal("Red", Loader.FormProperty("BackColor", Slice("BackColor", "Red")));
        Assert.Equal("Blue", Loader.FormProperty("BackColor", Slice("BackColor", "Blue")));
    }

    [Fact]
    public void AnInstallmentBondIsFoundWhateverTheCaseOfItsGuide()
    {
        string Key = StringTable.StringTable.GetString2(4344576);
        var Entry = new PropertyValue(Key, "", OptionType.None, new List<string> { "5f2b9c1e-aa10-4c3d-9e77-0b1c2d3e4f50" });
        DatabaseProperties.GeneralProperties.Items.Add(Entry);
        try
        {
            Assert.True(DatabaseProperties.IsInstallmentBond("5F2B9C1E-AA10-4C3D-9E77-0B1C2D3E4F50"));
        }
        finally
        {
            DatabaseProperties.GeneralProperties.Items.Remove(Entry);
        }
    }
}
