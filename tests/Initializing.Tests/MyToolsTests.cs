using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dalratra.Classes.Methods;
using Initializing;
using Initializing.Controls;
using Xunit;

namespace Initializing.Tests
{
    public class MyToolsTests
    {
        // The program's folder (MyLocation, from Application.StartupPath) is the test host's: take the tests' own.
        public MyToolsTests()
        {
            typeof(MyTools).GetField("_loc", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + @"\");
        }

        // Runs the job and answers No to any message box it shows; gives the box's caption, or null.
        static string Answering(System.Action Job)
        {
            string Caption = null;
            Timer Tm = new Timer { Interval = 300 };
            Tm.Tick += (s, e) =>
            {
                foreach (Form F in Application.OpenForms.Cast<Form>().Where(F => F.Visible && F.Modal).ToList())
                {
                    Caption = F.Text;
                    F.DialogResult = DialogResult.No;
                }
            };
            Tm.Start();
            try { Job(); } finally { Tm.Stop(); }
            return Caption;
        }

        [Theory]
        [InlineData("Update_5_6.exe", false, true)]
        [InlineData("Update_5_4.exe", false, false)]
        [InlineData("Update_5_6.exe", true, false)]
        public void UpdateFolderIsChecked(string UpdateFile, bool StopAutoUpdate, bool Asked)
        {
            string Dir = Path.Combine(Path.GetTempPath(), "InitializingUpdates");
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            File.WriteAllText(Path.Combine(Dir, UpdateFile), "");
            MyTools.SaveLocalFile(MyTools.MyLocation + "TempItems", "LastUpdatedFile", "5_5");
            InitializingTools.LocalUpdateLocation = Dir;
            InitializingTools.StopAutoUpdate = StopAutoUpdate;
            try
            {
                Assert.Equal(Asked, Answering(MyTools.CheckForUpdate) != null);
            }
            finally
            {
                InitializingTools.LocalUpdateLocation = "";
                InitializingTools.StopAutoUpdate = false;
            }
        }

        [Fact]
        public void CentralServerTellsOfANewVersion()
        {
            // Talreria.sql on the SQL Server stand-in (App.config's UpdateServer), with a version newer than this one for this edition.
            Run("Drop Function If Exists dbo.Fun001");
            Run("Drop Table If Exists Versions");
            foreach (string Batch in Regex.Split(File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Talreria.sql")), @"^GO\s*$", RegexOptions.Multiline))
                Run(Batch);
            Run("Insert Into Versions(Program,Version)Values(@p0,@p1)", (int)MyTools.ProgramType, MyTools.MyVersion + 1);
            InitializingTools.LocalUpdateLocation = "";
            InitializingTools.StopAutoUpdate = false;
            Assert.NotNull(Answering(MyTools.CheckForUpdate));
        }

        static void Run(string Sql, params object[] Prms)
        {
            using (SqlConnection Cn = new SqlConnection("Data Source=" + ConfigurationManager.AppSettings["UpdateServer"] + ";Initial Catalog=Talreria;User ID=sa;Password=sa"))
            using (SqlCommand Cm = new SqlCommand(Sql, Cn))
            {
                for (int i = 0; i < Prms.Length; i++) Cm.Parameters.AddWithValue("@p" + i, Prms[i]);
                Cn.Open();
                Cm.ExecuteNonQuery();
            }
        }

        [Fact]
        public void EditionIsToldByTheExeBesideIt()
        {
            string Exe = MyTools.MyLocation + "MiniXtra.exe";
            File.WriteAllText(Exe, "");
            MyTools.ProgramType = MyProgram.None;
            try
            {
                Assert.Equal(MyProgram.MiniXtra, MyTools.ProgramType);
                Assert.Equal(3, (int)MyTools.ProgramType);
            }
            finally
            {
                File.Delete(Exe);
                MyTools.ProgramType = MyProgram.None;
            }
            Assert.Equal(MyProgram.GarlaTro, MyTools.ProgramType);
        }

        [Fact]
        public void TermFileTranslatesControls()
        {
            string Fl = Path.Combine(Path.GetTempPath(), "InitializingTerms.xml");
            File.WriteAllText(Fl, "<Term_File><Properties><Name>Test</Name><RightToLeft>1</RightToLeft></Properties>" +
                "<Types><General><Terms><Term><Word>Save</Word><Text>Enregistrer</Text></Term></Terms></General></Types></Term_File>");
            EmptyGroupBox Box = new EmptyGroupBox { Word = "Cancel" };
            EmptyLabel Lb = new EmptyLabel { Word = "Save" };
            Box.Controls.Add(Lb);
            Translator.Language = new SpLanguage(Fl);
            try
            {
                Translator.PrepareControl(new Panel { Controls = { Box } });
                Assert.Equal("Enregistrer", Lb.Text);
                Assert.Equal("Cancel", Box.Text);
                Assert.True(ProgramProperties.ProgramIsRightToLeft);
            }
            finally
            {
                Translator.Language = null;
            }
        }
    }
}
