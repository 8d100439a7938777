/*
 * Fills a tree-shaped report grid from data tables and decides which of its rows are shown.
 * LoadRows walks a table, matches each entry to grid rows by level and first-column text, copies
 * cell values, and recurses into child tables from GetLevelTable for nested entries. Reload and
 * OnGridRefresh show or hide rows of ReportGrid and DetailGrid according to CheckBoxData, and keep
 * the ancestors of shown rows visible. OnSearchRequested reads a combo cell and, for the Search
 * value, builds a command string from the row's title and a number.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;
namespace Dalratra.Forms.DataEntry.Tools
{
public partial class ReportBuilder:Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
{
/// <summary>
/// Each table row is handled in one of three ways: it sets the title of the row at ParentIndex, it
/// descends into a nested child, or it fills the cells of an existing child.
/// </summary>
private void LoadRows(DataTable dtStr,int ParentIndex)
{
int Index=0;
int Parent=0;
int NewParent=0;
if(dtStr.Rows.Count<1)return;
foreach(DataRow Row in dtStr.Rows)
{
if(Dalratra.Classes.Functions.NoText(Row[StringLookup.StringPool.GetString2(8296)]))
{
ReportGrid.Cells[ParentIndex,StringLookup.StringPool.GetString2(8320)].Value=Row[StringLookup.StringPool.GetString2(8320)];
OnFirstColumnEdited(ParentIndex,ReportGrid.Cols[StringLookup.StringPool.GetString2(8320)].Index);
}
else if(!Dalratra.Classes.Functions.NoText(Row[StringLookup.StringPool.GetString2(8346)]))
{
string ParentTitle=Dalratra.Classes.Functions.CString(Row[StringLookup.StringPool.GetString2(8346)]);
// A child is looked up first by its parent title and then by the fallback column. If both lookups
// give -1, FindMatchingRow moves the start to row 0.
Parent=FindNextSibling(ParentIndex,ParentTitle);
if(Parent<0)
Parent=FindNextSibling(ParentIndex,Dalratra.Classes.Functions.CString(Row[StringLookup.StringPool.GetString2(8426)]));
NewParent=FindMatchingRow(Parent,Row[StringLookup.StringPool.GetString2(8320)],Row[StringLookup.StringPool.GetString2(8346)]);
// The test is greater than zero, so a match at row 0 counts as not found, and that entry's child
// table is not loaded.
if(NewParent>0)
{
ReportGrid.Rows[Parent].Expanded=true;
ReportGrid.Rows[NewParent].Expanded=true;
OnFirstColumnEdited(NewParent,ReportGrid.Cols[StringLookup.StringPool.GetString2(8320)].Index);
// The recursion starts below NewParent, so nested tables fill deeper levels in turn.
LoadRows(GetLevelTable(Dalratra.Classes.Functions.CInt(Row[StringLookup.StringPool.GetString2(5704)])),NewParent);
}
}
else
{
Index=FindNextSibling(ParentIndex,Row[StringLookup.StringPool.GetString2(8320)]);
if(Index>-1)
{
ReportGrid.Cells[Index,StringLookup.StringPool.GetString2(8476)].Value=Row[StringLookup.StringPool.GetString2(8476)];
ReportGrid.Cells[Index,StringLookup.StringPool.GetString2(8594)].Value=Row[StringLookup.StringPool.GetString2(8594)];
// Null values are written as empty strings so the grid cells never hold DBNull.
ReportGrid.Cells[Index,StringLookup.StringPool.GetString2(8426)].Value=Dalratra.Classes.Functions.IsNull(Row[StringLookup.StringPool.GetString2(8426)],"");
XtrGridTools.SetComboCellValue((xGrid)ReportGrid,StringLookup.StringPool.GetString2(8452),Index,Row[StringLookup.StringPool.GetString2(8452)]);
ReportGrid.Cells[Index,StringLookup.StringPool.GetString2(8500)].Value=Dalratra.Classes.Functions.IsNull(Row[StringLookup.StringPool.GetString2(8500)],"");
ReportGrid.Cells[Index,StringLookup.StringPool.GetString2(8678)].Value=Dalratra.Classes.Functions.IsNull(Row[StringLookup.StringPool.GetString2(8678)],"");
ReportGrid.Cells[Index,StringLookup.StringPool.GetString2(8618)].Value=Dalratra.Classes.Functions.IsNull(Row[StringLookup.StringPool.GetString2(8618)],"");
}
}
}
}
/// <summary>
/// Only the rows under ParentIndex are scanned, meaning every following row whose level is deeper
/// than ParentIndex's. The scan stops with -1 at the first row whose Tag is not a collection or
/// whose flag is false, so a match is found only among an unbroken run of flagged rows. A row
/// matches when either of the two id keys equals ParentId and its title equals ParentTitle.
/// </summary>
private int FindMatchingRow(int ParentIndex,object ParentId,object ParentTitle)
{
if(ParentIndex<0)ParentIndex=0;
int RowId=ReportGrid.Rows[ParentIndex].Level;
int I=ParentIndex+1;
while(I<ReportGrid.Rows.Count&&ReportGrid.Rows[I].Level>RowId)
{
if(ReportGrid.Rows[I].Tag is Dalratra.Classes.StringAndObjectCollection)
{
Dalratra.Classes.StringAndObjectCollection C=(Dalratra.Classes.StringAndObjectCollection)ReportGrid.Rows[I].Tag;
if(C.GetBoolean(StringLookup.StringPool.GetString2(1127204)))
{
if(Dalratra.Classes.Functions.IsEqualString(C[StringLookup.StringPool.GetString2(549742)],ParentId)&&Dalratra.Classes.Functions.IsEqualString(C[StringLookup.StringPool.GetString2(1127222)],ParentTitle)||Dalratra.Classes.Functions.IsEqualString(C[StringLookup.StringPool.GetString2(549726)],ParentId)&&Dalratra.Classes.Functions.IsEqualString(C[StringLookup.StringPool.GetString2(1127222)],ParentTitle))
return I;
}
else
return -1;
}
else
return -1;
I++;
}
return -1;
}
private int FindNextSibling(int ParentIndex,object ParentTitle)
{
// Only rows exactly one level below ParentIndex are compared. The scan continues to the end of the
// grid and does not stop at the end of ParentIndex's subtree.
int RowId=ReportGrid.Rows[ParentIndex].Level+1;
int I=ParentIndex+1;
while(I<ReportGrid.Rows.Count)
{
if(ReportGrid.Rows[I].Level==RowId)
{
if(Dalratra.Classes.Functions.IsEqualString(ReportGrid.Cells[I,StringLookup.StringPool.GetString2(8320)].Value,ParentTitle))
return I;
}
I++;
}
return -1;
}
/// <summary>
/// A negative id gives the reader's main data, a positive id gives a table whose name ends in that
/// id, and zero gives a separate fixed table.
/// </summary>
private DataTable GetLevelTable(int ReportId)
{
if(ReportId<0)
return DataReader.Data;
else if(ReportId>0)
return DataReader.GetTable(StringLookup.StringPool.GetString2(14358)+ReportId.ToString());
else
return DataReader.GetTable(StringLookup.StringPool.GetString2(1129118));
}
private void Reload()
{
OpenReader();
ApplyRowStates();
ApplyRowTypes();
}
private void OnGridRefresh(object Sender,EventArgs E)
{
ApplyRowStates();
}
private void ApplyRowStates()
{
iGRow Row;
foreach(iGRow iGR in ReportGrid.Rows)
{
Row=iGR;
if(CheckBoxData.Checked)
{
// Rows are visited top-down. A parent with no data is hidden first, and a later child with data
// then makes it visible again through ShowRowWithParents.
if(Dalratra.Classes.Functions.CBoolean(Row.Cells[StringLookup.StringPool.GetString2(8476)].Value)||Dalratra.Classes.Functions.CBoolean(Row.Cells[StringLookup.StringPool.GetString2(8594)].Value)||!Dalratra.Classes.Functions.NoText(Row.Cells[StringLookup.StringPool.GetString2(8452)].Value)||!Dalratra.Classes.Functions.NoText(Row.Cells[StringLookup.StringPool.GetString2(8678)].Value)||!Dalratra.Classes.Functions.NoText(Row.Cells[StringLookup.StringPool.GetString2(8500)].Value))
ShowRowWithParents(Row);
else
Row.Visible=false;
}
else
Row.Visible=true;
}
foreach(iGRow iGR in DetailGrid.Rows)
{
Row=iGR;
// When the checkbox is clear, every detail row is shown. When it is set, a detail row is shown
// only if its first flag is true.
Row.Visible=Dalratra.Classes.Functions.CBoolean(Row.Cells[StringLookup.StringPool.GetString2(8476)].Value)||!CheckBoxData.Checked;
}
}
/// <summary>
/// The method climbs to the nearest earlier row with a lower level, then repeats from there until
/// it reaches level 0. For example, a level-2 row at index 7 shows its level-1 row at index 5, and
/// then the level-0 row at index 2.
/// </summary>
private void ShowRowWithParents(iGRow Row)
{
Row.Visible=true;
if(Row.Level>0)
for(int I=Row.Index-1;I>-1;I--)
if(ReportGrid.Rows[I].Level<Row.Level)
{
ShowRowWithParents(ReportGrid.Rows[I]);
return;
}
}
private ValueType ReadComboValue(int RowIndex)
{
return (ValueType)Dalratra.Classes.Functions.CInt(XtrGridTools.ReadComboCell(ComboGrid,RowIndex,StringLookup.StringPool.GetString2(8452)));
}
private void OnSearchRequested(XtrEnterDataGrid sender,RowEventArgs e)
{
ValueType B=ReadComboValue(e.RowIndex);
if(B==ValueType.Search)
{
int ReportId=(int)Functions.GetNumber(StringLookup.StringPool.GetString2(1128650),DataAccessingType.RecordExist);
// The title is taken from ComboGrid, one pool string in it is replaced with another, and the
// command is composed only when the result is non-empty.
string parentReportTitle=Dalratra.Classes.Functions.CString(ComboGrid.Cells[e.RowIndex,StringLookup.StringPool.GetString2(8426)].Value).Replace(StringLookup.StringPool.GetString2(1378),StringLookup.StringPool.GetString2(8178));
if(!Dalratra.Classes.Functions.NoText(parentReportTitle))
Dalratra.Classes.Functions.ExcuteThis(StringLookup.StringPool.GetString2(1129150)+parentReportTitle+StringLookup.StringPool.GetString2(137268)+ReportId.ToString());
}
}
}
}
