// The statements' key words, read by XtrDataNumeric's constructor (KeyWords.KeyFillInteger). The key
// words' texts are not in the tree, so each constant holds its own name.
namespace Dalratra.Controls.EnterDataXtra
{
    public static class Statements
    {
        public static class KeyWords
        {
            public const string KeyFillInteger = "KeyFillInteger";
        }
    }
}
