using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Forms.DataEntry.Tools;
using Xunit;

// 010's administration screens (Forms/DataEntry/Tools): the ticks a record's tree loads back from its saved rows,
// a blocked-cards section row saved and read back (on a SQL Server stand-in of the test's own, through the program's
// connection Statics.DataConnection), and the bond choices a view mode adds.
[Collection("Dalratra settings")]
public class AdministrationToolsTests
{
    static object Call(object Target, string Method, params object[] Args)
    {
        return Target.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Target, Args);
    }

    static T Field<T>(object Target, string Name)
    {
        return (T)Target.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Target);
    }

    // The forms' grids take their look from the main window, which reads its terms from the language pack that the
    // program's start loads; both are put back afterwards.
    static void WithMainWindow(Action Job)
    {
        var OldLanguages = new List<SpLanguage>(ProgramLanguage.Items);
        if (ProgramLanguage.Items.Count == 0)
            ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/English.xml")));
        FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
        object Old = Main.GetValue(null);
        var Made = Old == null ? new Dalratra.FrmMain() : null;
        if (Made != null) Main.SetValue(null, Made);
        try { Job(); }
        finally
        {
            Main.SetValue(null, Old);
            if (Made != null) Made.Dispose();
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(OldLanguages);
        }
    }

    [Fact]
    public void ATreeNodeIsTickedWhenItsSavedRowIsThere()
    {
        WithMainWindow(() =>
        {
            // Transfers: the rows of Oiv_OperationBills that LoadTransferData reads.
            DataTable Bills = new DataTable();
            Bills.Columns.Add("BILL_GUIDE", typeof(string));
            Bills.Columns.Add("CREATION_DATE", typeof(DateTime));
            Bills.Rows.Add("B-2", DateTime.Today);
            TreeNode Saved = new TreeNode { Tag = "B-2" }, Other = new TreeNode { Tag = "B-3" };
            using (var Form = new TransfersAdministration())
            {
                Call(Form, "ApplyNodeFilters", Saved, Bills, new DataView(Bills));
                Call(Form, "ApplyNodeFilters", Other, Bills, new DataView(Bills));
            }
            Assert.True(Saved.Checked);
            Assert.False(Other.Checked);

            // Manufacture models: the permission rows that SaveSecurityChecks writes (ID, CardUsageID, IsExecutable).
            DataTable Rights = new DataTable();
            Rights.Columns.Add("ID", typeof(int));
            Rights.Columns.Add("IsExecutable", typeof(int));
            Rights.Rows.Add(12, 1);
            TreeNode Allowed = new TreeNode { Name = "12" }, NotAllowed = new TreeNode { Name = "13" };
            using (var Form = new ManufactureModelsManagment())
            {
                Call(Form, "LoadNodeCheck", Allowed, Rights, new DataView(Rights));
                Call(Form, "LoadNodeCheck", NotAllowed, Rights, new DataView(Rights));
            }
            Assert.True(Allowed.Checked);
            Assert.False(NotAllowed.Checked);
        });
    }

    [Fact]
    public void ASectionRowWithTextTitlesIsSavedAndLoadedBack()
    {
        // The main window is made before the program's connection points at the stand-in.
        WithMainWindow(() =>
        {
            var Free = new TcpListener(IPAddress.Loopback, 0);
            Free.Start();
            int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
            Free.Stop();
            string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Data);
            string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../");
            Process Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.GetFullPath(Root + "stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll") + "\" " + Port + " \"" + Data + "\"") { UseShellExecute = false });
            string OldConnection = Statics.DataConnection.ConnectionString;
            bool OldCatch = Statics.CatchError;
            try
            {
                Statics.DataConnection.Close();
                Statics.DataConnection.ConnectionString = "Data Source=127.0.0.1," + Port + ";Initial Catalog=Shop;User ID=sa;Password=sa";
                for (int i = 0; ; i++)
                    try { Statics.DataConnection.Open(); break; } catch when (i < 50) { System.Threading.Thread.Sleep(200); }
                // A failed statement throws instead of opening the error window.
                Statics.CatchError = false;
                new SqlCommand("CREATE TABLE BlockCards (ID int, Parent nvarchar(100), SectionID nvarchar(100), Tag nvarchar(100), CardID nvarchar(100))", Statics.DataConnection).ExecuteNonQuery();
                new SqlCommand("INSERT INTO BlockCards (ID) VALUES (7)", Statics.DataConnection).ExecuteNonQuery();

                using (var Form = new BlockCards())
                {
                    XtrEnterDataGrid Grid = Field<XtrEnterDataGrid>(Form, "gridSections");
                    Grid.AddTextColumn("BlckCrd_SectionTitle", "SectionTitle", 125, true);
                    Grid.AddTextColumn("BlckCrd_SupSectionTitle", "SupSectionTitle", 125, true);
                    int Row = Grid.Rows.Add().Index;
                    Grid.Cells[Row, "BlckCrd_SectionTitle"].Value = "Sales bills";
                    Grid.Cells[Row, "BlckCrd_SectionTitle"].AuxValue = "Bills of sale";
                    Grid.Cells[Row, "BlckCrd_SupSectionTitle"].Value = "Cash sale";
                    Grid.Cells[Row, "BlckCrd_SupSectionTitle"].AuxValue = "Sale in cash";
                    Call(Form, "gridSections_RowSaved", Grid, new RowEventArgs(Row, "7"));

                    int Shown = Grid.Rows.Add().Index;
                    Call(Form, "gridSections_RowLoaded", Grid, new RowEventArgs(Shown, "7"));
                    Assert.Equal("Sales bills", Grid.Cells[Shown, "BlckCrd_SectionTitle"].Value);
                    Assert.Equal("Bills of sale", Grid.Cells[Shown, "BlckCrd_SectionTitle"].AuxValue);
                    Assert.Equal("Cash sale", Grid.Cells[Shown, "BlckCrd_SupSectionTitle"].Value);
                    Assert.Equal("Sale in cash", Grid.Cells[Shown, "BlckCrd_SupSectionTitle"].AuxValue);
                }
            }
            finally
            {
                Statics.CatchError = OldCatch;
                Statics.DataConnection.Close();
                Statics.DataConnection.ConnectionString = OldConnection;
                try { Server.Kill(); } catch { }
                try { Directory.Delete(Data, true); } catch { }
            }
        });
    }

    [Fact]
    public void SwitchingViewModesNeitherStacksNorDropsBondChoices()
    {
        WithMainWindow(() =>
        {
            using (var Form = new BondsManagment())
            {
                StyledCheckBoxes Bonds = Field<StyledCheckBoxes>(Form, "BondChoices");
                XtrDataCombo Mode = Field<XtrDataCombo>(Form, "ViewModeCombo");
                // A choice that only mode 3 adds, and one that LoadChoices lists in every mode and mode 3 adds again;
                // the modes and the extra choice that the mode change reads, as LoadChoices adds them.
                string ModeOnly = StringTable.StringTable.GetString2(242566), Listed = StringTable.StringTable.GetString2(29764);
                Bonds.AddChoice(Listed, StringTable.StringTable.GetString2(33522), false);
                Field<StyledCheckBoxes>(Form, "ExtraChoices").AddChoice(StringTable.StringTable.GetString2(649566), StringTable.StringTable.GetString2(649596), false);
                for (int i = 0; i <= 4; i++) Mode.AddItem(i, "Mode " + i);

                Mode.SelectedIndex = 3;
                Mode.SelectedIndex = 0;
                Mode.SelectedIndex = 3;
                Assert.Single(Bonds.Items.Find(ModeOnly, false));
                Assert.Equal(2, Bonds.Items.Find(Listed, false).Length);

                Mode.SelectedIndex = 0;
                Assert.Empty(Bonds.Items.Find(ModeOnly, false));
                Assert.Single(Bonds.Items.Find(Listed, false));
            }
        });
    }

    [Fact]
    public void ABillTypeSavesItsPriceTypeAndPriceGroupInTheirOwnFields()
    {
        WithMainWindow(() =>
        {
            using (var Form = new BillsManagment())
            {
                Field<Dalratra.Controls.EnterData.EnterComboData>(Form, "BillTypeCombo").ValueText = "1";
                Field<Dalratra.Controls.EnterData.EnterComboData>(Form, "ProviderCombo").ValueText = "2";
                string Saved = (string)typeof(Dalratra.Forms.Inherits.FormDataEntry).GetMethod("BuildSaveText", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { Form, "" });
                Assert.Contains("save#PriceType#equal#1#", Saved);
                Assert.Contains("save#PriceGroup#equal#2#", Saved);
            }
        });
    }

    [Fact]
    public void ABillTypeTakesAPaymentMethodOfNothingOrGeneral()
    {
        WithMainWindow(() =>
        {
            using (var Form = new BillsManagment())
            {
                var Methods = Field<Dalratra.Controls.EnterData.EnterComboData>(Form, "PaymentMethodCombo");
                DataTable Types = new DataTable();
                Types.Columns.Add("Id", typeof(int));
                Types.Columns.Add("Description", typeof(string));
                Types.Rows.Add(-1, "General");
                Types.Rows.Add(0, "Nothing");
                Methods.DisplayMember = "Description";
                Methods.ValueMember = "Id";
                Methods.DataSource = Types;
                Methods.SelectedIndex = 0;
                Call(Form, "ValidateGroupSelection", Methods, EventArgs.Empty);
                Methods.SelectedIndex = 1;
                Call(Form, "ValidateGroupSelection", Methods, EventArgs.Empty);
            }
        });
    }
}
