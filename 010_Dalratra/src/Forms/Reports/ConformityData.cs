/*
 * Plain record of a caption, currency identifier and currency name, a date, a numeric value and
 * notes, filled in by its constructor.
 */
using System;

namespace Dalratra.Forms.Reports
{
    public struct ConformityData
    {
        public string Caption;
        public string CurrencyID;
        public DateTime DoneIn;
        public double Value;
        public string Notes;
        public string CurrencyName;

        /// <summary>
        /// Copies each argument unchanged with no checks, so null strings are stored as null.
        /// </summary>
        public ConformityData(string Cpt, string Crr, DateTime InDate, double Nmb, string Nts, string CrrName)
        {
            Caption = Cpt;
            CurrencyID = Crr;
            DoneIn = InDate;
            Value = Nmb;
            Notes = Nts;
            CurrencyName = CrrName;
        }
    }
}
