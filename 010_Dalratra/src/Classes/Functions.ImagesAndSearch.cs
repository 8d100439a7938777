/*
 * Static helpers that compute a number from a formula over a DataRow's columns, turn images and
 * byte arrays into "0x"-prefixed lowercase hex text, Base64 text, streams or icons, map event
 * names to EventType values, and build condition text from a search string and a list of field
 * names. Card and general image encodings share one format lookup, ToImageFormat, driven by
 * DatabaseProperties settings, and the hex text written by ConvertBytesToString and
 * ConvertImageToString has the "0x" prefix that ConvertStringToBytes skips.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using Dalratra.Controls.EnterData;
namespace Dalratra.Classes
{
    public partial class Functions
    {


        /// <summary>
        /// Splits recursively on one operator per level: '*' or '/' only when the text has no '+'
        /// or '-', otherwise '+' before '-', so "a-b+c" gives (a-b)+c and "a+b*2" gives a+(b*2); a
        /// leaf that names a column, after trimming, reads that column, and any other leaf goes to
        /// EnCoding.Val.
        /// </summary>
        private static double EvaluateFormula(DataRow row, string predicate)
		{
			double value = 0.0;
			if (predicate.IndexOf("*") > -1 && predicate.IndexOf("+") < 0 && predicate.IndexOf("-") < 0)
			{
				string[] predicates = predicate.Split(new char[] { '*' });
				for (int i = 0; i < predicates.Length; i++)
				{
					if (i > 0)
					{
						double oValue = EvaluateFormula(row, predicates[i]);
						// A zero factor anywhere after the first makes the whole product 0 without
						// evaluating the remaining factors.
						if (oValue != 0) value *= oValue;
						else return 0;
					}
					else value = EvaluateFormula(row, predicates[0]);
				}
			}
			else if (predicate.IndexOf("/") > -1 && predicate.IndexOf("+") < 0 && predicate.IndexOf("-") < 0)
			{
				string[] predicates = predicate.Split(new char[] { '/' });
				for (int i = 0; i < predicates.Length; i++)
				{
					if (i > 0)
					{
						double oValue = EvaluateFormula(row, predicates[i]);
						// A zero divisor makes the result 0 instead of dividing, so "6/0"
						// evaluates to 0.
						if (oValue != 0) value /= oValue;
						else return 0;
					}
					else value = EvaluateFormula(row, predicates[0]);
				}
			}
			else if (predicate.IndexOf("+") > -1)
			{
				string[] predicates = predicate.Split(new char[] { '+' });
				foreach (string p in predicates)
					if (p.Length > 0) value += EvaluateFormula(row, p);
			}
			else if (predicate.IndexOf("-") > -1)
			{
				string[] predicates = predicate.Split(new char[] { '-' });
				for (int i = 0; i < predicates.Length; i++)
				{
					if (i > 0)
					{
						double oValue = EvaluateFormula(row, predicates[i]);
						value -= oValue;
					}
					else value = EvaluateFormula(row, predicates[0]);
				}
			}
			else
			{
				if (predicate.Length > 0)
				{
					if (row.Table.Columns.IndexOf(predicate.Trim()) > -1) return Convert.ToDouble(row[predicate.Trim()]);
					return EnCoding.Val(predicate);
				}
			}
			// Reached with 0.0 when the formula text is empty.
			return value;
		}

        public static byte[] ConvertStringToBytes(string Txt)
        {
            List<byte> d = new List<byte>();
            // Text of one character or less yields an empty array, and "0x" alone also yields one
            // after the prefix is dropped.
            if (Txt.Length > 1)
            {
                // Drops the first two characters, matching the "0x" prefix written by
                // ConvertBytesToString, then passes each two-character pair to EnCoding.Val and
                // stores the result as one byte.
                Txt = Txt.Substring(2);
                char[] cr = Txt.ToCharArray();
                for (int i = 0; i < Txt.Length; i += 2)
                {
                    string t = Txt.Substring(i, 2);
                    int Vl = Convert.ToInt32(EnCoding.Val(t));
                    d.Add(Convert.ToByte(Vl));
                }
            }
            return d.ToArray();
        }

        public static System.Drawing.Image ConvertImageToType(System.Drawing.Image Img, ImageFormat Frmt)
        {
            // The stream is left open because GDI+ needs the source stream for the lifetime of an
            // image loaded with Image.FromStream.
            MemoryStream ms = new MemoryStream();
            Img.Save(ms, Frmt);
            return System.Drawing.Image.FromStream(ms);
        }

        public static string GetPicutreBoxValue(EnterImageData Pc,bool ForCards)
        {
            // A positive FileType means the control holds raw bytes in RelatedValue, which are
            // hex-encoded directly; any other RelatedValue type gives "". Otherwise the displayed
            // image is encoded.
            if (Pc.FileType>0)
            {
                if (Pc.RelatedValue is byte[])
                    return ConvertBytesToString((byte[])Pc.RelatedValue);
                else
                    return "";
            }
            else
                return ConvertImageToString(Pc.Image, ForCards);
        }
        public static string ConvertImageToString(Image Img, bool ForCards)
        {
            if (ForCards)
                return ConvertImageToString(Img, yImageType.ForCards);
            else
                return ConvertImageToString(Img, yImageType.General);
        }
        public static string ConvertImageToString(Image Img, yImageType ForType)
        {
            
            if (Img != null)
            {
                int W = Img.Width, H = Img.Height;
                // Halves both sides until the pixel count is at most 5,000,000, e.g. 4000x3000
                // (12,000,000) becomes 2000x1500 (3,000,000); the aspect ratio is roughly kept.
                while ((W * H) > 5000000)
                {
                    W = W / 2;
                    H = H / 2;
                }
                Bitmap x = new Bitmap(Img, new Size(W,H));
                MemoryStream ms = new MemoryStream();
                try
                {
                    switch (ForType)
                    {
                        case yImageType.ForCards:
                            // Card images and general images take their format code from separate
                            // DatabaseProperties settings, while PNG and any other value are saved
                            // as PNG.
                            x.Save(ms, ToImageFormat(DatabaseProperties.ImageTypeForCards));
                            break;
                        case yImageType.General:
                            x.Save(ms, ToImageFormat(DatabaseProperties.ImageTypeForPrintingTypes));
                            break;
                        case yImageType.PNG:
                        default:
                            x.Save(ms, ImageFormat.Png);
                            break;
                    }
                }
                catch
                {
                }
                // If Save threw, the exception was swallowed and whatever the stream holds is
                // encoded, so the result can be just "0x".
                byte[] b = ms.ToArray();
                StringBuilder d = new StringBuilder();
                for (int i = 0; i < b.Length; i++)
                    d.AppendFormat("{0:x2}", b[i]);
                return "0x" + d.ToString();
            }
            else
                return "";
        }

        public static string ConvertBytesToString(byte[] Vlu)
        {
            StringBuilder d = new StringBuilder();
            for (int i = 0; i < Vlu.Length; i++)
                d.AppendFormat("{0:x2}", Vlu[i]);
            return "0x" + d.ToString();
        }

        public static Stream GetStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            // The writer is flushed but not disposed, because disposing it would close the
            // returned stream; rewinding lets the caller read from the start.
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        public static EventType StringToEvent(string Evnt)
        {            
            // Matching is case-sensitive after trimming; unknown names map to EventType.None.
            switch (Evnt.Trim())
            {
                case "AfterInsert":
                    return EventType.AfterInsert;
                case "AfterUpdate":
                    return EventType.AfterUpdate;
                case "BeforeDelete":
                    return EventType.BeforeDelete;
                case "BeforeInsert":
                    return EventType.BeforeInsert;
                case "BeforeUpdate":
                    return EventType.BeforeUpdate;
                case "AfterEntryRecordBuilt":
                    return EventType.AfterEntryRecordBuilt;
                case "AfterGenerateEntry":
                    return EventType.AfterGenerateEntry;
                case "BeforeSetRelation":
                    return EventType.BeforeSetRelation;
                case "BeforeSaveRelation":
                    return EventType.BeforeSaveRelation;
                default:
                    return EventType.None;
            }
        }

        public static Stream ImageToStream(Image image,ImageFormat formaw)
        {
            MemoryStream ms = new MemoryStream();
            image.Save(ms,formaw);
            // Rewound so the caller can read the encoded image from its first byte.
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }

        public static Icon ImageToIcon(Image Img)
        {
            Bitmap oldbmp = new Bitmap(Img);
            Icon x = Icon.FromHandle(oldbmp.GetHicon());
            return x;
        }
        public static byte[] ImageToBytes(Image Img,bool ForCard)
        {
            if (Img != null)
            {
                MemoryStream ms = new MemoryStream();
                if (ForCard)
                    Img.Save(ms, ToImageFormat(DatabaseProperties.ImageTypeForCards));
                else
                    Img.Save(ms, ToImageFormat(DatabaseProperties.ImageTypeForPrintingTypes));
                // Returns null for a null image, unlike ConvertImageToString, which returns "".
                return ms.ToArray();
            }
            else
                return null;            
        }


        public static string BytesToBaseString(byte[] Vlu)
        {
            // Whatever NoText reports as empty gives "" instead of Base64 text.
            if (NoText(Vlu)) return "";
            else return Convert.ToBase64String(Vlu);
        }


        public static string BytesToString(byte[] Vlu)
        {
            // Marks Base64 text with a leading "x", unlike BytesToBaseString.
            return "x" + Convert.ToBase64String(Vlu);
        }
        private static ImageFormat ToImageFormat(int c)
        { switch (c) { case 1: return ImageFormat.Png; case 2: return ImageFormat.Jpeg; default: return ImageFormat.Bmp; } }


        public static string SearchEqualFields(string Txt, string[] Flds)
        {
            string w = "";
            // The text is passed through NetText first, and a result that is blank after trimming
            // gives "" with no condition.
            Txt = NetText(Txt);
            if (Txt.Trim().Length>0)
                for (int i = 0; i < Flds.Length; i++)
                {
                    if (Flds[i].Length > 0)
                    {
                        if (w.Length > 0) w += " or ";
                        // Empty field names are skipped, so fields {"A","","B"} with text k give
                        // "Where A in ('k') or B in ('k').".
                        w += Flds[i] + " in ('" + Txt + "')";
                    }
                }
            if (w.Length > 0) w = "Where " + w + ".";
            return w;
        }

        public static string SearchCasecateFields(string Txt, string[] Flds)
        {
            // Single quotes in the text are doubled, and the same suffix is appended after "like
            // '%" for every non-empty field, joined by " or "; an empty field list gives "".
            string v = "where (" + Txt.Replace("'", "''") + ") <e>";
            string w = "";
            foreach (string f in Flds)
            {
                if (f.Length > 0)
                {
                    if (w.Length > 0) w += " or ";
                    w += f + " like '%" + v;
                }
            }
            return w;
        }
        public static string SearchEndOfFields(string Txt, string[] Flds)
        {
            // Same joining as SearchCasecateFields, but every field shares the suffix built here.
            string v = "where " + Txt.Replace("'", "''") + ".";
            string w = "";
            foreach (string f in Flds)
            {
                if (f.Length > 0)
                {
                    if (w.Length > 0) w += " or ";
                    w += f + " like '%" + v;
                }
            }
            return w;
        }        
        public static string SearchStartOfFields(string Txt, string[] Flds)
        {
            // Same joining as the two methods above, with this prefix-style suffix after each
            // field's "like '%".
            string v = "where <s>" + Txt.Replace("'", "''") + " ";
            string w = "";
            foreach (string f in Flds)
            {
                if (f.Length > 0)
                {
                    if (w.Length > 0) w += " or ";
                    w += f + " like '%" + v;
                }
            }
            return w;
        }

        public static string SearchRandomFields(string Tx, string[] Flds)
        {
            if (Flds.Length < 1) return "";
            string v = "";
            // Each space-separated word becomes a group that ORs a like test over every field, and
            // groups are ANDed; "red car" with fields A and B gives " ((A like '%red%' or B like
            // '%red%')) and ((A like '%car%' or B like '%car%'))".
            string[] txt = Tx.Trim().Split(new char[] { ' ' });
            foreach (string z in txt)
            {
                if (z.Trim().Length > 0)
                {
                    if (v.Length > 0) v += " and (("; else v += " ((";
                    foreach (string f in Flds)
                    {
                        // The first test after an opening "((" gets no " or "; field names are not
                        // checked for emptiness here.
                        if (!v.EndsWith("(")) v += " or ";
                        v += f + " like '%" + z.Replace("'", "''") + "%'";
                    }
                    v += "))";
                }
            }
            return v;
        }


        public static bool KeyExist(string Vlu, string[] InValues)
        {
            for (int i = 0; i < InValues.Length; i++)
            {
                // Uses ordinal, case-sensitive string equality and stops at the first match.
                if (Vlu == InValues[i]) return true;
            }
            return false;
        }


    }
}
