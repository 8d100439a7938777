/*
 * Sets up a data-entry form for message records, with header fields from the designer and a grid
 * whose columns are added at runtime. The constructor sets security, a save key and the combo's
 * one entry; the FormWillBeLoad handler adds the grid columns; closing the form reloads custom
 * messages.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.Chating
{
    public partial class MessageBuilder : FormDataEntryDalratra
    {
        public MessageBuilder()
        {
            // Must run first, since the steps below use ActiveXtr and KeysToSave set up by the
            // designer.
            InitializeComponent();
            SecurityType = SecurityType.ByAllow;
            this.KeysToSave[StringTable.StringTable.GetString2(14038)] = StringTable.StringTable.GetString2(3156);
            // The combo holds just this one item, value 0, which is selected at once so it never
            // starts empty.
            ActiveXtr.AddItem(0, StringTable.StringTable.GetString2(1551288), null);
            ActiveXtr.SelectedIndex = 0;
        }

        private void MessageBuilder_FormLoaded(object sender, EventArgs e)
        {
           
        }


        private void MessageBuilder_FormWillBeLoad(object sender, EventArgs e)
        {
            // Columns are added here, before the FormLoaded step, rather than in the constructor.
            InitializeGrid();
        }

        private void InitializeGrid()
        {
            this.ItemsXtr.AddTextColumn(StringTable.StringTable.GetString2(13206), StringTable.StringTable.GetString2(13148), 125, true);

            // Six key and translated-term pairs; five terms use the same string ids as the header
            // fields' labels. Both script columns share this one list.
            List<TowStringsValue> oTS = new List<TowStringsValue>();
            oTS.Add(new TowStringsValue(StringTable.StringTable.GetString2(93524), ProgramLanguage.Term(StringTable.StringTable.GetString2(347572))));
            oTS.Add(new TowStringsValue(StringTable.StringTable.GetString2(1134920), ProgramLanguage.Term(StringTable.StringTable.GetString2(209622))));
            oTS.Add(new TowStringsValue(StringTable.StringTable.GetString2(1134948), ProgramLanguage.Term(StringTable.StringTable.GetString2(1134978))));
            oTS.Add(new TowStringsValue(StringTable.StringTable.GetString2(1134994), ProgramLanguage.Term(StringTable.StringTable.GetString2(50834))));
            oTS.Add(new TowStringsValue(StringTable.StringTable.GetString2(1135024), ProgramLanguage.Term(StringTable.StringTable.GetString2(50618))));
            oTS.Add(new TowStringsValue(StringTable.StringTable.GetString2(1135054), ProgramLanguage.Term(StringTable.StringTable.GetString2(86450))));
            XtrGridTools.AddScriptCol(this.ItemsXtr, StringTable.StringTable.GetString2(8678), StringTable.StringTable.GetString2(209622), "", 200, false, oTS);

            // Same width and list as the previous column, but with an extra true argument.
            XtrGridTools.AddScriptCol(this.ItemsXtr, StringTable.StringTable.GetString2(322360), StringTable.StringTable.GetString2(342048), "", 200, false, oTS, true);
        }
        private void MessageBuilder_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Runs on every close, whatever the close reason.
            DatabaseOperations.LoadCustomMessages();
        }
    }
}
