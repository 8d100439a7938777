// PaymentsParameter: the names OffliceDataMethods.GetPaymentsValue reads a bill's payments by (each
// row's Income column, and the Expenses value it saves with the rest of the bill's amount). The code shows neither name,
// so each holds its own name.
namespace Dalratra.Classes.Database
{
    public static class PaymentsParameter
    {
        public const string Income = "Income";
        public const string Expenses = "Expenses";
    }
}
