namespace TransactionsController
{
    /// <summary>
    /// The program's terms. No term list ships with this part, so each term is shown as its key
    /// (the English text) in every language.
    /// </summary>
    public static class Translator
    {
        public static string Term(string Wrd)
        {
            return Wrd ?? "";
        }
    }
}
