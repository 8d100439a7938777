/*
 * Static read helpers on the partial Functions class fetch scalars, dates, images, tables and
 * readers, turn values into SQL literal or display text, build parent/child trees from rows, and
 * open file dialogs. Most public readers first ask AllowOfflineGetData and
 * OfflineStaticTools.EnableForRead, and on a yes they answer from the offline store. Otherwise
 * they call an Online* method that runs the SQL on the shared Statics.DataConnection and retries
 * after DatabaseVoids.ResetConnection succeeds. OnlineGetObject clears
 * DatabaseVoids.ErrorInLastExecute and sets it again on failure, and isDirty is a flag that is
 * read once and then cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Web;
using System.Data.SqlClient;
using TALNEVAN.EmployeeController;
namespace Dalratra.Classes{

public partial class Functions{

#region Online Functions

#region OnlineGetImage
/// <summary>
/// Runs the statement as a scalar with the default timeout, which becomes 60 seconds, and decodes
/// the returned bytes as an image. It returns null when NoText finds the result empty or when the
/// bytes cannot be decoded.
/// </summary>
public static Image OnlineGetImage(string Statement){
object ResultData =OnlineGetObject(Statement, -1);
if(NoText(ResultData) == false)
{
   byte[] ArrayImage = ((byte[])(ResultData));
    MemoryStream ms = new MemoryStream(ArrayImage);
    try{
   return  System.Drawing.Image.FromStream(ms);
    }catch{
        return null;}
}
else
    return null;
}
#endregion

/// <summary>
/// Opens its own connection for the named database with a 600-second command timeout.
/// CommandBehavior.CloseConnection closes that connection when the caller closes the reader, so the
/// caller owns the reader. A failed execute is retried for as long as ResetConnection reports
/// success; otherwise the connection is closed and XtrExceptionOfConnection's result is thrown.
/// </summary>
public static SqlDataReader GetReader(string SelectSt, string DBName)
{
SqlConnection DBConnection = new SqlConnection(Functions.GetConnectionString(DBName));
SqlCommand DBCommand = new SqlCommand(SelectSt, DBConnection);
DBConnection.Open();
DBCommand.CommandTimeout = 600;
while(true){
try
{
return DBCommand.ExecuteReader(CommandBehavior.CloseConnection);
}
catch(Exception ex) {
    if(Dalratra.Classes.DatabaseVoids.ResetConnection())continue;
DBConnection.Close();
throw XtrExceptionOfConnection();
}
}
}
public static System.Drawing.Color GetGroupColor(string GrpID, Dalratra.Classes.DataAccessingType vtp){
// Single quotes in GrpID are doubled before it goes into the statement. The number is cast to int
// and read as packed ARGB.
return Color.FromArgb( (int)(Functions.GetNumber(@"T1202520." + (GrpID == null ? null : GrpID.Replace("'", "''")) + "T1378", vtp)));
}
public static Image GetImage(string SQLStatement)
{
if(AllowOfflineGetData(DataAccessingType.Properties) && Dalratra.Classes.Database.OfflineStaticTools.EnableForRead) return Dalratra.Classes.Database.OfflineStaticTools.GetImage(SQLStatement);
return OnlineGetImage(SQLStatement);
}
public static int GetTableNumber(string SvTbl)
{
// Upper-casing makes the prefix test case-insensitive. The number is parsed from the fourth
// character onward. A null SvTbl throws here.
if(SvTbl.ToUpper().StartsWith("T763216"))
return ((int)(EnCoding.Val(SvTbl.Substring(3))));
if(SvTbl.ToUpper().StartsWith("T1633408"))
switch(((int)(EnCoding.Val(SvTbl.Substring(3)))))
{
// Only 190, 137, 131 and 104 map to a value; any other number, like any unmatched prefix, gives 0.
case 190: case 137: return 26;
case 131: return 85;
case 104: return 9;
default: return 0;
}
return 0;
}
public static string GetValueString(System.Data.DataTable Dt, string Cnd, string Fld)
{
return Functions.CString(Functions.GetValue(Dt, Cnd, Fld));
}
/// <summary>
/// Applies Cnd as a DataView RowFilter expression and copies the matching rows. It returns column
/// Fld of the first match, or the first column when Fld is empty, and null when the table is empty
/// or nothing matches.
/// </summary>
public static object GetValue(System.Data.DataTable Dt, string Cnd, string Fld)
{
if(Functions.NoText(Dt)) return null;
System.Data.DataView Vi = new System.Data.DataView(Dt);
Vi.RowFilter = Cnd;
System.Data.DataTable CTable = Vi.ToTable();
if(CTable.Rows.Count > 0)
{
if(Fld.Length > 0) return CTable.Rows[0][Fld];
return CTable.Rows[0][0];
}
return null;
}
public static DateTime? GetDate(string SQLStatement)
{
if(AllowOfflineGetData(DataAccessingType.Properties) && Dalratra.Classes.Database.OfflineStaticTools.EnableForRead) return Dalratra.Classes.Database.OfflineStaticTools.GetDate(SQLStatement);
return OnlineGetDate(SQLStatement);
}
#region OnlineGetDate
public static DateTime? OnlineGetDate(string SQLStatement)
{
object VRST=OnlineGetObject(SQLStatement, -1);
// Any result that is not a DateTime, including DBNull, gives null.
if(VRST is DateTime) return Functions.CDate(VRST);
return null;
}
#endregion
public static object GetObject(string SQLStatement, Dalratra.Classes.DataAccessingType vtp)
{
// A timeout of -1 becomes 60 seconds on the online path.
return Functions.GetObject(SQLStatement, -1, vtp);
}
#region GetObject
public static object GetObject(string SQLStatement, int TmOut, Dalratra.Classes.DataAccessingType vtp)
{
if(AllowOfflineGetData(vtp) && Dalratra.Classes.Database.OfflineStaticTools.EnableForRead) return Dalratra.Classes.Database.OfflineStaticTools.GetObject(SQLStatement);
return OnlineGetObject(SQLStatement, TmOut);
}
#endregion

public static object OnlineGetObject(string SQLStatement, int TmOut)
{
// An empty statement returns an empty string, not null.
if(Functions.NoText(SQLStatement)) return "";
bool IsSecondTry = false;
if(TmOut < 1) TmOut = 60;
Dalratra.Classes.DatabaseVoids.ErrorInLastExecute = false;
// Nothing is executed before the program has loaded; null is returned instead.
if(ProgramProperties.ProgramLoaded)
{
while(true){
try
{
SqlCommand DBCommand = new SqlCommand(SQLStatement, Statics.DataConnection);
DBCommand.CommandTimeout = TmOut;
object obj = DBCommand.ExecuteScalar();
return obj;
}
catch(Exception ex) {
// An error whose message contains "@" returns null without setting the error flag or showing
// anything.
if(ex.Message != null && ex.Message.Contains("@"))
{
return null;
}
Dalratra.Classes.DatabaseVoids.ErrorInLastExecute = true;
// After a successful reset the command is retried only once. A second failure after a reset
// returns null without showing the error.
if(Dalratra.Classes.DatabaseVoids.ResetConnection()){if(IsSecondTry) {return null;}else IsSecondTry = true; continue;}
Dalratra.Classes.DatabaseVoids.ShowError(ex, SQLStatement);
return null;}
}
}
return null;
}


/// <summary>
/// Clone copies only the schema, so each source row's values are added as a new row in the copy.
/// </summary>
public static DataTable CopyFromTable(System.Data.DataTable Dt)
{
System.Data.DataTable Dty = Dt.Clone();
for(int x=0; x<Dt.Rows.Count; x++){
Dty.Rows.Add(Dt.Rows[x].ItemArray);}
return Dty;
}
public static string BrowseFile(string Trm, string[] Extn)
{
string Cv = @"Xtra Files (*.";
foreach(string ec in Extn)
{
if(Cv.Length > 1)Cv = Cv + @"|*.";
Cv = Cv + ec;
}
OpenFileDialog OpD = new System.Windows.Forms.OpenFileDialog();
// Hands the built filter and the translated title to AddFormateToDialogs. The method returns the
// chosen path, or "" when the dialog is cancelled.
Dalratra.Classes.DatabaseVoids.AddFormateToDialogs(OpD ,Cv, Translator.Term(Trm));
if(OpD.ShowDialog() == DialogResult.OK)
{
return OpD.FileName;
}
return "";
}
public static System.Drawing.Image BrowseImage()
{
OpenFileDialog OpD = new System.Windows.Forms.OpenFileDialog();
// Adds two filter groups, images and PDF. Whatever file is chosen is loaded with Image.FromFile.
Dalratra.Classes.DatabaseVoids.AddFormateToDialogs(OpD,"Image Files (*.jpg|*.gif|*.png|*.bmp|*.jpeg|*.dip|*.tif|*.tiff", Translator.Term("Image Files"));
Dalratra.Classes.DatabaseVoids.AddFormateToDialogs(OpD,"PDF Files (*.pdf", Translator.Term("PDF Files"));
if(OpD.ShowDialog() == DialogResult.OK)
if(OpD.FileName.Length > 0)
{
try
{
return  Image.FromFile(OpD.FileName);
}
catch(Exception ex)
{
// A file that cannot be loaded shows this message and gives null; cancelling also gives null.
Dalratra.Classes.Functions.MsgBox("I Can Not Open This Image, Please Try To Use Another Image");
return null;}
}
return null;
}
#region ValueToViewText
public static string ValueToViewText(object Oj)
{
switch(Functions.GetValueType(Oj))
{
    case XtrColType.Date:
        {
        DateTime VCl = ((DateTime)(Oj));
            // Dates are shown in the database's short date format.
            return VCl.ToString(Dalratra.DatabaseProperties.ShortDateFormat);
        }
    case XtrColType.Number:
    {
    // A value that NoNumber rejects shows as an empty string.
    if(Functions.NoNumber(Oj))return "";
    return Functions.CString(Oj);
    }
}
return Functions.CString(Oj);
}
#endregion
#region ValueToSQLText
public static string ValueToSQLText(object Oj)
{
return Functions.ValueToSQLText(Oj, Functions.GetValueType(Oj));
}
#endregion
#region OptionTypeToXtrColType
public static TALNEVAN.EmployeeController.XtrColType OptionTypeToXtrColType(OptionType Tp)
{
switch (Tp)
{
    case OptionType.Boolean:
        return XtrColType.CheckBox;
    case OptionType.Color:
        return XtrColType.Color;
    case OptionType.DataSearch:
        return XtrColType.SearshData;
    case OptionType.Date:
        return XtrColType.Date;
    case OptionType.Equation:
        return XtrColType.Function;
    case OptionType.Font:
        return XtrColType.Font;
    case OptionType.Image:
        return XtrColType.Image;
    case OptionType.Number:
        return XtrColType.Number;
    case OptionType.Script:
        return XtrColType.Script;
    case OptionType.Text:
        return XtrColType.Text;
    default:
        return XtrColType.None;
}
}
#endregion
/// <summary>
/// Builds SQL literal text for a value of the given column type.
/// </summary>
public static string ValueToSQLText(object Oj, TALNEVAN.EmployeeController.XtrColType Tp)
{
while(true){
switch(Tp)
{
case TALNEVAN.EmployeeController.XtrColType.Number:{
        double Vd = Functions.CNumber(Oj);
    // The invariant culture keeps "." as the decimal separator, so 2.5 becomes "2.5" whatever the
    // locale.
    return Vd.ToString(System.Globalization.CultureInfo.InvariantCulture);}
case TALNEVAN.EmployeeController.XtrColType.CheckBox:
    {
        // Booleans convert to bytes, so true becomes "1" and false becomes "0".
        byte Vy = Convert.ToByte(Oj);
        return Vy.ToString();
}
case TALNEVAN.EmployeeController.XtrColType.Date:
    {
        double Vd = Functions.GetDateValue((DateTime)Oj);
        return Vd.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
case TALNEVAN.EmployeeController.XtrColType.Text:
    // The N prefix makes a Unicode literal, and doubling quotes keeps the value inside it: O'Neil
    // becomes N'O''Neil'.
    return "N'" + Functions.CString(Oj).Replace("'", "''") + "'";
case TALNEVAN.EmployeeController.XtrColType.SearshData:
case TALNEVAN.EmployeeController.XtrColType.Como:
    return "'" + Functions.CString(Oj).Replace("'", "''") + "'";
case TALNEVAN.EmployeeController.XtrColType.None:
    {
    // With no declared type, the type is inferred from the value and the switch runs again. If
    // that also gives None, the result is ''.
    XtrColType Ast = Functions.GetValueType(Oj);
if(Ast != Tp){ 
    Tp = Ast;
    continue;}
    return "''";
    }
default: return "''";  
}
}
}
public static TALNEVAN.EmployeeController.XtrColType GetValueType(object Oj)
{
// Only double, int, byte and float count as numbers; other numeric types reach the Text branch
// unless NoText treats them as empty.
if(Oj is double || Oj is System.Int32 || Oj is byte || Oj is float) return XtrColType.Number;
if(Oj is DateTime) return XtrColType.Date;
if(Oj is System.Boolean) return XtrColType.CheckBox;
if(Functions.NoText(Oj)) return XtrColType.None;
return XtrColType.Text;
}
public static List<Dalratra.Classes.ObjectsTree> GetObjectsTree(string Stmnt, string IdFld, string MnFld, bool MainIsNumber)
{
// Loads the table with access type 255 and starts at the root rows.
return Functions.GetObjectsTree(Functions.GetTable(Stmnt, (Dalratra.Classes.DataAccessingType)(255)), IdFld, MnFld, "", MainIsNumber);
}
public static List<Dalratra.Classes.ObjectsTree> GetObjectsTree(System.Data.DataTable Dt, string IdFld, string MnFld, string MainID, bool MainISNumber)
{
List<Dalratra.Classes.ObjectsTree> Vx = new List<ObjectsTree>();
System.Data.DataView Vi = new System.Data.DataView(Dt);
// Root rows have a null parent when ids are numeric, or an empty parent when ids are text. Text
// ids are quoted with their quotes doubled.
if(Functions.NoText(MainID))
    Vi.RowFilter = MainISNumber ? MnFld + " IS NULL" : MnFld + "=''";
else
    Vi.RowFilter = MnFld + "=" + (MainISNumber? MainID : ("'" + MainID.Replace("'", "''") + "'")); 
foreach(System.Data.DataRow Dy in Vi.ToTable().Rows )
{
ObjectsTree Tsi = new ObjectsTree();
foreach(System.Data.DataColumn CCl in Dy.Table.Columns)
    Tsi.Properties[CCl.ColumnName] = Dy[CCl.ColumnName];
// Recurses over the whole table for each row's children. For rows (1, parent null) and (2, parent
// 1), this gives one root whose Items hold node 2.
List<Dalratra.Classes.ObjectsTree> Vl = Functions.GetObjectsTree(Dt, IdFld, MnFld, Functions.CString(Dy[IdFld]), MainISNumber);
// Items is set only when children exist.
if(Vl != null && Vl.Count > 0) Tsi.Items = Vl ;
Vx.Add(Tsi);
}
return Vx;
}
public static Dalratra.Classes.TBReader GetTBReader(string Stmnt, Dalratra.Classes.DataAccessingType aType)
{
return Functions.GetTBReader(Stmnt, aType, 0);
}
#region GetTBReader
public static Dalratra.Classes.TBReader GetTBReader(string Stmnt, Dalratra.Classes.DataAccessingType aType, int _prd)
{
if(AllowOfflineGetData(aType) && OfflineStaticTools.EnableForRead) return OfflineStaticTools.GetTBReader(Stmnt);
return OnlineGetTBReader(Stmnt, _prd);
}
#endregion
public static Dalratra.Classes.TBReader OnlineGetTBReader(string Stmnt, int _prd)
{
SqlDataAdapter DBSQLAdapter = new SqlDataAdapter(Stmnt, Statics.DataConnection);
// A period of 0 becomes a 6000-second timeout.
if(_prd == 0) _prd = 6000;
DBSQLAdapter.SelectCommand.CommandTimeout = _prd;
TBReader Tb = new TBReader();
while(true){
try
{
DBSQLAdapter.Fill(Tb.Data);
}catch(Exception ex) {
// An error containing "@" stops trying and returns Tb as it stands.
if(ex.Message != null && ex.Message.Contains("@"))
{
   break;
}
// While the connection is still open, the error is shown and Tb is returned. When it is closed, a
// successful reset retries the fill; if the reset fails, the error is shown and null is returned.
if(Statics.DataConnection.State == System.Data.ConnectionState.Open)
{
   Dalratra.Classes.DatabaseVoids.ShowError(ex, Stmnt);
}else{
   if(Dalratra.Classes.DatabaseVoids.ResetConnection())continue;
   Dalratra.Classes.DatabaseVoids.ShowError(ex, Stmnt);
   return null;
}
}
break;
}
return Tb;
}

#endregion
/// <summary>
/// Reads and clears the flag, so a pending state is reported to only one caller.
/// </summary>
private static bool GetPendingRetry()
{
bool Vl = isDirty;
isDirty = false;
return Vl;
}
private static void SetPendingRetry(bool value)
{
isDirty = value;
}
public static string GetSelectStatement(int Src){
// "0.000" pads to three decimals, so 5 becomes "5.000", using the current culture's decimal
// separator.
return GetSelectStatement("T281030" + Src.ToString("0.000"));
}

public static XtrColType GetSQLFieldType(string Fw)
{
// Comparison is case-insensitive. The two codes that break end up as Text, the same as unlisted
// codes.
switch(Fw.ToUpper()){
case "T1633444": return XtrColType.CheckBox;
case "T932488": case "T511038": case "T1633454":return XtrColType.Number;
case "T1633472": return XtrColType.SearshData;
case "T760558":return XtrColType.Date;
case "T381974":return XtrColType.Image;
case "T1633508": case "T1633528":break;
}
return XtrColType.Text;
}
public static string GetSelectStatement(string Src){
// Wraps Src in marker tokens and reads the statement through GetString with access type 8.
return GetString("{Fs1520}" + Src + "{Fs1520}", (DataAccessingType)(8));
}


#region AllowOfflineGetData
public static bool AllowOfflineGetData(Dalratra.Classes.DataAccessingType aType)
{
// The global offline switch overrides every access type. Callers also require
// OfflineStaticTools.EnableForRead.
if(AllowUsingOfflineFiles == false) return false;
bool Allow = true;
switch(aType)
{
case DataAccessingType.ActivityData:
    {
        // For activity data, the offline read is allowed only when the general property is set.
        Allow = DatabaseProperties.GeneralProperties.GetBoolean("OffLineActivitiy");
    }break;
case DataAccessingType.None:case DataAccessingType.FindData:
    // None and FindData always read online; any other type is allowed offline.
    return false;
}
return Allow;
}
#endregion

public static DataTable GetTable(string Stmnt, DataAccessingType aType)
{
if(AllowOfflineGetData(aType) && OfflineStaticTools.EnableForRead) return OfflineStaticTools.GetTable(Stmnt);
return OnlineGetTable(Stmnt);}
}//End Of Functions
}//End Of UsingSpace
