/*
 * Holds one field's condition data: its id, display text, value type, level and card type. The
 * constructor sets Text01 to empty and Index and MainIndex to zero, so callers assign those
 * afterwards.
 */
using System;

using Dalratra.Classes;

namespace Dalratra.Forms.Reports.Controls
{
    public struct ConditionInfo
    {
        public string FldName;
        public ValueType ValueType;
        public string Text;
        public byte Level;
        public int Index;
        public int MainIndex;
        public ICardType CardType;

        public string Text01;

        public ConditionInfo(string FldID, string FldText, ValueType FldType, byte Lvl, ICardType Ctp)
        {
            FldName = FldID;
            Text = FldText;
            ValueType = FldType;
            Level = Lvl;
            CardType = Ctp;
            Text01 = "";
            Index = MainIndex = 0;
        }
    }
}
