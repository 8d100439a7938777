/*
 * Sets up the service-bill data-entry form and its grid commands, and checks bill rows before
 * saving. Once the program has loaded, the constructor registers a print-conditions related
 * object, sets the card security type, adds four context-menu commands to BillGrid, and hooks row
 * deletion on both grids. The import and export commands pass BillGrid, the current account and
 * the exchange rate to XtrGridTools. The other two commands run stored database commands. Pasting
 * or deleting rows recalculates totals, and ValidateItems asks about rows that have a title but no
 * stock reference.
 */
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Service {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Controls.EnterDataXtra.RelatedClasses;
    using Dalratra.Forms.InheritsXtra;
    using TenTec.Windows.iGridLib;
 
    /// <summary>
    /// ورود فاکتور خدمات
    /// </summary>
    public partial class ServiceBill : FormDataEntryDalratra {
        #region # ServiceBill
        public ServiceBill() {
            InitializeComponent();
 
            // Add Related Objects
            if (ProgramProperties.ProgramLoaded) {
                // Menu items and row-deletion handlers are attached only when
                // ProgramProperties.ProgramLoaded is true, while the paste handler below is
                // attached in every case.
                MyObjects.Items.Add(new RelatedObject(ObjectType.ConditionsForPrint, ICardType.ItemsGroups, BillGrid, "از محصول"));

                this.CardSecurityType = CardSecurityType.OperationBill;
                
                BtnPrint.Image = ProgramResource.BTPrint1;
                BillGrid.AddMenuItem("خالی کردن سطر در شماره انبارهای دیگر", global::Dalratra.Properties.Resources.ResIt.AsVoidRows2, true).Click += new EventHandler(RunPrintCommand);
                BillGrid.AddMenuItem("جابجایی کالاها بر اساس شماره انبار", global::Dalratra.Properties.Resources.ResCt.SameName, true).Click += new EventHandler(RunRowCommand);
                BillGrid.AddMenuItem("صدور خودکار کالاهای برگشتی مشتری", ProgramTextColor.Blue, true).Click += new EventHandler(ImportItems);
                BillGrid.AddMenuItem("ارسال کالاها به فاکتور دیگر بر اساس شمارنده", ProgramTextColor.Blue, true).Click += new EventHandler(ExportItems);
                BillGrid.RowDeleted += new RowEventHandler(OnRowDeleted);
                DetailGrid.RowDeleted += new RowEventHandler(OnRowDeleted);
            }
            // Totals are recomputed after a paste because pasted rows change the bill without
            // going through normal cell editing.
            AfterDataPast += new EventHandler(OnDataPasted);
        }
        private void OnDataPasted(object c, EventArgs e) 
        {
            CalculateTotals();
        }
        private void ImportItems(object c, EventArgs e)
        {
            XtrGridTools.ImportBillItems(BillGrid, AccountSearch.Value, ExchangeRate.Value);
        }
        /// <summary>
        /// ارسال فاکتور به فاکتور دیگری بر اساس شماره فاکتور
        /// </summary>
        private void ExportItems(object c, EventArgs e) {
            XtrGridTools.ExportBillItems(BillGrid, AccountSearch.Value, ExchangeRate.Value);
        }
        /// <summary>
        /// قیمت مجموع خرید استوک ها محاسبه شود
        /// </summary>
        private void OnRowDeleted(object c, EventArgs e) {
            // Both BillGrid and DetailGrid route their deletions here, so removing a row from
            // either grid refreshes the totals.
            CalculateTotals();
        }

        /// <summary>
        /// کنترل سطرهای فاکتور جاری
        /// </summary>
        /// <returns>اگر فاکتور مجاز به ثبت باشد صحیح می باشد و درصورت بروز خطا غیر صحیح می باشد</returns>
        private bool ValidateItems() {
            // When the setting's Bool1 is false the row check is skipped entirely, and Bool2 alone
            // decides whether saving may proceed.
            if (!DatabaseProperties.ProgramMessages["GetEietmFaktorBuyPrice"].Bool1) return DatabaseProperties.ProgramMessages["GetEietmFaktorBuyPrice"].Bool2; //بررسی نشود
            //در صورت تنظیم بررسی سطرهای فاکروش از نقطه نظر محاسبه قیمت مصرف
            int rowIndex = -1;
            int falseRowsCount = 0;
            for (int i = 0; i < BillGrid.Rows.Count; i++) {
                if (XtrGridTools.IsNotEmptyRow(i, BillGrid)) {
                    // A row is counted as faulty when it is not empty, its FK_StockID is not above
                    // zero, and StockTitle has text. rowIndex keeps the last such row found.
                    if (!(Classes.Functions.CNumber(BillGrid.Cells[i, "FK_StockID"].Value) > 0) && !Classes.Functions.NoText(BillGrid.Cells[i, "StockTitle"].Value)) {
                        rowIndex = i;
                        falseRowsCount++;
                    }
                }
            }
            // With exactly one faulty row the user gets a yes/no question. Declining selects that
            // row's FK_StockID cell and blocks saving, while accepting falls through and returns
            // true.
            if (falseRowsCount == 1) {
                string[] messageParts = new string[5];
                messageParts[0] = Translator.Term("برای سطر شماره ");
                messageParts[1] = Environment.NewLine;
                messageParts[2] = BillGrid.Cells[rowIndex, "StockTitle"].Value.ToString();
                messageParts[3] = Environment.NewLine;
                messageParts[4] = Translator.Term("تنظیم کنید؟ قیمت خرید");
                if (!Classes.Functions.BooleanMessege(string.Concat(messageParts))) { //قیمت مصرف تنظیم نشده-اگر نخواستند تنظیم کنندخروج
                    BillGrid.Select(rowIndex, "FK_StockID");
                    return false;
                }
            }
            else if (falseRowsCount > 1) {
                string[] messageParts = new string[5];
                messageParts[0] = Translator.Term("سطرهای ");
                messageParts[1] = Environment.NewLine;
                messageParts[2] = falseRowsCount.ToString();
                messageParts[3] = Environment.NewLine;
                messageParts[4] = Translator.Term("بررسی نشده است?");
                Classes.Functions.MsgBox(string.Concat(messageParts));
            }
            return true;
        }
        #endregion

        #region # RunRowCommand
        /// <summary>
        /// چابجایی بر اساس شماره انبار
        /// </summary>
        private void RunRowCommand(object c, EventArgs e) {
            if (BillGrid.CurRow != null) {
                // Rows whose cell style is disabled are ignored, so locked rows never trigger the
                // command.
                if (BillGrid.CurRow.CellStyle.Enabled == iGBool.False) return;
                string rowValue = Functions.CString(BillGrid["StockTitle", BillGrid.CurRow.Index]);
                // The command runs only when the StockTitle text converts to a number above zero,
                // and that text is passed to it as the argument.
                if (Classes.Functions.CNumber(rowValue) > 0) DatabaseVoids.RunCommand("ltXWR1gi1CJ", 0, rowValue, "");
            }
        }
        #endregion

        #region # RunPrintCommand
        /// <summary>
        /// حذف ردیف در شماره انبار هایی به جز مشتری انتخاب شده
        /// </summary>
        private void RunPrintCommand(object c, EventArgs e) {
            // Runs a fixed database command with no row, account or grid values passed to it.
            DatabaseVoids.RunCommand("217218", 0, "", "");
        }
        #endregion
    }
}
