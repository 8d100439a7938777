// One column of a card's grid box (GridBox.AddCol fills it; the card printer and designer read it).
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.Report.DesignCard
{
    public class eColInfo
    {
        public string ClKey = "";
        public int ClWidth;
        public string HeaderTxt = "";
        public Font ClFont;
        /// <summary>True for a value column (GridBox.AddCol(ValueCol, ...)); its value comes from FunName.</summary>
        public bool ValueCol;
        public string FunName = "";
        public string MainParamtrCol = "";
        public ValueColType ValueType;
        public ValueColType ValueType2;
        public Control RtlControl;
        public string ClFormat = "";
        public string StringOption1 = "";
        /// <summary>0 centre, 1 left, 2 right (the codes of GridBox's alignment list).</summary>
        public int TextAlign;
    }
}
