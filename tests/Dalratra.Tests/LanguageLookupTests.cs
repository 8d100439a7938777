using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Dalratra.Classes;
using Xunit;

// The program's languages are found by their IDs, which need not be their places in the list: the packs load in name
// order, so Arabic (ID 1) comes first and English (ID 0) second. The languages are the program's own state, shared with
// the program's start, so this runs beside no other test of the program and puts them back.
[Collection("Dalratra settings")]
public class LanguageLookupTests
{
    [Fact]
    public void TheChosenLanguageIsFoundByItsID()
    {
        string Packs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/");
        var IDs = (List<int>)typeof(ProgramLanguage).GetField("ProgramIDs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        FieldInfo Current = typeof(ProgramLanguage).GetField("_CurrentLanguageID", BindingFlags.NonPublic | BindingFlags.Static);
        var OldItems = new List<SpLanguage>(ProgramLanguage.Items);
        var OldIDs = new List<int>(IDs);
        object OldCurrent = Current.GetValue(null);
        bool OldLoaded = ProgramProperties.ProgramLoaded;
        try
        {
            ProgramLanguage.Items.Clear();
            IDs.Clear();
            foreach (string Pack in new[] { "Arabic.xml", "English.xml" })
            {
                var Lang = new SpLanguage(Path.Combine(Packs, Pack));
                ProgramLanguage.Items.Add(Lang);
                IDs.Add(Lang.ID);
            }
            ProgramProperties.ProgramLoaded = true;

            ProgramLanguage.CurrentLanguageID = 1;
            Assert.Equal("Arabic", ProgramLanguage.CurrentLanguage.Name);
            Assert.True(ProgramLanguage.IsRightToLeft);
            ProgramLanguage.CurrentLanguageID = 0;
            Assert.Equal("English", ProgramLanguage.CurrentLanguage.Name);
            Assert.True(ProgramLanguage.LangIsRightToLeft(1));
            Assert.False(ProgramLanguage.LangIsRightToLeft(0));
        }
        finally
        {
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(OldItems);
            IDs.Clear();
            IDs.AddRange(OldIDs);
            Current.SetValue(null, OldCurrent);
            ProgramProperties.ProgramLoaded = OldLoaded;
        }
    }
}
