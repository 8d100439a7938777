/*
 * Applies an edited property-grid value to the design controls selected in a form designer.
 * SetValue runs three stages in order: it edits or normalises the value by the row's option type,
 * sets name-keyed properties on the selected controls, then calls a typed Apply method for the
 * first selected control and records the change on each selected control. The stages share Grid,
 * CnD.SelectedControls and selectedControlType. ShowInternalDesigner opens a nested designer for a
 * tree-images control, and the Apply methods map property names onto one control type each.
 */
using System.Management;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using DataTable = Dalratra.Classes.yDataTable;
using Action = System.Action;
using BindingSource = System.Windows.Forms.BindingSource;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using Control = System.Windows.Forms.Control;
using DataSet = System.Data.DataSet;
using Image = System.Drawing.Image;
using Path = System.IO.Path;
using PictureBox = System.Windows.Forms.PictureBox;
using Size = System.Drawing.Size;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Windows.Forms.Timer;
using ToolTip = System.Windows.Forms.ToolTip;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.GenaralControls;
using Dalratra.Forms;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry.Service.Components;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public partial class PropertiesGridControler:MultiChoicesPrepare
	{
		/// <summary>
		/// Applies the value in row Rw of the grid in three stages. First an editor or
		/// normalisation step runs, chosen by the row's option type. Then settings keyed by
		/// property name are pushed to the selected controls. Last, the typed Apply method runs for
		/// the first selected control. Each stage reads Grid[Rw] again, so an earlier
		/// stage's change is what the later ones see.
		/// </summary>
		public void SetValue(int Rw, bool Bl1)
		{
			// The cast expects the row to carry a CellValueInformation; any other object throws
			// InvalidCastException before any stage runs.
			CellValueInformation e = (CellValueInformation) SlotHolderA.ReadCurrent(StateHolder72.Invoke(InstanceHolder59.GetRows(Grid, InstanceHolder59.Rows), Rw, StateHolder72.Item), SlotHolderA.Tag);
			switch (e.OpetionType)
			{
				case OptionType.FolderSelector:
					string path = Functions.GetFolderLocation();
					// A cancelled or empty folder choice leaves the cell unchanged, so the later
					// stages see the old value.
					if (!Dalratra.Classes.Functions.NoText(path)) Grid[Rw] = path;
					break;
				case OptionType.InternalDesign:
					ShowInternalDesigner(Rw);
					break;
				case OptionType.Image:
					BrwImg(Rw);
					break;
				case OptionType.Number:
					// Replaces the cell with EnCoding.Val of its current value, so the later
					// stages read the converted value rather than the raw entry.
					Grid[Rw] = EnCoding.Val(Grid[Rw]);
					break;
				case OptionType.Text:
					Grid[Rw] = Dalratra.Classes.Functions.NetText(Dalratra.Classes.Functions.CString(Grid[Rw]));
					break;
				case OptionType.DataSearch:
					// The search takes its input from column 1 of the row, together with the
					// form's text, the card type, Bl1 and String4. Its result always overwrites
					// the cell, whatever the search returns.
					Grid[Rw] = DatabaseValues.GetRandomSearch(Dalratra.Classes.Functions.CString(SlotHolderA.ReadCurrent(SupplierOptions.Invoke(GridAccess.GetGridCells(Grid, GridAccess.CellsKey), Rw, 1, SupplierOptions.ItemProperty), SlotHolderA.Value)), TextAccess.ToUpperText(SlotHolder01.Invoke(Grid, SlotHolder01.FindForm), TextAccess.Slot02), e.CardType, Bl1, e.String4, CustomSecurityFilter.None);
					break;
				case OptionType.Equation:
					// The script editor is offered a single named variable, MainID, with its
					// translated caption.
					List<TowStringsValue> d = new List<TowStringsValue>();
					d.Add(new TowStringsValue("MainID", ProgramLanguage.Term("ID الرئيسي")));
					// The column-0 value of the row is passed as both of the first two arguments.
					// The current cell and the row's name follow.
					StringAndBool r = new FormScriptEditor(d).ShowMe(Dalratra.Classes.Functions.CString(SlotHolderA.ReadCurrent(SupplierOptions.Invoke(GridAccess.GetGridCells(Grid, GridAccess.CellsKey), Rw, 0, SupplierOptions.ItemProperty), SlotHolderA.Value)), Dalratra.Classes.Functions.CString(SlotHolderA.ReadCurrent(SupplierOptions.Invoke(GridAccess.GetGridCells(Grid, GridAccess.CellsKey), Rw, 0, SupplierOptions.ItemProperty), SlotHolderA.Value)), Dalratra.Classes.Functions.CString(Grid[Rw]), Dalratra.Classes.Functions.CString(TextAccess.ToUpperText(StateHolder72.Invoke(InstanceHolder59.GetRows(Grid, InstanceHolder59.Rows), Rw, StateHolder72.Item), TextAccess.NameSlot)), e.String1);
					// The cell changes only when the editor reports confirmation, and only then is
					// RefreshValue run against the first selected control.
					if (r.BoolValue)
					{
						Grid[Rw] = r.StringValue;
						RefreshValue(r.StringValue, CnD.SelectedControls[0], Dalratra.Classes.Functions.CString(TextAccess.ToUpperText(StateHolder72.Invoke(InstanceHolder59.GetRows(Grid, InstanceHolder59.Rows), Rw, StateHolder72.Item), TextAccess.NameSlot)));
					}
					break;
				case OptionType.Table:
				// The cell must already hold a yDataTable. The dialog's table is stored only when
				// it reports NeedToSave, so an unchanged table keeps the old cell value.
				DataTable de = new FrmGetTable().ShowMe(Dalratra.Classes.Functions.CString(SlotHolderA.ReadCurrent(SupplierOptions.Invoke(GridAccess.GetGridCells(Grid, GridAccess.CellsKey), Rw, 0, SupplierOptions.ItemProperty), SlotHolderA.Value)), (DataTable) Grid[Rw]);
					if (de.NeedToSave) Grid[Rw] = de;
					break;
			}
			// This name drives both the second-stage switch and every typed Apply call below.
			string name = TextAccess.ToUpperText(Dalratra.Classes.Functions.CString(TextAccess.ToUpperText(StateHolder72.Invoke(InstanceHolder59.GetRows(Grid, InstanceHolder59.Rows), Rw, StateHolder72.Item), TextAccess.NameSlot)), TextAccess.ToUpper);
			// Matching is exact and case-sensitive. Names not listed skip this stage and only
			// reach the typed Apply stage.
			switch (name)
			{
				case "BooNeeded":
					// Only the three types tested below take IsNeeded. Any other selected control
					// is passed over without error.
					foreach (Control iContrl in CnD.SelectedControls)
					{
						if (iContrl is XtrDataText) ((XtrDataText) iContrl).IsNeeded = Functions.CBoolean(Grid[Rw]);
						else if (iContrl is XtrSearchData) ((XtrSearchData) iContrl).IsNeeded = Functions.CBoolean(Grid[Rw]);
						else if (iContrl is DesignGridBox) ((DesignGridBox) iContrl).IsNeeded = Functions.CBoolean(Grid[Rw]);
					}
					// ReLoad follows each change that sets values on controls here, so the grid
					// reflects them. Format, DefaultValue and the later cases do not call it.
					ReLoad();
					break;
				// DesignFindBox
				case "SearchFor":
					// The typed foreach casts every selected control to DesignFindBox, so this
					// case assumes the whole selection is of that type.
					foreach (DesignFindBox DFindBox in CnD.SelectedControls) DFindBox.Condition = Functions.CString(Grid[Rw]);
					ReLoad();
					break;
				// DesignTextBox
				case "TextLength":
					// As with SearchFor, every selected control must be a DesignTextBox, or the
					// cast in the foreach throws.
					foreach (DesignTextBox iContrl in CnD.SelectedControls) iContrl.TextLength = Functions.CInt(Grid[Rw]);
					ReLoad();
					break;
				case "MultiLine":
					foreach (DesignTextBox iContrl in CnD.SelectedControls) iContrl.MultiLine = Functions.CBoolean(Grid[Rw]);
					ReLoad();
					break;
				case "CntrlLeft":
					foreach (Control iContrl in CnD.SelectedControls) GammaFourStateHolder.Invoke(iContrl, Functions.CInt(Grid[Rw]), GammaFourStateHolder.Width);
					ReLoad();
					break;
				case "MinLabelWidth":
					foreach (Control iContrl in CnD.SelectedControls)
					{
						((DesignTextBox) iContrl).LabelWidth = Functions.CInt(Grid[Rw]);
					}
					ReLoad();
					break;
				case "LabelLeft":
					foreach (Control iContrl in CnD.SelectedControls) GammaFourStateHolder.Invoke(iContrl, Functions.CInt(Grid[Rw]), GammaFourStateHolder.Height);
					ReLoad();
					break;
				case "LabelRight":
					foreach (Control iContrl in CnD.SelectedControls) GammaFourStateHolder.Invoke(iContrl, Functions.CInt(Grid[Rw]), GammaFourStateHolder.Left);
					ReLoad();
					break;
				case "LabelHeight":
					foreach (Control iContrl in CnD.SelectedControls) GammaFourStateHolder.Invoke(iContrl, Functions.CInt(Grid[Rw]), GammaFourStateHolder.Top);
					ReLoad();
					break;
				case "LabelAlign":
					foreach (Control iContrl in CnD.SelectedControls) GammaFourStateHolder.Invoke(iContrl, Functions.CInt(Grid[Rw]), GammaFourStateHolder.TabIndex);
					ReLoad();
					break;
				case "LabelVisibility":
					foreach (Control iContrl in CnD.SelectedControls) MenuItems.Invoke(iContrl, Functions.CBoolean(Grid[Rw]), MenuItems.TabStop);
					ReLoad();
					break;
				case "LabelFont":
					foreach (Control iContrl in CnD.SelectedControls)
					{
						// The new Font keeps the family name of the control's current font and
						// takes its size from the cell. For example, a cell of 12 on a control
						// using Tahoma gives Tahoma at 12.
						ColorPalette3.Invoke(iContrl, new Font(TextAccess.ToUpperText(StateHolder38.Invoke(iContrl, StateHolder38.Font), TextAccess.Name), (float) Functions.CNumber(Grid[Rw])), ColorPalette3.FontSlot);
					}
					ReLoad();
					break;
				case "Label":
					// These cases walk GetSelectedControls() instead of CnD.SelectedControls.
					// GlassPanel gets its text through SetText, and every other control goes
					// through CommandHolder.
					foreach (Control iContrl in GetSelectedControls())
					{
						if (iContrl is GlassPanel) ((GlassPanel) iContrl).SetText(Functions.CString(Grid[Rw]));
						else if (iContrl is TranspCtrl) CommandHolder.Invoke(iContrl, Functions.CString(Grid[Rw]), CommandHolder.Text);
						else CommandHolder.Invoke(iContrl, Functions.CString(Grid[Rw]), CommandHolder.Text);
					}
					ReLoad();
					break;
				case "Format":
					foreach (Control iContrl in GetSelectedControls())
					{
						if (iContrl is DesignTextBox)
						{
							((DesignTextBox) iContrl).Format = Functions.CString(Grid[Rw]);
						}
					}
					break;
				case "DefaultValue":
					foreach (Control iContrl in GetSelectedControls())
					{
						if (iContrl is XtrSearchData)
						{
							((XtrSearchData) iContrl).DefaultValue = Functions.CString(Grid[Rw]);
						}
					}
					break;
				case "LanguageExceptions":
					foreach (Control iContrl in GetSelectedControls())
					{
						if (iContrl is DesignTextBox)
						{
							((DesignTextBox) iContrl).LanguageExceptions = Functions.CBoolean(Grid[Rw]);
						}
					}
					break;
				case "MainID":
					foreach (Control iContrl in GetSelectedControls())
					{
						if (iContrl is DesignFindBox)
						{
							((DesignFindBox) iContrl).MainID = Functions.CString(Grid[Rw]);
						}
					}
					break;
				case "AllowUpdate":
					foreach (Control iContrl in GetSelectedControls())
					{
						if (iContrl is DesignTextBox)
						{
							((DesignTextBox) iContrl).AllowUpdateData = Functions.CBoolean(Grid[Rw]);
						}
					}
					break;
				case "FileType":
					foreach (Control iContrl in GetSelectedControls())
					{
						if (iContrl is DesignImageBox)
						{
							((DesignImageBox) iContrl).FileType = Functions.CInt(Grid[Rw]);
						}
					}
					break;
				case "ClearOnNew":
					// ClearOnNew is set only on DesignTextBox items in the selection. Other
					// control types are left alone.
					foreach (Control iContrl in GetSelectedControls()) if (iContrl is DesignTextBox) ((DesignTextBox) iContrl).ClearOnNew = Functions.CBoolean(Grid[Rw]);
					break;
				case "RecalcAllValuesInForm":
					foreach (Control iContrl in GetSelectedControls())
					{
						if (iContrl is FormDataEntryDalratra)
						{
							((FormDataEntryDalratra) iContrl).RecalcAllValuesInForm = Functions.CBoolean(Grid[Rw]);
						}
					}
					break;			
			}
			// The empty catch swallows any failure in the typed Apply, the indexed store or the
			// change records. Once one step throws, the steps after it are skipped, but
			// ShowSellection still runs.
			try
			{
				// Only the first selected control gets the typed Apply step. Other controls in a
				// multi-selection receive only the second-stage settings.
				switch (selectedControlType)
				{
					case ControlType.Form:
						ApplyDataEntryDesignerSetting((XtrDataEntryDesigner) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.TextBox:
						ApplyTextBoxSetting((DesignTextBox) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.Label:
						ApplyLabelSetting((DesignLabel) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.CheckBox:
						ApplyCheckBoxSetting((DesignCheckBox) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.Custom:
						ApplyControlSetting(CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.Search:
						ApplyFindBoxSetting((DesignFindBox) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.GroupBox:
						ApplyGroupBoxSetting((DsnObdavoGroupBox) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.Grid:
						ApplyGridBoxProperty((DesignGridBox) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.SpToolDynamic:
						ApplyDynamicToolSetting((SpDinamicTool) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.Image:
						ApplyImageBoxProperty((DesignImageBox) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
					case ControlType.DropDown:
						ApplyDropDownProperty((SpDropDown) CnD.SelectedControls[0], name, Grid[Rw]);
						break;
				}
				// An ExtraValue of -1 or below means the row has no indexed slot to store.
				if (e.ExtraValue > -1)
				{
					StoreIndexedValue(CnD.SelectedControls[0], e.ExtraValue, Grid[Rw]);
				}
				// Each selected control records the change under the row's name cell, with the
				// final cell value.
				foreach (Control iContrl in GetSelectedControls()) SetPropertyChanged(iContrl, TextAccess.ToUpperText(StateHolder72.Invoke(InstanceHolder59.GetRows(Grid, InstanceHolder59.Rows), Rw, StateHolder72.Item), TextAccess.NameSlot), Grid[Rw]);
			}
			catch
			{
			}
			// Redraws the selection after the changes.
			if (CnD != null) CnD.ShowSellection();
		}

		void ShowInternalDesigner(int c)
		{
			// The first selected control is assumed to be a DesignTreeImages.
			DesignTreeImages iContrlAndPrepare = (DesignTreeImages) GetSelectedControls()[0];
			// When the control has no stored design, the user is told the field has no design and
			// nothing opens.
			if (ReceiptCodes.Invoke(iContrlAndPrepare, ReceiptCodes.Tax) == null)
			{
				Functions.MsgBox("لا يوجد تصميم في هذا الحقل");
				return;
			}
			DesignerFormV2 designForm = new DesignerFormV2();
			// A temporary PictureBox receives the control's stored value in AutoSize mode and is
			// handed to the nested designer.
			PictureBox pic = new PictureBox();
			ChatRoom.Invoke(pic, ReceiptCodes.Invoke(iContrlAndPrepare, ReceiptCodes.Tax), ChatRoom.Group);
			SlotHolderG.Invoke(pic, PictureBoxSizeMode.AutoSize, SlotHolderG.SizeMode);
			// The host form must be a DesignerFormV2, because its ButtonsDimensions are reused for
			// the nested design.
			DesignerFormV2 designForm1 = (DesignerFormV2) SlotHolder01.Invoke(iContrlAndPrepare, SlotHolder01.FindForm);
			DesignMainValue iContrl = designForm.DesignInternalControls("", pic, designForm1.ButtonsDimensions, iContrlAndPrepare.InternalControls);
			// A null result keeps the existing InternalControls, so closing the designer without a
			// result changes nothing.
			if (iContrl != null) iContrlAndPrepare.InternalControls = iContrl.Controls;
		}

		void ApplyDropDownProperty(SpDropDown c, string e, object f)
		{
			// VisibilityMethod is the only name handled here. Any other name is ignored.
			switch (TextAccess.ToUpperText(e, TextAccess.ToUpper))
			{
				case "VisibilityMethod":
					c.IsVisible = Functions.CBoolean(f);
					break;
			}
		}

		void ApplyImageBoxProperty(DesignImageBox c, string e, object f)
		{
			switch (TextAccess.ToUpperText(e, TextAccess.ToUpper))
			{
				case "DefaultLocation":
					c.DefaultLocation = Functions.CString(f);
					break;
				case "ImgItemName":
					CommandHolder.Invoke(c, Functions.CString(f), CommandHolder.Text);
					break;
				case "IsDefualtImage":
					CommandHolder.Invoke(c, Functions.CString(f), CommandHolder.Name);
					break;
				case "SaveInField":
					c.SaveInField = Functions.CString(f);
					break;
				case "SaveMethod":
					// The byte cast keeps only the low eight bits when unchecked, so 257 would be
					// stored as 1.
					c.SaveMethod = (byte) Functions.CInt(f);
					break;
				case "AllowDuplicate":
					c.AllowDuplicate = Functions.CBoolean(f);
					break;
				case "GetFromScanner":
					c.GetFromScanner = Functions.CBoolean(f);
					break;
			}
		}

		void ApplyGridBoxProperty(DesignGridBox c, string e, object f)
		{
			// Names that begin with the string-table prefix are treated as keys into KeysToSave
			// rather than as property names.
			if (ShapeLibrary.HasFlag(e, StringTable.StringTable.GetString2(12116), ShapeLibrary.StartsWith))
			{
				// d is taken from the name and compared with the upper-cased Value1 of each saved
				// key.
				string d = AlphaTwoStateHolder.Invoke(e, 1, AlphaTwoStateHolder.Instance01);
				// Every matching entry is replaced, duplicates included, keeping its Value1 and
				// Number and taking the cell as its new second value. When nothing matches, the
				// value is dropped.
				for (int i = 0; i < c.KeysToSave.Count; i++)
				{
					if (StringMatcher.MatchesText(TextAccess.ToUpperText(c.KeysToSave[i].Value1, TextAccess.ToUpper), d, StringMatcher.EqualsOperation))
					{
						c.KeysToSave[i] = new TowStringsAndInt(c.KeysToSave[i].Value1, Functions.CString(f), c.KeysToSave[i].Number);
					}
				}
			}
			else
			{
				// Unlike the other Apply methods, this switch uses the name exactly as received,
				// without the TextAccess transform.
				switch (e)
				{
					case "DefaultLocation":
						CommandHolder.Invoke(c, Functions.CString(f), CommandHolder.Name);
						break;
					case "FilterIndex":
						c.FilterIndex = (byte) Functions.CInt(f);
						break;
					case "MainField":
						c.MainField = Functions.CString(f);
						break;
					case "IsReadOnly":
						// The flags are set by integer conversion: 1 or more gives true, while 0
						// or a negative value gives false.
						c.IsReadOnly = Functions.CInt(f) > 0;
						break;
					case "DirectlyCheckRules":
						c.DirectlyCheckRules = Functions.CInt(f) > 0;
						break;
					case "IsNeeded":
						c.IsNeeded = Functions.CInt(f) > 0;
						break;
					case "ConnectServiceTable":
						c.SetTable(Functions.CString(f));
						break;
					case "DefaultValue":
						c.DefaultValue = Functions.CString(f);
						break;
				}
			}
		}
	}
}
