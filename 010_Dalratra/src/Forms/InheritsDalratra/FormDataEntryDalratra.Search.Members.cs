// FormDataEntryDalratra.MyList: the card's list of fields that TextAutoFindLoc (DevicesControler.cs) gives the searcher it opens
// for a quick-find box ("Select " + IDField + "," + MyList.GetCommaSepratedFields()): the display fields of the card's type
// (Statics.GetTypeFields, from _Control).
using Dalratra.Classes;

namespace Dalratra.Forms.InheritsDalratra
{
    public partial class FormDataEntryDalratra
    {
        public CardFieldsList MyList
        {
            get { return new CardFieldsList(this); }
        }

        /// <summary>The display fields of a card.</summary>
        public class CardFieldsList
        {
            private readonly DataForm form;

            public CardFieldsList(DataForm form)
            {
                this.form = form;
            }

            /// <summary>The fields, comma-separated, as _Control keeps them for the card's type.</summary>
            public string GetCommaSepratedFields()
            {
                return Statics.GetTypeFields(form.DataCardType);
            }
        }
    }
}
