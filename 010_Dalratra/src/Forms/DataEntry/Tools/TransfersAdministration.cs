using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using System.ComponentModel;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class TransfersAdministration : FormDataEntryDalratra
    {
        /// <summary>
        /// Never assigned in this part, so it can still be null when the form is disposed; Dispose
        /// checks for that.
        /// </summary>
        private IContainer components;
        private XtrAnderControlList xtrAnderControlList1;
        private XtrAnderControl xtrAnderControl1;
        private XtrAnderControl xtrAnderControl2;
        private XtrDataText xtrDataText1;
        private XtrDataText xtrDataText2;
        private ObdavoLabel obdavoLabel1;
        private XtrSearchData xtrSearchData1;
        private XtrSearchData xtrSearchData2;
        private ObdavoLabel obdavoLabel2;
        private XtrSearchData xtrSearchData3;
        /// <summary>
        /// These choice lists are internal rather than private, so other code in the same assembly
        /// can reach them; renaming or narrowing them can break those callers.
        /// </summary>
        internal StyledCheckBoxes transferBillChoices;
        internal StyledCheckBoxes statusChoices;
        internal StyledCheckBoxes statusTypeChoices;
        private ObdavoLabel obdavoLabel3;
        private XtrSearchData xtrSearchData4;
        private ObdavoLabel obdavoLabel4;
        private XtrSearchData xtrSearchData5;
        private ObdavoLabel obdavoLabel5;
        private XtrSearchData xtrSearchData6;
        private ObdavoLabel obdavoLabel6;
        private XtrSearchData xtrSearchData7;
        private ObdavoLabel obdavoLabel7;
        private XtrSearchData xtrSearchData8;
        private ObdavoLabel obdavoLabel8;
        private XtrSearchData xtrSearchData9;
        private XtrSearchData xtrSearchData10;
        private XtrSearchData xtrSearchData11;
        private XtrDataCombo xtrDataCombo1;
        private XtrDataCombo xtrDataCombo2;
        private XtrDataCombo xtrDataCombo3;
        private XtrTabPanel xtrTabPanel1;
        private XtrAnderControl xtrAnderControl3;
        private XtrAnderControl xtrAnderControl4;
        private XtrAnderControl xtrAnderControl5;
        private XtrSearchData xtrSearchData12;
        private XtrSearchData xtrSearchData13;
        private XtrSearchData xtrSearchData14;
        private XtrSearchData xtrSearchData15;
        private XtrSearchData xtrSearchData16;
        private EnterCheckBoxData enterCheckBoxData1;
        private XtrEnterDataGrid xtrEnterDataGrid1;
        private ObdavoLabel obdavoLabel9;
        private XtrSearchData xtrSearchData17;
        private XtrSearchData xtrSearchData18;
        private XtrSearchData xtrSearchData19;
        private XtrSearchData xtrSearchData20;
        private XtrButton xtrButton1;
        private XtrDataCombo xtrDataCombo4;
        private ObdavoLabel obdavoLabel10;
        private XtrDataCombo xtrDataCombo5;
        private XtrAnderControl xtrAnderControl6;
        /// <summary>
        /// Internal like the other choice lists above, unlike the rest of the fields.
        /// </summary>
        internal StyledCheckBoxes menuChoices;
        private XtrSearchData xtrSearchData21;
        private XtrSearchData xtrSearchData22;
        private ObdavoLabel obdavoLabel11;
        private XtrSearchData xtrSearchData23;
        private ObdavoLabel obdavoLabel12;
        private XtrSearchData xtrSearchData24;
        private ObdavoLabel obdavoLabel13;
        private XtrSearchData xtrSearchData25;
        private ObdavoLabel obdavoLabel14;
        private XtrSearchData xtrSearchData26;
        private XtrDataCombo xtrDataCombo6;
        private XtrAnderControl xtrAnderControl7;
        private XtrAnderControlList xtrAnderControlList2;
        private XtrAnderControl xtrAnderControl8;
        private XtrEnterDataGrid xtrEnterDataGrid2;
        private XtrAnderControl xtrAnderControl9;
        private CompleteTree completeTree1;
        private XtrSearchData xtrSearchData27;
        private BoolAnd5StringsInt boolAnd5StringsInt1;

        protected override void Dispose(bool disposing)
        {
            // Other managed objects are touched only when disposing is true, meaning an explicit
            // Dispose call; on the finalizer path they may already have been finalized.
            if (disposing && components != null)
            {
                // Releases only what was registered in the container; controls placed on the form
                // are released by the base call.
                components.Dispose();
            }
            // Runs on every path, including when components is null, so the base form still frees
            // its handle and child controls.
            base.Dispose(disposing);
        }
    }
}
