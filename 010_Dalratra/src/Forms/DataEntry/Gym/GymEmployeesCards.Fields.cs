// The fields of GymEmployeesCards's designer part, which creates them in its InitializeComponent/InitializeControls; the piece that declared them is missing.
namespace Dalratra.Forms.DataEntry.Gym
{
    partial class GymEmployeesCards
    {
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtCode;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber TxtCodeNas;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText employeeNameText;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtFamily;
        private Dalratra.Controls.Ribbon.XtrCheckBox mainAccountCheckBox;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData mainAccountSearch;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtMah;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText cardNumberText;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData subAccountSearch;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtCodPosti;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtTelSelf;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtNoeSalamat;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtMob;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtNameShoghl;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtNameSherkat;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtCodMeli;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtCodMezaj;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtTelAncestral;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtTelLastJo;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtNamePedar;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DatTakhfifBeName;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtNoePardakht;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtSho;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtNoeEstekhdam;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtChartQaza;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DatTarikhDaryaft;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DatEstekhdam;
        private Dalratra.Controls.Ribbon.XtrCheckBox ChkMojazAztatil;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtErjSanvat;
        private Dalratra.Controls.Ribbon.ObdavoLabel TxtNameDarajeSherkat;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DatTarikhBorodJameMostamar;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DatSHForsat;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtTedadAyalSarparast;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumFRezayatMandi;
        private Dalratra.Controls.Ribbon.ObdavoLabel TxtNameAchar;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtCodeNaghsh;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtCodeMali;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DatTaeridForsat;
        private Dalratra.Controls.Ribbon.ObdavoLabel TxtNameHazineOmumi;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DatNextJash;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumMabnaMamuriat;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumHaqeNemayandegi;
        private Dalratra.Controls.Ribbon.ObdavoButton BtnLoadPic;
        private Dalratra.Controls.EnterData.EnterImageData PicEmployee;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText Txt_SH_FMonePre;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText Txt_Daram_FMonePre;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText Txt_CardNo;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumCommutingMonthly;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumCommutingDuration;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber firstAmount;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber secondAmount;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber thirdAmount;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber fourthAmount;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtEzafeKari;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber totalAmount;
    }
}
