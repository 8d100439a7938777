// Members of Dalratra.Classes.ProgramLanguage that no file declares: LangData, the language packs whose codes Voids.LoadLang
// decrypts to find the Arabic and English packs (Code in base 64, Crypto.Decrypt). The packs and their keys are not in the
// tree, so the list is empty, and Decrypt is a hidden-data stand-in that decodes nothing: it hands the bytes back.
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public static partial class ProgramLanguage
    {
        public static List<LanguageData> LangData = new List<LanguageData>();

        public class LanguageData
        {
            public string Code = "";
            public LanguageCrypto Crypto = new LanguageCrypto();
        }

        // The language ids NumberToString writes numbers in. Arabic is 1 (Translator: language 1 is translated to Arabic, and
        // the main language 0 is the English default); Turkish and French are not shown and take the next free numbers.
        public static class Languages
        {
            public const int AR = 1;
            public const int TR = 2;
            public const int FR = 3;
        }

        public class LanguageCrypto
        {
            public byte[] Decrypt(byte[] Data)
            {
                return Data;
            }
        }
    }
}
