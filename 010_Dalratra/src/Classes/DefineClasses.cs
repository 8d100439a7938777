/*
 * Keeps a per-instance cache of translated terms in front of ProgramLanguage.Term, and a holder
 * for a list of RelatedObject items.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;



using Dalratra.Classes;

namespace Dalratra.Classes
{
    public class FormRelatedObject
    {
        public List<RelatedObject> Items;

        public FormRelatedObject()
        {
            Items = new List<RelatedObject>();
        }
    }




    public class QuickTranslate
    {
        private TowStringsValueCollection TrmsPs;

        public QuickTranslate()
        {
            TrmsPs = new TowStringsValueCollection();
        }

        public string Term(string Trm)
        {
            string Out = TrmsPs[Trm];
            // When Functions.NoText rejects the cached value, the term is fetched and stored, so
            // later calls reuse it.
            if (Functions.NoText(Out)) TrmsPs[Trm] = Out = ProgramLanguage.Term(Trm);
            return Out;
        }
    }
}
