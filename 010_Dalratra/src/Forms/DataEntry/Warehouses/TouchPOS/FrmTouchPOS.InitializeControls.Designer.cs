using System;
using System.Resources;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Elegant.Ui;


namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    public partial class FrmTouchPOS : Dalratra.Forms.InheritsDalratra.DataForm
    {



        private void InitializeControls()
        {



            this.LeftButtonsGroup = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup();
            this.NumberPad = new Dalratra.Controls.EnterDataXtra.NumberButtons();
            this.RightButtonsGroup = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup();
            this.BottomButtonsGroup = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup();
            this.DetailsList = new Dalratra.Controls.SpControls.DataListDetailsView();
            this.CustomerSearch = new Dalratra.Controls.SpControls.SpSearchData();
            this.CustomerLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ItemSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ReferenceLabel = new Elegant.Ui.Label();
            this.SaveButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.CancelButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.TotalNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.ReplacementGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.QuantityInput = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.PriceGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.PriceNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.PriceButtonsGroup = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup();
            this.AgentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TableSearch = new Dalratra.Controls.SpControls.SpSplitSearshButton();
            this.TableLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ConfirmButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.PrintButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.TimeInput = new Dalratra.Controls.EnterDataDalratra.XtrDataTime();
            this.DateLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.MainSplitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.LowerSplitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.itemsList = new Dalratra.Controls.SpControls.DataListDetailsView();
            this.LeftTitleLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.DateInput = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.RightGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.OrderItems = new Dalratra.Controls.SpControls.DataListDetailsView();
            this.RightAddButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ExtraButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.TotalInput = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.AddSplitButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.SplitCountButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ToggleButton2 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.TablePanel = new Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.SplitTablePanel();
            this.HelpButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.CloseButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.ReplacementGroup.SuspendLayout();
            this.PriceGroup.SuspendLayout();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            this.LowerSplitContainer.Panel1.SuspendLayout();
            this.LowerSplitContainer.Panel2.SuspendLayout();
            this.LowerSplitContainer.SuspendLayout();
            this.RightGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // LeftButtonsGroup
            // 
            this.LeftButtonsGroup.AutoScroll = true;
            this.LeftButtonsGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LeftButtonsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftButtonsGroup.Location = new System.Drawing.Point(0, 0);
            this.LeftButtonsGroup.Name = "tableCategories";
            this.LeftButtonsGroup.SaveValue = "";
            this.LeftButtonsGroup.Size = new System.Drawing.Size(179, 251);
            this.LeftButtonsGroup.TabIndex = 1;
            // 
            // NumberPad
            // 
            this.NumberPad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NumberPad.AutoSentKey = true;
            this.NumberPad.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(178460), 18F, System.Drawing.FontStyle.Bold);
            this.NumberPad.ForeColor = ThemeSlotRegistry.Warning();
            this.NumberPad.Location = new System.Drawing.Point(7, 331);
            this.NumberPad.Name = StringTable.StringTable.GetString2(317272);
            this.NumberPad.Size = new System.Drawing.Size(181, 186);
            this.NumberPad.StyleColor = ColorResolver.AccentColor();
            this.NumberPad.StyleColor2 = ColorResolver.AccentColor2();
            this.NumberPad.TabIndex = 2;
            this.NumberPad.Text = StringTable.StringTable.GetString2(317272);
            this.NumberPad.ButtonClicked += new Dalratra.Controls.EnterDataXtra.ButtonEventHandler(this.NumberButtons_ButtonClicked);
            // 
            // RightButtonsGroup
            // 
            this.RightButtonsGroup.AutoScroll = true;
            this.RightButtonsGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RightButtonsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightButtonsGroup.Location = new System.Drawing.Point(0, 0);
            this.RightButtonsGroup.Name = StringTable.StringTable.GetString2(35408);
            this.RightButtonsGroup.SaveValue = "";
            this.RightButtonsGroup.Size = new System.Drawing.Size(356, 251);
            this.RightButtonsGroup.TabIndex = 4;
            // 
            // BottomButtonsGroup
            // 
            this.BottomButtonsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomButtonsGroup.AutoScroll = true;
            this.BottomButtonsGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BottomButtonsGroup.Location = new System.Drawing.Point(191, 330);
            this.BottomButtonsGroup.Name = "panelStyle2";
            this.BottomButtonsGroup.SaveValue = "";
            this.BottomButtonsGroup.Size = new System.Drawing.Size(355, 139);
            this.BottomButtonsGroup.TabIndex = 5;
            // 
            // DetailsList
            // 
            this.DetailsList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DetailsList.ClearType = Dalratra.Controls.SpControls.CleatType.ClearItems;
            this.DetailsList.IsNedded = true;
            this.DetailsList.Location = new System.Drawing.Point(550, 96);
            this.DetailsList.MainField = StringTable.StringTable.GetString2(13880);
            this.DetailsList.Name = StringTable.StringTable.GetString2(3506);
            this.DetailsList.QtyField = StringTable.StringTable.GetString2(22378);
            this.DetailsList.ReadOnly = false;
            this.DetailsList.SaveInTable = StringTable.StringTable.GetString2(511134);
            this.DetailsList.SelectableRow = true;
            this.DetailsList.Size = new System.Drawing.Size(227, 266);
            this.DetailsList.TabIndex = 6;
            this.DetailsList.Word = StringTable.StringTable.GetString2(30750);
            this.DetailsList.RowMouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDetailsMouseDown);
            // 
            // CustomerSearch
            // 
            this.CustomerSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomerSearch.BackColor = ColorResolver.AccentColor();
            this.CustomerSearch.Enabled = false;
            this.CustomerSearch.ExtraCondition = "";
            this.CustomerSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerSearch.Image = global::Dalratra.Properties.Resources.Pic022;
            this.CustomerSearch.ImageSize = new System.Drawing.Size(16, 16);
            this.CustomerSearch.Location = new System.Drawing.Point(76, 7);
            this.CustomerSearch.Name = StringTable.StringTable.GetString2(32724);
            this.CustomerSearch.SaveInField = "TableID";
            this.CustomerSearch.SearchAutoType = ICardType.CostCenters;
            this.CustomerSearch.Size = new System.Drawing.Size(147, 26);
            this.CustomerSearch.TabIndex = 69;
            this.CustomerSearch.Value = "";
            // 
            // CustomerLabel
            // 
            this.CustomerLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerLabel.Id = StringTable.StringTable.GetString2(511150);
            this.CustomerLabel.Location = new System.Drawing.Point(9, 7);
            this.CustomerLabel.Name = "obdavoLabel1";
            this.CustomerLabel.Size = new System.Drawing.Size(64, 26);
            this.CustomerLabel.TabIndex = 70;
            this.CustomerLabel.Text = "SelectCashier";
            this.CustomerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CustomerLabel.Word = "SelectCashier";
            // 
            // ItemSearch
            // 
            this.ItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemSearch.ClearOnNew = true;
            this.ItemSearch.DefaultValue = "";
            this.ItemSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.ItemSearch.Id = StringTable.StringTable.GetString2(511242);
            this.ItemSearch.IsNeeded = false;
            this.ItemSearch.IsUnique = false;
            this.ItemSearch.KeyTip = "";
            this.ItemSearch.Location = new System.Drawing.Point(551, 64);
            this.ItemSearch.MaxLength = 256;
            this.ItemSearch.Name = "xtrSearchData1";
            this.ItemSearch.RelatedLabel = null;
            this.ItemSearch.SaveInField = "";
            this.ItemSearch.SearchAutoType = ICardType.Items;
            this.ItemSearch.SearchCondition = "";
            this.ItemSearch.Size = new System.Drawing.Size(193, 27);
            this.ItemSearch.TabIndex = 71;
            this.ItemSearch.Text = StringTable.StringTable.GetString2(8186);
            this.ItemSearch.TextEditorWidth = 187;
            this.ItemSearch.Value = "";
            this.ItemSearch.ValueEquation = "";
            this.ItemSearch.Word = "";
            this.ItemSearch.ValueChanged += new System.EventHandler(this.OnAddItemClick);
            // 
            // ReferenceLabel
            // 
            this.ReferenceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReferenceLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.ReferenceLabel.Id = StringTable.StringTable.GetString2(511318);
            this.ReferenceLabel.Location = new System.Drawing.Point(551, 38);
            this.ReferenceLabel.Name = "label1";
            this.ReferenceLabel.Size = new System.Drawing.Size(227, 20);
            this.ReferenceLabel.TabIndex = 72;
            this.ReferenceLabel.Text = "OrderDetails";
            this.ReferenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 20F);
            this.SaveButton.Id = StringTable.StringTable.GetString2(511428);
            this.SaveButton.Location = new System.Drawing.Point(551, 472);
            this.SaveButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.SaveButton.Name = "xtrButton1";
            this.SaveButton.Size = new System.Drawing.Size(224, 80);
            this.SaveButton.TabIndex = 73;
            this.SaveButton.Text = StringTable.StringTable.GetString2(21520);
            this.SaveButton.Word = StringTable.StringTable.GetString2(21520);
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.CancelButton.Id = StringTable.StringTable.GetString2(511504);
            this.CancelButton.Location = new System.Drawing.Point(443, 472);
            this.CancelButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.CancelButton.Name = "xtrButton2";
            this.CancelButton.Size = new System.Drawing.Size(100, 80);
            this.CancelButton.TabIndex = 73;
            this.CancelButton.Text = "ClearText";
            this.CancelButton.Word = "ClearText";
            this.CancelButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // TotalNumber
            // 
            this.TotalNumber.AllowNegative = true;
            this.TotalNumber.AllowPart = true;
            this.TotalNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TotalNumber.AutoNumber = true;
            this.TotalNumber.CharsList = "";
            this.TotalNumber.ClearOnNew = true;
            this.TotalNumber.DefaultValue = 0D;
            this.TotalNumber.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalNumber.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.TotalNumber.FormatType = IFormatetype.Custom;
            this.TotalNumber.Id = StringTable.StringTable.GetString2(511580);
            this.TotalNumber.IsNeeded = true;
            this.TotalNumber.IsUnique = false;
            this.TotalNumber.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TotalNumber.LabelText = "JournalID";
            this.TotalNumber.Location = new System.Drawing.Point(227, 7);
            this.TotalNumber.MaxLength = 256;
            this.TotalNumber.Name = "xtrDataNumber1";
            this.TotalNumber.RelatedLabel = null;
            this.TotalNumber.ReserveWord = "";
            this.TotalNumber.SaveInField = "PosTranID";
            this.TotalNumber.Size = new System.Drawing.Size(187, 26);
            this.TotalNumber.TabIndex = 74;
            this.TotalNumber.TextEditorWidth = 83;
            this.TotalNumber.Value = 0D;
            this.TotalNumber.ValueEquation = "";
            this.TotalNumber.Word = "JournalID";
            // 
            // ReplacementGroup
            // 
            this.ReplacementGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReplacementGroup.BackColor = ColorResolver.PanelColor();
            this.ReplacementGroup.Controls.Add(this.QuantityInput);
            this.ReplacementGroup.Controls.Add(this.PriceGroup);
            this.ReplacementGroup.Controls.Add(this.AgentSearch);
            this.ReplacementGroup.Location = new System.Drawing.Point(0, 0);
            this.ReplacementGroup.Name = "obdavoGroupBoxText1";
            this.ReplacementGroup.RelatedControl = null;
            this.ReplacementGroup.ReplasmentLabel = "";
            this.ReplacementGroup.Size = new System.Drawing.Size(339, 251);
            this.ReplacementGroup.TabIndex = 75;
            this.ReplacementGroup.TabStop = false;
            this.ReplacementGroup.Word = "";
            // 
            // QuantityInput
            // 
            this.QuantityInput.AllowNegative = true;
            this.QuantityInput.AllowPart = true;
            this.QuantityInput.AutoNumber = false;
            this.QuantityInput.CharsList = "";
            this.QuantityInput.ClearOnNew = true;
            this.QuantityInput.DefaultValue = 0D;
            this.QuantityInput.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.QuantityInput.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.QuantityInput.FormatType = IFormatetype.Ammount;
            this.QuantityInput.Id = StringTable.StringTable.GetString2(511698);
            this.QuantityInput.IsNeeded = false;
            this.QuantityInput.IsUnique = false;
            this.QuantityInput.KeyTip = StringTable.StringTable.GetString2(30840);
            this.QuantityInput.LabelText = StringTable.StringTable.GetString2(511774);
            this.QuantityInput.Location = new System.Drawing.Point(8, 52);
            this.QuantityInput.MaxLength = 256;
            this.QuantityInput.Name = "xtrDataNumber2";
            this.QuantityInput.RelatedLabel = null;
            this.QuantityInput.ReserveWord = "";
            this.QuantityInput.SaveInField = StringTable.StringTable.GetString2(511792);
            this.QuantityInput.Size = new System.Drawing.Size(324, 27);
            this.QuantityInput.TabIndex = 74;
            this.QuantityInput.TextEditorWidth = 243;
            this.QuantityInput.Value = 0D;
            this.QuantityInput.ValueEquation = "";
            this.QuantityInput.Word = StringTable.StringTable.GetString2(511774);
            this.QuantityInput.TextChanged += new System.EventHandler(this.OnNoOp);
            this.QuantityInput.Enter += new System.EventHandler(this.OnEditEnter);
            this.QuantityInput.Leave += new System.EventHandler(this.OnEditLeave);
            // 
            // PriceGroup
            // 
            this.PriceGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PriceGroup.BackColor = ColorResolver.PanelColor();
            this.PriceGroup.Controls.Add(this.PriceNumber);
            this.PriceGroup.Controls.Add(this.PriceButtonsGroup);
            this.PriceGroup.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.PriceGroup.Location = new System.Drawing.Point(6, 83);
            this.PriceGroup.Name = "obdavoGroupBoxText2";
            this.PriceGroup.RelatedControl = null;
            this.PriceGroup.ReplasmentLabel = "";
            this.PriceGroup.Size = new System.Drawing.Size(327, 162);
            this.PriceGroup.TabIndex = 76;
            this.PriceGroup.TabStop = false;
            this.PriceGroup.Text = StringTable.StringTable.GetString2(511832);
            this.PriceGroup.Word = StringTable.StringTable.GetString2(511832);
            // 
            // PriceNumber
            // 
            this.PriceNumber.AllowNegative = true;
            this.PriceNumber.AllowPart = true;
            this.PriceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PriceNumber.AutoNumber = false;
            this.PriceNumber.CharsList = "";
            this.PriceNumber.ClearOnNew = true;
            this.PriceNumber.DefaultValue = 0D;
            this.PriceNumber.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.PriceNumber.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.PriceNumber.FormatType = IFormatetype.Ammount;
            this.PriceNumber.Id = StringTable.StringTable.GetString2(511874);
            this.PriceNumber.IsNeeded = false;
            this.PriceNumber.IsUnique = false;
            this.PriceNumber.KeyTip = StringTable.StringTable.GetString2(32290);
            this.PriceNumber.LabelText = StringTable.StringTable.GetString2(35076);
            this.PriceNumber.Location = new System.Drawing.Point(5, 128);
            this.PriceNumber.MaxLength = 256;
            this.PriceNumber.Name = "xtrDataNumber3";
            this.PriceNumber.ReadOnly = true;
            this.PriceNumber.RelatedLabel = null;
            this.PriceNumber.ReserveWord = "";
            this.PriceNumber.SaveInField = StringTable.StringTable.GetString2(511968);
            this.PriceNumber.Size = new System.Drawing.Size(317, 27);
            this.PriceNumber.TabIndex = 74;
            this.PriceNumber.TextEditorWidth = 201;
            this.PriceNumber.Value = 0D;
            this.PriceNumber.ValueEquation = "";
            this.PriceNumber.Word = StringTable.StringTable.GetString2(35076);
            // 
            // PriceButtonsGroup
            // 
            this.PriceButtonsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PriceButtonsGroup.AutoScroll = true;
            this.PriceButtonsGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PriceButtonsGroup.Location = new System.Drawing.Point(5, 22);
            this.PriceButtonsGroup.Name = "ribbonOrb1";
            this.PriceButtonsGroup.SaveValue = "";
            this.PriceButtonsGroup.Size = new System.Drawing.Size(317, 100);
            this.PriceButtonsGroup.TabIndex = 5;
            // 
            // AgentSearch
            // 
            this.AgentSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AgentSearch.ClearOnNew = true;
            this.AgentSearch.DefaultValue = "";
            this.AgentSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.AgentSearch.Id = StringTable.StringTable.GetString2(512022);
            this.AgentSearch.IsNeeded = false;
            this.AgentSearch.IsUnique = false;
            this.AgentSearch.KeyTip = StringTable.StringTable.GetString2(30840);
            this.AgentSearch.LabelText = StringTable.StringTable.GetString2(33522);
            this.AgentSearch.Location = new System.Drawing.Point(8, 18);
            this.AgentSearch.MaxLength = 256;
            this.AgentSearch.Name = "xtrSearchData2";
            this.AgentSearch.RelatedLabel = null;
            this.AgentSearch.SaveInField = "RegionID";
            this.AgentSearch.SearchAutoType = ICardType.AgentsCards;
            this.AgentSearch.SearchCondition = "";
            this.AgentSearch.Size = new System.Drawing.Size(287, 27);
            this.AgentSearch.TabIndex = 74;
            this.AgentSearch.Text = StringTable.StringTable.GetString2(8186);
            this.AgentSearch.TextEditorWidth = 206;
            this.AgentSearch.Value = "";
            this.AgentSearch.ValueEquation = "";
            this.AgentSearch.Word = StringTable.StringTable.GetString2(33522);
            // 
            // TableSearch
            // 
            this.TableSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TableSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.TableSearch.InSelectState = true;
            this.TableSearch.Location = new System.Drawing.Point(94, 38);
            this.TableSearch.MyLabel = this.TableLabel;
            this.TableSearch.Name = "spSplitSearshButton1";
            this.TableSearch.SaveInField1 = "ProjectCostCenter";
            this.TableSearch.SaveInField2 = "ProjectID";
            this.TableSearch.SaveTypeField = "ProjectType";
            this.TableSearch.SearchAutoType = ICardType.Projects;
            this.TableSearch.Size = new System.Drawing.Size(452, 31);
            this.TableSearch.TabIndex = 77;
            this.TableSearch.Text = StringTable.StringTable.GetString2(512112);
            this.TableSearch.Value = "";
            this.TableSearch.Word1 = StringTable.StringTable.GetString2(512156);
            this.TableSearch.Word2 = "StandardHall";
            this.TableSearch.WordIsNotSelected = "DefaultHall";
            this.TableSearch.WordWhenCase1 = StringTable.StringTable.GetString2(512212);
            this.TableSearch.WordWhenCase2 = "AcceptCustomerAndCash";
            this.TableSearch.ValueWillLoad += new Dalratra.Controls.SpControls.SerachButtonValueWillLoad(this.OnTableSearchClosing);
            this.TableSearch.ValueCalled += new Dalratra.Controls.SpControls.SerachButtonValueCalled(this.OnTableSearchValue);
            this.TableSearch.WillSearch += new Dalratra.Controls.SpControls.SearchButtonClicked(this.OnTabSelecting);
            // 
            // TableLabel
            // 
            this.TableLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.TableLabel.Id = StringTable.StringTable.GetString2(512262);
            this.TableLabel.Location = new System.Drawing.Point(7, 38);
            this.TableLabel.Name = "obdavoLabel2";
            this.TableLabel.Size = new System.Drawing.Size(84, 31);
            this.TableLabel.TabIndex = 70;
            this.TableLabel.Text = "DefaultHall";
            this.TableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TableLabel.Word = "DefaultHall";
            // 
            // ConfirmButton
            // 
            this.ConfirmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ConfirmButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.ConfirmButton.Id = StringTable.StringTable.GetString2(512338);
            this.ConfirmButton.Location = new System.Drawing.Point(191, 472);
            this.ConfirmButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.ConfirmButton.Name = "xtrButton3";
            this.ConfirmButton.Size = new System.Drawing.Size(105, 80);
            this.ConfirmButton.TabIndex = 73;
            this.ConfirmButton.Text = StringTable.StringTable.GetString2(511774);
            this.ConfirmButton.Word = StringTable.StringTable.GetString2(511774);
            this.ConfirmButton.Click += new System.EventHandler(this.OnToggleLockClick);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PrintButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.PrintButton.Id = StringTable.StringTable.GetString2(512442);
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PrintButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), global::Dalratra.Properties.Resources.Pic088)});
            this.PrintButton.Location = new System.Drawing.Point(302, 515);
            this.PrintButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.PrintButton.Name = "xtrButton4";
            this.PrintButton.Size = new System.Drawing.Size(135, 37);
            this.PrintButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), global::Dalratra.Properties.Resources.Pic088)});
            this.PrintButton.TabIndex = 73;
            this.PrintButton.Text = "Usage_Instructions";
            this.PrintButton.Word = "Usage_Instructions";
            this.PrintButton.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // TimeInput
            // 
            this.TimeInput.AllowNull = true;
            this.TimeInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TimeInput.DateValue = 2.314814814814815E-06;
            this.TimeInput.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeInput.Id = StringTable.StringTable.GetString2(512518);
            this.TimeInput.IsNeeded = false;
            this.TimeInput.KeyTip = "";
            this.TimeInput.LabelText = "";
            this.TimeInput.Location = new System.Drawing.Point(469, 7);
            this.TimeInput.MyLabel = null;
            this.TimeInput.Name = "xtrDataTime1";
            this.TimeInput.ReadOnly = true;
            this.TimeInput.RelatedDateValue = null;
            this.TimeInput.SaveInField = "";
            this.TimeInput.Size = new System.Drawing.Size(94, 26);
            this.TimeInput.TabIndex = 76;
            this.TimeInput.TextEditorWidth = 88;
            this.TimeInput.Value = null;
            this.TimeInput.ValueEquation = "";
            this.TimeInput.ValueNumber = 0D;
            this.TimeInput.View12Hours = true;
            this.TimeInput.ViewSeconds = false;
            this.TimeInput.Word = "";
            // 
            // DateLabel
            // 
            this.DateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DateLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLabel.Id = StringTable.StringTable.GetString2(512604);
            this.DateLabel.Location = new System.Drawing.Point(420, 7);
            this.DateLabel.Name = "obdavoLabel3";
            this.DateLabel.Size = new System.Drawing.Size(49, 26);
            this.DateLabel.TabIndex = 70;
            this.DateLabel.Text = "Time";
            this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DateLabel.Word = "Time";
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainSplitContainer.BackColor = ColorResolver.PanelColor();
            this.MainSplitContainer.Location = new System.Drawing.Point(7, 76);
            this.MainSplitContainer.Name = "NewPOSpanel";
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.LeftButtonsGroup);
            this.MainSplitContainer.Panel1Word = "";
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.Controls.Add(this.RightButtonsGroup);
            this.MainSplitContainer.Panel2Word = "";
            this.MainSplitContainer.Size = new System.Drawing.Size(539, 251);
            this.MainSplitContainer.SplitterDistance = 179;
            this.MainSplitContainer.TabIndex = 77;
            // 
            // LowerSplitContainer
            // 
            this.LowerSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LowerSplitContainer.BackColor = ColorResolver.PanelColor();
            this.LowerSplitContainer.Location = new System.Drawing.Point(7, 75);
            this.LowerSplitContainer.Name = "obdavoRightSplit1";
            // 
            // LowerSplitContainer.Panel1
            // 
            this.LowerSplitContainer.Panel1.Controls.Add(this.ReplacementGroup);
            this.LowerSplitContainer.Panel1Word = "";
            // 
            // LowerSplitContainer.Panel2
            // 
            this.LowerSplitContainer.Panel2.Controls.Add(this.itemsList);
            this.LowerSplitContainer.Panel2.Controls.Add(this.LeftTitleLabel);
            this.LowerSplitContainer.Panel2.Controls.Add(this.DateInput);
            this.LowerSplitContainer.Panel2Word = "";
            this.LowerSplitContainer.Size = new System.Drawing.Size(538, 251);
            this.LowerSplitContainer.SplitterDistance = 339;
            this.LowerSplitContainer.TabIndex = 78;
            this.LowerSplitContainer.Visible = false;
            // 
            // itemsList
            // 
            this.itemsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itemsList.ClearType = Dalratra.Controls.SpControls.CleatType.ClearNumber;
            this.itemsList.IsNedded = false;
            this.itemsList.Location = new System.Drawing.Point(4, 66);
            this.itemsList.MainField = StringTable.StringTable.GetString2(13880);
            this.itemsList.Name = "dataListDetailsView2";
            this.itemsList.QtyField = "";
            this.itemsList.ReadOnly = true;
            this.itemsList.SaveInTable = "";
            this.itemsList.SelectableRow = false;
            this.itemsList.Size = new System.Drawing.Size(188, 182);
            this.itemsList.TabIndex = 6;
            this.itemsList.Word = "Printers";
            // 
            // LeftTitleLabel
            // 
            this.LeftTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LeftTitleLabel.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.LeftTitleLabel.Id = StringTable.StringTable.GetString2(512728);
            this.LeftTitleLabel.Location = new System.Drawing.Point(4, 36);
            this.LeftTitleLabel.Name = "obdavoLabel4";
            this.LeftTitleLabel.Size = new System.Drawing.Size(188, 27);
            this.LeftTitleLabel.TabIndex = 70;
            this.LeftTitleLabel.Text = "Printers";
            this.LeftTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LeftTitleLabel.Word = "Printers";
            // 
            // DateInput
            // 
            this.DateInput.AllowNullValues = false;
            this.DateInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DateInput.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DateInput.DateType = IDateType.Miladi;
            this.DateInput.DateValue = 43788D;
            this.DateInput.DefaultValue = new System.DateTime(((long)(0)));
            this.DateInput.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.DateInput.Id = StringTable.StringTable.GetString2(512804);
            this.DateInput.KeyTip = StringTable.StringTable.GetString2(31592);
            this.DateInput.LabelText = StringTable.StringTable.GetString2(31606);
            this.DateInput.Location = new System.Drawing.Point(7, 6);
            this.DateInput.MaximumSize = new System.Drawing.Size(50, 21);
            this.DateInput.Name = "xtrDataDate1";
            this.DateInput.OnlyDate = false;
            this.DateInput.SaveInField = "CreatedAt";
            this.DateInput.Size = new System.Drawing.Size(185, 27);
            this.DateInput.TabIndex = 71;
            this.DateInput.Text = StringTable.StringTable.GetString2(512880);
            this.DateInput.TextEditorWidth = 131;
            this.DateInput.Value = new System.DateTime(2019, 11, 21, 0, 0, 0, 0);
            this.DateInput.ValueEquation = "";
            this.DateInput.Word = StringTable.StringTable.GetString2(31606);
            // 
            // RightGroup
            // 
            this.RightGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RightGroup.BackColor = ColorResolver.PanelColor();
            this.RightGroup.Controls.Add(this.OrderItems);
            this.RightGroup.Controls.Add(this.RightAddButton);
            this.RightGroup.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.RightGroup.Location = new System.Drawing.Point(191, 330);
            this.RightGroup.Name = "obdavoGroupBoxText3";
            this.RightGroup.RelatedControl = null;
            this.RightGroup.ReplasmentLabel = "";
            this.RightGroup.Size = new System.Drawing.Size(355, 139);
            this.RightGroup.TabIndex = 79;
            this.RightGroup.TabStop = false;
            this.RightGroup.Text = "TableDetails";
            this.RightGroup.Visible = false;
            this.RightGroup.Word = "TableDetails";
            // 
            // OrderItems
            // 
            this.OrderItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrderItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OrderItems.ClearType = Dalratra.Controls.SpControls.CleatType.ClearItems;
            this.OrderItems.IsNedded = false;
            this.OrderItems.Location = new System.Drawing.Point(6, 23);
            this.OrderItems.MainField = StringTable.StringTable.GetString2(13880);
            this.OrderItems.Name = "dataListDetailsView3";
            this.OrderItems.QtyField = "";
            this.OrderItems.ReadOnly = true;
            this.OrderItems.SaveInTable = "";
            this.OrderItems.SelectableRow = false;
            this.OrderItems.Size = new System.Drawing.Size(243, 109);
            this.OrderItems.TabIndex = 7;
            this.OrderItems.Word = "TableDetails";
            this.OrderItems.RowMouseDown += new System.Windows.Forms.MouseEventHandler(this.EditOrderQuantity);
            // 
            // RightAddButton
            // 
            this.RightAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RightAddButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.RightAddButton.Id = StringTable.StringTable.GetString2(512936);
            this.RightAddButton.Location = new System.Drawing.Point(252, 23);
            this.RightAddButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.RightAddButton.Name = "xtrButton5";
            this.RightAddButton.Size = new System.Drawing.Size(100, 109);
            this.RightAddButton.TabIndex = 73;
            this.RightAddButton.Text = "ClearDetails";
            this.RightAddButton.Word = "ClearDetails";
            this.RightAddButton.Click += new System.EventHandler(this.OnAddPaymentMethodClick);
            // 
            // ExtraButton
            // 
            this.ExtraButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExtraButton.BackColor = ThemeSlotRegistry.Selected();
            this.ExtraButton.Enabled = false;
            this.ExtraButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.ExtraButton.Id = StringTable.StringTable.GetString2(513012);
            this.ExtraButton.Location = new System.Drawing.Point(550, 368);
            this.ExtraButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.ExtraButton.Name = "xtrButton6";
            this.ExtraButton.Size = new System.Drawing.Size(227, 50);
            this.ExtraButton.TabIndex = 73;
            this.ExtraButton.Text = StringTable.StringTable.GetString2(513120);
            this.ExtraButton.Word = StringTable.StringTable.GetString2(513120);
            this.ExtraButton.Click += new System.EventHandler(this.OnToggleReadOnlyClick);
            // 
            // TotalInput
            // 
            this.TotalInput.AllowNegative = true;
            this.TotalInput.AllowPart = true;
            this.TotalInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TotalInput.AutoNumber = true;
            this.TotalInput.CharsList = "";
            this.TotalInput.ClearOnNew = true;
            this.TotalInput.DefaultValue = 0D;
            this.TotalInput.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalInput.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.TotalInput.FormatType = IFormatetype.Custom;
            this.TotalInput.Id = StringTable.StringTable.GetString2(513150);
            this.TotalInput.IsNeeded = true;
            this.TotalInput.IsUnique = true;
            this.TotalInput.KeyTip = StringTable.StringTable.GetString2(32290);
            this.TotalInput.LabelText = StringTable.StringTable.GetString2(31426);
            this.TotalInput.Location = new System.Drawing.Point(567, 7);
            this.TotalInput.MaxLength = 256;
            this.TotalInput.Name = "xtrDataNumber4";
            this.TotalInput.RelatedLabel = null;
            this.TotalInput.ReserveWord = "";
            this.TotalInput.SaveInField = "IntRef";
            this.TotalInput.Size = new System.Drawing.Size(211, 26);
            this.TotalInput.TabIndex = 74;
            this.TotalInput.TextEditorWidth = 122;
            this.TotalInput.Value = 0D;
            this.TotalInput.ValueEquation = "";
            this.TotalInput.Word = StringTable.StringTable.GetString2(31426);
            // 
            // AddSplitButton
            // 
            this.AddSplitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AddSplitButton.BackColor = ThemeSlotRegistry.Selected();
            this.AddSplitButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.AddSplitButton.Id = StringTable.StringTable.GetString2(513226);
            this.AddSplitButton.Location = new System.Drawing.Point(550, 422);
            this.AddSplitButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.AddSplitButton.Name = "xtrButton7";
            this.AddSplitButton.Size = new System.Drawing.Size(227, 46);
            this.AddSplitButton.TabIndex = 80;
            this.AddSplitButton.Text = StringTable.StringTable.GetString2(513320);
            this.AddSplitButton.Word = StringTable.StringTable.GetString2(513320);
            this.AddSplitButton.Click += new System.EventHandler(this.OnAddSplitClick);
            // 
            // SplitCountButton
            // 
            this.SplitCountButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitCountButton.BackColor = ThemeSlotRegistry.Selected();
            this.SplitCountButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.SplitCountButton.Id = StringTable.StringTable.GetString2(513344);
            this.SplitCountButton.Location = new System.Drawing.Point(550, 368);
            this.SplitCountButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.SplitCountButton.Name = "xtrButton8";
            this.SplitCountButton.Size = new System.Drawing.Size(227, 50);
            this.SplitCountButton.TabIndex = 80;
            this.SplitCountButton.Text = "CloseSale";
            this.SplitCountButton.Visible = false;
            this.SplitCountButton.Word = "CloseSale";
            this.SplitCountButton.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // ToggleButton2
            // 
            this.ToggleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ToggleButton2.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 12F);
            this.ToggleButton2.Id = StringTable.StringTable.GetString2(513472);
            this.ToggleButton2.Location = new System.Drawing.Point(302, 472);
            this.ToggleButton2.Name = "xtrToggleButton1";
            this.ToggleButton2.Size = new System.Drawing.Size(135, 37);
            this.ToggleButton2.TabIndex = 73;
            this.ToggleButton2.Text = "SearchMode";
            this.ToggleButton2.Word = "SearchMode";
            // 
            // TablePanel
            // 
            this.TablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TablePanel.CloneGrid = null;
            this.TablePanel.Location = new System.Drawing.Point(7, 75);
            this.TablePanel.Name = "splitTablePanel1";
            this.TablePanel.Size = new System.Drawing.Size(539, 252);
            this.TablePanel.TabIndex = 81;
            this.TablePanel.Visible = false;
            this.TablePanel.SelectionChanged += new System.EventHandler(this.OnSplitTableSelected);
            // 
            // HelpButton
            // 
            this.HelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.HelpButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 10F);
            this.HelpButton.Id = StringTable.StringTable.GetString2(513600);
            this.HelpButton.Location = new System.Drawing.Point(94, 520);
            this.HelpButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.HelpButton.Name = "xtrButton9";
            this.HelpButton.Size = new System.Drawing.Size(92, 32);
            this.HelpButton.TabIndex = 82;
            this.HelpButton.Text = "AcceptPayment";
            this.HelpButton.Word = "AcceptPayment";
            this.HelpButton.Click += new System.EventHandler(this.ShowPosReport);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CloseButton.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 10F);
            this.CloseButton.Id = StringTable.StringTable.GetString2(513676);
            this.CloseButton.Location = new System.Drawing.Point(7, 520);
            this.CloseButton.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.CloseButton.Name = "xtrButton12";
            this.CloseButton.Size = new System.Drawing.Size(84, 32);
            this.CloseButton.TabIndex = 82;
            this.CloseButton.Text = "Cancel";
            this.CloseButton.Word = "Cancel";
            // 
            // FrmTouchPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.TablePanel);
            this.Controls.Add(this.AddSplitButton);
            this.Controls.Add(this.RightGroup);
            this.Controls.Add(this.TableSearch);
            this.Controls.Add(this.CustomerSearch);
            this.Controls.Add(this.TableLabel);
            this.Controls.Add(this.CustomerLabel);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.ReferenceLabel);
            this.Controls.Add(this.TimeInput);
            this.Controls.Add(this.TotalNumber);
            this.Controls.Add(this.TotalInput);
            this.Controls.Add(this.ItemSearch);
            this.Controls.Add(this.DetailsList);
            this.Controls.Add(this.ConfirmButton);
            this.Controls.Add(this.BottomButtonsGroup);
            this.Controls.Add(this.DateLabel);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.ToggleButton2);
            this.Controls.Add(this.NumberPad);
            this.Controls.Add(this.LowerSplitContainer);
            this.Controls.Add(this.MainSplitContainer);
            this.Controls.Add(this.SplitCountButton);
            this.Controls.Add(this.ExtraButton);
            this.Name = StringTable.StringTable.GetString2(513752);
            this.PostedField = StringTable.StringTable.GetString2(36914);
            this.SaveInTable = "SpEntryType";
            this.Text = StringTable.StringTable.GetString2(513778);
            this.DataWillBeInserted += new BooleanEventHandler(this.OnTotalRefreshRequested);
            this.Load += new System.EventHandler(this.FrmTouchPOS_Load);
            this.DataWillBeUpdated += new System.EventHandler(this.OnRefreshClick);
            this.DataRecordLoaded += new System.EventHandler(this.OnDateInputReady);
            this.FormLoaded += new System.EventHandler(this.AttachNumberButtons);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ReplacementGroup.ResumeLayout(false);
            this.ReplacementGroup.PerformLayout();
            this.PriceGroup.ResumeLayout(false);
            this.PriceGroup.PerformLayout();
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            this.MainSplitContainer.ResumeLayout(false);
            this.LowerSplitContainer.Panel1.ResumeLayout(false);
            this.LowerSplitContainer.Panel2.ResumeLayout(false);
            this.LowerSplitContainer.Panel2.PerformLayout();
            this.LowerSplitContainer.ResumeLayout(false);
            this.RightGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
