using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
	/// <summary>
	/// Provides Tools to deal with XtrEnterDataGripControl
	/// </summary>
	public static partial class XtrGridTools
	{
		/// <summary>
		/// Saves a data Row in database
		/// </summary>
		/// <param name="Cr">Source Grid</param>
		/// <param name="Rw">Inde Of Row</param>
		/// <returns>Operation State</returns>
		public static ExcuteResult SaveGridRow(XtrEnterDataGrid Cr, int Rw)
		{
			return SaveGridRow(Cr, Rw, (List<TowStringsValue>)null);
		}
		/// <summary>
		/// Saves a data Row in database
		/// </summary>
		/// <param name="Cr">Source Grid</param>
		/// <param name="Rw">Inde Of Row</param>
		/// <returns>Operation State</returns>
		public static ExcuteResult SaveGridRow(XtrEnterDataGrid Cr, int Rw, List<TowStringsValue> ExtrValues)
		{
			bool b = Functions.NoText(Cr.Rows[Rw].GetSaveRowId());
			string s = SaveGridRowStatement(Cr, Rw, false, ExtrValues, true);
			if (Functions.NoText(s)) return ExcuteResult.Damaged;
			try
			{
				Functions.ExcuteThis(s);
			}
			catch { return ExcuteResult.Damaged; }
			if (b)
			{
				Cr.Rows[Rw].SetRowCode(Functions.GetString("Select " + Cr.RecordGuideField + "  From " + Cr.SaveinTable + " Where " + Cr.RecordGuideField + " ='" + (Functions.CString(Cr.Rows[Rw].GetSaveRowId()) ?? "").Replace("'", "''") + "';", DataAccessingType.JustStatements));
			}
			return ExcuteResult.Done;
		}
		/// <summary>
		/// Get Statement to Save a data Row in database
		/// </summary>
		/// <param name="Cr">Source Grid</param>
		/// <param name="Rw">Row Index</param>
		/// <param name="WithExtraValues">WithExtraValues</param>
		/// <returns></returns>
		public static string SaveGridRowStatement(XtrEnterDataGrid Cr, int Rw, bool WithExtraValues)
		{
			return SaveGridRowStatement(Cr, Rw, WithExtraValues, true);
		}
		/// <summary>
		/// Get Statement to Save a data Row in database
		/// </summary>
		/// <param name="Cr">Source Grid</param>
		/// <param name="Rw">Row Index</param>
		/// <param name="WithExtraValues">WithExtraValues</param>
		/// <returns></returns>
		public static string SaveGridRowStatement(XtrEnterDataGrid Cr, int Rw, bool WithExtraValues, bool ExtraCheck)
		{
			return SaveGridRowStatement(Cr, Rw, WithExtraValues, (List<TowStringsValue>)null, ExtraCheck);
		}
		/// <summary>
		/// Get Statement to Save a data Row in database
		/// </summary>
		/// <param name="Cr">Source Grid</param>
		/// <param name="Rw">Row Index</param>
		/// <param name="WithExtraValues">WithExtraValues</param>
		/// <returns></returns>
		public static string SaveGridRowStatement(XtrEnterDataGrid Cr, int Rw, bool WithExtraValues, List<TowStringsValue> ExtrValues, bool ExtraCheck)
		{
			bool NewRecord = (Functions.NoText(Cr.Rows[Rw].GetSaveRowId()) || Functions.GetNumber("Select Count(*) From " + Cr.SaveinTable + " Where " + Cr.RecordGuideField + " ='" + (Functions.CString(Cr.Rows[Rw].GetSaveRowId()) ?? "").Replace("'", "''") + "';", DataAccessingType.JustStatements) == 0);

			string Comm = "";
			if (NewRecord || Cr.ForceInsert)
			{
				AutoSaveEventID = 0;
				if (Cr.RecordGuideField.Length > 1 && Functions.NoText(Cr.Rows[Rw].GetSaveRowId()))
				{
					Cr.Rows[Rw].SetRowCode(Guid.NewGuid().ToString());
				}
				Comm = GetSaveStatement(Cr, Rw, "", Functions.CString(Cr.Rows[Rw].GetSaveRowId()), WithExtraValues, ExtrValues, true);
			}
			else
			{
				AutoSaveEventID = 1;
				Comm = GetUpdateStatment(Cr, Rw, false);
			}
			return Comm;
		}
		/// <summary>
		/// Saves a grid
		/// </summary>
		/// <param name="Cr">Source grid</param>
		/// <param name="ByGuide">Guide used in deletion Command for update</param>
		/// <returns>Operation State</returns>
		public static bool SaveDataGrid(XtrEnterDataGrid Cr, string ByGuide)
		{
			return SaveDataGrid(Cr, ByGuide, false);
		}
		/// <summary>
		/// Saves a grid
		/// </summary>
		/// <param name="Cr">Source grid</param>
		/// <param name="ByGuide">Guide used in deletion Command for update</param>
		/// <returns>Operation State</returns>
		public static bool SaveDataGrid(XtrEnterDataGrid Cr, string ByGuide, bool ClearRowKey)
		{
			Cr.InSave = true;
			string s = Cr.ExtraOnShowStatement.Trim();
			if (s.Length > 0) s = " And (" + s + ")";
			else s = " And 1";
			if (Cr.AutoDeleteForSave)
			{
				if (Cr.MainISNumber)
				{
					decimal MainValue;
					if (decimal.TryParse(ByGuide, NumberStyles.Float, CultureInfo.InvariantCulture, out MainValue))
					{
						Functions.ExcuteThis("Delete From " + Cr.SaveinTable + " Where " + Cr.MainField + " =" + MainValue.ToString(CultureInfo.InvariantCulture) + " And 1" + s);
					}
				}
				else
				{
					Functions.ExcuteThis("Delete From " + Cr.SaveinTable + " Where " + Cr.MainField + " ='" + (ByGuide ?? "").Replace("'", "''") + "'" + s);
				}
			}
			string CurrentRowGuide = "", Comm = "";
			bool WithEtraFields = Cr.ExtraValuesToSave.Count > 0, JustInsert=(Cr.RecordGuideField.Length > 0 && !Functions.IsEqualString(Cr.RecordGuideField,"JustInsert"));
			for (int i = 0; i < Cr.Rows.Count; i++)
			{
				if (JustInsert)
				{
					CurrentRowGuide = Functions.CString(Cr.Rows[i].GetSaveRowId());
                    if (ClearRowKey && Cr.ReplaceRowID || Functions.NoText(CurrentRowGuide)) CurrentRowGuide = Guid.NewGuid().ToString();
				}
				Cr.SetRowWillBeSaved(i, CurrentRowGuide);
				Comm = GetSaveStatement(Cr, i, ByGuide, CurrentRowGuide, WithEtraFields);
				if (Comm.Length > 0)
				{
					Functions.ExcuteThis(Comm);
					if (!Functions.ExcutingComplated) return false;
					if (Cr.AfectRowSaveEvent)
					{
						Cr.Rows[i].SetRowCode(CurrentRowGuide);
						Cr.SetRowSaved(i, CurrentRowGuide);
					}

				}
			}

			Cr.InSave = false;
			return true;
		}
		/// <summary>
		///If Rows grid is Ready to be saved
		/// </summary>
		/// <param name="Cr">Source Grid</param>
		/// <returns>True if Ready to Save</returns>
		public static bool AllowToSaveGrid(XtrEnterDataGrid Cr)
		{
			if (!Cr.IsNeeded) return true;
			if (!Cr.IgnoreDataSavingRules && DatabaseProperties.RejectSaveIncompleteRecords)
			{
				int SavedRows = 0;
				ThreeIntsAndString lr = new ThreeIntsAndString();
				for (int i = 0; i < Cr.Rows.Count; i++)
				{
					lr = RowReadyDataCount(i, Cr);
					if (lr.FirstNumber == 0)
					{
						Functions.MsgBox("لایتواند اطلاعت خود را ذخیره کند, در یک سطر لطفا قسمت های خالی را پر کنید");
						if (!Functions.NoText(lr.Text) && lr.ThirdNumber >= 0)
						{
							if (!Cr.Cols[lr.Text].Visible)
							{
								Cr.Cols[lr.Text].Visible = true;
							}
							Cr.CurCell = Cr.Cells[i, lr.Text];
						}
						return false;
					}
					if (lr.SecondNumber > 0) SavedRows++;
				}
				return (SavedRows > 0);
			}
			else
			{
				for (int i = 0; i < Cr.Rows.Count; i++)
				{
					if (RowIsreadyForSave(i, Cr)) return true;
				}
			}
			return false;
		}
	}



}
