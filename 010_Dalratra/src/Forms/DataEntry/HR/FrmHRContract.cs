using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class FrmHRContract : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Holds components that are not child controls, so they would not be released with the
        /// form's control tree. Dispose releases them here.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText1;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber1;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData1;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData2;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData3;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData4;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText2;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText3;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText4;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber2;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber3;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber4;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox1;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid xtrEnterDataGrid1;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate xtrDataDate1;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate xtrDataDate2;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData5;
        private Dalratra.Controls.Ribbon.ObdavoNavigationBar obdavoNavigationBar1;
        private Elegant.Ui.Separator separator1;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton obdavoToggleButton1;
        private Elegant.Ui.Separator separator2;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton obdavoToggleButton2;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox2;
        private Elegant.Ui.Separator separator3;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton obdavoToggleButton3;
        private Elegant.Ui.Separator separator4;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox3;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox4;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox5;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData1;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData2;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData3;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData4;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData5;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData6;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData7;
        private Dalratra.Controls.Ribbon.ObdavoButton obdavoButton1;
        private Dalratra.Controls.EnterData.EnterImageData enterImageData1;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid xtrEnterDataGrid2;
        private Dalratra.Controls.Ribbon.ObdavoToggleButton obdavoToggleButton4;
        private Elegant.Ui.Separator separator5;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox6;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox7;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid xtrEnterDataGrid3;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData6;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber5;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber6;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber7;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumeric xtrDataNumeric1;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData7;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrButton1;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber8;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox8;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData8;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData9;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData10;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData11;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData12;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData13;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData14;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData8;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData9;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate xtrDataDate3;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData10;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate xtrDataDate4;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio xtrDataRadio1;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio xtrDataRadio2;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
        private Dalratra.Controls.EnterData.EnterCheckBoxData enterCheckBoxData15;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber9;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber10;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData xtrSearchData11;

        /// <summary>
        /// This runs from Dispose() with disposing true, or from the finalizer with disposing
        /// false. Only the first case may touch other managed objects, so the container is released
        /// only then.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container may never have been created. The null check keeps closing the form
            // from throwing in that case.
            if (disposing && this.components != null)
            {
                // Disposing the container releases every component added to it. Child controls on
                // the form are released separately, when the base class disposes its control tree.
                this.components.Dispose();
            }

            // The base call runs whether disposing is true or false, and whether or not the
            // container exists. It comes after the container is released, so the form's own handle
            // and child controls are always freed last.
            base.Dispose(disposing);
        }

    }
}
