using Dalratra.Controls.EnterDataDalratra;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.DataEntry.Gym
{
    public partial class GymEmployeesCards:FormDataEntryDalratra
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
                components.Dispose();
            base.Dispose(disposing);
        }

        private Controls.EnterDataXtra.XtrDataNumber dataNumber1;
        private Controls.EnterDataDalratra.XtrDataText dataText1;
        private Controls.EnterDataDalratra.XtrDataText dataText2;
        private Controls.EnterDataDalratra.XtrDataText dataText3;
        private Controls.Ribbon.XtrCheckBox checkBox1;
        private Controls.EnterDataXtra.XtrSearchData searchData1;
        private Controls.EnterDataDalratra.XtrDataText dataText4;
        private Controls.EnterDataDalratra.XtrDataText dataText5;
        private Controls.EnterDataXtra.XtrSearchData searchData2;
        private Controls.EnterDataDalratra.XtrDataText dataText6;
        private Controls.EnterDataDalratra.XtrDataText dataText7;
        private Controls.EnterDataDalratra.XtrDataText dataText8;
        private Controls.EnterDataDalratra.XtrDataText dataText9;
        private Controls.EnterDataDalratra.XtrDataText dataText10;
        private Controls.EnterDataDalratra.XtrDataText dataText11;
        private Controls.EnterDataDalratra.XtrDataText dataText12;
        private Controls.EnterDataDalratra.XtrDataText dataText13;
        private Controls.EnterDataDalratra.XtrDataText dataText14;
        private Controls.EnterDataDalratra.XtrDataText dataText15;
        private Controls.EnterDataDalratra.XtrDataText dataText16;
        private Controls.EnterDataXtra.XtrDataDate dataDate1;
        private Controls.EnterDataDalratra.XtrDataText dataText17;
        private Controls.EnterDataDalratra.XtrDataText dataText18;
        private Controls.EnterDataDalratra.XtrDataText dataText19;
        private Controls.EnterDataDalratra.XtrDataText dataText20;
        private Controls.EnterDataXtra.XtrDataDate dataDate2;
        private Controls.EnterDataXtra.XtrDataDate dataDate3;
        private Controls.Ribbon.XtrCheckBox checkBox2;
        private Controls.EnterDataDalratra.XtrDataText dataText21;
        private Controls.Ribbon.ObdavoLabel label1;
        private Controls.EnterDataXtra.XtrDataDate dataDate4;
        private Controls.EnterDataXtra.XtrDataDate dataDate5;
        private Controls.EnterDataDalratra.XtrDataText dataText22;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber2;
        private Controls.Ribbon.ObdavoLabel label2;
        private Controls.EnterDataDalratra.XtrDataText dataText23;
        private Controls.EnterDataDalratra.XtrDataText dataText24;
        private Controls.EnterDataXtra.XtrDataDate dataDate6;
        private Controls.Ribbon.ObdavoLabel label3;
        private Controls.EnterDataXtra.XtrDataDate dataDate7;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber3;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber4;
        private Controls.Ribbon.ObdavoButton button1;
        private Controls.EnterData.EnterImageData enterImageData1;
        private Controls.EnterDataDalratra.XtrDataText dataText25;
        private Controls.EnterDataDalratra.XtrDataText dataText26;
        private Controls.EnterDataDalratra.XtrDataText dataText27;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber5;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber6;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber7;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber8;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber9;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber10;
        private Controls.EnterDataDalratra.XtrDataText dataText28;
        private Controls.EnterDataXtra.XtrDataNumber dataNumber11;

    }
}
