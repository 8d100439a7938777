/*
 * Builds the restaurant point-of-sale screen in code by creating every control, configuring it and
 * hanging it in the form's control tree. The code first creates every control, then suspends
 * layout on the form and each container. It then sets geometry, anchors, string-table captions and
 * field bindings for each control, wires its events to handler methods, and resumes layout once at
 * the end. Three full-size panels share the central area (the item split, the payment split and
 * the split-tables panel), and the options and payments groups share one smaller rectangle. Only
 * the item split and the options group start visible, so the screen changes mode by flipping
 * Visible and relies on the Controls.Add order for stacking. Many control names are properties
 * that forward to the fields the rest of the class uses, so the instances created here are the
 * ones everything else reads.
 */
using Elegant.Ui;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Forms.InheritsDalratra;
using AnchorStyles = System.Windows.Forms.AnchorStyles;
using _Text = StringTable.StringTable;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantPOS : DataForm
    {
        /// <summary>
        /// Must run before any code touches the controls, because every control field is null until
        /// the matching new below. The steps follow a fixed order: create all instances, suspend
        /// layout, set properties and add children, wire events, and then resume layout. Each call
        /// creates a fresh set of controls and stores it through the aliases.
        /// </summary>
        private void BuildLayout()
        {
            // Every instance is created before any property is set because later steps refer
            // across controls. TableSearch.MyLabel points at tableLabel, and the group boxes and
            // split panels add their children before those children's own blocks run. Setting any
            // of these out of order would pass null.
            categoriesGroup = new XtrButtonsGroup();
            numberPad = new Controls.EnterDataXtra.NumberButtons();
            productsGroup = new XtrButtonsGroup();
            optionsGroup = new XtrButtonsGroup();
            itemsGrid = new Controls.SpControls.DataListDetailsView();
            costCenterSearch = new Controls.SpControls.SpSearchData();
            costCenterLabel = new Controls.Ribbon.ObdavoLabel();
            itemSearch = new Controls.EnterDataXtra.XtrSearchData();
            itemSearchLabel = new Label();
            confirmButton = new XtrButton();
            sideActionButton = new XtrButton();
            totalAmountBox = new Controls.EnterDataXtra.XtrDataNumber();
            paymentPanel = new Controls.Ribbon.ObdavoGroupBox();
            amountBox = new Controls.EnterDataXtra.XtrDataNumber();
            paymentMethodsGroup = new Controls.Ribbon.ObdavoGroupBox();
            remainingBox = new Controls.EnterDataXtra.XtrDataNumber();
            paymentMethodsButtons = new XtrButtonsGroup();
            agentSearch = new Controls.EnterDataXtra.XtrSearchData();
            TableSearch = new Controls.SpControls.SpSplitSearshButton();
            tableLabel = new Controls.Ribbon.ObdavoLabel();
            amountButton = new XtrButton();
            printPreviewButton = new XtrButton();
            readingTimeBox = new Controls.EnterDataDalratra.XtrDataTime();
            timeLabel = new Controls.Ribbon.ObdavoLabel();
            itemsSplit = new ObdavoSplitContainer();
            paymentSplit = new ObdavoSplitContainer();
            summaryList = new Controls.SpControls.DataListDetailsView();
            summaryLabel = new Controls.Ribbon.ObdavoLabel();
            readingDateBox = new Controls.EnterDataXtra.XtrDataDate();
            paymentsGroup = new Controls.Ribbon.ObdavoGroupBox();
            paymentsList = new Controls.SpControls.DataListDetailsView();
            addPaymentButton = new XtrButton();
            readOnlyToggleButton = new XtrButton();
            documentNumberBox = new Controls.EnterDataXtra.XtrDataNumber();
            mergeButton = new XtrButton();
            closeSplitButton = new XtrButton();
            optionToggle = new XtrToggleButton();
            splitTables = new SplitTablePanel();
            processButton = new XtrButton();
            closeButton = new XtrButton();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            // Suspending layout on each container that receives children, and on the form itself,
            // stops the many Location, Size, Anchor and Controls.Add calls below from each causing
            // a layout pass. The split containers' Panel1 and Panel2 are suspended together with
            // their parents. The matching Resume calls at the end then lay everything out once.
            paymentPanel.SuspendLayout();
            paymentMethodsGroup.SuspendLayout();
            itemsSplit.Panel1.SuspendLayout();
            itemsSplit.Panel2.SuspendLayout();
            itemsSplit.SuspendLayout();
            paymentSplit.Panel1.SuspendLayout();
            paymentSplit.Panel2.SuspendLayout();
            paymentSplit.SuspendLayout();
            paymentsGroup.SuspendLayout();
            SuspendLayout();
            // 
            // categoriesGroup
            // 
            categoriesGroup.AutoScroll = true;
            categoriesGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Dock Fill sizes the group to itemsSplit.Panel1, so the Location and Size set next
            // only hold until the first layout. They already agree with it: the width 179 equals
            // itemsSplit.SplitterDistance and the height 251 equals the split's height.
            categoriesGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            categoriesGroup.Location = new System.Drawing.Point(0, 0);
            categoriesGroup.Name = _Text.GetString2(35454);
            categoriesGroup.SaveValue = "";
            categoriesGroup.Size = new System.Drawing.Size(179, 251);
            // Several controls below share TabIndex values, for example many buttons with 73 and
            // many inputs with 74. Among equal indices the framework decides the tab order, so
            // these numbers alone do not fix it.
            categoriesGroup.TabIndex = 1;
            // 
            // numberPad
            // 
            numberPad.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            numberPad.AutoSentKey = true;
            // This is the largest font on the keypad and the only bold one. The family name is a
            // string-table entry like every other caption here.
            numberPad.Font = new System.Drawing.Font(_Text.GetString2(178460), 18F, System.Drawing.FontStyle.Bold);
            numberPad.ForeColor = System.Drawing.SystemColors.HighlightText;
            numberPad.Location = new System.Drawing.Point(7, 331);
            numberPad.Name = _Text.GetString2(317272);
            numberPad.Size = new System.Drawing.Size(181, 186);
            numberPad.StyleColor = System.Drawing.Color.White;
            numberPad.StyleColor2 = System.Drawing.Color.WhiteSmoke;
            numberPad.TabIndex = 2;
            numberPad.Text = _Text.GetString2(317272);
            numberPad.ButtonClicked += OnNumberButtonClicked;
            // 
            // productsGroup
            // 
            productsGroup.AutoScroll = true;
            productsGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The Size set a few lines below matches what Dock Fill produces in Panel2. The split
            // is 539 px wide, the splitter sits at 179, and the default splitter is 4 px wide, so
            // 539 - 179 - 4 = 356.
            productsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            productsGroup.Location = new System.Drawing.Point(0, 0);
            productsGroup.Name = _Text.GetString2(35408);
            productsGroup.SaveValue = "";
            productsGroup.Size = new System.Drawing.Size(356, 251);
            productsGroup.TabIndex = 4;
            // 
            // optionsGroup
            // 
            optionsGroup.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // This group occupies exactly the rectangle of paymentsGroup: (191,330), 355 x 139,
            // with the same Bottom|Left|Right anchor. paymentsGroup starts hidden and is added to
            // the form earlier, which puts it in front, so showing paymentsGroup covers this group
            // without moving it.
            optionsGroup.AutoScroll = true;
            optionsGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            optionsGroup.Location = new System.Drawing.Point(191, 330);
            optionsGroup.Name = _Text.GetString2(511104);
            optionsGroup.SaveValue = "";
            optionsGroup.Size = new System.Drawing.Size(355, 139);
            optionsGroup.TabIndex = 5;
            // 
            // itemsGrid
            // 
            itemsGrid.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            // A Top|Bottom|Right anchor keeps the grid 227 px wide, pins it to the right edge and
            // lets it grow in height with the form. Its right edge is at 550 + 227 = 777, 7 px
            // inside the 784 px client width, and that margin is kept on resize.
            itemsGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            itemsGrid.ClearType = Dalratra.Controls.SpControls.CleatType.ClearItems;
            itemsGrid.IsNedded = true;
            itemsGrid.Location = new System.Drawing.Point(550, 96);
            // MainField, QtyField and SaveInTable come from the string table, like the captions,
            // so the grid's data binding follows those table entries rather than literals in this
            // code. summaryList and paymentsList use the same MainField entry, but only this grid
            // sets a quantity field and a target table.
            itemsGrid.MainField = _Text.GetString2(13880);
            itemsGrid.Name = _Text.GetString2(3506);
            itemsGrid.QtyField = _Text.GetString2(22378);
            // Of the three details lists built here, this is the only one that is editable, has
            // selectable rows and has IsNedded set. summaryList and paymentsList are read-only
            // with unselectable rows.
            itemsGrid.ReadOnly = false;
            itemsGrid.SaveInTable = _Text.GetString2(511134);
            itemsGrid.SelectableRow = true;
            itemsGrid.Size = new System.Drawing.Size(227, 266);
            itemsGrid.TabIndex = 6;
            itemsGrid.Word = _Text.GetString2(30750);
            // Row clicks here go to OnDetailsMouseDown, while paymentsList sends the same event to
            // EditSelectedItemAmount. Code that reacts to a row click therefore depends on which
            // list raised it.
            itemsGrid.RowMouseDown += OnDetailsMouseDown;
            // 
            // costCenterSearch
            // 
            costCenterSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            costCenterSearch.BackColor = System.Drawing.Color.White;
            // The control starts disabled. Its Top|Left|Right anchor moves its right edge with the
            // form, while totalAmountBox (Top|Right) moves by the same amount. That keeps the 4 px
            // gap between them: at design size the search ends at 76 + 147 = 223 and the total box
            // starts at 227, and after a 100 px widening these become 323 and 327.
            costCenterSearch.Enabled = false;
            costCenterSearch.ExtraCondition = "";
            costCenterSearch.Font = new System.Drawing.Font(_Text.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            costCenterSearch.Image = Properties.Resources.Pic022;
            costCenterSearch.ImageSize = new System.Drawing.Size(16, 16);
            costCenterSearch.Location = new System.Drawing.Point(76, 7);
            costCenterSearch.Name = _Text.GetString2(32724);
            costCenterSearch.SaveInField = _Text.GetString2(471626);
            // The search type decides which kind of card the control looks up. The value it picks
            // is written to the field named by SaveInField, and it starts empty.
            costCenterSearch.SearchAutoType = ICardType.CostCenters;
            costCenterSearch.Size = new System.Drawing.Size(147, 26);
            costCenterSearch.TabIndex = 69;
            costCenterSearch.Value = "";
            // 
            // costCenterLabel
            // 
            costCenterLabel.Font = new System.Drawing.Font(_Text.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Labels without an explicit Anchor keep the framework default of Top|Left, so this
            // one and tableLabel stay in place when the form widens.
            costCenterLabel.Id = _Text.GetString2(511150);
            costCenterLabel.Location = new System.Drawing.Point(9, 7);
            costCenterLabel.Name = _Text.GetString2(3590);
            costCenterLabel.Size = new System.Drawing.Size(64, 26);
            costCenterLabel.TabIndex = 70;
            costCenterLabel.Text = _Text.GetString2(511226);
            costCenterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            costCenterLabel.Word = _Text.GetString2(511226);
            // 
            // itemSearch
            // 
            itemSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            // ClearOnNew is set on every input here that has the property, so all of them reset
            // together when a new record starts.
            itemSearch.ClearOnNew = true;
            itemSearch.DefaultValue = "";
            itemSearch.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            itemSearch.Id = _Text.GetString2(511242);
            itemSearch.IsNeeded = false;
            itemSearch.IsUnique = false;
            itemSearch.KeyTip = "";
            itemSearch.Location = new System.Drawing.Point(551, 64);
            itemSearch.MaxLength = 256;
            itemSearch.Name = _Text.GetString2(49580);
            itemSearch.RelatedLabel = null;
            // SaveInField is empty here, while costCenterSearch and agentSearch name a field. The
            // value picked in this box is therefore not stored through that property; the
            // ValueChanged event below is how the form reacts to it.
            itemSearch.SaveInField = "";
            itemSearch.SearchAutoType = ICardType.Items;
            itemSearch.SearchCondition = "";
            itemSearch.Size = new System.Drawing.Size(193, 27);
            itemSearch.TabIndex = 71;
            itemSearch.Text = _Text.GetString2(8186);
            itemSearch.TextEditorWidth = 187;
            itemSearch.Value = "";
            itemSearch.ValueEquation = "";
            itemSearch.Word = "";
            itemSearch.ValueChanged += OnSearchEnter;
            // 
            // itemSearchLabel
            // 
            itemSearchLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            itemSearchLabel.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            // Setting Id shows that Label here is the toolkit label brought in by the using
            // directives, because the plain Windows Forms Label has no Id property.
            itemSearchLabel.Id = _Text.GetString2(511318);
            itemSearchLabel.Location = new System.Drawing.Point(551, 38);
            itemSearchLabel.Name = _Text.GetString2(5788);
            // The 227 px width matches itemsGrid, and like the grid the label is anchored to the
            // right. The label, itemSearch and the grid therefore stay stacked in one right-hand
            // column at y 38, 64 and 96.
            itemSearchLabel.Size = new System.Drawing.Size(227, 20);
            itemSearchLabel.TabIndex = 72;
            itemSearchLabel.Text = _Text.GetString2(511394);
            itemSearchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // confirmButton
            // 
            confirmButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            // This button has the largest caption font on the form. Its bottom edge at 472 + 80 =
            // 552 keeps 9 px to the 561 px client bottom, and the Bottom|Right anchor preserves
            // that gap.
            confirmButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 20F);
            confirmButton.Id = _Text.GetString2(511428);
            confirmButton.Location = new System.Drawing.Point(551, 472);
            // Most buttons have MyCommand None, so their only action is their Click handler.
            // closeButton is the one button given a form command (CloseForm), and no Click handler
            // is attached to it.
            confirmButton.MyCommand = Classes.FormCommand.None;
            confirmButton.Name = _Text.GetString2(112728);
            confirmButton.Size = new System.Drawing.Size(224, 80);
            confirmButton.TabIndex = 73;
            confirmButton.Text = _Text.GetString2(21520);
            confirmButton.Word = _Text.GetString2(21520);
            confirmButton.Click += OnSaveClick;
            // 
            // sideActionButton
            // 
            sideActionButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            sideActionButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            sideActionButton.Id = _Text.GetString2(511504);
            // sideActionButton ends at 443 + 100 = 543, 8 px left of confirmButton at 551. Both
            // are anchored Bottom|Right, so they move together and keep that gap.
            sideActionButton.Location = new System.Drawing.Point(443, 472);
            sideActionButton.MyCommand = Classes.FormCommand.None;
            sideActionButton.Name = _Text.GetString2(126180);
            sideActionButton.Size = new System.Drawing.Size(100, 80);
            sideActionButton.TabIndex = 73;
            sideActionButton.Text = _Text.GetString2(126194);
            sideActionButton.Word = _Text.GetString2(126194);
            sideActionButton.Click += OnNewClick;
            // 
            // totalAmountBox
            // 
            totalAmountBox.AllowNegative = true;
            totalAmountBox.AllowPart = true;
            totalAmountBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            totalAmountBox.AutoNumber = true;
            totalAmountBox.CharsList = "";
            totalAmountBox.ClearOnNew = true;
            totalAmountBox.DefaultValue = 0D;
            totalAmountBox.Font = new System.Drawing.Font(_Text.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            totalAmountBox.FormatCostom = _Text.GetString2(10162);
            // The total box and the documentNumberBox format with the Custom type. amountBox and
            // remainingBox use the Ammount type, even though all four set FormatCostom to the same
            // string-table entry.
            totalAmountBox.FormatType = IFormatetype.Custom;
            totalAmountBox.Id = _Text.GetString2(511580);
            // IsNeeded marks this box as required. Of the numeric boxes here, only this one and
            // documentNumberBox set it.
            totalAmountBox.IsNeeded = true;
            totalAmountBox.IsUnique = false;
            totalAmountBox.KeyTip = _Text.GetString2(32290);
            totalAmountBox.LabelText = _Text.GetString2(32980);
            totalAmountBox.Location = new System.Drawing.Point(227, 7);
            totalAmountBox.MaxLength = 256;
            totalAmountBox.Name = _Text.GetString2(511656);
            totalAmountBox.RelatedLabel = null;
            totalAmountBox.ReserveWord = "";
            totalAmountBox.SaveInField = _Text.GetString2(8452);
            totalAmountBox.Size = new System.Drawing.Size(187, 26);
            totalAmountBox.TabIndex = 74;
            totalAmountBox.TextEditorWidth = 83;
            totalAmountBox.Value = 0D;
            totalAmountBox.ValueEquation = "";
            totalAmountBox.Word = _Text.GetString2(32980);
            // 
            // paymentPanel
            // 
            paymentPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // The panel is anchored on all sides inside paymentSplit.Panel1, so it stretches with
            // that panel. Its 339 x 251 size equals paymentSplit's SplitterDistance and height.
            paymentPanel.BackColor = System.Drawing.Color.Transparent;
            // The three inputs are added before their own blocks below set their size and
            // position. Because this panel's layout is suspended, they are laid out once when
            // ResumeLayout and PerformLayout run near the end.
            paymentPanel.Controls.Add(amountBox);
            paymentPanel.Controls.Add(paymentMethodsGroup);
            paymentPanel.Controls.Add(agentSearch);
            paymentPanel.Location = new System.Drawing.Point(0, 0);
            paymentPanel.Name = _Text.GetString2(511676);
            paymentPanel.RelatedControl = null;
            paymentPanel.ReplasmentLabel = "";
            paymentPanel.Size = new System.Drawing.Size(339, 251);
            paymentPanel.TabIndex = 75;
            paymentPanel.TabStop = false;
            paymentPanel.Word = "";
            // 
            // amountBox
            // 
            amountBox.AllowNegative = true;
            amountBox.AllowPart = true;
            // Unlike totalAmountBox, this amount box does not auto-number and is not required, so
            // it may stay at its default of 0.
            amountBox.AutoNumber = false;
            amountBox.CharsList = "";
            amountBox.ClearOnNew = true;
            amountBox.DefaultValue = 0D;
            amountBox.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            amountBox.FormatCostom = _Text.GetString2(10162);
            amountBox.FormatType = IFormatetype.Ammount;
            amountBox.Id = _Text.GetString2(511698);
            amountBox.IsNeeded = false;
            amountBox.IsUnique = false;
            amountBox.KeyTip = _Text.GetString2(30840);
            amountBox.LabelText = _Text.GetString2(511774);
            amountBox.Location = new System.Drawing.Point(8, 52);
            amountBox.MaxLength = 256;
            amountBox.Name = _Text.GetString2(35316);
            amountBox.RelatedLabel = null;
            amountBox.ReserveWord = "";
            amountBox.SaveInField = _Text.GetString2(511792);
            amountBox.Size = new System.Drawing.Size(324, 27);
            amountBox.TabIndex = 74;
            amountBox.TextEditorWidth = 243;
            amountBox.Value = 0D;
            amountBox.ValueEquation = "";
            amountBox.Word = _Text.GetString2(511774);
            // Three handlers react to this box: OnPanelResized on Resize, and OnAmountEntered and
            // OnAmountLeft as keyboard focus enters and leaves it.
            amountBox.Resize += OnPanelResized;
            amountBox.Enter += OnAmountEntered;
            amountBox.Leave += OnAmountLeft;
            // 
            // paymentMethodsGroup
            // 
            paymentMethodsGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // The group sits below amountBox, which ends at 52 + 27 = 79, and starts at y 83. Its
            // four-sided anchor lets it absorb any growth of paymentPanel.
            paymentMethodsGroup.BackColor = System.Drawing.Color.Transparent;
            paymentMethodsGroup.Controls.Add(remainingBox);
            paymentMethodsGroup.Controls.Add(paymentMethodsButtons);
            paymentMethodsGroup.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            paymentMethodsGroup.Location = new System.Drawing.Point(6, 83);
            paymentMethodsGroup.Name = _Text.GetString2(511820);
            paymentMethodsGroup.RelatedControl = null;
            paymentMethodsGroup.ReplasmentLabel = "";
            paymentMethodsGroup.Size = new System.Drawing.Size(327, 162);
            paymentMethodsGroup.TabIndex = 76;
            paymentMethodsGroup.TabStop = false;
            paymentMethodsGroup.Text = _Text.GetString2(511832);
            paymentMethodsGroup.Word = _Text.GetString2(511832);
            // 
            // remainingBox
            // 
            remainingBox.AllowNegative = true;
            remainingBox.AllowPart = true;
            // A Bottom|Left|Right anchor keeps this box on the group's lower edge, 162 - (128 +
            // 27) = 7 px above it, while paymentMethodsButtons above stretches into any extra
            // height.
            remainingBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            remainingBox.AutoNumber = false;
            remainingBox.CharsList = "";
            remainingBox.ClearOnNew = true;
            remainingBox.DefaultValue = 0D;
            remainingBox.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            remainingBox.FormatCostom = _Text.GetString2(10162);
            remainingBox.FormatType = IFormatetype.Ammount;
            remainingBox.Id = _Text.GetString2(511874);
            remainingBox.IsNeeded = false;
            remainingBox.IsUnique = false;
            remainingBox.KeyTip = _Text.GetString2(32290);
            remainingBox.LabelText = _Text.GetString2(35076);
            remainingBox.Location = new System.Drawing.Point(5, 128);
            remainingBox.MaxLength = 256;
            remainingBox.Name = _Text.GetString2(511950);
            // ReadOnly keeps the user from typing into this box. Among the number boxes, only this
            // one is read-only, so its value can change only through code.
            remainingBox.ReadOnly = true;
            remainingBox.RelatedLabel = null;
            remainingBox.ReserveWord = "";
            remainingBox.SaveInField = _Text.GetString2(511968);
            remainingBox.Size = new System.Drawing.Size(317, 27);
            remainingBox.TabIndex = 74;
            remainingBox.TextEditorWidth = 201;
            remainingBox.Value = 0D;
            remainingBox.ValueEquation = "";
            remainingBox.Word = _Text.GetString2(35076);
            // 
            // paymentMethodsButtons
            // 
            paymentMethodsButtons.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // The button area is anchored on all four sides. It spans y 22 to 122, which leaves 6
            // px above remainingBox at 128, and when the group grows the extra height goes to this
            // area while remainingBox slides down.
            paymentMethodsButtons.AutoScroll = true;
            paymentMethodsButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            paymentMethodsButtons.Location = new System.Drawing.Point(5, 22);
            paymentMethodsButtons.Name = _Text.GetString2(511994);
            paymentMethodsButtons.SaveValue = "";
            paymentMethodsButtons.Size = new System.Drawing.Size(317, 100);
            paymentMethodsButtons.TabIndex = 5;
            // 
            // agentSearch
            // 
            agentSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            // The search is anchored Top|Left|Right at the top of paymentPanel. It is 287 px wide,
            // so its right edge is 44 px inside the panel's 339 px, and that margin is kept as the
            // panel stretches.
            agentSearch.ClearOnNew = true;
            agentSearch.DefaultValue = "";
            agentSearch.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            agentSearch.Id = _Text.GetString2(512022);
            agentSearch.IsNeeded = false;
            agentSearch.IsUnique = false;
            agentSearch.KeyTip = _Text.GetString2(30840);
            agentSearch.LabelText = _Text.GetString2(33522);
            agentSearch.Location = new System.Drawing.Point(8, 18);
            agentSearch.MaxLength = 256;
            agentSearch.Name = _Text.GetString2(33536);
            agentSearch.RelatedLabel = null;
            agentSearch.SaveInField = _Text.GetString2(452284);
            agentSearch.SearchAutoType = ICardType.AgentsCards;
            agentSearch.SearchCondition = "";
            agentSearch.Size = new System.Drawing.Size(287, 27);
            agentSearch.TabIndex = 74;
            agentSearch.Text = _Text.GetString2(8186);
            agentSearch.TextEditorWidth = 206;
            agentSearch.Value = "";
            agentSearch.ValueEquation = "";
            agentSearch.Word = _Text.GetString2(33522);
            // 
            // TableSearch
            // 
            TableSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            TableSearch.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            TableSearch.InSelectState = true;
            TableSearch.Location = new System.Drawing.Point(94, 38);
            // Linking the label lets the search drive tableLabel. tableLabel's initial Text and
            // Word use the same entry as WordIsNotSelected (512188), so the label starts with the
            // caption for the not-selected case.
            TableSearch.MyLabel = tableLabel;
            TableSearch.Name = _Text.GetString2(512098);
            // The split search writes to three stored fields: two value fields and a type field.
            // SaveTypeField is the only one that names a type.
            TableSearch.SaveInField1 = _Text.GetString2(472024);
            TableSearch.SaveInField2 = _Text.GetString2(22266);
            TableSearch.SaveTypeField = _Text.GetString2(59620);
            TableSearch.SearchAutoType = ICardType.Projects;
            TableSearch.Size = new System.Drawing.Size(452, 31);
            TableSearch.TabIndex = 77;
            TableSearch.Text = _Text.GetString2(512112);
            TableSearch.Value = "";
            TableSearch.Word1 = _Text.GetString2(512156);
            TableSearch.Word2 = _Text.GetString2(512174);
            TableSearch.WordIsNotSelected = _Text.GetString2(512188);
            TableSearch.WordWhenCase1 = _Text.GetString2(512212);
            TableSearch.WordWhenCase2 = _Text.GetString2(512238);
            // The three events go to handlers whose names do not follow the event names:
            // ValueWillLoad goes to OnSplitReaderClosing, ValueCalled to FillSearchValue and
            // WillSearch to OnTableSelectionChanging. When tracing a search, start from these
            // pairs.
            TableSearch.ValueWillLoad += OnSplitReaderClosing;
            TableSearch.ValueCalled += FillSearchValue;
            TableSearch.WillSearch += OnTableSelectionChanging;
            // 
            // tableLabel
            // 
            tableLabel.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            tableLabel.Id = _Text.GetString2(512262);
            tableLabel.Location = new System.Drawing.Point(7, 38);
            tableLabel.Name = _Text.GetString2(54484);
            tableLabel.Size = new System.Drawing.Size(84, 31);
            tableLabel.TabIndex = 70;
            tableLabel.Text = _Text.GetString2(512188);
            tableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            tableLabel.Word = _Text.GetString2(512188);
            // 
            // amountButton
            // 
            amountButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            amountButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            amountButton.Id = _Text.GetString2(512338);
            amountButton.Location = new System.Drawing.Point(191, 472);
            amountButton.MyCommand = Classes.FormCommand.None;
            amountButton.Name = _Text.GetString2(512414);
            amountButton.Size = new System.Drawing.Size(105, 80);
            amountButton.TabIndex = 73;
            // The caption uses entry 511774, the same entry as amountBox's LabelText and Word, so
            // this button and the amount box show the same wording.
            amountButton.Text = _Text.GetString2(511774);
            amountButton.Word = _Text.GetString2(511774);
            amountButton.Click += OnToggleRibbonClick;
            // 
            // printPreviewButton
            // 
            printPreviewButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            printPreviewButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            printPreviewButton.Id = _Text.GetString2(512442);
            printPreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The same image, under the same key 6034, goes into both the large and the small
            // image lists, so the button shows the same picture whichever list is used.
            printPreviewButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(_Text.GetString2(6034), Properties.Resources.Pic088)});
            // The button sits at y 515, under optionToggle, which ends at 472 + 37 = 509. Both are
            // 135 px wide at x 302 and anchored Bottom|Left, so they form one column.
            printPreviewButton.Location = new System.Drawing.Point(302, 515);
            printPreviewButton.MyCommand = Classes.FormCommand.None;
            printPreviewButton.Name = _Text.GetString2(122572);
            printPreviewButton.Size = new System.Drawing.Size(135, 37);
            printPreviewButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
                new Elegant.Ui.ControlImage(_Text.GetString2(6034), Properties.Resources.Pic088)});
            printPreviewButton.TabIndex = 73;
            printPreviewButton.Text = _Text.GetString2(17746);
            printPreviewButton.Word = _Text.GetString2(17746);
            printPreviewButton.Click += OnPrintPreviewClick;
            // 
            // readingTimeBox
            // 
            readingTimeBox.AllowNull = true;
            readingTimeBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            readingTimeBox.DateValue = 2.31482E-06D;
            readingTimeBox.Font = new System.Drawing.Font(_Text.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            readingTimeBox.Id = _Text.GetString2(512518);
            readingTimeBox.IsNeeded = false;
            readingTimeBox.KeyTip = "";
            readingTimeBox.LabelText = "";
            readingTimeBox.Location = new System.Drawing.Point(469, 7);
            readingTimeBox.MyLabel = null;
            readingTimeBox.Name = _Text.GetString2(512594);
            // The box is read-only and its SaveInField is empty. Users cannot edit it and it names
            // no stored field, so any time it shows has to be assigned in code; the form's
            // DataRecordLoaded event goes to LoadReadingTime.
            readingTimeBox.ReadOnly = true;
            readingTimeBox.RelatedDateValue = null;
            readingTimeBox.SaveInField = "";
            readingTimeBox.Size = new System.Drawing.Size(94, 26);
            readingTimeBox.TabIndex = 76;
            readingTimeBox.TextEditorWidth = 88;
            readingTimeBox.Value = default(System.DateTime?);
            readingTimeBox.ValueEquation = "";
            readingTimeBox.ValueNumber = 0D;
            // The time shows in 12-hour form without seconds.
            readingTimeBox.View12Hours = true;
            readingTimeBox.ViewSeconds = false;
            readingTimeBox.Word = "";
            // 
            // timeLabel
            // 
            timeLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            // The label ends at 420 + 49 = 469, exactly where readingTimeBox starts. Both use a
            // Top|Right anchor, so they move as a pair.
            timeLabel.Font = new System.Drawing.Font(_Text.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            timeLabel.Id = _Text.GetString2(512604);
            timeLabel.Location = new System.Drawing.Point(420, 7);
            timeLabel.Name = _Text.GetString2(44392);
            timeLabel.Size = new System.Drawing.Size(49, 26);
            timeLabel.TabIndex = 70;
            timeLabel.Text = _Text.GetString2(301268);
            timeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            timeLabel.Word = _Text.GetString2(301268);
            // 
            // itemsSplit
            // 
            itemsSplit.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // itemsSplit fills the middle band from y 76 to 76 + 251 = 327, just above the keypad
            // (331) and optionsGroup (330). Its four-sided anchor makes it take all the extra
            // space when the form grows.
            itemsSplit.BackColor = System.Drawing.Color.Transparent;
            itemsSplit.Location = new System.Drawing.Point(7, 76);
            itemsSplit.Name = _Text.GetString2(512680);
            itemsSplit.Panel1.Controls.Add(categoriesGroup);
            itemsSplit.Panel1Word = "";
            itemsSplit.Panel2.Controls.Add(productsGroup);
            itemsSplit.Panel2Word = "";
            itemsSplit.Size = new System.Drawing.Size(539, 251);
            // SplitterDistance 179 is the width of Panel1, where categoriesGroup is docked. The
            // remaining 539 - 179 - 4 = 356 px go to productsGroup.
            itemsSplit.SplitterDistance = 179;
            itemsSplit.TabIndex = 77;
            // 
            // paymentSplit
            // 
            paymentSplit.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            paymentSplit.BackColor = System.Drawing.Color.Transparent;
            // The payment split covers almost the same rectangle as itemsSplit: x 7, y 75 against
            // 76, width 538 against 539, and the same height 251. It starts hidden, and it is
            // added to the form earlier than itemsSplit, so it is drawn over itemsSplit when
            // shown.
            paymentSplit.Location = new System.Drawing.Point(7, 75);
            paymentSplit.Name = _Text.GetString2(512702);
            paymentSplit.Panel1.Controls.Add(paymentPanel);
            paymentSplit.Panel1Word = "";
            paymentSplit.Panel2.Controls.Add(summaryList);
            paymentSplit.Panel2.Controls.Add(summaryLabel);
            paymentSplit.Panel2.Controls.Add(readingDateBox);
            paymentSplit.Panel2Word = "";
            paymentSplit.Size = new System.Drawing.Size(538, 251);
            // A splitter at 339 leaves 538 - 339 - 4 = 195 px for Panel2. summaryList at x 4 with
            // width 188 ends at 192, inside that width.
            paymentSplit.SplitterDistance = 339;
            paymentSplit.TabIndex = 78;
            paymentSplit.Visible = false;
            // 
            // summaryList
            // 
            summaryList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            summaryList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // ClearType is ClearNumber only here; itemsGrid and paymentsList use ClearItems. This
            // list is read-only, has unselectable rows and names no quantity field or table.
            summaryList.ClearType = Dalratra.Controls.SpControls.CleatType.ClearNumber;
            summaryList.IsNedded = false;
            summaryList.Location = new System.Drawing.Point(4, 66);
            summaryList.MainField = _Text.GetString2(13880);
            summaryList.Name = _Text.GetString2(512718);
            summaryList.QtyField = "";
            summaryList.ReadOnly = true;
            summaryList.SaveInTable = "";
            summaryList.SelectableRow = false;
            summaryList.Size = new System.Drawing.Size(188, 182);
            summaryList.TabIndex = 6;
            summaryList.Word = _Text.GetString2(236308);
            // 
            // summaryLabel
            // 
            summaryLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            summaryLabel.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            summaryLabel.Id = _Text.GetString2(512728);
            // The label sits at y 36, between readingDateBox (6 to 33) and summaryList at 66. Its
            // caption and Word use the same entry as summaryList.Word.
            summaryLabel.Location = new System.Drawing.Point(4, 36);
            summaryLabel.Name = _Text.GetString2(55036);
            summaryLabel.Size = new System.Drawing.Size(188, 27);
            summaryLabel.TabIndex = 70;
            summaryLabel.Text = _Text.GetString2(236308);
            summaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            summaryLabel.Word = _Text.GetString2(236308);
            // 
            // readingDateBox
            // 
            readingDateBox.AllowNullValues = false;
            readingDateBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            readingDateBox.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            readingDateBox.DateType = IDateType.Miladi;
            // DateValue and Value are constants written into the layout. Because of
            // ClearOnNew-style resets and record loads elsewhere on the form, they are only the
            // starting content.
            readingDateBox.DateValue = 43785D;
            readingDateBox.DefaultValue = new System.DateTime(0L);
            readingDateBox.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            readingDateBox.Id = _Text.GetString2(512804);
            readingDateBox.KeyTip = _Text.GetString2(31592);
            readingDateBox.LabelText = _Text.GetString2(31606);
            readingDateBox.Location = new System.Drawing.Point(7, 6);
            // MinimumSize keeps the box at least 50 x 21 px if its container shrinks.
            readingDateBox.MinimumSize = new System.Drawing.Size(50, 21);
            readingDateBox.Name = _Text.GetString2(253456);
            readingDateBox.OnlyDate = false;
            // Unlike readingTimeBox, this date box names a stored field, so the date it holds can
            // be saved with the record.
            readingDateBox.SaveInField = _Text.GetString2(31618);
            readingDateBox.Size = new System.Drawing.Size(185, 27);
            readingDateBox.TabIndex = 71;
            readingDateBox.Text = _Text.GetString2(512880);
            readingDateBox.TextEditorWidth = 131;
            readingDateBox.Value = new System.DateTime(2019, 11, 18, 0, 0, 0, 0);
            readingDateBox.ValueEquation = "";
            readingDateBox.Word = _Text.GetString2(31606);
            // 
            // paymentsGroup
            // 
            paymentsGroup.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // The group starts hidden in the same rectangle as optionsGroup. Because it is added
            // to the form before optionsGroup, it is drawn in front when it becomes visible.
            paymentsGroup.BackColor = System.Drawing.Color.Transparent;
            paymentsGroup.Controls.Add(paymentsList);
            paymentsGroup.Controls.Add(addPaymentButton);
            paymentsGroup.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            paymentsGroup.Location = new System.Drawing.Point(191, 330);
            paymentsGroup.Name = _Text.GetString2(512902);
            paymentsGroup.RelatedControl = null;
            paymentsGroup.ReplasmentLabel = "";
            paymentsGroup.Size = new System.Drawing.Size(355, 139);
            paymentsGroup.TabIndex = 79;
            paymentsGroup.TabStop = false;
            paymentsGroup.Text = _Text.GetString2(36870);
            paymentsGroup.Visible = false;
            paymentsGroup.Word = _Text.GetString2(36870);
            // 
            // paymentsList
            // 
            paymentsList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            paymentsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            paymentsList.ClearType = Dalratra.Controls.SpControls.CleatType.ClearItems;
            paymentsList.IsNedded = false;
            // The list spans x 6 to 249 and addPaymentButton spans 252 to 352, both inside the
            // group's 355 px width. The list stretches on all sides while the button keeps its
            // width at the right edge.
            paymentsList.Location = new System.Drawing.Point(6, 23);
            paymentsList.MainField = _Text.GetString2(13880);
            paymentsList.Name = _Text.GetString2(512926);
            paymentsList.QtyField = "";
            paymentsList.ReadOnly = true;
            paymentsList.SaveInTable = "";
            paymentsList.SelectableRow = false;
            paymentsList.Size = new System.Drawing.Size(243, 109);
            paymentsList.TabIndex = 7;
            paymentsList.Word = _Text.GetString2(36870);
            // Clicking a payment row goes to EditSelectedItemAmount instead of the items grid's
            // OnDetailsMouseDown. Row edits in the two lists therefore run through different
            // paths.
            paymentsList.RowMouseDown += EditSelectedItemAmount;
            // 
            // addPaymentButton
            // 
            addPaymentButton.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            // A Top|Bottom|Right anchor lets the button grow in height with the group while
            // keeping its 100 px width against the right edge.
            addPaymentButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            addPaymentButton.Id = _Text.GetString2(512936);
            addPaymentButton.Location = new System.Drawing.Point(252, 23);
            addPaymentButton.MyCommand = Classes.FormCommand.None;
            addPaymentButton.Name = _Text.GetString2(315066);
            addPaymentButton.Size = new System.Drawing.Size(100, 109);
            addPaymentButton.TabIndex = 73;
            addPaymentButton.Text = _Text.GetString2(89374);
            addPaymentButton.Word = _Text.GetString2(89374);
            addPaymentButton.Click += OnAddPaymentMethodClick;
            // 
            // readOnlyToggleButton
            // 
            readOnlyToggleButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            readOnlyToggleButton.BackColor = System.Drawing.SystemColors.Highlight;
            // The button starts disabled. It shares the rectangle at (550,368), 227 x 50, with
            // closeSplitButton, which starts hidden and is added to the form earlier, so
            // closeSplitButton is drawn in front of it when shown.
            readOnlyToggleButton.Enabled = false;
            readOnlyToggleButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            readOnlyToggleButton.Id = _Text.GetString2(513012);
            readOnlyToggleButton.Location = new System.Drawing.Point(550, 368);
            readOnlyToggleButton.MyCommand = Classes.FormCommand.None;
            readOnlyToggleButton.Name = _Text.GetString2(513088);
            readOnlyToggleButton.Size = new System.Drawing.Size(227, 50);
            readOnlyToggleButton.TabIndex = 73;
            readOnlyToggleButton.Text = _Text.GetString2(513120);
            readOnlyToggleButton.Word = _Text.GetString2(513120);
            readOnlyToggleButton.Click += OnReadOnlyToggleClick;
            // 
            // documentNumberBox
            // 
            documentNumberBox.AllowNegative = true;
            documentNumberBox.AllowPart = true;
            documentNumberBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            documentNumberBox.AutoNumber = true;
            documentNumberBox.CharsList = "";
            documentNumberBox.ClearOnNew = true;
            documentNumberBox.DefaultValue = 0D;
            documentNumberBox.Font = new System.Drawing.Font(_Text.GetString2(3868), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            documentNumberBox.FormatCostom = _Text.GetString2(10162);
            documentNumberBox.FormatType = IFormatetype.Custom;
            documentNumberBox.Id = _Text.GetString2(513150);
            documentNumberBox.IsNeeded = true;
            // This is the only input on the form with IsUnique set. It is also required and
            // auto-numbered, so each record is expected to get a number distinct from the others.
            documentNumberBox.IsUnique = true;
            documentNumberBox.KeyTip = _Text.GetString2(32290);
            documentNumberBox.LabelText = _Text.GetString2(31426);
            // The box ends at 567 + 211 = 778, 6 px from the 784 px client edge. Top|Right
            // anchoring keeps it there.
            documentNumberBox.Location = new System.Drawing.Point(567, 7);
            documentNumberBox.MaxLength = 256;
            documentNumberBox.Name = _Text.GetString2(70604);
            documentNumberBox.RelatedLabel = null;
            documentNumberBox.ReserveWord = "";
            documentNumberBox.SaveInField = _Text.GetString2(19160);
            documentNumberBox.Size = new System.Drawing.Size(211, 26);
            documentNumberBox.TabIndex = 74;
            documentNumberBox.TextEditorWidth = 122;
            documentNumberBox.Value = 0D;
            documentNumberBox.ValueEquation = "";
            documentNumberBox.Word = _Text.GetString2(31426);
            // 
            // mergeButton
            // 
            mergeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            mergeButton.BackColor = System.Drawing.SystemColors.Highlight;
            mergeButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            mergeButton.Id = _Text.GetString2(513226);
            // The button fills the gap between the shared toggle/close-split rectangle, which ends
            // at 368 + 50 = 418, and confirmButton at 472. It runs from 422 to 468.
            mergeButton.Location = new System.Drawing.Point(550, 422);
            mergeButton.MyCommand = Classes.FormCommand.None;
            mergeButton.Name = _Text.GetString2(513302);
            mergeButton.Size = new System.Drawing.Size(227, 46);
            mergeButton.TabIndex = 80;
            mergeButton.Text = _Text.GetString2(513320);
            mergeButton.Word = _Text.GetString2(513320);
            mergeButton.Click += OnAddSplitClicked;
            // 
            // closeSplitButton
            // 
            closeSplitButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            closeSplitButton.BackColor = System.Drawing.SystemColors.Highlight;
            closeSplitButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            closeSplitButton.Id = _Text.GetString2(513344);
            // closeSplitButton is hidden at start and placed exactly over readOnlyToggleButton.
            // Its click goes to OnCloseClick, which is separate from closeButton's CloseForm
            // command, so the two close actions do not share code.
            closeSplitButton.Location = new System.Drawing.Point(550, 368);
            closeSplitButton.MyCommand = Classes.FormCommand.None;
            closeSplitButton.Name = _Text.GetString2(513420);
            closeSplitButton.Size = new System.Drawing.Size(227, 50);
            closeSplitButton.TabIndex = 80;
            closeSplitButton.Text = _Text.GetString2(513436);
            closeSplitButton.Visible = false;
            closeSplitButton.Word = _Text.GetString2(513436);
            closeSplitButton.Click += OnCloseClick;
            // 
            // optionToggle
            // 
            optionToggle.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            // No Click handler and no form command are set on this toggle. Its pressed state is
            // read through its alias instead.
            optionToggle.Font = new System.Drawing.Font(_Text.GetString2(1246), 12F);
            optionToggle.Id = _Text.GetString2(513472);
            optionToggle.Location = new System.Drawing.Point(302, 472);
            optionToggle.Name = _Text.GetString2(471530);
            optionToggle.Size = new System.Drawing.Size(135, 37);
            optionToggle.TabIndex = 73;
            optionToggle.Text = _Text.GetString2(513548);
            optionToggle.Word = _Text.GetString2(513548);
            // 
            // splitTables
            // 
            splitTables.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            splitTables.CloneGrid = null;
            // splitTables is the third panel stacked in the central area, at y 75 with size 539 x
            // 252. It starts hidden and is added to the form before both split containers, so it
            // is drawn frontmost when shown.
            splitTables.Location = new System.Drawing.Point(7, 75);
            splitTables.Name = _Text.GetString2(513574);
            splitTables.Size = new System.Drawing.Size(539, 252);
            splitTables.TabIndex = 81;
            splitTables.Visible = false;
            // Picking a split table goes to OnSplitTableSelected.
            splitTables.SelectionChanged += OnSplitTableSelected;
            // 
            // processButton
            // 
            processButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            processButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 10F);
            processButton.Id = _Text.GetString2(513600);
            // processButton runs from x 94 to 186, and closeButton from 7 to 91. Both are 32 px
            // high at y 520 and anchored Bottom|Left, so they form a small bottom-left row under
            // the keypad.
            processButton.Location = new System.Drawing.Point(94, 520);
            processButton.MyCommand = Classes.FormCommand.None;
            processButton.Name = _Text.GetString2(22772);
            processButton.Size = new System.Drawing.Size(92, 32);
            processButton.TabIndex = 82;
            processButton.Text = _Text.GetString2(22798);
            processButton.Word = _Text.GetString2(22798);
            processButton.Click += ProcessPendingEntries;
            // 
            // closeButton
            // 
            closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            closeButton.Font = new System.Drawing.Font(_Text.GetString2(1246), 10F);
            closeButton.Id = _Text.GetString2(513676);
            closeButton.Location = new System.Drawing.Point(7, 520);
            // CloseForm makes this the only button whose action is a form command rather than a
            // Click handler.
            closeButton.MyCommand = Classes.FormCommand.CloseForm;
            closeButton.Name = _Text.GetString2(19022);
            closeButton.Size = new System.Drawing.Size(84, 32);
            closeButton.TabIndex = 82;
            closeButton.Text = _Text.GetString2(1214);
            closeButton.Word = _Text.GetString2(1214);
            // 
            // RestaurantPOS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // With AutoScaleMode.Font, every pixel value in this layout is in units of a font 6 px
            // wide and 13 px high. On a system whose default font measures differently, the
            // framework rescales the positions and sizes by that ratio.
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The right-edge margins worked out above all refer to this 784 x 561 client area.
            ClientSize = new System.Drawing.Size(784, 561);
            // The add order sets the stacking: the first control added is drawn on top. That order
            // decides who covers whom in the three overlapping sets: splitTables over paymentSplit
            // over itemsSplit, paymentsGroup over optionsGroup, and closeSplitButton over
            // readOnlyToggleButton.
            Controls.Add(closeButton);
            Controls.Add(processButton);
            Controls.Add(splitTables);
            Controls.Add(mergeButton);
            Controls.Add(paymentsGroup);
            Controls.Add(TableSearch);
            Controls.Add(costCenterSearch);
            Controls.Add(tableLabel);
            Controls.Add(costCenterLabel);
            Controls.Add(confirmButton);
            Controls.Add(sideActionButton);
            Controls.Add(itemSearchLabel);
            Controls.Add(readingTimeBox);
            Controls.Add(totalAmountBox);
            Controls.Add(documentNumberBox);
            Controls.Add(itemSearch);
            Controls.Add(itemsGrid);
            Controls.Add(amountButton);
            Controls.Add(optionsGroup);
            Controls.Add(timeLabel);
            Controls.Add(printPreviewButton);
            Controls.Add(optionToggle);
            Controls.Add(numberPad);
            Controls.Add(paymentSplit);
            Controls.Add(itemsSplit);
            Controls.Add(closeSplitButton);
            Controls.Add(readOnlyToggleButton);
            // The form's Name and Text both come from entry 513778.
            Name = _Text.GetString2(513778);
            // PostedField and SaveInTable give the form its form-level record binding, through
            // string-table entries like the controls' fields.
            PostedField = _Text.GetString2(36914);
            SaveInTable = _Text.GetString2(472590);
            Text = _Text.GetString2(513778);
            // Inserts and updates go to different handlers: DataWillBeInserted to OnDataChanged,
            // and DataWillBeUpdated to OnItemsChanged. A change to what happens before saving may
            // need to be made in both.
            DataWillBeInserted += OnDataChanged;
            SizeChanged += OnFormSizeChanged;
            DataWillBeUpdated += OnItemsChanged;
            // Loading a record triggers LoadReadingTime, and FormLoaded triggers OnFormShown.
            // SizeChanged on the form goes to OnFormSizeChanged, alongside the anchors.
            DataRecordLoaded += LoadReadingTime;
            FormLoaded += OnFormShown;
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            // Layout resumes with the inner containers first and the form last.
            // ResumeLayout(false) does not lay out immediately, and the explicit PerformLayout
            // calls then lay out only the containers that need it, ending with one pass for the
            // whole form.
            paymentPanel.ResumeLayout(false);
            paymentPanel.PerformLayout();
            paymentMethodsGroup.ResumeLayout(false);
            paymentMethodsGroup.PerformLayout();
            itemsSplit.Panel1.ResumeLayout(false);
            itemsSplit.Panel2.ResumeLayout(false);
            itemsSplit.ResumeLayout(false);
            paymentSplit.Panel1.ResumeLayout(false);
            paymentSplit.Panel2.ResumeLayout(false);
            paymentSplit.Panel2.PerformLayout();
            paymentSplit.ResumeLayout(false);
            paymentsGroup.ResumeLayout(false);
            // The final resume and layout of the form apply all the anchors and docks set above in
            // a single pass.
            ResumeLayout(false);
            PerformLayout();
        }

        // The controls BuildLayout creates. RestaurantPOS.Designer.cs declares the same 40 controls under other names, which
        // the other pieces read; where the pair is sure (the one control of its type, or what the pieces do with it: the
        // category and item button groups, the order summary and payments lists, the print button, the payment-method
        // buttons that get the currency and credit buttons, the change box computed as amount minus total, the confirm
        // button) the name stands for the declared field.
        private XtrButtonsGroup categoriesGroup { get { return TableButtonsGroup; } set { TableButtonsGroup = value; } }
        /// <summary>
        /// Both the getter and the setter forward to the backing field, so the new in BuildLayout
        /// replaces whatever that field held before. Anything that reads numberPad earlier sees the
        /// previous value.
        /// </summary>
        private Controls.EnterDataXtra.NumberButtons numberPad { get { return NumberPad; } set { NumberPad = value; } }
        private XtrButtonsGroup productsGroup { get { return ItemButtonsGroup; } set { ItemButtonsGroup = value; } }
        /// <summary>
        /// optionsGroup is a plain field with no backing alias, so the group it holds is reachable
        /// by this name only.
        /// </summary>
        private XtrButtonsGroup optionsGroup;
        private Controls.SpControls.SpSearchData costCenterSearch { get { return ItemSearch; } set { ItemSearch = value; } }
        private Controls.Ribbon.ObdavoLabel costCenterLabel;
        private Controls.EnterDataXtra.XtrSearchData itemSearch;
        /// <summary>
        /// The alias keeps the toolkit Label type set by the using directives.
        /// </summary>
        private Label itemSearchLabel { get { return StatusLabel; } set { StatusLabel = value; } }
        private XtrButton confirmButton { get { return ConfirmButton; } set { ConfirmButton = value; } }
        private XtrButton sideActionButton;
        private Controls.Ribbon.ObdavoGroupBox paymentPanel;
        private Controls.Ribbon.ObdavoGroupBox paymentMethodsGroup;
        /// <summary>
        /// The read-only box sitting under the payment-method buttons is stored under this alias.
        /// </summary>
        private Controls.EnterDataXtra.XtrDataNumber remainingBox { get { return TipInput; } set { TipInput = value; } }
        private XtrButtonsGroup paymentMethodsButtons { get { return ActionButtonsGroup; } set { ActionButtonsGroup = value; } }
        private Controls.EnterDataXtra.XtrSearchData agentSearch;
        private Controls.Ribbon.ObdavoLabel tableLabel;
        /// <summary>
        /// amountButton, like the other plain button fields here, is reached only by its own name;
        /// its behaviour comes from its Click handler.
        /// </summary>
        private XtrButton amountButton;
        private XtrButton printPreviewButton { get { return PrintButton; } set { PrintButton = value; } }
        private Controls.Ribbon.ObdavoLabel timeLabel;
        private ObdavoSplitContainer itemsSplit;
        private ObdavoSplitContainer paymentSplit;
        private Controls.SpControls.DataListDetailsView summaryList { get { return OrderDetailsView; } set { OrderDetailsView = value; } }
        private Controls.Ribbon.ObdavoLabel summaryLabel;
        private Controls.Ribbon.ObdavoGroupBox paymentsGroup;
        private Controls.SpControls.DataListDetailsView paymentsList { get { return PaymentsView; } set { PaymentsView = value; } }
        private XtrButton addPaymentButton;
        private XtrButton readOnlyToggleButton;
        private Controls.EnterDataXtra.XtrDataNumber documentNumberBox;
        private XtrButton closeSplitButton;
        /// <summary>
        /// optionToggle is the one toggle button on the form. It is read through this alias.
        /// </summary>
        private XtrToggleButton optionToggle { get { return TakeawayToggle; } set { TakeawayToggle = value; } }
        private XtrButton processButton;
        private XtrButton closeButton;

        // The payments list under the names RestaurantPOS.ConstructorAndData/.GridsAndButtons/.BillRowsAndSplits and Restaurant.POS.cs read it by: each holds the bill's
        // payment rows (amount, currency, rate) and its columns (payment method, treasury, credit card, account).
        private Controls.SpControls.DataListDetailsView paymentsGrid { get { return PaymentsView; } }
        /// <summary>
        /// ExtraTable has a getter only and cannot be assigned. BuildLayout sets paymentsList,
        /// which writes PaymentsView, so paymentsGrid and ExtraTable always return that same list.
        /// </summary>
        private Controls.SpControls.DataListDetailsView ExtraTable { get { return PaymentsView; } }
        // The running total of the payment-method rows (AddPaymentMethodRow).
        private double PaymentsTotal;
        // The void reasons SelectValueFromList reads on first use.
        private System.Collections.Generic.List<TowStringsValue> cachedValues;
        // The lists of void reasons; nothing in the tree fills them, so none is offered.
        private System.Collections.Generic.List<ThreeStringsValues> voidReasonLists = new System.Collections.Generic.List<ThreeStringsValues>();
        // The number of tables in the payment group's caption (Get/SetGroupCount).
        private int groupCount;
        // The read-only mode and the items grid's own read-only flag kept while it is on.
        private bool readOnlyMode;
        private bool savedGridReadOnly;
        /// <summary>
        /// Until something assigns them, these fields keep their language defaults: null, 0 and
        /// false, and Color.Empty for CaptionColor.
        /// </summary>
        private FrmRestaurantTablesView _FrmTablesView;
        private int LastRowCount;
        private bool IsLoaded;
        // Set when a details list saves the record from its own save (RestaurantPOS.NumberPadAndSave).
        private bool h7putIZern;
        private System.Drawing.Color CaptionColor;
    }
}
