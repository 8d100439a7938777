/*
 * Narrows a search condition with extra adjustment conditions stored in the
 * M_ConditionsOperationins table, keyed by card source table number and a numeric id.
 * GetExtraContidion maps the card type to its table number, loads that number's conditions into
 * the shared collection on first use, then looks up the entry for the given id and ANDs it onto
 * the old condition. Only table numbers 7 and 16 ever yield conditions.
 */
using System.Collections.Generic;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public class ControlsAdjustment
    {
        //Classes
        TowStringsValueCollection _DataConditions;

        //Prepertirs
        public List<int> LoadedCards;

        //Constracters
        public ControlsAdjustment()
        {
            LoadedCards = null;
            _DataConditions = new TowStringsValueCollection();
            LoadedCards = new List<int>();
        }

        //Control Codes
        public void ResitGeneralConditions(XtrSearchData Srh, ICardType _ctp, int PiD)
        {
            Srh.SearchCondition = GetExtraContidion(Srh.SearchCondition, _ctp, PiD);
        }

        public string GetExtraContidion(string OldCnd, ICardType _ctp, int PiD)
        {
            int Tp = GetSTBNUmber(_ctp);
            // Each table number is queried at most once; LoadedCards records it even when no query
            // runs.
            if (!LoadedCards.Contains(Tp))
                LoadCondition(Tp);

            // The key must be built the same way as in LoadCondition, so a stored TB_ID such as
            // "$Bank_Other3" matches Tp 7 with PiD 3.
            string Key = Functions.Enc(IDField(Tp, PiD));
            string Qr = _DataConditions[Key];
            if (Functions.NoText(Qr)) return OldCnd;
            Qr = DataCondition(Tp, Qr, PiD);

            if (Functions.NoText(Qr)) return OldCnd;
            if (Functions.NoText(OldCnd)) return Qr;
            // With OldCnd "A" and stored "B", the result is "(A) and (Len(Adr_AccountName)>0 and
            // (B))".
            return "(" + OldCnd + ") and (" + Qr + ")";
        }

        string DataCondition(int Tp, string Qr, int PiD)
        {
            switch (Tp)
            {
                case 7:
                    return "Len(Adr_AccountName)>0 and (" + Qr + ")";
                case 16:
                    return "Len(Adr_AccountName)>0 and (" + Qr + ")";
            }
            // Any other table number returns empty text, which makes GetExtraContidion keep the
            // old condition.
            return "";
        }
        string IDField(int Tp, int PiD)
        {
            switch (Tp)
            {
                case 7:
                    return "$Bank_Other" + PiD;
                case 16:
                    return "$Bank_Cheques" + PiD;
            }
            return "";
        }

        #region Loadings
        void LoadCondition(int c)
        {
            string Sp = "";
            switch (c)
            {
                case 16: Sp = GetIDStatment("$Bank_Cheques"); break;
                case 7: Sp = GetIDStatment("$Bank_Other"); break;
            }
            // Numbers other than 7 and 16 are marked loaded without reading the database.
            if (Sp.Length == 0)
            {
                LoadedCards.Add(c);
                return;
            }
            TBReader Rd = Functions.GetTBReader("Select TB_ID,AdjustmentConditions " +
                "from [M_ConditionsOperationins] " +
                "where SrcTable in (" + Sp + ") and Len(AdjustmentConditions)>0", DataAccessingType.AutoDetect);
            while (Rd.Read())
                _DataConditions.Add(Functions.Enc(Rd.GetString("TB_ID")), Rd.GetString("AdjustmentConditions"));
            LoadedCards.Add(c);
        }

        string GetIDStatment(string c)
        {
            string R = "";
            // For "$Bank_Other" this builds "'$Bank_Other1','$Bank_Other2',…,'$Bank_Other5'" for
            // the SQL in-list.
            for (int i = 1; i <= 5; i++)
            {
                if (R.Length > 0) R += ",";
                R += "'" + c + i + "'";
            }
            return R;
        }
#endregion
        
        int GetSTBNUmber(ICardType c)
        {
            return DatabaseValues.GetCardSourceTableNumber(c);
        }
    }
}
