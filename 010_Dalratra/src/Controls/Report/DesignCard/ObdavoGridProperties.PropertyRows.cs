using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;


namespace Dalratra.Controls.Report.DesignCard
{
	public partial class ObdavoGridProperties : Dalratra.Controls.ForProgram.EGrid
	{
		private const iGCellTypeFlags InfoCellFlags = (iGCellTypeFlags)20;
		private const iGCellTypeFlags SearchCellFlags = (iGCellTypeFlags)16;
		// Their declarations were not in the tree: the caption and value columns (AddSearchProperty writes the caption in cell 0, the value in cell 1).
		private const int PropertyTextColumn = 0;
		private const int PropertyControlColumn = 1;
		// Not in the tree, written from their callers: the kind AddIntegerRow keeps in its value cell.
		public enum RowKind { Integer }
		// ApplyCellProperty skips the rows that are not to be applied: AddInfoRow marks its row "NotChange".
		private bool ShouldSkipRow(int Rw)
		{
			return Classes.Functions.CString(Rows[Rw].Key) == "NotChange";
		}
		// A choice row (AddChoiceRow) is keyed by the property it sets: the chosen item's value goes to that property of the
		// control the grid shows.
		private void ApplyChoiceRow(int Rw)
		{
			object chosen = ChosenValue(Rw);
			if (targetControl == null || chosen == null) return;
			var property = targetControl.GetType().GetProperty(Classes.Functions.CString(Rows[Rw].Key));
			if (property != null && property.CanWrite)
				property.SetValue(targetControl, Convert.ChangeType(chosen, property.PropertyType), null);
		}
		// The barcode row (AddChoiceRow "BarcodeType") sets the data box's barcode kind.
		private void ApplyBarcodeRow(int Rw)
		{
			object chosen = ChosenValue(Rw);
			if (targetControl is DataControl && chosen != null) ((DataControl)targetControl).BarcodeType = Classes.Functions.CInt(chosen);
		}
		private object ChosenValue(int Rw)
		{
			object v = Cells[Rw, PropertyControlColumn].Value;
			if (v is iGDropDownListItem) return ((iGDropDownListItem)v).Value;
			return v;
		}
		// Nothing adds a linked row and nothing shows what it sets: does nothing.
		private void ApplyLinkedRow(int Rw)
		{
		}
		// Nothing at its call site shows which picker the data-field row opens: does nothing.
		private void SelectFieldSource(int Rw)
		{
		}
		// Called after a number box's rows; nothing shows what it copies: does nothing.
		private void CopyType()
		{
		}
		// The data-field row of a check box: its text and its field source.
		private void AddFieldSourceRow(string Txt, string FieldSource)
		{
			SetRowText("FieldSource", Txt, FieldSource);
		}

		private void AddInfoRow(string Txt, string Ky)
		{
			Txt = Dalratra.Classes.Functions.IsEmpty(Txt, Ky);

			iGRow r = Rows.Add();
			r.Key = "NotChange";

			r.Cells[PropertyTextColumn].Value = Translator.Term("General"); //Text

			r.Cells[PropertyControlColumn].Value = Txt; //Value
			r.Cells[PropertyControlColumn].AuxValue = Ky;
			r.Cells[PropertyControlColumn].TypeFlags = InfoCellFlags;
		}
		private void AddBarcodeProperty()
		{
			ApplyProperty(PropertyType.BarcodeType);
		}
		private void AddFontRow(string Ky,string Txt,System.Drawing.Font _value)
		{
			iGRow r = Rows.Add();
			r.Key = Ky;

			r.Cells[PropertyTextColumn].Value = Txt; //Text
			Dalratra.Controls.Report.DesignCard.GridProperties.FontCell.InitCell(r.Cells[PropertyControlColumn], _value);
		}
		private void AddIntegerRow(string Ky,string Txt, int  _value)
		{
			ObdavoGridProperties.RowKind kind = ObdavoGridProperties.RowKind.Integer;
			iGRow r = Rows.Add();
			r.Key = Ky;
			r.Cells[PropertyTextColumn].Value= Txt; //Text
			r.Cells[PropertyControlColumn].Value = _value;
			r.Cells[PropertyControlColumn].AuxValue = kind;
		}
		public void AddSearchProperty(string Ky,string Txt, string _value, ICardType SearchFor)
		{
			iGRow r = Rows.Add();
			r.Key = Ky;

			r.Cells[0].Value = Txt; 
			r.Cells[1].TypeFlags = SearchCellFlags;

			ThreeStringsValues ti;
			ti = Functions.GetSearchInformation(SearchFor);

			// The Tag must be set before the value is written, because the indexer reads the row's
			// CellValueInformation to choose how to store it.
			r.Tag = new CellValueInformation(OptionType.DataSearch, SearchFor, ti.Value1, ti.Value2, ti.Value3, "");
			// An empty value leaves the cell blank instead of running a lookup.
			if(!Dalratra.Classes.Functions.NoText(_value)) this[r.Index] = _value;
		}
		/// <summary>
		/// Returns false and leaves the row alone when it carries no CellValueInformation.
		/// </summary>
		private bool TryClearSearchCell(int Index)
		{
			if (Rows[Index].Tag is CellValueInformation)
			{
				this.SetValue(Index, false);
				return true;
			}
			return false;
		}
		public object this[int Rw]
		{
			set
			{
				while (Rw >= Rows.Count) Rw--;
				// Every row written through this setter must carry a CellValueInformation in its
				// Tag.
				CellValueInformation c;
				c = ((CellValueInformation)Rows[Rw].Tag);
				switch (c.OpetionType)
				{
					case OptionType.Script:
						if (targetControl is GridBox)
						{
							string lText = Classes.Functions.CString(Rows[Rw].Key).Trim();
							// Only the row keyed "GridDesign" sets the condition formula; any
							// other script row sets the data source.
							if (lText != null && lText != "GridDesign")
								((GridBox)targetControl).DataSource = Classes.Functions.CString( value);
							else
								((GridBox)targetControl).ConditionFormola = Classes.Functions.CString(value);

						}
						Cells[Rw, 1].Value = value;
						break;
					case OptionType.Color:
						// The && keeps null from reaching the Color cast. Null, Color.Empty or the
						// form style colour all show the form-title term with AuxValue 0.
						if (value != null && (Color)value != Color.Empty)
						{
							Color c1 = (Color)value;
							if (c1.Name != Dalratra.Classes.ProgramProperties.StyleFormColor.Name)
							{
								c1 = (Color)value;
								Cells[Rw, 1].Value = c1.Name;
								Cells[Rw, 1].AuxValue = c1.ToArgb();
							}
							else
							{
								Cells[Rw, 1].Value = Translator.Term("TB_TitleForm");
								Cells[Rw, 1].AuxValue = 0;
							}
						}
						else
						{
							Cells[Rw, 1].Value = Translator.Term("TB_TitleForm");
							Cells[Rw, 1].AuxValue = 0;
						}
						break;
					case OptionType.DataSearch:
						if (Functions.NoText(value))
							Cells[Rw, 1].Value = null;
						else
						{
							// The cell shows the looked-up text while AuxValue keeps the raw
							// value, which is what the getter returns.
							Cells[Rw, 1].Value =
								Classes.DatabaseValues.GetSeachText(Classes.Functions.CString(value), c);
						}
						Cells[Rw, 1].AuxValue = value;
						break;
					case OptionType.ListIntAndString:
						Cells[Rw, 1].Value =
							Dalratra.Classes.Functions.GetGridCompoItemByImageIndex(
							(iGDropDownList)Cells[Rw, 1].DropDownControl, Functions.CInt(value));
						break;
					case OptionType.Image:
						if (value  == null)
							Cells[Rw, 1].Value =
								Classes.ProgramLanguage.Term("No_Image");
						else
							Cells[Rw, 1].Value =
								Classes.ProgramLanguage.Term("TB_ExistImage");
						break;
					case OptionType.InternalDesign:
						if (value == null)
							Cells[Rw, 1].Value =
								Classes.ProgramLanguage.Term("No_Report_Design link");
						else
							Cells[Rw, 1].Value =
								Classes.ProgramLanguage.Term("Report_Design_link_exist");                    
						break;
					default:
						Cells[Rw, 1].Value = Classes.Functions.CString( value);
						break;
				}
			}
			get
			{
				if (Rows[Rw].Tag is CellValueInformation)
				{
					switch (((CellValueInformation)Rows[Rw].Tag).OpetionType)
					{
						case OptionType.DataSearch:
							return Cells[Rw, 1].AuxValue;
						case OptionType.ListIntAndString:
							// The item in AuxValue wins, and the item in Value is the fallback.
							if (Cells[Rw, 1].AuxValue == null) return
								((iGDropDownListItem)Cells[Rw, 1].Value).Tag;
							return ((iGDropDownListItem)Cells[Rw, 1].AuxValue).Tag;
						default:
							return Classes.Functions.CString(Cells[Rw, 1].Value);
					}
				}

				// Rows without CellValueInformation return the Tag of the chosen dropdown item, or
				// null.
				if (Cells[Rw, 1].DropDownControl is iGDropDownList)
					if (Cells[Rw, 1].AuxValue is iGDropDownListItem)
						return ((iGDropDownListItem)Cells[Rw, 1].AuxValue).Tag;
				return null;
			}
		}
	}
}
