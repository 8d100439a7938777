/*
 * Stateless helpers used across the program: message boxes whose text passes through
 * Translator.Term and that right-align in right-to-left mode, conversions that turn null into
 * false, empty or zero, a hand-written number parser, and path helpers that split on backslashes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using TransactionsController.Controls;


namespace TransactionsController.Classes
{
	public static class Functions
	{
		#region MessageBox
		public static void MsgBox(string Msg)
		{
			MsgBox(Translator.Term(Msg),MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		public static bool BooleanMsgBox(string Msg)
		{
			return MsgBox(Translator.Term(Msg),MessageBoxButtons.YesNo,MessageBoxIcon.Information)==DialogResult.Yes;
		}
		/// <summary>
		/// Shows Msg as given, without translating it, so callers of this overload must pass text
		/// that is already translated; only the title is translated here. Voids.SetActiveForm runs
		/// after the box closes and before the answer is returned.
		/// </summary>
		public static DialogResult MsgBox(string Msg,MessageBoxButtons Btns,MessageBoxIcon Icn)
		{
			MessageBoxOptions opt=MessageBoxOptions.ServiceNotification;
			if(ProgramProperties.ProgramRightToLeft==RightToLeft.Yes)opt|=MessageBoxOptions.RightAlign;
			DialogResult res=MessageBox.Show(Msg,Translator.Term("Attention......."),Btns,Icn,MessageBoxDefaultButton.Button1,opt);
			Voids.SetActiveForm();
			return res;
		}
		#endregion
		#region Conversion
		/// <summary>
		/// Trims the value, then strips every leading underscore: " __ab " gives "ab".
		/// </summary>
		public static string NetIDValue(string Vlu)
		{
			Vlu=Vlu.Trim();
			while(Vlu.StartsWith("_"))Vlu=Vlu.Substring(1);
			return Vlu;
		}
		/// <summary>
		/// Returns true for null, for a zero int, double or long, and for blank text. A decimal
		/// zero prints as "0", so it counts as having a value.
		/// </summary>
		public static bool NoValue(this object j)
		{
			if(j!=null)
			{
				if(j is int || j is double || j is long)return Convert.ToDouble(j)==0d;
				else return j.ToString().Trim().Length<1;
			}
			else return true;
		}
		/// <summary>
		/// Removes apostrophes, trims, and rejoins the words with single spaces, skipping the empty
		/// pieces that Split leaves between repeated spaces: "a  b'c" gives "a bc".
		/// </summary>
		public static string NetText(string Text)
		{
			string[] tmp=Text.Replace("'","").Trim().Split(' ');
			if(tmp.Length>0)
			{
				string txt=tmp[0];
				for(int i=1;i<tmp.Length;i++)
					{
						if(tmp[i]!="")
						{
						txt+=" "+tmp[i];
						}
						
					}
				return CleanText(txt);
			}
			else return "";
		}
		static string CleanText(string Txt)
		{
			string res="";
            foreach (char c in Txt)
			{
				switch (c)
				{
					case '\'':
						break;
					default:
						res += c;
						break;
				}
			}
			return res;
		}

		public static bool CBoolean(object Vt)
		{
			if(Vt==null)return false;
			else return Convert.ToBoolean(Vt);
		}
		public static string CString(object Vt)
		{
			if(Vt==null)return "";
			else return Vt.ToString();
		}
		public static int CInt(object Vt)
		{
			if(Vt==null)return 0;
			else return Convert.ToInt32(Vt);
		}
		public static double CDouble(this object Vt)
		{
			if(Vt==null)return 0;
			else if(Vt.ToString().Length==0)return 0;
			else return Convert.ToDouble(Vt);
		}
		#endregion
		#region val
		internal static double Val(object InputText)
		{
			if(InputText == null)return 0;
			return Val(InputText.ToString());
		}
		/// <summary>
		/// Scans the text from right to left, adding each digit times the place factor F10, which
		/// grows tenfold per consumed character. Other characters are skipped without moving the
		/// place, so "1,234" gives 1234.
		/// </summary>
		internal static double Val(string InputText)
		{
			double Result = 0; double F10 = 1;
			for (int i = 0; i < InputText.Length; i++)
			{
				bool canContinue = true;
				byte Digit=0;
				string Character=InputText.Substring(InputText.Length - 1 - i, 1);
				bool CharHasValue=false;
				switch (Character)
				{
					case "1" : Digit = 1; CharHasValue=true; break;
					case "2" : Digit = 2; CharHasValue=true; break;
					case "3" : Digit = 3; CharHasValue=true; break;
					case "4" : Digit = 4; CharHasValue=true; break;
					case "5" : Digit = 5; CharHasValue=true; break;
					case "6" : Digit = 6; CharHasValue=true; break;
					case "7" : Digit = 7; CharHasValue=true; break;
					case "8" : Digit = 8; CharHasValue=true; break;
					case "9" : Digit = 9; CharHasValue=true; break;
					case "0" : Digit = 0; CharHasValue=true; break;
					// A dot divides the digits read so far into a fraction and resets the place to
					// 1 after the tenfold step below. In "12.5", the 5 becomes 0.5, then the 2 and
					// the 1 add 2 and 10.
					case "." :CharHasValue=false;
						Result /= F10; F10 = 0.1; break;
					default :
						canContinue = false;
						break;
				}
				if (canContinue == true)
				{
					if(CharHasValue)
						Result += Digit * F10;
					F10 *= 10;
				}
			}
			// A minus sign is skipped in the loop and counts only when it is the first character.
			if (InputText.Length>0) 
			{
				if (InputText.Substring(0, 1) == "-")
				{
					return Result * -1;
				}
				else
				{
					return Result;
				}
			}
			else
			{
				return Result;
			}
		}
		#endregion
		#region file and folder
		public static string GetFolderLocation()
		{
			FolderBrowserDialog dlg=new FolderBrowserDialog();
			dlg.ShowNewFolderButton=true;
			if(dlg.ShowDialog()==DialogResult.OK)return dlg.SelectedPath;
			else return "";
		}
		/// <summary>
		/// Removes the file name from the end and keeps the trailing backslash: "C:\d\f.txt" gives
		/// "C:\d\".
		/// </summary>
		public static string GetDirectoryFromLocation(string Loc)
		{
			return Loc.Substring(0,Loc.Length-GetFileName(Loc,false).Length);
		}
		/// <summary>
		/// Keeps the text after the last backslash. With RemoveExt it cuts at the first dot, so
		/// "a.b.txt" gives "a".
		/// </summary>
		public static string GetFileName(string Lc,bool RemoveExt)
		{
			while(Lc.IndexOf("\\")>-1)Lc=Lc.Substring(Lc.IndexOf("\\")+1);
			if(RemoveExt&&Lc.IndexOf(".")>-1)Lc=Lc.Remove(Lc.IndexOf("."));
			return Lc;
		}
		#endregion
	}
}
