/// <summary>
/// Holds a debit and a credit balance as doubles; NewBase builds one from the two amounts, debit
/// first.
/// </summary>
public struct AccountBalanceValue
{
    public double  DebitBalance ;
    public double CreditBalance ;

    public static AccountBalanceValue NewBase(double Dbt , double Crt)
    {
        AccountBalanceValue Rs = new AccountBalanceValue();
        Rs.CreditBalance = Crt;
        Rs.DebitBalance = Dbt;
        return Rs ;
    }
}
