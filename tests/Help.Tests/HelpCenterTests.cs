using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Help;
using Help.Classes;
using Help.SpControls;
using Help.SpForms;
using Microsoft.Win32;
using Xunit;

// The Help Center as Help.exe's Main joins it: terms loaded, the main form prepared and shown, the index
// opened by the main form's Shown. Pages come from a local listener that the HelpServer setting points at.
[Collection("Help")]
public class HelpCenterTests : IDisposable
{
    static readonly Assembly HelpExe = typeof(MainForm).Assembly;
    readonly HttpListener pages = new HttpListener();
    readonly MainForm main;
    readonly string server;

    public HelpCenterTests()
    {
        int port = new Random().Next(20000, 30000);
        server = "127.0.0.1:" + port;
        pages.Prefixes.Add("http://" + server + "/");
        pages.Start();
        ThreadPool.QueueUserWorkItem(_ => Serve());
        Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\" + MyProperties.AppName + @"\Help", "HelpServer", server);
        HelpExe.GetType("Help.Classes.MyProperties").GetField("_loc", BindingFlags.NonPublic | BindingFlags.Static)
            .SetValue(null, AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar);
        Translator.SetLanguege(SpLanguage.English);
        Voids.LoadProgram();
        main = new MainForm();
        HelpExe.GetType("Help.Program").GetField("FrmMain").SetValue(null, main);
        main.PrepareMe();
    }

    void Serve()
    {
        while (pages.IsListening)
        {
            HttpListenerContext c;
            try { c = pages.GetContext(); } catch { return; }
            string path = Uri.UnescapeDataString(c.Request.RawUrl).Replace('\\', '/');
            byte[] body = System.Text.Encoding.UTF8.GetBytes("<html><body>Journal Entry</body></html>");
            c.Response.StatusCode = path == "/help/Accounting/GarlaTro/en/Entries/index.html" ? 200 : 404;
            if (c.Response.StatusCode == 200) c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        }
    }

    public void Dispose()
    {
        pages.Stop();
        main.Dispose();
        HelpExe.GetType("Help.Program").GetField("FrmMain").SetValue(null, null);
    }

    void Pump() { for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(10); } }

    SpTreeView OpenIndex()
    {
        main.Show();
        Pump();
        Form index = main.MdiChildren.Single(f => f is FrmIndex);
        return (SpTreeView)typeof(FrmIndex).GetField("Tv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(index);
    }

    [Fact]
    public void OpensOnTheIndexTreeFromLinksXml()
    {
        SpTreeView tree = OpenIndex();
        Assert.Equal(new[] { "Accounting", "Database" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(new[] { "Journal Entry", "General Ledger" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(0, tree.Nodes[0].Nodes[0].ImageIndex);
    }

    [Fact]
    public void SelectingATopicLoadsItsPageOrSaysNotReady()
    {
        SpTreeView tree = OpenIndex();
        tree.SelectedNode = tree.Nodes[1].Nodes[0];   // Database > Backup: no page on the server
        Pump();
        Assert.Equal("Help File Not Ready", main.LpNotes.Text);
        tree.SelectedNode = tree.Nodes[0].Nodes[0];   // Accounting > Entries: served
        Pump();
        Assert.NotEqual("Help File Not Ready", main.LpNotes.Text);
    }

    [Fact]
    public void StartLinkThatIsMissingIsReportedAndUsedOnce()
    {
        Statcics.QuickLaunchLink = "http://" + server + "/help/Nothing/index.html";
        OpenIndex();
        Assert.Equal("Help File Not Ready", main.LpNotes.Text);
        Assert.Equal("", Statcics.QuickLaunchLink);
    }

    [Fact]
    public void LanguageMenuRetranslatesAndArabicTurnsRightToLeft()
    {
        OpenIndex();
        Commands.RunCommand(1, "1");
        Assert.Equal("مركز المساعدة - [الفهرس]", main.Text);
        Assert.Equal(RightToLeft.Yes, main.RightToLeft);
        Commands.RunCommand(1, "0");
        Assert.Equal("Help Center - [Index]", main.Text);
        Assert.Equal(RightToLeft.No, main.RightToLeft);
    }
}
