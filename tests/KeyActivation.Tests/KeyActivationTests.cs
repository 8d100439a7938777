using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KeyActivationDemo;
using Microsoft.Win32;
using Xunit;

// The activation server is a licence server: here the SpActivation Server setting points at a local
// listener that grants nothing, so activation fails and nothing is stored.
public class KeyActivationTests : IDisposable
{
    readonly HttpListener server = new HttpListener();
    readonly string app = "KeyActivationTest" + Guid.NewGuid().ToString("N");
    const string Refusal = "Serial not valid";

    public KeyActivationTests()
    {
        int port = new Random().Next(30000, 40000);
        server.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.Start();
        ThreadPool.QueueUserWorkItem(_ =>
        {
            while (server.IsListening)
            {
                HttpListenerContext c;
                try { c = server.GetContext(); } catch { return; }
                byte[] body = System.Text.Encoding.UTF8.GetBytes(c.Request.QueryString["C"] == "2" ? Refusal : "");
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        });
        Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\SpActivation", "Server", "127.0.0.1:" + port);
        Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\SpActivation", "Without_https", "1");
    }

    public void Dispose() { server.Stop(); }

    string Stored(string name) =>
        Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\" + app + @"\Activation", name, null) ?? "");

    [Fact]
    public void GetAndSaveActivationFailsAndStoresNothingWhenRefused()
    {
        KeyActivation key = new KeyActivation(app, "1234", "", "1.0");
        Assert.False(key.GetAndSaveActivation());
        Assert.False(key.GetAndSaveActivation(true));
        Assert.Equal("", Stored("Activation"));
        Assert.Equal("", Stored("KeyGuide"));
    }

    [Fact]
    public void SerialDialogShowsTheRefusalAndFails()
    {
        KeyActivation key = new KeyActivation(app, "1234", "", "1.0");
        string shown = null;
        System.Windows.Forms.Timer press = new System.Windows.Forms.Timer { Interval = 200 };
        press.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is KeyActivationDemo.SpForms.ActiveBySerial);
            if (dialog == null) return;
            press.Stop();
            typeof(KeyActivationDemo.SpForms.FormOKCancel).GetMethod("BtAccept_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dialog, new object[] { null, EventArgs.Empty });
            shown = ((Label)dialog.Controls.Find("Lpl", true)[0]).Text;
            dialog.Close();
        };
        press.Start();
        Assert.Equal("Failed", key.ActiveBySerial());
        Assert.Equal(Refusal, shown);
        Assert.Equal("", Stored("Activation"));
    }
}
