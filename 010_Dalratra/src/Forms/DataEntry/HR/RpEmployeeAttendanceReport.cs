/*
 * Builds the layout of an attendance report. It registers columns with AddField, adds groups of
 * five rows through AddRankRows, adds check-box choices, appends two more fields, and attaches
 * OnItemChecked. Every caption, field name and format is read from StringTable by a numeric id.
 * Items are registered in the order written.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class RpEmployeeAttendance : Dalratra.Forms.Inherits.FinalReport
    {

        /// <summary>
        /// The (sender, EventArgs) signature lets this method serve as an event handler.
        /// OnItemChecked is attached only at the end, after all choices exist.
        /// </summary>
        private void BuildFieldLayout(object sender, EventArgs e)
        {
            // This alias keeps the many string-table lookups short.
            Func<int, string> text = StringTable.StringTable.GetString2;
            // This one format string is shared by most numeric columns and by four of the seven
            // row groups.
            string numberFormat = text(138654);

            // The date column takes its format from DatabaseProperties rather than from the string
            // table.
            AddField(text(138472), text(138486), true, DatabaseProperties.DateFormat);
            AddField(text(138496), text(138496), true);
            AddField(text(138512), text(138534), true);
            AddField(text(138548), text(138590), true);
            AddField(text(138622), text(138638), true, numberFormat);
            AddField(text(138668), text(138686), true, text(138704));
            AddField(text(138740), text(138762), false, numberFormat);
            AddField(text(138786), text(138816), true, numberFormat);
            AddField(text(138848), text(138872), true, numberFormat);
            AddField(text(138898), text(138928), true, numberFormat);
            AddField(text(138960), text(138984), true, numberFormat);
            AddField(text(139010), text(139038), true, numberFormat);
            AddField(text(139068), text(139090), true, numberFormat);
            AddField(text(139114), text(139142), true, numberFormat);
            AddField(text(139172), text(139220), false);
            AddField(text(139244), text(139292), false);

            // The first group below does not use this array, because its second and third ids are
            // in the other order. For example, caption 139394 pairs with field 139038 there, but
            // the second caption of each later group pairs with 138984.
            int[] rankFields = { 138928, 138984, 139038, 139090, 139142 };

            // The filter is built by joining three strings, with only the middle one passed
            // through Term.
            AddRankRows(new[] { 139316, 139394, 139444, 139490, 139534 },
                        new[] { 138928, 139038, 138984, 139090, 139142 },
                        DatabaseProperties.ValuesFormat,
                        string.Concat(text(1402), Term(text(139368)), text(8254)));
            AddRankRows(new[] { 139576, 139616, 139642, 139672, 139696 }, rankFields, numberFormat, text(139608));
            AddRankRows(new[] { 139718, 139752, 139780, 139812, 139838 }, rankFields, numberFormat, text(90050));
            AddRankRows(new[] { 139862, 139904, 139932, 139964, 139990 }, rankFields, numberFormat, text(139896));
            AddRankRows(new[] { 140014, 140066, 140102, 140142, 140176 }, rankFields,
                        DatabaseProperties.ValuesFormat,
                        string.Concat(text(1402), Term(text(11838)), text(140056)));
            AddRankRows(new[] { 140208, 140262, 140300, 140342, 140378 }, rankFields,
                        DatabaseProperties.ValuesFormat,
                        string.Concat(text(1402), Term(text(11838)), text(140252)));
            AddRankRows(new[] { 140412, 140466, 140504, 140546, 140582 }, rankFields,
                        DatabaseProperties.ValuesFormat,
                        string.Concat(text(1402), Term(text(11838)), text(140456)));

            // The third argument of each choice is a flag set to true for the first two choices
            // and false for the rest.
            CheckBoxes.AddChoice(text(140616), text(140642), true);
            CheckBoxes.AddChoice(text(140670), text(140670), true);
            CheckBoxes.AddChoice(text(140698), text(140730), false);
            CheckBoxes.AddChoice(text(140766), text(140796), false);
            CheckBoxes.AddChoice(text(140830), text(140870), false);
            CheckBoxes.AddChoice(text(140962), text(141024), false);
            CheckBoxes.AddChoice(text(141132), text(141166), false);

            // These two fields are added after the choices, so they come after every group of
            // rows.
            AddField(text(141202), text(141226), false, numberFormat);
            AddField(text(141262), text(141288), false, text(138704));

            this.CheckBoxes.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnItemChecked);
        }

        /// <summary>
        /// The two arrays are matched by index. If fieldIds is shorter than captionIds, an
        /// IndexOutOfRangeException is thrown. Extra field ids are ignored, and an empty captionIds
        /// adds nothing. Every row gets the same flag, format and filter.
        /// </summary>
        private void AddRankRows(int[] captionIds, int[] fieldIds, string format, string filter)
        {
            for (int i = 0; i < captionIds.Length; i++)
            {
                AddFieldRow(StringTable.StringTable.GetString2(captionIds[i]),
                            StringTable.StringTable.GetString2(fieldIds[i]),
                            false, format, filter);
            }
        }
    }
}
