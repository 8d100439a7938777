/*
 * Exports one form's stored data, selected by a parent id, to an XML file. The name gets the XML
 * extension if it lacks it, and any existing file is deleted first. The document holds an Infos
 * header, then a Backup element with form-level values, one element per grid record with its
 * binary data in Base64, and each record's grid properties. Record ids gathered in the first
 * database pass drive the property queries in the second.
 */
using System;
using System.IO;
using KeyMng = Dalratra.Classes.BackupKeys;
using Strs = Dalratra.Properties.Resources;
using DataBaseStrings = Xtra.Static.DataBaseStrings;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
namespace Dalratra.Classes
{
public static partial class DatabaseVoids
{
	public static void ExportToFile(string XFileName, string PrntID, string FrmTp)
	{
		// A name without the extension, such as "data", becomes "data" plus Strs.xmlExtension.
		if (!XFileName.EndsWith(Strs.xmlExtension))
		{
			XFileName = XFileName + Strs.xmlExtension;
		}
		// If the old file can't be deleted, the user is shown a message and nothing is written.
		if (File.Exists(XFileName))
		{
			try
			{
				File.Delete(XFileName);
			}
			catch
			{
				Functions.MsgBox(Strs.ErrDel);
				return;
			}
		}
		XmlWriter x = XmlWriter.Create(XFileName);
		//--Infos
		x.WriteStartElement(ProgramProperties.ProgamName);
		x.WriteStartElement(KeyMng.Infos);
		x.WriteElementString(KeyMng.Version, ProgramProperties.ProgramVersion.ToString());
		x.WriteElementString(KeyMng.FrmTp, FrmTp);
		x.WriteEndElement();
		//--Backup
		string id = SqlValue(PrntID);
		x.WriteStartElement(KeyMng.Backup);
		x.WriteStartElement(KeyMng.FrmKy);
		x.WriteElementString(KeyMng.dte, Functions.GetString(string.Format(DataBaseStrings.RecordList, id), DataAccessingType.DataTable));

		// Counts are read as numbers and written as text using Strs.NumberFormat.
		var tmpDoubl = Functions.GetNumber(string.Format(DataBaseStrings.GridColumnCount, id), DataAccessingType.DataTable);
		x.WriteElementString(KeyMng.GridCount, tmpDoubl.ToString(Strs.NumberFormat));
		tmpDoubl = Functions.GetNumber(string.Format(DataBaseStrings.RecordCount, id), DataAccessingType.DataTable);
		x.WriteElementString(KeyMng.RecordCount, tmpDoubl.ToString(Strs.NumberFormat));
		x.WriteElementString(KeyMng.NextRecord, Functions.GetString(string.Format(DataBaseStrings.RecordList, id), DataAccessingType.DataTable));
		tmpDoubl = Functions.GetNumber(string.Format(DataBaseStrings.NumericProperty, id), DataAccessingType.DataTable);
		x.WriteElementString(KeyMng.NumProp, tmpDoubl.ToString(Strs.NumberFormat));

		x.WriteEndElement();
		// The ids saved here drive a second pass, because property elements belong to the later
		// Infos section rather than inside each record element.
		List<string> Gridlist = new List<string>();
		var dt = Functions.GetTable(string.Format(DataBaseStrings.GridRecordList, id), DataAccessingType.DataTable);
		x.WriteStartElement(KeyMng.TblUiCl);
		for (int j = 0; j < dt.Rows.Count; j++)
		{
			Gridlist.Add(Functions.CString(dt.Rows[j][KeyMng.Id]));
			// Each record element is named KeyMng.id followed by the record's Id, so id 7 gives
			// KeyMng.id + "7".
			x.WriteStartElement(KeyMng.id + Functions.CString(dt.Rows[j][KeyMng.Id]));
			x.WriteElementString(KeyMng.ControlCaption, Functions.CString(dt.Rows[j][KeyMng.ControlCaption]));
			x.WriteElementString("ControlType", Functions.CString(dt.Rows[j]["ControlType"]));
			x.WriteElementString(KeyMng.CuAl, Functions.CString(dt.Rows[j][KeyMng.CuAl]));
			object b = dt.Rows[j][KeyMng.Bt];
			// The Bt child is written only when the binary column is not empty.
			if (!Functions.NoText(b))
			{
				byte[] binBytes = (byte[])b;
				x.WriteElementString(KeyMng.Bt, Convert.ToBase64String(binBytes));
			}
			x.WriteEndElement();
		}
		x.WriteEndElement();
		x.WriteStartElement(KeyMng.Infos);
		for (int j = 0; j < Gridlist.Count; j++)
		{
			// Blank ids get no property query.
			if (!Functions.NoText(Gridlist[j]))
			{
				dt = Functions.GetTable(string.Format(DataBaseStrings.GridPropertyList, SqlValue(Gridlist[j])), DataAccessingType.DataTable);
				for (int m = 0; m < dt.Rows.Count; m++)
				{
					// A grid with three property rows produces three sibling elements, all named
					// Gridfk plus that grid id.
					x.WriteStartElement(KeyMng.Gridfk + Gridlist[j]);
					x.WriteElementString(KeyMng.PropertyName, Functions.CString(dt.Rows[m][KeyMng.PropertyName]));
					x.WriteElementString("PropertyValue", Functions.CString(dt.Rows[m]["PropertyValue"]));
					x.WriteElementString(KeyMng.SrtSt, Functions.CString(dt.Rows[m][KeyMng.SrtSt]));
					x.WriteElementString(KeyMng.Ornt, Functions.CString(dt.Rows[m][KeyMng.Ornt]));
					x.WriteEndElement();
				}
			}
		}
		// These three calls close the second Infos, then Backup, then the root element, and Close
		// finishes the file.
		x.WriteEndElement();
		x.WriteEndElement();
		x.WriteEndElement();
		x.Close();
	}
	public static void SaveControl(Control Cr, string FrmKy, bool CustomsAreSame)
	{
		// Forwards to the four-argument overload, with an empty string as the third argument.
		SaveControl(Cr, FrmKy, "", CustomsAreSame);
	}
}
}
