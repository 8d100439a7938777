/*
 * Data-entry form for a bond-type record in which the user picks an agent card, a course and a
 * cost center, and the form fills in the linked account and computes the amount from fee settings
 * read from the Education tables. Changes flow through ValueChanged handlers. A card change reruns
 * SetDefaultValues. A course change can pull in its cost center through ChangeDefCource. A
 * cost-center change loads that center's account before recomputing. SrhCostCenter, inside the
 * AddAgentAccountLoc panel, and SrhCostCenterTxt, outside it, are kept equal through the shared
 * _changeByCode flag. Loading a record calls InitializeFee(-1), and each successful insert or
 * update calls CheckBondEntry on CurrentGuide.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;


namespace Dalratra.Forms.DataEntry.SP.Education
{
    public class FrmCourseRecipt : FormDataEntryDalratra
    {
        /// <summary>
        /// Chooses which column pair NmbValue and NmbValueLoc save into in
        /// FrmCourseRecipt_FormLoaded, and the other pair is saved as zero; nothing in this class
        /// assigns it after initialization.
        /// </summary>
        private bool Credit = true;
        /// <summary>
        /// Created in FrmCourseRecipt_FormWillBeLoad from the card, agent-account, currency and
        /// outer cost-center fields.
        /// </summary>
        private Dalratra.Forms.InheritsXtra.RelatedClasses.AddAgentAccountLoc _aaal;
        /// <summary>
        /// FormControls row for this program code, read when the form will load; its
        /// substitute_document_column decides how the posted toggle is prepared.
        /// </summary>
        private Dalratra.Classes.TBReader _vewCostCenter;
        /// <summary>
        /// Set while one cost-center field copies its value into the other, so the partner's
        /// ValueChanged handler returns instead of copying back.
        /// </summary>
        private bool _changeByCode;
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton TgbPosted;
        private Dalratra.Controls.Ribbon.ObdavoButton btnAdd;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtnStudents;
        private Dalratra.Controls.EnterData.EnterImageData TBImage;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox CmbSecurity;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText TxtDescription;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData SrhAgentAccount;
        /// <summary>
        /// Serves as the form's CardRate and is handed to AddNmbLocRate together with NmbValue and
        /// NmbValueLoc.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber datecta;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCurrency;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DateOrder;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate date_con;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber numbCrat;
        /// <summary>
        /// Panel holding NmbValueLoc, NmbValue, SrhCostCenter and SrhAccount; InitializeFee and
        /// SetDefaultValues switch its AutoSave and Enabled together.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrRelatedWindow AddAgentAccountLoc;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbValueLoc;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbValue;
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhAccount;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCardTxt;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCostCenterTxt;
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCostCenter;
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCource;

        public FrmCourseRecipt()
        {
            InitializeComponent();
            CardSecurityType = CardSecurityType.Bond;

            ChatRoom.SetDataSource(BtnPrint, ProgramResource.BTPrint1, ChatRoom.Private);

            CardSecurityType = CardSecurityType.Bond;
            
            ControlsLibraries.PrepareButtonForShowEntry(BtnStudents, this, false);
            
            // InitializeComponent has already attached SrhCardTxt_ValueChanged, so a card change
            // runs that cost-center lookup as well as SetAccountDefaultValues.
            SrhCardTxt.ValueChanged += SetAccountDefaultValues;
            SrhCource.ValueChanged += ChangeDefCource;
            SrhCostCenter.ValueChanged += SetCostCenter;

            CommandHolder.Apply(this, "", CommandHolder.ResourceTextProperty);
            ObjectsToSave.Add(new ObjectValue(ValueType.Number, "<references>DataGuideAuto", 1));
            BlockRulesReadOnly = true;
        }

        /// <summary>
        /// Applies a fee mode: a negative argument means read sys_per_fee for the current card, and
        /// zero means no fee. With mode 0 the panel stops auto-saving, its account and cost center
        /// are blanked, both amounts become 0 and Enabled is applied as false. A positive mode, or
        /// a negative one with no matching INF_Acount row, changes nothing. Example: a card with
        /// sys_per_fee 0 clears the panel; one with 2 leaves it alone.
        /// </summary>
        private void InitializeFee(int mFee)
        {

            if (mFee < 0)
            {
                var dr = Functions.GetTBReader(InstanceHolder26.Concatenate("select [default_fee],[sys_per_fee] from  Education.INF_Acount where cardNumber=",
                    SrhCardTxt.Value, " ", InstanceHolder26.Concat), DataAccessingType.Select);
                if (dr.Read()) mFee = dr.GetInt("sys_per_fee");
            }
            if (mFee == 0)
            {
                AddAgentAccountLoc.AutoSave = false;
                SrhAccount.Value = SrhCostCenter.Value = "";
                NmbValue.Value = NmbValueLoc.Value = 0;
                ProductFields.Apply(AddAgentAccountLoc, false, ProductFields.Enabled);
                NmbValue.Value = 0;
            }

        }
        /// <summary>
        /// Re-enables the panel, then, for a card that passes the ProductCategories check, marks
        /// the account and both amounts as needed and derives NmbValue from the card's fee mode. If
        /// the card fails the check or has no INF_Acount row, the panel stays enabled and the
        /// IsNeeded flags keep their earlier values.
        /// </summary>
        private void SetDefaultValues()
        {
            AddAgentAccountLoc.AutoSave = true;
            ProductFields.Apply(AddAgentAccountLoc, true, ProductFields.Enabled);
            if (ProductCategories.Compare(SrhCardTxt.Value, ProductCategories.Length) > 0)
            {
                SrhAccount.IsNeeded = NmbValue.IsNeeded = NmbValueLoc.IsNeeded = true;
                Dalratra.Classes.TBReader tBReader = Dalratra.Classes.Functions.GetTBReader(InstanceHolder26.Concatenate("select [default_fee],[sys_per_fee],[feePerDay],[feeLesson],[ArchiveCfeeTmoanRetaj] from  Education.INF_Acount where cardNumber=", SrhCardTxt.Value, " ", InstanceHolder26.Concat), DataAccessingType.Select);
                if (tBReader.Read())
                {
                    // A mode below 1 hands over to InitializeFee(0), undoing the enabling done at
                    // the top of this method.
                    if (tBReader.GetInt("sys_per_fee") < 1)
                    {
                        InitializeFee(0);
                    }
                    else
                    {
                        // Lets the course supply the cost center first, so the check below
                        // re-reads whatever ChangeDefCource may have written.
                        if (ProductCategories.Compare(SrhCostCenter.Value, ProductCategories.Length) < 5) ChangeDefCource(null, null);
                        
                        if (ProductCategories.Compare(SrhCostCenter.Value, ProductCategories.Length) > 0)
                        {
                            // Mode 1 takes feePerDay as is. Mode 2 multiplies feeLesson by
                            // Education.MethodLesons for the cost center, e.g. 15 × 8 = 120. Mode
                            // 3 needs a course and multiplies ArchiveCfeeTmoanRetaj by the cost
                            // center's month_count and the course's numberCourse, e.g. 200 × 3 × 2
                            // = 1200, then passes that product and 100 to Functions.Ratio. Any
                            // other mode leaves NmbValue unchanged.
                            switch (tBReader.GetInt("sys_per_fee"))
                            {
                                case 1:
                                    NmbValue.Value = tBReader.GetDouble("feePerDay");
                                    break;
                                case 2:
                                    NmbValue.Value = tBReader.GetDouble("feeLesson") * Dalratra.Classes.Education.MethodLesons(SrhCostCenter.Value);
                                    break;
                                case 3:
                                    if (ProductCategories.Compare(SrhCource.Value, ProductCategories.Length) > 5)
                                        NmbValue.Value = Functions.Ratio(tBReader.GetDouble("ArchiveCfeeTmoanRetaj") *
                                        Functions.GetNumber(InstanceHolder26.Concatenate("Select month_count from  Education.INF_CostCenter where CardNumber=", SrhCostCenter.Value, " ", InstanceHolder26.Concat), DataAccessingType.Select) *
                                         Functions.GetNumber(InstanceHolder26.Concatenate("Select numberCourse from  Education.INF_tblCostCards where CardNumber=", SrhCource.Value, " ", InstanceHolder26.Concat), DataAccessingType.Select), 100);
                                    break;
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// تعيين قيم افتراضية من حقل المركز
        /// </summary>
        private void SetCostCenter(object sender, EventArgs e)
        {
            // The cost center's AccountCardNumber, trimmed in the query, becomes the account
            // before the defaults are recomputed.
            if (ProductCategories.Compare(SrhCostCenter.Value, ProductCategories.Length) > 0) SrhAccount.Value = Functions.GetString(InstanceHolder26.Concatenate("Select trim([AccountCardNumber]) as [AccountCardNumber] from Education.INF_CostCenter where CardNumber=", SrhCostCenter.Value, " ", InstanceHolder26.Concat), DataAccessingType.Select);
            SetDefaultValues();
            // Skipped while the outer field is driving the change or while InShowData is set.
            if (_changeByCode || InShowData) return;
            _changeByCode = true;
            SrhCostCenterTxt.Value = SrhCostCenter.Value;
            _changeByCode = false;
        }
        /// <summary>
        /// Runs both as SrhCource's handler and directly from SetDefaultValues with null arguments,
        /// which it never reads. When WorkbookHolder.MoveNext returns true, both cost-center fields
        /// get the course's CostCenterCardNumber, or an empty string when the course value fails
        /// the ProductCategories check.
        /// </summary>
        private void ChangeDefCource(object sender, EventArgs e)
        {
            if (WorkbookHolder.MoveNext(AddAgentAccountLoc, WorkbookHolder.Kappa))
                SrhCostCenter.Value = SrhCostCenterTxt.Value = ProductCategories.Compare(SrhCource.Value, ProductCategories.Length) > 5 ? Functions.GetString(InstanceHolder26.Concatenate( "Select CostCenterCardNumber from  Education.INF_tblCostCards where CardNumber = ", SrhCource.Value, " ", InstanceHolder26.Concat), DataAccessingType.Select) : "";
        }
        /// <summary>
        /// Gives SetDefaultValues the event-handler signature needed for SrhCardTxt.ValueChanged.
        /// </summary>
        private void SetAccountDefaultValues(object sender, EventArgs e)
        {
            SetDefaultValues();
        }
        private void FrmCourseRecipt_BeforeDataSave(object sender, CancelEventArgs e)
        {
            // Re-attaches SrhCurrency's value to the panel's extra save values on every save, so
            // the panel stores the currency as it is at that moment.
            AddAgentAccountLoc.ReAddExtraValueToSave("<InsertedField>", SrhCurrency.Value);
        }
        private void FrmCourseRecipt_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            // Insert and update both end with the same CheckBondEntry call on CurrentGuide.
            Dalratra.Classes.DatabaseValues.CheckBondEntry(CurrentGuide);
        }

        private void FrmCourseRecipt_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            Dalratra.Classes.DatabaseValues.CheckBondEntry(CurrentGuide);
        }
        /// <summary>
        /// Sets the currency default and the form title from the program code, and limits the card
        /// search to Year_ at or above the user's year setting; a setting of 2 gives the condition
        /// "Year_&gt;=2 ".
        /// </summary>
        private void FrmCourseRecipt_FormLoaded(object sender, EventArgs e)
        {
            SrhCurrency.DefaultValue = Dalratra.Classes.DatabaseValues.BondDefaultCurrency(ProgramCodeHolder.ToUpperText(this, ProgramCodeHolder.Slot03));
            Dalratra.Forms.InheritsXtra.RelatedClasses.AddNmbLocRate arawAnLoc = new Dalratra.Forms.InheritsXtra.RelatedClasses.AddNmbLocRate(NmbValue, NmbValueLoc, datecta, this);
            NmbValue.SaveInField = Credit ? "column_182" : "column_204";
            NmbValueLoc.SaveInField = Credit ? "column_178" : "column_202";
            SrhCardTxt.SearchCondition = InstanceHolder26.Concatenate("Year_>=", Functions.GetString("<UserYear>", DataAccessingType.Settings), " ", InstanceHolder26.Concat);

            CommandHolder.Apply(this, Dalratra.Classes.DatabaseValues.EntryName(ProgramCodeHolder.ToUpperText(this, ProgramCodeHolder.Slot03)), CommandHolder.TextProperty);

            // Whichever column pair NmbValue and NmbValueLoc do not use is added to the panel's
            // saved values as 0.
            if (Credit)
            {
                AddAgentAccountLoc.AddExtraNumberToSave("column_202", 0);
                AddAgentAccountLoc.AddExtraNumberToSave("column_204", 0);
            }
            else
            {
                AddAgentAccountLoc.AddExtraNumberToSave("column_178", 0);
                AddAgentAccountLoc.AddExtraNumberToSave("column_182", 0);
            }
            this.AddSpecialValue("<HTML>", "<Red>", ProgramCodeHolder.ToUpperText(SrhAccount, ProgramCodeHolder.DesignerForm), ValueColType.Normal);

            this.AddSpecialValue("<HTML>", "<Red>", ProgramCodeHolder.ToUpperText(SrhAccount, ProgramCodeHolder.DesignerForm), ValueColType.Normal);
        }
        private void FrmCourseRecipt_FormWillBeLoad(object sender, EventArgs e)
        {
            // Looks up this program code's FormControls row, stores the code in KeysToSave under
            // column_470 (the panel's DataMainGuideField), and prepares the posted toggle with the
            // negated substitute_document_column flag.
            _vewCostCenter = Functions.GetTBReader(InstanceHolder26.Concatenate("select * from FormControls where programcode=", ProgramCodeHolder.ToUpperText(this, ProgramCodeHolder.Slot03), " ", InstanceHolder26.Concat), DataAccessingType.PlayBack);
            _vewCostCenter.Read();
            KeysToSave["column_470"] = ProgramCodeHolder.ToUpperText(this, ProgramCodeHolder.Slot03);
            ControlsLibraries.PrepareXtrPostedToggleButton(TgbPosted, !SharedStateO.ToBoolean(_vewCostCenter["substitute_document_column"], SharedStateO.ToBooleanOperation), this, CmbSecurity);
            _aaal = new Dalratra.Forms.InheritsXtra.RelatedClasses.AddAgentAccountLoc(SrhCardTxt, SrhAgentAccount, this, SrhCurrency, SrhCostCenterTxt, null);
        }
        private void SrhCostCenterTxt_ValueChanged(object sender, EventArgs e)
        {
            // Same guard as in SetCostCenter, in the opposite direction, so the two cost-center
            // fields do not keep copying into each other.
            if (_changeByCode || InShowData) return;
            _changeByCode = true;
            SrhCostCenter.Value = SrhCostCenterTxt.Value;
            _changeByCode = false;
        }
        private void FrmCourseRecipt_DataRecordLoaded(object sender, EventArgs e)
        {
            // Re-reads the stored fee mode for the loaded record's card; mode 0 clears and
            // disables the amount panel.
            InitializeFee(-1);
        }
        private void SrhCardTxt_ValueChanged(object sender, EventArgs e)
        {
            // Needs both the card and the outer cost center. The condition on column_349 comes
            // from DatabaseValues.CostCenterCondition, and the query text places the card value in
            // the table position after the Education schema; the CardNumber it returns becomes
            // SrhCostCenter.
            if (SrhCardTxt.IsEmpty || SrhCostCenterTxt.IsEmpty) return;
            string costcenterCondition = Dalratra.Classes.DatabaseValues.CostCenterCondition(SrhCostCenterTxt.Value, "column_349");
            SrhCostCenter.Value = Dalratra.Classes.Functions.GetString(PrinterSetup.Join(new string[] { "Select CardNumber from  Education.", SrhCardTxt.Value, " where ", costcenterCondition, " " }, PrinterSetup.Concat), DataAccessingType.Select);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the components container before the base form disposes itself.
                LayoutActions.Apply(components, LayoutActions.DisposeAction);
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides layout, this method nests the amount and account fields in AddAgentAccountLoc
        /// and filters SrhCource by SrhCostCenter.Value. It also makes SrhCurrency, DateOrder,
        /// datecta and date_con the form's currency, card date, rate and data date, and wires the
        /// form events handled above.
        /// </summary>
        private void InitializeComponent()
        {
            this.TgbPosted = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.btnAdd = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.BtnStudents = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.TBImage = new Dalratra.Controls.EnterData.EnterImageData();
            this.CmbSecurity = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.TxtDescription = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.SrhAgentAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.datecta = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.SrhCurrency = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.DateOrder = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.date_con = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.numbCrat = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.AddAgentAccountLoc = new Dalratra.Controls.EnterDataXtra.XtrRelatedWindow();
            this.NmbValueLoc = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NmbValue = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.SrhCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhCardTxt = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhCostCenterTxt = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhCource = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            LayoutActions.Apply(this.Errp, LayoutActions.BeginInit);
            LayoutActions.Apply(this.TBImage, LayoutActions.BeginInit);
            LayoutActions.Apply(this.AddAgentAccountLoc, LayoutActions.SuspendLayout);
            LayoutActions.Apply(this, LayoutActions.SuspendLayout);
            TauThreeStateHolder.SetLocation(BtnClose, new System.Drawing.Point(539, 372), TauThreeStateHolder.LocationMode);
            GammaFourStateHolder.Apply(BtnClose, 16, GammaFourStateHolder.TabIndex);
            TauThreeStateHolder.SetLocation(BtnDelete, new System.Drawing.Point(445, 372), TauThreeStateHolder.LocationMode);
            GammaFourStateHolder.Apply(BtnDelete, 15, GammaFourStateHolder.TabIndex);
            TauThreeStateHolder.SetLocation(BtnUpdate, new System.Drawing.Point(351, 372), TauThreeStateHolder.LocationMode);
            GammaFourStateHolder.Apply(BtnUpdate, 14, GammaFourStateHolder.TabIndex);
            TauThreeStateHolder.SetLocation(BtnNew, new System.Drawing.Point(257, 372), TauThreeStateHolder.LocationMode);
            GammaFourStateHolder.Apply(BtnNew, 13, GammaFourStateHolder.TabIndex);
            TauThreeStateHolder.SetLocation(BtnInsert, new System.Drawing.Point(163, 372), TauThreeStateHolder.LocationMode);
            GammaFourStateHolder.Apply(BtnInsert, 12, GammaFourStateHolder.TabIndex);
            TemplateHolder.Apply(BtnPrint, System.Drawing.ContentAlignment.MiddleLeft, TemplateHolder.ImageAlign);
            TauThreeStateHolder.SetLocation(BtnPrint, new System.Drawing.Point(7, 371), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(BtnPrint, new System.Drawing.Size(143, 23), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(BtnPrint, 11, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.TgbPosted, "", CommandHolder.Id);
            TauThreeStateHolder.SetLocation(this.TgbPosted, new System.Drawing.Point(201, 341), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(this.TgbPosted, "<Type>", CommandHolder.Name);
            TemplateEngine.SetSize(this.TgbPosted, new System.Drawing.Size(186, 23), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.TgbPosted, 10, GammaFourStateHolder.TabIndex);
            this.TgbPosted.Word = "";
            AnchorSetter.SetAnchor(btnAdd, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorField);
            this.btnAdd.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(this.btnAdd, "", CommandHolder.Id);
            TauThreeStateHolder.SetLocation(this.btnAdd, new System.Drawing.Point(421, 340), TauThreeStateHolder.LocationMode);
            this.btnAdd.MyCommand = "";
            CommandHolder.Apply(this.btnAdd, "<Picture>", CommandHolder.Name);
            TemplateEngine.SetSize(this.btnAdd, new System.Drawing.Size(202, 23), TemplateEngine.SizeMode);
            this.btnAdd.StartLocation = new System.Drawing.Point(0, 0);
            GammaFourStateHolder.Apply(this.btnAdd, 17, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.btnAdd, "<Word>", CommandHolder.TextProperty);
            this.btnAdd.Word = "<Word>";
            CommandHolder.Apply(this.BtnStudents, "", CommandHolder.Id);
            TauThreeStateHolder.SetLocation(this.BtnStudents, new System.Drawing.Point(8, 340), TauThreeStateHolder.LocationMode);
            this.BtnStudents.MyCommand = FormCommand.None;
            CommandHolder.Apply(this.BtnStudents, "<Type>", CommandHolder.Name);
            TemplateEngine.SetSize(this.BtnStudents, new System.Drawing.Size(186, 23), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.BtnStudents, 9, GammaFourStateHolder.TabIndex);
            this.BtnStudents.Word = "";
            AnchorSetter.SetAnchor(TBImage, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorField);
            SlotHolderAC.AddControl(TBImage, ColorResolver.LookupSetting(ColorResolver.AnchorValue), SlotHolderAC.BackColorProperty);
            BorderStyleSetter.SetBorder(TBImage, System.Windows.Forms.BorderStyle.FixedSingle, BorderStyleSetter.BorderStyle);
            this.TBImage.BrowseButton = this.btnAdd;
            this.TBImage.FileType = 0;
            this.TBImage.ImageLocation = "<Add>";
            TauThreeStateHolder.SetLocation(this.TBImage, new System.Drawing.Point(421, 248), TauThreeStateHolder.LocationMode);
            this.TBImage.MyFunction = "";
            CommandHolder.Apply(this.TBImage, "<Word>", CommandHolder.Name);
            this.TBImage.SaveInField = "<Word>";
            TemplateEngine.SetSize(this.TBImage, new System.Drawing.Size(202, 90), TemplateEngine.SizeMode);
            SlotHolderG.Apply(TBImage, System.Windows.Forms.PictureBoxSizeMode.Zoom, SlotHolderG.SizeMode);
            GammaFourStateHolder.Apply(this.TBImage, 70, GammaFourStateHolder.Instance16);
            ProductFields.Apply(TBImage, false, ProductFields.Model);
            this.TBImage.Word = "<Word>";
            SlotHolder63.Apply(CmbSecurity, System.Windows.Forms.DrawMode.Normal, SlotHolder63.DrawMode);
            ProductFields.Apply(CmbSecurity, false, ProductFields.DroppedDown);
            ProductFields.Apply(CmbSecurity, false, ProductFields.Editable);
            PrinterHolder.Apply(CmbSecurity, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(this.CmbSecurity, "", CommandHolder.FormatString);
            ProductFields.Apply(CmbSecurity, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(this.CmbSecurity, "", CommandHolder.Id);
            SlotHolderBB.Apply(CmbSecurity, 23, SlotHolderBB.Slot08);
            CommandHolder.Apply(this.CmbSecurity, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.CmbSecurity, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(CmbSecurity, new System.Drawing.Point(255, 6), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(this.CmbSecurity, "<Word>", CommandHolder.Name);
            TemplateEngine.SetSize(CmbSecurity, new System.Drawing.Size(157, 21), TemplateEngine.SizeMode);
            ProductFields.Apply(CmbSecurity, false, ProductFields.Sorted);
            GammaFourStateHolder.Apply(this.CmbSecurity, 55, GammaFourStateHolder.TabIndex);
            MenuItems.SetFlag(this.CmbSecurity, false, MenuItems.TabStop);
            GammaFourStateHolder.Apply(this.CmbSecurity, 96, GammaFourStateHolder.TextEditorWidth);
            this.TxtDescription.CharsList = "";
            this.TxtDescription.ClearOnNew = true;
            CommandHolder.Apply(this.TxtDescription, "<Word>", CommandHolder.Id);
            this.TxtDescription.IsNeeded = false;
            this.TxtDescription.IsUnique = false;
            CommandHolder.Apply(this.TxtDescription, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.TxtDescription, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.TxtDescription, new System.Drawing.Point(7, 247), TauThreeStateHolder.LocationMode);
            this.TxtDescription.MaxLength = 256;
            CommandHolder.Apply(this.TxtDescription, "<Word>", CommandHolder.Name);
            this.TxtDescription.RelatedLabel = null;
            this.TxtDescription.ReserveWord = "";
            this.TxtDescription.SaveInField = "<Title>";
            TemplateEngine.SetSize(this.TxtDescription, new System.Drawing.Size(378, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.TxtDescription, 6, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(this.TxtDescription, 279, GammaFourStateHolder.TextEditorWidth);
            this.TxtDescription.ValueEquation = "";
            this.TxtDescription.Word = "<Title>";
            this.SrhAgentAccount.ClearOnNew = true;
            this.SrhAgentAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhAgentAccount.DefaultValue = "";
            CommandHolder.Apply(this.SrhAgentAccount, "<Main>", CommandHolder.Id);
            this.SrhAgentAccount.IsNeeded = true;
            this.SrhAgentAccount.IsUnique = false;
            CommandHolder.Apply(this.SrhAgentAccount, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhAgentAccount, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.SrhAgentAccount, new System.Drawing.Point(7, 279), TauThreeStateHolder.LocationMode);
            this.SrhAgentAccount.MaxLength = 256;
            CommandHolder.Apply(this.SrhAgentAccount, "<Word>", CommandHolder.Name);
            this.SrhAgentAccount.RelatedLabel = null;
            this.SrhAgentAccount.SaveInField = "<InsertedTable>INF_Acount_CardNumber";
            this.SrhAgentAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SrhAgentAccount.SearchCondition = "";
            TemplateEngine.SetSize(this.SrhAgentAccount, new System.Drawing.Size(378, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.SrhAgentAccount, 7, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.SrhAgentAccount, "<Word>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.SrhAgentAccount, 273, GammaFourStateHolder.TextEditorWidth);
            this.SrhAgentAccount.Value = "";
            this.SrhAgentAccount.ValueEquation = "";
            this.SrhAgentAccount.Word = "<Title>";
            this.datecta.AllowNegative = true;
            this.datecta.AllowPart = true;
            this.datecta.AutoNumber = false;
            this.datecta.CharsList = "";
            this.datecta.ClearOnNew = false;
            this.datecta.DefaultValue = 0;
            this.datecta.FormatCostom = "<NFormat></NFormat>";
            this.datecta.FormatType = IFormatetype.Rate;
            CommandHolder.Apply(this.datecta, "<HTML>", CommandHolder.Id);
            this.datecta.IsNeeded = false;
            this.datecta.IsUnique = false;
            CommandHolder.Apply(this.datecta, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.datecta, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.datecta, new System.Drawing.Point(475, 37), TauThreeStateHolder.LocationMode);
            this.datecta.MaxLength = 256;
            CommandHolder.Apply(this.datecta, "<Word>", CommandHolder.Name);
            this.datecta.RelatedLabel = null;
            this.datecta.ReserveWord = "";
            this.datecta.SaveInField = "<Title>";
            TemplateEngine.SetSize(this.datecta, new System.Drawing.Size(144, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.datecta, 3, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.datecta, "<InsertedField>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.datecta, 93, GammaFourStateHolder.TextEditorWidth);
            this.datecta.Value = 1;
            this.datecta.ValueEquation = "";
            this.datecta.Word = "<Title>";
            this.SrhCurrency.ClearOnNew = true;
            this.SrhCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCurrency.DefaultValue = "";
            CommandHolder.Apply(this.SrhCurrency, "<Main>", CommandHolder.Id);
            this.SrhCurrency.IsNeeded = false;
            this.SrhCurrency.IsUnique = false;
            CommandHolder.Apply(this.SrhCurrency, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhCurrency, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.SrhCurrency, new System.Drawing.Point(250, 37), TauThreeStateHolder.LocationMode);
            this.SrhCurrency.MaxLength = 256;
            CommandHolder.Apply(this.SrhCurrency, "<Word>", CommandHolder.Name);
            this.SrhCurrency.RelatedLabel = null;
            this.SrhCurrency.SaveInField = "<InsertedField>";
            this.SrhCurrency.SearchAutoType = ICardType.Currency;
            this.SrhCurrency.SearchCondition = "";
            TemplateEngine.SetSize(this.SrhCurrency, new System.Drawing.Size(176, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.SrhCurrency, 2, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.SrhCurrency, "<Word>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.SrhCurrency, 123, GammaFourStateHolder.TextEditorWidth);
            this.SrhCurrency.Value = "";
            this.SrhCurrency.ValueEquation = "";
            this.SrhCurrency.Word = "<Title>";
            this.DateOrder.AllowNullValues = false;
            this.DateOrder.DateFormat = DateFormats.MinusShort;
            this.DateOrder.DateType = IDateType.Miladi;
            this.DateOrder.DateValue = 44086;
            this.DateOrder.DefaultValue = new System.DateTime(0L);
            ProductFields.Apply(this.DateOrder, false, ProductFields.Enabled);
            CommandHolder.Apply(this.DateOrder, "<Main>", CommandHolder.Id);
            CommandHolder.Apply(this.DateOrder, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.DateOrder, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.DateOrder, new System.Drawing.Point(469, 67), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(this.DateOrder, new System.Drawing.Size(50, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(this.DateOrder, "<Word>", CommandHolder.Name);
            this.DateOrder.OnlyDate = false;
            this.DateOrder.SaveInField = "<Double>";
            TemplateEngine.SetSize(this.DateOrder, new System.Drawing.Size(150, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.DateOrder, 61, GammaFourStateHolder.TabIndex);
            MenuItems.SetFlag(this.DateOrder, false, MenuItems.TabStop);
            CommandHolder.Apply(this.DateOrder, "<Type>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.DateOrder, 93, GammaFourStateHolder.TextEditorWidth);
            this.DateOrder.Value = new System.DateTime(2020, 9, 14, 0, 0, 0, 0);
            this.DateOrder.ValueEquation = "";
            this.DateOrder.Word = "<Title>";
            this.date_con.AllowNullValues = false;
            this.date_con.DateFormat = DateFormats.MinusShort;
            this.date_con.DateType = IDateType.Miladi;
            this.date_con.DateValue = 44086;
            this.date_con.DefaultValue = new System.DateTime(0L);
            CommandHolder.Apply(this.date_con, "<Main>", CommandHolder.Id);
            CommandHolder.Apply(this.date_con, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.date_con, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.date_con, new System.Drawing.Point(9, 37), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(this.date_con, new System.Drawing.Size(50, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(this.date_con, "<Word>", CommandHolder.Name);
            this.date_con.OnlyDate = false;
            this.date_con.SaveInField = "<Integer>";
            TemplateEngine.SetSize(this.date_con, new System.Drawing.Size(234, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.date_con, 1, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.date_con, "<Type>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.date_con, 228, GammaFourStateHolder.TextEditorWidth);
            this.date_con.Value = new System.DateTime(2020, 9, 14, 0, 0, 0, 0);
            this.date_con.ValueEquation = "";
            this.date_con.Word = "<Title>";
            this.numbCrat.AllowNegative = true;
            this.numbCrat.AllowPart = true;
            this.numbCrat.AutoNumber = true;
            this.numbCrat.CharsList = "";
            this.numbCrat.ClearOnNew = true;
            this.numbCrat.DefaultValue = 0;
            this.numbCrat.FormatCostom = "<NFormat></NFormat>";
            this.numbCrat.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.numbCrat, "<Double>", CommandHolder.Id);
            this.numbCrat.IsNeeded = true;
            this.numbCrat.IsUnique = true;
            CommandHolder.Apply(this.numbCrat, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.numbCrat, "<BeforeTitle>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.numbCrat, new System.Drawing.Point(10, 6), TauThreeStateHolder.LocationMode);
            this.numbCrat.MaxLength = 256;
            CommandHolder.Apply(this.numbCrat, "<Word>", CommandHolder.Name);
            this.numbCrat.RelatedLabel = null;
            this.numbCrat.ReserveWord = "";
            this.numbCrat.SaveInField = "<Integer>";
            TemplateEngine.SetSize(this.numbCrat, new System.Drawing.Size(234, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.numbCrat, 0, GammaFourStateHolder.TabIndex);
            MenuItems.SetFlag(this.numbCrat, false, MenuItems.TabStop);
            CommandHolder.Apply(this.numbCrat, "<Type>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.numbCrat, 129, GammaFourStateHolder.TextEditorWidth);
            this.numbCrat.Value = 1;
            this.numbCrat.ValueEquation = "";
            this.numbCrat.Word = "<BeforeTitle>";
            SlotHolderAC.AddControl(AddAgentAccountLoc, ColorResolver.LookupSetting(ColorResolver.AnchorValue), SlotHolderAC.BackColorProperty);
            TransformHolder.AddChild(this.AddAgentAccountLoc.Controls, this.NmbValueLoc, TransformHolder.Add2);
            TransformHolder.AddChild(this.AddAgentAccountLoc.Controls, this.NmbValue, TransformHolder.Add2);
            TransformHolder.AddChild(this.AddAgentAccountLoc.Controls, this.SrhCostCenter, TransformHolder.Add2);
            TransformHolder.AddChild(this.AddAgentAccountLoc.Controls, this.SrhAccount, TransformHolder.Add2);
            this.AddAgentAccountLoc.DataChanged = false;
            this.AddAgentAccountLoc.DataGuideField = "<Integer>";
            this.AddAgentAccountLoc.DataMainGuideField = "column_470";
            this.AddAgentAccountLoc.InShowData = false;
            TauThreeStateHolder.SetLocation(AddAgentAccountLoc, new System.Drawing.Point(9, 124), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(this.AddAgentAccountLoc, "ding", CommandHolder.Name);
            this.AddAgentAccountLoc.RelatedControl = null;
            this.AddAgentAccountLoc.ReplasmentLabel = "";
            this.AddAgentAccountLoc.SaveInTable = "";
            TemplateEngine.SetSize(AddAgentAccountLoc, new System.Drawing.Size(611, 114), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.AddAgentAccountLoc, 5, GammaFourStateHolder.TabIndex);
            MenuItems.SetFlag(AddAgentAccountLoc, false, MenuItems.TabStop);
            this.AddAgentAccountLoc.Word = "";
            this.NmbValueLoc.AllowNegative = true;
            this.NmbValueLoc.AllowPart = true;
            this.NmbValueLoc.AutoNumber = false;
            this.NmbValueLoc.CharsList = "";
            this.NmbValueLoc.ClearOnNew = true;
            this.NmbValueLoc.DefaultValue = 0;
            this.NmbValueLoc.FormatCostom = "<NFormat></NFormat>";
            this.NmbValueLoc.FormatType = IFormatetype.Ammount;
            CommandHolder.Apply(this.NmbValueLoc, "<Number>", CommandHolder.Id);
            this.NmbValueLoc.IsNeeded = false;
            this.NmbValueLoc.IsUnique = false;
            CommandHolder.Apply(this.NmbValueLoc, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.NmbValueLoc, "<Double>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.NmbValueLoc, new System.Drawing.Point(319, 48), TauThreeStateHolder.LocationMode);
            this.NmbValueLoc.MaxLength = 256;
            CommandHolder.Apply(this.NmbValueLoc, "<Word>", CommandHolder.Name);
            this.NmbValueLoc.RelatedLabel = null;
            this.NmbValueLoc.ReserveWord = "";
            this.NmbValueLoc.SaveInField = "";
            TemplateEngine.SetSize(this.NmbValueLoc, new System.Drawing.Size(275, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.NmbValueLoc, 3, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(this.NmbValueLoc, 206, GammaFourStateHolder.TextEditorWidth);
            this.NmbValueLoc.Value = 0;
            this.NmbValueLoc.ValueEquation = "";
            this.NmbValueLoc.Word = "<Double>";
            this.NmbValue.AllowNegative = true;
            this.NmbValue.AllowPart = true;
            this.NmbValue.AutoNumber = false;
            this.NmbValue.CharsList = "";
            this.NmbValue.ClearOnNew = true;
            this.NmbValue.DefaultValue = 0;
            this.NmbValue.FormatCostom = "<NFormat></NFormat>";
            this.NmbValue.FormatType = IFormatetype.Ammount;
            CommandHolder.Apply(this.NmbValue, "<Main>", CommandHolder.Id);
            this.NmbValue.IsNeeded = false;
            this.NmbValue.IsUnique = false;
            CommandHolder.Apply(this.NmbValue, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.NmbValue, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.NmbValue, new System.Drawing.Point(10, 48), TauThreeStateHolder.LocationMode);
            this.NmbValue.MaxLength = 256;
            CommandHolder.Apply(this.NmbValue, "<Word>", CommandHolder.Name);
            this.NmbValue.RelatedLabel = null;
            this.NmbValue.ReserveWord = "";
            this.NmbValue.SaveInField = "";
            TemplateEngine.SetSize(this.NmbValue, new System.Drawing.Size(300, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.NmbValue, 1, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(this.NmbValue, 231, GammaFourStateHolder.TextEditorWidth);
            this.NmbValue.Value = 0;
            this.NmbValue.ValueEquation = "";
            this.NmbValue.Word = "<Title>";
            this.SrhCostCenter.ClearOnNew = true;
            this.SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCostCenter.DefaultValue = "";
            CommandHolder.Apply(this.SrhCostCenter, "<Main>", CommandHolder.Id);
            this.SrhCostCenter.IsNeeded = false;
            this.SrhCostCenter.IsUnique = false;
            CommandHolder.Apply(this.SrhCostCenter, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhCostCenter, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.SrhCostCenter, new System.Drawing.Point(10, 19), TauThreeStateHolder.LocationMode);
            this.SrhCostCenter.MaxLength = 256;
            CommandHolder.Apply(this.SrhCostCenter, "<Word>", CommandHolder.Name);
            this.SrhCostCenter.RelatedLabel = null;
            this.SrhCostCenter.SaveInField = "<Word>";
            this.SrhCostCenter.SearchAutoType = ICardType.CostCenters;
            this.SrhCostCenter.SearchCondition = "";
            TemplateEngine.SetSize(this.SrhCostCenter, new System.Drawing.Size(362, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.SrhCostCenter, 0, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.SrhCostCenter, "<Word>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.SrhCostCenter, 281, GammaFourStateHolder.TextEditorWidth);
            this.SrhCostCenter.Value = "";
            this.SrhCostCenter.ValueEquation = "";
            this.SrhCostCenter.Word = "<Title>";
            this.SrhCostCenter.ValueChanged += new System.EventHandler(this.SetCostCenter);
            this.SrhAccount.ClearOnNew = true;
            this.SrhAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhAccount.DefaultValue = "";
            CommandHolder.Apply(this.SrhAccount, "<Main>", CommandHolder.Id);
            this.SrhAccount.IsNeeded = true;
            this.SrhAccount.IsUnique = false;
            CommandHolder.Apply(this.SrhAccount, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhAccount, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.SrhAccount, new System.Drawing.Point(10, 79), TauThreeStateHolder.LocationMode);
            this.SrhAccount.MaxLength = 256;
            CommandHolder.Apply(this.SrhAccount, "<Word>", CommandHolder.Name);
            this.SrhAccount.RelatedLabel = null;
            this.SrhAccount.SaveInField = "<InsertedTable>INF_Acount_CardNumber";
            this.SrhAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SrhAccount.SearchCondition = "";
            TemplateEngine.SetSize(this.SrhAccount, new System.Drawing.Size(362, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.SrhAccount, 2, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.SrhAccount, "<Word>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.SrhAccount, 257, GammaFourStateHolder.TextEditorWidth);
            this.SrhAccount.Value = "";
            this.SrhAccount.ValueEquation = "";
            this.SrhAccount.Word = "<Title>";
            this.SrhCardTxt.ClearOnNew = true;
            this.SrhCardTxt.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCardTxt.DefaultValue = "";
            CommandHolder.Apply(this.SrhCardTxt, "<Main>", CommandHolder.Id);
            this.SrhCardTxt.IsNeeded = false;
            this.SrhCardTxt.IsUnique = false;
            CommandHolder.Apply(this.SrhCardTxt, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhCardTxt, "<Double>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.SrhCardTxt, new System.Drawing.Point(9, 67), TauThreeStateHolder.LocationMode);
            this.SrhCardTxt.MaxLength = 256;
            CommandHolder.Apply(this.SrhCardTxt, "<Word>", CommandHolder.Name);
            this.SrhCardTxt.RelatedLabel = null;
            this.SrhCardTxt.SaveInField = "<Word>";
            this.SrhCardTxt.SearchAutoType = ICardType.AgentsCards;
            this.SrhCardTxt.SearchCondition = "";
            TemplateEngine.SetSize(this.SrhCardTxt, new System.Drawing.Size(378, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.SrhCardTxt, 4, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.SrhCardTxt, "<Word>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.SrhCardTxt, 273, GammaFourStateHolder.TextEditorWidth);
            this.SrhCardTxt.Value = "";
            this.SrhCardTxt.ValueEquation = "";
            this.SrhCardTxt.Word = "<Double>";
            this.SrhCardTxt.ValueChanged += new System.EventHandler(this.SrhCardTxt_ValueChanged);
            this.SrhCostCenterTxt.ClearOnNew = true;
            this.SrhCostCenterTxt.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCostCenterTxt.DefaultValue = "";
            CommandHolder.Apply(this.SrhCostCenterTxt, "<Main>", CommandHolder.Id);
            this.SrhCostCenterTxt.IsNeeded = false;
            this.SrhCostCenterTxt.IsUnique = false;
            CommandHolder.Apply(this.SrhCostCenterTxt, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhCostCenterTxt, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.SrhCostCenterTxt, new System.Drawing.Point(7, 310), TauThreeStateHolder.LocationMode);
            this.SrhCostCenterTxt.MaxLength = 256;
            CommandHolder.Apply(this.SrhCostCenterTxt, "<Word>", CommandHolder.Name);
            this.SrhCostCenterTxt.RelatedLabel = null;
            this.SrhCostCenterTxt.SaveInField = "<Word>";
            this.SrhCostCenterTxt.SearchAutoType = ICardType.CostCenters;
            this.SrhCostCenterTxt.SearchCondition = "";
            TemplateEngine.SetSize(this.SrhCostCenterTxt, new System.Drawing.Size(378, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.SrhCostCenterTxt, 8, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.SrhCostCenterTxt, "<Word>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.SrhCostCenterTxt, 309, GammaFourStateHolder.TextEditorWidth);
            this.SrhCostCenterTxt.Value = "";
            this.SrhCostCenterTxt.ValueEquation = "";
            this.SrhCostCenterTxt.Word = "<Title>";
            this.SrhCostCenterTxt.ValueChanged += new System.EventHandler(this.SrhCostCenterTxt_ValueChanged);
            this.SrhCource.ClearOnNew = true;
            this.SrhCource.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCource.DefaultValue = "";
            CommandHolder.Apply(this.SrhCource, "<Main>", CommandHolder.Id);
            this.SrhCource.IsNeeded = true;
            this.SrhCource.IsUnique = false;
            CommandHolder.Apply(this.SrhCource, "", CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhCource, "<Title>", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(this.SrhCource, new System.Drawing.Point(9, 100), TauThreeStateHolder.LocationMode);
            this.SrhCource.MaxLength = 256;
            CommandHolder.Apply(this.SrhCource, "<Word>", CommandHolder.Name);
            this.SrhCource.RelatedLabel = null;
            this.SrhCource.SaveInField = "<Word>";
            this.SrhCource.SearchAutoType = ICardType.ArchiveCostCards;
            this.SrhCource.SearchCondition = "CostCenterCardNumber=<None>SrhCostCenter.Value";
            TemplateEngine.SetSize(this.SrhCource, new System.Drawing.Size(378, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(this.SrhCource, 7, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(this.SrhCource, "<Word>", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.SrhCource, 273, GammaFourStateHolder.TextEditorWidth);
            this.SrhCource.Value = "";
            this.SrhCource.ValueEquation = "";
            this.SrhCource.Word = "<Title>";
            this.AllowPrinting = true;
            StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6F, 13F), StateHolder41.AutoScaleDimensionsProperty);
            TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleModeProperty);
            this.CardCurrency = this.SrhCurrency;
            this.CardDateControl = this.DateOrder;
            this.CardRate = this.datecta;
            TemplateEngine.SetSize(this, new System.Drawing.Size(635, 402), TemplateEngine.ClientSizeMode);
            TransformHolder.AddChild(this.Controls, this.SrhCostCenterTxt, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.TgbPosted, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.btnAdd, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.BtnStudents, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.SrhCource, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.TBImage, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.DateOrder, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.datecta, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.CmbSecurity, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.SrhCurrency, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.TxtDescription, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.SrhCardTxt, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.SrhAgentAccount, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.date_con, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.numbCrat, TransformHolder.Add2);
            TransformHolder.AddChild(this.Controls, this.AddAgentAccountLoc, TransformHolder.Add2);
            this.DataDateControl = this.date_con;
            CommandHolder.Apply(this, "<Word>", CommandHolder.ResourceTextProperty);
            this.PostedField = "<Integer>";
            this.SaveInTable = "<InsertedTable>";
            CommandHolder.Apply(this, "<Picture>", CommandHolder.TextProperty);
            this.Word = "<Picture>";
            this.FormWillBeLoad += new System.EventHandler(this.FrmCourseRecipt_FormWillBeLoad);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.FrmCourseRecipt_BeforeDataSave);
            this.DataUpdateSuccessfully += new System.EventHandler(this.FrmCourseRecipt_DataUpdateSuccessfully);
            this.FormLoaded += new System.EventHandler(this.FrmCourseRecipt_FormLoaded);
            this.DataRecordLoaded += new System.EventHandler(this.FrmCourseRecipt_DataRecordLoaded);
            this.DataInsertedSuccessfully += new System.EventHandler(this.FrmCourseRecipt_DataInsertedSuccessfully);
            ProductReview.AddOrdered(this.Controls, BtnClose, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnPrint, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnDelete, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnUpdate, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnNew, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnInsert, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, AddAgentAccountLoc, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, numbCrat, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, date_con, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhAgentAccount, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhCardTxt, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, TxtDescription, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhCurrency, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, CmbSecurity, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, datecta, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, DateOrder, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, TBImage, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhCource, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnStudents, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, btnAdd, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, TgbPosted, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhCostCenterTxt, 0, ProductReview.SetChildIndex);
            LayoutActions.Apply(this.Errp, LayoutActions.EndInit);
            LayoutActions.Apply(this.TBImage, LayoutActions.EndInit);
            SlotHolderV.Apply(this.AddAgentAccountLoc, false, SlotHolderV.ResumeLayout);
            ControlInitializer.Apply(this.AddAgentAccountLoc, ControlInitializer.PerformLayout);
            SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
            LayoutActions.Apply(this, LayoutActions.PerformLayout);
        }
    }
}
