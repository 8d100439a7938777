/*
 * A data-entry form, built on ManagmentForm, that places eleven search fields and two check boxes,
 * each bound to a stored field through SaveInField. The constructor loads the string table before
 * building the controls. On load, an empty currency field is filled with a default. Accept clears
 * DatabaseProperties. On close, when AssetsTools returns guide text, a statement is built from two
 * field values and that text and passed to Functions.ExcuteThis.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;

namespace Dalratra.Forms.DataEntry.Assets
{
    public class FrmAssetsManagment : ManagmentForm
    {
        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private IContainer components = null;

        private XtrSearchData FirstAccountNumFromXtrSearchData;
        private XtrSearchData FirstAccountNameFromXtrSearchData;
        private XtrSearchData TheFirstCCategorySearchData;
        private XtrSearchData TheSecondCCategorySearchData;
        private XtrSearchData TheThirdCCategorySearchData;
        private XtrSearchData TheFourthCCategorySearchData;
        private XtrSearchData TheFifthCCategorySearchData;
        private XtrSearchData EndDescriptionNameData;
        private XtrSearchData EndDecriptionFromXtrSearchData;
        private XtrSearchData EndAccountNameFromXtrSearchData;
        private EnterCheckBoxData IsCalcualteProfit;
        private XtrSearchData EndAccountNumberXtrSearchData;
        private EnterCheckBoxData IsFreezedAccount;

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.FirstAccountNumFromXtrSearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.FirstAccountNameFromXtrSearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TheFirstCCategorySearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TheSecondCCategorySearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TheThirdCCategorySearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TheFourthCCategorySearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TheFifthCCategorySearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.EndDescriptionNameData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.EndDecriptionFromXtrSearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.EndAccountNameFromXtrSearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.IsCalcualteProfit = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.EndAccountNumberXtrSearchData = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.IsFreezedAccount = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // BtAccept
            // 
            this.BtAccept.Location = new System.Drawing.Point(586, 189);
            this.BtAccept.Click += new System.EventHandler(this.OnAcceptClick);
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(470, 189);
            // 
            // FirstAccountNumFromXtrSearchData
            // 
            this.FirstAccountNumFromXtrSearchData.ClearOnNew = true;
            this.FirstAccountNumFromXtrSearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.FirstAccountNumFromXtrSearchData.DefaultValue = "";
            CommandHolder.Apply(this.FirstAccountNumFromXtrSearchData, "თავი", CommandHolder.Id);
            this.FirstAccountNumFromXtrSearchData.IsNeeded = false;
            this.FirstAccountNumFromXtrSearchData.IsUnique = false;
            CommandHolder.Apply(this.FirstAccountNumFromXtrSearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.FirstAccountNumFromXtrSearchData, "Kod", CommandHolder.LabelText);
            this.FirstAccountNumFromXtrSearchData.Location = new System.Drawing.Point(10, 9);
            this.FirstAccountNumFromXtrSearchData.MaxLength = 256;
            CommandHolder.Apply(this.FirstAccountNumFromXtrSearchData, "SkipVal", CommandHolder.Name);
            this.FirstAccountNumFromXtrSearchData.RelatedLabel = null;
            this.FirstAccountNumFromXtrSearchData.SaveInField = "Kod";
            this.FirstAccountNumFromXtrSearchData.SearchAutoType = ICardType.ItemsGroups;
            this.FirstAccountNumFromXtrSearchData.SearchCondition = "";
            this.FirstAccountNumFromXtrSearchData.Size = new System.Drawing.Size(293, 21);
            this.FirstAccountNumFromXtrSearchData.TabIndex = 9;
            CommandHolder.Apply(this.FirstAccountNumFromXtrSearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.FirstAccountNumFromXtrSearchData, 218, GammaFourStateHolder.TextEditorWidth);
            this.FirstAccountNumFromXtrSearchData.Value = "";
            this.FirstAccountNumFromXtrSearchData.ValueEquation = "";
            this.FirstAccountNumFromXtrSearchData.Word = "Kod";
            // 
            // FirstAccountNameFromXtrSearchData
            // 
            this.FirstAccountNameFromXtrSearchData.ClearOnNew = true;
            this.FirstAccountNameFromXtrSearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.FirstAccountNameFromXtrSearchData.DefaultValue = "";
            CommandHolder.Apply(this.FirstAccountNameFromXtrSearchData, "თავი", CommandHolder.Id);
            this.FirstAccountNameFromXtrSearchData.IsNeeded = false;
            this.FirstAccountNameFromXtrSearchData.IsUnique = false;
            CommandHolder.Apply(this.FirstAccountNameFromXtrSearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.FirstAccountNameFromXtrSearchData, "Kod", CommandHolder.LabelText);
            this.FirstAccountNameFromXtrSearchData.Location = new System.Drawing.Point(10, 39);
            this.FirstAccountNameFromXtrSearchData.MaxLength = 256;
            CommandHolder.Apply(this.FirstAccountNameFromXtrSearchData, "SkipVal", CommandHolder.Name);
            this.FirstAccountNameFromXtrSearchData.RelatedLabel = null;
            this.FirstAccountNameFromXtrSearchData.SaveInField = "Kod";
            this.FirstAccountNameFromXtrSearchData.SearchAutoType = ICardType.MainAccounts;
            this.FirstAccountNameFromXtrSearchData.SearchCondition = "";
            this.FirstAccountNameFromXtrSearchData.Size = new System.Drawing.Size(293, 21);
            this.FirstAccountNameFromXtrSearchData.TabIndex = 9;
            CommandHolder.Apply(this.FirstAccountNameFromXtrSearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.FirstAccountNameFromXtrSearchData, 184, GammaFourStateHolder.TextEditorWidth);
            this.FirstAccountNameFromXtrSearchData.Value = "";
            this.FirstAccountNameFromXtrSearchData.ValueEquation = "";
            this.FirstAccountNameFromXtrSearchData.Word = "Kod";
            // 
            // TheFirstCCategorySearchData
            // 
            this.TheFirstCCategorySearchData.ClearOnNew = true;
            this.TheFirstCCategorySearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.TheFirstCCategorySearchData.DefaultValue = "";
            CommandHolder.Apply(this.TheFirstCCategorySearchData, "თავი", CommandHolder.Id);
            this.TheFirstCCategorySearchData.IsNeeded = false;
            this.TheFirstCCategorySearchData.IsUnique = false;
            CommandHolder.Apply(this.TheFirstCCategorySearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.TheFirstCCategorySearchData, "PirvelniNomeri", CommandHolder.LabelText);
            this.TheFirstCCategorySearchData.Location = new System.Drawing.Point(10, 69);
            this.TheFirstCCategorySearchData.MaxLength = 256;
            CommandHolder.Apply(this.TheFirstCCategorySearchData, "SkipVal", CommandHolder.Name);
            this.TheFirstCCategorySearchData.RelatedLabel = null;
            this.TheFirstCCategorySearchData.SaveInField = "PirvelniNomeri";
            this.TheFirstCCategorySearchData.SearchAutoType = ICardType.CategoriesTypes;
            this.TheFirstCCategorySearchData.SearchCondition = "";
            this.TheFirstCCategorySearchData.Size = new System.Drawing.Size(293, 21);
            this.TheFirstCCategorySearchData.TabIndex = 9;
            CommandHolder.Apply(this.TheFirstCCategorySearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.TheFirstCCategorySearchData, 204, GammaFourStateHolder.TextEditorWidth);
            this.TheFirstCCategorySearchData.Value = "";
            this.TheFirstCCategorySearchData.ValueEquation = "";
            this.TheFirstCCategorySearchData.Word = "PirvelniNomeri";
            // 
            // TheSecondCCategorySearchData
            // 
            this.TheSecondCCategorySearchData.ClearOnNew = true;
            this.TheSecondCCategorySearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.TheSecondCCategorySearchData.DefaultValue = "";
            CommandHolder.Apply(this.TheSecondCCategorySearchData, "თავი", CommandHolder.Id);
            this.TheSecondCCategorySearchData.IsNeeded = false;
            this.TheSecondCCategorySearchData.IsUnique = false;
            CommandHolder.Apply(this.TheSecondCCategorySearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.TheSecondCCategorySearchData, "DamatebithiHarklebisTipi", CommandHolder.LabelText);
            this.TheSecondCCategorySearchData.Location = new System.Drawing.Point(10, 99);
            this.TheSecondCCategorySearchData.MaxLength = 256;
            CommandHolder.Apply(this.TheSecondCCategorySearchData, "SkipVal", CommandHolder.Name);
            this.TheSecondCCategorySearchData.RelatedLabel = null;
            this.TheSecondCCategorySearchData.SaveInField = "DamatebithiHarklebisTipi";
            this.TheSecondCCategorySearchData.SearchAutoType = ICardType.CategoriesTypes;
            this.TheSecondCCategorySearchData.SearchCondition = "";
            this.TheSecondCCategorySearchData.Size = new System.Drawing.Size(293, 21);
            this.TheSecondCCategorySearchData.TabIndex = 11;
            CommandHolder.Apply(this.TheSecondCCategorySearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.TheSecondCCategorySearchData, 204, GammaFourStateHolder.TextEditorWidth);
            this.TheSecondCCategorySearchData.Value = "";
            this.TheSecondCCategorySearchData.ValueEquation = "";
            this.TheSecondCCategorySearchData.Word = "DamatebithiHarklebisTipi";
            // 
            // TheThirdCCategorySearchData
            // 
            this.TheThirdCCategorySearchData.ClearOnNew = true;
            this.TheThirdCCategorySearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.TheThirdCCategorySearchData.DefaultValue = "";
            CommandHolder.Apply(this.TheThirdCCategorySearchData, "თავი", CommandHolder.Id);
            this.TheThirdCCategorySearchData.IsNeeded = false;
            this.TheThirdCCategorySearchData.IsUnique = false;
            CommandHolder.Apply(this.TheThirdCCategorySearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.TheThirdCCategorySearchData, "OriJgufisgamoKodi", CommandHolder.LabelText);
            this.TheThirdCCategorySearchData.Location = new System.Drawing.Point(10, 129);
            this.TheThirdCCategorySearchData.MaxLength = 256;
            CommandHolder.Apply(this.TheThirdCCategorySearchData, "SkipVal", CommandHolder.Name);
            this.TheThirdCCategorySearchData.RelatedLabel = null;
            this.TheThirdCCategorySearchData.SaveInField = "OriJgufisgamoKodi";
            this.TheThirdCCategorySearchData.SearchAutoType = ICardType.CategoriesTypes;
            this.TheThirdCCategorySearchData.SearchCondition = "";
            this.TheThirdCCategorySearchData.Size = new System.Drawing.Size(293, 21);
            this.TheThirdCCategorySearchData.TabIndex = 13;
            CommandHolder.Apply(this.TheThirdCCategorySearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.TheThirdCCategorySearchData, 204, GammaFourStateHolder.TextEditorWidth);
            this.TheThirdCCategorySearchData.Value = "";
            this.TheThirdCCategorySearchData.ValueEquation = "";
            this.TheThirdCCategorySearchData.Word = "OriJgufisgamoKodi";
            // 
            // TheFourthCCategorySearchData
            // 
            this.TheFourthCCategorySearchData.ClearOnNew = true;
            this.TheFourthCCategorySearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.TheFourthCCategorySearchData.DefaultValue = "";
            CommandHolder.Apply(this.TheFourthCCategorySearchData, "თავი", CommandHolder.Id);
            this.TheFourthCCategorySearchData.IsNeeded = false;
            this.TheFourthCCategorySearchData.IsUnique = false;
            CommandHolder.Apply(this.TheFourthCCategorySearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.TheFourthCCategorySearchData, "SabaJoKategoriuliKodi", CommandHolder.LabelText);
            this.TheFourthCCategorySearchData.Location = new System.Drawing.Point(10, 159);
            this.TheFourthCCategorySearchData.MaxLength = 256;
            CommandHolder.Apply(this.TheFourthCCategorySearchData, "SkipVal", CommandHolder.Name);
            this.TheFourthCCategorySearchData.RelatedLabel = null;
            this.TheFourthCCategorySearchData.SaveInField = "SabaJoKategoriuliKodi";
            this.TheFourthCCategorySearchData.SearchAutoType = ICardType.CategoriesTypes;
            this.TheFourthCCategorySearchData.SearchCondition = "";
            this.TheFourthCCategorySearchData.Size = new System.Drawing.Size(293, 21);
            this.TheFourthCCategorySearchData.TabIndex = 15;
            CommandHolder.Apply(this.TheFourthCCategorySearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.TheFourthCCategorySearchData, 204, GammaFourStateHolder.TextEditorWidth);
            this.TheFourthCCategorySearchData.Value = "";
            this.TheFourthCCategorySearchData.ValueEquation = "";
            this.TheFourthCCategorySearchData.Word = "SabaJoKategoriuliKodi";
            // 
            // TheFifthCCategorySearchData
            // 
            this.TheFifthCCategorySearchData.ClearOnNew = true;
            this.TheFifthCCategorySearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.TheFifthCCategorySearchData.DefaultValue = "";
            CommandHolder.Apply(this.TheFifthCCategorySearchData, "თავი", CommandHolder.Id);
            this.TheFifthCCategorySearchData.IsNeeded = false;
            this.TheFifthCCategorySearchData.IsUnique = false;
            CommandHolder.Apply(this.TheFifthCCategorySearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.TheFifthCCategorySearchData, "MesameSabaJoKategoriuliKodi", CommandHolder.LabelText);
            this.TheFifthCCategorySearchData.Location = new System.Drawing.Point(10, 189);
            this.TheFifthCCategorySearchData.MaxLength = 256;
            CommandHolder.Apply(this.TheFifthCCategorySearchData, "SkipVal", CommandHolder.Name);
            this.TheFifthCCategorySearchData.RelatedLabel = null;
            this.TheFifthCCategorySearchData.SaveInField = "MesameSabaJoKategoriuliKodi";
            this.TheFifthCCategorySearchData.SearchAutoType = ICardType.CategoriesTypes;
            this.TheFifthCCategorySearchData.SearchCondition = "";
            this.TheFifthCCategorySearchData.Size = new System.Drawing.Size(293, 21);
            this.TheFifthCCategorySearchData.TabIndex = 17;
            CommandHolder.Apply(this.TheFifthCCategorySearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.TheFifthCCategorySearchData, 204, GammaFourStateHolder.TextEditorWidth);
            this.TheFifthCCategorySearchData.Value = "";
            this.TheFifthCCategorySearchData.ValueEquation = "";
            this.TheFifthCCategorySearchData.Word = "MesameSabaJoKategoriuliKodi";
            // 
            // EndDescriptionNameData
            // 
            this.EndDescriptionNameData.ClearOnNew = true;
            this.EndDescriptionNameData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.EndDescriptionNameData.DefaultValue = "";
            CommandHolder.Apply(this.EndDescriptionNameData, "თავი", CommandHolder.Id);
            this.EndDescriptionNameData.IsNeeded = false;
            this.EndDescriptionNameData.IsUnique = false;
            CommandHolder.Apply(this.EndDescriptionNameData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.EndDescriptionNameData, "Damateba_Kodi", CommandHolder.LabelText);
            this.EndDescriptionNameData.Location = new System.Drawing.Point(359, 9);
            this.EndDescriptionNameData.MaxLength = 256;
            CommandHolder.Apply(this.EndDescriptionNameData, "SkipVal", CommandHolder.Name);
            this.EndDescriptionNameData.RelatedLabel = null;
            this.EndDescriptionNameData.SaveInField = "Damateba_Kodi";
            this.EndDescriptionNameData.SearchAutoType = ICardType.CategoriesTypes;
            this.EndDescriptionNameData.SearchCondition = "";
            this.EndDescriptionNameData.Size = new System.Drawing.Size(293, 21);
            this.EndDescriptionNameData.TabIndex = 9;
            CommandHolder.Apply(this.EndDescriptionNameData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.EndDescriptionNameData, 178, GammaFourStateHolder.TextEditorWidth);
            this.EndDescriptionNameData.Value = "";
            this.EndDescriptionNameData.ValueEquation = "";
            this.EndDescriptionNameData.Word = "Damateba_Kodi";
            // 
            // EndDecriptionFromXtrSearchData
            // 
            this.EndDecriptionFromXtrSearchData.ClearOnNew = true;
            this.EndDecriptionFromXtrSearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.EndDecriptionFromXtrSearchData.DefaultValue = "";
            CommandHolder.Apply(this.EndDecriptionFromXtrSearchData, "თავი", CommandHolder.Id);
            this.EndDecriptionFromXtrSearchData.IsNeeded = false;
            this.EndDecriptionFromXtrSearchData.IsUnique = false;
            CommandHolder.Apply(this.EndDecriptionFromXtrSearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.EndDecriptionFromXtrSearchData, "Valiutis_Kodi", CommandHolder.LabelText);
            this.EndDecriptionFromXtrSearchData.Location = new System.Drawing.Point(359, 99);
            this.EndDecriptionFromXtrSearchData.MaxLength = 256;
            CommandHolder.Apply(this.EndDecriptionFromXtrSearchData, "SkipVal", CommandHolder.Name);
            this.EndDecriptionFromXtrSearchData.RelatedLabel = null;
            this.EndDecriptionFromXtrSearchData.SaveInField = "Valiutis_Kodi";
            this.EndDecriptionFromXtrSearchData.SearchAutoType = ICardType.NormalBonds;
            this.EndDecriptionFromXtrSearchData.SearchCondition = "";
            this.EndDecriptionFromXtrSearchData.Size = new System.Drawing.Size(293, 21);
            this.EndDecriptionFromXtrSearchData.TabIndex = 9;
            CommandHolder.Apply(this.EndDecriptionFromXtrSearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.EndDecriptionFromXtrSearchData, 178, GammaFourStateHolder.TextEditorWidth);
            this.EndDecriptionFromXtrSearchData.Value = "";
            this.EndDecriptionFromXtrSearchData.ValueEquation = "";
            this.EndDecriptionFromXtrSearchData.Word = "Valiutis_Kodi";
            // 
            // EndAccountNameFromXtrSearchData
            // 
            this.EndAccountNameFromXtrSearchData.ClearOnNew = true;
            this.EndAccountNameFromXtrSearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.EndAccountNameFromXtrSearchData.DefaultValue = "";
            CommandHolder.Apply(this.EndAccountNameFromXtrSearchData, "თავი", CommandHolder.Id);
            this.EndAccountNameFromXtrSearchData.IsNeeded = false;
            this.EndAccountNameFromXtrSearchData.IsUnique = false;
            CommandHolder.Apply(this.EndAccountNameFromXtrSearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.EndAccountNameFromXtrSearchData, "BaladisAnguari", CommandHolder.LabelText);
            this.EndAccountNameFromXtrSearchData.Location = new System.Drawing.Point(359, 159);
            this.EndAccountNameFromXtrSearchData.MaxLength = 256;
            CommandHolder.Apply(this.EndAccountNameFromXtrSearchData, "SkipVal", CommandHolder.Name);
            this.EndAccountNameFromXtrSearchData.RelatedLabel = null;
            this.EndAccountNameFromXtrSearchData.SaveInField = "BaladisAnguari";
            this.EndAccountNameFromXtrSearchData.SearchAutoType = ICardType.Currency;
            this.EndAccountNameFromXtrSearchData.SearchCondition = "";
            this.EndAccountNameFromXtrSearchData.Size = new System.Drawing.Size(293, 21);
            this.EndAccountNameFromXtrSearchData.TabIndex = 9;
            CommandHolder.Apply(this.EndAccountNameFromXtrSearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.EndAccountNameFromXtrSearchData, 178, GammaFourStateHolder.TextEditorWidth);
            this.EndAccountNameFromXtrSearchData.Value = "";
            this.EndAccountNameFromXtrSearchData.ValueEquation = "";
            this.EndAccountNameFromXtrSearchData.Word = "BaladisAnguari";
            // 
            // IsCalcualteProfit
            // 
            this.IsCalcualteProfit.CommandKey = "";
            this.IsCalcualteProfit.DefaultValue = false;
            CommandHolder.Apply(this.IsCalcualteProfit, "გაასუფთავე_არსებულები_ყველა_ველიდან", CommandHolder.Id);
            this.IsCalcualteProfit.Location = new System.Drawing.Point(359, 69);
            CommandHolder.Apply(this.IsCalcualteProfit, "", CommandHolder.Name);
            this.IsCalcualteProfit.SaveInField = "IsCalGan";
            this.IsCalcualteProfit.Size = new System.Drawing.Size(244, 21);
            this.IsCalcualteProfit.TabIndex = 43;
            CommandHolder.Apply(this.IsCalcualteProfit, "IsCalGan", CommandHolder.TextProperty);
            this.IsCalcualteProfit.Value = ((byte)(0));
            this.IsCalcualteProfit.Word = "IsCalGan";
            // 
            // EndAccountNumberXtrSearchData
            // 
            this.EndAccountNumberXtrSearchData.ClearOnNew = true;
            this.EndAccountNumberXtrSearchData.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.EndAccountNumberXtrSearchData.DefaultValue = "";
            CommandHolder.Apply(this.EndAccountNumberXtrSearchData, "თავი", CommandHolder.Id);
            this.EndAccountNumberXtrSearchData.IsNeeded = false;
            this.EndAccountNumberXtrSearchData.IsUnique = false;
            CommandHolder.Apply(this.EndAccountNumberXtrSearchData, "*", CommandHolder.KeyTip);
            CommandHolder.Apply(this.EndAccountNumberXtrSearchData, "Valiutis_Dasaxeleba", CommandHolder.LabelText);
            this.EndAccountNumberXtrSearchData.Location = new System.Drawing.Point(359, 129);
            this.EndAccountNumberXtrSearchData.MaxLength = 256;
            CommandHolder.Apply(this.EndAccountNumberXtrSearchData, "SkipVal", CommandHolder.Name);
            this.EndAccountNumberXtrSearchData.RelatedLabel = null;
            this.EndAccountNumberXtrSearchData.SaveInField = "Valiutis_Dasaxeleba";
            this.EndAccountNumberXtrSearchData.SearchAutoType = ICardType.NormalAccounts;
            this.EndAccountNumberXtrSearchData.SearchCondition = "";
            this.EndAccountNumberXtrSearchData.Size = new System.Drawing.Size(293, 21);
            this.EndAccountNumberXtrSearchData.TabIndex = 9;
            CommandHolder.Apply(this.EndAccountNumberXtrSearchData, "TxtBoxRightAligen", CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(this.EndAccountNumberXtrSearchData, 178, GammaFourStateHolder.TextEditorWidth);
            this.EndAccountNumberXtrSearchData.Value = "";
            this.EndAccountNumberXtrSearchData.ValueEquation = "";
            this.EndAccountNumberXtrSearchData.Word = "Valiutis_Dasaxeleba";
            // 
            // IsFreezedAccount
            // 
            this.IsFreezedAccount.CommandKey = "";
            this.IsFreezedAccount.DefaultValue = false;
            CommandHolder.Apply(this.IsFreezedAccount, "გაასუფთავე_არსებულები_ყველა_ველიდან", CommandHolder.Id);
            this.IsFreezedAccount.Location = new System.Drawing.Point(359, 39);
            CommandHolder.Apply(this.IsFreezedAccount, "", CommandHolder.Name);
            this.IsFreezedAccount.SaveInField = "IsFreezed";
            this.IsFreezedAccount.Size = new System.Drawing.Size(244, 21);
            this.IsFreezedAccount.TabIndex = 43;
            CommandHolder.Apply(this.IsFreezedAccount, "IsFreezed", CommandHolder.TextProperty);
            this.IsFreezedAccount.Value = ((byte)(0));
            this.IsFreezedAccount.Word = "IsFreezed";
            // 
            // FrmAssetsManagment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(702, 228);
            this.Controls.Add(this.IsFreezedAccount);
            this.Controls.Add(this.IsCalcualteProfit);
            this.Controls.Add(this.TheFifthCCategorySearchData);
            this.Controls.Add(this.TheFourthCCategorySearchData);
            this.Controls.Add(this.TheThirdCCategorySearchData);
            this.Controls.Add(this.TheSecondCCategorySearchData);
            this.Controls.Add(this.FirstAccountNumFromXtrSearchData);
            this.Controls.Add(this.TheFirstCCategorySearchData);
            this.Controls.Add(this.FirstAccountNameFromXtrSearchData);
            this.Controls.Add(this.EndDescriptionNameData);
            this.Controls.Add(this.EndAccountNumberXtrSearchData);
            this.Controls.Add(this.EndDecriptionFromXtrSearchData);
            this.Controls.Add(this.EndAccountNameFromXtrSearchData);
            this.Font = new System.Drawing.Font("Sylfaen", 8.5F);
            this.Name = "FrmAssetsManagment";
            CommandHolder.Apply(this, "EmployeesDegree", CommandHolder.TextProperty);
            this.Word = "EmployeesDegree";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            SlotHolderAM.AttachHandler(this, new System.EventHandler(this.OnFormLoad), SlotHolderAM.LoadEvent2);
            this.FormLoaded += new System.EventHandler(this.OnFormLoaded);
            this.Controls.SetChildIndex(this.EndAccountNameFromXtrSearchData, 0);
            this.Controls.SetChildIndex(this.EndDecriptionFromXtrSearchData, 0);
            this.Controls.SetChildIndex(this.EndAccountNumberXtrSearchData, 0);
            this.Controls.SetChildIndex(this.EndDescriptionNameData, 0);
            this.Controls.SetChildIndex(this.FirstAccountNameFromXtrSearchData, 0);
            this.Controls.SetChildIndex(this.TheFirstCCategorySearchData, 0);
            this.Controls.SetChildIndex(this.FirstAccountNumFromXtrSearchData, 0);
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.TheSecondCCategorySearchData, 0);
            this.Controls.SetChildIndex(this.TheThirdCCategorySearchData, 0);
            this.Controls.SetChildIndex(this.TheFourthCCategorySearchData, 0);
            this.Controls.SetChildIndex(this.TheFifthCCategorySearchData, 0);
            this.Controls.SetChildIndex(this.BtAccept, 0);
            this.Controls.SetChildIndex(this.IsCalcualteProfit, 0);
            this.Controls.SetChildIndex(this.IsFreezedAccount, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public FrmAssetsManagment()
        {
            // This runs before InitializeComponent because that method's CommandHolder.Apply calls
            // assign label and text keys to every control and to the form.
            StringTable.StringTable.InitializeStrings();
            this.components = null;
            InitializeComponent();
        }

        private void OnFormLoaded(object sender, EventArgs e)
        {
        }

        private void OnAcceptClick(object sender, EventArgs e)
        {
            DatabaseProperties.ClearProperties();
        }

        private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // When this text is null or has no text, nothing is built or run on close.
            string transactionGuideString = AssetsTools.FinancialTransactionsGuide();

            if (!Functions.NoText(transactionGuideString))
            {
                // An empty field becomes the bare word NULL. A filled field is wrapped in single
                // quotes with its quotes doubled, so A'B becomes 'A''B'. The closing quote comes
                // after the guide text.
                string finalString = string.Concat(new string[]{
                    "  f = new FrmAssetsManagment(",
                    this.EndDecriptionFromXtrSearchData.IsEmpty ? "NULL" : "'" + EscapeSqlText(this.EndDecriptionFromXtrSearchData.Value) + "'",
                    StringTable.StringTable.GetString2(161884),
                    this.EndAccountNameFromXtrSearchData.IsEmpty ? "NULL" : "'" + EscapeSqlText(this.EndAccountNameFromXtrSearchData.Value) + "'",
                    StringTable.StringTable.GetString2(150032),
                    transactionGuideString,
                    "'" });
                Functions.ExcuteThis(finalString);
            }
        }

        private static string EscapeSqlText(object value)
        {
            // Doubling each single quote keeps the value inside its surrounding quotes.
            return Convert.ToString(value).Replace("'", "''");
        }

        #region mainEvents
        private void OnFormLoad(object sender, EventArgs e)
        {
            // The default is written only into an empty field, so a value already present is kept.
            if (this.EndAccountNameFromXtrSearchData.IsEmpty) this.EndAccountNameFromXtrSearchData.Value = DatabaseProperties.DefaultCurrency;

        }

        #endregion

    }
}
