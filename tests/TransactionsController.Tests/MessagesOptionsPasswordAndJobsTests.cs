using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DataTransactionsServiceDemo;
using TransactionsController;
using TransactionsController.Classes;
using TransactionsController.Controls;
using TransactionsController.Forms;
using Xunit;

// Service messages, the encoder of web addresses, a Jobs Builder option's field types, the password change and a
// Jobs Builder run whose statement fails.
[Collection("Controller")]
public class MessagesOptionsPasswordAndJobsTests
{
    public MessagesOptionsPasswordAndJobsTests()
    {
        ProgramProperties.RunedBefore = true;
        Program.ProgrmStarted = true;
    }

    [Fact]
    public void MessageWithALoneLessThanSignLoadsItsTags()
    {
        MsgClass M = new MsgClass("1 < 2 > 0 <Rows>5</Rows>");
        Assert.Equal("Rows=5", string.Join(";", M.Items.Select(x => x.Name + "=" + x.Text)));
    }

    [Fact]
    public void AddressWithNumbersKeepsItsLettersCodes()
    {
        Assert.Equal("%d8%a8%20%d9%a1%d9%a2", WebAppTools.GetUtfLocFromString("\u0628 12", true));
    }

    [Fact]
    public void GridOptionTakesEachFieldsOwnDataType()
    {
        XmlDocument D = new XmlDocument();
        D.LoadXml("<Fields><Active><DataType>4</DataType><Width>75</Width></Active></Fields>");
        OptionControl Op = new OptionControl { MyType = 5 };
        Op.IDField.Name = "ID";
        Op.AddFields(D.DocumentElement);
        Op.PrepareMe();
        Assert.IsType<DataGridViewCheckBoxColumn>(((SpViewGrid)Op.MyCr).Columns["Active"]);
    }

    [Fact]
    public void WrongOldPasswordIsNotReportedAsChanged()
    {
        bool Changed = true, Open = false;
        var Seen = Ui.Run(() => Changed = new FrmChangePass().ShowMe(), Ui.On("FrmChangePass", F =>
        {
            Ui.Find<TextBox>(F, "TxPass").Text = "not-" + Guid.NewGuid();
            Ui.Find<TextBox>(F, "TNewPass").Text = Ui.Find<TextBox>(F, "TNewPass2").Text = "new-pw";
            ((FrmOKCancel)F).BtOK.PerformClick();
            Open = F.Visible;
            F.Close();
        }));
        Assert.Contains("MessageBoxForm: Old Password is Not True", Seen);
        Assert.True(Open);
        Assert.False(Changed);
    }

    [Fact]
    public void JobsBuilderStopsAndTellsWhenAStatementFails()
    {
        FrmSQLServer.SaveServer(Central.Server, "sa", "sa", false);
        foreach (string Db in new[] { "BadSync", "Store1", "Store2", "Store3" })
            try { Central.Run("Talreria_Data", "Create Database " + Db); } catch (System.Data.SqlClient.SqlException) { }
        // Not a table, so the template's "Drop Table SyncSettings" fails.
        Central.Run("BadSync", "Create View SyncSettings As Select 1 As Value");
        Form B = null;
        var Seen = Ui.Run(() => new FrmJobsBuilder().ShowMe(),
            Ui.On("FrmJobsBuilder", F =>
            {
                B = F;
                Ui.Find<Button>(F, "BtSetDB").PerformClick();
                Ui.Find<Button>(F, "BtStart").PerformClick();
            }),
            Ui.On("FrmShareData", F =>
            {
                ComboBox Srv = Ui.Find<ComboBox>(F, "CmbServer");
                Srv.SelectedIndex = Srv.Items.IndexOf(Central.Server);
                ComboBox Dbs = Ui.Find<ComboBox>(F, "CmbDB");
                Dbs.SelectedIndex = Dbs.Items.IndexOf("BadSync");
                ((FrmOKCancel)F).BtOK.PerformClick();
            }),
            Ui.On("MessageBoxForm", M => { M.Close(); B.Close(); }));
        Assert.DoesNotContain(Seen, x => x.StartsWith("Exception"));
        Assert.DoesNotContain("MessageBoxForm: Mission Done Successfully", Seen);
        // Stopped, so Start can run it again.
        Assert.False(Ui.Field<bool>(B, "InWork"));
        Assert.True(Ui.Find<Button>(B, "BtStart").Enabled, string.Join("\n", Seen));
    }
}
