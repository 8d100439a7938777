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

        public class LanguageCrypto
        {
            public byte[] Decrypt(byte[] Data)
            {
                return Data;
            }
        }
    }
}
