/*
 * A technician card entry form whose designer code lays out text, number and photo fields, each
 * tied to a SaveInField name and a table read from resources. The constructor sets the card's
 * security type and name, then builds a helper around the form. ShowMe opens the form only when a
 * technicians group name is configured, storing it under the ServicesGroup key first.
 */
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Service
{
    public class TechnicalsCards : FormDataEntryDalratra
    {
        private System.ComponentModel.IContainer components = null;
        SecurityComboBox comboBox1;
        private Dalratra.Controls.Ribbon.ObdavoButton ChangeImage;
        private EnterImageData enterImageData1;
        private XtrDataText ContractsGroup;
        private XtrDataText Colores;
        private XtrDataText Department;
        private XtrDataText Name;
        private XtrDataText Safi_Code;
        private XtrDataNumber CommercialCode;
        private XtrDataText Address;
        private XtrDataText Notes;
        AgentCardsPublicTools AgentPublicTool;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing); }
        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TechnicalsCards));
            this.comboBox1 = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.ChangeImage = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.enterImageData1 = new Dalratra.Controls.EnterData.EnterImageData();
            this.ContractsGroup = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Colores = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Department = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Name = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Safi_Code = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.CommercialCode = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.Address = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Notes = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).BeginInit();
            this.SuspendLayout();
            // BtnClose
            this.BtnClose.Location = new System.Drawing.Point(568, 313);
            // BtnDelete
            this.BtnDelete.Location = new System.Drawing.Point(474, 313);
            // BtnUpdate
            this.BtnUpdate.Location = new System.Drawing.Point(380, 313);
            // BtnNew
            this.BtnNew.Location = new System.Drawing.Point(286, 313);
            // BtnInsert
            this.BtnInsert.Location = new System.Drawing.Point(192, 313);
            // BtnPrint
            this.BtnPrint.Location = new System.Drawing.Point(95, 313);
            // comboBox1
            this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox1.Enabled = false;
            this.comboBox1.FillOnLoad = false;
            this.comboBox1.SecurityCardName = null;
            this.comboBox1.FormID = "";
            this.comboBox1.FormattingEnabled = false;
            this.comboBox1.Id = ((string) (resources.GetObject("resource.Id9")));
            this.comboBox1.ItemHeight = 23;
            this.comboBox1.SaveInTable = "Notes";
            this.comboBox1.LabelText = "Notes";
            this.comboBox1.Location = new System.Drawing.Point(229, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(218, 21);
            this.comboBox1.Started = false;
            this.comboBox1.TabIndex = 48;
            this.comboBox1.TabStop = false;
            this.comboBox1.TextEditorWidth = 106;
            // ChangeImage
            this.ChangeImage.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChangeImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.ChangeImage.Id = ((string) (resources.GetObject("resource.Id")));
            this.ChangeImage.Location = new System.Drawing.Point(456, 268);
            this.ChangeImage.MyCommand = "";
            this.ChangeImage.Name = "ChangeImage";
            this.ChangeImage.Size = new System.Drawing.Size(196, 23);
            this.ChangeImage.StartLocation = new System.Drawing.Point(0, 0);
            this.ChangeImage.TabIndex = 49;
            this.ChangeImage.Text = "PersonalPhoto;";
            this.ChangeImage.Word = "PersonalPhoto;";
            // enterImageData1
            this.enterImageData1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.enterImageData1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.enterImageData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enterImageData1.BrowseButton = this.ChangeImage;
            this.enterImageData1.ImageLocation = ((string) (resources.GetObject("resource.ImageLocation")));
            this.enterImageData1.Location = new System.Drawing.Point(456, 39);
            this.enterImageData1.Name = "enterImageData1";
            this.enterImageData1.SaveInField = "PersonalPhoto";
            this.enterImageData1.Size = new System.Drawing.Size(196, 216);
            this.enterImageData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.enterImageData1.TabIndex = 50;
            this.enterImageData1.TabStop = false;
            this.enterImageData1.Word = "PersonalPhoto;";
            // ContractsGroup
            this.ContractsGroup.ClearOnNew = true;
            this.ContractsGroup.Id = ((string) (resources.GetObject("resource.Id1")));
            this.ContractsGroup.IsNeeded = false;
            this.ContractsGroup.IsUnique = false;
            this.ContractsGroup.SaveInTable = ((string) (resources.GetObject("resource.SaveInTable1")));
            this.ContractsGroup.LabelText = "ServicesGroup";
            this.ContractsGroup.Location = new System.Drawing.Point(10, 183);
            this.ContractsGroup.MaxLength = 256;
            this.ContractsGroup.Multiline = true;
            this.ContractsGroup.Name = "ContractsGroup";
            this.ContractsGroup.RelatedLabel = null;
            this.ContractsGroup.ReserveWord = "";
            this.ContractsGroup.SaveInField = "ServicesGroup";
            this.ContractsGroup.Size = new System.Drawing.Size(437, 64);
            this.ContractsGroup.TabIndex = 47;
            this.ContractsGroup.Text = ((string) (resources.GetObject("resource.Text3")));
            this.ContractsGroup.TextEditorWidth = 362;
            this.ContractsGroup.ValueEquation = "";
            this.ContractsGroup.Word = "ServicesGroup";
            // Colores
            this.Colores.ClearOnNew = true;
            this.Colores.Id = ((string) (resources.GetObject("resource.Id2")));
            this.Colores.IsNeeded = false;
            this.Colores.IsUnique = false;
            this.Colores.SaveInTable = ((string) (resources.GetObject("resource.SaveInTable1")));
            this.Colores.LabelText = "Colores";
            this.Colores.Location = new System.Drawing.Point(10, 154);
            this.Colores.MaxLength = 256;
            this.Colores.Name = "Colores";
            this.Colores.RelatedLabel = null;
            this.Colores.ReserveWord = "";
            this.Colores.SaveInField = "Colores";
            this.Colores.Size = new System.Drawing.Size(281, 21);
            this.Colores.TabIndex = 46;
            this.Colores.Text = ((string) (resources.GetObject("resource.Text3")));
            this.Colores.TextEditorWidth = 206;
            this.Colores.ValueEquation = "";
            this.Colores.Word = "Colores";
            // Department
            this.Department.ClearOnNew = true;
            this.Department.Id = ((string) (resources.GetObject("resource.Id3")));
            this.Department.IsNeeded = false;
            this.Department.IsUnique = false;
            this.Department.SaveInTable = ((string) (resources.GetObject("resource.SaveInTable1")));
            this.Department.LabelText = "Department";
            this.Department.Location = new System.Drawing.Point(10, 125);
            this.Department.MaxLength = 256;
            this.Department.Name = "Department";
            this.Department.RelatedLabel = null;
            this.Department.ReserveWord = "";
            this.Department.SaveInField = "Department";
            this.Department.Size = new System.Drawing.Size(281, 21);
            this.Department.TabIndex = 45;
            this.Department.Text = ((string) (resources.GetObject("resource.Text3")));
            this.Department.TextEditorWidth = 206;
            this.Department.ValueEquation = "";
            this.Department.Word = "Department";
            // Name
            this.Name.ClearOnNew = true;
            this.Name.Id = ((string) (resources.GetObject("resource.Id4")));
            this.Name.IsNeeded = true;
            this.Name.IsUnique = true;
            this.Name.SaveInTable = ((string) (resources.GetObject("resource.SaveInTable1")));
            this.Name.LabelText = "Name";
            this.Name.Location = new System.Drawing.Point(10, 38);
            this.Name.MaxLength = 256;
            this.Name.Name = "Name";
            this.Name.RelatedLabel = null;
            this.Name.ReserveWord = "";
            this.Name.SaveInField = "Name";
            this.Name.Size = new System.Drawing.Size(312, 21);
            this.Name.TabIndex = 43;
            this.Name.TabStop = false;
            this.Name.Text = ((string) (resources.GetObject("resource.Text3")));
            this.Name.TextEditorWidth = 237;
            this.Name.ValueEquation = "";
            this.Name.Word = "Name";
            // Safi_Code
            this.Safi_Code.ClearOnNew = true;
            this.Safi_Code.Id = ((string) (resources.GetObject("resource.Id5")));
            this.Safi_Code.IsNeeded = false;
            this.Safi_Code.IsUnique = false;
            this.Safi_Code.SaveInTable = ((string) (resources.GetObject("resource.SaveInTable1")));
            this.Safi_Code.LabelText = "Safi_Code";
            this.Safi_Code.Location = new System.Drawing.Point(10, 96);
            this.Safi_Code.MaxLength = 256;
            this.Safi_Code.Name = "Safi_Code";
            this.Safi_Code.RelatedLabel = null;
            this.Safi_Code.ReserveWord = "";
            this.Safi_Code.SaveInField = "Safi_Code";
            this.Safi_Code.Size = new System.Drawing.Size(281, 21);
            this.Safi_Code.TabIndex = 44;
            this.Safi_Code.Text = ((string) (resources.GetObject("resource.Text3")));
            this.Safi_Code.TextEditorWidth = 206;
            this.Safi_Code.ValueEquation = "";
            this.Safi_Code.Word = "Safi_Code";
            // CommercialCode
            this.CommercialCode.AllowNegative = false;
            this.CommercialCode.AllowPart = false;
            this.CommercialCode.AutoNumber = true;
            this.CommercialCode.ClearOnNew = true;
            this.CommercialCode.DefaultValue = 0;
            this.CommercialCode.FormatCostom = "";
            this.CommercialCode.FormatType = IFormatetype.Custom;
            this.CommercialCode.Id = ((string) (resources.GetObject("resource.Id6")));
            this.CommercialCode.IsNeeded = false;
            this.CommercialCode.IsUnique = false;
            this.CommercialCode.SaveInTable = ((string) (resources.GetObject("resource.SaveInTable1")));
            this.CommercialCode.LabelText = "CommercialCode";
            this.CommercialCode.Location = new System.Drawing.Point(10, 9);
            this.CommercialCode.MaxLength = 256;
            this.CommercialCode.Name = "CommercialCode";
            this.CommercialCode.RelatedLabel = null;
            this.CommercialCode.ReserveWord = "";
            this.CommercialCode.SaveInField = "CommercialCode";
            this.CommercialCode.Size = new System.Drawing.Size(199, 21);
            this.CommercialCode.TabIndex = 41;
            this.CommercialCode.TextEditorWidth = 124;
            this.CommercialCode.Value = 0D;
            this.CommercialCode.ValueEquation = "";
            this.CommercialCode.Word = "CommercialCode";
            // Address
            this.Address.ClearOnNew = true;
            this.Address.Id = ((string) (resources.GetObject("resource.Id7")));
            this.Address.IsNeeded = false;
            this.Address.IsUnique = false;
            this.Address.SaveInTable = ((string) (resources.GetObject("resource.SaveInTable1")));
            this.Address.LabelText = "Address";
            this.Address.Location = new System.Drawing.Point(10, 67);
            this.Address.MaxLength = 256;
            this.Address.Name = "Address";
            this.Address.RelatedLabel = null;
            this.Address.ReserveWord = "";
            this.Address.SaveInField = "Address";
            this.Address.Size = new System.Drawing.Size(281, 21);
            this.Address.TabIndex = 42;
            this.Address.Text = ((string) (resources.GetObject("resource.Text3")));
            this.Address.TextEditorWidth = 206;
            this.Address.ValueEquation = "";
            this.Address.Word = "Address";
            // Notes
            this.Notes.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Notes.ClearOnNew = true;
            this.Notes.Id = ((string) (resources.GetObject("resource.Id8")));
            this.Notes.IsNeeded = false;
            this.Notes.IsUnique = false;
            this.Notes.SaveInTable = ((string) (resources.GetObject("resource.SaveInTable1")));
            this.Notes.LabelText = "Notes";
            this.Notes.Location = new System.Drawing.Point(10, 255);
            this.Notes.MaxLength = 256;
            this.Notes.Multiline = true;
            this.Notes.Name = "Notes";
            this.Notes.RelatedLabel = null;
            this.Notes.ReserveWord = "";
            this.Notes.SaveInField = "Notes";
            this.Notes.Size = new System.Drawing.Size(437, 46);
            this.Notes.TabIndex = 51;
            this.Notes.Text = ((string) (resources.GetObject("resource.Text3")));
            this.Notes.TextEditorWidth = 362;
            this.Notes.ValueEquation = "";
            this.Notes.Word = "Notes";
            // TechnicalsCards
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 343);
            this.Controls.Add(this.Notes);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.ChangeImage);
            this.Controls.Add(this.enterImageData1);
            this.Controls.Add(this.ContractsGroup);
            this.Controls.Add(this.Colores);
            this.Controls.Add(this.Department);
            this.Controls.Add(this.Name);
            this.Controls.Add(this.Safi_Code);
            this.Controls.Add(this.CommercialCode);
            this.Controls.Add(this.Address);
            this.MainTable = ((string) (resources.GetObject("resource.MainTable")));
            this.SaveInTable = ((string) (resources.GetObject("resource.SaveInTable")));
            this.Text = ((string) (resources.GetObject("resource.Text2")));
            this.Word = ((string) (resources.GetObject("resource.Text2")));
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.Address, 0);
            this.Controls.SetChildIndex(this.CommercialCode, 0);
            this.Controls.SetChildIndex(this.Safi_Code, 0);
            this.Controls.SetChildIndex(this.Name, 0);
            this.Controls.SetChildIndex(this.Department, 0);
            this.Controls.SetChildIndex(this.Colores, 0);
            this.Controls.SetChildIndex(this.ContractsGroup, 0);
            this.Controls.SetChildIndex(this.enterImageData1, 0);
            this.Controls.SetChildIndex(this.ChangeImage, 0);
            this.Controls.SetChildIndex(this.comboBox1, 0);
            this.Controls.SetChildIndex(this.Notes, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public TechnicalsCards() {
            InitializeComponent();
            this.CardSecurityType = global::CardSecurityType.Card;
            SecurityCardName = "TechnicalsCards";
            // Created last, after InitializeComponent and the security settings, and handed this
            // form.
            AgentPublicTool=new AgentCardsPublicTools(this);
        }
        public void ShowMe(string OnKey) {
            string GroupName = Classes.Jobs.Maintenance.Properties.TechnicalsGroup;
            // With no group name, a message is shown and the base ShowMe is never called, so the
            // form stays closed.
            if(Functions.NoText(GroupName))
                Functions.MsgBox( StringTable.StringTable.GetString2(498));
            else {
                // Set before the base call so the key already holds the group name when the base
                // ShowMe runs.
                KeysToSave["ServicesGroup"] = GroupName;
                base.ShowMe(OnKey); }}}}
