/*
 * Links a toggle button on a data form to the form's posted flag, and checks grid quantities
 * against stock balance. XtrPostedToggleButton subscribes to the form's new-record and
 * record-loaded events to set the button's checked state and caption. The button's own handler
 * writes the state back into Frm.IsPosted, and an optional security combo decides whether the
 * button is enabled. NoPostMoreThanBalance's cell-change handler adds the Qty and optional XQty
 * values of a row and compares the total with the item's balance. When that check fails it shows a
 * message and resets both cells to zero.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;


namespace Dalratra.Controls
{
    /// <summary>
    /// This component will handle Posted and Un-Posted terms of the 
    /// XtrToggleButton.
    /// </summary>
    public class XtrPostedToggleButton 
    {
        private DataForm Frm = null;
        private XtrToggleButton Btn = null;
        /// <summary>
        /// Checked state given to the button on a new record; SetOfficialBill forces it to false.
        /// </summary>
        private bool DefautValue = false;
        private string PostedValue = "_TEXT_Posted";
        private string UnPostedValue = "_TEXT_UnPosted";
        public bool CheckBeforePosting = true;

        /// <summary>
        /// Security combo whose Value is compared against the form's posting access level to enable
        /// or disable the button.
        /// </summary>
        private SecurityComboBox _secCmb = null;

        /// <summary>
        /// _cmb or IDAccessLevel Control - เป็นคนลงทะเบียฯ
        /// </summary>
        public XtrPostedToggleButton(DataForm Frm, XtrToggleButton Btn, bool DefaultValue, string PostedTerm, string UnPostedTerm, SecurityComboBox _cmb)
        {
            this.Frm = Frm;
            this.Btn = Btn;
            _secCmb = _cmb;

            DefautValue = DefaultValue;
            // Clicking or toggling the button runs ToggleIsPosted, which pushes the button state
            // into Frm.IsPosted.
            SlotHolderAM.AttachHandler(this.Btn, new EventHandler(ToggleIsPosted), SlotHolderAM.Slot14);
            this.Frm.DataRecordLoaded += Frm_DataRecordLoaded;
            this.Frm.DataRecordNew += Frm_DataRecordNew;
            this.Frm.BeforeDataSave += Frm_BeforeDataSave;

            // Admin-group users get no combo handler, so changing the combo never re-evaluates the
            // button's enabled state for them.
            if (_secCmb != null && !Statics.IsAdminGroup) SlotHolderAM.AttachHandler(_secCmb, new EventHandler(SetEnabled), SlotHolderAM.Slot09);

            // An empty or missing term keeps the default caption keys "_TEXT_Posted" and
            // "_TEXT_UnPosted".
            if (!Functions.NoText(PostedTerm)) PostedValue = PostedTerm;
            if (!Functions.NoText(UnPostedTerm)) UnPostedValue = UnPostedTerm;
        }

        private ApprovedBillTools approvedTool = null;
        /// <summary>
        /// Replaces the posted and unposted captions with fixed terms and resets the default to
        /// unchecked; the new captions show on the next SetCaption.
        /// </summary>
        public ApprovedBillTools SetOfficialBill(FrmBill Frm)
        {
            approvedTool = new ApprovedBillTools(Frm);


            PostedValue = @"ใบกำกับภาษี";
            UnPostedValue = @"ใบเสร็จรับเงิน";
            DefautValue = false;

            return approvedTool;
        }

        public ApprovedBillTools SetOfficialBill(POS Frm)
        {
            approvedTool = new ApprovedBillTools(Frm);


            PostedValue = @"ใบกำกับภาษี";
            UnPostedValue = @"ใบเสร็จรับเงิน";
            DefautValue = false;

            return approvedTool;
        }

        private void SetEnabled(object c, EventArgs e)
        {
            SetEnable_OnAccess();
        }

        private void SetEnable_OnAccess()
        {
            // Enables the button only when the combo value is at or below the form's posting
            // level; for example, a value of 2 with a posting level of 3 enables it, and 4
            // disables it.
            ProductFields.Apply(Btn, _secCmb.Value <= Frm.AccessLevel.Posting, ProductFields.Enabled);
        }

        private void Frm_BeforeDataSave(object c, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void Frm_DataRecordNew(object c, EventArgs e)
        {
            // Every new record starts from DefautValue instead of the previous record's state.
            MenuItems.SetFlag(Btn, DefautValue, MenuItems.Checked);
            if (ProductCategories.Compare(TextAccessor.ToUpperText(Btn, TextAccessor.Text), ProductCategories.Length) == 0) SetCaption();
            SetEnable_OnAccess();
        }

        private bool functionCalled = false;
        private void Frm_DataRecordLoaded(object c, EventArgs e)
        {
            // The flag stays true while the checked state comes from the loaded record. If that
            // change raises ToggleIsPosted, the handler then skips writing back to Frm.IsPosted.
            functionCalled = true;
            MenuItems.SetFlag(Btn, Frm.IsPosted, MenuItems.Checked);
            if (ProductCategories.Compare(TextAccessor.ToUpperText(Btn, TextAccessor.Text), ProductCategories.Length) < 1) SetCaption();
            functionCalled = false;
        }

        private void SetCaption()
        {
            // The translated posted term is chosen when WorkbookHolder.MoveNext reports true for
            // the button, otherwise the unposted term.
            CommandHolder.Apply(Btn, WorkbookHolder.MoveNext(Btn, WorkbookHolder.Lambda) ? Translator.Term(PostedValue) : Translator.Term(UnPostedValue), CommandHolder.Text);
        }

        private void ToggleIsPosted(object c, EventArgs e)
        {
            // This is the same test SetCaption uses, so the form flag and the caption always agree
            // after a user toggle.
            if (!functionCalled) Frm.IsPosted = WorkbookHolder.MoveNext(Btn, WorkbookHolder.Lambda);
            SetCaption();
        }
    }

    /// <summary>
    /// Dynamically subscribes to constructor-passed Field then 
    /// verifies BalanceQty before raising event and reset field values 
    /// to actual balanceQty
    /// </summary>
    public class NoPostMoreThanBalance
    {
        private Controls.EnterDataXtra.XtrEnterDataGrid EnterData;
        private string qtyFieldName = "Qty";
        private string xQtyFieldName = "";
        private bool check_Qty = false;
        private bool check_XQty = false;

        /// <summary>
        /// Dynamically subscriber to every Qty and XQty columns change event
        /// , then dispurse message if Qty or XQty equal greater than actual
        /// BalanceQty retreived from DbValue Class.
        /// </summary>
        /// <param name="ForGrid">EnterData Datagrid Control</param>
        /// <param name="FldQrt"> Quantity fields Name String</param>
        /// <param name="XQty">(Optional) X(multiple) Quantity field Name String</param>
        public NoPostMoreThanBalance(Controls.EnterDataXtra.XtrEnterDataGrid ForGrid, string FldQrt, string XQty)
        {
            if (check_Qty || check_XQty)
            {
                EnterData = ForGrid;
                EnterData.CellValueChanged += new EnterDataDalratra.RelatedClasses.CellEventHandler(EnterData_CellValueChanged);
                qtyFieldName = FldQrt;
                xQtyFieldName = XQty;

                //get system parameter states
                check_Qty = !DatabaseValues.OperationIsAllowedAllow("NoPostMoreThanBalance_Qty", false);
                check_XQty = !DatabaseValues.OperationIsAllowedAllow("NoPostMoreThanBalance_XQty", false);
            }

        }

        private void EnterData_CellValueChanged(EnterDataXtra.XtrEnterDataGrid c, EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            string CellVal = Functions.CString((object)TextAccessor.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(EnterData, UpsilonStateHolder.Cols), e.ColIndex, CalendarView.ItemProperty), TextAccessor.Slot13));

            // The length check stops an empty column name from matching an empty xQtyFieldName.
            if (CellVal.Length > 0 && (CellVal == qtyFieldName || CellVal == xQtyFieldName))
            {
                double QtyVal = Functions.CNumber(EnterData[qtyFieldName, e.RowIndex]);
                // The row total includes XQty only when an XQty field name was given; Qty 3 and
                // XQty 2 give 5.
                if (xQtyFieldName.Length > 0) QtyVal += Functions.CNumber(EnterData[xQtyFieldName, e.RowIndex]);

                RaiseForReduceBalance(e.RowIndex, QtyVal);
            }
            
        }

        /// <summary>
        /// Returns false and clears the row's quantities when an enabled check fails, otherwise
        /// true.
        /// </summary>
        private bool RaiseForReduceBalance (int rowIndex, double relaodValue)
        {
            string ItemCode = Functions.CString(EnterData["ItemCode", rowIndex]);

            //Call valuecheck query
            double Balance = DatabaseValues.ItemBalance(ItemCode);

            // Equality also rejects: with a balance of 5, a total of 5 is refused and 4 is
            // accepted.
            if (check_Qty && Balance <= relaodValue)
            {
                Functions.MsgBox(@"ไม่อนุญาติ: สต๊อคสินค้าคงเหลือเท่ากับ หรือ น้อยกว่า จำนวนที่เบิกจ่าย");

                EnterData[qtyFieldName, rowIndex] = 0;
                EnterData[xQtyFieldName, rowIndex] = 0;
                
                return false;
            }
            else if (check_XQty && Balance <= Functions.GetNumber("select isnull(Qty, 0) from iwm$stockbalance where ItemCode = '" + (ItemCode ?? "").Replace("'", "''") + "' and Storage = 1", DataAccessingType.Server))
            {
                // Reached only when the Qty check passed or is off. The threshold is the Qty in
                // iwm$stockbalance for this item with Storage = 1, looked up with single quotes in
                // the code doubled.
                Functions.MsgBox(@"ไม่อนุญาติ: สต๊อคสินค้าคงเหลือเท่ากับ หรือ น้อยกว่า จำนวนคงเหลือที่กำหนดไว้");

                EnterData[qtyFieldName, rowIndex] = 0;
                EnterData[xQtyFieldName, rowIndex] = 0;
                return false;
            }

            return true;
        }

        
    }
}
