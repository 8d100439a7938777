using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Classes.Methods;
using Initializing;
using Initializing.Controls;
using Xunit;

namespace Initializing.Tests
{
    public class MyToolsTests
    {
        // Runs the job and answers No to any message box it shows; gives the box's caption, or null.
        static string Answering(System.Action Job)
        {
            string Caption = null;
            Timer Tm = new Timer { Interval = 300 };
            Tm.Tick += (s, e) =>
            {
                foreach (Form F in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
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
