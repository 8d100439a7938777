// The phone call sensor's messages, each read as DefUse.X.Translate(form), the term of the key in the program's language.
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.Forms
{
    public static class DefUse
    {
        public static readonly Term SDR_0030 = new Term("SDR_0030");
        public static readonly Term SDR_0031 = new Term("SDR_0031");
        public static readonly Term SDR_0032 = new Term("SDR_0032");
        public static readonly Term SDR_0033 = new Term("SDR_0033");

        public sealed class Term
        {
            private readonly string key;
            public Term(string key) { this.key = key; }
            public string Translate(Control owner) { return ProgramLanguage.Term(key); }
            public override string ToString() { return key; }
        }
    }
}
