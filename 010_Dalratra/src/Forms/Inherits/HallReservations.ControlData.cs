/*
 * Loads and saves the state of the reservation form's controls. RefreshControls reads one id's
 * rows from Hall_Reservations and hands them to ApplyDataToControl, which picks a populator by the
 * control-type string; each populator filters the rows by control name and SubCtrlOffset.
 * ExecuteAndRefresh goes the other way: it deletes the id's rows, then WriteControlValue sends
 * each control to an insert routine. PromptAndInsertRecord creates a new GUID id, saves the
 * current controls under it and reselects it in ReportCombo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TenTec.Windows.iGridLib;
using Xtra.Bindings.Explorer;
using Xtra.Bindings.Message;
using Xtra.Bindings.UiForms;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Forms.SupMain;
using Dalratra.Controls.Src.Controls;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Xtra.Objects;
using XtraInput.InputIng;
using MiniXtra.CamInterface;
using QRCodeEncoderDecoderLibrary;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
namespace Dalratra.Forms.Inherits
{
	public partial class HallReservations:XtraForm
	{
		private void RefreshControls(string c)
		{
			// Single quotes are doubled so the id stays one SQL string literal; O'Neil becomes
			// O''Neil.
			DataTable e=Functions.GetTable("SELECT * FROM Hall_Reservations WHERE HallID='"+c.Replace("'","''")+"'",DataAccessingType.Direct);
			foreach(Control d in TbConsts.Controls)ApplyDataToControl(d,e);
			ApplyDataToControl(ColumnChecks,e);
			ApplyDataToControl(RoomCheckBoxes,e);
			ApplyDataToControl(ServiceCheckBoxes,e);
			ApplyDataToControl(ReportGrid,e);
		}
		private void ApplyDataToControl(Control c,DataTable e)
		{
			// A null type, or a type string matching none of the four below, leaves the control
			// unchanged.
			string f=XtrInterface.GetControlType(c);
			if (f!=null)
			{
				if (f.Equals("Xtra Combo Search"))ApplySearchValue((XtrSearchData) c,e);
				else if (f.Equals("Xtra Check List"))PopulateCheckBoxes((StyledCheckBoxes) c,e);
				else if (f.Equals("Xtra Combo Data"))PopulateComboData((EnterComboData) c,e);
				else if (f.Equals("Xtra Explorer List"))PopulateReportGrid((ObdavoReportGrid) c,e);
			}
		}
		private void PopulateReportGrid(ObdavoReportGrid c,DataTable e)
		{
			DataView f=new DataView(e);
			foreach(iGCol g in c.Details.Cols)
			{
				// A column stays visible only when a row names this grid and that column key, so
				// with no rows every column is hidden.
				f.RowFilter="ControlNm="+c.Name.XpQuotedStr()+" AND SubCtrlOffset='"+g.Key.CString()+"'";
				g.Visible=f.Count>0;
			}
			// Rows without a SubCtrlOffset hold the sort keys. They are added in row order, and
			// Sort is called once at the end.
			ReportGrid.Details.SortObject.Clear();
			f.RowFilter="ControlNm="+c.Name.XpQuotedStr()+" AND SubCtrlOffset IS NULL";
			foreach(DataRowView h in f)
			{
				ReportGrid.Details.SortObject.Add(h["PropertyValue"].CString());
			}
			ReportGrid.Details.Sort();
		}
		private void PopulateComboData(EnterComboData c,DataTable e)
		{
			DataView f=new DataView(e);
			f.RowFilter="ControlNm="+c.Name.XpQuotedStr()+" AND SubCtrlOffset IS NULL";
			// The stored value is used as an item index, not as item text.
			if (f.Count>0)c.SelectedIndex=f[0]["PropertyValue"].CInt();
		}
		private void ApplySearchValue(XtrSearchData c,DataTable e)
		{
			DataView f=new DataView(e);
			f.RowFilter="ControlNm="+c.Name.XpQuotedStr()+" AND SubCtrlOffset IS NULL";
			if (f.Count>0)c.Value=(f[0]["PropertyValue"]).CString();
		}
		private void PopulateCheckBoxes(StyledCheckBoxes c,DataTable e)
		{
			DataView f=new DataView(e);
			foreach(ListViewItem g in c.Items)
			{
				// An item is checked only when a row names this control and the item's Name.
				f.RowFilter="ControlNm="+c.Name.XpQuotedStr()+" AND SubCtrlOffset='"+g.Name+"'";
				g.Checked=f.Count>0;
			}
		}
		private void PromptAndInsertRecord(object c,EventArgs e)
		{
			string o="Hall Reservation Detail";
			string s="Reservation No";
			string v=NumRef;
			string x="0000";
			string f,g;
			int i;
			int j=ReportCombo.Items.Count;
			// The default number is NumRef, then 0000, then the current item count; with NumRef R
			// and 3 items it is R00003. An empty answer adds nothing.
			f=Functions.InpuBox(o,s,v+x+j.ToString()).StringValue;
			if (f.Length>0)
			{
				g=Guid.NewGuid().ToString();
				Functions.InsertValues(33,"Hall_Reservations",
					"'"+g+"','"+Text.Replace("'","''")+"','"+f.Replace("'","''")+"'",true);
				ExecuteAndRefresh(g);LoadReportCombo();
				// The new GUID is compared case-insensitively with the reloaded items, so the new
				// record becomes the selection when it is found.
				for (i=0;i<ReportCombo.Items.Count;i++)
				{
					if (ReportCombo.Items[i].CString().ToUpper().Equals(g.ToUpper()))
					{
						ReportCombo.SelectedIndex=i;return;
					}
				}
			}
		}
		private void ExecuteAndRefresh(string c)
		{
			Functions.ExcuteThis("DELETE FROM Hall_Reservations WHERE HallID='"+c.Replace("'","''")+"'");
			foreach(Control e in TbConsts.Controls)WriteControlValue(e,c);
			WriteControlValue(ColumnChecks,c);
			WriteControlValue(RoomCheckBoxes,c);
			WriteControlValue(ServiceCheckBoxes,c);
			WriteControlValue(ReportGrid,c);
		}
		private void WriteControlValue(Control c,string e)
		{
			string f=XtrInterface.GetControlType(c);
			if (f!=null)
			{
				if (f.Equals("Xtra Combo Search"))InsertSearchValues((XtrSearchData) c,e);
				else if (f.Equals("Xtra Check List"))InsertCheckedItems((StyledCheckBoxes) c,e);
				else if (f.Equals("Xtra Combo Data"))InsertComboValues((EnterComboData) c,e);
				else if (f.Equals("Xtra Explorer List"))InsertGridDetailRecords(ReportGrid,e);
			}
		}
		private void InsertGridDetailRecords(ObdavoReportGrid c,string e)
		{
			int s=34;
			string v=@"Reservations Event Attributes";
			int f;
			int i;
			Functions.InsertValues(s,v,"'"+e.Replace("'","''")+"','"+c.Name.Replace("'","''")+"'",true);
			// The highest RowIndex is taken as the index of the header row just inserted, and each
			// detail row written below carries it.
			f=(int)Functions.GetNumber(@"SELECT MAX(RowIndex) FROM ["+v+"]",DataAccessingType.Direct);
			foreach(iGCol g in c.Details.Cols)
			{
				if (g.Visible)
				{
					int by=35;
					string @do=@"Reservations_Event_Atrrib";
					// Each visible column is stored with its key and a flag of 1, since
					// Convert.ToByte(true) is 1.
					Functions.InsertValues(by,@do,
						"'"+f.ToString()+"','"+g.Key.CString().Replace("'","''")+"',"+Convert.ToByte(g.Visible).ToString(),true);
				}
			}
			// Sort entries follow in sort order, each stored as the key of the column it sorts.
			for (i=0;i<ReportGrid.Details.SortObject.Count;i++)
			{
				int by=35;
				string @do=@"Reservations_Event_Atrrib";
				Functions.InsertValues(by,@do,
					"'"+f.ToString()+"','"+
					ReportGrid.Details.Cols[ReportGrid.Details.SortObject[i].ColIndex].Key.CString().Replace("'","''")+"'",true);
			}
		}
	}
}
