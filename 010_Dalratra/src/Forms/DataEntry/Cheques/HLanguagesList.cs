// The language list the cheque forms (FrmReturnReceivableCheque) read their words, alerts and statement parts from by key. The texts are not in the tree, so each key gives itself back.
namespace Dalratra.Forms.DataEntry.Cheques
{
    public class HLanguagesList
    {
        public string GetValue(string Key)
        {
            return Key;
        }
    }
}
