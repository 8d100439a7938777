/*
 * Static helpers for the bill, POS and stock-transfer forms. They build the column set for
 * relation exceptions, attach input-rule and tax-style helpers to a form, read two price-condition
 * settings, build the SQL that lists linked bills, collect item rule values from the active bill
 * grid, and check a return quantity against earlier records. Rule collection runs from
 * GetGeneralItemsRules through the ItemsRulesFields triples into GetGridValue, which reads the
 * grid of the last active form. The class keeps static state in the cached fields list and the
 * BreakChangePrice flag, and builds its queries by concatenating text escaped with SqlText.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Classes;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Warehouses;


namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public static class BillStaticTools
    {
        public static bool BreakChangePrice = false;

        /// <summary>
        /// Cache behind ItemsRulesFields. It stays null until that property is first read.
        /// </summary>
        static List<ThreeStringsValues> fields;

        /// <summary>
        /// Only NormalBills fills in columns. Any other card type gets an empty collection created
        /// with an empty second argument.
        /// </summary>
        public static SpDetailsColCollection GetRelationsExceptionsFields(ICardType Tp)
        {
            SpDetailsColCollection Res = new SpDetailsColCollection(Tp, "");
            yDataTable dt = new yDataTable();
            switch (Tp)
            {
                case ICardType.NormalBills:
                    // A lookup table for the combo, with Kind values 1 to 12 in rows 0 to 11. Each
                    // caption is a translated prefix, a space and a translated relation name.
                    dt.AddColumn("Kind", "Kind", OptionType.Number);
                    dt.AddColumn("KindText", "KindText", OptionType.Text);
                    dt[0, "Kind"] = 1;
                    dt[0, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("تنفيذ القيود المحاسبية المرتبطة");
                    dt[1, "Kind"] = 2;
                    dt[1, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("تنفيذ المخازن المرتبطة");
                    dt[2, "Kind"] = 3;
                    dt[2, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("تنفيذ الأرصدة السعرية المرتبطة");
                    dt[3, "Kind"] = 4;
                    dt[3, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("تنفيذ المبالغ المحصلة او المدفوعة");
                    dt[4, "Kind"] = 5;
                    dt[4, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("نسب الأرباح والحقوق");
                    dt[5, "Kind"] = 6;
                    dt[5, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("مشاركة الحساب");
                    dt[6, "Kind"] = 7;
                    dt[6, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("الخصم المادي");
                    dt[7, "Kind"] = 8;
                    dt[7, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("الخصم بالنسبة");
                    dt[8, "Kind"] = 9;
                    dt[8, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("عامل اضافي على كميات الصنف");
                    dt[9, "Kind"] = 10;
                    dt[9, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("عامل اضافي على سعر الصنف 1");
                    dt[10, "Kind"] = 11;
                    dt[10, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("عامل اضافي على سعر الصنف 2");
                    dt[11, "Kind"] = 12;
                    dt[11, "KindText"] = ProgramLanguage.Term("استثناء من") + " " + ProgramLanguage.Term("عامل اضافي على سعر الصنف 3");
                    // The Kind column shows KindText for each stored Kind number.
                    Res.AddCombo("Kind", "العلاقة", true, dt, "Kind", "KindText");
                    Res.AddCheckCol("CnUseCount", "حفظ العلاقة عند استنساخ الفاتورة");
                    Res.AddCheckCol("CnUseIfNew", "قبول وتطبيق العلاقة عند استنساخ الفاتورة");
                    break;
            }
            dt = new yDataTable();
            return Res;
        }

        /// <summary>
        /// These four overloads differ only in the form type they pass to the ItemsInputRules
        /// constructor. The created object is not stored or returned.
        /// </summary>
        public static void AddItemsInputRules(StockTransfare Frm)
        {
            ItemsInputRules rl = new ItemsInputRules(Frm);
        }
        public static void AddItemsInputRules(EntryStockTransfer Frm)
        {
            ItemsInputRules rl = new ItemsInputRules(Frm);
        }
        public static void AddItemsInputRules(FrmBill Frm)
        {
            ItemsInputRules rl = new ItemsInputRules(Frm);
        }
        public static void AddItemsInputRules(POS Frm)
        {
            ItemsInputRules rl = new ItemsInputRules(Frm);
        }

        /// <summary>
        /// Both properties read the database general properties on every access. No value is
        /// cached.
        /// </summary>
        public static bool PricesConditionsAtInvoiceLevelOnly
        {
            get
            {
                return DatabaseProperties.GeneralProperties.GetBoolean("aq2.PricesConditionsAtInvoiceLevelOnly");
            }
        }

        public static bool PricesConditionsAtInvoiceLevel
        {
            get
            {
                return DatabaseProperties.GeneralProperties.GetBoolean("ph.PricesConditionsAtInvoiceLevel");
            }
        }

        /// <summary>
        /// Shortcut that passes true for CheckInvoiceType and an empty source database.
        /// </summary>
        public static string LinkedBillStatement(string ForBill)
        {
            return LinkedBillStatement(true, ForBill);
        }


        public static List<TowStringsValue> GetGeneralItemsRules(string PrID, bool AsVariableUnit)
        {
            return GetGeneralItemsRules(PrID, AsVariableUnit, -1);
        }

        /// <summary>
        /// Rules are read only from the first row the reader returns. If there is no row, the
        /// result is an empty list. A rule field is added only when both of its flag columns in the
        /// triple are true and the grid value for the third name is not empty. Each pair holds that
        /// field name and its grid value as text.
        /// </summary>
        public static List<TowStringsValue> GetGeneralItemsRules(string PrID, bool AsVariableUnit, int fRw)
        {
            List<TowStringsValue> res = new List<TowStringsValue>();
            // Variable-unit rules come from PrTyVUntCnds filtered on CnDma=1. Other rules come
            // from PrTyCnds filtered on CnKind=1.
            TBReader rd = Functions.GetTBReader(
                AsVariableUnit ? "Select * From PrTyVUntCnds Where CnPrID='" + SqlText(PrID) + "' And CnDma=1" : "Select * From PrTyCnds Where CnPrID='" + SqlText(PrID) + "' And CnKind=1", DataAccessingType.ByAdapter);
            string Vl = "";
            if (rd.Read())
                foreach (ThreeStringsValues fld in ItemsRulesFields)
                    if (rd.GetBoolean(fld.Value1) && rd.GetBoolean(fld.Value2))
                    {
                        Vl = Functions.CString(GetGridValue(fld.Value3, fRw));
                        if (!Functions.NoText(Vl))
                            res.Add(new TowStringsValue(fld.Value3, Vl));
                    }
            return res;
        }

        /// <summary>
        /// Returns null unless the last active form is a FrmBill. A negative fRw uses the overload
        /// without a row index. Any other value reads that row with an empty default.
        /// </summary>
        public static object GetGridValue(string Fd, int fRw)
        {
            object Res = null;
            XtrEnterDataGrid Gr = null;
            if (ActiveForm is FrmBill)
                Gr = (ActiveForm as FrmBill).GridItems;

            if (Gr == null)
                return null;
            else if (fRw < 0)
                return StatementsTools.GetFromXtrEnterDataGrid(Gr, Fd, false);
            else
                return StatementsTools.GetFromXtrEnterDataGrid(Gr, Fd, fRw, "");
        }

        private static Form ActiveForm
        {
            get
            {
                // Uses the main form's LastActiveForm rather than Form.ActiveForm, so the value
                // depends on which child form was last active.
                return Launcher.ProgramEntry.MainForm.LastActiveForm;
            }
        }

        /// <summary>
        /// Built on first access and then cached. Every caller shares the same list instance, so a
        /// change made by one caller is seen by all. Each triple lists two flag column names in the
        /// rule table and then the grid field that holds the value.
        /// </summary>
        public static List<ThreeStringsValues> ItemsRulesFields
        {
            get
            {
                if (fields == null)
                {
                    fields = new List<ThreeStringsValues>();
                    fields.Add(new ThreeStringsValues("CheckItemRule", "CheckItemRule2", "General0"));
                    fields.Add(new ThreeStringsValues("CheckMinPrice", "CheckMinPrice2", "MinPrice"));
                    fields.Add(new ThreeStringsValues("CheckMaxPrice", "CheckMaxPrice2", "MaxPrice"));
                    fields.Add(new ThreeStringsValues("CheckMinWeight", "CheckMinWeight2", "MinWeight"));
                    fields.Add(new ThreeStringsValues("CheckMaxWeight", "CheckMaxWeight2", "MaxWeight"));
                    fields.Add(new ThreeStringsValues("CheckMinTotal", "CheckMinTotal2", "MinTotal"));
                    fields.Add(new ThreeStringsValues("CheckMaxTotal", "CheckMaxTotal2", "MaxTotal"));
                }
                return fields;
            }
        }


        public static string LinkedBillStatement(bool CheckInvoiceType, string ForBill)
        {
            return LinkedBillStatement(CheckInvoiceType, ForBill, "");
        }


        /// <summary>
        /// A non-empty SrcDB gets the #ForDB# marker appended and is placed before the Links table
        /// name. An empty SrcDB leaves it as a plain Links table.
        /// </summary>
        public static string LinkedBillStatement(bool CheckInvoiceType, string ForBill, string SrcDB)
        {
            if (!Functions.NoText(SrcDB))
                SrcDB = SrcDB + "#ForDB#";
            // افتراضيا
            string ST = "";
            // Selects distinct L1ID values for links whose B3ID is present and non-empty.
            string Cs = "Select Distinct L1ID From " + SrcDB + "Links Where B3ID Is Not Null And B3ID <> ''";
            // For example, with ForBill "A'1" the added filter is AND B3ID='A''1'. A blank ForBill
            // leaves the query unfiltered by bill.
            if (!Functions.NoText(ForBill))
                ST = ST + " AND B3ID='" + SqlText(ForBill) + "'" + ST;
            Cs = Cs + " " + ST;
            return Cs;
        }



        /// <summary>
        /// The BillTVAStyle is built from the form and returned. By contrast, the POS version below
        /// does not keep the object it creates.
        /// </summary>
        public static BillTVAStyle AddBillMethod(FrmBill _frm)
        {
            BillTVAStyle mth = new BillTVAStyle(_frm);
            return mth;
        }

        public static void AddPOSMethod(POS _frm)
        {
            POSTVAStyle mth = new POSTVAStyle(_frm);
        }

        public static bool CheckReturnedItems(string Ag, string Im, double Qty, int Unt)
        {
            // A blank Ag, a blank Im or a non-positive quantity passes without any database query.
            if (Functions.NoText(Ag) || Functions.NoText(Im) || Qty <= 0) return true;
            // Converts the quantity to base units with that unit's factor from Items. For example,
            // 2 of unit 2 with Unt2Factor 12 gives 24.
            if (Unt > 1)
                Qty *= Functions.GetNumber("Select Unt" + Unt.ToString() + "Factor From Items Where ItID='" + SqlText(Im) + "'", DataAccessingType.ByAdapter);
            // Adds up B1Qty*Unt1Factor over B1BS=9 rows for this B1CS and item, then negates the
            // sum. In the example above, a stored sum of -30 gives 30, and since 30 >= 24 the
            // check returns true.
            double retRes = Functions.GetNumber("Select Sum(B1Qty*Unt1Factor) From Bills Where B1BS=9 AND B1CS='" + SqlText(Ag) + "' AND ItID='" + SqlText(Im) + "'", DataAccessingType.ByAdapter) * -1;
            return retRes >= Qty;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal. A null input
        /// returns null.
        /// </summary>
        private static string SqlText(string Vl)
        {
            return Vl == null ? null : Vl.Replace("'", "''");
        }
    }

}
