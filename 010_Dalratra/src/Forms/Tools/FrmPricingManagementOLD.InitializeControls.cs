/*
 * Creates, configures and arranges every child control of the pricing form in one method,
 * InitializeControls. All instances are constructed first, then each one's properties are set,
 * some are nested into pricingPanel and optionsGroupBox, and finally the rest are attached to the
 * form and event handlers are wired. Layout is suspended on the form and on both containers.
 * ISupportInitialize brackets wrap Errp and the two numeric inputs, so the property assignments
 * are applied as one batch when the brackets close at the end. Identifiers, names and visible
 * texts come from StringTable.GetString2 lookups rather than from literals.
 */
using Elegant.Ui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterDataXtra;
using Xtra.Programming;
using Xtra.DataBase;
using Dalratra.Controls.Ribbon;
using Xtra.Tools.Helpers;
using Dalratra.Controls.Enums;
using Xtra.Excel.Files;
using Xtra.Excel.Enums;
using Xtra.Design;
using Dalratra.Controls.EnterDataXtra;
using WindowsFormsApp1;
namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagementOLD : XtrForm
    {
        /// <summary>
        /// Run this once per form instance, before the form is displayed. Each call builds a new
        /// components container and new control objects, adds them to the form and subscribes the
        /// handlers again. A second call would leave the first set of controls in the Controls
        /// collection and attach a second set of subscriptions. Positions and sizes here are in
        /// pixels for the design font described by AutoScaleDimensions at the end.
        /// </summary>
        private void InitializeControls()
        {
            // The container holds components the form disposes. This method registers nothing in
            // it, so the controls below are disposed through the form's Controls collection
            // instead.
            this.components = new System.ComponentModel.Container();
            // Every control is constructed before any property is set, because containers below
            // take references to siblings. For example, pricingPanel adds AmountInput before
            // AmountInput's own properties are assigned, so that reference must already be
            // non-null by then.
            this.itemSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.groupSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.TreeData = new Dalratra.Controls.ViewData.CompleteTree();
            this.treeCheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.valueTextBox = new EnterTextBox();
            this.pricingPanel = new System.Windows.Forms.Panel();
            this.AmountInput = new Dalratra.Controls.Ribbon.ObdavoNumeric();
            this.FirstCombo = new Dalratra.Controls.EnterDataXtra.XtrComboBox();
            this.valueNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.typeCombo = new Dalratra.Controls.Ribbon.ObdavoComboBox();
            this.titleLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.PricingCombo = new Dalratra.Controls.Ribbon.ObdavoComboBox();
            this.targetCombo = new Dalratra.Controls.Ribbon.ObdavoComboBox();
            this.infoLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.executeButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.progressBar = new Dalratra.Controls.Ribbon.ObdavoProgressBar();
            this.statusLabel = new Elegant.Ui.Label();
            this.closeButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.countLabel = new Elegant.Ui.Label();
            this.selectCheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.optionsGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.ItemCheckList = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.secondAmountInput = new Dalratra.Controls.Ribbon.ObdavoNumeric();
            this.SecondCombo = new Dalratra.Controls.EnterDataXtra.XtrComboBox();
            this.option1CheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.option2CheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.option3CheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            // Suspending layout on both containers and then on the form keeps each Location, Size
            // and Anchor assignment from triggering a relayout. The matching ResumeLayout(false)
            // and PerformLayout calls at the end run a single pass once all values are in place.
            this.pricingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AmountInput)).BeginInit();
            this.optionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondAmountInput)).BeginInit();
            // The form is suspended last and resumed last, so its layout pass runs after both
            // containers have placed their children.
            this.SuspendLayout();
            // 
            // itemSearch
            // 
            this.itemSearch.AlwaysSearch = false;
            this.itemSearch.AutoSave = true;
            this.itemSearch.AutoSetButtonLeft = true;
            this.itemSearch.ClearOnNew = true;
            this.itemSearch.DefaultKey = "";
            // Id, Name and the search settings come from table keys. groupSearch uses the same
            // KeyTip key 49756 and SearchIDField key 6330 as this control, so the two search boxes
            // share those values.
            this.itemSearch.Id = StringTable.GetString2(4315486);
            this.itemSearch.IsNeeded = false;
            this.itemSearch.KeyTip = StringTable.GetString2(49756);
            // Placed 30 pixels below groupSearch at (26, 54). Both are 21 high, so the group
            // selector ends at 54 + 21 = 75, leaving a 9 pixel gap above this item selector at 84.
            this.itemSearch.Location = new System.Drawing.Point(26, 84);
            this.itemSearch.MaxLength = 256;
            this.itemSearch.Name = StringTable.GetString2(49580);
            this.itemSearch.OrderByColumn = "";
            this.itemSearch.RelatedLabel = null;
            this.itemSearch.ReturnFields = StringTable.GetString2(436908);
            this.itemSearch.SaveInField = "";
            // Items here versus Groups on groupSearch. The two controls also differ in
            // ReturnFields, SearchinFields and SearchSource, while AlwaysSearch, AutoSave,
            // ClearOnNew, MaxLength, Size and TextEditorWidth are identical.
            this.itemSearch.SearchFor = SearchControlType.Items;
            this.itemSearch.SearchIDField = StringTable.GetString2(6330);
            this.itemSearch.SearchinFields = StringTable.GetString2(436952);
            this.itemSearch.SearchSource = StringTable.GetString2(174516);
            this.itemSearch.Size = new System.Drawing.Size(262, 21);
            // Tab order follows the vertical layout: groupSearch above is 49, this is 50, and
            // TreeData (51) and treeCheckBox (52) continue the sequence on the form.
            this.itemSearch.TabIndex = 50;
            // Of the control's 262 pixel width, 187 go to the text editor, leaving 75 pixels for
            // the rest of the control. groupSearch uses the same split.
            this.itemSearch.TextEditorWidth = 187;
            this.itemSearch.Value = "";
            this.itemSearch.Word = StringTable.GetString2(25644);
            // Value is assigned "" above, before this subscription, so any change event raised by
            // that initial assignment cannot reach ItemSearchValueChanged.
            this.itemSearch.ValueChanged += new System.EventHandler(this.ItemSearchValueChanged);
            // 
            // groupSearch
            // 
            this.groupSearch.AlwaysSearch = false;
            this.groupSearch.AutoSave = true;
            this.groupSearch.AutoSetButtonLeft = true;
            this.groupSearch.ClearOnNew = true;
            this.groupSearch.DefaultKey = "";
            this.groupSearch.Id = StringTable.GetString2(4315562);
            this.groupSearch.IsNeeded = false;
            this.groupSearch.KeyTip = StringTable.GetString2(49756);
            this.groupSearch.Location = new System.Drawing.Point(26, 54);
            this.groupSearch.MaxLength = 256;
            this.groupSearch.Name = StringTable.GetString2(173652);
            this.groupSearch.OrderByColumn = "";
            this.groupSearch.RelatedLabel = null;
            // ReturnFields and SearchinFields resolve through the same key 180938 here, whereas
            // itemSearch uses two different keys for them.
            this.groupSearch.ReturnFields = StringTable.GetString2(180938);
            this.groupSearch.SaveInField = "";
            this.groupSearch.SearchFor = SearchControlType.Groups;
            this.groupSearch.SearchIDField = StringTable.GetString2(6330);
            this.groupSearch.SearchinFields = StringTable.GetString2(180938);
            // This is the same SearchSource key 58686 as TreeData.TableName. itemSearch's
            // SearchSource key 174516 matches TreeData.Slavetable. So the tree's main and slave
            // sources resolve to the same strings as the group search and the item search
            // respectively.
            this.groupSearch.SearchSource = StringTable.GetString2(58686);
            this.groupSearch.Size = new System.Drawing.Size(262, 21);
            this.groupSearch.TabIndex = 49;
            this.groupSearch.TextEditorWidth = 187;
            this.groupSearch.Value = "";
            this.groupSearch.Word = StringTable.GetString2(90058);
            // The ordering is the same as for itemSearch: the handler is attached after Value is
            // set to "", so that assignment cannot call GroupSearchValueChanged.
            this.groupSearch.ValueChanged += new System.EventHandler(this.GroupSearchValueChanged);
            // 
            // TreeData
            // 
            this.TreeData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TreeData.AutoCheck = true;
            this.TreeData.AutoFillData = false;
            this.TreeData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // CardGuide and SlaveCardGuide both use key 6330, the same key both search controls
            // use for SearchIDField.
            this.TreeData.CardGuide = StringTable.GetString2(6330);
            this.TreeData.CheckBoxes = true;
            this.TreeData.GrupBy = "";
            this.TreeData.ImageIndex = 0;
            // TreeData and optionsGroupBox get the identical rectangle, (362, 54) with size 305 by
            // 150, and both start with Visible false. Whichever is shown fills that area. If both
            // were visible, the Controls.Add order at the end would draw TreeData in front.
            this.TreeData.Location = new System.Drawing.Point(362, 54);
            this.TreeData.MainField = StringTable.GetString2(13880);
            this.TreeData.Name = StringTable.GetString2(3506);
            this.TreeData.SaveCardField = StringTable.GetString2(18150);
            this.TreeData.SaveInTable = StringTable.GetString2(1198352);
            this.TreeData.SaveMainField = StringTable.GetString2(66076);
            this.TreeData.SaveMainGroupField = StringTable.GetString2(1198368);
            this.TreeData.SelectedImageIndex = 0;
            this.TreeData.Size = new System.Drawing.Size(305, 150);
            this.TreeData.SlaveCardGuide = StringTable.GetString2(6330);
            this.TreeData.SlaveMainField = StringTable.GetString2(173672);
            this.TreeData.SlaveSaveCardField = StringTable.GetString2(230320);
            this.TreeData.SlaveSaveInTable = StringTable.GetString2(1525156);
            // SaveMainField and SlaveSaveMainField share key 66076, and TextField1 and
            // SlaveTextField1 share key 49420. The main and slave settings differ only in their
            // second text field (45230 versus 46156) and in their table and card keys.
            this.TreeData.SlaveSaveMainField = StringTable.GetString2(66076);
            this.TreeData.Slavetable = StringTable.GetString2(174516);
            this.TreeData.SlaveTextField1 = StringTable.GetString2(49420);
            this.TreeData.SlaveTextField2 = StringTable.GetString2(46156);
            this.TreeData.TabIndex = 51;
            this.TreeData.TableName = StringTable.GetString2(58686);
            this.TreeData.TextField1 = StringTable.GetString2(49420);
            this.TreeData.TextField2 = StringTable.GetString2(45230);
            this.TreeData.Visible = false;
            // 
            // treeCheckBox
            // 
            this.treeCheckBox.Id = StringTable.GetString2(4315638);
            // Sits between selectCheckBox at y 4 and the tree area at y 54. At 265 wide from x
            // 362, it ends at x 627, inside the 679 pixel client width.
            this.treeCheckBox.Location = new System.Drawing.Point(362, 23);
            this.treeCheckBox.Name = StringTable.GetString2(1525116);
            this.treeCheckBox.Size = new System.Drawing.Size(265, 23);
            this.treeCheckBox.TabIndex = 52;
            this.treeCheckBox.Text = StringTable.GetString2(1525134);
            this.treeCheckBox.Word = StringTable.GetString2(1525134);
            // Of the five XtrCheckBox controls, only this one gets a CheckedChanged handler in
            // this method.
            this.treeCheckBox.CheckedChanged += new System.EventHandler(this.TreeCheckBoxCheckedChanged);
            // 
            // valueTextBox
            // 
            this.valueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueTextBox.Id = StringTable.GetString2(4315714);
            // The coordinates are relative to pricingPanel, which adds this control below. On the
            // form it lands at (12 + 187, 169 + 33) = (199, 202).
            this.valueTextBox.Location = new System.Drawing.Point(187, 33);
            this.valueTextBox.MaxLength = 256;
            this.valueTextBox.Name = StringTable.GetString2(1526770);
            this.valueTextBox.RelatedLabel = null;
            this.valueTextBox.Size = new System.Drawing.Size(142, 21);
            this.valueTextBox.TabIndex = 53;
            this.valueTextBox.TextEditorWidth = 214;
            // 
            // pricingPanel
            // 
            this.pricingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Children added to the panel take their Location in panel coordinates and move with
            // it. The panel is anchored bottom, left and right, so when the form grows it keeps
            // its distance to the bottom edge and widens. The Top-Left-Right anchored valueTextBox
            // inside stretches with it.
            this.pricingPanel.Controls.Add(this.AmountInput);
            this.pricingPanel.Controls.Add(this.FirstCombo);
            this.pricingPanel.Controls.Add(this.valueNumber);
            this.pricingPanel.Controls.Add(this.typeCombo);
            this.pricingPanel.Controls.Add(this.titleLabel);
            this.pricingPanel.Controls.Add(this.PricingCombo);
            this.pricingPanel.Controls.Add(this.valueTextBox);
            // Spans y 169 to 303 (169 + 134), ending just above statusLabel at 306. Rows inside
            // are at y 10 (titleLabel), 33 (PricingCombo, valueTextBox), 62 (typeCombo,
            // valueNumber) and 101 (FirstCombo, AmountInput).
            this.pricingPanel.Location = new System.Drawing.Point(12, 169);
            this.pricingPanel.Name = StringTable.GetString2(489214);
            this.pricingPanel.Size = new System.Drawing.Size(344, 134);
            this.pricingPanel.TabIndex = 54;
            // 
            // AmountInput
            // 
            this.AmountInput.FontStyle = System.Drawing.FontStyle.Regular;
            this.AmountInput.FormatProvider = null;
            this.AmountInput.Id = StringTable.GetString2(4315790);
            this.AmountInput.IntValue = 0;
            this.AmountInput.LabelText = StringTable.GetString2(31426);
            this.AmountInput.Location = new System.Drawing.Point(187, 101);
            // The decimal(int[]) constructor takes the low, middle and high 32-bit words plus a
            // flags word. {1000, 0, 0, 0} is therefore 1000 with scale 0, so this input's upper
            // bound is exactly 1000.
            this.AmountInput.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.AmountInput.Name = StringTable.GetString2(1526318);
            this.AmountInput.Size = new System.Drawing.Size(142, 21);
            this.AmountInput.TabIndex = 60;
            this.AmountInput.TextEditorWidth = 64;
            // AmountInput and FirstCombo share the panel's bottom row at y 101 and both start
            // hidden, so that row stays empty until they are made visible.
            this.AmountInput.Visible = false;
            this.AmountInput.Word = StringTable.GetString2(31426);
            // 
            // FirstCombo
            // 
            this.FirstCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.FirstCombo.DroppedDown = false;
            this.FirstCombo.Editable = false;
            this.FirstCombo.FormatInfo = null;
            this.FirstCombo.FormatString = "";
            this.FirstCombo.FormattingEnabled = false;
            this.FirstCombo.Id = StringTable.GetString2(4315866);
            // LabelText and Word resolve through the same key 66098, which SecondCombo also uses,
            // so both combos carry the same caption.
            this.FirstCombo.LabelText = StringTable.GetString2(66098);
            this.FirstCombo.Location = new System.Drawing.Point(9, 101);
            this.FirstCombo.Name = StringTable.GetString2(1526424);
            this.FirstCombo.Size = new System.Drawing.Size(168, 21);
            this.FirstCombo.Sorted = false;
            this.FirstCombo.TabIndex = 59;
            this.FirstCombo.TextEditorWidth = 107;
            this.FirstCombo.Visible = false;
            this.FirstCombo.Word = StringTable.GetString2(66098);
            // 
            // valueNumber
            // 
            this.valueNumber.AllowNegative = true;
            this.valueNumber.AllowPart = true;
            this.valueNumber.AutoNumber = false;
            this.valueNumber.ClearOnNew = true;
            this.valueNumber.DefaultValue = 0D;
            this.valueNumber.FormatCostom = StringTable.GetString2(30906);
            this.valueNumber.FormatType = IFormatetype.Custom;
            this.valueNumber.Id = StringTable.GetString2(4315942);
            this.valueNumber.IsNeeded = false;
            this.valueNumber.IsUnique = false;
            this.valueNumber.KeyTip = "";
            // In the same row as typeCombo (y 62), to its right. At 118 wide it ends at x 305,
            // inside the 344 pixel panel.
            this.valueNumber.Location = new System.Drawing.Point(187, 62);
            this.valueNumber.MaxLength = 256;
            this.valueNumber.Name = StringTable.GetString2(489856);
            this.valueNumber.RelatedLabel = null;
            this.valueNumber.ReserveWord = "";
            this.valueNumber.SaveInField = "";
            this.valueNumber.Size = new System.Drawing.Size(118, 21);
            this.valueNumber.TabIndex = 58;
            this.valueNumber.TextEditorWidth = 112;
            this.valueNumber.Value = 0D;
            this.valueNumber.ValueEquation = "";
            this.valueNumber.Word = "";
            // 
            // typeCombo
            // 
            this.typeCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.typeCombo.DroppedDown = false;
            // All five combo boxes in this method are set with Editable false.
            this.typeCombo.Editable = false;
            this.typeCombo.FormatInfo = null;
            this.typeCombo.FormatString = "";
            this.typeCombo.FormattingEnabled = false;
            // Unlike FirstCombo and SecondCombo, typeCombo and PricingCombo get no LabelText.
            // Their editor takes 143 of the 162 pixels.
            this.typeCombo.Id = StringTable.GetString2(4316018);
            this.typeCombo.Location = new System.Drawing.Point(14, 62);
            this.typeCombo.Name = StringTable.GetString2(1526602);
            this.typeCombo.Size = new System.Drawing.Size(162, 21);
            this.typeCombo.Sorted = false;
            this.typeCombo.TabIndex = 57;
            this.typeCombo.TextEditorWidth = 143;
            // 
            // titleLabel
            // 
            this.titleLabel.Id = StringTable.GetString2(4316094);
            // Top row of the panel, centred over the 162 pixel column at x 14 that PricingCombo
            // and typeCombo share below it.
            this.titleLabel.Location = new System.Drawing.Point(14, 10);
            this.titleLabel.Name = StringTable.GetString2(3590);
            this.titleLabel.Size = new System.Drawing.Size(162, 18);
            this.titleLabel.TabIndex = 56;
            this.titleLabel.Text = StringTable.GetString2(1526200);
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.titleLabel.Word = StringTable.GetString2(1526200);
            // 
            // PricingCombo
            // 
            this.PricingCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.PricingCombo.DroppedDown = false;
            this.PricingCombo.Editable = false;
            this.PricingCombo.FormatInfo = null;
            this.PricingCombo.FormatString = "";
            this.PricingCombo.FormattingEnabled = false;
            this.PricingCombo.Id = StringTable.GetString2(4316170);
            this.PricingCombo.Location = new System.Drawing.Point(14, 33);
            this.PricingCombo.Name = StringTable.GetString2(111000);
            this.PricingCombo.Size = new System.Drawing.Size(162, 21);
            this.PricingCombo.Sorted = false;
            this.PricingCombo.TabIndex = 55;
            this.PricingCombo.TextEditorWidth = 143;
            // 
            // targetCombo
            // 
            this.targetCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.targetCombo.DroppedDown = false;
            this.targetCombo.Editable = false;
            this.targetCombo.FormatInfo = null;
            this.targetCombo.FormatString = "";
            this.targetCombo.FormattingEnabled = false;
            this.targetCombo.Id = StringTable.GetString2(4316246);
            // targetCombo is placed on the form, not in pricingPanel, so its TabIndex 55 does not
            // clash with PricingCombo's 55: tab order is resolved only among siblings of one
            // parent. The same holds for the form controls numbered 56 to 60 (infoLabel,
            // executeButton, progressBar, statusLabel, closeButton) and the panel controls
            // carrying the same numbers (titleLabel, typeCombo, valueNumber, FirstCombo,
            // AmountInput).
            this.targetCombo.Location = new System.Drawing.Point(10, 145);
            this.targetCombo.Name = StringTable.GetString2(5694);
            this.targetCombo.Size = new System.Drawing.Size(178, 21);
            this.targetCombo.Sorted = false;
            this.targetCombo.TabIndex = 55;
            this.targetCombo.TextEditorWidth = 159;
            // 
            // infoLabel
            // 
            this.infoLabel.Id = StringTable.GetString2(4316322);
            // infoLabel (y 119 to 137) and targetCombo (x 10 to 188 at y 145) fill the band
            // between the selectors and pricingPanel, to the left of executeButton.
            this.infoLabel.Location = new System.Drawing.Point(9, 119);
            this.infoLabel.Name = StringTable.GetString2(44392);
            this.infoLabel.Size = new System.Drawing.Size(291, 18);
            this.infoLabel.TabIndex = 56;
            this.infoLabel.Text = StringTable.GetString2(1525518);
            this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.infoLabel.Word = StringTable.GetString2(1525518);
            // 
            // executeButton
            // 
            this.executeButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.executeButton.Id = StringTable.GetString2(4316398);
            this.executeButton.Location = new System.Drawing.Point(212, 119);
            this.executeButton.MyCommand = "";
            this.executeButton.Name = StringTable.GetString2(60828);
            // At 114 by 47, the button spans both the infoLabel row and the targetCombo row, from
            // y 119 to 166, just above pricingPanel at 169.
            this.executeButton.Size = new System.Drawing.Size(114, 47);
            this.executeButton.StartLocation = new System.Drawing.Point(0, 0);
            this.executeButton.TabIndex = 57;
            this.executeButton.Text = StringTable.GetString2(322568);
            this.executeButton.Word = StringTable.GetString2(322568);
            // ExecuteButtonClick is the only handler wired to this button, whose CommandType is
            // None and MyCommand empty.
            this.executeButton.Click += new System.EventHandler(this.ExecuteButtonClick);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // DesiredWidth matches the initial width of 655. From x 14 that ends at 669, leaving
            // 10 pixels to the client edge.
            this.progressBar.DesiredWidth = 655;
            this.progressBar.Id = StringTable.GetString2(4316474);
            // Starts directly under statusLabel, at 306 + 29 = 335. Both are anchored bottom, left
            // and right, so they move together on resize and stay touching.
            this.progressBar.Location = new System.Drawing.Point(14, 335);
            this.progressBar.Name = StringTable.GetString2(17322);
            this.progressBar.Size = new System.Drawing.Size(655, 23);
            this.progressBar.TabIndex = 58;
            this.progressBar.Text = StringTable.GetString2(678326);
            // progressBar and statusLabel both start hidden.
            this.progressBar.Visible = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.Id = StringTable.GetString2(4316550);
            this.statusLabel.Location = new System.Drawing.Point(14, 306);
            this.statusLabel.Name = StringTable.GetString2(5788);
            this.statusLabel.Size = new System.Drawing.Size(653, 29);
            this.statusLabel.TabIndex = 59;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.statusLabel.Visible = false;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            // With DialogResult set to Cancel, a click while the form is shown modally assigns
            // Cancel to the form's DialogResult, which closes the dialog. CloseForm is also
            // subscribed to Click, and the form's CancelButton maps the Escape key to this button.
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Id = StringTable.GetString2(4316626);
            // Right edge 557 + 110 = 667 and bottom 364 + 23 = 387 leave 12 and 9 pixels to the
            // 679 by 396 client area. The bottom-right anchor keeps those margins on resize.
            this.closeButton.Location = new System.Drawing.Point(557, 364);
            this.closeButton.MyCommand = "";
            this.closeButton.Name = StringTable.GetString2(19022);
            this.closeButton.Size = new System.Drawing.Size(110, 23);
            this.closeButton.StartLocation = new System.Drawing.Point(0, 0);
            this.closeButton.TabIndex = 60;
            this.closeButton.Text = StringTable.GetString2(1214);
            this.closeButton.Word = StringTable.GetString2(1214);
            this.closeButton.Click += new System.EventHandler(this.CloseForm);
            // 
            // countLabel
            // 
            this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // Uses the same font family key 1246 as the form font set at the end, but at 10 points
            // bold instead of 8.5. No Text is assigned to this label in this method.
            this.countLabel.Font = new System.Drawing.Font(StringTable.GetString2(1246), 10F, System.Drawing.FontStyle.Bold);
            this.countLabel.Id = StringTable.GetString2(4316702);
            this.countLabel.Location = new System.Drawing.Point(9, 364);
            this.countLabel.Name = StringTable.GetString2(1527012);
            this.countLabel.Size = new System.Drawing.Size(79, 23);
            this.countLabel.TabIndex = 61;
            this.countLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectCheckBox
            // 
            this.selectCheckBox.Id = StringTable.GetString2(4316778);
            // Sits above treeCheckBox in the same column at x 362. No event handler is attached to
            // it here.
            this.selectCheckBox.Location = new System.Drawing.Point(362, 4);
            this.selectCheckBox.Name = StringTable.GetString2(1525248);
            this.selectCheckBox.Size = new System.Drawing.Size(265, 21);
            this.selectCheckBox.TabIndex = 62;
            this.selectCheckBox.Text = StringTable.GetString2(1522464);
            this.selectCheckBox.Word = StringTable.GetString2(1522464);
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsGroupBox.BackColor = System.Drawing.Color.Transparent;
            // Children inside the box run top to bottom: SecondCombo at y 16 (TabIndex 0),
            // secondAmountInput at y 46 (1) and ItemCheckList at y 71 (2). Tabbing inside the box
            // follows that order, and the box itself is not a tab stop.
            this.optionsGroupBox.Controls.Add(this.ItemCheckList);
            this.optionsGroupBox.Controls.Add(this.secondAmountInput);
            this.optionsGroupBox.Controls.Add(this.SecondCombo);
            this.optionsGroupBox.Location = new System.Drawing.Point(362, 54);
            this.optionsGroupBox.Name = StringTable.GetString2(1525266);
            this.optionsGroupBox.RelatedControl = null;
            this.optionsGroupBox.ReplasmentLabel = "";
            this.optionsGroupBox.Size = new System.Drawing.Size(305, 150);
            this.optionsGroupBox.TabIndex = 63;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Visible = false;
            this.optionsGroupBox.Word = "";
            // 
            // ItemCheckList
            // 
            this.ItemCheckList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemCheckList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemCheckList.CheckBoxes = true;
            // DefaultValue is an empty array rather than null, and Value starts as "".
            this.ItemCheckList.DefaultValue = new string[0];
            this.ItemCheckList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ItemCheckList.Location = new System.Drawing.Point(7, 71);
            this.ItemCheckList.Name = StringTable.GetString2(5068);
            this.ItemCheckList.OwnerDraw = true;
            this.ItemCheckList.SaveInField = "";
            // At 292 wide from x 7, the list fits the 305 pixel box with 6 pixels to spare. It is
            // anchored on all four sides, and the box is anchored the same way to the form, so the
            // list grows with the form.
            this.ItemCheckList.Size = new System.Drawing.Size(292, 73);
            this.ItemCheckList.TabIndex = 2;
            this.ItemCheckList.UseCompatibleStateImageBehavior = false;
            this.ItemCheckList.Value = "";
            this.ItemCheckList.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.ItemCheckList.View = System.Windows.Forms.View.List;
            // 
            // secondAmountInput
            // 
            this.secondAmountInput.FontStyle = System.Drawing.FontStyle.Regular;
            this.secondAmountInput.FormatProvider = null;
            this.secondAmountInput.Id = StringTable.GetString2(4316854);
            this.secondAmountInput.IntValue = 0;
            this.secondAmountInput.LabelText = StringTable.GetString2(31426);
            this.secondAmountInput.Location = new System.Drawing.Point(13, 46);
            // Same {1000, 0, 0, 0} construction as AmountInput, so this input also has an upper
            // bound of exactly 1000.
            this.secondAmountInput.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.secondAmountInput.Name = StringTable.GetString2(482364);
            this.secondAmountInput.Size = new System.Drawing.Size(197, 21);
            this.secondAmountInput.TabIndex = 1;
            this.secondAmountInput.TextEditorWidth = 119;
            this.secondAmountInput.Word = StringTable.GetString2(31426);
            // 
            // SecondCombo
            // 
            this.SecondCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.SecondCombo.DroppedDown = false;
            this.SecondCombo.Editable = false;
            this.SecondCombo.FormatInfo = null;
            this.SecondCombo.FormatString = "";
            this.SecondCombo.FormattingEnabled = false;
            this.SecondCombo.Id = StringTable.GetString2(4316930);
            this.SecondCombo.LabelText = StringTable.GetString2(66098);
            this.SecondCombo.Location = new System.Drawing.Point(13, 16);
            this.SecondCombo.Name = StringTable.GetString2(187980);
            this.SecondCombo.Size = new System.Drawing.Size(220, 21);
            this.SecondCombo.Sorted = false;
            this.SecondCombo.TabIndex = 0;
            this.SecondCombo.TextEditorWidth = 159;
            this.SecondCombo.Word = StringTable.GetString2(66098);
            // 
            // option1CheckBox
            // 
            this.option1CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Checked and CheckState are both set to checked, and these two settings agree. All
            // three option boxes start ticked.
            this.option1CheckBox.Checked = true;
            this.option1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.option1CheckBox.Id = StringTable.GetString2(4317006);
            // The three option boxes share x 385 and width 282, at y 215, 245 and 275, 30 pixels
            // apart. The last ends at 298, above statusLabel at 306. Their bottom-right anchor
            // keeps that spacing to the lower-right corner on resize.
            this.option1CheckBox.Location = new System.Drawing.Point(385, 215);
            this.option1CheckBox.Name = StringTable.GetString2(1521992);
            this.option1CheckBox.Size = new System.Drawing.Size(282, 23);
            this.option1CheckBox.TabIndex = 64;
            this.option1CheckBox.Text = StringTable.GetString2(1522010);
            this.option1CheckBox.Word = StringTable.GetString2(1522010);
            // 
            // option2CheckBox
            // 
            this.option2CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.option2CheckBox.Checked = true;
            this.option2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.option2CheckBox.Id = StringTable.GetString2(4317082);
            this.option2CheckBox.Location = new System.Drawing.Point(385, 245);
            this.option2CheckBox.Name = StringTable.GetString2(1522068);
            this.option2CheckBox.Size = new System.Drawing.Size(282, 23);
            this.option2CheckBox.TabIndex = 65;
            this.option2CheckBox.Text = StringTable.GetString2(1522086);
            this.option2CheckBox.Word = StringTable.GetString2(1522086);
            // 
            // option3CheckBox
            // 
            this.option3CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.option3CheckBox.Checked = true;
            this.option3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.option3CheckBox.Id = StringTable.GetString2(4317158);
            this.option3CheckBox.Location = new System.Drawing.Point(385, 275);
            this.option3CheckBox.Name = StringTable.GetString2(1522146);
            this.option3CheckBox.Size = new System.Drawing.Size(282, 23);
            this.option3CheckBox.TabIndex = 66;
            this.option3CheckBox.Text = StringTable.GetString2(1522164);
            this.option3CheckBox.Word = StringTable.GetString2(1522164);
            // 
            // FrmPricingManagementOLD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Pressing Escape on the form triggers closeButton's click.
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(679, 396);
            // Controls.Add order sets z-order: the first control added gets index 0 and is drawn
            // on top. So option3CheckBox is front-most, and optionsGroupBox, added last, sits
            // behind everything, including TreeData, which shares its rectangle.
            this.Controls.Add(this.option3CheckBox);
            this.Controls.Add(this.option2CheckBox);
            this.Controls.Add(this.option1CheckBox);
            this.Controls.Add(this.selectCheckBox);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.executeButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.TreeData);
            this.Controls.Add(this.targetCombo);
            this.Controls.Add(this.pricingPanel);
            this.Controls.Add(this.treeCheckBox);
            this.Controls.Add(this.itemSearch);
            this.Controls.Add(this.groupSearch);
            this.Controls.Add(this.optionsGroupBox);
            // Children that do not set their own Font inherit this 8.5 point form font. countLabel
            // overrides it with its own font.
            this.Font = new System.Drawing.Font(StringTable.GetString2(1246), 8.5F);
            this.Name = StringTable.GetString2(1527254);
            this.Text = StringTable.GetString2(540420);
            this.Word = StringTable.GetString2(540420);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PricingFormClosing);
            // The lifecycle handlers are attached last. Load fires only when the form is first
            // shown, so PricingFormLoad sees every control configured above.
            this.Load += new System.EventHandler(this.PricingFormLoad);
            this.FormLoaded += new System.EventHandler(this.PricingFormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            // ResumeLayout(false) re-enables layout without running it, and PerformLayout then
            // runs one pass. Both containers are resumed before the form, so their children are
            // already placed when the form's own pass runs.
            this.pricingPanel.ResumeLayout(false);
            this.pricingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AmountInput)).EndInit();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondAmountInput)).EndInit();
            // The form is resumed and laid out last, applying the anchors set above against the
            // 679 by 396 client size.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
