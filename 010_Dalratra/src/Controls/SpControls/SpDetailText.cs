/*
 * Describes one styled, calculated text of a details view: its statements, view conditions, colour
 * and font, and a link back to the collection that owns it.
 */
using System.Drawing;
using Dalratra.Classes;


namespace Dalratra.Controls.SpControls
{
    public struct SpDetailText
    {
        public SpDetailTextCollection MyCollection;

        public string CalcStatement;

        public string ViewCondition;

        public Color TextColor;

        public Font TextFont;

        public string CalcStatement2, CalcStatement3;

        public string ViewCondition2;

        #region Constructors

        public SpDetailText(Color Clr, Font Fnt, string Clc, SpDetailTextCollection Dc)
        {
            TextColor = Clr;
            TextFont = Fnt;
            CalcStatement = Clc;
            MyCollection = Dc;
            // Secondary statements and conditions start as empty strings rather than null.
            ViewCondition = ""; CalcStatement2 = ""; CalcStatement3 = ""; ViewCondition2 = "";
        }

        #endregion Constructors

        /// <summary>
        /// Copies every field except MyCollection, which the copy leaves at its default value, an
        /// empty collection with null references.
        /// </summary>
        public SpDetailText Clone()
        {
            return new SpDetailText()
            {
                CalcStatement = this.CalcStatement,
                ViewCondition = ViewCondition,
                TextColor = TextColor,
                TextFont = TextFont,
                CalcStatement2 = CalcStatement2,
                CalcStatement3 =CalcStatement3,
                ViewCondition2 = ViewCondition2
            };
        }
    }
}
