/*
 * A bordered panel for editing, saving, listing and deleting stored functions tied to FormName and
 * EventID. The edit button supplies a default source before opening the function view's editor,
 * and the view's ValueChanged turns the save button on or off. Save and delete each write through
 * Functions and then call LoadFunctions to refill the combo. Picking a combo item copies its Tag
 * into the view, so the combo lists saved values for the current form.
 */
using System;using System.Windows.Forms;using System.Drawing;using Dalratra.Controls;using Dalratra.Controls.XtraControls.XtrRibbon;using Dalratra.Controls.VSControls; 
using Dalratra.Controls.EnterData;using Dalratra.Controls.EnterDataXtra;using Dalratra.Classes; using Dalratra.Controls.DalratraControls.XtrRibbon; using Dalratra.Controls.EnterDataDalratra;namespace Dalratra.Controls.SpControls{public class FunctionsEditor                       : Control{public  SpViewFunction FunctionView;
public  XtrButton BtEdit,BtSaveFun,BtDeleteFun;public  XtrDataCombo FunctionCombo;public  ObdavoSplitContainer ButtonContainer;
/// <summary>
/// formName starts empty and eventID at 10, so saving and loading use these values until FormName
/// or EventID is set.
/// </summary>
private Pen borderPen;private string formName;private int eventID;public FunctionsEditor():base(){borderPen=null;formName="";eventID=10;Size=new System.Drawing.Size(374,188);
FunctionView=new Dalratra.Controls.EnterDataXtra.SpViewFunction();BtEdit=new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();BtSaveFun=new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
BtDeleteFun=new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();FunctionCombo=new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();ButtonContainer=new Dalratra.Controls.VSControls.ObdavoSplitContainer();
Paint+=new System.Windows.Forms.PaintEventHandler(OnBorderPaint);this.Controls.Add(FunctionView);this.Controls.Add(BtEdit);
this.Controls.Add(FunctionCombo);this.Controls.Add(ButtonContainer);ButtonContainer.Panel1.Controls.Add(BtSaveFun);
ButtonContainer.Panel2.Controls.Add(BtDeleteFun);ButtonContainer.Size=new System.Drawing.Size(360,27);ButtonContainer.Location=new System.Drawing.Point(7,153);
// With the container 360 wide, a splitter at 180 gives save and delete equal halves. The bottom
// anchor keeps the row at the bottom edge and stretches it with the control.
ButtonContainer.SplitterDistance=180;ButtonContainer.Anchor=System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
FunctionView.Size=new System.Drawing.Size(360,85);FunctionView.HideFunctions=true;FunctionView.Location=new System.Drawing.Point(7,5);
// Because it is anchored on all four sides, the view takes up any growth of the control, while the
// controls anchored to the bottom stay below it.
FunctionView.Anchor=System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
FunctionView.ValueChanged+=new System.EventHandler(FunctionView_ValueChanged);BtEdit.Size=new System.Drawing.Size(360,27);
BtEdit.Location=new System.Drawing.Point(7,95);BtEdit.Anchor=System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
BtEdit.Word=StringTable.StringTable.GetString2(188664);BtEdit.Click+=new System.EventHandler(BtEdit_Click);FunctionCombo.Size=new System.Drawing.Size(360,21);
FunctionCombo.Location=new System.Drawing.Point(7,127);FunctionCombo.Anchor=System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
FunctionCombo.Tep=StringTable.StringTable.GetString2(32290);FunctionCombo.Word=StringTable.StringTable.GetString2(174862);FunctionCombo.SelectedIndexChanged+=new System.EventHandler(FunctionCombo_SelectedIndexChanged);
BtSaveFun.Dock=System.Windows.Forms.DockStyle.Fill;BtSaveFun.Word=StringTable.StringTable.GetString2(21520);BtSaveFun.Click+=new System.EventHandler(BtSaveFun_Click);
BtDeleteFun.Dock=System.Windows.Forms.DockStyle.Fill;BtDeleteFun.Word=StringTable.StringTable.GetString2(115336);BtDeleteFun.Click+=new System.EventHandler(BtDeleteFun_Click);}
/// <summary>
/// One pen is built on the first paint and reused on later paints.
/// </summary>
private Pen GetBorderPen(){if(null==this.borderPen){this.borderPen=new System.Drawing.Pen(System.Drawing.Color.LightSkyBlue);}return borderPen;}
/// <summary>
/// Width-1 and Height-1 keep the outline inside the control: at the default 374×188 size the
/// rectangle covers pixels 0..373 across and 0..187 down.
/// </summary>
private void OnBorderPaint(object c,System.Windows.Forms.PaintEventArgs e){e.Graphics.DrawRectangle(this.GetBorderPen(),0,0,this.Width-1,this.Height-1);
}public void PrepareMe(){foreach(Control control in this.Controls){Classes.Voids.PrepareForLanguage(control,this);
}FunctionCombo.UseTranslate=false;}public string FormName{get{return formName;}set{formName=value;}}
public int EventID{get{return eventID;}set{eventID=value;}}
/// <summary>
/// Replaces each occurrence of one string-table string with another. Null is returned as null,
/// where calling Replace on null would throw.
/// </summary>
private static string EscapeQuotes(string text){return text==null?null:text.Replace(StringTable.StringTable.GetString2(1378),StringTable.StringTable.GetString2(8178));}
private void BtEdit_Click(object c,System.EventArgs e){
// A default parameter, source and caption are supplied only when the view has no source; otherwise
// the existing source is edited as it is.
if(Functions.NoText(FunctionView.Source)){FunctionView.Parameters.Add(new TowStringsValue(StringTable.StringTable.GetString2(6330),ProgramLanguage.Term(StringTable.StringTable.GetString2(338554))));
FunctionView.Source=StringTable.StringTable.GetString2(174516);FunctionView.Caption=ProgramLanguage.Term(StringTable.StringTable.GetString2(134742));}FunctionView.EditFunction();}private void FunctionView_ValueChanged(object c,System.EventArgs e){
// Save stays disabled while the view's text is empty.
BtSaveFun.Enabled=!Functions.NoText(FunctionView.Text);}private void BtSaveFun_Click(object c,System.EventArgs e){
// Nothing is written if the prompt is cancelled. Otherwise FormName and the entered name (both
// through EscapeQuotes), EventID and the view's value (with the same replacement done inline) are
// joined between fixed string-table pieces and passed to InsertValues with 94.
StringAndBool input=Functions.InpuBox(StringTable.StringTable.GetString2(7790));if(input.BoolValue){Functions.InsertValues(94,StringTable.StringTable.GetString2(1524480),string.Concat(new 
string[] { StringTable.StringTable.GetString2(1378),EscapeQuotes(FormName),StringTable.StringTable.GetString2(4972),EscapeQuotes(input.StringValue),StringTable.StringTable.GetString2(4984), this.EventID.ToString() ,StringTable.StringTable.GetString2(5010), FunctionView.Value.Replace(StringTable.StringTable.GetString2(1378),StringTable.StringTable.GetString2(8178))
,StringTable.StringTable.GetString2(1378)}));LoadFunctions();}}private void FunctionCombo_SelectedIndexChanged(object c,System.EventArgs e){if(FunctionCombo.SelectedItem is 
XtrComboboxItem){FunctionView.Value=Functions.CString(((XtrComboboxItem)(FunctionCombo.SelectedItem)).Tag);}}private void BtDeleteFun_Click(object c,System.EventArgs e){
// Deletes only with a selected name and a confirmed prompt. The command is built from that name
// and the FormName.
string selectedName=this.FunctionCombo.Value;if(!Functions.NoText(selectedName)&&Functions.BooleanMessege(StringTable.StringTable.GetString2(136708))){
// The selected name goes into the command text through EscapeQuotes, while FormName is bound as
// the @FormName parameter.
System.Data.SqlClient.SqlCommand Cmd=new System.Data.SqlClient.SqlCommand(StringTable.StringTable.GetString2(764616)+EscapeQuotes(selectedName)+StringTable.StringTable.GetString2(1378)+" AND FormName=@FormName");
// Reloading afterwards also disables delete once no items remain.
Cmd.Parameters.AddWithValue("@FormName",FormName);Functions.ExcuteThis(Cmd);LoadFunctions();}}private void LoadFunctions(){
// Clearing first stops repeated loads from duplicating items. Rows come from OriginalDB through a
// query built from FormName.
FunctionCombo.Items.Clear();TBReader reader=Functions.GetTBReader(StringTable.StringTable.GetString2(750984)+EscapeQuotes(FormName)+StringTable.StringTable.GetString2(1522576),Classes.DataAccessingType.OriginalDB);
// Each row's Tag holds the column that the selection handler later copies into the view. The first
// item is selected only when rows exist, and delete is enabled only then.
while (reader.Read()) FunctionCombo.AddItem(reader[StringTable.StringTable.GetString2(6330)],reader.GetString(StringTable.StringTable.GetString2(7278)),null).Tag= 
 reader[StringTable.StringTable.GetString2(20110)];if(this.FunctionCombo.Items.Count>0)FunctionCombo.SelectedIndex=0;BtDeleteFun.Enabled=(this.FunctionCombo.Items.Count>0);
}}}
