/*
 * Reads a database name and an encoded connection value from HKLM\SOFTWARE\DataShare\WebDatabase
 * and turns them into a connection string with RePassCode, which Statics.CheckConnection opens.
 * Each property access reads the registry again. A missing key or value yields an empty string
 * rather than an error.
 */
using System;
using Microsoft.Win32;
namespace DataShareLibrary {
	internal static class ProgramProperties {
		public static string SharedDatabase { get { object S1 = SingleGetFromRegestry("Selected Database"); return Functions.CString(S1); } }
		public static string DataConnection {
			get {
				string Db = SharedDatabase;
				if (Db.Length > 0) {
					string Cs = Functions.CString(SingleGetFromRegestry("Connection"));
					if (Cs.Length > 0) return RePassCode(Db, Cs);
				}
				return "";
			}
		}
		private static object SingleGetFromRegestry(string Sb) { return SingleGetFromRegestry(Sb, true); }
		private static object SingleGetFromRegestry(string Sb, bool DirectName) {
			// Returns null when nothing was read; name lookups ignore case through
			// ValuesCollection.
			ValuesCollection A1 = GetFromRegestry(DirectName);
			if (A1.Count > 0)
				return A1[Sb];
			else return null;
		}
		private static string RegLoc { get { return @"SOFTWARE\DataShare\"; } }
		private static ValuesCollection GetFromRegestry(bool DirectName) {
			RegistryKey A;
			ValuesCollection L1 = new ValuesCollection();
			// Any failure is swallowed and an empty collection returned, including a missing key
			// that leaves A null.
			try {
				A = Registry.LocalMachine.OpenSubKey(RegLoc + @"WebDatabase\");
				string A1;
				foreach (string A2 in A.GetSubKeyNames()) { A1 = A2; L1.AddItem(A1, A.GetValue(A1)); }
				foreach (string A2 in A.GetValueNames()) { A1 = A2; L1.AddItem(A1, A.GetValue(A1)); }
			} catch (Exception) { }
			return L1;
		}
		/// <summary>
		/// Gd is the database name and Pw is a ';'-separated list of integers. Each position yields
		/// one character by integer division: Gd "AB" with Pw "130;264" gives 130/(65*1)=2 and
		/// 264/(66*2)=2, so two characters of code 2. Results of 1 or less are dropped, and a
		/// non-numeric segment makes Convert.ToInt32 throw.
		/// </summary>
		public static string RePassCode(string Gd, string Pw) {
			string Sd = "";
			//شفرة غير مفوكك شفرتها
			string Cd = Pw;
			string[] gs = Cd.Split(';');
			//طول شفرة العمل
			int len = Gd.Length;
			//حساب أطول كلمة: طول شفرة العمل أم طول شفرة إعادة التخريب
			if (len < gs.Length) len = gs.Length;
			int xx = 0;
			for (int i = 0; i < len; i++) {
				if (i < Gd.Length && i < gs.Length && gs[i].Length > 0)
					xx = Convert.ToInt32(gs[i]) / (Convert.ToInt32(Gd[i]) * (i + 1));
				else if (i < Gd.Length && Gd.Length > 0)
					xx = Convert.ToInt32(Gd[i]) / (i + 1);
				else if (i < gs.Length && gs[i].Length > 0)
					xx = Convert.ToInt32(gs[i]) / (i + 1);

				if (xx > 1) Sd += Convert.ToChar(xx);
			}
			return Sd;
		}
		/// <summary>
		/// Emits one number per position, up to the longer input, joined with ';'. Where both
		/// inputs have a character, it is their sum plus one; past the end of one input, it is
		/// Pas's character minus one or Encd's character minus two. A three-character Pas with a
		/// one-character Encd gives three fields.
		/// </summary>
		public static string GetPass(string Pas, string Encd) {
			string Gt = "";
			string Gd = Encd;
			//طول شفرة العمل
			int len = Gd.Length;
			//حساب أطول كلمة: طول كلمة العمل أم طول كلمة المرور
			if (len < Pas.Length) len = Pas.Length;
			for (int i = 0; i < len; i++) {
				int xx = 0;
				if (Gt.Length > 0) Gt += ";";
				if (i < Pas.Length && i < Gd.Length) {
					xx = Functions.Asc(Pas.Substring(i, 1)) + Functions.Asc(Gd.Substring(i, 1)) + 1;
					Gt += xx.ToString();
				} else if (i < Pas.Length) {
					xx = Functions.Asc(Pas.Substring(i, 1)) - 1;
					Gt += xx.ToString();
				} else {
					xx = Functions.Asc(Gd.Substring(i, 1)) - 2;
					Gt += xx.ToString();
				}
			}

			return Gt;
		}
	}
}
