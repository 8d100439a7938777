// The SQL fragments, field names and terms that ManufactureTowBillsButtons and XtrPaymentButtonRelate build their statements with
// (sqlx_ALL.X, and the bare sqlx_X names, which those files take in with 'using static'). The code does not show their values, so
// each holds its own name.
namespace Dalratra.Controls
{
    public static class sqlx_ALL
    {
        public const string CreateGuide = "CreateGuide";
        public const string MID_COMMA_N = "MID_COMMA_N";
        public const string ManufactureTowDate = "ManufactureTowDate";
        public const string SELECT_Accounts_AccountName_From_OpGuides_Where_OpMaster_OpGuide_Equal__ = "SELECT_Accounts_AccountName_From_OpGuides_Where_OpMaster_OpGuide_Equal__";
        public const string SELECT_Accounts_OpGuide_Accounts_OpNo_Store_OpGuides_StoreInGuide_Store_OpGuides_StoreOutGuide_Store_OpGuides_StoreInGuide_EQ_OpGuide_OR_StoreOutGuide_EQ_OpGuide_OR_ManufactureTow_EQ_OpGuide_OR_ManufactureTowDate_EQ_OpGuide = "SELECT_Accounts_OpGuide_Accounts_OpNo_Store_OpGuides_StoreInGuide_Store_OpGuides_StoreOutGuide_Store_OpGuides_StoreInGuide_EQ_OpGuide_OR_StoreOutGuide_EQ_OpGuide_OR_ManufactureTow_EQ_OpGuide_OR_ManufactureTowDate_EQ_OpGuide";
        public const string SELECT_Accounts_OpNo_From_OpGuides_Where_OpMaster_OpGuide_Equal__ = "SELECT_Accounts_OpNo_From_OpGuides_Where_OpMaster_OpGuide_Equal__";
        public const string StoreInGuide = "StoreInGuide";
        public const string StoreOutGuide = "StoreOutGuide";
        public const string UPDATE_OpMaster_SET_OpMaster_StoreInGuide_Equal_Null_WHERE_OpGuide_Equal__ = "UPDATE_OpMaster_SET_OpMaster_StoreInGuide_Equal_Null_WHERE_OpGuide_Equal__";
        public const string UPDATE_OpMaster_SET_OpMaster_StoreOutGuide_Equal_Null_WHERE_OpGuide_Equal__ = "UPDATE_OpMaster_SET_OpMaster_StoreOutGuide_Equal_Null_WHERE_OpGuide_Equal__";
        public const string g_text = "g_text";
        public const string paymentdate = "paymentdate";
        public const string sqlx_COMMA_ = "sqlx_COMMA_";
        public const string sqlx_QE = "sqlx_QE";
        public const string sqlx_RecordNo = "sqlx_RecordNo";
        public const string sqlx_UPDATE_OpMaster_SET__ = "sqlx_UPDATE_OpMaster_SET__";
        public const string sqlx__P = "sqlx__P";
        public const string sqlx__V_S = "sqlx__V_S";
        public const string sqlx_value_G = "sqlx_value_G";
        public const string sqlx_value_VALUES_OpenP = "sqlx_value_VALUES_OpenP";
        public const string txt_CANNOT_save_this_record_because_the_total_of_payment_methods_does_not_equal_to_the_net_invoice_value = "txt_CANNOT_save_this_record_because_the_total_of_payment_methods_does_not_equal_to_the_net_invoice_value";
        public const string txt_CANNOT_save_this_record_because_it_doesnt_contains_a_payment_method = "txt_CANNOT_save_this_record_because_it_doesnt_contains_a_payment_method";
        public const string txt_DELETE_FROM_OpDetails_WHERE_OpGuide_Equal = "txt_DELETE_FROM_OpDetails_WHERE_OpGuide_Equal";
        public const string txt_DELETE_FROM_OpPayments_Where_OpGuide_Equal = "txt_DELETE_FROM_OpPayments_Where_OpGuide_Equal";
        public const string txt_OpGuide = "txt_OpGuide";
        public const string txt_PaymentValue = "txt_PaymentValue";
        public const string txt_SELECT_Payment_From_OpPayments_Where_OpGuide_Equal = "txt_SELECT_Payment_From_OpPayments_Where_OpGuide_Equal";
        public const string txt_StoreInGuide_Update_End = "txt_StoreInGuide_Update_End";
        public const string txt_StoreOutGuide_Update_End = "txt_StoreOutGuide_Update_End";
        public const string value_COMMA_N = "value_COMMA_N";
        public const string value_INSERT_Into = "value_INSERT_Into";
        public const string value_INSERT_Into_OpPayments_PayType_Document_Value_Notes_Date = "value_INSERT_Into_OpPayments_PayType_Document_Value_Notes_Date";
        public const string value_VALUES = "value_VALUES";
    }
}
