/*
 * Point-of-sale entry form built on POS: it repositions and resizes the inherited controls, adds a
 * rounding label, lifts the print and extra-command groups, and sets up print buttons once the
 * base form raises NeedToLoadView.
 */
using System;
using System.Collections.Generic;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class FrmPOS4 : POS
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only control this class creates itself; it starts hidden, and NmbRound_VisibleChanged
        /// sets its visibility.
        /// </summary>
        private Dalratra.Controls.Ribbon.ObdavoLabel LbRound;
        protected override void Dispose(bool disposing) { if (disposing && components != null) { ComponentLifecycle.Apply(components, ComponentLifecycle.DisposeAction); } base.Dispose(disposing); }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(ScoreBoard2.GetTypeByHandle(typeof(FrmPOS4).TypeHandle, ScoreBoard2.GetTypeFromHandle));
            LbRound = new Dalratra.Controls.Ribbon.ObdavoLabel();
            ComponentLifecycle.Apply(POSButtonsPanel, ComponentLifecycle.SuspendLayout);
            ComponentLifecycle.Apply(EGDetails, ComponentLifecycle.BeginInit);
            ComponentLifecycle.Apply(Errp, ComponentLifecycle.BeginInit);
            ComponentLifecycle.Apply(this, ComponentLifecycle.SuspendLayout);
            TauThreeStateHolder.SetLocation(POSButtonsPanel, new System.Drawing.Point(-6, 173), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(POSButtonsPanel, new System.Drawing.Size(10, 24), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(POSButtonsPanel, 25, GammaFourStateHolder.PanelValueField);
            SlotHolderV.Apply(POSButtonsPanel, false, SlotHolderV.Visible);
            AnchorSetter.SetAnchor(CmbTables, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(CmbTables, new System.Drawing.Point(449, 112), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(EGDetails, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.AnchorProperty);
            RowRemover.Apply(ZipArchive.Get(EGDetails, ZipArchive.DefaultRowProperty), 20, RowRemover.Height);
            TauThreeStateHolder.SetLocation(EGDetails, new System.Drawing.Point(10, 145), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(EGDetails, new System.Drawing.Size(990, 373), TemplateEngine.SizeMode);
            SlotHolderAC.AddControl(SocketOptions.Get(EGDetails, SocketOptions.NoDelay), ColorResolver.LookupSetting(ColorResolver.Control), SlotHolderAC.Slot06);
            AnchorSetter.SetAnchor(BtnPayments, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(BtnPayments, new System.Drawing.Point(536, 61), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(TxNote3, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(TxNote3, new System.Drawing.Point(238, 118), TauThreeStateHolder.LocationMode);
            SlotHolderV.Apply(TxNote3, true, SlotHolderV.Visible);
            AnchorSetter.SetAnchor(TxNote2, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(TxNote2, new System.Drawing.Point(11, 118), TauThreeStateHolder.LocationMode);
            SlotHolderV.Apply(TxNote2, true, SlotHolderV.Visible);
            AnchorSetter.SetAnchor(TxNotes, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(TxNotes, new System.Drawing.Point(10, 88), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(TxNotes, new System.Drawing.Size(524, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(TxNotes, 455, GammaFourStateHolder.TextEditorWidth);
            AnchorSetter.SetAnchor(SrhAgAccount, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(SrhAgAccount, new System.Drawing.Point(536, 88), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(SrhAgAccount, new System.Drawing.Size(305, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(SrhAgAccount, 236, GammaFourStateHolder.TextEditorWidth);
            AnchorSetter.SetAnchor(SrhCreditCard, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(SrhCreditCard, new System.Drawing.Point(632, 61), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(SrhCreditCard, new System.Drawing.Size(209, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(SrhCreditCard, 140, GammaFourStateHolder.TextEditorWidth);
            AnchorSetter.SetAnchor(SrhCostCenter, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(SrhCostCenter, new System.Drawing.Point(723, 33), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(CmbPayMethod, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(CmbPayMethod, new System.Drawing.Point(329, 61), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(NmbOrderNumber, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NmbOrderNumber, new System.Drawing.Point(574, 33), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(xtrToggleButton1, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(xtrToggleButton1, new System.Drawing.Point(718, 112), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(SrhAgent, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(SrhAgent, new System.Drawing.Point(11, 61), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(BtAddQty, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(BtAddQty, new System.Drawing.Point(947, 112), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(BtAddQty, new System.Drawing.Size(53, 27), TemplateEngine.SizeMode);
            Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> addImages = StateHolder26.GetImages(SlotHolderBK.Get(BtAddQty, SlotHolderBK.Slot01), StateHolder26.Value01);
            Elegant.Ui.ControlImage[] images = new Elegant.Ui.ControlImage[9];
            images[0] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(33652), RhoTwoStateHolder.GetObject));
            images[1] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(37000), RhoTwoStateHolder.GetObject));
            images[2] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(37060), RhoTwoStateHolder.GetObject));
            images[3] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(37120), RhoTwoStateHolder.GetObject));
            images[4] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(37180), RhoTwoStateHolder.GetObject));
            images[5] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(37240), RhoTwoStateHolder.GetObject));
            images[6] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(37300), RhoTwoStateHolder.GetObject));
            images[7] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(37360), RhoTwoStateHolder.GetObject));
            images[8] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(37420), RhoTwoStateHolder.GetObject));
            addImages.AddRange(images);
            AnchorSetter.SetAnchor(BtDeleteQty, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> deleteImages = StateHolder26.GetImages(SlotHolderBK.Get(BtDeleteQty, SlotHolderBK.Slot02), StateHolder26.Value01);
            images = new Elegant.Ui.ControlImage[9];
            images[0] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(33786), RhoTwoStateHolder.GetObject));
            images[1] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(39028), RhoTwoStateHolder.GetObject));
            images[2] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(39094), RhoTwoStateHolder.GetObject));
            images[3] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(39160), RhoTwoStateHolder.GetObject));
            images[4] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(39226), RhoTwoStateHolder.GetObject));
            images[5] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(39292), RhoTwoStateHolder.GetObject));
            images[6] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(39358), RhoTwoStateHolder.GetObject));
            images[7] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(39424), RhoTwoStateHolder.GetObject));
            images[8] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(39490), RhoTwoStateHolder.GetObject));
            deleteImages.AddRange(images);
            TauThreeStateHolder.SetLocation(BtDeleteQty, new System.Drawing.Point(892, 112), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(BtDeleteQty, new System.Drawing.Size(53, 27), TemplateEngine.SizeMode);
            Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> deleteNormalImages = StateHolder26.GetImages(SlotHolderBK.Get(BtDeleteQty, SlotHolderBK.Slot01), StateHolder26.Value01);
            images = new Elegant.Ui.ControlImage[9];
            images[0] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(33876), RhoTwoStateHolder.GetObject));
            images[1] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(41254), RhoTwoStateHolder.GetObject));
            images[2] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(41320), RhoTwoStateHolder.GetObject));
            images[3] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(41386), RhoTwoStateHolder.GetObject));
            images[4] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(41452), RhoTwoStateHolder.GetObject));
            images[5] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(41518), RhoTwoStateHolder.GetObject));
            images[6] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(41584), RhoTwoStateHolder.GetObject));
            images[7] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(41650), RhoTwoStateHolder.GetObject));
            images[8] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(41716), RhoTwoStateHolder.GetObject));
            deleteNormalImages.AddRange(images);
            AnchorSetter.SetAnchor(LpNetTotal, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(LpNetTotal, new System.Drawing.Point(347, 553), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(NmbNetTotal, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NmbNetTotal, new System.Drawing.Point(347, 590), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(LpDiscRatio, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(LpDiscRatio, new System.Drawing.Point(123, 575), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(NbDiscRatio, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NbDiscRatio, new System.Drawing.Point(123, 593), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(LpDisc, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(LpDisc, new System.Drawing.Point(10, 575), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(NmbDisc, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NmbDisc, new System.Drawing.Point(10, 593), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(NmbDs, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NmbDs, new System.Drawing.Point(170, 527), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(NmbDs, new System.Drawing.Size(173, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(NmbDs, 88, GammaFourStateHolder.TextEditorWidth);
            AnchorSetter.SetAnchor(NmbTotal, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NmbTotal, new System.Drawing.Point(347, 527), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(NmbTotal, new System.Drawing.Size(221, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(NmbTotal, 170, GammaFourStateHolder.TextEditorWidth);
            AnchorSetter.SetAnchor(NmbLcTax, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NmbLcTax, new System.Drawing.Point(10, 552), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(NmbEx, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NmbEx, new System.Drawing.Point(10, 527), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(NmbEx, new System.Drawing.Size(158, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(NmbEx, 107, GammaFourStateHolder.TextEditorWidth);
            AnchorSetter.SetAnchor(NmbRent, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NmbRent, new System.Drawing.Point(214, 619), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(NmbRent, new System.Drawing.Size(129, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(NmbRent, 78, GammaFourStateHolder.TextEditorWidth);
            AnchorSetter.SetAnchor(BtOpenCash, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(BtOpenCash, new System.Drawing.Point(888, 61), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(BtOpenCash, new System.Drawing.Size(112, 48), TemplateEngine.SizeMode);
            AnchorSetter.SetAnchor(NmbDownPayment, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            TauThreeStateHolder.SetLocation(NmbDownPayment, new System.Drawing.Point(10, 619), TauThreeStateHolder.LocationMode);
            TauThreeStateHolder.SetLocation(TxBlnce, new System.Drawing.Point(10, 645), TauThreeStateHolder.LocationMode);
            TauThreeStateHolder.SetLocation(xtrDataDate1, new System.Drawing.Point(407, 177), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(NmbRound, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            CommandHolder.Apply(NmbRound, "", CommandHolder.KeyTip);
            CommandHolder.Apply(NmbRound, "", CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(NmbRound, new System.Drawing.Point(214, 593), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(NmbRound, new System.Drawing.Size(129, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(NmbRound, 123, GammaFourStateHolder.TextEditorWidth);
            NmbRound.Word = "";
            DeltaTwoStateHolder.Bind(NmbRound, new System.EventHandler(NmbRound_VisibleChanged), DeltaTwoStateHolder.VisibleChanged);
            TemplateHolder.SetAlignment(BtReturn, System.Drawing.ContentAlignment.MiddleCenter, TemplateHolder.ImageAlign);
            TauThreeStateHolder.SetLocation(BtReturn, new System.Drawing.Point(846, 55), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(BtReturn, new System.Drawing.Size(44, 27), TemplateEngine.SizeMode);
            Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> returnImages = StateHolder26.GetImages(SlotHolderBK.Get(BtReturn, SlotHolderBK.Slot01), StateHolder26.Value01);
            images = new Elegant.Ui.ControlImage[3];
            images[0] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(43480), RhoTwoStateHolder.GetObject));
            images[1] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(43538), RhoTwoStateHolder.GetObject));
            images[2] = new Elegant.Ui.ControlImage(Localization.StringTable.GetString2(6034), (System.Drawing.Image)RhoTwoStateHolder.GetRowValue(resources, Localization.StringTable.GetString2(314928), RhoTwoStateHolder.GetObject));
            returnImages.AddRange(images);
            TauThreeStateHolder.SetLocation(BtnClose, new System.Drawing.Point(898, 640), TauThreeStateHolder.LocationMode);
            TauThreeStateHolder.SetLocation(BtnDelete, new System.Drawing.Point(912, 612), TauThreeStateHolder.LocationMode);
            TauThreeStateHolder.SetLocation(BtnUpdate, new System.Drawing.Point(784, 612), TauThreeStateHolder.LocationMode);
            TauThreeStateHolder.SetLocation(BtnNew, new System.Drawing.Point(784, 640), TauThreeStateHolder.LocationMode);
            TauThreeStateHolder.SetLocation(BtnInsert, new System.Drawing.Point(784, 524), TauThreeStateHolder.LocationMode);
            TauThreeStateHolder.SetLocation(BtnPrint, new System.Drawing.Point(845, 612), TauThreeStateHolder.LocationMode);
            AnchorSetter.SetAnchor(LbRound, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, AnchorSetter.AnchorProperty);
            CommandHolder.Apply(LbRound, Localization.StringTable.GetString2(1063142), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(LbRound, new System.Drawing.Point(214, 575), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(LbRound, Localization.StringTable.GetString2(1063218), CommandHolder.Name);
            TemplateEngine.SetSize(LbRound, new System.Drawing.Size(129, 16), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(LbRound, 53, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(LbRound, Localization.StringTable.GetString2(36014), CommandHolder.TextProperty);
            TemplateHolder.SetAlignment(LbRound, System.Drawing.ContentAlignment.MiddleCenter, TemplateHolder.TextAlign);
            SlotHolderV.Apply(LbRound, false, SlotHolderV.Visible);
            LbRound.Word = Localization.StringTable.GetString2(36014);
            StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.AutoScaleDimensionsProperty);
            TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleModeProperty);
            TemplateEngine.SetSize(this, new System.Drawing.Size(1008, 671), TemplateEngine.ClientSizeMode);
            TransformHolder.AddChild(this.Controls, LbRound, TransformHolder.Add2);
            CommandHolder.Apply(this, Localization.StringTable.GetString2(1063236), CommandHolder.ResourceTextProperty);
            CommandHolder.Apply(this, Localization.StringTable.GetString2(1063236), CommandHolder.TextProperty);
            ProductReview.AddOrdered(this.Controls, NmbRent, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NmbDownPayment, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtReturn, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, LbRound, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, EGDetails, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, xtrDataNumber1, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, InDate, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhStore, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, CmbPayMethod, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, CmbTables, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhCostCenter, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhCreditCard, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhAgAccount, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, TxNotes, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, TxNote2, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnPayments, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtOpenCash, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NmbOrderNumber, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, TxBlnce, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, xtrToggleButton1, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, SrhAgent, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtAddQty, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtDeleteQty, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NmbNetTotal, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, LpNetTotal, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnInsert, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnPrint, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnClose, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnDelete, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnUpdate, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, BtnNew, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NmbEx, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NmbTotal, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NmbDs, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NmbDisc, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, LpDisc, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NbDiscRatio, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, LpDiscRatio, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NmbLcTax, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, POSButtonsPanel, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, xtrDataDate1, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, TxNote3, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, NmbRound, 0, ProductReview.SetChildIndex);
            SlotHolderV.Apply(POSButtonsPanel, false, SlotHolderV.ResumeLayout);
            ComponentLifecycle.Apply(EGDetails, ComponentLifecycle.EndInit);
            ComponentLifecycle.Apply(Errp, ComponentLifecycle.EndInit);
            SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
            ComponentLifecycle.Apply(this, ComponentLifecycle.PerformLayout);
        }
        /// <summary>
        /// The string table and diagnostics are initialized first because InitializeComponent reads
        /// localized strings.
        /// </summary>
        public FrmPOS4()
        {
            Localization.StringTable.InitializeStrings();
            Diagnostics2.Bootstrap2.Initialize();
            components = null;
            InitializeComponent();
            Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup printsGroup = GrPrints;
            // The lifts run after InitializeComponent; a group at Top 100 moves to 70, and the
            // extra-commands dropdown moves up 25.
            GammaFourStateHolder.Apply(printsGroup, ProductCategories.Compare(printsGroup, ProductCategories.Top) - 30, GammaFourStateHolder.Top);
            Dalratra.Controls.GenaralControls.SpDropDown extraCommands = BtnExtraCommands;
            GammaFourStateHolder.Apply(extraCommands, ProductCategories.Compare(extraCommands, ProductCategories.Top) - 25, GammaFourStateHolder.Top);
            NeedToLoadView += new System.EventHandler(FrmPOS4_NeedToLoadView);
        }
        private void FrmPOS4_NeedToLoadView(object sender, System.EventArgs e) { InitializeView(); }
        public void InitializeView()
        {

            // When ShowPrintingButtons is false, the print group is hidden instead.
            if (ShowPrintingButtons)
            {
                //-------------------------------Printing-----------------------------------
                Dalratra.Forms.InheritsXtra.RelatedClasses.POSPrintButtons printButtons = new Dalratra.Forms.InheritsXtra.RelatedClasses.POSPrintButtons(this);
                //--------------------------------------------------------------------------
            }
            else SlotHolderV.Apply(GrPrints, false, SlotHolderV.Visible);
        }
        #region EVENTS 
        /// <summary>
        /// Runs on each visibility change of NmbRound, setting the label's visibility from a value
        /// read off NmbRound.
        /// </summary>
        private void NmbRound_VisibleChanged(object sender, System.EventArgs e) { SlotHolderV.Apply(LbRound, WorkbookHolder.MoveNext(NmbRound, WorkbookHolder.Visible2), SlotHolderV.Visible); }
        #endregion

    }
}
