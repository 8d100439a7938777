namespace Dalratra.Classes.Database
{
    /// <summary>
    /// General string helper: the length of a text, 0 for null.
    /// </summary>
    public static class MyGeneral_Lib
    {
        public static int GetStrLenH(string text)
        {
            return text == null ? 0 : text.Length;
        }
    }
}
