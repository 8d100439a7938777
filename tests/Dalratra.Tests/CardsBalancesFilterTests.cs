using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Dalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Reports;
using Xunit;

// 010's cards balances report, whose filter is SQL text with the exchange rate in it, under a culture whose decimal
// separator is a comma.
[Collection("Dalratra settings")]
public class CardsBalancesFilterTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static void WithCommaCulture(Action Job)
    {
        CultureInfo Was = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Job();
        }
        finally { Thread.CurrentThread.CurrentCulture = Was; }
    }

    static T Uninitialized<T>()
    {
        var Obj = (T)FormatterServices.GetUninitializedObject(typeof(T));
        GC.SuppressFinalize(Obj);
        return Obj;
    }

    [Fact]
    public void TheCardsBalancesFilterIsACurrencyConditionWithTheRateWrittenWithADot()
    {
        var Report = Uninitialized<CardsBalances>();
        WithCommaCulture(() =>
        {
            using (var Currency = new XtrSearchData())
            using (var Rate = new XtrDataNumber())
            {
                Currency.Value = DatabaseProperties.DefaultCurrency;
                Rate.Value = 1.5;
                typeof(CardsBalances).GetField("CurrencySearch2", Any).SetValue(Report, Currency);
                typeof(CardsBalances).GetField("AmountField", Any).SetValue(Report, Rate);
                string Filter = (string)typeof(CardsBalances).GetMethod("BuildFilterClause", Any).Invoke(Report, null);
                Assert.Contains("Rate = 1.5)", Filter);
                Assert.StartsWith("(1 = 1 AND (CurrencyId =", Filter);
            }
        });
    }
}
