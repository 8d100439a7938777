/*
 * Part of the restaurant point-of-sale form: it fills the item button panel for a chosen group,
 * turns number-pad keys into a pending quantity, adds clicked items to the order grid and saves
 * the bill. A guide click sets HeaderText and loads that group's item buttons. Clicking an item
 * button consumes the typed quantity and then resets it to zero. Saving writes the main record
 * first, then any split tables, then copies the bill's POS rows into Cost.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Forms.InheritsDalratra;


namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantPOS : DataForm
    {
        /// <summary>
        /// Clears the panel and adds one button per item in group c, ordered by Loc. The caption is
        /// the item key, with the formatted sale price appended while editing. A stored Color of 0
        /// falls back to e; any other value is used as a packed ARGB integer. Every button routes
        /// clicks to OnButtonMouseClick.
        /// </summary>
        private void LoadButtons(String c, Color e)
        {
            if (Statics.InDesignMode) return;
            ItemButtonsGroup.Controls.Clear();
            String f; Boolean g; Dalratra.Classes.TBReader i;
            Double m = Functions.GetNumber("Select Count(0) From Items Where " + this.Name + " And IsShowInPOS=1", DataAccessingType.BuildIn);
            f = "Select \"Ordinal\", \"IKy\", \"SalePrice\", \"Color\", \"IName\" From Items Where " + this.Name + " And ItemGroup='" + SqlText(c) + "' Order By \"Loc\"";
            g = ProgramLanguage.IsSecondLang && !Functions.GetBoolean("Select IsAlllow_UserType From _Group Where " + this.Name + " And IsShowInPOS=1", DataAccessingType.BuildIn);
            i = Functions.GetTBReader(f, DataAccessingType.BuildIn);
            if (g) { while (i.Read()) ItemButtonsGroup.AddButton(i["IName"].ToString(), Functions.IsEmpty(i["IKy"].ToString(), i["IKy"].ToString()) + (IsEditing ? " (" + Functions.CNumber(i["SalePrice"]).ToString(DatabaseProperties.ValuesFormat) : ""), Functions.CInt(i["Color"]) == 0 ? e : Color.FromArgb(Functions.CInt(i["Color"])), new MouseEventHandler(OnButtonMouseClick)); }
            else while (i.Read()) ItemButtonsGroup.AddButton(i["IName"].ToString(), Functions.IsEmpty(i["IKy"].ToString(), i["IKy"].ToString()) + (IsEditing ? " (" + Functions.CNumber(i["SalePrice"]).ToString(DatabaseProperties.ValuesFormat) : ""), Functions.CInt(i["Color"]) == 0 ? e : Color.FromArgb(Functions.CInt(i["Color"])), new MouseEventHandler(OnButtonMouseClick));
        }
        private void OnButtonMouseClick(Object c, MouseEventArgs e)
        {
            // The clicked control's Name is the item key. If option "22594" is set or the left
            // button was used, the quantity is TmpQty when positive, else 1; otherwise it is -1,
            // which lowers the line. Example: typing 3 then left-clicking adds 3, and the next
            // click adds 1.
            this.AddItem(((Control)c).Name, reader.GetBoolean("22594") || e.Button == MouseButtons.Left ? TmpQty > 0 ? TmpQty : 1 : -1); TmpQty = 0;
        }
        private void OnGuideSelected(Object c, EventArgs e)
        {
            HeaderText = ((Control)c).Name;
            // Also loads the POS buttons when an item at this Loc has a positive SpecifyPrice.
            if (Functions.GetNumber("Select SpecifyPrice From Items Where " + this.Name + " And Loc='" + SqlText(HeaderText) + "' And IsShowInPOS=1", DataAccessingType.BuildIn) > 0d) LoadPosButtons(HeaderText);
            LoadButtons(HeaderText, ((Control)c).BackColor);
        }
        private void BindNumberButtons(Object c, EventArgs e) { NumberPad.ButtonClicked += new ButtonEventHandler(OnNumberButtonClicked); }
        private void OnNumberButtonClicked(NumberSingleButton c, ButtonEventArgs e) { }
        private void AddItem(String IKy, Single Qty) {
            // The price is looked up for a quantity of 1 using MnPrice.
            Double SalePrice = DatabaseValues.ItemPrice(IKy, 1, MnPrice); SpDetailsView omr;
            // With option "25656" on, a matching row (key compared case-insensitively) gets Qty
            // added to its quantity and no new row is made.
            if (reader.GetBoolean("25656"))
                foreach (Control i in itemsGrid.Controls)
                {
                    omr = (SpDetailsView)i; if (Functions.CString(omr["21854"]).ToUpper() == IKy.ToUpper()) { omr["Qty"] = omr.GetDouble("Qty") + Qty; omr.ResitView(); return; }
                }
            // The new row stores the key, quantity and unit price, then refreshes its view.
            int rocs = itemsGrid.AddRow().Index; itemsGrid[rocs]["21854"] = IKy; itemsGrid[rocs]["Qty"] = Qty; itemsGrid[rocs]["27558"] = SalePrice; itemsGrid[rocs].ResitView();
        }
        /// <summary>
        /// Caches translations in OptionCollection; an empty entry triggers a ProgramLanguage
        /// lookup that is stored for later calls.
        /// </summary>
        private String Term(String Trm) { String Y = OptionCollection[Trm]; if (Functions.NoText(Y)) OptionCollection[Trm] = Y = ProgramLanguage.Term(Trm); return Y; }
        private Int32 GetGroupCount() { return groupCount; }
        /// <summary>
        /// The count is shown only when positive, e.g. 4 gives the translated "Table (4)".
        /// </summary>
        private void SetGroupCount(Int32 value) { groupCount = value; PaymentGroupBox.Text = Term("Table"); if (groupCount > 0) PaymentGroupBox.Text = PaymentGroupBox.Text + " (" + groupCount.ToString() + ")"; }
        /// <summary>
        /// Backed by RowCounter. The setter rebuilds the status label: the Qty term, the count when
        /// positive, an arrow that follows the layout direction, then the Total term.
        /// </summary>
        private Int32 TmpQty
        {
            get { return RowCounter; }
            set
            {
                RowCounter = value; StatusLabel.Text = Term("Qty");
                if (RowCounter > 0)
                    StatusLabel.Text = StatusLabel.Text + " (" + RowCounter.ToString() + ")";
                if (ProgramProperties.RightToLeft == RightToLeft.Yes)
                    StatusLabel.Text = StatusLabel.Text + "<";
                else
                    StatusLabel.Text = StatusLabel.Text + ">";
                StatusLabel.Text = StatusLabel.Text + Term("Total");
            }
        }
        /// <summary>
        /// When the ribbon is expanded the number pad edits the group count instead of the item
        /// quantity.
        /// </summary>
        private Int32 GetQuantity()
        {
            if (RibbonExpanded)
                return GetGroupCount();
            return TmpQty;
        }
        private void SetQuantity(Int32 value)
        {
            if (RibbonExpanded)
                SetGroupCount(value);
            else
                TmpQty = value;
        }
        private void HandleNumberKey(NumberSingleButton c, ButtonEventArgs e) {
            String Vlu = e.Value.ToUpper();
            if (Vlu != null)
                switch (Vlu) { case "0": case "1": case "2": case "3": case "4": case "5": case "6": case "7": case "8": case "9": SetQuantity(GetQuantity() * 10 + (Int32)Functions.CNumber(e.Value)); break; case "<": SetQuantity(GetQuantity() / 10); break; case "C": SetQuantity(0); break; }
            if (isFocused) amountBox.AutoSetOnLostFocus = false;
        }
        /// <summary>
        /// Date and time both come from a single Now value. Totals are refreshed only once
        /// IsRefreshing is true, which OnFormShown sets after the first load.
        /// </summary>
        private void NewRecord() { SetPendingChange(false); DataEntryMethods.GotoRecordForNormalForm(FormCommand.RecordNew, this); ItemSearch.Value = DatabaseProperties.GeneralProperties.GetText("DefaultTokyNo"); readingDateBox.Value = Functions.Now(); readingTimeBox.Value = readingDateBox.Value; if (IsRefreshing) RefreshTotals(); }
        private void OnFormShown(Object c, EventArgs e) { if (Functions.NoText(CurrentGuide)) NewRecord(); LoadRestaurantData(); if (DatabaseProperties.IsUsingBlockCards) Dalratra.Classes.FormOperations.StaticForms.LoadBlockRules(this); IsRefreshing = true; }
        /// <summary>
        /// Declining the discard prompt keeps the current unsaved record.
        /// </summary>
        private void OnNewClick(Object c, EventArgs e) { if (GetPendingChange()) { if (!Functions.BooleanMessege("Record modifided wiil canceled")) return; } NewRecord(); }
        private void OnSaveClick(Object c, EventArgs e) { SaveData(); }
        private Boolean SaveSplitTables() {
            if (splitTables.GetTotal("Qty") > 0) {
                // CurrentGuide is saved and restored around the loop so the main bill stays
                // current after the split inserts. IsSplitMode makes SaveData close the form.
                String id = CurrentGuide; this.IsSplitMode = true; Control cQ; foreach (Control i in splitTables.Controls) { cQ = i; if (cQ is ExtraSplitTable && ((ExtraSplitTable)cQ).MyControl is DataListDetailsView) SaveSplitTable((ExtraSplitTable)cQ); }
                CurrentGuide = id;
            } return true;
        }
        private void SaveSplitTable(ExtraSplitTable c) {
            // Inserts a record, then saves that split table's rows under the resulting
            // CurrentGuide.
            if (c.MyControl is DataListDetailsView) { h7putIZern = true; DataEntryMethods.DataRecordInsert(this, false); ((DataListDetailsView)c.MyControl).SaveData(CurrentGuide); }
        }
        private bool SaveData() {
            // Inserts when there is no guide, otherwise updates. The bill check then runs against
            // the saved guide.
            IsSplitMode = false; PrepareObjectsToSave(); if (Functions.NoText(CurrentGuide)) DataEntryMethods.DataRecordInsert(this, true); else DataEntryMethods.DataRecordUpdate(this, true); SaveSplitTables(); String UEH = DatabaseValues.CheckPOSBill(CurrentGuide, null);
            // Only a non-empty bill check result whose rows save successfully copies key, quantity
            // and price from POS into Cost.
            if (!Functions.NoText(UEH)) { if (SaveBillRows(UEH)) { Dalratra.Classes.TBReader cjno = Functions.GetTBReader("Select ItemIKy,ItemQty,ItemSalePrice,419Pay From POS Where Bill='" + SqlText(CurrentGuide) + "'"); while (cjno.Read()) Functions.ExcuteThis("Insert Into Cost Values('" + SqlText(cjno.GetString(0)) + "','" + SqlText(Functions.CString(cjno["ItemQty"])) + "','" + SqlText(Functions.CString(cjno["ItemSalePrice"])) + "')"); } } if (IsSplitMode) this.Close(); return true;
        }
        /// <summary>
        /// The table is read and extended with two columns only on the first call; later calls
        /// reuse it and return a fresh reader over it.
        /// </summary>
        private Dalratra.Classes.TBReader GetValueTypeReader() { if (SalesReader == null) { SalesReader = Functions.GetTBReader("Select * From MenueHeader_Cash Where IStatus=1 and (IStyle=1 or IStyle=4)"); SalesReader.Columns.Add("ValueType", typeof(Int32)); SalesReader.Columns.Add("MenueFormula", typeof(Single)); } return SalesReader.GetTBReader(""); }
    }
}
