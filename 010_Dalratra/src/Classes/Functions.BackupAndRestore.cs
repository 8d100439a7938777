/*
 * Writes a DataSet to an XML file, takes database backups through a SQL command, asks for
 * confirmation before a restore, and turns stored values into images, colors and fonts.
 * ExportThisToXML writes a root element named after the program, then a header element holding
 * type, ID and note attributes, then a container with one element per table and one child per row,
 * whose attributes hold the row's non-empty values. The QuiqeBackUP overloads build a backup name
 * from the machine name, the database name and the current time, then pass it to TakeBackup.
 * TakeBackup builds a description text and sends it with the target path in a single SQL command.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Dalratra.Classes
{
	public partial class Functions
	{
		public static bool ExportThisToXML(DataSet DtSt, string XFileName, string FileType, string FileID, string FileNote, bool ExportImages, bool FileIsImage)
		{
			// The suffix is added only when it is missing, so a name that already ends with it
			// does not get it twice.
			if (!XFileName.EndsWith(Resources2.ResourceLookup.GetString2(6816)))
			{
				XFileName = XFileName + Resources2.ResourceLookup.GetString2(6816);
			}
			// An existing file is deleted first; if the delete throws, a message is shown and the
			// method returns false before any XML is written.
			if (File.Exists(XFileName))
			{
				try
				{
					File.Delete(XFileName);
				}
				catch
				{
					MsgBox(Resources2.ResourceLookup.GetString2(6828));
					return false;
				}
			}
			// The directory part is taken only when the looked-up separator is found past index 1;
			// otherwise the whole name is passed to VoicesClasses.Create.
			string PathName = (XFileName.IndexOf(Resources2.ResourceLookup.GetString2(8414)) > 1) ? Functions.GetDirectoryFromPath(XFileName) : XFileName;
			StringAndBool CreateDirectory = VoicesClasses.Create(PathName);
			if (!CreateDirectory.BoolValue)
			{
				Functions.MsgBox(CreateDirectory.StringValue);
				return false;
			}
			XmlWriter XmlDc = XmlWriter.Create(XFileName);
			XmlDc.WriteStartElement(ProgramProperties.ProgamName);
			XmlDc.WriteStartElement(Resources2.ResourceLookup.GetString2(6900));
			XmlDc.WriteAttributeString(Resources2.ResourceLookup.GetString2(6924), FileType);
			XmlDc.WriteAttributeString(Resources2.ResourceLookup.GetString2(13774), FileID);
			XmlDc.WriteAttributeString(Resources2.ResourceLookup.GetString2(13206), FileNote);
			XmlDc.WriteEndElement();
			XmlDc.WriteStartElement(Resources2.ResourceLookup.GetString2(83914));
			IEnumerator TbIEnm = DtSt.Tables.GetEnumerator();
			while (TbIEnm.MoveNext())
			{
				DataTable Tb = (DataTable)TbIEnm.Current;
				// Both counts are reduced by one because the loops use <=; an empty table gives
				// -1, so it still gets an element but no row children.
				int CrsN = Tb.Columns.Count - 1;
				int RwsN = Tb.Rows.Count - 1;
				XmlDc.WriteStartElement(Tb.TableName);
				string Text = "";
				for (int i = 0; i <= RwsN; i++)
				{
					// The row element name is a looked-up prefix plus the value of a looked-up
					// column, so every exported table needs that column or the DataRow indexer
					// throws.
					XmlDc.WriteStartElement(Resources2.ResourceLookup.GetString2(761188) + Tb.Rows[i][Resources2.ResourceLookup.GetString2(5704)].ToString());
					for (int j = 0; j <= CrsN; j++)
					{
						// Values that NoText treats as empty get no attribute at all.
						if (!Functions.NoText(Tb.Rows[i][j]))
						{
							// The column's CLR type name is compared with looked-up names to
							// choose image handling, date handling or plain text.
							Text = Tb.Columns[j].DataType.ToString();
							if (Text == Resources2.ResourceLookup.GetString2(760438))
							{
								// With FileIsImage, the value goes through CImage, and the second
								// argument to ConvertImageToString is true for every table except
								// one named by a lookup; otherwise only byte[] values are written,
								// and other values are dropped.
								if (ExportImages)
								{
									if (FileIsImage)
									{
										XmlDc.WriteAttributeString(Tb.Columns[j].ColumnName, Functions.ConvertImageToString(Functions.CImage(Tb.Rows[i][j]), Tb.TableName != Resources2.ResourceLookup.GetString2(13660)));
									}
									else if (Tb.Rows[i][j] is byte[])
									{
										XmlDc.WriteAttributeString(Tb.Columns[j].ColumnName, Functions.BytesToBaseString((byte[])Tb.Rows[i][j]));
									}
								}
							}
							else if (Text == Resources2.ResourceLookup.GetString2(760454))
							{
								// Dates are written as OLE Automation numbers, for example noon on
								// 1 January 1900 becomes 2.5. The current culture formats the
								// text.
								XmlDc.WriteAttributeString(Tb.Columns[j].ColumnName, Functions.CDate(Tb.Rows[i][j]).ToOADate().ToString());
							}
							else
							{
								try
								{
									// Columns whose name contains a looked-up substring are
									// skipped, and any exception from a single value is swallowed
									// so the export keeps going.
									if (Tb.Columns[j].ColumnName.IndexOf(Resources2.ResourceLookup.GetString2(8186)) < 0)
									{
										XmlDc.WriteAttributeString(Tb.Columns[j].ColumnName, Functions.CString(Tb.Rows[i][j]));
									}
								}
								catch
								{
								}
							}
						}
					}
					XmlDc.WriteEndElement();
				}
				XmlDc.WriteEndElement();
			}
			XmlDc.WriteEndElement();
			XmlDc.WriteEndElement();
			XmlDc.Close();
			return true;
		}

		public static void QuiqeBackUP(string DBName)
		{
			// Passing an empty location makes the next overload ask the user for one.
			Functions.QuiqeBackUP(DBName, "");
		}

		public static void QuiqeBackUP(string DBName, string Lc)
		{
			string Dr = Lc;
			if (Functions.NoText(Dr))
			{
				// The user is asked through GetString with text built around the database name; an
				// empty answer cancels the backup.
				Dr = Functions.GetString(Resources2.ResourceLookup.GetString2(1628328) + DBName + Resources2.ResourceLookup.GetString2(1628390), Resources2.ResourceLookup.GetString2(627604));
			}
			if (Dr.Length > 0)
			{
				// The result of TakeBackup is ignored here, unlike in the Force overload.
				TakeBackup(Dr, Environment.MachineName + Resources2.ResourceLookup.GetString2(8192) + DBName + Resources2.ResourceLookup.GetString2(8192) + DateTime.Now.ToString(Resources2.ResourceLookup.GetString2(1086612)), "", DatabaseProperties.CompressBackup, DBName);
			}
		}

		public static void QuiqeBackUP(bool Force)
		{
			try
			{
				// Backups run only on an open connection, and any exception is swallowed.
				if (Statics.DataConnection.State == System.Data.ConnectionState.Open)
				{
					string Dr = DatabaseProperties.BackupPath;
					if (Dr.Length > 0)
					{
						if (!TakeBackup(DatabaseProperties.BackupPath, Environment.MachineName + Resources2.ResourceLookup.GetString2(8192) + Statics.DataConnection.Database + Resources2.ResourceLookup.GetString2(8192) + DateTime.Now.ToString(Resources2.ResourceLookup.GetString2(1086612)), "", DatabaseProperties.CompressBackup))
						{
							Functions.MsgBox(Resources2.ResourceLookup.GetString2(1086380));
						}
					}
					else if (Force)
					{
						// When no backup path is configured, Force runs a stored command through
						// DatabaseVoids.RunCommand instead.
						DatabaseVoids.RunCommand(Resources2.ResourceLookup.GetString2(280554), 1, "", "");
					}
				}
			}
			catch
			{
			}
		}

		public static bool TakeBackup(string Loc, string BkName, string Notes, bool WithCompress)
		{
			return Functions.TakeBackup(Loc, BkName, Notes, WithCompress, "");
		}

		public static bool TakeBackup(string Loc, string BkName, string Notes, bool WithCompress, string DbName)
		{
			try
			{
				// RestoreDatabase applies the same replacement to its file path.
				Loc = Loc.Replace(Resources2.ResourceLookup.GetString2(1628478), Resources2.ResourceLookup.GetString2(17542));
				string Cmnd = "";
				if (Notes.Length > 0)
				{
					Cmnd += Notes + Resources2.ResourceLookup.GetString2(392176);
				}
				Cmnd += Resources2.ResourceLookup.GetString2(1628486) + DatabaseProperties.FileName;
				Cmnd += Resources2.ResourceLookup.GetString2(1628510) + ProgramProperties.ProgramVersion.ToString(Resources2.ResourceLookup.GetString2(10162));
				string Pwd = Functions.GetString(Resources2.ResourceLookup.GetString2(627886), DataAccessingType.ProgramValuesSource);
				// If the separator is missing, IndexOf returns -1 and Substring throws; the catch
				// below then makes the method return false.
				Cmnd += Resources2.ResourceLookup.GetString2(1628550) + Pwd.Substring(Pwd.IndexOf(Resources2.ResourceLookup.GetString2(8414)));
				if (Functions.NoText(DbName))
				{
					DbName = Statics.DataConnection.Database;
				}
				// If CheckAndCreateDir fails, no command runs and the method returns false.
				if (Functions.CheckAndCreateDir(Loc))
				{
					Loc += Resources2.ResourceLookup.GetString2(17542) + BkName;
					// The command holds the database name, the target path, the database version,
					// an optional compression part and the description, with 600 as the last
					// argument. The method returns true once RunSqlCommand returns without
					// throwing.
					RunSqlCommand(Resources2.ResourceLookup.GetString2(1628588) + DbName + Resources2.ResourceLookup.GetString2(1628626) + Loc + Resources2.ResourceLookup.GetString2(8414) + DatabaseValues.GetDatabaseVersion().ToString() + Resources2.ResourceLookup.GetString2(1628654) + (WithCompress ? Resources2.ResourceLookup.GetString2(1628680) : "") + Resources2.ResourceLookup.GetString2(1628710) + Cmnd + Resources2.ResourceLookup.GetString2(1378), Resources2.ResourceLookup.GetString2(627604), 600);
					return true;
				}
			}
			catch (Exception projectError)
			{
				// The test is > 0, so a match at position 0 shows no message; every other error
				// returns false silently.
				if (projectError.Message.ToLower().IndexOf(Resources2.ResourceLookup.GetString2(1628746)) > 0)
				{
					Functions.MsgBox(Resources2.ResourceLookup.GetString2(1420166));
				}
			}
			return false;
		}

		public static bool RestoreDatabase(string FrmFile)
		{
			// The && short-circuits, so RestoreDB runs only when BooleanMessegeYesNo returns
			// false.
			return !Functions.BooleanMessegeYesNo(Resources2.ResourceLookup.GetString2(1628784)) && RestoreDB(FrmFile.Replace(Resources2.ResourceLookup.GetString2(1628478), Resources2.ResourceLookup.GetString2(17542)));
		}

		public static Image AsImage(object Img)
		{
			// No conversion is done here, unlike in CImage; anything that is not an Image gives
			// null.
			if (Img is Image)
			{
				return (Image)Img;
			}
			return null;
		}

		public static Image CImage(object Img)
		{
			Image result;
			if (!Functions.NoText(Img))
			{
				try
				{
					if (Img is Bitmap)
					{
						result = (Bitmap)Img;
					}
					else
					{
						if (!(Img is byte[]))
						{
							result = null;
						}
						else
						{
							byte[] T = (byte[])Img;
							// Arrays shorter than two bytes count as no image.
							if (T.LongLength < 2L)
							{
								result = null;
							}
							else
							{
								// The stream is not disposed because an Image made by
								// Image.FromStream needs its stream to stay open while the image
								// is in use.
								MemoryStream Xt = new MemoryStream(T);
								result = Image.FromStream(Xt);
							}
						}
					}
					return result;
				}
				catch (Exception)
				{
					result = null;
					return result;
				}
			}
			result = null;
			return result;
		}

		public static Color GetColor(int CrID, string Prname)
		{
			return Functions.GetColor(Resources2.ResourceLookup.GetString2(199696) + CrID.ToString() + Resources2.ResourceLookup.GetString2(1628892) + Prname + Resources2.ResourceLookup.GetString2(1378), DataAccessingType.dataBaseValuesSource);
		}

		public static Color CColor(object Vlu)
		{
			Color result;
			if (Vlu != null)
			{
				// The number is used as ARGB, so -16777216 gives opaque black. Zero gives
				// transparent black, not Color.Empty as in GetColor.
				result = Color.FromArgb((int)Functions.CNumber(Vlu));
			}
			else
			{
				result = Color.Empty;
			}
			return result;
		}

		public static Color GetColor(string Statement, DataAccessingType vtp)
		{
			int Clr = (int)Functions.GetNumber(Statement, vtp);
			Color result;
			// A stored zero, or a value that reads as zero, means no color.
			if (Clr != 0)
			{
				result = Color.FromArgb(Clr);
			}
			else
			{
				result = Color.Empty;
			}
			return result;
		}

		public static Font GetGridFont(int CrID)
		{
			// The font key is a looked-up prefix plus CrID, and "PropertyValue" is passed as a
			// literal.
			return Functions.GetFont(Resources2.ResourceLookup.GetString2(7326) + CrID.ToString(), Resources2.ResourceLookup.GetString2(7444), "PropertyValue", Resources2.ResourceLookup.GetString2(202294), Resources2.ResourceLookup.GetString2(202334), Resources2.ResourceLookup.GetString2(202252));
		}
	}
}
