/*
 * Classifies designer controls by their internal subtype string, builds the list of editable
 * properties shown for a control, and writes a design record with its controls to the database.
 * GetCrType turns a subtype into a ControlType. The one-argument ControlProperteis passes that
 * result to the two-argument overload, which adds common entries, then type-specific entries, then
 * location and size. QuickSave inserts or updates the letter_Design row for an ID, clears that
 * ID's rows in letter_Design_Controls, then hands each control to SetDesignButtons to write it
 * again. SaveDesign for a designer form forwards to an overload along with the form's type name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public static partial class CustomizeTools
	{
		/// <summary>
		/// Maps the lowercase subtype returned by InternalSubType to a ControlType. Several
		/// subtypes share a type: both "xtrdatadefine" and "xtrdatatext" become TextBox, and any
		/// subtype not listed falls through to None. AttachFile is never returned here.
		/// </summary>
		public static ControlType GetCrType(Control Cr)
		{
			string text = Cr.InternalSubType();
			switch (text)
			{
			case "xtrdatadefine":
				return ControlType.TextBox;
			case "xtrdatacheckbox":
				return ControlType.CheckBox;
			case "designimagebox":
				return ControlType.Image;
			case "xtrdatajustbutton":
				return ControlType.ButtonControl;
			case "formvertical":
			case "formhorizontal":
				return ControlType.Form;
			case "sptoolitem":
				// A "sptoolitem" is cast to XtrButton. A button whose command is DoNotSave is
				// classified as None, so callers treat it like an unknown control, while every
				// other toolbar button becomes Button.
				if (((XtrButton)Cr).MyCommand == FormCommand.DoNotSave)
				{
					return ControlType.None;
				}
				return ControlType.Button;
			case "searchsmall":
				return ControlType.Search;
			case "xtrdatatext":
				return ControlType.TextBox;
			case "xtrdatacombo":
				return ControlType.DropDown;
			// These subtypes share Custom, and ControlProperteis switches on the subtype again to
			// decide which extra entries each one exposes.
			case "enterscan":
			case "blandimagebox":
			case "prnfreeimageboxcontrol":
			case "prnimageboxcontrol":
			case "barcodegenerator":
			case "qrcode":
			case "prnbarcodecontrol":
			case "ribbontextbox":
			case "xtrdatarichtext":
			case "labelqrpic":
			case "attachblobpics":
				return ControlType.Custom;
			case "xtrdatalabel":
				return ControlType.Label;
			case "xtrdatatabcontrol":
				return ControlType.TabControl;
			case "localgroup":
				return ControlType.LocalGroup;
			case "groupboxextended":
			case "spgroupbox":
				return ControlType.GroupBox;
			case "detailedflastrollgrid":
				return ControlType.Grid;
			case "designlistimages":
				return ControlType.DesignListImages;
			case "sptooldynamic":
				return ControlType.SpToolDynamic;
			}
			return ControlType.None;
		}

		public static PropertiesCollection ControlProperteis(Control ForCr)
		{
			// Classification and property building are split so that a caller can force a type.
			// For a DoNotSave toolbar button the type is None, which matches no case, so the
			// result holds only the four common entries plus locers and sizes.
			return ControlProperteis(ForCr, GetCrType(ForCr));
		}

		public static PropertiesCollection ControlProperteis(Control ForCr, ControlType Ctp)
		{
			PropertiesCollection propertiesCollection = new PropertiesCollection();
			// Every type except Form starts with the name, upload path, field name and an empty
			// background colour; a Form gets none of these.
			if (Ctp != ControlType.Form)
			{
				propertiesCollection.AddRange(
					new PropertyValue("txname", "txname", OptionType.Text, ForCr.GetProperty(ControlProperty.Name)),
					new PropertyValue("UpLoadDestPath", "UpLoadDestPath", OptionType.Number, ForCr.GetProperty(ControlProperty.UploadPath)),
					new PropertyValue("InternalFieldName", "InternalFieldName", OptionType.Text, ForCr.GetProperty(ControlProperty.FieldName)),
					new PropertyValue("BackgroundColor", "BackgroundColor", OptionType.Color, ""));
			}
			switch (Ctp)
			{
			case ControlType.DesignListImages:
				propertiesCollection.Items.Add(new PropertyValue("DesignListImages", "UpLoadDestPathPic", OptionType.Text, ""));
				break;
			case ControlType.CheckBox:
				propertiesCollection.AddRange(new PropertyValue("Title", "Title", OptionType.Text, ForCr.GetProperty(ControlProperty.RibbonText)), new PropertyValue("Checked", "Checked", OptionType.Boolean, ForCr.GetProperty(ControlProperty.Checked)));
				break;
			case ControlType.Form:
				// For a Form, the location is stored under the "Checked" key as a Point.
				// AddArabicNameProperty then appends to the same collection through the ref
				// parameter.
				propertiesCollection.Items.Add(new PropertyValue("Checked", "Checked", OptionType.Point, ForCr.GetProperty(ControlProperty.Loc).ToString()));
				AddArabicNameProperty((XtrDataEntryDesigner)ForCr, ref propertiesCollection);
				break;
			case ControlType.Search:
				propertiesCollection.AddRange(new PropertyValue("Title", "Title", OptionType.Text, ForCr.GetProperty(ControlProperty.RibbonText)), new PropertyValue("Checked", "Checked", OptionType.Boolean, ForCr.GetProperty(ControlProperty.Checked)));
				break;
			case ControlType.TextBox:
			case ControlType.Button:
				propertiesCollection.AddRange(new PropertyValue("Title", "Title", OptionType.Text, ForCr.GetProperty(ControlProperty.RibbonText)), new PropertyValue("Checked", "Checked", OptionType.Boolean, ForCr.GetProperty(ControlProperty.Checked)));
				break;
			case ControlType.Grid:
				propertiesCollection.Items.Add(new PropertyValue("Checked", "Checked", OptionType.Boolean, ForCr.GetProperty(ControlProperty.Checked)));
				break;
			case ControlType.GroupBox:
				propertiesCollection.Items.Add(new PropertyValue("Title", "Title", OptionType.Text, ForCr.GetProperty(ControlProperty.RibbonText)));
				break;
			case ControlType.DropDown:
				propertiesCollection.Items.Add(new PropertyValue("ItemIsVisible", "ItemIsVisible", OptionType.Boolean, ((SpDropDown)ForCr).IsVisible));
				break;
			case ControlType.Custom:
				// Custom controls are split again by subtype, and each branch casts ForCr to a
				// specific control class to read its flags. Subtypes without a branch here, such
				// as "blandimagebox" or "labelqrpic", add nothing beyond the common and trailing
				// entries.
				switch (ForCr.InternalSubType())
				{
				case "prnimageboxcontrol":
					propertiesCollection.Items.Add(new PropertyValue("ItemIsVisible", "ItemIsVisible", OptionType.Boolean, ((XtrDataCombo)ForCr).IsVisible));
					break;
				case "qrcode":
				case "barcodegenerator":
					propertiesCollection.Items.Add(new PropertyValue("ItemIsVisible", "ItemIsVisible", OptionType.Boolean, ((XtrDataText)ForCr).IsVisible));
					propertiesCollection.Items.Add(new PropertyValue("Checked", "Checked", OptionType.Boolean, ((Elegant.Ui.TextBox)ForCr).Checked));
					propertiesCollection.Items.Add(new PropertyValue("NotAllowEmptyProperty", "NotAllowEmpty", OptionType.Boolean, ((XtrDataText)ForCr).IsNeeded));
					break;
				case "enterscan":
					propertiesCollection.Items.Add(new PropertyValue("ItemIsVisible", "ItemIsVisible", OptionType.Boolean, ((XtrToggleButton)ForCr).IsVisible));
					break;
				case "prnfreeimageboxcontrol":
					propertiesCollection.Items.Add(new PropertyValue("ItemIsVisible", "ItemIsVisible", OptionType.Boolean, ((XtrSearchData)ForCr).IsVisible));
					propertiesCollection.Items.Add(new PropertyValue("NotAllowEmptyProperty", "NotAllowEmpty", OptionType.Boolean, ((XtrSearchData)ForCr).IsNeeded));
					propertiesCollection.Items.Add(new PropertyValue("Checked", "Checked", OptionType.Boolean, ((Elegant.Ui.TextBox)ForCr).Checked));
					break;
				case "prnbarcodecontrol":
					propertiesCollection.Items.Add(new PropertyValue("ItemIsVisible", "ItemIsVisible", OptionType.Boolean, ((XtrDataDate)ForCr).IsVisible));
					propertiesCollection.Items.Add(new PropertyValue("Checked", "Checked", OptionType.Boolean, ((Elegant.Ui.TextBox)ForCr).Checked));
					break;
				case "ribbontextbox":
					propertiesCollection.Items.Add(new PropertyValue("Checked", "Checked", OptionType.Boolean, ((EnterImageData)ForCr).GetFromScanner));
					break;
				}
				break;
			case ControlType.Label:
				propertiesCollection.AddRange(new PropertyValue("txname", "txname", OptionType.Text, ForCr.GetProperty(ControlProperty.Name)), new PropertyValue("Text", "Text", OptionType.Text, ForCr.GetProperty(ControlProperty.RibbonText)));
				break;
			case ControlType.SpToolDynamic:
				// SpToolDynamic gets a Checked entry whose value is null rather than one read from
				// the control.
				propertiesCollection.Items.Add(new PropertyValue("Checked", "Checked", OptionType.Boolean, null));
				break;
			case ControlType.Image:
				propertiesCollection.Items.Add(new PropertyValue("Title", "Title", OptionType.Text, ForCr.GetProperty(ControlProperty.RibbonText)));
				propertiesCollection.Items.Add(new PropertyValue("Checked", "Checked", OptionType.Boolean, ((DesignImageBox)ForCr).GetFromScanner));
				break;
			// AttachFile adds nothing of its own. Because GetCrType never yields AttachFile, this
			// case is reached only when a caller passes the type to the two-argument overload
			// directly.
			case ControlType.AttachFile:
				break;
			}
			// Location and size are appended for every type, Form included, after the
			// type-specific entries, so these two entries always end the list.
			propertiesCollection.Items.Add(new PropertyValue("locers", "locers", OptionType.Point, ForCr.GetProperty(ControlProperty.Loc).ToString()));
			propertiesCollection.Items.Add(new PropertyValue("sizes", "sizes", OptionType.Point, ForCr.GetProperty(ControlProperty.Size).ToString()));
			return propertiesCollection;
		}

		/// <summary>
		/// Writes the header row and the full control set of a design under the ID OnID.
		/// </summary>
		public static void QuickSave(DesignMainValue Vlu, string OnID)
		{
			string text;
			// A row count above zero means the header already exists and is updated in place;
			// otherwise a new row is inserted. Text values pass through EscapeSqlText, while the
			// card type's OrderID is concatenated unquoted as a number.
			if (Functions.GetNumber("SELECT Count(*) FROM letter_Design WHERE ID = '" + EscapeSqlText(OnID) + "'") > 0.0)
			{
				text = "UPDATE letter_Design SET txname = '" + EscapeSqlText(Vlu.Name) + "', TextValue01 = '" + EscapeSqlText(Vlu.TextValue01) + "', TextValue02 = '" + EscapeSqlText(Vlu.TextValue02) + "', CardType = " + Vlu.CardType.GetProperty(DesignMainValueProperty.OrderID) + " WHERE ID = '" + EscapeSqlText(OnID) + "'";
				Functions.ExcuteThis(text);
			}
			else
			{
				Functions.InsertValues(33, "letter_Design", "'" + EscapeSqlText(OnID) + "', '" + EscapeSqlText(Vlu.Name) + "', '" + EscapeSqlText(Vlu.TextValue01) + "', '" + EscapeSqlText(Vlu.TextValue02) + "', " + Vlu.CardType.GetProperty(DesignMainValueProperty.OrderID), true);
			}
			// The stored control rows for this ID are deleted before the loop, so each save
			// replaces the control set rather than appending to it. Without this step, saving
			// twice would leave the earlier rows alongside the new ones.
			Functions.ExcuteThis("DELETE FROM letter_Design_Controls WHERE ID = '" + EscapeSqlText(OnID) + "'");
			foreach (Control control in Vlu.Controls)
			{
				// Each control in the design is written separately, with an empty string and false
				// as the last two arguments to SetDesignButtons.
				SetDesignButtons(control, OnID, "", false);
			}
		}

		public static void SaveDesign(XtrDataEntryDesigner Frm)
		{
			// Supplies the type name "XtrDataEntryDesigner" as a string to the two-argument
			// overload, which performs the actual save.
			SaveDesign(Frm, "XtrDataEntryDesigner");
		}
	}
}
