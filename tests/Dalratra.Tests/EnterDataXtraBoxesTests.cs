using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Xunit;

// 010's entry boxes (EnterDataXtra): whole numbers, loaded numbers, dates kept or typed, and search boxes.
public class EnterDataXtraBoxesTests
{
    class DateBox : XtrDateControl
    {
        public void Enters() { OnEnter(EventArgs.Empty); }
        public void Types(char Key) { OnKeyPress(new KeyPressEventArgs(Key)); }
        public void Press(Keys Key) { OnKeyDown(new KeyEventArgs(Key)); }
    }

    [Fact]
    public void AWholeNumberBoxKeepsAnAmountAboveTwoBillion()
    {
        using (var Box = new XtrDataNumber { AllowPart = false })
        {
            Box.Value = 3000000000.7;
            Assert.Equal(3000000000d, Box.Value);
        }
    }

    [Fact]
    public void LoadingANumberBelowTheMaximumKeepsTheMaximum()
    {
        var Table = new DataTable();
        Table.Columns.Add("Copies", typeof(double));
        Table.Rows.Add(12d);
        var Reader = new TBReader(Table);
        Reader.Read();
        using (var Box = new XtrDataNumeric { SaveInField = "Copies" })
        {
            Box.MaxValue = 100;
            Box.SetValue(Reader);
            Assert.Equal(12m, Box.Value);
            Assert.Equal(100m, Box.MaxValue);
        }
    }

    [Fact]
    public void ReturnKeepsAShownDateAndReadsATypedOne()
    {
        using (var Box = new DateBox())
        {
            Box.PrepareMe();
            Box.Value = new DateTime(2024, 5, 1);
            Box.Enters();
            Box.Press(Keys.Return);
            Assert.Equal(new DateTime(2024, 5, 1), Box.Value.Date);

            Box.Enters();
            Box.Text = "1-6-2024";
            Box.Types('4');
            Box.Press(Keys.Return);
            Assert.Equal(new DateTime(2024, 6, 1), Box.Value.Date);
        }
    }

    [Fact]
    public void ASearchBoxSetBeforeTheProgramLoadedTakesLaterValues()
    {
        bool Was = ProgramProperties.ProgramLoaded;
        try
        {
            using (var Box = new XtrSearchData())
            {
                int Changes = 0;
                Box.ValueChanged += delegate { Changes++; };
                ProgramProperties.ProgramLoaded = false;
                Box.Value = "";
                ProgramProperties.ProgramLoaded = true;
                Box.Value = "";
                Assert.Equal(1, Changes);
            }
        }
        finally { ProgramProperties.ProgramLoaded = Was; }
    }
}
