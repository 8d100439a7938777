/*
 * Defines a data-entry form whose controls are each bound through SaveInField to a column of the
 * "Costcenters" table, with CardNum as the main card control. Starting a new record or changing
 * CardNum calls fillDate, which fills CardName from DatabaseValues.NewCostCenter based on
 * CardNum's value. The constructor must run InitializeComponent before the print image and
 * ViewSource are set.
 */
using System;
using System.Windows.Forms;
using Dalratra.Forms.InheritsDalratra;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry
{
    public class CostCenters : FormDataEntryDalratra
    {
        private System.ComponentModel.IContainer components = null;
        private XtrSearchData CardNum;
        private XtrDataText BP_Full_Name;
        private XtrDataText CardCode;
        private XtrDataText CardName;
        private ObdavoButton eFileOpenDialog1;
        private EnterImageData ImgCard;
        private XtrDataText CardFName;
        private XtrDataText CardLName;
        private XtrDataText Address1;
        private XtrDataText Address2;
        private XtrDataText Address3;
        private SecurityComboBox dataGridViewComboBoxColumn1;
        private XtrDataText Phone1;
        private XtrDataText Phone2;
        private XtrDataText Notes1;
        private XtrDataText Notes2;
        private XtrDataNumber CntctPrsn;
        private XtrSearchData AcctCode;
        private EnterCheckBoxData EndRow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            CardNum = new XtrSearchData();
            BP_Full_Name = new XtrDataText();
            CardCode = new XtrDataText();
            CardName = new XtrDataText();
            eFileOpenDialog1 = new ObdavoButton();
            ImgCard = new EnterImageData();
            Address1 = new XtrDataText();
            Address2 = new XtrDataText();
            Address3 = new XtrDataText();
            Phone1 = new XtrDataText();
            Phone2 = new XtrDataText();
            dataGridViewComboBoxColumn1 = new SecurityComboBox();
            CardFName = new XtrDataText();
            CardLName = new XtrDataText();
            Notes1 = new XtrDataText();
            Notes2 = new XtrDataText();
            CntctPrsn = new XtrDataNumber();
            AcctCode = new XtrSearchData();
            EndRow = new EnterCheckBoxData();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ImgCard)).BeginInit();
            SuspendLayout();

            BtnClose.Location = new System.Drawing.Point(532, 502);
            BtnClose.TabIndex = 17;
            BtnDelete.Location = new System.Drawing.Point(438, 502);
            BtnDelete.TabIndex = 16;
            BtnUpdate.Location = new System.Drawing.Point(344, 502);
            BtnUpdate.TabIndex = 15;
            BtnNew.Location = new System.Drawing.Point(250, 502);
            BtnNew.TabIndex = 14;
            BtnInsert.Location = new System.Drawing.Point(156, 502);
            BtnInsert.TabIndex = 13;
            BtnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtnPrint.Location = new System.Drawing.Point(423, 271);
            BtnPrint.Size = new System.Drawing.Size(202, 23);
            BtnPrint.TabIndex = 18;
            BtnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;

            CardNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            CardNum.ClearOnNew = false;
            CardNum.CostomFilter = CustomSecurityFilter.NeedToSet;
            CardNum.DefaultValue = "";
            CardNum.FieldName = "PrcCode";
            CardNum.IsNeeded = false;
            CardNum.IsUnique = false;
            CardNum.IsUpdateField = true;
            CardNum.IsUpperCase = true;
            CardNum.Location = new System.Drawing.Point(10, 116);
            CardNum.MaxLength = 256;
            CardNum.Name = "CardNum";
            CardNum.RelatedLabel = null;
            CardNum.SaveInField = "PrcCode";
            CardNum.SearchAutoType = ICardType.CostCentersAllWithMain;
            CardNum.SearchCondition = "";
            CardNum.Size = new System.Drawing.Size(363, 21);
            CardNum.TabIndex = 0;
            CardNum.TypeOfData = DalratraDataTypes.String;
            CardNum.Value = "";
            CardNum.ValueEquation = "";
            CardNum.Word = "PrcCode";
            CardNum.ValueChanged += new EventHandler(CardNumX_ValueChanged);

            BP_Full_Name.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            BP_Full_Name.CharsList = "";
            BP_Full_Name.ClearOnNew = true;
            BP_Full_Name.FieldName = "PrcNameE";
            BP_Full_Name.IsNeeded = false;
            BP_Full_Name.IsUnique = false;
            BP_Full_Name.IsUpdateField = true;
            BP_Full_Name.IsUpperCase = true;
            BP_Full_Name.Location = new System.Drawing.Point(10, 143);
            BP_Full_Name.MaxLength = 256;
            BP_Full_Name.MinimumSize = new System.Drawing.Size(100, 21);
            BP_Full_Name.MultiLine = true;
            BP_Full_Name.Name = "BP_Full_Name";
            BP_Full_Name.RelatedLabel = null;
            BP_Full_Name.ReserveWord = "";
            BP_Full_Name.SaveInField = "PrcNameE";
            BP_Full_Name.Size = new System.Drawing.Size(409, 68);
            BP_Full_Name.TabIndex = 4;
            BP_Full_Name.TypeOfData = DalratraDataTypes.String;
            BP_Full_Name.ValueEquation = "";
            BP_Full_Name.Word = "PrcNameE";

            CardCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            CardCode.CharsList = "";
            CardCode.ClearOnNew = true;
            CardCode.FieldName = "PrcNameA";
            CardCode.IsNeeded = true;
            CardCode.IsUnique = true;
            CardCode.IsUpdateField = true;
            CardCode.IsUpperCase = true;
            CardCode.Location = new System.Drawing.Point(10, 62);
            CardCode.MaxLength = 256;
            CardCode.MinimumSize = new System.Drawing.Size(100, 21);
            CardCode.Name = "CardCode";
            CardCode.RelatedLabel = null;
            CardCode.ReserveWord = "";
            CardCode.SaveInField = "PrcNameA";
            CardCode.Size = new System.Drawing.Size(386, 21);
            CardCode.TabIndex = 2;
            CardCode.TypeOfData = DalratraDataTypes.String;
            CardCode.ValueEquation = "";
            CardCode.Word = "PrcNameA";

            CardName.CharsList = "";
            CardName.ClearOnNew = true;
            CardName.FieldName = "PrcNameA";
            CardName.IsNeeded = true;
            CardName.IsUnique = true;
            CardName.IsUpdateField = true;
            CardName.IsUpperCase = true;
            CardName.Location = new System.Drawing.Point(10, 35);
            CardName.MaxLength = 256;
            CardName.MinimumSize = new System.Drawing.Size(100, 21);
            CardName.Name = "CardName";
            CardName.RelatedLabel = null;
            CardName.ReserveWord = "";
            CardName.SaveInField = "NamePrcA";
            CardName.Size = new System.Drawing.Size(291, 21);
            CardName.TabIndex = 1;
            CardName.TypeOfData = DalratraDataTypes.String;
            CardName.ValueEquation = "";
            CardName.Word = "PrcNameA";

            eFileOpenDialog1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            eFileOpenDialog1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            eFileOpenDialog1.FieldName = "Browse_Button";
            eFileOpenDialog1.Location = new System.Drawing.Point(423, 244);
            eFileOpenDialog1.MyCommand = "";
            eFileOpenDialog1.Name = "eFileOpenDialog1";
            eFileOpenDialog1.Size = new System.Drawing.Size(202, 21);
            eFileOpenDialog1.StartLocation = new System.Drawing.Point(0, 0);
            eFileOpenDialog1.TabIndex = 19;
            eFileOpenDialog1.Text = "Browse_Button";
            eFileOpenDialog1.Word = "Browse_Button";

            ImgCard.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ImgCard.BackColor = System.Drawing.Color.Transparent;
            ImgCard.BorderStyle = BorderStyle.FixedSingle;
            ImgCard.BrowseButton = eFileOpenDialog1;
            ImgCard.FileType = 0;
            ImgCard.ImageLocation = "Logo.Jpg";
            ImgCard.Location = new System.Drawing.Point(423, 62);
            ImgCard.MyFunction = "";
            ImgCard.Name = "ImgCard";
            ImgCard.SaveInField = "Picture";
            ImgCard.Size = new System.Drawing.Size(202, 174);
            ImgCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            ImgCard.TabIndex = 47;
            ImgCard.TabStop = false;
            ImgCard.Word = "Browse_Button";

            Address1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Address1.CharsList = "";
            Address1.ClearOnNew = true;
            Address1.FieldName = "Address1";
            Address1.IsNeeded = false;
            Address1.IsUnique = false;
            Address1.IsUpdateField = true;
            Address1.IsUpperCase = true;
            Address1.Location = new System.Drawing.Point(10, 271);
            Address1.MaxLength = 256;
            Address1.MinimumSize = new System.Drawing.Size(100, 21);
            Address1.Name = "Address1";
            Address1.RelatedLabel = null;
            Address1.ReserveWord = "";
            Address1.SaveInField = "Address1";
            Address1.Size = new System.Drawing.Size(376, 21);
            Address1.TabIndex = 5;
            Address1.TypeOfData = DalratraDataTypes.String;
            Address1.ValueEquation = "";
            Address1.Word = "Address1";

            Address2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Address2.CharsList = "";
            Address2.ClearOnNew = true;
            Address2.FieldName = "Address2";
            Address2.IsNeeded = false;
            Address2.IsUnique = false;
            Address2.IsUpdateField = true;
            Address2.IsUpperCase = true;
            Address2.Location = new System.Drawing.Point(10, 298);
            Address2.MaxLength = 256;
            Address2.MinimumSize = new System.Drawing.Size(100, 21);
            Address2.Name = "Address2";
            Address2.RelatedLabel = null;
            Address2.ReserveWord = "";
            Address2.SaveInField = "Address2";
            Address2.Size = new System.Drawing.Size(376, 21);
            Address2.TabIndex = 6;
            Address2.TypeOfData = DalratraDataTypes.String;
            Address2.ValueEquation = "";
            Address2.Word = "Address2";

            Address3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Address3.CharsList = "";
            Address3.ClearOnNew = true;
            Address3.FieldName = "Address3";
            Address3.IsNeeded = false;
            Address3.IsUnique = false;
            Address3.IsUpdateField = true;
            Address3.IsUpperCase = true;
            Address3.Location = new System.Drawing.Point(10, 325);
            Address3.MaxLength = 256;
            Address3.MinimumSize = new System.Drawing.Size(100, 21);
            Address3.Name = "Address3";
            Address3.RelatedLabel = null;
            Address3.ReserveWord = "";
            Address3.SaveInField = "Address3";
            Address3.Size = new System.Drawing.Size(376, 21);
            Address3.TabIndex = 7;
            Address3.TypeOfData = DalratraDataTypes.String;
            Address3.ValueEquation = "";
            Address3.Word = "Address3";

            Phone1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Phone1.CharsList = "";
            Phone1.ClearOnNew = true;
            Phone1.FieldName = "Phone1";
            Phone1.IsNeeded = false;
            Phone1.IsUnique = false;
            Phone1.IsUpdateField = true;
            Phone1.IsUpperCase = true;
            Phone1.Location = new System.Drawing.Point(10, 352);
            Phone1.MaxLength = 256;
            Phone1.MinimumSize = new System.Drawing.Size(100, 21);
            Phone1.Name = "Phone1";
            Phone1.RelatedLabel = null;
            Phone1.ReserveWord = "";
            Phone1.SaveInField = "Phone1";
            Phone1.Size = new System.Drawing.Size(376, 21);
            Phone1.TabIndex = 8;
            Phone1.TypeOfData = DalratraDataTypes.String;
            Phone1.ValueEquation = "";
            Phone1.Word = "Phone1";

            Phone2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Phone2.CharsList = "";
            Phone2.ClearOnNew = true;
            Phone2.FieldName = "Phone2";
            Phone2.IsNeeded = false;
            Phone2.IsUnique = false;
            Phone2.IsUpdateField = true;
            Phone2.IsUpperCase = true;
            Phone2.Location = new System.Drawing.Point(10, 379);
            Phone2.MaxLength = 256;
            Phone2.MinimumSize = new System.Drawing.Size(100, 21);
            Phone2.Name = "Phone2";
            Phone2.RelatedLabel = null;
            Phone2.ReserveWord = "";
            Phone2.SaveInField = "Phone2";
            Phone2.Size = new System.Drawing.Size(376, 21);
            Phone2.TabIndex = 9;
            Phone2.TypeOfData = DalratraDataTypes.String;
            Phone2.ValueEquation = "";
            Phone2.Word = "Phone2";

            dataGridViewComboBoxColumn1.DrawMode = DrawMode.Normal;
            dataGridViewComboBoxColumn1.IsUpdateField = false;
            dataGridViewComboBoxColumn1.IsUpperCase = false;
            dataGridViewComboBoxColumn1.ItemHeight = 23;
            dataGridViewComboBoxColumn1.Location = new System.Drawing.Point(10, 8);
            dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            dataGridViewComboBoxColumn1.Size = new System.Drawing.Size(261, 21);
            dataGridViewComboBoxColumn1.TabIndex = 20;
            dataGridViewComboBoxColumn1.TypeOfData = DalratraDataTypes.String;

            CardFName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            CardFName.CharsList = "";
            CardFName.ClearOnNew = true;
            CardFName.FieldName = "PrcFName";
            CardFName.IsNeeded = false;
            CardFName.IsUnique = true;
            CardFName.IsUpdateField = true;
            CardFName.IsUpperCase = true;
            CardFName.Location = new System.Drawing.Point(10, 89);
            CardFName.MaxLength = 256;
            CardFName.MinimumSize = new System.Drawing.Size(100, 21);
            CardFName.Name = "CardFName";
            CardFName.RelatedLabel = null;
            CardFName.ReserveWord = "";
            CardFName.SaveInField = "PrcFName";
            CardFName.Size = new System.Drawing.Size(386, 21);
            CardFName.TabIndex = 3;
            CardFName.TypeOfData = DalratraDataTypes.String;
            CardFName.ValueEquation = "";
            CardFName.Word = "PrcFName";

            CardLName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CardLName.CharsList = "";
            CardLName.ClearOnNew = true;
            CardLName.FieldName = "PrcLName";
            CardLName.IsNeeded = false;
            CardLName.IsUnique = false;
            CardLName.IsUpdateField = true;
            CardLName.IsUpperCase = true;
            CardLName.Location = new System.Drawing.Point(10, 406);
            CardLName.MaxLength = 256;
            CardLName.MinimumSize = new System.Drawing.Size(100, 21);
            CardLName.Name = "CardLName";
            CardLName.RelatedLabel = null;
            CardLName.ReserveWord = "";
            CardLName.SaveInField = "PrcLName";
            CardLName.Size = new System.Drawing.Size(376, 21);
            CardLName.TabIndex = 10;
            CardLName.TypeOfData = DalratraDataTypes.String;
            CardLName.ValueEquation = "";
            CardLName.Word = "PrcLName";

            Notes1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Notes1.CharsList = "";
            Notes1.ClearOnNew = true;
            Notes1.FieldName = "Notes1";
            Notes1.IsNeeded = false;
            Notes1.IsUnique = false;
            Notes1.IsUpdateField = true;
            Notes1.IsUpperCase = false;
            Notes1.Location = new System.Drawing.Point(10, 433);
            Notes1.MaxLength = 256;
            Notes1.MinimumSize = new System.Drawing.Size(100, 21);
            Notes1.Name = "Notes1";
            Notes1.RelatedLabel = null;
            Notes1.ReserveWord = "";
            Notes1.SaveInField = "Notes1";
            Notes1.Size = new System.Drawing.Size(376, 21);
            Notes1.TabIndex = 11;
            Notes1.TypeOfData = DalratraDataTypes.String;
            Notes1.ValueEquation = "";
            Notes1.Word = "Notes1";

            Notes2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Notes2.CharsList = "";
            Notes2.ClearOnNew = true;
            Notes2.FieldName = "Notes2";
            Notes2.IsNeeded = false;
            Notes2.IsUnique = false;
            Notes2.IsUpdateField = true;
            Notes2.IsUpperCase = false;
            Notes2.Location = new System.Drawing.Point(10, 460);
            Notes2.MaxLength = 256;
            Notes2.MinimumSize = new System.Drawing.Size(100, 21);
            Notes2.Name = "Notes2";
            Notes2.RelatedLabel = null;
            Notes2.ReserveWord = "";
            Notes2.SaveInField = "Notes2";
            Notes2.Size = new System.Drawing.Size(376, 21);
            Notes2.TabIndex = 12;
            Notes2.TypeOfData = DalratraDataTypes.String;
            Notes2.ValueEquation = "";
            Notes2.Word = "Notes2";

            CntctPrsn.AllowNegative = true;
            CntctPrsn.AllowPart = true;
            CntctPrsn.AutoNumber = false;
            CntctPrsn.CharsList = "";
            CntctPrsn.ClearOnNew = true;
            CntctPrsn.DefaultValue = 0;
            CntctPrsn.FieldName = "CntctPrsn";
            CntctPrsn.FormatCostom = "";
            CntctPrsn.FormatType = IFormatetype.Ammount;
            CntctPrsn.IsNeeded = false;
            CntctPrsn.IsUnique = false;
            CntctPrsn.IsUpdateField = true;
            CntctPrsn.IsUpperCase = false;
            CntctPrsn.Location = new System.Drawing.Point(10, 217);
            CntctPrsn.MaxLength = 256;
            CntctPrsn.Name = "CntctPrsn";
            CntctPrsn.RelatedLabel = null;
            CntctPrsn.ReserveWord = "";
            CntctPrsn.SaveInField = "CntctPrsn";
            CntctPrsn.Size = new System.Drawing.Size(266, 21);
            CntctPrsn.TabIndex = 48;
            CntctPrsn.Value = 0;
            CntctPrsn.ValueEquation = "";
            CntctPrsn.Word = "CntctPrsn";

            AcctCode.ClearOnNew = true;
            AcctCode.CostomFilter = CustomSecurityFilter.NeedToSet;
            AcctCode.DefaultValue = "";
            AcctCode.FieldName = "AcctCodeP";
            AcctCode.IsNeeded = false;
            AcctCode.IsUnique = false;
            AcctCode.IsUpdateField = true;
            AcctCode.IsUpperCase = false;
            AcctCode.Location = new System.Drawing.Point(10, 244);
            AcctCode.MaxLength = 256;
            AcctCode.Name = "AcctCode";
            AcctCode.RelatedLabel = null;
            AcctCode.SaveInField = "AcctCodeP";
            AcctCode.SearchAutoType = ICardType.NormalAccounts;
            AcctCode.SearchCondition = "";
            AcctCode.Size = new System.Drawing.Size(375, 21);
            AcctCode.TabIndex = 49;
            AcctCode.TypeOfData = DalratraDataTypes.String;
            AcctCode.Value = "";
            AcctCode.ValueEquation = "";
            AcctCode.Word = "AcctCodeP";

            EndRow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            EndRow.CommandKey = "";
            EndRow.DefaultValue = false;
            EndRow.FieldName = "CtrAccount";
            EndRow.Location = new System.Drawing.Point(368, 35);
            EndRow.Name = "EndRow";
            EndRow.SaveInField = "PrcComSales";
            EndRow.Size = new System.Drawing.Size(147, 21);
            EndRow.TabIndex = 50;
            EndRow.Text = "PrcComSales";
            EndRow.Value = 0;
            EndRow.Word = "PrcComSales";

            AllowPrinting = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(628, 532);
            Controls.Add(EndRow);
            Controls.Add(CntctPrsn);
            Controls.Add(AcctCode);
            Controls.Add(Notes2);
            Controls.Add(Notes1);
            Controls.Add(CardLName);
            Controls.Add(CardFName);
            Controls.Add(dataGridViewComboBoxColumn1);
            Controls.Add(Phone2);
            Controls.Add(Phone1);
            Controls.Add(Address3);
            Controls.Add(Address2);
            Controls.Add(Address1);
            Controls.Add(eFileOpenDialog1);
            Controls.Add(ImgCard);
            Controls.Add(CardNum);
            Controls.Add(BP_Full_Name);
            Controls.Add(CardCode);
            Controls.Add(CardName);
            ControlToGetNewText = CardCode;
            MainCardControl = CardNum;
            Name = "CostCenters";
            Word = "CostCenters";
            SaveInTable = "Costcenters";
            Text = "CostCenters";
            DataRecordNew += new EventHandler(CostCenters_DataRecordNew);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(CardName, 0);
            Controls.SetChildIndex(CardCode, 0);
            Controls.SetChildIndex(BP_Full_Name, 0);
            Controls.SetChildIndex(CardNum, 0);
            Controls.SetChildIndex(ImgCard, 0);
            Controls.SetChildIndex(eFileOpenDialog1, 0);
            Controls.SetChildIndex(Address1, 0);
            Controls.SetChildIndex(Address2, 0);
            Controls.SetChildIndex(Address3, 0);
            Controls.SetChildIndex(Phone1, 0);
            Controls.SetChildIndex(Phone2, 0);
            Controls.SetChildIndex(dataGridViewComboBoxColumn1, 0);
            Controls.SetChildIndex(CardFName, 0);
            Controls.SetChildIndex(CardLName, 0);
            Controls.SetChildIndex(Notes1, 0);
            Controls.SetChildIndex(Notes2, 0);
            Controls.SetChildIndex(AcctCode, 0);
            Controls.SetChildIndex(CntctPrsn, 0);
            Controls.SetChildIndex(EndRow, 0);

            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ImgCard)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public CostCenters()
        {
            components = null;
            InitializeComponent();
            BtnPrint.Image = Dalratra.Classes.ProgramResource.BTPrint1;
            // Users whose LockCostCenters flag is set get ViewSource "Organization".
            if (DatabaseProperties.CurrentUser.LockCostCenters) ViewSource = "Organization";
        }

        private void CostCenters_DataRecordNew(object c, EventArgs e)
        {
            fillDate();
        }

        private void fillDate()
        {
            // While InShowData is set, CardName is left as loaded.
            if (!InShowData)
            {
                // An empty CardNum clears CardName; a value such as "A" gives NewCostCenter("A",
                // 1).
                if (CardNum.Value.Length > 0) CardName.Text = DatabaseValues.NewCostCenter(CardNum.Value, 1); else CardName.Text = "";
            }
        }

        /// <summary>
        /// Fires on every CardNum change, including edits to an existing record.
        /// </summary>
        private void CardNumX_ValueChanged(object c, EventArgs e)
        {
            fillDate();
        }
    }
}
