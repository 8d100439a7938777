/*
 * Defines the coach card, a data-entry form that edits one record of the table "coaches": each
 * input control names its own column through SaveInField, and the grid grdDocs holds rows for the
 * table "coachesValue", keyed by "id". The constructor first builds every control in
 * IniciateComponents, then wires the eMail focus check and the insert handler, which can only be
 * attached once those controls exist. When the base form raises FormWillBeLoad, Form_Load reads
 * the owning gym, sets CancelOpenForm if that value converts to 0, stores it in KeysToSave["gym"]
 * and adds the grid's two columns. Before an insert, that stored gym key is used to look up a
 * value that, together with OuterCode's text, builds ExtraToSave["name"]. Four radio buttons write
 * the one field "val" with values 0 to 3, and three of them show and require the amount field that
 * belongs to them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Gym
{
    /// <summary>
    /// Конструктор UI компонента - <see cref="FrmCoachCard"/>.
    /// </summary>
    public class FrmCoachCard : FormDataEntryDalratra
    {
        /// <summary>
        /// Переменная-контейнер компонентов, используемых в экземпляре класса <see cref="T:FrmCoachCard" />
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Показывает наименование учетной единицы
        /// </summary>
        private XtrSearchData txName;
        /// <summary>
        /// Указывает код страны для учетной единицы
        /// </summary>
        private SecurityComboBox txGeoNameID;
        /// <summary>
        /// Указывает ID учетной единицы
        /// </summary>
        private XtrDataNumber ID;
        /// <summary>
        /// Указывает внешний код учетной единицы
        /// </summary>
        private XtrDataText OuterCode;
        /// <summary>
        /// Группирующий блок элементов
        /// </summary>
        private ObdavoGroupBox obdavoGroupBox1;
        /// <summary>
        /// Указывает ИНН учереждения
        /// </summary>
        private XtrDataText INN;
        /// <summary>
        /// Указывает КПП учереждения
        /// </summary>
        private XtrDataText KPP;
        /// <summary>
        /// Указывает ОКПО учереждения
        /// </summary>
        private XtrDataText OKPO;
        /// <summary>
        /// Указывает ОГРН учереждения
        /// </summary>
        private XtrDataText OGRN;
        /// <summary>
        /// Указывает дату ОГРН
        /// </summary>
        private XtrDataDate dtOGRN;
        /// <summary>
        /// Указывает характер учереждения
        /// </summary>
        private XtrDataText Nature;
        /// <summary>
        /// Указывает тарифицируемый и дату регистрации 
        /// </summary>
        private XtrDataText TerifName;
        /// <summary>
        /// Указывает документ исполнителя
        /// </summary>
        private XtrDataText PerformerBase;
        /// <summary>
        /// Указывает должность исполнителя
        /// </summary>
        private XtrDataText Speciality;
        /// <summary>
        /// Указывает руководителя организации
        /// </summary>
        private XtrDataText DirectorName;
        /// <summary>
        /// Указывает заголовки
        /// </summary>
        private ObdavoLabel lbHeaders;
        /// <summary>
        /// Таблица страницы
        /// </summary>
        private XtrEnterDataGrid grdDocs;
        /// <summary>
        /// Стиль формата граней
        /// </summary>
        private TenTec.Windows.iGridLib.iGCellStyle iGF_Cell;
        /// <summary>
        /// Стиль формата сетки шапки
        /// </summary>
        private TenTec.Windows.iGridLib.iGColHdrStyle iGF_RowHeader;
        /// <summary>
        /// Стиль формата сетки сноски
        /// </summary>
        private TenTec.Windows.iGridLib.iGCellStyle iGF_RowFooter;
        /// <summary>
        /// Группирующий блок элементов
        /// </summary>
        private ObdavoGroupBox obdavoGroupBox2;
        /// <summary>
        /// Кнопка выбора фотографии
        /// </summary>
        private ObdavoButton btFAdd;
        /// <summary>
        /// Фотография
        /// </summary>
        private EnterImageData imgPhoto;
        /// <summary>
        /// Переключатель режима (значение 1)
        /// </summary>
        private XtrDataRadio rbCB;
        /// <summary>
        /// Переключатель режима (значение 2)
        /// </summary>
        private XtrDataRadio rbInvoice;
        /// <summary>
        /// Переключатель режима (значение 3)
        /// </summary>
        private XtrDataRadio rbCoach;
        /// <summary>
        /// Группирующий блок переключателей режима
        /// </summary>
        private ObdavoGroupBox gbTarif;
        /// <summary>
        /// Переключатель режима (значение 0)
        /// </summary>
        private XtrDataRadio rbNoDiscount;
        /// <summary>
        /// Надпись рядом с суммой режима 3
        /// </summary>
        private Elegant.Ui.Label eLabel31;
        /// <summary>
        /// Сумма для режима 3
        /// </summary>
        private XtrDataNumber denty;
        /// <summary>
        /// Сумма для режима 2
        /// </summary>
        private XtrDataNumber sm;
        /// <summary>
        /// Сумма для режима 1
        /// </summary>
        private XtrDataNumber responsible;
        /// <summary>
        /// Многострочное текстовое поле
        /// </summary>
        private XtrDataText SurName;
        /// <summary>
        /// Указывает email
        /// </summary>
        private XtrDataText eMail;
        /// <summary>
        /// Указывает регистрационный номер
        /// </summary>
        private XtrDataText reNo;


        /// <summary>
        /// Освобождает ресурсы, занятые компонентом.
        /// </summary>
        /// <param name="disposing">Истинно, если управляемый ресурс должен быть удален; иначе, ложно.
        ///             </param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and a container exists; the
            // constructor sets components to null and IniciateComponents never assigns it, so here
            // this branch is skipped and only the base call below does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs on both paths, whether disposing is true or false, so the
            // inherited form and its controls get their own cleanup even when the container branch
            // was skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        ///             содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void IniciateComponents()
        {
            // Every control is created before any property is set, because later steps cross-link
            // them: imgPhoto.BrowseButton points at btFAdd, the grid takes the three style
            // objects, and the group boxes add their children. Setting a property on a control
            // that is not yet constructed would throw NullReferenceException.
            this.txName = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txGeoNameID = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.ID = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.OuterCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.obdavoGroupBox1 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.btFAdd = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.imgPhoto = new Dalratra.Controls.EnterData.EnterImageData();
            this.dtOGRN = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.KPP = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.INN = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.OGRN = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.OKPO = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.DirectorName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Speciality = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.PerformerBase = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Nature = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TerifName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.lbHeaders = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.grdDocs = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            // These three style objects are created here because grdDocs.DefaultCol and
            // grdDocs.RowTextCol are given them further down; they must exist before the grid
            // block runs.
            this.iGF_Cell = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGF_RowHeader = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGF_RowFooter = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.obdavoGroupBox2 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.rbCB = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.rbInvoice = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.rbCoach = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.gbTarif = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.rbNoDiscount = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.eLabel31 = new Elegant.Ui.Label();
            this.denty = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.sm = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.responsible = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.SurName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.eMail = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.reNo = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            // Each SuspendLayout and BeginInit here is paired with a ResumeLayout or EndInit at
            // the end of the method, so the many size and position changes are applied in one
            // layout pass. Adding or removing a control between the pairs needs its own matching
            // call on both sides.
            this.obdavoGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocs)).BeginInit();
            this.obdavoGroupBox2.SuspendLayout();
            this.gbTarif.SuspendLayout();
            // The form's own layout is suspended last and resumed last, after the group boxes, so
            // the children settle before the form lays out its direct controls.
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(709, 452);
            // The six inherited command buttons share y 452 and run left to right as BtnPrint 237,
            // BtnInsert 333, BtnNew 427, BtnUpdate 521, BtnDelete 615 and BtnClose 709, mostly 94
            // px apart. Their TabIndex values 8 to 13 follow the same left-to-right order, after
            // the content fields.
            this.BtnClose.TabIndex = 13;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(615, 452);
            this.BtnDelete.TabIndex = 12;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(521, 452);
            this.BtnUpdate.TabIndex = 11;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(427, 452);
            this.BtnNew.TabIndex = 10;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(333, 452);
            this.BtnInsert.TabIndex = 9;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(237, 452);
            this.BtnPrint.TabIndex = 8;
            // 
            // txName
            // 
            this.txName.ClearOnNew = true;
            this.txName.DefaultValue = "";
            this.txName.Id = "3f2a9c61-7b4e-4d1a-9e05-1c8b6a2d7f30";
            this.txName.IsNeeded = false;
            this.txName.IsUnique = false;
            this.txName.KeyTip = "";
            this.txName.LabelText = "name";
            this.txName.Location = new System.Drawing.Point(369, 41);
            this.txName.MaximumSize = new System.Drawing.Size(302, 21);
            this.txName.MaxLength = 256;
            this.txName.Name = "txName";
            this.txName.NeedUpdateRelated = true;
            this.txName.RelatedLabel = null;
            this.txName.SaveInField = "name";
            // The search control looks up entries of the card type NormalAccounts; SearchCondition
            // is empty, so no extra filter is added to that lookup.
            this.txName.SearchAutoType = ICardType.NormalAccounts;
            this.txName.SearchCondition = "";
            this.txName.Size = new System.Drawing.Size(302, 21);
            this.txName.TabIndex = 2;
            this.txName.TabStop = false;
            this.txName.Text = "";
            this.txName.TextEditorWidth = 203;
            this.txName.Value = "";
            this.txName.Word = "name";
            // 
            // txGeoNameID
            // 
            this.txGeoNameID.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.txGeoNameID.HasExtraCondition = false;
            this.txGeoNameID.IsExtra = false;
            this.txGeoNameID.FormatInfo = null;
            this.txGeoNameID.FormatString = "";
            this.txGeoNameID.FormattingEnabled = false;
            this.txGeoNameID.Id = "8d41e0b7-2c9f-4a63-b7d2-5e0f9a1c4b86";
            this.txGeoNameID.ItemHeight = 23;
            this.txGeoNameID.KeyTip = "";
            this.txGeoNameID.LabelText = "country";
            this.txGeoNameID.Location = new System.Drawing.Point(228, 9);
            this.txGeoNameID.Name = "txGeoNameID";
            this.txGeoNameID.Size = new System.Drawing.Size(234, 21);
            this.txGeoNameID.Sorted = false;
            this.txGeoNameID.TabIndex = 6;
            this.txGeoNameID.TabStop = false;
            this.txGeoNameID.TextEditorWidth = 122;
            // 
            // ID
            // 
            this.ID.AllowNegative = false;
            this.ID.AllowPart = false;
            // ID is filled by AutoNumber, rejects negative and fractional input, and displays with
            // the custom format "#,##0"; for example 12345 shows as 12,345 under a culture that
            // groups with commas. Its column "id" is also the MainField that links the grid rows.
            this.ID.AutoNumber = true;
            this.ID.ClearOnNew = true;
            this.ID.DefaultValue = 0D;
            this.ID.FormatCostom = "#,##0";
            this.ID.FormatType = IFormatetype.Custom;
            this.ID.Id = "c5b7e213-9a04-4f8e-a1d6-7b3c0e95f2a4";
            this.ID.IsNeeded = false;
            this.ID.IsUnique = false;
            this.ID.KeyTip = "";
            this.ID.LabelText = "id";
            this.ID.Location = new System.Drawing.Point(10, 9);
            this.ID.MaxLength = 256;
            this.ID.Name = "ID";
            this.ID.RelatedLabel = null;
            this.ID.ReserveWord = "";
            this.ID.SaveInField = "id";
            this.ID.Size = new System.Drawing.Size(199, 21);
            this.ID.TabIndex = 0;
            this.ID.TextEditorWidth = 124;
            this.ID.Value = 0D;
            this.ID.ValueEquation = "";
            this.ID.Word = "id";
            // 
            // OuterCode
            // 
            this.OuterCode.ClearOnNew = true;
            this.OuterCode.Id = "1e9d4a7c-6b30-4c85-8f12-d0a7b6e3c951";
            // OuterCode is the only text field on the form marked both IsNeeded and IsUnique; its
            // Text is also the first argument to DatabaseValues.BuidAccount when a record is
            // inserted, so this field must hold a value before an insert.
            this.OuterCode.IsNeeded = true;
            this.OuterCode.IsUnique = true;
            this.OuterCode.KeyTip = "";
            this.OuterCode.LabelText = "hhhhhhhhhhhp";
            this.OuterCode.Location = new System.Drawing.Point(10, 41);
            this.OuterCode.MaxLength = 256;
            this.OuterCode.Name = "OuterCode";
            this.OuterCode.RelatedLabel = null;
            this.OuterCode.ReserveWord = "";
            this.OuterCode.SaveInField = "outerCode";
            this.OuterCode.Size = new System.Drawing.Size(312, 21);
            this.OuterCode.TabIndex = 1;
            this.OuterCode.TabStop = false;
            this.OuterCode.Text = "";
            this.OuterCode.TextEditorWidth = 237;
            this.OuterCode.ValueEquation = "";
            this.OuterCode.Word = "hhhhhhhhhhhp";
            // 
            // obdavoGroupBox1
            // 
            this.obdavoGroupBox1.BackColor = System.Drawing.Color.Transparent;
            // The controls added here are positioned relative to obdavoGroupBox1, not the form;
            // the group box itself sits at (10, 65) with size 512 x 308.
            this.obdavoGroupBox1.Controls.Add(this.btFAdd);
            this.obdavoGroupBox1.Controls.Add(this.imgPhoto);
            this.obdavoGroupBox1.Controls.Add(this.dtOGRN);
            this.obdavoGroupBox1.Controls.Add(this.KPP);
            this.obdavoGroupBox1.Controls.Add(this.INN);
            this.obdavoGroupBox1.Controls.Add(this.OGRN);
            this.obdavoGroupBox1.Controls.Add(this.OKPO);
            this.obdavoGroupBox1.Controls.Add(this.DirectorName);
            this.obdavoGroupBox1.Controls.Add(this.Speciality);
            this.obdavoGroupBox1.Controls.Add(this.PerformerBase);
            this.obdavoGroupBox1.Controls.Add(this.Nature);
            this.obdavoGroupBox1.Controls.Add(this.TerifName);
            this.obdavoGroupBox1.Location = new System.Drawing.Point(10, 65);
            this.obdavoGroupBox1.Name = "obdavoGroupBox1";
            this.obdavoGroupBox1.RelatedControl = null;
            this.obdavoGroupBox1.ReplasmentLabel = "";
            this.obdavoGroupBox1.Size = new System.Drawing.Size(512, 308);
            this.obdavoGroupBox1.TabIndex = 3;
            this.obdavoGroupBox1.TabStop = false;
            this.obdavoGroupBox1.Text = "infoByDocumentsGroup";
            this.obdavoGroupBox1.Word = "infoByDocumentsGroup";
            // 
            // btFAdd
            // 
            this.btFAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btFAdd.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btFAdd.Id = "a7c03f5e-4d91-4b2a-b86e-2f9e1d0c7a35";
            this.btFAdd.Location = new System.Drawing.Point(306, 278);
            this.btFAdd.MyCommand = "";
            this.btFAdd.Name = "btFAdd";
            this.btFAdd.Size = new System.Drawing.Size(196, 23);
            this.btFAdd.StartLocation = new System.Drawing.Point(0, 0);
            this.btFAdd.TabIndex = 10;
            this.btFAdd.Text = "btFAdd";
            this.btFAdd.Word = "btFAdd";
            // 
            // imgPhoto
            // 
            this.imgPhoto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.imgPhoto.BackColor = System.Drawing.Color.Transparent;
            this.imgPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Linking btFAdd as the image control's BrowseButton is what ties the button to
            // picking a picture; btFAdd itself has CommandType None and an empty MyCommand. The
            // chosen image is stored under the column "picLogo" and shown with Zoom, which keeps
            // its aspect ratio inside 196 x 256.
            this.imgPhoto.BrowseButton = this.btFAdd;
            this.imgPhoto.ImageLocation = "";
            this.imgPhoto.Location = new System.Drawing.Point(306, 16);
            this.imgPhoto.Name = "imgPhoto";
            this.imgPhoto.SaveInField = "picLogo";
            this.imgPhoto.Size = new System.Drawing.Size(196, 256);
            this.imgPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPhoto.TabIndex = 40;
            this.imgPhoto.TabStop = false;
            this.imgPhoto.Word = "btFAdd";
            // 
            // dtOGRN
            // 
            this.dtOGRN.AllowNullValues = true;
            this.dtOGRN.DateFormat = DateFormats.MinusShort;
            this.dtOGRN.DateType = IDateType.Miladi;
            this.dtOGRN.DateValue = 42369D;
            this.dtOGRN.DefaultValue = new System.DateTime(((long)(0)));
            this.dtOGRN.Id = "5b2e8d90-1f7a-4e36-9c4b-a3d6f0e12b78";
            this.dtOGRN.KeyTip = "";
            this.dtOGRN.LabelText = "DataOfTerif";
            this.dtOGRN.Location = new System.Drawing.Point(38, 278);
            this.dtOGRN.MinimumSize = new System.Drawing.Size(50, 21);
            this.dtOGRN.Name = "dtOGRN";
            this.dtOGRN.OnlyDate = false;
            this.dtOGRN.SaveInField = "OGRN_Date";
            this.dtOGRN.Size = new System.Drawing.Size(214, 21);
            this.dtOGRN.TabIndex = 9;
            this.dtOGRN.Text = "";
            this.dtOGRN.TextEditorWidth = 145;
            this.dtOGRN.Value = new System.DateTime(2016, 1, 2, 0, 0, 0, 0);
            this.dtOGRN.ValueEquation = "";
            this.dtOGRN.Word = "DataOfTerif";
            // 
            // KPP
            // 
            this.KPP.ClearOnNew = true;
            this.KPP.Id = "e04c7b1a-8f25-4d9e-b3a0-6c1f5e28d947";
            this.KPP.IsNeeded = false;
            this.KPP.IsUnique = false;
            this.KPP.KeyTip = "";
            this.KPP.LabelText = "infoDocKPP";
            this.KPP.Location = new System.Drawing.Point(14, 251);
            this.KPP.MaxLength = 256;
            this.KPP.Name = "KPP";
            this.KPP.RelatedLabel = null;
            this.KPP.ReserveWord = "";
            this.KPP.SaveInField = "KPP";
            this.KPP.Size = new System.Drawing.Size(281, 21);
            this.KPP.TabIndex = 8;
            this.KPP.Text = "";
            this.KPP.TextEditorWidth = 193;
            this.KPP.ValueEquation = "";
            this.KPP.Word = "infoDocKPP";
            // 
            // INN
            // 
            this.INN.ClearOnNew = true;
            this.INN.Id = "2d8f6a3b-c91e-4075-a4b2-9e7d0c3f51a6";
            this.INN.IsNeeded = false;
            this.INN.IsUnique = false;
            this.INN.KeyTip = "";
            this.INN.LabelText = "infoDocINN";
            this.INN.Location = new System.Drawing.Point(14, 224);
            this.INN.MaxLength = 256;
            this.INN.Name = "INN";
            this.INN.RelatedLabel = null;
            this.INN.ReserveWord = "";
            this.INN.SaveInField = "INN";
            this.INN.Size = new System.Drawing.Size(281, 21);
            this.INN.TabIndex = 7;
            this.INN.Text = "";
            this.INN.TextEditorWidth = 206;
            this.INN.ValueEquation = "";
            this.INN.Word = "infoDocINN";
            // 
            // OGRN
            // 
            this.OGRN.ClearOnNew = true;
            this.OGRN.Id = "9f1b3e7d-5a2c-4b80-8e64-c7a0d2f93b15";
            this.OGRN.IsNeeded = false;
            this.OGRN.IsUnique = false;
            this.OGRN.KeyTip = "";
            this.OGRN.LabelText = "infoDocOGRN";
            this.OGRN.Location = new System.Drawing.Point(14, 198);
            this.OGRN.MaxLength = 256;
            this.OGRN.Name = "OGRN";
            this.OGRN.RelatedLabel = null;
            this.OGRN.ReserveWord = "";
            this.OGRN.SaveInField = "OGRN";
            this.OGRN.Size = new System.Drawing.Size(281, 21);
            this.OGRN.TabIndex = 6;
            this.OGRN.Text = "";
            this.OGRN.TextEditorWidth = 206;
            this.OGRN.ValueEquation = "";
            this.OGRN.Word = "infoDocOGRN";
            // 
            // OKPO
            // 
            this.OKPO.ClearOnNew = true;
            this.OKPO.Id = "46e0a9c2-7d3b-4f18-95ce-b1d8e6a0f2c7";
            this.OKPO.IsNeeded = false;
            this.OKPO.IsUnique = false;
            this.OKPO.KeyTip = "";
            this.OKPO.LabelText = "OKPO";
            this.OKPO.Location = new System.Drawing.Point(14, 173);
            this.OKPO.MaxLength = 256;
            this.OKPO.Name = "OKPO";
            this.OKPO.RelatedLabel = null;
            this.OKPO.ReserveWord = "";
            this.OKPO.SaveInField = "OKPO";
            this.OKPO.Size = new System.Drawing.Size(281, 21);
            this.OKPO.TabIndex = 5;
            this.OKPO.Text = "";
            this.OKPO.TextEditorWidth = 206;
            this.OKPO.ValueEquation = "";
            this.OKPO.Word = "OKPO";
            // 
            // DirectorName
            // 
            this.DirectorName.ClearOnNew = true;
            this.DirectorName.Id = "b8a5d1f3-0e6c-4297-8a3d-f5c2e9b07146";
            this.DirectorName.IsNeeded = false;
            this.DirectorName.IsUnique = false;
            this.DirectorName.KeyTip = "";
            this.DirectorName.LabelText = "infoDocChief";
            this.DirectorName.Location = new System.Drawing.Point(14, 125);
            this.DirectorName.MaxLength = 256;
            // DirectorName is multiline and 42 px tall instead of 21, so the next field, OKPO,
            // starts at 173 (125 + 42 + 6) rather than on the 27 px step the fields above use.
            this.DirectorName.Multiline = true;
            this.DirectorName.Name = "DirectorName";
            this.DirectorName.RelatedLabel = null;
            this.DirectorName.ReserveWord = "";
            this.DirectorName.SaveInField = "chief";
            this.DirectorName.Size = new System.Drawing.Size(281, 42);
            this.DirectorName.TabIndex = 4;
            this.DirectorName.Text = "";
            this.DirectorName.TextEditorWidth = 206;
            this.DirectorName.ValueEquation = "";
            this.DirectorName.Word = "infoDocChief";
            // 
            // Speciality
            // 
            this.Speciality.ClearOnNew = true;
            this.Speciality.Id = "7c3e0b9a-2f4d-4e81-a6b5-0d9f8c1e3a52";
            this.Speciality.IsNeeded = false;
            this.Speciality.IsUnique = false;
            this.Speciality.KeyTip = "";
            this.Speciality.LabelText = "position";
            this.Speciality.Location = new System.Drawing.Point(14, 98);
            this.Speciality.MaxLength = 256;
            this.Speciality.Name = "Speciality";
            this.Speciality.RelatedLabel = null;
            this.Speciality.ReserveWord = "";
            this.Speciality.SaveInField = "position";
            this.Speciality.Size = new System.Drawing.Size(281, 21);
            this.Speciality.TabIndex = 3;
            this.Speciality.Text = "";
            this.Speciality.TextEditorWidth = 206;
            this.Speciality.ValueEquation = "";
            this.Speciality.Word = "position";
            // 
            // PerformerBase
            // 
            this.PerformerBase.ClearOnNew = true;
            this.PerformerBase.Id = "d2f7a4c8-6e1b-4a39-9d05-3b8e7f0c6a91";
            this.PerformerBase.IsNeeded = false;
            this.PerformerBase.IsUnique = false;
            this.PerformerBase.KeyTip = "";
            this.PerformerBase.LabelText = "infoDocType";
            this.PerformerBase.Location = new System.Drawing.Point(14, 71);
            this.PerformerBase.MaxLength = 256;
            this.PerformerBase.Name = "PerformerBase";
            this.PerformerBase.RelatedLabel = null;
            this.PerformerBase.ReserveWord = "";
            this.PerformerBase.SaveInField = "base";
            this.PerformerBase.Size = new System.Drawing.Size(281, 21);
            this.PerformerBase.TabIndex = 2;
            this.PerformerBase.Text = "";
            this.PerformerBase.TextEditorWidth = 206;
            this.PerformerBase.ValueEquation = "";
            this.PerformerBase.Word = "infoDocType";
            // 
            // Nature
            // 
            this.Nature.ClearOnNew = true;
            this.Nature.Id = "0a6c9e2f-b47d-4f13-8c28-e5a1b9d3f764";
            this.Nature.IsNeeded = false;
            this.Nature.IsUnique = false;
            this.Nature.KeyTip = "";
            this.Nature.LabelText = "Surname";
            this.Nature.Location = new System.Drawing.Point(14, 44);
            this.Nature.MaxLength = 256;
            this.Nature.Name = "Nature";
            this.Nature.RelatedLabel = null;
            this.Nature.ReserveWord = "";
            // The column comes from SaveInField, not from the member name: the Nature control
            // writes "Surname", while the control named SurName writes "cost". Match database
            // columns by SaveInField when changing these.
            this.Nature.SaveInField = "Surname";
            this.Nature.Size = new System.Drawing.Size(281, 21);
            this.Nature.TabIndex = 1;
            this.Nature.Text = "";
            this.Nature.TextEditorWidth = 206;
            this.Nature.ValueEquation = "";
            this.Nature.Word = "Surname";
            // 
            // TerifName
            // 
            this.TerifName.ClearOnNew = true;
            this.TerifName.Id = "f59b1d6e-3a8c-4e02-b7f4-9c6d2a0e18b3";
            this.TerifName.IsNeeded = false;
            this.TerifName.IsUnique = false;
            this.TerifName.KeyTip = "";
            this.TerifName.LabelText = "sName";
            this.TerifName.Location = new System.Drawing.Point(14, 17);
            this.TerifName.MaxLength = 256;
            this.TerifName.Name = "TerifName";
            this.TerifName.RelatedLabel = null;
            this.TerifName.ReserveWord = "";
            // TerifName writes the column "outerName" and is the top field of the group box at y
            // 17.
            this.TerifName.SaveInField = "outerName";
            this.TerifName.Size = new System.Drawing.Size(281, 21);
            // Tab order inside the group box runs top to bottom: TerifName 0, Nature 1,
            // PerformerBase 2, Speciality 3, DirectorName 4, OKPO 5, OGRN 6, INN 7, KPP 8, dtOGRN
            // 9 and btFAdd 10. A field inserted into the stack needs its TabIndex renumbered to
            // keep that order.
            this.TerifName.TabIndex = 0;
            this.TerifName.Text = "";
            this.TerifName.TextEditorWidth = 206;
            this.TerifName.ValueEquation = "";
            this.TerifName.Word = "sName";
            // 
            // lbHeaders
            // 
            this.lbHeaders.AutoEllipsis = false;
            // The header label is docked to the top of obdavoGroupBox2. The grid below it is anchored
            // on all four sides, so it grows with the group while the label keeps its 22 px
            // height.
            this.lbHeaders.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHeaders.Id = "63d0e8b4-9c1f-4a75-a2e9-7f4b1c5d0e86";
            this.lbHeaders.Location = new System.Drawing.Point(3, 17);
            this.lbHeaders.Name = "lbHeaders";
            this.lbHeaders.Size = new System.Drawing.Size(263, 22);
            this.lbHeaders.TabIndex = 0;
            // Text and Word are set to the same literal; the other controls on this form pair Text
            // with a Word key in the same way.
            this.lbHeaders.Text = "Заголовки для кнопок";
            this.lbHeaders.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbHeaders.Word = "Заголовки для кнопок";
            // 
            // grdDocs
            // 
            this.grdDocs.AfectRowSaveEvent = false;
            // With AutoLoadData and AutoSaveData on, the grid's rows are loaded and saved with the
            // record into "coachesValue", related by MainField "id". IsNeeded is true, and
            // AllowAddRows and AllowDeleteRows let the user change the row count.
            this.grdDocs.AllowAddRows = true;
            this.grdDocs.AllowDeleteRows = true;
            this.grdDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // The grid gets no columns in this method; Form_Load adds "employees" and "cost", so
            // the grid is empty of columns until FormWillBeLoad has fired.
            this.grdDocs.AutoLoadData = true;
            this.grdDocs.AutoSaveData = true;
            this.grdDocs.BackColor = System.Drawing.Color.White;
            this.grdDocs.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.grdDocs.ClearOnNew = true;
            this.grdDocs.CurrencyField = "";
            // The default column uses iGF_Cell for cells and iGF_RowHeader for headers, and the
            // row-text column uses iGF_RowFooter, so changing one of these style objects restyles
            // every column that takes its defaults.
            this.grdDocs.DefaultCol.CellStyle = this.iGF_Cell;
            this.grdDocs.DefaultCol.ColHdrStyle = this.iGF_RowHeader;
            this.grdDocs.ForeColor = System.Drawing.Color.Black;
            this.grdDocs.Header.Height = 20;
            this.grdDocs.IsNeeded = true;
            this.grdDocs.Location = new System.Drawing.Point(3, 38);
            this.grdDocs.MainField = "id";
            // MinRowsCount is 100 and ShowNumbers is on, so the grid shows numbered rows, with 100
            // set as its minimum row count.
            this.grdDocs.MinRowsCount = 100;
            this.grdDocs.Name = "grdDocs";
            this.grdDocs.NeedToSetChange = true;
            this.grdDocs.ReadOnly = false;
            this.grdDocs.RecordGuideField = "";
            this.grdDocs.RowTextCol.CellStyle = this.iGF_RowFooter;
            this.grdDocs.SaveinTable = "coachesValue";
            // MultiExtended selection allows ranges and scattered rows to be selected together,
            // for example before AllowDeleteRows removes several at once.
            this.grdDocs.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.grdDocs.SetDefaultGridOpenScreenSize = false;
            this.grdDocs.ShowNumbers = true;
            this.grdDocs.Size = new System.Drawing.Size(263, 241);
            this.grdDocs.TabIndex = 1;
            this.grdDocs.TreeCol = null;
            this.grdDocs.TreeLines.Color = System.Drawing.Color.Black;
            this.grdDocs.UseProgramStyle = true;
            this.grdDocs.WindowKey = "";
            this.grdDocs.Word = "";
            // 
            // obdavoGroupBox2
            // 
            this.obdavoGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.obdavoGroupBox2.Controls.Add(this.grdDocs);
            this.obdavoGroupBox2.Controls.Add(this.lbHeaders);
            // The second group box is anchored on all four sides, so it stretches with the form in
            // both directions; its 269 x 282 area holds the docked header label and the grid under
            // it.
            this.obdavoGroupBox2.Location = new System.Drawing.Point(528, 163);
            this.obdavoGroupBox2.Name = "obdavoGroupBox2";
            this.obdavoGroupBox2.RelatedControl = null;
            this.obdavoGroupBox2.ReplasmentLabel = "grdUnstableEventTranzaction";
            this.obdavoGroupBox2.Size = new System.Drawing.Size(269, 282);
            this.obdavoGroupBox2.TabIndex = 6;
            this.obdavoGroupBox2.TabStop = false;
            this.obdavoGroupBox2.Word = "";
            // 
            // rbCB
            // 
            this.rbCB.AutoLoadFromRecord = true;
            // rbCB stores 1 in "val" but starts hidden (Visible false), so the user cannot click
            // it; AutoLoadFromRecord still lets a loaded record that holds 1 select it, and its
            // handler then shows the responsible amount.
            this.rbCB.CheckedValue = 1;
            this.rbCB.DefaultValue = false;
            this.rbCB.Id = "1b7f3c9d-e8a2-4d60-9b15-c4e0a6f27d38";
            this.rbCB.Location = new System.Drawing.Point(9, 13);
            this.rbCB.Name = "rbCB";
            // All four radio buttons write the same column "val", each with its own CheckedValue:
            // rbNoDiscount 0, rbCB 1, rbInvoice 2, rbCoach 3. Adding a mode means a new radio with
            // an unused CheckedValue on this same field.
            this.rbCB.SaveInField = "val";
            this.rbCB.Size = new System.Drawing.Size(101, 18);
            this.rbCB.TabIndex = 0;
            this.rbCB.Text = "rbPersenal";
            this.rbCB.Visible = false;
            this.rbCB.Word = "rbPersenal";
            // Each of the three mode radios has its own CheckedChanged handler that shows or hides
            // its amount field; rbNoDiscount is the only radio without one.
            this.rbCB.CheckedChanged += new System.EventHandler(this.rbCB_CheckedChanged);
            // 
            // rbInvoice
            // 
            this.rbInvoice.AutoLoadFromRecord = true;
            // rbInvoice stores 2 in "val"; when it is checked, the sm amount field becomes visible
            // and required.
            this.rbInvoice.CheckedValue = 2;
            this.rbInvoice.DefaultValue = false;
            this.rbInvoice.Id = "e8c24a6f-1d9b-4e37-a0c5-5b3f8d7e9a12";
            this.rbInvoice.Location = new System.Drawing.Point(53, 13);
            this.rbInvoice.Name = "rbInvoice";
            this.rbInvoice.SaveInField = "val";
            this.rbInvoice.Size = new System.Drawing.Size(137, 18);
            this.rbInvoice.TabIndex = 1;
            this.rbInvoice.Text = "_rbInvoice";
            this.rbInvoice.Word = "_rbInvoice";
            this.rbInvoice.CheckedChanged += new System.EventHandler(this.rbInvoice_CheckedChanged);
            // 
            // rbCoach
            // 
            this.rbCoach.AutoLoadFromRecord = true;
            // rbCoach stores 3 in "val"; when it is checked, the denty amount and the label
            // eLabel31 become visible, and the amount becomes required.
            this.rbCoach.CheckedValue = 3;
            this.rbCoach.DefaultValue = false;
            this.rbCoach.Id = "4a9e7d1c-5f3b-4b28-8d6e-0c2a9f1b7e54";
            this.rbCoach.Location = new System.Drawing.Point(229, 13);
            this.rbCoach.Name = "rbCoach";
            this.rbCoach.SaveInField = "val";
            this.rbCoach.Size = new System.Drawing.Size(101, 18);
            this.rbCoach.TabIndex = 2;
            this.rbCoach.Text = "CoachInvoice";
            this.rbCoach.Word = "CoachInvoice";
            this.rbCoach.CheckedChanged += new System.EventHandler(this.rbCoach_CheckedChanged);
            // 
            // gbTarif
            // 
            this.gbTarif.BackColor = System.Drawing.Color.Transparent;
            // The radios sit on one row at y 13 and the amount fields below them at y 37, all
            // positioned relative to gbTarif.
            this.gbTarif.Controls.Add(this.rbNoDiscount);
            this.gbTarif.Controls.Add(this.eLabel31);
            this.gbTarif.Controls.Add(this.denty);
            this.gbTarif.Controls.Add(this.sm);
            this.gbTarif.Controls.Add(this.responsible);
            this.gbTarif.Controls.Add(this.rbInvoice);
            this.gbTarif.Controls.Add(this.rbCoach);
            this.gbTarif.Controls.Add(this.rbCB);
            // gbTarif spans y 379..445 (379 + 66), as does obdavoGroupBox2 (163 + 282). The button
            // row starts at 452, 7 px below both.
            this.gbTarif.Location = new System.Drawing.Point(10, 379);
            this.gbTarif.Name = "gbTarif";
            this.gbTarif.RelatedControl = null;
            this.gbTarif.ReplasmentLabel = "";
            this.gbTarif.Size = new System.Drawing.Size(516, 66);
            this.gbTarif.TabIndex = 7;
            this.gbTarif.TabStop = false;
            this.gbTarif.Text = "rbChangeMonitoring";
            this.gbTarif.Word = "rbChangeMonitoring";
            // 
            // rbNoDiscount
            // 
            this.rbNoDiscount.AutoLoadFromRecord = true;
            // rbNoDiscount is the only radio with DefaultValue true, so a new record starts in
            // mode 0 with all three amount fields hidden and not required. It has no handler;
            // hiding the other amounts relies on their radios raising CheckedChanged when they
            // lose the check.
            this.rbNoDiscount.CheckedValue = 0;
            this.rbNoDiscount.DefaultValue = true;
            this.rbNoDiscount.Id = "c3f1a8e5-7b2d-4096-b4c8-e9d6a0f3b271";
            this.rbNoDiscount.Location = new System.Drawing.Point(442, 13);
            this.rbNoDiscount.Name = "rbNoDiscount";
            this.rbNoDiscount.SaveInField = "val";
            this.rbNoDiscount.Size = new System.Drawing.Size(65, 18);
            this.rbNoDiscount.TabIndex = 19;
            this.rbNoDiscount.Text = "cmNoDiscount";
            this.rbNoDiscount.Word = "cmNoDiscount";
            // 
            // eLabel31
            // 
            this.eLabel31.Id = "9e6b2f0a-4c8d-4f71-a3e5-1d7c9b0a6e48";
            this.eLabel31.Location = new System.Drawing.Point(355, 37);
            this.eLabel31.Name = "eLabel31";
            this.eLabel31.Size = new System.Drawing.Size(33, 21);
            this.eLabel31.TabIndex = 18;
            this.eLabel31.Text = "eLabel31";
            this.eLabel31.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.eLabel31.Visible = false;
            // 
            // denty
            // 
            this.denty.AllowNegative = true;
            // The three amount fields allow negative and fractional values and show two decimals
            // with "#,##0.00"; for example 1234.5 shows as 1,234.50. Each starts hidden and not
            // required, and a handler changes both when its radio is checked.
            this.denty.AllowPart = true;
            this.denty.AutoNumber = false;
            this.denty.ClearOnNew = true;
            this.denty.DefaultValue = 0D;
            this.denty.FormatCostom = "#,##0.00";
            this.denty.FormatType = IFormatetype.Ammount;
            this.denty.Id = "70d5c3a9-e1f6-4b2e-8c94-a6f0b3d8e215";
            this.denty.IsNeeded = false;
            this.denty.IsUnique = false;
            this.denty.KeyTip = "";
            this.denty.Location = new System.Drawing.Point(235, 37);
            this.denty.MaxLength = 256;
            this.denty.Name = "denty";
            this.denty.RelatedLabel = null;
            this.denty.ReserveWord = "";
            // denty writes the column "dCoachInvoice" and belongs to rbCoach (value 3).
            this.denty.SaveInField = "dCoachInvoice";
            this.denty.Size = new System.Drawing.Size(115, 21);
            this.denty.TabIndex = 5;
            this.denty.TextEditorWidth = 109;
            this.denty.Value = 0D;
            this.denty.ValueEquation = "";
            this.denty.Visible = false;
            this.denty.Word = "";
            // 
            // sm
            // 
            this.sm.AllowNegative = true;
            this.sm.AllowPart = true;
            this.sm.AutoNumber = false;
            this.sm.ClearOnNew = true;
            this.sm.DefaultValue = 0D;
            this.sm.FormatCostom = "#,##0.00";
            this.sm.FormatType = IFormatetype.Ammount;
            this.sm.Id = "b1e4f7a2-9d0c-4368-95b3-2e8a6c1f0d97";
            this.sm.IsNeeded = false;
            this.sm.IsUnique = false;
            this.sm.KeyTip = "";
            this.sm.Location = new System.Drawing.Point(58, 37);
            this.sm.MaxLength = 256;
            this.sm.Name = "sm";
            this.sm.RelatedLabel = null;
            this.sm.ReserveWord = "";
            // sm writes the column "dSM" and belongs to rbInvoice (value 2).
            this.sm.SaveInField = "dSM";
            this.sm.Size = new System.Drawing.Size(115, 21);
            this.sm.TabIndex = 4;
            this.sm.TextEditorWidth = 109;
            this.sm.Value = 0D;
            this.sm.ValueEquation = "";
            this.sm.Visible = false;
            this.sm.Word = "";
            // 
            // responsible
            // 
            this.responsible.AllowNegative = true;
            this.responsible.AllowPart = true;
            this.responsible.AutoNumber = false;
            this.responsible.ClearOnNew = true;
            this.responsible.DefaultValue = 0D;
            this.responsible.FormatCostom = "#,##0.00";
            this.responsible.FormatType = IFormatetype.Ammount;
            this.responsible.Id = "2f8a0c6d-b5e3-4d19-a7f2-8c4e1b9d3a60";
            this.responsible.IsNeeded = false;
            this.responsible.IsUnique = false;
            this.responsible.KeyTip = "";
            this.responsible.Location = new System.Drawing.Point(14, 37);
            this.responsible.MaxLength = 256;
            this.responsible.Name = "responsible";
            this.responsible.RelatedLabel = null;
            this.responsible.ReserveWord = "";
            // responsible writes the column "dRESPONSIBLE" and belongs to rbCB (value 1).
            this.responsible.SaveInField = "dRESPONSIBLE";
            this.responsible.Size = new System.Drawing.Size(115, 21);
            this.responsible.TabIndex = 3;
            this.responsible.TextEditorWidth = 109;
            this.responsible.Value = 0D;
            this.responsible.ValueEquation = "";
            this.responsible.Visible = false;
            this.responsible.Word = "";
            // 
            // SurName
            // 
            this.SurName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SurName.ClearOnNew = true;
            this.SurName.Id = "d6a3e9f1-0b7c-4e54-b2d8-f1a5c7e0b39c";
            this.SurName.IsNeeded = false;
            this.SurName.IsUnique = false;
            this.SurName.KeyTip = "";
            this.SurName.LabelText = "cost";
            this.SurName.Location = new System.Drawing.Point(531, 128);
            this.SurName.MaxLength = 256;
            this.SurName.Multiline = true;
            this.SurName.Name = "SurName";
            this.SurName.RelatedLabel = null;
            this.SurName.ReserveWord = "";
            this.SurName.SaveInField = "cost";
            this.SurName.Size = new System.Drawing.Size(266, 35);
            this.SurName.TabIndex = 5;
            this.SurName.Text = "";
            this.SurName.TextEditorWidth = 191;
            this.SurName.ValueEquation = "";
            this.SurName.Word = "cost";
            // 
            // eMail
            // 
            this.eMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eMail.ClearOnNew = true;
            this.eMail.Id = "5e0b7d4a-c2f9-4a81-8e36-9d1f4b6a2c07";
            this.eMail.IsNeeded = false;
            this.eMail.IsUnique = false;
            this.eMail.KeyTip = "";
            this.eMail.LabelText = "eMail";
            // The right-hand fields step down 27 px at x 531: reNo 74, eMail 101, SurName 128.
            // SurName ends at 163 (128 + 35), where obdavoGroupBox2 begins.
            this.eMail.Location = new System.Drawing.Point(531, 101);
            this.eMail.MaxLength = 256;
            this.eMail.Name = "eMail";
            this.eMail.RelatedLabel = null;
            this.eMail.ReserveWord = "";
            this.eMail.SaveInField = "mail";
            this.eMail.Size = new System.Drawing.Size(266, 21);
            this.eMail.TabIndex = 4;
            this.eMail.Text = "";
            this.eMail.TextEditorWidth = 191;
            this.eMail.ValueEquation = "";
            this.eMail.Word = "eMail";
            // 
            // reNo
            // 
            this.reNo.ClearOnNew = true;
            this.reNo.Id = "a4d9c1e7-3f6b-4c20-b8a5-0e7d2f9c6b13";
            this.reNo.IsNeeded = false;
            this.reNo.IsUnique = false;
            this.reNo.KeyTip = "";
            this.reNo.LabelText = "registerNo";
            this.reNo.Location = new System.Drawing.Point(531, 74);
            this.reNo.MaxLength = 256;
            // reNo keeps a minimum size of 100 x 21. Its TabIndex 14 places it after the command
            // buttons 8 to 13 in the form's tab order.
            this.reNo.MinimumSize = new System.Drawing.Size(100, 21);
            this.reNo.Name = "reNo";
            this.reNo.RelatedLabel = null;
            this.reNo.ReserveWord = "";
            this.reNo.SaveInField = "registerNo";
            this.reNo.Size = new System.Drawing.Size(266, 21);
            this.reNo.TabIndex = 14;
            this.reNo.TextEditorWidth = 167;
            this.reNo.ValueEquation = "";
            this.reNo.Word = "registerNo";
            // 
            // FrmCoachCard
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client area is 805 x 483; the button row at y 452 and the right edge of
            // obdavoGroupBox2 at 797 (528 + 269) fit inside it.
            this.ClientSize = new System.Drawing.Size(805, 483);
            // Controls are added in this order, but the SetChildIndex calls below reorder their
            // z-order afterwards.
            this.Controls.Add(this.reNo);
            this.Controls.Add(this.eMail);
            this.Controls.Add(this.SurName);
            this.Controls.Add(this.gbTarif);
            this.Controls.Add(this.obdavoGroupBox2);
            this.Controls.Add(this.obdavoGroupBox1);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.txGeoNameID);
            this.Controls.Add(this.ID);
            this.Controls.Add(this.OuterCode);
            this.FormName = "FrmCoachCard";
            // SaveInTable names the table for the card's own fields; the grid writes its rows to
            // "coachesValue" instead.
            this.SaveInTable = "coaches";
            this.Text = "картыТренера";
            this.Word = "картыТренера";
            // The base form raises FormWillBeLoad, and Form_Load runs then, so the gym key and the
            // grid columns are set up before the record is shown.
            this.FormWillBeLoad += new System.EventHandler(this.Form_Load);
            // Each SetChildIndex(x, 0) moves x to the front, so the last call wins. The final
            // order from front to back is reNo, eMail, SurName, gbTarif, obdavoGroupBox2,
            // obdavoGroupBox1, txName, txGeoNameID, ID, OuterCode, BtnInsert, BtnNew, BtnUpdate,
            // BtnDelete, BtnPrint, BtnClose.
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.OuterCode, 0);
            this.Controls.SetChildIndex(this.ID, 0);
            this.Controls.SetChildIndex(this.txGeoNameID, 0);
            this.Controls.SetChildIndex(this.txName, 0);
            this.Controls.SetChildIndex(this.obdavoGroupBox1, 0);
            this.Controls.SetChildIndex(this.obdavoGroupBox2, 0);
            this.Controls.SetChildIndex(this.gbTarif, 0);
            this.Controls.SetChildIndex(this.SurName, 0);
            this.Controls.SetChildIndex(this.eMail, 0);
            this.Controls.SetChildIndex(this.reNo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            // ResumeLayout(false) lifts the suspension without an immediate layout, and the
            // following PerformLayout then runs one explicit pass; the form itself ends the same
            // way below.
            this.obdavoGroupBox1.ResumeLayout(false);
            this.obdavoGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocs)).EndInit();
            this.obdavoGroupBox2.ResumeLayout(false);
            this.gbTarif.ResumeLayout(false);
            this.gbTarif.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Builds the controls, then sets the card's security settings and attaches the two
        /// handlers that need the controls to exist.
        /// </summary>
        public FrmCoachCard()
        {
            // components stays null here and is never assigned later, so the container branch of
            // Dispose does not run for this form.
            components = null;
            // Этот вызов является обязательным для конструктора.
            this.IniciateComponents();
            // The security type Card and the name "UFAccountSecurity" are handed to the base form;
            // nothing else in this file reads them.
            this.CardSecurityType = global::CardSecurityType.Card;
            this.SecurityCardName = "UFAccountSecurity";
            // When eMail loses focus, FormOperations.TxMail_LostFocus runs.
            eMail.LostFocus += new EventHandler(Dalratra.Classes.FormOperations.TxMail_LostFocus);
            // Only the insert event is handled here, so the "name" value built below is computed
            // for new records and not for updates.
            this.DataWillBeInserted += new BooleanEventHandler(FrmCoachCard_DataWillBeInserted);
        }

        /// <summary>
        /// Builds the record's "name" when a record is inserted, from OuterCode's text and a value
        /// read from clubs_values. It depends on Form_Load having stored KeysToSave["gym"] first,
        /// and it leaves the BooleanEventArgs untouched.
        /// </summary>
        private void FrmCoachCard_DataWillBeInserted(object c, BooleanEventArgs e)
        {
            // The gym key is concatenated into the query text; for example a key of 7 gives SELECT
            // val FROM clubs_values WHERE id='7'. The value returned under
            // EmployeePrivilageSpecial becomes the second argument to BuidAccount, after
            // OuterCode.Text.
            ExtraToSave["name"] = DatabaseValues.BuidAccount(OuterCode.Text, Functions.GetString(string.Concat("SELECT val FROM clubs_values WHERE id='", KeysToSave["gym"], "'"), DataAccessingType.EmployeePrivilageSpecial));
        }

        private void Form_Load(object c, System.EventArgs e)
        {
            // The owning gym is read as a string using the key "cardof_gyms" with
            // EmployeePrivilage access, and CInt then converts it for the check below.
            string gymCard = Functions.GetString("cardof_gyms", DataAccessingType.EmployeePrivilage);
            // A value that converts to 0 means no owner: the user is told so, and CancelOpenForm
            // is set. The method does not return there, so the steps below still run.
            if (Functions.CInt(gymCard) == 0)
            {
                Functions.MsgBox("Владелец не определен!");
                this.CancelOpenForm = true;
            }
            // The gym key is stored even when it converted to 0, and the insert handler later
            // reads it back from KeysToSave["gym"] to build its query.
            KeysToSave["gym"] = gymCard;
            // Columns are added in display order: first a search column "employees" captioned
            // "Сотрудник" using the card type CostCenters, then a text column "cost" with a
            // translated caption, each 135 px wide.
            grdDocs.AddSearchColumn("employees", "Сотрудник", true, ICardType.CostCenters, 135, "");
            grdDocs.AddTextColumn("cost", Translator.Term("cost"), 135, false);
        }

        /// <summary>
        /// /ratio CheckedValue  = 1
        /// </summary>
        private void rbCB_CheckedChanged(object sender, System.EventArgs e)
        {
            // Visible and IsNeeded both follow rbCB.Checked, so the responsible amount is required
            // only while it can be seen; a hidden field can never block saving.
            XtrDataNumber txCoaNumber = this.responsible;
            txCoaNumber.Visible = rbCB.Checked;
            txCoaNumber.IsNeeded = rbCB.Checked;
        }

        /// <summary>
        /// /radio CheckedValue  = 2
        /// </summary>
        private void rbInvoice_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same rule for mode 2: sm is shown and required only while rbInvoice is checked.
            XtrDataNumber txSMNumber = this.sm;
            txSMNumber.Visible = rbInvoice.Checked;
            txSMNumber.IsNeeded = rbInvoice.Checked;
        }

        /// <summary>
        /// /radio CheckedValue = 3
        /// </summary>
        private void rbCoach_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mode 3 toggles two controls, the amount denty and its label eLabel31, which other
            // modes leave alone.
            Elegant.Ui.Label lbResponsible = this.eLabel31;
            XtrDataNumber txResponsible = this.denty;
            bool isnead;
            // rbCoach.Checked is read once into isnead, so the amount's visibility, its IsNeeded
            // flag and the label's visibility are all set from the same value.
            txResponsible.Visible = isnead = rbCoach.Checked;
            txResponsible.IsNeeded = isnead;
            lbResponsible.Visible = isnead;
        }
    }
}
