// Members of Dalratra.Properties.Resources (Properties/Resources.cs, the generated resource class) that the code reads and the
// class does not list, written in the class's own pattern: pictures and sounds by GetObject, texts by GetString. The resource
// file itself is not in the tree (see README, "010 Dalratra": missing art is a blank placeholder, a missing text its own name).
namespace Dalratra.Properties {
    internal partial class Resources {
        // Groups of resources the forms read through nested names (Resources.ReportsResource.RpShow, Resources.ResIt.AsVoidRows2,
        // Resources.Text.AccountHasOtherFile), looked up in the same resource file.
        internal static class ReportsResource {
            internal static System.Drawing.Bitmap RpShow {
                get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("RpShow", resourceCulture))); }
            }
            internal static System.Drawing.Bitmap ShowRpS {
                get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ShowRpS", resourceCulture))); }
            }
        }

        internal static class ResIt {
            internal static string AsVoidRows2 {
                get { return ResourceManager.GetString("AsVoidRows2", resourceCulture); }
            }
        }

        internal static class ResCt {
            internal static string SameName {
                get { return ResourceManager.GetString("SameName", resourceCulture); }
            }
        }

        internal static class Text {
            internal static string AccountHasOtherFile {
                get { return ResourceManager.GetString("AccountHasOtherFile", resourceCulture); }
            }
        }

        internal static string _S {
            get { return ResourceManager.GetString("_S", resourceCulture); }
        }

        internal static string Amount {
            get { return ResourceManager.GetString("Amount", resourceCulture); }
        }

        internal static string And {
            get { return ResourceManager.GetString("And", resourceCulture); }
        }

        internal static string AppIsDemoMsg {
            get { return ResourceManager.GetString("AppIsDemoMsg", resourceCulture); }
        }

        internal static string Between {
            get { return ResourceManager.GetString("Between", resourceCulture); }
        }

        internal static string ByDate {
            get { return ResourceManager.GetString("ByDate", resourceCulture); }
        }

        internal static System.Drawing.Bitmap cancel_Small {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cancel_Small", resourceCulture))); }
        }

        internal static string cDate {
            get { return ResourceManager.GetString("cDate", resourceCulture); }
        }

        internal static string cGroup {
            get { return ResourceManager.GetString("cGroup", resourceCulture); }
        }

        internal static System.Drawing.Bitmap checkmark {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("checkmark", resourceCulture))); }
        }

        internal static string CloseDbOperation {
            get { return ResourceManager.GetString("CloseDbOperation", resourceCulture); }
        }

        internal static string Code {
            get { return ResourceManager.GetString("Code", resourceCulture); }
        }

        internal static string CodeIsRepeated {
            get { return ResourceManager.GetString("CodeIsRepeated", resourceCulture); }
        }

        internal static string colCode {
            get { return ResourceManager.GetString("colCode", resourceCulture); }
        }

        internal static string colDataState {
            get { return ResourceManager.GetString("colDataState", resourceCulture); }
        }

        internal static string colDate {
            get { return ResourceManager.GetString("colDate", resourceCulture); }
        }

        internal static string colEnabled {
            get { return ResourceManager.GetString("colEnabled", resourceCulture); }
        }

        internal static string colEnam {
            get { return ResourceManager.GetString("colEnam", resourceCulture); }
        }

        internal static string colNam {
            get { return ResourceManager.GetString("colNam", resourceCulture); }
        }

        internal static string colNote {
            get { return ResourceManager.GetString("colNote", resourceCulture); }
        }

        internal static string colText {
            get { return ResourceManager.GetString("colText", resourceCulture); }
        }

        internal static string ColumnText1 {
            get { return ResourceManager.GetString("ColumnText1", resourceCulture); }
        }

        internal static string ColumnText2 {
            get { return ResourceManager.GetString("ColumnText2", resourceCulture); }
        }

        internal static string CopyRow {
            get { return ResourceManager.GetString("CopyRow", resourceCulture); }
        }

        internal static string dfrmt {
            get { return ResourceManager.GetString("dfrmt", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Download_from_database_blue_24x24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Download_from_database_blue_24x24", resourceCulture))); }
        }

        internal static string ErrDel {
            get { return ResourceManager.GetString("ErrDel", resourceCulture); }
        }

        internal static string FormLayout {
            get { return ResourceManager.GetString("FormLayout", resourceCulture); }
        }

        internal static System.Drawing.Bitmap FrmContract {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FrmContract", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap FrmContractStatment {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FrmContractStatment", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap FrmContractTemplates {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FrmContractTemplates", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap FrmOrders {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FrmOrders", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap FrmOrdersTrans {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FrmOrdersTrans", resourceCulture))); }
        }

        internal static string From {
            get { return ResourceManager.GetString("From", resourceCulture); }
        }

        internal static string GroupsCode {
            get { return ResourceManager.GetString("GroupsCode", resourceCulture); }
        }

        internal static string HomeCode {
            get { return ResourceManager.GetString("HomeCode", resourceCulture); }
        }

        internal static string Idcardheadgroup {
            get { return ResourceManager.GetString("Idcardheadgroup", resourceCulture); }
        }

        internal static string InvalidOldPassword {
            get { return ResourceManager.GetString("InvalidOldPassword", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kyuby2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("kyuby2", resourceCulture))); }
        }

        internal static string Like {
            get { return ResourceManager.GetString("Like", resourceCulture); }
        }

        internal static string MainAccount {
            get { return ResourceManager.GetString("MainAccount", resourceCulture); }
        }

        internal static string Male_Avater {
            get { return ResourceManager.GetString("Male_Avater", resourceCulture); }
        }

        internal static string Manager {
            get { return ResourceManager.GetString("Manager", resourceCulture); }
        }

        internal static string Managerialgroup {
            get { return ResourceManager.GetString("Managerialgroup", resourceCulture); }
        }

        internal static string ManegerCode {
            get { return ResourceManager.GetString("ManegerCode", resourceCulture); }
        }

        internal static string Maximum {
            get { return ResourceManager.GetString("Maximum", resourceCulture); }
        }

        internal static string Minimum {
            get { return ResourceManager.GetString("Minimum", resourceCulture); }
        }

        internal static string NotDataState {
            get { return ResourceManager.GetString("NotDataState", resourceCulture); }
        }

        internal static string NotesToolTip {
            get { return ResourceManager.GetString("NotesToolTip", resourceCulture); }
        }

        internal static string Number181 {
            get { return ResourceManager.GetString("Number181", resourceCulture); }
        }

        internal static string Number182 {
            get { return ResourceManager.GetString("Number182", resourceCulture); }
        }

        internal static string NumberFormat {
            get { return ResourceManager.GetString("NumberFormat", resourceCulture); }
        }

        internal static System.Drawing.Bitmap operation {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("operation", resourceCulture))); }
        }

        internal static string Or {
            get { return ResourceManager.GetString("Or", resourceCulture); }
        }

        internal static string Percent {
            get { return ResourceManager.GetString("Percent", resourceCulture); }
        }

        internal static string PerUser {
            get { return ResourceManager.GetString("PerUser", resourceCulture); }
        }

        internal static string PleaseSelect {
            get { return ResourceManager.GetString("PleaseSelect", resourceCulture); }
        }

        internal static string PriceSetting {
            get { return ResourceManager.GetString("PriceSetting", resourceCulture); }
        }

        internal static string QTSimple {
            get { return ResourceManager.GetString("QTSimple", resourceCulture); }
        }

        internal static string sdfrmt {
            get { return ResourceManager.GetString("sdfrmt", resourceCulture); }
        }

        internal static string Select {
            get { return ResourceManager.GetString("Select", resourceCulture); }
        }

        internal static string Select10 {
            get { return ResourceManager.GetString("Select10", resourceCulture); }
        }

        internal static string Select11 {
            get { return ResourceManager.GetString("Select11", resourceCulture); }
        }

        internal static string Select8 {
            get { return ResourceManager.GetString("Select8", resourceCulture); }
        }

        internal static string Select9 {
            get { return ResourceManager.GetString("Select9", resourceCulture); }
        }

        internal static string SelectFrom {
            get { return ResourceManager.GetString("SelectFrom", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ServiceBills {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ServiceBills", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ServiceCall {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ServiceCall", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ServiceDischargeDevice {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ServiceDischargeDevice", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ServiceReceive {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ServiceReceive", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ServiceRecieptFromService {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ServiceRecieptFromService", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ServiceRehousing {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ServiceRehousing", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Settings_x {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Settings_x", resourceCulture))); }
        }

        internal static string ShorutOutTableScript {
            get { return ResourceManager.GetString("ShorutOutTableScript", resourceCulture); }
        }

        internal static string ShowCard {
            get { return ResourceManager.GetString("ShowCard", resourceCulture); }
        }

        internal static string SQL_10 {
            get { return ResourceManager.GetString("SQL_10", resourceCulture); }
        }

        internal static string SQL_100 {
            get { return ResourceManager.GetString("SQL_100", resourceCulture); }
        }

        internal static string SQL_101 {
            get { return ResourceManager.GetString("SQL_101", resourceCulture); }
        }

        internal static string SQL_11 {
            get { return ResourceManager.GetString("SQL_11", resourceCulture); }
        }

        internal static string SQL_12 {
            get { return ResourceManager.GetString("SQL_12", resourceCulture); }
        }

        internal static string SQL_2 {
            get { return ResourceManager.GetString("SQL_2", resourceCulture); }
        }

        internal static string SQL_30 {
            get { return ResourceManager.GetString("SQL_30", resourceCulture); }
        }

        internal static string SQL_6 {
            get { return ResourceManager.GetString("SQL_6", resourceCulture); }
        }

        internal static string SQLGetBillIsMaxMized {
            get { return ResourceManager.GetString("SQLGetBillIsMaxMized", resourceCulture); }
        }

        internal static string SQLGetItemIsStockByItemID {
            get { return ResourceManager.GetString("SQLGetItemIsStockByItemID", resourceCulture); }
        }

        internal static string SQLGetPosTypeID {
            get { return ResourceManager.GetString("SQLGetPosTypeID", resourceCulture); }
        }

        internal static string SQLGetSumBills {
            get { return ResourceManager.GetString("SQLGetSumBills", resourceCulture); }
        }

        internal static string SQLGetSumCheque {
            get { return ResourceManager.GetString("SQLGetSumCheque", resourceCulture); }
        }

        internal static string SQLGetSumDebit {
            get { return ResourceManager.GetString("SQLGetSumDebit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StoreCheques {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StoreCheques", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap StoreChequesHis {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StoreChequesHis", resourceCulture))); }
        }

        internal static System.IO.UnmanagedMemoryStream TockOk {
            get { return ResourceManager.GetStream("TockOk", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream TockWrong {
            get { return ResourceManager.GetStream("TockWrong", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Untitled_10_png {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Untitled_10_png", resourceCulture))); }
        }

        internal static string UsersTblLogout {
            get { return ResourceManager.GetString("UsersTblLogout", resourceCulture); }
        }

        internal static string ValidNoteViewScript {
            get { return ResourceManager.GetString("ValidNoteViewScript", resourceCulture); }
        }

        internal static string Where {
            get { return ResourceManager.GetString("Where", resourceCulture); }
        }

        internal static string WhiteSpace {
            get { return ResourceManager.GetString("WhiteSpace", resourceCulture); }
        }

        internal static System.Drawing.Bitmap WorkersandReceiversService {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("WorkersandReceiversService", resourceCulture))); }
        }

        internal static string WorkflowScript {
            get { return ResourceManager.GetString("WorkflowScript", resourceCulture); }
        }

        internal static string WorkflowsToolTip {
            get { return ResourceManager.GetString("WorkflowsToolTip", resourceCulture); }
        }

        internal static string xmlExtension {
            get { return ResourceManager.GetString("xmlExtension", resourceCulture); }
        }
    }
}
