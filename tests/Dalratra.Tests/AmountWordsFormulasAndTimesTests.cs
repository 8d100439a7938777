using System;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Classes.Methods;
using Xunit;

// What the entry screens and reports work out from plain values: a typed time, a formula, an amount in words, and the
// table that a designed form's values make.
public class AmountWordsFormulasAndTimesTests
{
    [Fact]
    public void TypedTimesKeepTheirZerosAndTheirAfternoonMarker()
    {
        DateTime Day = new DateTime(2020, 1, 1);
        Assert.Equal(Day.AddHours(10).AddMinutes(5), Functions.GetTimeDate("10:05", Day));
        Assert.Equal(Day.AddHours(23).AddMinutes(32).AddSeconds(48), Functions.GetTimeDate("11:32:48 PM", Day));
        Assert.Equal(Day.AddHours(11).AddMinutes(32).AddSeconds(48), Functions.GetTimeDate("11:32:48 AM", Day));
    }

    [Fact]
    public void FormulasMultiplyBeforeAddingAndCeilingRoundsNegativesUp()
    {
        Assert.Equal(7, SpMath.CalcThis("1+2*3"));
        Assert.Equal(4, SpMath.CalcThis("5-2+1"));
        Assert.Equal(-6, SpMath.CEILING(-7, 3));
    }

    [Fact]
    public void AmountsInFrenchAndTurkishWords()
    {
        Assert.Equal("soixante-dix", NumberToString.GetFrNumberString(70, "", false));
        Assert.Equal("soixante et onze", NumberToString.GetFrNumberString(71, "", false));
        Assert.Equal("quatre-vingts", NumberToString.GetFrNumberString(80, "", false));
        Assert.Equal("quatre-vingt-dix", NumberToString.GetFrNumberString(90, "", false));
        Assert.Equal(NumberToString.GetTrNumberString(2) + " " + NumberToString.GetTrNumberString(1000000000) + " " +
            NumberToString.GetTrNumberString(123), NumberToString.GetTrNumberString(2000000123));
    }

    [Fact]
    public void EachEntrysValuesFillItsOwnColumn()
    {
        ValueItem Width = new ValueItem("Width", "Width", null, global::ValueType.Number);
        Width.Values.Add(120);
        ValueItem Height = new ValueItem("Height", "Height", null, global::ValueType.Number);
        Height.Values.Add(40);
        yDataTable Table = ProgramValues.GetTableFromControls(new List<ValueItem> { Width, Height });
        Assert.Equal(120, Table[0]["Width"]);
        Assert.Equal(40, Table[0]["Height"]);
    }
}
