using System.Collections.Generic;
using System.Xml;
using TransactionsController.Classes;

namespace TransactionsController.Controls
{
    /// <summary>
    /// The terms a Jobs Builder template brings (its TermsEn/TermsAr elements: one child per term,
    /// named by the term's ID). The indexer gives the term in the program's language, else in the
    /// other one, else the ID itself.
    /// </summary>
    public class QuickTranslator
    {
        private Dictionary<string, string> En = new Dictionary<string, string>();
        private Dictionary<string, string> Ar = new Dictionary<string, string>();

        public void LoadFromXML(XmlNode Xt, ProgramLanguage Lng)
        {
            Dictionary<string, string> D = Lng == ProgramLanguage.Arabic ? Ar : En;
            foreach (XmlNode X in Xt.ChildNodes)
                D[Functions.NetIDValue(X.Name).ToLowerInvariant()] = X.InnerText;
        }

        public string this[string ID]
        {
            get
            {
                string Ky = Functions.NetIDValue(ID ?? "").ToLowerInvariant();
                string Rt;
                Dictionary<string, string> First = ProgramProperties.CurrentLanguage == ProgramLanguage.Arabic ? Ar : En;
                Dictionary<string, string> Second = First == Ar ? En : Ar;
                if (First.TryGetValue(Ky, out Rt) && Rt.Length > 0) return Rt;
                if (Second.TryGetValue(Ky, out Rt) && Rt.Length > 0) return Rt;
                return ID;
            }
        }
    }
}
