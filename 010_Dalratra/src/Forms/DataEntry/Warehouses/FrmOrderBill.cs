// FrmOrderBill: the order bill that DatabaseVoids.RunCommand opens with a bill code and a record
// (ShowMe(code, key); no code, no form). It is a bill, so it stands in its plainest working form: FrmBill opened the way
// DatabaseVoids opens the other bill forms (the bill's code kept as KeysToSave["Code"] and Tag, then the record shown).
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class FrmOrderBill : FrmBill
    {
        public FrmOrderBill()
        {
            Name = "FrmOrderBill";
        }

        public void ShowMe(string Cmd, string OnKey)
        {
            KeysToSave["Code"] = Cmd;
            Tag = Cmd;
            ShowMe(OnKey);
        }
    }
}
