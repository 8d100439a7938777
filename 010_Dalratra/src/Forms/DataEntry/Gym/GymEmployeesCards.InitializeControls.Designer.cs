namespace Dalratra.Forms.DataEntry.Gym
{
    public partial class GymEmployeesCards : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private void InitializeControls()
        {
            this.TxtCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtCodeNas = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.employeeNameText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtFamily = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.mainAccountCheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.mainAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TxtMah = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.cardNumberText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.subAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TxtCodPosti = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtTelSelf = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtNoeSalamat = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtMob = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtNameShoghl = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtNameSherkat = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtCodMeli = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtCodMezaj = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtTelAncestral = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtTelLastJo = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtNamePedar = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.DatTakhfifBeName = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.TxtNoePardakht = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtSho = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtNoeEstekhdam = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtChartQaza = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.DatTarikhDaryaft = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.DatEstekhdam = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.ChkMojazAztatil = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.TxtErjSanvat = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtNameDarajeSherkat = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.DatTarikhBorodJameMostamar = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.DatSHForsat = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.TxtTedadAyalSarparast = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.NumFRezayatMandi = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.TxtNameAchar = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.TxtCodeNaghsh = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtCodeMali = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.DatTaeridForsat = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.TxtNameHazineOmumi = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.DatNextJash = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.NumMabnaMamuriat = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NumHaqeNemayandegi = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.BtnLoadPic = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.PicEmployee = new Dalratra.Controls.EnterData.EnterImageData();
            this.Txt_SH_FMonePre = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Txt_Daram_FMonePre = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Txt_CardNo = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.NumCommutingMonthly = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NumCommutingDuration = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.firstAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.secondAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.thirdAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.fourthAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.TxtEzafeKari = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.totalAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicEmployee)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(775, 514);
            this.BtnClose.TabIndex = 53;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(680, 514);
            this.BtnDelete.TabIndex = 50;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(585, 514);
            this.BtnUpdate.TabIndex = 52;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(490, 514);
            this.BtnNew.TabIndex = 49;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(395, 514);
            this.BtnInsert.TabIndex = 48;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(680, 474);
            this.BtnPrint.Size = new System.Drawing.Size(184, 33);
            this.BtnPrint.TabIndex = 47;
            this.BtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TxtCode
            // 
            this.TxtCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtCode.ClearOnNew = true;
            this.TxtCode.Id = StringTable.StringTable.GetString2(4285590);
            this.TxtCode.IsNeeded = false;
            this.TxtCode.IsUnique = true;
            this.TxtCode.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtCode.LabelText = StringTable.StringTable.GetString2(19254);
            this.TxtCode.Location = new System.Drawing.Point(336, 36);
            this.TxtCode.MaximumSize = new System.Drawing.Size(338, 21);
            this.TxtCode.MaxLength = 256;
            this.TxtCode.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtCode.Name = StringTable.StringTable.GetString2(1001498);
            this.TxtCode.RelatedLabel = null;
            this.TxtCode.ReserveWord = "";
            this.TxtCode.SaveInField = StringTable.StringTable.GetString2(19232);
            this.TxtCode.Size = new System.Drawing.Size(331, 21);
            this.TxtCode.TabIndex = 2;
            this.TxtCode.TextEditorWidth = 262;
            this.TxtCode.Word = StringTable.StringTable.GetString2(19254);
            // 
            // TxtCodeNas
            // 
            this.TxtCodeNas.AllowPart = false;
            this.TxtCodeNas.AutoNumber = true;
            this.TxtCodeNas.ClearOnNew = true;
            this.TxtCodeNas.DefaultValue = 0D;
            this.TxtCodeNas.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.TxtCodeNas.FormatType = IFormatetype.Custom;
            this.TxtCodeNas.Id = StringTable.StringTable.GetString2(4285666);
            this.TxtCodeNas.IsNeeded = true;
            this.TxtCodeNas.IsUnique = true;
            this.TxtCodeNas.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtCodeNas.LabelText = StringTable.StringTable.GetString2(150778);
            this.TxtCodeNas.Location = new System.Drawing.Point(10, 9);
            this.TxtCodeNas.MaxLength = 256;
            this.TxtCodeNas.Name = StringTable.StringTable.GetString2(31452);
            this.TxtCodeNas.RelatedLabel = null;
            this.TxtCodeNas.ReserveWord = "";
            this.TxtCodeNas.SaveInField = StringTable.StringTable.GetString2(19160);
            this.TxtCodeNas.Size = new System.Drawing.Size(225, 21);
            this.TxtCodeNas.TabIndex = 0;
            this.TxtCodeNas.Text = StringTable.StringTable.GetString2(31510);
            this.TxtCodeNas.TextEditorWidth = 120;
            this.TxtCodeNas.Value = 1D;
            this.TxtCodeNas.Word = StringTable.StringTable.GetString2(150778);
            // 
            // employeeNameText
            // 
            this.employeeNameText.ClearOnNew = true;
            this.employeeNameText.Id = StringTable.StringTable.GetString2(4285742);
            this.employeeNameText.IsNeeded = true;
            this.employeeNameText.IsUnique = true;
            this.employeeNameText.KeyTip = StringTable.StringTable.GetString2(32290);
            this.employeeNameText.LabelText = StringTable.StringTable.GetString2(112104);
            this.employeeNameText.Location = new System.Drawing.Point(10, 36);
            this.employeeNameText.MaxLength = 256;
            this.employeeNameText.Name = StringTable.StringTable.GetString2(112116);
            this.employeeNameText.RelatedLabel = null;
            this.employeeNameText.ReserveWord = "";
            this.employeeNameText.SaveInField = StringTable.StringTable.GetString2(145942);
            this.employeeNameText.Size = new System.Drawing.Size(306, 21);
            this.employeeNameText.TabIndex = 1;
            this.employeeNameText.TextEditorWidth = 237;
            this.employeeNameText.Word = StringTable.StringTable.GetString2(112104);
            // 
            // TxtFamily
            // 
            this.TxtFamily.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtFamily.ClearOnNew = true;
            this.TxtFamily.Id = StringTable.StringTable.GetString2(4285818);
            this.TxtFamily.IsNeeded = false;
            this.TxtFamily.IsUnique = false;
            this.TxtFamily.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtFamily.LabelText = StringTable.StringTable.GetString2(12624);
            this.TxtFamily.Location = new System.Drawing.Point(452, 320);
            this.TxtFamily.MaximumSize = new System.Drawing.Size(338, 21);
            this.TxtFamily.MaxLength = 256;
            this.TxtFamily.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtFamily.Name = StringTable.StringTable.GetString2(50854);
            this.TxtFamily.RelatedLabel = null;
            this.TxtFamily.ReserveWord = "";
            this.TxtFamily.SaveInField = StringTable.StringTable.GetString2(2081382);
            this.TxtFamily.Size = new System.Drawing.Size(215, 21);
            this.TxtFamily.TabIndex = 27;
            this.TxtFamily.TextEditorWidth = 146;
            this.TxtFamily.Word = StringTable.StringTable.GetString2(12624);
            // 
            // mainAccountCheckBox
            // 
            this.mainAccountCheckBox.Checked = true;
            this.mainAccountCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mainAccountCheckBox.ClearOnNew = false;
            this.mainAccountCheckBox.Id = StringTable.StringTable.GetString2(4285894);
            this.mainAccountCheckBox.Location = new System.Drawing.Point(8, 516);
            this.mainAccountCheckBox.Name = StringTable.StringTable.GetString2(216274);
            this.mainAccountCheckBox.Size = new System.Drawing.Size(127, 23);
            this.mainAccountCheckBox.TabIndex = 52;
            this.mainAccountCheckBox.TabStop = false;
            this.mainAccountCheckBox.Text = StringTable.StringTable.GetString2(216322);
            this.mainAccountCheckBox.Word = StringTable.StringTable.GetString2(216322);
            // 
            // mainAccountSearch
            // 
            this.mainAccountSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.mainAccountSearch.ClearOnNew = false;
            this.mainAccountSearch.DefaultValue = "";
            this.mainAccountSearch.Id = StringTable.StringTable.GetString2(4285970);
            this.mainAccountSearch.IsNeeded = false;
            this.mainAccountSearch.KeyTip = StringTable.StringTable.GetString2(32290);
            this.mainAccountSearch.Location = new System.Drawing.Point(154, 516);
            this.mainAccountSearch.MaximumSize = new System.Drawing.Size(250, 21);
            this.mainAccountSearch.Name = StringTable.StringTable.GetString2(216434);
            this.mainAccountSearch.ReadOnly = true;
            this.mainAccountSearch.RelatedLabel = null;
            this.mainAccountSearch.SaveInField = "";
            this.mainAccountSearch.SearchAutoType = ICardType.MainAccounts;
            this.mainAccountSearch.Size = new System.Drawing.Size(189, 21);
            this.mainAccountSearch.TabIndex = 53;
            this.mainAccountSearch.TabStop = false;
            this.mainAccountSearch.Text = StringTable.StringTable.GetString2(8186);
            this.mainAccountSearch.TextEditorWidth = 120;
            this.mainAccountSearch.Value = "";
            this.mainAccountSearch.Word = "";
            // 
            // TxtMah
            // 
            this.TxtMah.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtMah.ClearOnNew = true;
            this.TxtMah.Id = StringTable.StringTable.GetString2(4286046);
            this.TxtMah.IsNeeded = false;
            this.TxtMah.IsUnique = false;
            this.TxtMah.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtMah.LabelText = StringTable.StringTable.GetString2(4286122);
            this.TxtMah.Location = new System.Drawing.Point(9, 345);
            this.TxtMah.MaxLength = 256;
            this.TxtMah.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtMah.Name = StringTable.StringTable.GetString2(173298);
            this.TxtMah.RelatedLabel = null;
            this.TxtMah.ReserveWord = "";
            this.TxtMah.SaveInField = StringTable.StringTable.GetString2(146318);
            this.TxtMah.Size = new System.Drawing.Size(437, 21);
            this.TxtMah.TabIndex = 28;
            this.TxtMah.TextEditorWidth = 355;
            this.TxtMah.Word = StringTable.StringTable.GetString2(4286122);
            // 
            // cardNumberText
            // 
            this.cardNumberText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cardNumberText.ClearOnNew = true;
            this.cardNumberText.Id = StringTable.StringTable.GetString2(4286152);
            this.cardNumberText.IsNeeded = false;
            this.cardNumberText.IsUnique = false;
            this.cardNumberText.KeyTip = StringTable.StringTable.GetString2(32290);
            this.cardNumberText.LabelText = StringTable.StringTable.GetString2(146432);
            this.cardNumberText.Location = new System.Drawing.Point(385, 225);
            this.cardNumberText.MaximumSize = new System.Drawing.Size(338, 21);
            this.cardNumberText.MaxLength = 256;
            this.cardNumberText.MinimumSize = new System.Drawing.Size(100, 21);
            this.cardNumberText.Name = StringTable.StringTable.GetString2(155890);
            this.cardNumberText.RelatedLabel = null;
            this.cardNumberText.ReserveWord = "";
            this.cardNumberText.SaveInField = StringTable.StringTable.GetString2(146418);
            this.cardNumberText.Size = new System.Drawing.Size(282, 21);
            this.cardNumberText.TabIndex = 19;
            this.cardNumberText.TextEditorWidth = 213;
            this.cardNumberText.Word = StringTable.StringTable.GetString2(146432);
            // 
            // subAccountSearch
            // 
            this.subAccountSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.subAccountSearch.ClearOnNew = true;
            this.subAccountSearch.DefaultValue = "";
            this.subAccountSearch.Id = StringTable.StringTable.GetString2(4286228);
            this.subAccountSearch.IsNeeded = false;
            this.subAccountSearch.KeyTip = StringTable.StringTable.GetString2(32290);
            this.subAccountSearch.LabelText = StringTable.StringTable.GetString2(216532);
            this.subAccountSearch.Location = new System.Drawing.Point(8, 488);
            this.subAccountSearch.MaximumSize = new System.Drawing.Size(302, 21);
            this.subAccountSearch.Name = StringTable.StringTable.GetString2(156296);
            this.subAccountSearch.ReadOnly = true;
            this.subAccountSearch.RelatedLabel = null;
            this.subAccountSearch.SaveInField = StringTable.StringTable.GetString2(147080);
            this.subAccountSearch.SearchAutoType = ICardType.NormalAccounts;
            this.subAccountSearch.Size = new System.Drawing.Size(217, 21);
            this.subAccountSearch.TabIndex = 51;
            this.subAccountSearch.TabStop = false;
            this.subAccountSearch.Text = StringTable.StringTable.GetString2(8186);
            this.subAccountSearch.TextEditorWidth = 137;
            this.subAccountSearch.Value = "";
            this.subAccountSearch.Word = StringTable.StringTable.GetString2(216532);
            // 
            // TxtCodPosti
            // 
            this.TxtCodPosti.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtCodPosti.ClearOnNew = true;
            this.TxtCodPosti.Id = StringTable.StringTable.GetString2(4286304);
            this.TxtCodPosti.IsNeeded = false;
            this.TxtCodPosti.IsUnique = false;
            this.TxtCodPosti.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtCodPosti.LabelText = StringTable.StringTable.GetString2(4286380);
            this.TxtCodPosti.Location = new System.Drawing.Point(181, 252);
            this.TxtCodPosti.MaxLength = 256;
            this.TxtCodPosti.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtCodPosti.Name = StringTable.StringTable.GetString2(173438);
            this.TxtCodPosti.RelatedLabel = null;
            this.TxtCodPosti.ReserveWord = "";
            this.TxtCodPosti.SaveInField = StringTable.StringTable.GetString2(146368);
            this.TxtCodPosti.Size = new System.Drawing.Size(486, 21);
            this.TxtCodPosti.TabIndex = 21;
            this.TxtCodPosti.TextEditorWidth = 377;
            this.TxtCodPosti.Word = StringTable.StringTable.GetString2(4286380);
            // 
            // TxtTelSelf
            // 
            this.TxtTelSelf.ClearOnNew = true;
            this.TxtTelSelf.Id = StringTable.StringTable.GetString2(4286420);
            this.TxtTelSelf.IsNeeded = false;
            this.TxtTelSelf.IsUnique = false;
            this.TxtTelSelf.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtTelSelf.LabelText = StringTable.StringTable.GetString2(4286496);
            this.TxtTelSelf.Location = new System.Drawing.Point(451, 345);
            this.TxtTelSelf.MaxLength = 256;
            this.TxtTelSelf.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtTelSelf.Name = StringTable.StringTable.GetString2(58958);
            this.TxtTelSelf.RelatedLabel = null;
            this.TxtTelSelf.ReserveWord = "";
            this.TxtTelSelf.SaveInField = StringTable.StringTable.GetString2(148750);
            this.TxtTelSelf.Size = new System.Drawing.Size(216, 21);
            this.TxtTelSelf.TabIndex = 29;
            this.TxtTelSelf.TextEditorWidth = 147;
            this.TxtTelSelf.Word = StringTable.StringTable.GetString2(4286496);
            // 
            // TxtNoeSalamat
            // 
            this.TxtNoeSalamat.ClearOnNew = true;
            this.TxtNoeSalamat.Id = StringTable.StringTable.GetString2(4286522);
            this.TxtNoeSalamat.IsNeeded = false;
            this.TxtNoeSalamat.IsUnique = false;
            this.TxtNoeSalamat.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtNoeSalamat.LabelText = StringTable.StringTable.GetString2(146352);
            this.TxtNoeSalamat.Location = new System.Drawing.Point(353, 198);
            this.TxtNoeSalamat.MaxLength = 256;
            this.TxtNoeSalamat.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtNoeSalamat.Name = StringTable.StringTable.GetString2(156386);
            this.TxtNoeSalamat.RelatedLabel = null;
            this.TxtNoeSalamat.ReserveWord = "";
            this.TxtNoeSalamat.SaveInField = StringTable.StringTable.GetString2(146352);
            this.TxtNoeSalamat.Size = new System.Drawing.Size(314, 21);
            this.TxtNoeSalamat.TabIndex = 17;
            this.TxtNoeSalamat.TextEditorWidth = 245;
            this.TxtNoeSalamat.Word = StringTable.StringTable.GetString2(146352);
            // 
            // TxtMob
            // 
            this.TxtMob.ClearOnNew = true;
            this.TxtMob.Id = StringTable.StringTable.GetString2(4286598);
            this.TxtMob.IsNeeded = false;
            this.TxtMob.IsUnique = false;
            this.TxtMob.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtMob.LabelText = StringTable.StringTable.GetString2(4286674);
            this.TxtMob.Location = new System.Drawing.Point(9, 320);
            this.TxtMob.MaxLength = 256;
            this.TxtMob.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtMob.Name = StringTable.StringTable.GetString2(112208);
            this.TxtMob.RelatedLabel = null;
            this.TxtMob.ReserveWord = "";
            this.TxtMob.SaveInField = StringTable.StringTable.GetString2(2081356);
            this.TxtMob.Size = new System.Drawing.Size(215, 21);
            this.TxtMob.TabIndex = 25;
            this.TxtMob.TextEditorWidth = 146;
            this.TxtMob.Word = StringTable.StringTable.GetString2(4286674);
            // 
            // TxtNameShoghl
            // 
            this.TxtNameShoghl.ClearOnNew = true;
            this.TxtNameShoghl.Id = StringTable.StringTable.GetString2(4286692);
            this.TxtNameShoghl.IsNeeded = false;
            this.TxtNameShoghl.IsUnique = false;
            this.TxtNameShoghl.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtNameShoghl.LabelText = StringTable.StringTable.GetString2(146304);
            this.TxtNameShoghl.Location = new System.Drawing.Point(9, 198);
            this.TxtNameShoghl.MaxLength = 256;
            this.TxtNameShoghl.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtNameShoghl.Name = StringTable.StringTable.GetString2(111996);
            this.TxtNameShoghl.RelatedLabel = null;
            this.TxtNameShoghl.ReserveWord = "";
            this.TxtNameShoghl.SaveInField = StringTable.StringTable.GetString2(146304);
            this.TxtNameShoghl.Size = new System.Drawing.Size(324, 21);
            this.TxtNameShoghl.TabIndex = 16;
            this.TxtNameShoghl.TextEditorWidth = 255;
            this.TxtNameShoghl.Word = StringTable.StringTable.GetString2(146304);
            // 
            // TxtNameSherkat
            // 
            this.TxtNameSherkat.ClearOnNew = true;
            this.TxtNameSherkat.Id = StringTable.StringTable.GetString2(4286768);
            this.TxtNameSherkat.IsNeeded = false;
            this.TxtNameSherkat.IsUnique = false;
            this.TxtNameSherkat.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtNameSherkat.LabelText = StringTable.StringTable.GetString2(147160);
            this.TxtNameSherkat.Location = new System.Drawing.Point(452, 117);
            this.TxtNameSherkat.MaxLength = 256;
            this.TxtNameSherkat.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtNameSherkat.Name = StringTable.StringTable.GetString2(156646);
            this.TxtNameSherkat.RelatedLabel = null;
            this.TxtNameSherkat.ReserveWord = "";
            this.TxtNameSherkat.SaveInField = StringTable.StringTable.GetString2(148526);
            this.TxtNameSherkat.Size = new System.Drawing.Size(215, 21);
            this.TxtNameSherkat.TabIndex = 11;
            this.TxtNameSherkat.TextEditorWidth = 146;
            this.TxtNameSherkat.Word = StringTable.StringTable.GetString2(147160);
            // 
            // TxtCodMeli
            // 
            this.TxtCodMeli.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtCodMeli.ClearOnNew = true;
            this.TxtCodMeli.Id = StringTable.StringTable.GetString2(4286844);
            this.TxtCodMeli.IsNeeded = false;
            this.TxtCodMeli.IsUnique = false;
            this.TxtCodMeli.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtCodMeli.LabelText = StringTable.StringTable.GetString2(4286920);
            this.TxtCodMeli.Location = new System.Drawing.Point(10, 63);
            this.TxtCodMeli.MaximumSize = new System.Drawing.Size(338, 21);
            this.TxtCodMeli.MaxLength = 256;
            this.TxtCodMeli.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtCodMeli.Name = StringTable.StringTable.GetString2(154036);
            this.TxtCodMeli.RelatedLabel = null;
            this.TxtCodMeli.ReserveWord = "";
            this.TxtCodMeli.SaveInField = StringTable.StringTable.GetString2(148414);
            this.TxtCodMeli.Size = new System.Drawing.Size(215, 21);
            this.TxtCodMeli.TabIndex = 3;
            this.TxtCodMeli.TextEditorWidth = 146;
            this.TxtCodMeli.Word = StringTable.StringTable.GetString2(4286920);
            // 
            // TxtCodMezaj
            // 
            this.TxtCodMezaj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtCodMezaj.ClearOnNew = true;
            this.TxtCodMezaj.Id = StringTable.StringTable.GetString2(4286942);
            this.TxtCodMezaj.IsNeeded = false;
            this.TxtCodMezaj.IsUnique = false;
            this.TxtCodMezaj.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtCodMezaj.LabelText = StringTable.StringTable.GetString2(155982);
            this.TxtCodMezaj.Location = new System.Drawing.Point(231, 63);
            this.TxtCodMezaj.MaximumSize = new System.Drawing.Size(338, 21);
            this.TxtCodMezaj.MaxLength = 256;
            this.TxtCodMezaj.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtCodMezaj.Name = StringTable.StringTable.GetString2(46938);
            this.TxtCodMezaj.RelatedLabel = null;
            this.TxtCodMezaj.ReserveWord = "";
            this.TxtCodMezaj.SaveInField = StringTable.StringTable.GetString2(148470);
            this.TxtCodMezaj.Size = new System.Drawing.Size(215, 21);
            this.TxtCodMezaj.TabIndex = 4;
            this.TxtCodMezaj.TextEditorWidth = 146;
            this.TxtCodMezaj.Word = StringTable.StringTable.GetString2(155982);
            // 
            // TxtTelAncestral
            // 
            this.TxtTelAncestral.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtTelAncestral.ClearOnNew = true;
            this.TxtTelAncestral.Id = StringTable.StringTable.GetString2(4287018);
            this.TxtTelAncestral.IsNeeded = false;
            this.TxtTelAncestral.IsUnique = false;
            this.TxtTelAncestral.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtTelAncestral.LabelText = StringTable.StringTable.GetString2(4287094);
            this.TxtTelAncestral.Location = new System.Drawing.Point(10, 117);
            this.TxtTelAncestral.MaximumSize = new System.Drawing.Size(338, 21);
            this.TxtTelAncestral.MaxLength = 256;
            this.TxtTelAncestral.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtTelAncestral.Name = StringTable.StringTable.GetString2(50730);
            this.TxtTelAncestral.RelatedLabel = null;
            this.TxtTelAncestral.ReserveWord = "";
            this.TxtTelAncestral.SaveInField = StringTable.StringTable.GetString2(147202);
            this.TxtTelAncestral.Size = new System.Drawing.Size(215, 21);
            this.TxtTelAncestral.TabIndex = 5;
            this.TxtTelAncestral.TextEditorWidth = 127;
            this.TxtTelAncestral.Word = StringTable.StringTable.GetString2(4287094);
            // 
            // TxtTelLastJo
            // 
            this.TxtTelLastJo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtTelLastJo.ClearOnNew = true;
            this.TxtTelLastJo.Id = StringTable.StringTable.GetString2(4287130);
            this.TxtTelLastJo.IsNeeded = false;
            this.TxtTelLastJo.IsUnique = false;
            this.TxtTelLastJo.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtTelLastJo.LabelText = StringTable.StringTable.GetString2(147244);
            this.TxtTelLastJo.Location = new System.Drawing.Point(231, 117);
            this.TxtTelLastJo.MaximumSize = new System.Drawing.Size(338, 21);
            this.TxtTelLastJo.MaxLength = 256;
            this.TxtTelLastJo.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtTelLastJo.Name = StringTable.StringTable.GetString2(152026);
            this.TxtTelLastJo.RelatedLabel = null;
            this.TxtTelLastJo.ReserveWord = "";
            this.TxtTelLastJo.SaveInField = StringTable.StringTable.GetString2(147244);
            this.TxtTelLastJo.Size = new System.Drawing.Size(215, 21);
            this.TxtTelLastJo.TabIndex = 7;
            this.TxtTelLastJo.TextEditorWidth = 146;
            this.TxtTelLastJo.Word = StringTable.StringTable.GetString2(147244);
            // 
            // TxtNamePedar
            // 
            this.TxtNamePedar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtNamePedar.ClearOnNew = true;
            this.TxtNamePedar.Id = StringTable.StringTable.GetString2(4287206);
            this.TxtNamePedar.IsNeeded = false;
            this.TxtNamePedar.IsUnique = false;
            this.TxtNamePedar.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtNamePedar.LabelText = StringTable.StringTable.GetString2(147264);
            this.TxtNamePedar.Location = new System.Drawing.Point(452, 63);
            this.TxtNamePedar.MaximumSize = new System.Drawing.Size(338, 21);
            this.TxtNamePedar.MaxLength = 256;
            this.TxtNamePedar.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtNamePedar.Name = StringTable.StringTable.GetString2(153894);
            this.TxtNamePedar.RelatedLabel = null;
            this.TxtNamePedar.ReserveWord = "";
            this.TxtNamePedar.SaveInField = StringTable.StringTable.GetString2(147264);
            this.TxtNamePedar.Size = new System.Drawing.Size(215, 21);
            this.TxtNamePedar.TabIndex = 9;
            this.TxtNamePedar.TextEditorWidth = 146;
            this.TxtNamePedar.Word = StringTable.StringTable.GetString2(147264);
            // 
            // DatTakhfifBeName
            // 
            this.DatTakhfifBeName.AllowNullValues = true;
            this.DatTakhfifBeName.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DatTakhfifBeName.DateType = IDateType.Miladi;
            this.DatTakhfifBeName.DateValue = 41215D;
            this.DatTakhfifBeName.Id = StringTable.StringTable.GetString2(4287282);
            this.DatTakhfifBeName.KeyTip = StringTable.StringTable.GetString2(32290);
            this.DatTakhfifBeName.LabelText = StringTable.StringTable.GetString2(147548);
            this.DatTakhfifBeName.Location = new System.Drawing.Point(452, 90);
            this.DatTakhfifBeName.Name = StringTable.StringTable.GetString2(35862);
            this.DatTakhfifBeName.SaveInField = StringTable.StringTable.GetString2(147526);
            this.DatTakhfifBeName.Size = new System.Drawing.Size(215, 21);
            this.DatTakhfifBeName.TabIndex = 10;
            this.DatTakhfifBeName.Text = StringTable.StringTable.GetString2(4287358);
            this.DatTakhfifBeName.TextEditorWidth = 209;
            this.DatTakhfifBeName.Value = new System.DateTime(2012, 11, 4, 0, 0, 0, 0);
            this.DatTakhfifBeName.Word = StringTable.StringTable.GetString2(147548);
            // 
            // TxtNoePardakht
            // 
            this.TxtNoePardakht.ClearOnNew = true;
            this.TxtNoePardakht.Id = StringTable.StringTable.GetString2(4287380);
            this.TxtNoePardakht.IsNeeded = false;
            this.TxtNoePardakht.IsUnique = false;
            this.TxtNoePardakht.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtNoePardakht.LabelText = StringTable.StringTable.GetString2(147572);
            this.TxtNoePardakht.Location = new System.Drawing.Point(452, 144);
            this.TxtNoePardakht.MaxLength = 256;
            this.TxtNoePardakht.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtNoePardakht.Name = StringTable.StringTable.GetString2(153752);
            this.TxtNoePardakht.RelatedLabel = null;
            this.TxtNoePardakht.ReserveWord = "";
            this.TxtNoePardakht.SaveInField = StringTable.StringTable.GetString2(147572);
            this.TxtNoePardakht.Size = new System.Drawing.Size(215, 21);
            this.TxtNoePardakht.TabIndex = 12;
            this.TxtNoePardakht.TextEditorWidth = 146;
            this.TxtNoePardakht.Word = StringTable.StringTable.GetString2(147572);
            // 
            // TxtSho
            // 
            this.TxtSho.ClearOnNew = true;
            this.TxtSho.Id = StringTable.StringTable.GetString2(4287456);
            this.TxtSho.IsNeeded = false;
            this.TxtSho.IsUnique = false;
            this.TxtSho.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtSho.LabelText = StringTable.StringTable.GetString2(147592);
            this.TxtSho.Location = new System.Drawing.Point(452, 171);
            this.TxtSho.MaxLength = 256;
            this.TxtSho.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtSho.Name = StringTable.StringTable.GetString2(153610);
            this.TxtSho.RelatedLabel = null;
            this.TxtSho.ReserveWord = "";
            this.TxtSho.SaveInField = StringTable.StringTable.GetString2(147592);
            this.TxtSho.Size = new System.Drawing.Size(215, 21);
            this.TxtSho.TabIndex = 15;
            this.TxtSho.TextEditorWidth = 146;
            this.TxtSho.Word = StringTable.StringTable.GetString2(147592);
            // 
            // TxtNoeEstekhdam
            // 
            this.TxtNoeEstekhdam.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtNoeEstekhdam.ClearOnNew = true;
            this.TxtNoeEstekhdam.Id = StringTable.StringTable.GetString2(4287532);
            this.TxtNoeEstekhdam.IsNeeded = false;
            this.TxtNoeEstekhdam.IsUnique = false;
            this.TxtNoeEstekhdam.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtNoeEstekhdam.LabelText = StringTable.StringTable.GetString2(4287608);
            this.TxtNoeEstekhdam.Location = new System.Drawing.Point(231, 144);
            this.TxtNoeEstekhdam.MaximumSize = new System.Drawing.Size(338, 21);
            this.TxtNoeEstekhdam.MaxLength = 256;
            this.TxtNoeEstekhdam.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtNoeEstekhdam.Name = StringTable.StringTable.GetString2(153466);
            this.TxtNoeEstekhdam.RelatedLabel = null;
            this.TxtNoeEstekhdam.ReserveWord = "";
            this.TxtNoeEstekhdam.SaveInField = StringTable.StringTable.GetString2(148638);
            this.TxtNoeEstekhdam.Size = new System.Drawing.Size(215, 21);
            this.TxtNoeEstekhdam.TabIndex = 8;
            this.TxtNoeEstekhdam.TextEditorWidth = 146;
            this.TxtNoeEstekhdam.Word = StringTable.StringTable.GetString2(4287608);
            // 
            // TxtChartQaza
            // 
            this.TxtChartQaza.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtChartQaza.ClearOnNew = true;
            this.TxtChartQaza.Id = StringTable.StringTable.GetString2(4287634);
            this.TxtChartQaza.IsNeeded = false;
            this.TxtChartQaza.IsUnique = false;
            this.TxtChartQaza.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtChartQaza.LabelText = StringTable.StringTable.GetString2(4287608);
            this.TxtChartQaza.Location = new System.Drawing.Point(10, 144);
            this.TxtChartQaza.MaximumSize = new System.Drawing.Size(338, 21);
            this.TxtChartQaza.MaxLength = 256;
            this.TxtChartQaza.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtChartQaza.Name = StringTable.StringTable.GetString2(799422);
            this.TxtChartQaza.RelatedLabel = null;
            this.TxtChartQaza.ReserveWord = "";
            this.TxtChartQaza.SaveInField = StringTable.StringTable.GetString2(148582);
            this.TxtChartQaza.Size = new System.Drawing.Size(215, 21);
            this.TxtChartQaza.TabIndex = 6;
            this.TxtChartQaza.TextEditorWidth = 127;
            this.TxtChartQaza.Word = StringTable.StringTable.GetString2(4287608);
            // 
            // DatTarikhDaryaft
            // 
            this.DatTarikhDaryaft.AllowNullValues = true;
            this.DatTarikhDaryaft.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DatTarikhDaryaft.DateType = IDateType.Miladi;
            this.DatTarikhDaryaft.DateValue = 41215D;
            this.DatTarikhDaryaft.Id = StringTable.StringTable.GetString2(4287710);
            this.DatTarikhDaryaft.KeyTip = StringTable.StringTable.GetString2(32290);
            this.DatTarikhDaryaft.LabelText = StringTable.StringTable.GetString2(4287786);
            this.DatTarikhDaryaft.Location = new System.Drawing.Point(10, 171);
            this.DatTarikhDaryaft.Name = StringTable.StringTable.GetString2(153324);
            this.DatTarikhDaryaft.SaveInField = StringTable.StringTable.GetString2(146444);
            this.DatTarikhDaryaft.Size = new System.Drawing.Size(215, 21);
            this.DatTarikhDaryaft.TabIndex = 13;
            this.DatTarikhDaryaft.Text = StringTable.StringTable.GetString2(4287358);
            this.DatTarikhDaryaft.TextEditorWidth = 209;
            this.DatTarikhDaryaft.Value = new System.DateTime(2012, 11, 4, 0, 0, 0, 0);
            this.DatTarikhDaryaft.Word = StringTable.StringTable.GetString2(4287786);
            // 
            // DatEstekhdam
            // 
            this.DatEstekhdam.AllowNullValues = true;
            this.DatEstekhdam.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DatEstekhdam.DateType = IDateType.Miladi;
            this.DatEstekhdam.DateValue = 41215D;
            this.DatEstekhdam.Id = StringTable.StringTable.GetString2(4287810);
            this.DatEstekhdam.KeyTip = StringTable.StringTable.GetString2(32290);
            this.DatEstekhdam.LabelText = StringTable.StringTable.GetString2(4287786);
            this.DatEstekhdam.Location = new System.Drawing.Point(231, 171);
            this.DatEstekhdam.Name = StringTable.StringTable.GetString2(155434);
            this.DatEstekhdam.SaveInField = StringTable.StringTable.GetString2(135706);
            this.DatEstekhdam.Size = new System.Drawing.Size(215, 21);
            this.DatEstekhdam.TabIndex = 14;
            this.DatEstekhdam.Text = StringTable.StringTable.GetString2(4287358);
            this.DatEstekhdam.TextEditorWidth = 209;
            this.DatEstekhdam.Value = new System.DateTime(2012, 11, 4, 0, 0, 0, 0);
            this.DatEstekhdam.Word = StringTable.StringTable.GetString2(4287786);
            // 
            // ChkMojazAztatil
            // 
            this.ChkMojazAztatil.Id = StringTable.StringTable.GetString2(4287886);
            this.ChkMojazAztatil.Location = new System.Drawing.Point(10, 252);
            this.ChkMojazAztatil.Name = StringTable.StringTable.GetString2(74076);
            this.ChkMojazAztatil.Size = new System.Drawing.Size(142, 21);
            this.ChkMojazAztatil.TabIndex = 20;
            this.ChkMojazAztatil.Text = StringTable.StringTable.GetString2(4287962);
            this.ChkMojazAztatil.Word = StringTable.StringTable.GetString2(4287962);
            // 
            // TxtErjSanvat
            // 
            this.TxtErjSanvat.ClearOnNew = true;
            this.TxtErjSanvat.Id = StringTable.StringTable.GetString2(4287996);
            this.TxtErjSanvat.IsNeeded = false;
            this.TxtErjSanvat.IsUnique = false;
            this.TxtErjSanvat.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtErjSanvat.LabelText = StringTable.StringTable.GetString2(215904);
            this.TxtErjSanvat.Location = new System.Drawing.Point(9, 225);
            this.TxtErjSanvat.MaxLength = 256;
            this.TxtErjSanvat.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtErjSanvat.Name = StringTable.StringTable.GetString2(799280);
            this.TxtErjSanvat.RelatedLabel = null;
            this.TxtErjSanvat.ReserveWord = "";
            this.TxtErjSanvat.SaveInField = StringTable.StringTable.GetString2(147366);
            this.TxtErjSanvat.Size = new System.Drawing.Size(355, 21);
            this.TxtErjSanvat.TabIndex = 18;
            this.TxtErjSanvat.TextEditorWidth = 286;
            this.TxtErjSanvat.Word = StringTable.StringTable.GetString2(215904);
            // 
            // TxtNameDarajeSherkat
            // 
            this.TxtNameDarajeSherkat.Id = StringTable.StringTable.GetString2(4288072);
            this.TxtNameDarajeSherkat.Location = new System.Drawing.Point(9, 277);
            this.TxtNameDarajeSherkat.Name = StringTable.StringTable.GetString2(3590);
            this.TxtNameDarajeSherkat.Size = new System.Drawing.Size(658, 14);
            this.TxtNameDarajeSherkat.TabIndex = 68;
            this.TxtNameDarajeSherkat.Text = StringTable.StringTable.GetString2(4288148);
            this.TxtNameDarajeSherkat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TxtNameDarajeSherkat.Word = StringTable.StringTable.GetString2(4288148);
            // 
            // DatTarikhBorodJameMostamar
            // 
            this.DatTarikhBorodJameMostamar.AllowNullValues = true;
            this.DatTarikhBorodJameMostamar.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DatTarikhBorodJameMostamar.DateType = IDateType.Miladi;
            this.DatTarikhBorodJameMostamar.DateValue = 41215D;
            this.DatTarikhBorodJameMostamar.Id = StringTable.StringTable.GetString2(4288168);
            this.DatTarikhBorodJameMostamar.KeyTip = StringTable.StringTable.GetString2(32290);
            this.DatTarikhBorodJameMostamar.LabelText = StringTable.StringTable.GetString2(117932);
            this.DatTarikhBorodJameMostamar.Location = new System.Drawing.Point(9, 295);
            this.DatTarikhBorodJameMostamar.Name = StringTable.StringTable.GetString2(155556);
            this.DatTarikhBorodJameMostamar.SaveInField = StringTable.StringTable.GetString2(146522);
            this.DatTarikhBorodJameMostamar.Size = new System.Drawing.Size(215, 21);
            this.DatTarikhBorodJameMostamar.TabIndex = 22;
            this.DatTarikhBorodJameMostamar.Text = StringTable.StringTable.GetString2(4287358);
            this.DatTarikhBorodJameMostamar.TextEditorWidth = 209;
            this.DatTarikhBorodJameMostamar.Value = new System.DateTime(2012, 11, 4, 0, 0, 0, 0);
            this.DatTarikhBorodJameMostamar.Word = StringTable.StringTable.GetString2(117932);
            // 
            // DatSHForsat
            // 
            this.DatSHForsat.AllowNullValues = true;
            this.DatSHForsat.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DatSHForsat.DateType = IDateType.Miladi;
            this.DatSHForsat.DateValue = 41215D;
            this.DatSHForsat.Id = StringTable.StringTable.GetString2(4288244);
            this.DatSHForsat.KeyTip = StringTable.StringTable.GetString2(32290);
            this.DatSHForsat.LabelText = StringTable.StringTable.GetString2(118146);
            this.DatSHForsat.Location = new System.Drawing.Point(231, 295);
            this.DatSHForsat.Name = StringTable.StringTable.GetString2(153186);
            this.DatSHForsat.SaveInField = StringTable.StringTable.GetString2(147686);
            this.DatSHForsat.Size = new System.Drawing.Size(215, 21);
            this.DatSHForsat.TabIndex = 23;
            this.DatSHForsat.Text = StringTable.StringTable.GetString2(4287358);
            this.DatSHForsat.TextEditorWidth = 209;
            this.DatSHForsat.Value = new System.DateTime(2012, 11, 4, 0, 0, 0, 0);
            this.DatSHForsat.Word = StringTable.StringTable.GetString2(118146);
            // 
            // TxtTedadAyalSarparast
            // 
            this.TxtTedadAyalSarparast.ClearOnNew = true;
            this.TxtTedadAyalSarparast.Id = StringTable.StringTable.GetString2(4288320);
            this.TxtTedadAyalSarparast.IsNeeded = false;
            this.TxtTedadAyalSarparast.IsUnique = false;
            this.TxtTedadAyalSarparast.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtTedadAyalSarparast.LabelText = StringTable.StringTable.GetString2(4286920);
            this.TxtTedadAyalSarparast.Location = new System.Drawing.Point(231, 320);
            this.TxtTedadAyalSarparast.MaxLength = 256;
            this.TxtTedadAyalSarparast.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtTedadAyalSarparast.Name = StringTable.StringTable.GetString2(4288396);
            this.TxtTedadAyalSarparast.RelatedLabel = null;
            this.TxtTedadAyalSarparast.ReserveWord = "";
            this.TxtTedadAyalSarparast.SaveInField = StringTable.StringTable.GetString2(148694);
            this.TxtTedadAyalSarparast.Size = new System.Drawing.Size(215, 21);
            this.TxtTedadAyalSarparast.TabIndex = 26;
            this.TxtTedadAyalSarparast.TextEditorWidth = 146;
            this.TxtTedadAyalSarparast.Word = StringTable.StringTable.GetString2(4286920);
            // 
            // NumFRezayatMandi
            // 
            this.NumFRezayatMandi.AllowPart = true;
            this.NumFRezayatMandi.AutoNumber = false;
            this.NumFRezayatMandi.ClearOnNew = true;
            this.NumFRezayatMandi.DefaultValue = 0D;
            this.NumFRezayatMandi.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.NumFRezayatMandi.FormatType = IFormatetype.Ammount;
            this.NumFRezayatMandi.Id = StringTable.StringTable.GetString2(4288426);
            this.NumFRezayatMandi.IsNeeded = false;
            this.NumFRezayatMandi.IsUnique = false;
            this.NumFRezayatMandi.KeyTip = StringTable.StringTable.GetString2(32290);
            this.NumFRezayatMandi.LabelText = StringTable.StringTable.GetString2(335040);
            this.NumFRezayatMandi.Location = new System.Drawing.Point(451, 295);
            this.NumFRezayatMandi.MaxLength = 256;
            this.NumFRezayatMandi.Name = StringTable.StringTable.GetString2(70604);
            this.NumFRezayatMandi.RelatedLabel = null;
            this.NumFRezayatMandi.ReserveWord = "";
            this.NumFRezayatMandi.SaveInField = StringTable.StringTable.GetString2(146144);
            this.NumFRezayatMandi.Size = new System.Drawing.Size(216, 21);
            this.NumFRezayatMandi.TabIndex = 24;
            this.NumFRezayatMandi.Text = StringTable.StringTable.GetString2(10162);
            this.NumFRezayatMandi.TextEditorWidth = 111;
            this.NumFRezayatMandi.Value = 0D;
            this.NumFRezayatMandi.Word = StringTable.StringTable.GetString2(335040);
            // 
            // TxtNameAchar
            // 
            this.TxtNameAchar.Id = StringTable.StringTable.GetString2(4288502);
            this.TxtNameAchar.Location = new System.Drawing.Point(9, 370);
            this.TxtNameAchar.Name = StringTable.StringTable.GetString2(44392);
            this.TxtNameAchar.Size = new System.Drawing.Size(658, 14);
            this.TxtNameAchar.TabIndex = 70;
            this.TxtNameAchar.Text = StringTable.StringTable.GetString2(4288578);
            this.TxtNameAchar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TxtNameAchar.Word = StringTable.StringTable.GetString2(4288578);
            // 
            // TxtCodeNaghsh
            // 
            this.TxtCodeNaghsh.ClearOnNew = true;
            this.TxtCodeNaghsh.Id = StringTable.StringTable.GetString2(4288614);
            this.TxtCodeNaghsh.IsNeeded = false;
            this.TxtCodeNaghsh.IsUnique = false;
            this.TxtCodeNaghsh.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtCodeNaghsh.LabelText = StringTable.StringTable.GetString2(6924);
            this.TxtCodeNaghsh.Location = new System.Drawing.Point(8, 384);
            this.TxtCodeNaghsh.MaxLength = 256;
            this.TxtCodeNaghsh.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtCodeNaghsh.Name = StringTable.StringTable.GetString2(155154);
            this.TxtCodeNaghsh.RelatedLabel = null;
            this.TxtCodeNaghsh.ReserveWord = "";
            this.TxtCodeNaghsh.SaveInField = StringTable.StringTable.GetString2(148806);
            this.TxtCodeNaghsh.Size = new System.Drawing.Size(216, 21);
            this.TxtCodeNaghsh.TabIndex = 30;
            this.TxtCodeNaghsh.TextEditorWidth = 147;
            this.TxtCodeNaghsh.Word = StringTable.StringTable.GetString2(6924);
            // 
            // TxtCodeMali
            // 
            this.TxtCodeMali.ClearOnNew = true;
            this.TxtCodeMali.Id = StringTable.StringTable.GetString2(4288690);
            this.TxtCodeMali.IsNeeded = false;
            this.TxtCodeMali.IsUnique = false;
            this.TxtCodeMali.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtCodeMali.LabelText = StringTable.StringTable.GetString2(150778);
            this.TxtCodeMali.Location = new System.Drawing.Point(231, 384);
            this.TxtCodeMali.MaxLength = 256;
            this.TxtCodeMali.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtCodeMali.Name = StringTable.StringTable.GetString2(4288766);
            this.TxtCodeMali.RelatedLabel = null;
            this.TxtCodeMali.ReserveWord = "";
            this.TxtCodeMali.SaveInField = StringTable.StringTable.GetString2(148862);
            this.TxtCodeMali.Size = new System.Drawing.Size(216, 21);
            this.TxtCodeMali.TabIndex = 31;
            this.TxtCodeMali.TextEditorWidth = 147;
            this.TxtCodeMali.Word = StringTable.StringTable.GetString2(150778);
            // 
            // DatTaeridForsat
            // 
            this.DatTaeridForsat.AllowNullValues = true;
            this.DatTaeridForsat.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DatTaeridForsat.DateType = IDateType.Miladi;
            this.DatTaeridForsat.DateValue = 41215D;
            this.DatTaeridForsat.Id = StringTable.StringTable.GetString2(4288796);
            this.DatTaeridForsat.KeyTip = StringTable.StringTable.GetString2(32290);
            this.DatTaeridForsat.LabelText = StringTable.StringTable.GetString2(4287786);
            this.DatTaeridForsat.Location = new System.Drawing.Point(452, 384);
            this.DatTaeridForsat.Name = StringTable.StringTable.GetString2(153048);
            this.DatTaeridForsat.SaveInField = StringTable.StringTable.GetString2(147750);
            this.DatTaeridForsat.Size = new System.Drawing.Size(215, 21);
            this.DatTaeridForsat.TabIndex = 32;
            this.DatTaeridForsat.Text = StringTable.StringTable.GetString2(4287358);
            this.DatTaeridForsat.TextEditorWidth = 209;
            this.DatTaeridForsat.Value = new System.DateTime(2012, 11, 4, 0, 0, 0, 0);
            this.DatTaeridForsat.Word = StringTable.StringTable.GetString2(4287786);
            // 
            // TxtNameHazineOmumi
            // 
            this.TxtNameHazineOmumi.Id = StringTable.StringTable.GetString2(4288872);
            this.TxtNameHazineOmumi.Location = new System.Drawing.Point(8, 409);
            this.TxtNameHazineOmumi.Name = StringTable.StringTable.GetString2(54748);
            this.TxtNameHazineOmumi.Size = new System.Drawing.Size(658, 14);
            this.TxtNameHazineOmumi.TabIndex = 73;
            this.TxtNameHazineOmumi.Text = StringTable.StringTable.GetString2(4288948);
            this.TxtNameHazineOmumi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TxtNameHazineOmumi.Word = StringTable.StringTable.GetString2(4288948);
            // 
            // DatNextJash
            // 
            this.DatNextJash.AllowNullValues = true;
            this.DatNextJash.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DatNextJash.DateType = IDateType.Miladi;
            this.DatNextJash.DateValue = 41215D;
            this.DatNextJash.Id = StringTable.StringTable.GetString2(4289004);
            this.DatNextJash.KeyTip = StringTable.StringTable.GetString2(32290);
            this.DatNextJash.LabelText = StringTable.StringTable.GetString2(4287786);
            this.DatNextJash.Location = new System.Drawing.Point(451, 423);
            this.DatNextJash.Name = StringTable.StringTable.GetString2(152910);
            this.DatNextJash.SaveInField = StringTable.StringTable.GetString2(147814);
            this.DatNextJash.Size = new System.Drawing.Size(215, 21);
            this.DatNextJash.TabIndex = 35;
            this.DatNextJash.Text = StringTable.StringTable.GetString2(4287358);
            this.DatNextJash.TextEditorWidth = 209;
            this.DatNextJash.Value = new System.DateTime(2012, 11, 4, 0, 0, 0, 0);
            this.DatNextJash.Word = StringTable.StringTable.GetString2(4287786);
            // 
            // NumMabnaMamuriat
            // 
            this.NumMabnaMamuriat.AllowPart = false;
            this.NumMabnaMamuriat.AutoNumber = false;
            this.NumMabnaMamuriat.ClearOnNew = true;
            this.NumMabnaMamuriat.DefaultValue = 0D;
            this.NumMabnaMamuriat.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.NumMabnaMamuriat.FormatType = IFormatetype.Custom;
            this.NumMabnaMamuriat.Id = StringTable.StringTable.GetString2(4289080);
            this.NumMabnaMamuriat.IsNeeded = false;
            this.NumMabnaMamuriat.IsUnique = false;
            this.NumMabnaMamuriat.KeyTip = StringTable.StringTable.GetString2(32290);
            this.NumMabnaMamuriat.LabelText = StringTable.StringTable.GetString2(144612);
            this.NumMabnaMamuriat.Location = new System.Drawing.Point(8, 423);
            this.NumMabnaMamuriat.MaxLength = 256;
            this.NumMabnaMamuriat.Name = StringTable.StringTable.GetString2(69966);
            this.NumMabnaMamuriat.RelatedLabel = null;
            this.NumMabnaMamuriat.ReserveWord = "";
            this.NumMabnaMamuriat.SaveInField = StringTable.StringTable.GetString2(248110);
            this.NumMabnaMamuriat.Size = new System.Drawing.Size(216, 21);
            this.NumMabnaMamuriat.TabIndex = 33;
            this.NumMabnaMamuriat.Text = StringTable.StringTable.GetString2(10162);
            this.NumMabnaMamuriat.TextEditorWidth = 111;
            this.NumMabnaMamuriat.Value = 0D;
            this.NumMabnaMamuriat.Word = StringTable.StringTable.GetString2(144612);
            // 
            // NumHaqeNemayandegi
            // 
            this.NumHaqeNemayandegi.AllowPart = false;
            this.NumHaqeNemayandegi.AutoNumber = false;
            this.NumHaqeNemayandegi.ClearOnNew = true;
            this.NumHaqeNemayandegi.DefaultValue = 0D;
            this.NumHaqeNemayandegi.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.NumHaqeNemayandegi.FormatType = IFormatetype.Custom;
            this.NumHaqeNemayandegi.Id = StringTable.StringTable.GetString2(4289156);
            this.NumHaqeNemayandegi.IsNeeded = false;
            this.NumHaqeNemayandegi.IsUnique = false;
            this.NumHaqeNemayandegi.KeyTip = StringTable.StringTable.GetString2(32290);
            this.NumHaqeNemayandegi.LabelText = StringTable.StringTable.GetString2(4289232);
            this.NumHaqeNemayandegi.Location = new System.Drawing.Point(231, 423);
            this.NumHaqeNemayandegi.MaxLength = 256;
            this.NumHaqeNemayandegi.Name = StringTable.StringTable.GetString2(72942);
            this.NumHaqeNemayandegi.RelatedLabel = null;
            this.NumHaqeNemayandegi.ReserveWord = "";
            this.NumHaqeNemayandegi.SaveInField = StringTable.StringTable.GetString2(87464);
            this.NumHaqeNemayandegi.Size = new System.Drawing.Size(216, 21);
            this.NumHaqeNemayandegi.TabIndex = 34;
            this.NumHaqeNemayandegi.Text = StringTable.StringTable.GetString2(10162);
            this.NumHaqeNemayandegi.TextEditorWidth = 111;
            this.NumHaqeNemayandegi.Value = 0D;
            this.NumHaqeNemayandegi.Word = StringTable.StringTable.GetString2(4289232);
            // 
            // BtnLoadPic
            // 
            this.BtnLoadPic.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnLoadPic.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnLoadPic.Id = StringTable.StringTable.GetString2(4289242);
            this.BtnLoadPic.Location = new System.Drawing.Point(680, 220);
            this.BtnLoadPic.MyCommand = "";
            this.BtnLoadPic.Name = StringTable.StringTable.GetString2(47468);
            this.BtnLoadPic.Size = new System.Drawing.Size(178, 23);
            this.BtnLoadPic.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnLoadPic.TabIndex = 46;
            this.BtnLoadPic.Text = StringTable.StringTable.GetString2(47488);
            this.BtnLoadPic.Word = StringTable.StringTable.GetString2(47488);
            // 
            // PicEmployee
            // 
            this.PicEmployee.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PicEmployee.BackColor = System.Drawing.Color.Transparent;
            this.PicEmployee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicEmployee.BrowseButton = this.BtnLoadPic;
            this.PicEmployee.Location = new System.Drawing.Point(680, 36);
            this.PicEmployee.Name = StringTable.StringTable.GetString2(47520);
            this.PicEmployee.SaveInField = StringTable.StringTable.GetString2(7304);
            this.PicEmployee.Size = new System.Drawing.Size(178, 177);
            this.PicEmployee.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicEmployee.TabIndex = 75;
            this.PicEmployee.TabStop = false;
            this.PicEmployee.Word = StringTable.StringTable.GetString2(47488);
            // 
            // Txt_SH_FMonePre
            // 
            this.Txt_SH_FMonePre.ClearOnNew = true;
            this.Txt_SH_FMonePre.Id = StringTable.StringTable.GetString2(4289318);
            this.Txt_SH_FMonePre.IsNeeded = false;
            this.Txt_SH_FMonePre.IsUnique = false;
            this.Txt_SH_FMonePre.KeyTip = StringTable.StringTable.GetString2(32290);
            this.Txt_SH_FMonePre.LabelText = StringTable.StringTable.GetString2(4289394);
            this.Txt_SH_FMonePre.Location = new System.Drawing.Point(8, 451);
            this.Txt_SH_FMonePre.MaxLength = 256;
            this.Txt_SH_FMonePre.MinimumSize = new System.Drawing.Size(100, 21);
            this.Txt_SH_FMonePre.Name = StringTable.StringTable.GetString2(4289434);
            this.Txt_SH_FMonePre.RelatedLabel = null;
            this.Txt_SH_FMonePre.ReserveWord = "";
            this.Txt_SH_FMonePre.SaveInField = StringTable.StringTable.GetString2(2081408);
            this.Txt_SH_FMonePre.Size = new System.Drawing.Size(216, 21);
            this.Txt_SH_FMonePre.TabIndex = 36;
            this.Txt_SH_FMonePre.TextEditorWidth = 147;
            this.Txt_SH_FMonePre.Word = StringTable.StringTable.GetString2(4289394);
            // 
            // Txt_Daram_FMonePre
            // 
            this.Txt_Daram_FMonePre.ClearOnNew = true;
            this.Txt_Daram_FMonePre.Id = StringTable.StringTable.GetString2(4289464);
            this.Txt_Daram_FMonePre.IsNeeded = false;
            this.Txt_Daram_FMonePre.IsUnique = false;
            this.Txt_Daram_FMonePre.KeyTip = StringTable.StringTable.GetString2(32290);
            this.Txt_Daram_FMonePre.LabelText = StringTable.StringTable.GetString2(4289540);
            this.Txt_Daram_FMonePre.Location = new System.Drawing.Point(231, 451);
            this.Txt_Daram_FMonePre.MaxLength = 256;
            this.Txt_Daram_FMonePre.MinimumSize = new System.Drawing.Size(100, 21);
            this.Txt_Daram_FMonePre.Name = StringTable.StringTable.GetString2(4289556);
            this.Txt_Daram_FMonePre.RelatedLabel = null;
            this.Txt_Daram_FMonePre.ReserveWord = "";
            this.Txt_Daram_FMonePre.SaveInField = StringTable.StringTable.GetString2(148918);
            this.Txt_Daram_FMonePre.Size = new System.Drawing.Size(216, 21);
            this.Txt_Daram_FMonePre.TabIndex = 37;
            this.Txt_Daram_FMonePre.TextEditorWidth = 147;
            this.Txt_Daram_FMonePre.Word = StringTable.StringTable.GetString2(4289540);
            // 
            // Txt_CardNo
            // 
            this.Txt_CardNo.ClearOnNew = true;
            this.Txt_CardNo.Id = StringTable.StringTable.GetString2(4289586);
            this.Txt_CardNo.IsNeeded = false;
            this.Txt_CardNo.IsUnique = false;
            this.Txt_CardNo.KeyTip = StringTable.StringTable.GetString2(32290);
            this.Txt_CardNo.LabelText = StringTable.StringTable.GetString2(147354);
            this.Txt_CardNo.Location = new System.Drawing.Point(451, 451);
            this.Txt_CardNo.MaxLength = 256;
            this.Txt_CardNo.MinimumSize = new System.Drawing.Size(100, 21);
            this.Txt_CardNo.Name = StringTable.StringTable.GetString2(4289662);
            this.Txt_CardNo.RelatedLabel = null;
            this.Txt_CardNo.ReserveWord = "";
            this.Txt_CardNo.SaveInField = StringTable.StringTable.GetString2(147354);
            this.Txt_CardNo.Size = new System.Drawing.Size(216, 21);
            this.Txt_CardNo.TabIndex = 38;
            this.Txt_CardNo.TextEditorWidth = 147;
            this.Txt_CardNo.Word = StringTable.StringTable.GetString2(147354);
            // 
            // NumCommutingMonthly
            // 
            this.NumCommutingMonthly.AllowPart = false;
            this.NumCommutingMonthly.AutoNumber = false;
            this.NumCommutingMonthly.ClearOnNew = true;
            this.NumCommutingMonthly.DefaultValue = 0D;
            this.NumCommutingMonthly.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.NumCommutingMonthly.FormatType = IFormatetype.Custom;
            this.NumCommutingMonthly.Id = StringTable.StringTable.GetString2(4289692);
            this.NumCommutingMonthly.IsNeeded = false;
            this.NumCommutingMonthly.IsUnique = false;
            this.NumCommutingMonthly.KeyTip = StringTable.StringTable.GetString2(32290);
            this.NumCommutingMonthly.LabelText = StringTable.StringTable.GetString2(379398);
            this.NumCommutingMonthly.Location = new System.Drawing.Point(267, 474);
            this.NumCommutingMonthly.MaxLength = 256;
            this.NumCommutingMonthly.Name = StringTable.StringTable.GetString2(72804);
            this.NumCommutingMonthly.RelatedLabel = null;
            this.NumCommutingMonthly.ReserveWord = "";
            this.NumCommutingMonthly.SaveInField = StringTable.StringTable.GetString2(87514);
            this.NumCommutingMonthly.Size = new System.Drawing.Size(180, 21);
            this.NumCommutingMonthly.TabIndex = 39;
            this.NumCommutingMonthly.Text = StringTable.StringTable.GetString2(10162);
            this.NumCommutingMonthly.TextEditorWidth = 111;
            this.NumCommutingMonthly.Value = 0D;
            this.NumCommutingMonthly.Word = StringTable.StringTable.GetString2(379398);
            // 
            // NumCommutingDuration
            // 
            this.NumCommutingDuration.AllowPart = false;
            this.NumCommutingDuration.AutoNumber = false;
            this.NumCommutingDuration.ClearOnNew = true;
            this.NumCommutingDuration.DefaultValue = 0D;
            this.NumCommutingDuration.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.NumCommutingDuration.FormatType = IFormatetype.Custom;
            this.NumCommutingDuration.Id = StringTable.StringTable.GetString2(4289768);
            this.NumCommutingDuration.IsNeeded = false;
            this.NumCommutingDuration.IsUnique = false;
            this.NumCommutingDuration.KeyTip = StringTable.StringTable.GetString2(32290);
            this.NumCommutingDuration.LabelText = StringTable.StringTable.GetString2(379268);
            this.NumCommutingDuration.Location = new System.Drawing.Point(451, 474);
            this.NumCommutingDuration.MaxLength = 256;
            this.NumCommutingDuration.Name = StringTable.StringTable.GetString2(956878);
            this.NumCommutingDuration.RelatedLabel = null;
            this.NumCommutingDuration.ReserveWord = "";
            this.NumCommutingDuration.SaveInField = StringTable.StringTable.GetString2(87574);
            this.NumCommutingDuration.Size = new System.Drawing.Size(180, 21);
            this.NumCommutingDuration.TabIndex = 40;
            this.NumCommutingDuration.Text = StringTable.StringTable.GetString2(10162);
            this.NumCommutingDuration.TextEditorWidth = 111;
            this.NumCommutingDuration.Value = 0D;
            this.NumCommutingDuration.Word = StringTable.StringTable.GetString2(379268);
            // 
            // firstAmount
            // 
            this.firstAmount.AllowPart = true;
            this.firstAmount.AutoNumber = false;
            this.firstAmount.ClearOnNew = true;
            this.firstAmount.DefaultValue = 0D;
            this.firstAmount.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.firstAmount.FormatType = IFormatetype.Ammount;
            this.firstAmount.Id = StringTable.StringTable.GetString2(4289844);
            this.firstAmount.IsNeeded = false;
            this.firstAmount.IsUnique = false;
            this.firstAmount.KeyTip = StringTable.StringTable.GetString2(32290);
            this.firstAmount.LabelText = StringTable.StringTable.GetString2(4289920);
            this.firstAmount.Location = new System.Drawing.Point(673, 277);
            this.firstAmount.MaxLength = 256;
            this.firstAmount.Name = StringTable.StringTable.GetString2(548754);
            this.firstAmount.RelatedLabel = null;
            this.firstAmount.ReserveWord = "";
            this.firstAmount.SaveInField = StringTable.StringTable.GetString2(146214);
            this.firstAmount.Size = new System.Drawing.Size(192, 21);
            this.firstAmount.TabIndex = 41;
            this.firstAmount.Text = StringTable.StringTable.GetString2(10162);
            this.firstAmount.TextEditorWidth = 86;
            this.firstAmount.Value = 0D;
            this.firstAmount.Word = StringTable.StringTable.GetString2(4289920);
            this.firstAmount.ValueChanged += new System.EventHandler(this.OnFirstAmountChanged);
            // 
            // secondAmount
            // 
            this.secondAmount.AllowPart = true;
            this.secondAmount.AutoNumber = false;
            this.secondAmount.ClearOnNew = true;
            this.secondAmount.DefaultValue = 0D;
            this.secondAmount.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.secondAmount.FormatType = IFormatetype.Ammount;
            this.secondAmount.Id = StringTable.StringTable.GetString2(4289964);
            this.secondAmount.IsNeeded = false;
            this.secondAmount.IsUnique = false;
            this.secondAmount.KeyTip = StringTable.StringTable.GetString2(32290);
            this.secondAmount.LabelText = StringTable.StringTable.GetString2(4290040);
            this.secondAmount.Location = new System.Drawing.Point(673, 303);
            this.secondAmount.MaxLength = 256;
            this.secondAmount.Name = StringTable.StringTable.GetString2(548644);
            this.secondAmount.RelatedLabel = null;
            this.secondAmount.ReserveWord = "";
            this.secondAmount.SaveInField = StringTable.StringTable.GetString2(145988);
            this.secondAmount.Size = new System.Drawing.Size(192, 21);
            this.secondAmount.TabIndex = 42;
            this.secondAmount.Text = StringTable.StringTable.GetString2(10162);
            this.secondAmount.TextEditorWidth = 105;
            this.secondAmount.Value = 0D;
            this.secondAmount.Word = StringTable.StringTable.GetString2(4290040);
            this.secondAmount.ValueChanged += new System.EventHandler(this.OnSecondAmountChanged);
            // 
            // thirdAmount
            // 
            this.thirdAmount.AllowPart = true;
            this.thirdAmount.AutoNumber = false;
            this.thirdAmount.ClearOnNew = true;
            this.thirdAmount.DefaultValue = 0D;
            this.thirdAmount.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.thirdAmount.FormatType = IFormatetype.Ammount;
            this.thirdAmount.Id = StringTable.StringTable.GetString2(4290074);
            this.thirdAmount.IsNeeded = false;
            this.thirdAmount.IsUnique = false;
            this.thirdAmount.KeyTip = StringTable.StringTable.GetString2(32290);
            this.thirdAmount.LabelText = StringTable.StringTable.GetString2(4290150);
            this.thirdAmount.Location = new System.Drawing.Point(673, 329);
            this.thirdAmount.MaxLength = 256;
            this.thirdAmount.Name = StringTable.StringTable.GetString2(548524);
            this.thirdAmount.RelatedLabel = null;
            this.thirdAmount.ReserveWord = "";
            this.thirdAmount.SaveInField = StringTable.StringTable.GetString2(146072);
            this.thirdAmount.Size = new System.Drawing.Size(192, 21);
            this.thirdAmount.TabIndex = 43;
            this.thirdAmount.Text = StringTable.StringTable.GetString2(10162);
            this.thirdAmount.TextEditorWidth = 123;
            this.thirdAmount.Value = 0D;
            this.thirdAmount.Word = StringTable.StringTable.GetString2(4290150);
            this.thirdAmount.ValueChanged += new System.EventHandler(this.OnThirdAmountChanged);
            // 
            // fourthAmount
            // 
            this.fourthAmount.AllowPart = true;
            this.fourthAmount.AutoNumber = false;
            this.fourthAmount.ClearOnNew = true;
            this.fourthAmount.DefaultValue = 0D;
            this.fourthAmount.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.fourthAmount.FormatType = IFormatetype.Ammount;
            this.fourthAmount.Id = StringTable.StringTable.GetString2(4290198);
            this.fourthAmount.IsNeeded = false;
            this.fourthAmount.IsUnique = false;
            this.fourthAmount.KeyTip = StringTable.StringTable.GetString2(32290);
            this.fourthAmount.LabelText = StringTable.StringTable.GetString2(4290274);
            this.fourthAmount.Location = new System.Drawing.Point(673, 355);
            this.fourthAmount.MaxLength = 256;
            this.fourthAmount.Name = StringTable.StringTable.GetString2(4290308);
            this.fourthAmount.RelatedLabel = null;
            this.fourthAmount.ReserveWord = "";
            this.fourthAmount.SaveInField = StringTable.StringTable.GetString2(148198);
            this.fourthAmount.Size = new System.Drawing.Size(192, 21);
            this.fourthAmount.TabIndex = 44;
            this.fourthAmount.Text = StringTable.StringTable.GetString2(10162);
            this.fourthAmount.TextEditorWidth = 123;
            this.fourthAmount.Value = 0D;
            this.fourthAmount.Word = StringTable.StringTable.GetString2(4290274);
            this.fourthAmount.ValueChanged += new System.EventHandler(this.OnFourthAmountChanged);
            // 
            // TxtEzafeKari
            // 
            this.TxtEzafeKari.ClearOnNew = true;
            this.TxtEzafeKari.Id = StringTable.StringTable.GetString2(4290320);
            this.TxtEzafeKari.IsNeeded = false;
            this.TxtEzafeKari.IsUnique = false;
            this.TxtEzafeKari.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TxtEzafeKari.LabelText = StringTable.StringTable.GetString2(4290396);
            this.TxtEzafeKari.Location = new System.Drawing.Point(669, 451);
            this.TxtEzafeKari.MaxLength = 256;
            this.TxtEzafeKari.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtEzafeKari.Name = StringTable.StringTable.GetString2(4290420);
            this.TxtEzafeKari.RelatedLabel = null;
            this.TxtEzafeKari.ReserveWord = "";
            this.TxtEzafeKari.SaveInField = StringTable.StringTable.GetString2(2081330);
            this.TxtEzafeKari.Size = new System.Drawing.Size(196, 21);
            this.TxtEzafeKari.TabIndex = 45;
            this.TxtEzafeKari.TextEditorWidth = 127;
            this.TxtEzafeKari.Word = StringTable.StringTable.GetString2(4290396);
            // 
            // totalAmount
            // 
            this.totalAmount.AllowPart = true;
            this.totalAmount.AutoNumber = false;
            this.totalAmount.ClearOnNew = true;
            this.totalAmount.DefaultValue = 0D;
            this.totalAmount.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.totalAmount.FormatType = IFormatetype.Ammount;
            this.totalAmount.Id = StringTable.StringTable.GetString2(4290450);
            this.totalAmount.IsNeeded = false;
            this.totalAmount.IsUnique = false;
            this.totalAmount.KeyTip = StringTable.StringTable.GetString2(32290);
            this.totalAmount.LabelText = StringTable.StringTable.GetString2(12134);
            this.totalAmount.Location = new System.Drawing.Point(673, 380);
            this.totalAmount.MaxLength = 256;
            this.totalAmount.Name = StringTable.StringTable.GetString2(4290526);
            this.totalAmount.ReadOnly = true;
            this.totalAmount.RelatedLabel = null;
            this.totalAmount.ReserveWord = "";
            this.totalAmount.SaveInField = "";
            this.totalAmount.Size = new System.Drawing.Size(192, 21);
            this.totalAmount.TabIndex = 78;
            this.totalAmount.TabStop = false;
            this.totalAmount.Text = StringTable.StringTable.GetString2(10162);
            this.totalAmount.TextEditorWidth = 123;
            this.totalAmount.Value = 0D;
            this.totalAmount.Word = StringTable.StringTable.GetString2(12134);
            // 
            // GymEmployeesCards
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 545);
            this.Controls.Add(this.totalAmount);
            this.Controls.Add(this.fourthAmount);
            this.Controls.Add(this.thirdAmount);
            this.Controls.Add(this.secondAmount);
            this.Controls.Add(this.BtnLoadPic);
            this.Controls.Add(this.PicEmployee);
            this.Controls.Add(this.TxtNameHazineOmumi);
            this.Controls.Add(this.DatNextJash);
            this.Controls.Add(this.TxtCodeMali);
            this.Controls.Add(this.Txt_Daram_FMonePre);
            this.Controls.Add(this.Txt_SH_FMonePre);
            this.Controls.Add(this.TxtCodeNaghsh);
            this.Controls.Add(this.TxtNameAchar);
            this.Controls.Add(this.NumCommutingDuration);
            this.Controls.Add(this.NumCommutingMonthly);
            this.Controls.Add(this.NumHaqeNemayandegi);
            this.Controls.Add(this.NumMabnaMamuriat);
            this.Controls.Add(this.firstAmount);
            this.Controls.Add(this.NumFRezayatMandi);
            this.Controls.Add(this.TxtNameDarajeSherkat);
            this.Controls.Add(this.ChkMojazAztatil);
            this.Controls.Add(this.TxtNoeEstekhdam);
            this.Controls.Add(this.TxtChartQaza);
            this.Controls.Add(this.TxtSho);
            this.Controls.Add(this.TxtNoePardakht);
            this.Controls.Add(this.DatEstekhdam);
            this.Controls.Add(this.DatSHForsat);
            this.Controls.Add(this.DatTaeridForsat);
            this.Controls.Add(this.DatTarikhBorodJameMostamar);
            this.Controls.Add(this.DatTarikhDaryaft);
            this.Controls.Add(this.DatTakhfifBeName);
            this.Controls.Add(this.TxtTelLastJo);
            this.Controls.Add(this.TxtTelAncestral);
            this.Controls.Add(this.TxtNamePedar);
            this.Controls.Add(this.TxtCodMezaj);
            this.Controls.Add(this.TxtCodMeli);
            this.Controls.Add(this.TxtFamily);
            this.Controls.Add(this.mainAccountCheckBox);
            this.Controls.Add(this.mainAccountSearch);
            this.Controls.Add(this.TxtMah);
            this.Controls.Add(this.cardNumberText);
            this.Controls.Add(this.subAccountSearch);
            this.Controls.Add(this.TxtCodPosti);
            this.Controls.Add(this.TxtTelSelf);
            this.Controls.Add(this.TxtNoeSalamat);
            this.Controls.Add(this.TxtTedadAyalSarparast);
            this.Controls.Add(this.TxtMob);
            this.Controls.Add(this.TxtEzafeKari);
            this.Controls.Add(this.Txt_CardNo);
            this.Controls.Add(this.TxtErjSanvat);
            this.Controls.Add(this.TxtNameShoghl);
            this.Controls.Add(this.TxtNameSherkat);
            this.Controls.Add(this.employeeNameText);
            this.Controls.Add(this.TxtCodeNas);
            this.Controls.Add(this.TxtCode);
            this.Name = StringTable.StringTable.GetString2(1419592);
            this.SaveInTable = StringTable.StringTable.GetString2(145828);
            this.Text = StringTable.StringTable.GetString2(603204);
            this.Word = StringTable.StringTable.GetString2(603326);
            this.DataRecordNew += new System.EventHandler(this.ApplyNewRecordState);
            this.Controls.SetChildIndex(this.TxtCode, 0);
            this.Controls.SetChildIndex(this.TxtCodeNas, 0);
            this.Controls.SetChildIndex(this.employeeNameText, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.TxtNameSherkat, 0);
            this.Controls.SetChildIndex(this.TxtNameShoghl, 0);
            this.Controls.SetChildIndex(this.TxtErjSanvat, 0);
            this.Controls.SetChildIndex(this.Txt_CardNo, 0);
            this.Controls.SetChildIndex(this.TxtEzafeKari, 0);
            this.Controls.SetChildIndex(this.TxtMob, 0);
            this.Controls.SetChildIndex(this.TxtTedadAyalSarparast, 0);
            this.Controls.SetChildIndex(this.TxtNoeSalamat, 0);
            this.Controls.SetChildIndex(this.TxtTelSelf, 0);
            this.Controls.SetChildIndex(this.TxtCodPosti, 0);
            this.Controls.SetChildIndex(this.subAccountSearch, 0);
            this.Controls.SetChildIndex(this.cardNumberText, 0);
            this.Controls.SetChildIndex(this.TxtMah, 0);
            this.Controls.SetChildIndex(this.mainAccountSearch, 0);
            this.Controls.SetChildIndex(this.mainAccountCheckBox, 0);
            this.Controls.SetChildIndex(this.TxtFamily, 0);
            this.Controls.SetChildIndex(this.TxtCodMeli, 0);
            this.Controls.SetChildIndex(this.TxtCodMezaj, 0);
            this.Controls.SetChildIndex(this.TxtNamePedar, 0);
            this.Controls.SetChildIndex(this.TxtTelAncestral, 0);
            this.Controls.SetChildIndex(this.TxtTelLastJo, 0);
            this.Controls.SetChildIndex(this.DatTakhfifBeName, 0);
            this.Controls.SetChildIndex(this.DatTarikhDaryaft, 0);
            this.Controls.SetChildIndex(this.DatTarikhBorodJameMostamar, 0);
            this.Controls.SetChildIndex(this.DatTaeridForsat, 0);
            this.Controls.SetChildIndex(this.DatSHForsat, 0);
            this.Controls.SetChildIndex(this.DatEstekhdam, 0);
            this.Controls.SetChildIndex(this.TxtNoePardakht, 0);
            this.Controls.SetChildIndex(this.TxtSho, 0);
            this.Controls.SetChildIndex(this.TxtChartQaza, 0);
            this.Controls.SetChildIndex(this.TxtNoeEstekhdam, 0);
            this.Controls.SetChildIndex(this.ChkMojazAztatil, 0);
            this.Controls.SetChildIndex(this.TxtNameDarajeSherkat, 0);
            this.Controls.SetChildIndex(this.NumFRezayatMandi, 0);
            this.Controls.SetChildIndex(this.firstAmount, 0);
            this.Controls.SetChildIndex(this.NumMabnaMamuriat, 0);
            this.Controls.SetChildIndex(this.NumHaqeNemayandegi, 0);
            this.Controls.SetChildIndex(this.NumCommutingMonthly, 0);
            this.Controls.SetChildIndex(this.NumCommutingDuration, 0);
            this.Controls.SetChildIndex(this.TxtNameAchar, 0);
            this.Controls.SetChildIndex(this.TxtCodeNaghsh, 0);
            this.Controls.SetChildIndex(this.Txt_SH_FMonePre, 0);
            this.Controls.SetChildIndex(this.Txt_Daram_FMonePre, 0);
            this.Controls.SetChildIndex(this.TxtCodeMali, 0);
            this.Controls.SetChildIndex(this.DatNextJash, 0);
            this.Controls.SetChildIndex(this.TxtNameHazineOmumi, 0);
            this.Controls.SetChildIndex(this.PicEmployee, 0);
            this.Controls.SetChildIndex(this.BtnLoadPic, 0);
            this.Controls.SetChildIndex(this.secondAmount, 0);
            this.Controls.SetChildIndex(this.thirdAmount, 0);
            this.Controls.SetChildIndex(this.fourthAmount, 0);
            this.Controls.SetChildIndex(this.totalAmount, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicEmployee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        // The controls InitializeControls creates. GymEmployeesCards.Designer.cs declares the form's controls
        // under other names (dataText1, ...) that nothing reads.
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
