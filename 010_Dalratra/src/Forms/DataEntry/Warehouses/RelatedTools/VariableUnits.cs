/*
 * Data-entry dialog for BAS_UNIT rows belonging to one model, with each control naming its column
 * through SaveInField and the rest of the entry behaviour inherited from FormDataEntryDalratra.
 * ShowMe must run first, because it stores ModelID in KeysToSave and the FormLoaded handler reads
 * it back. On load, the alternative-unit combo is filled from the model's base unit row, and the
 * name box gets autocomplete suggestions.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class VariableUnits : FormDataEntryDalratra
    {
        #region Private Declaration
        private System.ComponentModel.IContainer components = null;
        private XtrDataNumber ContTo;
        private XtrDataText NameUnit;
        private XtrDataCombo AlterNative;
        private XtrDataText CodeUnitAlter;
        private XtrDataText CodeUnit;
        private XtrDataNumber CoefUnit;
        private XtrDataText Extra;
        private XtrDataNumber LengthUnit;
        private XtrDataNumber HeightySize;
        private XtrDataNumber WidhthSize;
        private XtrDataNumber WeightSize;
        private XtrDataNumber HighLevel;
        private XtrDataNumber MiddleLevel;
        private XtrDataNumber ZimmerLevel;
        private XtrDataNumber NLevels;
        private ObdavoLabel LenghtLabel;
        private EnterCheckBoxData UnitSample;

        #endregion

        #region Public
        public VariableUnits()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns without showing anything when ImID has no text. Otherwise ImID becomes the saved
        /// ModelID key and feeds an extra rule, with single quotes doubled. The form then opens as
        /// a dialog using _OnKey as its guide.
        /// </summary>
        public void ShowMe(string ImID, string _OnKey)
        {
            if (Functions.NoText(ImID)) return;
            KeysToSave["ModelID"] = ImID;
            AddExtraBlockRuleRama("ProductCategoryID<>6", "ModelID=" + ImID.Replace("'", "''") + " and ModelID <> 0");
            CurrentGuide = _OnKey;
            ShowMeAsDialog();
        }
        #endregion

        #region Form_Load
        private void Form2QueryX_FormLoaded(object c, EventArgs e)
        {
            AlterNative.FillOnLoad = false;

            // Only the first row is read, which is the model's non-alternative unit with the
            // lowest Code. Item 1 always shows Term, while items 2 and 3 are added only when
            // TotalRepeat or UnitB is above zero. For example, TotalRepeat 0 and UnitB 5 gives
            // items 1 and 3. With no row, the combo stays empty.
            var R = Functions.GetTBReader("Select UnitID,UnitB,UnitC,UnitF,UnitG,TotalRepeat,Term From BAS_UNIT where IsAlterNative=0 and ModelID=" + ("" + KeysToSave["ModelID"]).Replace("'", "''") + " Order By Code",
                DataAccessingType.Immediate);
            if (R.Read())
            {
                AlterNative.AddItem(1, Functions.IsNull(R["Term"], ProgramLanguage.Term("ItSel")).ToString(), null);
                if (R.GetDouble("TotalRepeat") > 0)
                    AlterNative.AddItem(2, Functions.IsNull(R["TotalRepeat"], ProgramLanguage.Term("ItSel")).ToString(), null);
                if (R.GetDouble("UnitB") > 0)
                    AlterNative.AddItem(3, Functions.IsNull(R["UnitB"], ProgramLanguage.Term("ItSel")).ToString(), null);
                AlterNative.SelectedIndex = 0;
            }
            // Suggestions are every distinct non-empty Extra in PAR_MODEL across all models, not
            // just this one.
            R = Functions.GetTBReader("SELECT Distinct Extra FROM PAR_MODEL WHERE ModelID<>0 AND Extra IS NOT NULL and Extra <> '' Order By Extra", DataAccessingType.Immediate);
            NameUnit.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            while (R.Read()) NameUnit.AutoCompleteCustomSource.Add(R.GetString(0));
            NameUnit.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        #endregion

        #region Automatic Form Actions

        protected override void Dispose(bool disposing) { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }
        //Initialize form action
        private void InitializeComponent()
        {
            this.ContTo = new XtrDataNumber();
            this.NameUnit = new XtrDataText();
            this.AlterNative = new XtrDataCombo();
            this.CodeUnitAlter = new XtrDataText();
            this.CodeUnit = new XtrDataText();
            this.CoefUnit = new XtrDataNumber();
            this.Extra = new XtrDataText();
            this.LengthUnit = new XtrDataNumber();
            this.HeightySize = new XtrDataNumber();
            this.WidhthSize = new XtrDataNumber();
            this.WeightSize = new XtrDataNumber();
            this.HighLevel = new XtrDataNumber();
            this.MiddleLevel = new XtrDataNumber();
            this.ZimmerLevel = new XtrDataNumber();
            this.NLevels = new XtrDataNumber();
            this.LenghtLabel = new ObdavoLabel();
            this.UnitSample = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.BtnClose.Location = new System.Drawing.Point(595, 294);
            this.BtnDelete.Location = new System.Drawing.Point(501, 294);
            this.BtnUpdate.Location = new System.Drawing.Point(407, 294);
            this.BtnNew.Location = new System.Drawing.Point(313, 294);
            this.BtnInsert.Location = new System.Drawing.Point(219, 294);
            this.BtnPrint.Location = new System.Drawing.Point(125, 294);
            //////////
            // ContTo
            //////////
            this.ContTo.ActivateAltAction = false;
            this.ContTo.AllowNegative = true;
            this.ContTo.AllowPart = true;
            this.ContTo.AutoNumber = true;
            this.ContTo.CharsList = "";
            this.ContTo.ClearOnNew = true;
            this.ContTo.DefaultValue = 0D;
            this.ContTo.FormatCostom = "V";
            this.ContTo.FormatType = IFormatetype.Quantity;
            this.ContTo.Id = "shad";
            this.ContTo.IsNeeded = true;
            this.ContTo.IsUnique = true;
            this.ContTo.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.ContTo.LabelWord = "TTID";
            this.ContTo.Location = new System.Drawing.Point(10, 10);
            this.ContTo.MaxLength = 256;
            this.ContTo.Name = "ContTo";
            this.ContTo.RelatedLabel = null;
            this.ContTo.ReserveWord = "";
            this.ContTo.SaveInField = "TTID";
            this.ContTo.Size = new System.Drawing.Size(234, 21);
            this.ContTo.TabIndex = 4;
            this.ContTo.TextEditorWidth = 165;
            this.ContTo.UseGroupStartNumber = false;
            this.ContTo.Value = 0D;
            this.ContTo.ValueEquation = "";
            this.ContTo.Word = "TTID";
            //////////
            // NameUnit
            //////////
            this.NameUnit.ActivateAltAction = false;
            this.NameUnit.CharsList = "";
            this.NameUnit.ClearOnNew = true;
            this.NameUnit.Id = "dboy";
            this.NameUnit.IsNeeded = true;
            this.NameUnit.IsUnique = false;
            this.NameUnit.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.NameUnit.LabelWord = "ModelName";
            this.NameUnit.Location = new System.Drawing.Point(10, 41);
            this.NameUnit.MaxLength = 256;
            this.NameUnit.Name = "NameUnit";
            this.NameUnit.RelatedLabel = null;
            this.NameUnit.ReserveWord = "";
            this.NameUnit.SaveInField = "ModelName";
            this.NameUnit.Size = new System.Drawing.Size(359, 21);
            this.NameUnit.TabIndex = 5;
            this.NameUnit.TextEditorWidth = 290;
            this.NameUnit.ValueEquation = "";
            this.NameUnit.Word = "ModelName";
            //////////
            // AlterNative
            //////////
            this.AlterNative.ClearOnNew = false;
            this.AlterNative.DataValue = null;
            this.AlterNative.DefaultValue = null;
            this.AlterNative.DisplayMemberIsTerm = false;
            this.AlterNative.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.AlterNative.EnableSearchButtons = false;
            this.AlterNative.FillOnLoad = false;
            this.AlterNative.FormToOpen = null;
            this.AlterNative.FormToOpenKey = "";
            this.AlterNative.FullSearch = false;
            this.AlterNative.Id = "";
            this.AlterNative.IsNeeded = true;
            this.AlterNative.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.AlterNative.LabelWord = "UnitAlterNativeID";
            this.AlterNative.Location = new System.Drawing.Point(10, 134);
            this.AlterNative.Name = "AlterNative";
            this.AlterNative.OrderField = "TermToShow";
            this.AlterNative.ReserveWord = "";
            this.AlterNative.SaveInField = "UnitAlterNativeID";
            this.AlterNative.SearchCondition = "";
            this.AlterNative.Size = new System.Drawing.Size(267, 21);
            this.AlterNative.SortColumns = false;
            this.AlterNative.SourceStatement = "";
            this.AlterNative.TabIndex = 6;
            this.AlterNative.TextEditorWidth = 185;
            this.AlterNative.ValueMemberType = XtrValueMemberType.Number;
            this.AlterNative.ValueType = XtrComboValueType.ValueMember;
            this.AlterNative.Word = "UnitAlterNativeID";
            //////////
            // CodeUnitAlter
            //////////
            this.CodeUnitAlter.ActivateAltAction = false;
            this.CodeUnitAlter.CharsList = "";
            this.CodeUnitAlter.ClearOnNew = true;
            this.CodeUnitAlter.Id = "CAC";
            this.CodeUnitAlter.IsNeeded = false;
            this.CodeUnitAlter.IsUnique = false;
            this.CodeUnitAlter.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.CodeUnitAlter.LabelWord = "CodUnitAlter";
            this.CodeUnitAlter.Location = new System.Drawing.Point(10, 72);
            this.CodeUnitAlter.MaxLength = 256;
            this.CodeUnitAlter.Name = "CodeUnitAlter";
            this.CodeUnitAlter.RelatedLabel = null;
            this.CodeUnitAlter.ReserveWord = "";
            this.CodeUnitAlter.SaveInField = "CodUnitAlter";
            this.CodeUnitAlter.Size = new System.Drawing.Size(359, 21);
            this.CodeUnitAlter.TabIndex = 5;
            this.CodeUnitAlter.TextEditorWidth = 290;
            this.CodeUnitAlter.ValueEquation = "";
            this.CodeUnitAlter.Word = "CodUnitAlter";
            //////////
            // CodeUnit
            //////////
            this.CodeUnit.ActivateAltAction = false;
            this.CodeUnit.CharsList = "";
            this.CodeUnit.ClearOnNew = true;
            this.CodeUnit.Id = "code";
            this.CodeUnit.IsNeeded = false;
            this.CodeUnit.IsUnique = false;
            this.CodeUnit.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.CodeUnit.LabelWord = "codeScan";
            this.CodeUnit.Location = new System.Drawing.Point(10, 103);
            this.CodeUnit.MaxLength = 256;
            this.CodeUnit.Name = "CodeUnit";
            this.CodeUnit.RelatedLabel = null;
            this.CodeUnit.ReserveWord = "";
            this.CodeUnit.SaveInField = "codeScan";
            this.CodeUnit.Size = new System.Drawing.Size(359, 21);
            this.CodeUnit.TabIndex = 5;
            this.CodeUnit.TextEditorWidth = 290;
            this.CodeUnit.ValueEquation = "";
            this.CodeUnit.Word = "codeScan";
            //////////
            // CoefUnit
            //////////
            this.CoefUnit.ActivateAltAction = false;
            this.CoefUnit.AllowNegative = true;
            this.CoefUnit.AllowPart = true;
            this.CoefUnit.AutoNumber = false;
            this.CoefUnit.CharsList = "";
            this.CoefUnit.ClearOnNew = true;
            this.CoefUnit.DefaultValue = 1D;
            this.CoefUnit.FormatCostom = "V";
            this.CoefUnit.FormatType = IFormatetype.Quantity;
            this.CoefUnit.Id = "AAC";
            this.CoefUnit.IsNeeded = true;
            this.CoefUnit.IsUnique = false;
            this.CoefUnit.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.CoefUnit.LabelWord = "CoefUnit";
            this.CoefUnit.Location = new System.Drawing.Point(10, 165);
            this.CoefUnit.MaxLength = 256;
            this.CoefUnit.Name = "CoefUnit";
            this.CoefUnit.RelatedLabel = null;
            this.CoefUnit.ReserveWord = "";
            this.CoefUnit.SaveInField = "CoefUnit";
            this.CoefUnit.Size = new System.Drawing.Size(267, 21);
            this.CoefUnit.TabIndex = 4;
            this.CoefUnit.TextEditorWidth = 198;
            this.CoefUnit.UseGroupStartNumber = false;
            this.CoefUnit.Value = 0D;
            this.CoefUnit.ValueEquation = "";
            this.CoefUnit.Word = "CoefUnit";
            //////////
            // Extra
            //////////
            this.Extra.ActivateAltAction = false;
            this.Extra.CharsList = "";
            this.Extra.ClearOnNew = true;
            this.Extra.Id = "highr";
            this.Extra.IsNeeded = false;
            this.Extra.IsUnique = false;
            this.Extra.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.Extra.LabelWord = "Extra";
            this.Extra.Location = new System.Drawing.Point(10, 227);
            this.Extra.MaxLength = 256;
            this.Extra.Multiline = true;
            this.Extra.Name = "Extra";
            this.Extra.RelatedLabel = null;
            this.Extra.ReserveWord = "";
            this.Extra.SaveInField = "Extra";
            this.Extra.Size = new System.Drawing.Size(422, 54);
            this.Extra.TabIndex = 5;
            this.Extra.TextEditorWidth = 353;
            this.Extra.ValueEquation = "";
            this.Extra.Word = "Extra";
            //////////
            // LengthUnit
            //////////
            this.LengthUnit.ActivateAltAction = false;
            this.LengthUnit.AllowNegative = true;
            this.LengthUnit.AllowPart = true;
            this.LengthUnit.AutoNumber = false;
            this.LengthUnit.CharsList = "";
            this.LengthUnit.ClearOnNew = true;
            this.LengthUnit.DefaultValue = 0D;
            this.LengthUnit.FormatCostom = "V";
            this.LengthUnit.FormatType = IFormatetype.Quantity;
            this.LengthUnit.Id = "alsk";
            this.LengthUnit.IsNeeded = false;
            this.LengthUnit.IsUnique = false;
            this.LengthUnit.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.LengthUnit.LabelWord = "LengthUnit";
            this.LengthUnit.Location = new System.Drawing.Point(10, 196);
            this.LengthUnit.MaxLength = 256;
            this.LengthUnit.Name = "LengthUnit";
            this.LengthUnit.RelatedLabel = null;
            this.LengthUnit.ReserveWord = "";
            this.LengthUnit.SaveInField = "LengthUnit";
            this.LengthUnit.Size = new System.Drawing.Size(267, 21);
            this.LengthUnit.TabIndex = 4;
            this.LengthUnit.TextEditorWidth = 198;
            this.LengthUnit.UseGroupStartNumber = false;
            this.LengthUnit.Value = 0D;
            this.LengthUnit.ValueEquation = "";
            this.LengthUnit.Word = "LengthUnit";
            //////////
            // HeightySize
            //////////
            this.HeightySize.ActivateAltAction = false;
            this.HeightySize.AllowNegative = true;
            this.HeightySize.AllowPart = true;
            this.HeightySize.AutoNumber = false;
            this.HeightySize.CharsList = "";
            this.HeightySize.ClearOnNew = true;
            this.HeightySize.DefaultValue = 0D;
            this.HeightySize.FormatCostom = "V";
            this.HeightySize.FormatType = IFormatetype.Quantity;
            this.HeightySize.Id = "sdds";
            this.HeightySize.IsNeeded = false;
            this.HeightySize.IsUnique = false;
            this.HeightySize.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.HeightySize.LabelWord = "HeightySize";
            this.HeightySize.Location = new System.Drawing.Point(455, 72);
            this.HeightySize.MaxLength = 256;
            this.HeightySize.Name = "HeightySize";
            this.HeightySize.RelatedLabel = null;
            this.HeightySize.ReserveWord = "";
            this.HeightySize.SaveInField = "HeightySize";
            this.HeightySize.Size = new System.Drawing.Size(230, 21);
            this.HeightySize.TabIndex = 7;
            this.HeightySize.TextEditorWidth = 161;
            this.HeightySize.UseGroupStartNumber = false;
            this.HeightySize.Value = 0D;
            this.HeightySize.ValueEquation = "";
            this.HeightySize.Word = "HeightySize";
            //////////
            // WidhthSize
            //////////
            this.WidhthSize.ActivateAltAction = false;
            this.WidhthSize.AllowNegative = true;
            this.WidhthSize.AllowPart = true;
            this.WidhthSize.AutoNumber = false;
            this.WidhthSize.CharsList = "";
            this.WidhthSize.ClearOnNew = true;
            this.WidhthSize.DefaultValue = 0D;
            this.WidhthSize.FormatCostom = "V";
            this.WidhthSize.FormatType = IFormatetype.Quantity;
            this.WidhthSize.Id = "EFED";
            this.WidhthSize.IsNeeded = false;
            this.WidhthSize.IsUnique = false;
            this.WidhthSize.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.WidhthSize.LabelWord = "WidhthSize";
            this.WidhthSize.Location = new System.Drawing.Point(455, 103);
            this.WidhthSize.MaxLength = 256;
            this.WidhthSize.Name = "WidhthSize";
            this.WidhthSize.RelatedLabel = null;
            this.WidhthSize.ReserveWord = "";
            this.WidhthSize.SaveInField = "WidhthSize";
            this.WidhthSize.Size = new System.Drawing.Size(230, 21);
            this.WidhthSize.TabIndex = 8;
            this.WidhthSize.TextEditorWidth = 161;
            this.WidhthSize.UseGroupStartNumber = false;
            this.WidhthSize.Value = 0D;
            this.WidhthSize.ValueEquation = "";
            this.WidhthSize.Word = "WidhthSize";
            //////////
            // WeightSize
            //////////
            this.WeightSize.ActivateAltAction = false;
            this.WeightSize.AllowNegative = true;
            this.WeightSize.AllowPart = true;
            this.WeightSize.AutoNumber = false;
            this.WeightSize.CharsList = "";
            this.WeightSize.ClearOnNew = true;
            this.WeightSize.DefaultValue = 0D;
            this.WeightSize.FormatCostom = "V";
            this.WeightSize.FormatType = IFormatetype.Quantity;
            this.WeightSize.Id = "ssff";
            this.WeightSize.IsNeeded = false;
            this.WeightSize.IsUnique = false;
            this.WeightSize.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.WeightSize.LabelWord = "WeightSize";
            this.WeightSize.Location = new System.Drawing.Point(455, 134);
            this.WeightSize.MaxLength = 256;
            this.WeightSize.Name = "WeightSize";
            this.WeightSize.RelatedLabel = null;
            this.WeightSize.ReserveWord = "";
            this.WeightSize.SaveInField = "WeightSize";
            this.WeightSize.Size = new System.Drawing.Size(230, 21);
            this.WeightSize.TabIndex = 9;
            this.WeightSize.TextEditorWidth = 155;
            this.WeightSize.UseGroupStartNumber = false;
            this.WeightSize.Value = 0D;
            this.WeightSize.ValueEquation = "";
            this.WeightSize.Word = "WeightSize";
            //////////
            // HighLevel
            //////////
            this.HighLevel.ActivateAltAction = false;
            this.HighLevel.AllowNegative = true;
            this.HighLevel.AllowPart = true;
            this.HighLevel.AutoNumber = false;
            this.HighLevel.CharsList = "";
            this.HighLevel.ClearOnNew = true;
            this.HighLevel.DefaultValue = 0D;
            this.HighLevel.FormatCostom = "V";
            this.HighLevel.FormatType = IFormatetype.Quantity;
            this.HighLevel.Id = "gghn";
            this.HighLevel.IsNeeded = false;
            this.HighLevel.IsUnique = false;
            this.HighLevel.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.HighLevel.LabelWord = "HighLevel";
            this.HighLevel.Location = new System.Drawing.Point(455, 165);
            this.HighLevel.MaxLength = 256;
            this.HighLevel.Name = "HighLevel";
            this.HighLevel.RelatedLabel = null;
            this.HighLevel.ReserveWord = "";
            this.HighLevel.SaveInField = "HighLevel";
            this.HighLevel.Size = new System.Drawing.Size(230, 21);
            this.HighLevel.TabIndex = 10;
            this.HighLevel.TextEditorWidth = 161;
            this.HighLevel.UseGroupStartNumber = false;
            this.HighLevel.Value = 0D;
            this.HighLevel.ValueEquation = "";
            this.HighLevel.Word = "HighLevel";
            //////////
            // MiddleLevel
            //////////
            this.MiddleLevel.ActivateAltAction = false;
            this.MiddleLevel.AllowNegative = true;
            this.MiddleLevel.AllowPart = true;
            this.MiddleLevel.AutoNumber = false;
            this.MiddleLevel.CharsList = "";
            this.MiddleLevel.ClearOnNew = true;
            this.MiddleLevel.DefaultValue = 0D;
            this.MiddleLevel.FormatCostom = "V";
            this.MiddleLevel.FormatType = IFormatetype.Quantity;
            this.MiddleLevel.Id = "ssas";
            this.MiddleLevel.IsNeeded = false;
            this.MiddleLevel.IsUnique = false;
            this.MiddleLevel.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.MiddleLevel.LabelWord = "MiddleLevel";
            this.MiddleLevel.Location = new System.Drawing.Point(455, 196);
            this.MiddleLevel.MaxLength = 256;
            this.MiddleLevel.Name = "MiddleLevel";
            this.MiddleLevel.RelatedLabel = null;
            this.MiddleLevel.ReserveWord = "";
            this.MiddleLevel.SaveInField = "MiddleLevel";
            this.MiddleLevel.Size = new System.Drawing.Size(230, 21);
            this.MiddleLevel.TabIndex = 11;
            this.MiddleLevel.TextEditorWidth = 161;
            this.MiddleLevel.UseGroupStartNumber = false;
            this.MiddleLevel.Value = 0D;
            this.MiddleLevel.ValueEquation = "";
            this.MiddleLevel.Word = "MiddleLevel";
            //////////
            // ZimmerLevel
            //////////
            this.ZimmerLevel.ActivateAltAction = false;
            this.ZimmerLevel.AllowNegative = true;
            this.ZimmerLevel.AllowPart = true;
            this.ZimmerLevel.AutoNumber = false;
            this.ZimmerLevel.CharsList = "";
            this.ZimmerLevel.ClearOnNew = true;
            this.ZimmerLevel.DefaultValue = 0D;
            this.ZimmerLevel.FormatCostom = "V";
            this.ZimmerLevel.FormatType = IFormatetype.Quantity;
            this.ZimmerLevel.Id = "iki";
            this.ZimmerLevel.IsNeeded = false;
            this.ZimmerLevel.IsUnique = false;
            this.ZimmerLevel.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.ZimmerLevel.LabelWord = "ZimmerLevel";
            this.ZimmerLevel.Location = new System.Drawing.Point(455, 227);
            this.ZimmerLevel.MaxLength = 256;
            this.ZimmerLevel.Name = "ZimmerLevel";
            this.ZimmerLevel.RelatedLabel = null;
            this.ZimmerLevel.ReserveWord = "";
            this.ZimmerLevel.SaveInField = "ZimmerLevel";
            this.ZimmerLevel.Size = new System.Drawing.Size(230, 21);
            this.ZimmerLevel.TabIndex = 12;
            this.ZimmerLevel.TextEditorWidth = 161;
            this.ZimmerLevel.UseGroupStartNumber = false;
            this.ZimmerLevel.Value = 0D;
            this.ZimmerLevel.ValueEquation = "";
            this.ZimmerLevel.Word = "ZimmerLevel";
            //////////
            // NLevels
            //////////
            this.NLevels.ActivateAltAction = false;
            this.NLevels.AllowNegative = true;
            this.NLevels.AllowPart = true;
            this.NLevels.AutoNumber = false;
            this.NLevels.CharsList = "";
            this.NLevels.ClearOnNew = true;
            this.NLevels.DefaultValue = 0D;
            this.NLevels.FormatCostom = "V";
            this.NLevels.FormatType = IFormatetype.Quantity;
            this.NLevels.Id = "wqjgg";
            this.NLevels.IsNeeded = false;
            this.NLevels.IsUnique = false;
            this.NLevels.Keyboard = KeyboardOptions.Numbers_AutoCodeSpecial;
            this.NLevels.LabelWord = "NLevels";
            this.NLevels.Location = new System.Drawing.Point(455, 260);
            this.NLevels.MaxLength = 256;
            this.NLevels.Name = "NLevels";
            this.NLevels.RelatedLabel = null;
            this.NLevels.ReserveWord = "";
            this.NLevels.SaveInField = "NLevels";
            this.NLevels.Size = new System.Drawing.Size(230, 21);
            this.NLevels.TabIndex = 13;
            this.NLevels.TextEditorWidth = 158;
            this.NLevels.UseGroupStartNumber = false;
            this.NLevels.Value = 0D;
            this.NLevels.ValueEquation = "";
            this.NLevels.Word = "NLevels";
            //////////
            // LenghtLabel
            //////////
            this.LenghtLabel.Id = "";
            this.LenghtLabel.Location = new System.Drawing.Point(455, 41);
            this.LenghtLabel.Name = "LenghtLabel";
            this.LenghtLabel.Size = new System.Drawing.Size(231, 21);
            this.LenghtLabel.TabIndex = 14;
            this.LenghtLabel.Text = "Dimensions";
            this.LenghtLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LenghtLabel.Word = "Dimensions";
            //////////
            // UnitSample
            //////////
            this.UnitSample.CommandKey = "";
            this.UnitSample.DefaultValue = false;
            this.UnitSample.Id = "19fbe";
            this.UnitSample.Location = new System.Drawing.Point(295, 165);
            this.UnitSample.Name = "UnitSample";
            this.UnitSample.SaveInField = "IsSample";
            this.UnitSample.Size = new System.Drawing.Size(137, 21);
            this.UnitSample.TabIndex = 44;
            this.UnitSample.Text = "ProductSample";
            this.UnitSample.Value = 0;
            this.UnitSample.Word = "ProductSample";
            //////////
            // VariableUnits
            //////////
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 334);
            this.Controls.Add(this.UnitSample);
            this.Controls.Add(this.LenghtLabel);
            this.Controls.Add(this.NLevels);
            this.Controls.Add(this.ZimmerLevel);
            this.Controls.Add(this.MiddleLevel);
            this.Controls.Add(this.HighLevel);
            this.Controls.Add(this.WeightSize);
            this.Controls.Add(this.WidhthSize);
            this.Controls.Add(this.HeightySize);
            this.Controls.Add(this.ContTo);
            this.Controls.Add(this.NameUnit);
            this.Controls.Add(this.CodeUnitAlter);
            this.Controls.Add(this.CodeUnit);
            this.Controls.Add(this.CoefUnit);
            this.Controls.Add(this.AlterNative);
            this.Controls.Add(this.Extra);
            this.Controls.Add(this.LengthUnit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "VariableUnits";
            this.SaveInTable = "BAS_UNIT";
            this.Text = "Register";
            this.Word = "Register";
            this.FormLoaded += new EventHandler(this.Form2QueryX_FormLoaded);
            this.Controls.SetChildIndex(this.LengthUnit, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.Extra, 0);
            this.Controls.SetChildIndex(this.AlterNative, 0);
            this.Controls.SetChildIndex(this.CoefUnit, 0);
            this.Controls.SetChildIndex(this.CodeUnit, 0);
            this.Controls.SetChildIndex(this.CodeUnitAlter, 0);
            this.Controls.SetChildIndex(this.NameUnit, 0);
            this.Controls.SetChildIndex(this.ContTo, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.HeightySize, 0);
            this.Controls.SetChildIndex(this.WidhthSize, 0);
            this.Controls.SetChildIndex(this.WeightSize, 0);
            this.Controls.SetChildIndex(this.HighLevel, 0);
            this.Controls.SetChildIndex(this.MiddleLevel, 0);
            this.Controls.SetChildIndex(this.ZimmerLevel, 0);
            this.Controls.SetChildIndex(this.NLevels, 0);
            this.Controls.SetChildIndex(this.LenghtLabel, 0);
            this.Controls.SetChildIndex(this.UnitSample, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
