/*
 * Builds one text string for the InventoryCheckListXtra report from a fixed list of string-table
 * entries, each paired with a flag. BuildCheckListText fetches every entry through
 * StringTable.StringTable.GetString2 and walks the list in order. For each entry it appends a
 * block in which the entry's text appears three times between separator strings taken from the
 * same table. The flag, plus a match against one particular table entry, picks which of three
 * separator sets is used. Nothing is kept between calls, so each call rebuilds the list and the
 * result from the table.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.Linq;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class InventoryCheckListXtra : FinalReport
    {
        /// <summary>
        /// Returns the accumulated text, which the class's other report code can pick up. The
        /// string table is read again on every call, so the result follows whatever GetString2
        /// returns at that moment.
        /// </summary>
        private string BuildCheckListText()
        {
            // Each entry's flag chooses its block shape in the loop below. Only five entries are
            // true: the three consecutive ones from 381828 to 381894, plus 385378 and 381302.
            // Every other entry is false and gets the third block shape. Entries are emitted in
            // list order, so moving an entry moves its block in the output. Changing a flag
            // changes its separators.
            List<StringAndBool> removeList = new List<StringAndBool>()
            {
                new StringAndBool(StringTable.StringTable.GetString2(30210), false),
                new StringAndBool(StringTable.StringTable.GetString2(36596), false),
                new StringAndBool(StringTable.StringTable.GetString2(36484), false),
                new StringAndBool(StringTable.StringTable.GetString2(31742), false),
                new StringAndBool(StringTable.StringTable.GetString2(11760), false),
                new StringAndBool(StringTable.StringTable.GetString2(30010), false),
                new StringAndBool(StringTable.StringTable.GetString2(30060), false),
                new StringAndBool(StringTable.StringTable.GetString2(30110), false),
                new StringAndBool(StringTable.StringTable.GetString2(30160), false),
                new StringAndBool(StringTable.StringTable.GetString2(302802), false),
                new StringAndBool(StringTable.StringTable.GetString2(182958), false),
                new StringAndBool(StringTable.StringTable.GetString2(302974), false),
                new StringAndBool(StringTable.StringTable.GetString2(285020), false),
                new StringAndBool(StringTable.StringTable.GetString2(285052), false),
                new StringAndBool(StringTable.StringTable.GetString2(285084), false),
                new StringAndBool(StringTable.StringTable.GetString2(285116), false),
                new StringAndBool(StringTable.StringTable.GetString2(285148), false),
                new StringAndBool(StringTable.StringTable.GetString2(302734), false),
                new StringAndBool(StringTable.StringTable.GetString2(302870), false),
                new StringAndBool(StringTable.StringTable.GetString2(302924), false),
                new StringAndBool(StringTable.StringTable.GetString2(284868), false),
                new StringAndBool(StringTable.StringTable.GetString2(299324), false),
                new StringAndBool(StringTable.StringTable.GetString2(49420), false),
                new StringAndBool(StringTable.StringTable.GetString2(46156), false),
                new StringAndBool(StringTable.StringTable.GetString2(19232), false),
                new StringAndBool(StringTable.StringTable.GetString2(173422), false),
                new StringAndBool(StringTable.StringTable.GetString2(173672), false),
                new StringAndBool(StringTable.StringTable.GetString2(6330), false),
                new StringAndBool(StringTable.StringTable.GetString2(224200), false),
                new StringAndBool(StringTable.StringTable.GetString2(381056), false),
                new StringAndBool(StringTable.StringTable.GetString2(180686), false),
                new StringAndBool(StringTable.StringTable.GetString2(180900), false),
                new StringAndBool(StringTable.StringTable.GetString2(414824), false),
                new StringAndBool(StringTable.StringTable.GetString2(146286), false),
                new StringAndBool(StringTable.StringTable.GetString2(180644), false),
                new StringAndBool(StringTable.StringTable.GetString2(180858), false),
                new StringAndBool(StringTable.StringTable.GetString2(26258), false),
                new StringAndBool(StringTable.StringTable.GetString2(180614), false),
                new StringAndBool(StringTable.StringTable.GetString2(180828), false),
                new StringAndBool(StringTable.StringTable.GetString2(45230), false),
                new StringAndBool(StringTable.StringTable.GetString2(380986), false),
                new StringAndBool(StringTable.StringTable.GetString2(414852), false),
                new StringAndBool(StringTable.StringTable.GetString2(31776), false),
                new StringAndBool(StringTable.StringTable.GetString2(190856), false),
                new StringAndBool(StringTable.StringTable.GetString2(190878), false),
                new StringAndBool(StringTable.StringTable.GetString2(180978), false),
                new StringAndBool(StringTable.StringTable.GetString2(181020), false),
                new StringAndBool(StringTable.StringTable.GetString2(381188), false),
                new StringAndBool(StringTable.StringTable.GetString2(381220), false),
                new StringAndBool(StringTable.StringTable.GetString2(173330), false),
                new StringAndBool(StringTable.StringTable.GetString2(173062), false),
                new StringAndBool(StringTable.StringTable.GetString2(172902), false),
                new StringAndBool(StringTable.StringTable.GetString2(172742), false),
                new StringAndBool(StringTable.StringTable.GetString2(172582), false),
                new StringAndBool(StringTable.StringTable.GetString2(145942), false),
                new StringAndBool(StringTable.StringTable.GetString2(29764), false),
                new StringAndBool(StringTable.StringTable.GetString2(381828), true),
                new StringAndBool(StringTable.StringTable.GetString2(381860), true),
                new StringAndBool(StringTable.StringTable.GetString2(381894), true),
                new StringAndBool(StringTable.StringTable.GetString2(61854), false),
                new StringAndBool(StringTable.StringTable.GetString2(181230), false),
                new StringAndBool(StringTable.StringTable.GetString2(191304), false),
                new StringAndBool(StringTable.StringTable.GetString2(181390), false),
                new StringAndBool(StringTable.StringTable.GetString2(181482), false),
                new StringAndBool(StringTable.StringTable.GetString2(191330), false),
                new StringAndBool(StringTable.StringTable.GetString2(181256), false),
                new StringAndBool(StringTable.StringTable.GetString2(181360), false),
                new StringAndBool(StringTable.StringTable.GetString2(191356), false),
                new StringAndBool(StringTable.StringTable.GetString2(181508), false),
                new StringAndBool(StringTable.StringTable.GetString2(191252), false),
                new StringAndBool(StringTable.StringTable.GetString2(191386), false),
                new StringAndBool(StringTable.StringTable.GetString2(181548), false),
                new StringAndBool(StringTable.StringTable.GetString2(191278), false),
                new StringAndBool(StringTable.StringTable.GetString2(191412), false),
                new StringAndBool(StringTable.StringTable.GetString2(226232), false),
                new StringAndBool(StringTable.StringTable.GetString2(226100), false),
                new StringAndBool(StringTable.StringTable.GetString2(225982), false),
                new StringAndBool(StringTable.StringTable.GetString2(181062), false),
                new StringAndBool(StringTable.StringTable.GetString2(181160), false),
                new StringAndBool(StringTable.StringTable.GetString2(191438), false),
                new StringAndBool(StringTable.StringTable.GetString2(414874), false),
                new StringAndBool(StringTable.StringTable.GetString2(385378), true),
                new StringAndBool(StringTable.StringTable.GetString2(381302), true),
                new StringAndBool(StringTable.StringTable.GetString2(30260), false),
                new StringAndBool(StringTable.StringTable.GetString2(61930), false),
                new StringAndBool(StringTable.StringTable.GetString2(385362), false)
            };


            // Accumulator that every iteration passes back into PrinterSetup.Join as the first
            // piece, so each block lands after all earlier ones.
            string replaceString = "";
            // List order is kept. The first entry, fetched with 30210, yields the first block and
            // the last, fetched with 385362, yields the last.
            foreach (StringAndBool sab in removeList)
            {
                // True entries take one of the two special shapes. False entries fall to the else
                // at the bottom, which uses separators 414982, 414952 and 415052.
                if (sab.BoolValue == true)
                {
                    // The entry's text is compared with a fresh lookup of 385378 using
                    // StringMatcher.EqualsOperation. In the list, the entry built from 385378 is
                    // flagged true, so it reaches this test. The other four true entries come here
                    // as well but take the else branch unless their text also matches. The null
                    // check runs first, so an entry whose table text is null skips the matcher and
                    // takes the else branch with 414982, 415004 and 415034.
                    if (sab.StringValue != null && StringMatcher.MatchesText(sab.StringValue, StringTable.StringTable.GetString2(385378), StringMatcher.EqualsOperation))
                    {
                        // Shape for the matched entry: the running text, then 414916, the entry
                        // text, 414952, the entry text, 414962, the entry text, and the closing
                        // piece 5004. All eight pieces are handed to PrinterSetup.Join with
                        // PrinterSetup.Concat. The else shape directly below keeps the same layout
                        // with 414982, 415004 and 415034 as separators. Both shapes share 5004 as
                        // the last piece.
                        replaceString = PrinterSetup.Join(new string[]
                        {
                            replaceString,
                            StringTable.StringTable.GetString2(414916),
                            sab.StringValue,
                            StringTable.StringTable.GetString2(414952),
                            sab.StringValue,
                            StringTable.StringTable.GetString2(414962),
                            sab.StringValue,
                            StringTable.StringTable.GetString2(5004)
                        }, PrinterSetup.Concat);
                    }
                    else replaceString = PrinterSetup.Join(new string[]
                    {
                        replaceString,
                        StringTable.StringTable.GetString2(414982),
                        sab.StringValue,
                        StringTable.StringTable.GetString2(415004),
                        sab.StringValue,
                        StringTable.StringTable.GetString2(415034),
                        sab.StringValue,
                        StringTable.StringTable.GetString2(5004)
                    }, PrinterSetup.Concat);
                }
                else
                {
                    // Shape for every false entry. It opens with 414982 like the true else shape
                    // and shares 414952 with the matched shape, but its third separator, 415052,
                    // appears in no other branch. With X as the entry text, the block is 414982,
                    // X, 414952, X, 415052, X, 5004, added after the running text.
                    replaceString = PrinterSetup.Join(new string[]
                    {
                        replaceString,
                        StringTable.StringTable.GetString2(414982),
                        sab.StringValue,
                        StringTable.StringTable.GetString2(414952),
                        sab.StringValue,
                        StringTable.StringTable.GetString2(415052),
                        sab.StringValue,
                        StringTable.StringTable.GetString2(5004)
                    }, PrinterSetup.Concat);
                }
            }
            // The list is fixed and never empty, so this always holds one block per entry, joined
            // in list order. No trimming or post-processing is done here.
            return replaceString;
        }
    }
}
