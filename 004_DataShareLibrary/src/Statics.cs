/*
 * Holds one process-wide SQL Server connection, opened on demand from the ProgramProperties
 * registry settings, plus helpers that run scalar or table queries on it. Every helper calls
 * CheckConnection first and returns null, or its converted form, when no connection opens.
 * ConnectionMessage keeps the last open error or the last table query text.
 */
using System;
using System.Data.SqlClient;
using DataShareLibrary.Data.Forms;
using DataShareLibrary.Data.General;
using DataShareLibrary.Tools;
using System.Data;
namespace DataShareLibrary {
	internal static class Statics {

		public static Users MyUsers;
		public static SqlConnection LocalConnection;
		public static SqlCommand LocalCommand;

		public static bool CheckConnection() {
			// A failed Open leaves the connection closed, so the next call builds a new one and
			// retries. Each successful open replaces FormsLibraries.StaticsForms with an empty
			// collection.
			if (LocalConnection != null && LocalConnection.State == ConnectionState.Open) return true;
			string ConnString = ProgramProperties.SharedDatabase;
			if (ConnString.Length > 0) {
				LocalConnection = new SqlConnection(ProgramProperties.DataConnection);
				try { //Open connection
					LocalConnection.Open();
					LocalCommand = new SqlCommand("", LocalConnection);
					ConnectionMessage = "Connection Opened";
					FormsLibraries.StaticsForms = new ListFormsCollection();
					return true;
				} catch (Exception e) { ConnectionMessage = e.Message; return false; }
			} else return false;
		}
		public static string GetString(string Smnt) { return Functions.CString(GetObject(Smnt)); }
		public static double GetDouble(string Smnt) { return Functions.CDouble(GetObject(Smnt)); }
		public static int GetInt(string Smnt) { return Functions.CInt(GetObject(Smnt)); }
		public static int GetInt(string Smnt, params SqlParameter[] Prms) { return Functions.CInt(GetObject(Smnt, Prms)); }
		/// <summary>
		/// Reuses the shared LocalCommand, so parameterless calls overwrite its CommandText. Errors
		/// from ExecuteScalar propagate to the caller.
		/// </summary>
		public static object GetObject(string Smnt) {
			if (!CheckConnection()) return null;
			LocalCommand.CommandText = Smnt;
			return LocalCommand.ExecuteScalar();
		}
		public static object GetObject(string Smnt, params SqlParameter[] Prms) {
			if (!CheckConnection()) return null;
			using (SqlCommand Cmd = new SqlCommand(Smnt, LocalConnection)) {
				Cmd.Parameters.AddRange(Prms);
				return Cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// Unlike GetObject, any query error here is swallowed and yields null.
		/// </summary>
		public static TbReader GetTable(string Stmnt) {
			if (!CheckConnection()) return null;
			ConnectionMessage = Stmnt;
			try {
				TbReader A = new TbReader();
				SqlDataAdapter Da = new SqlDataAdapter(Stmnt, LocalConnection);
				Da.Fill(A.Db);
				return A;
			} catch (Exception) { return null; }
		}
		public static TbReader GetTable(string Stmnt, params SqlParameter[] Prms) {
			if (!CheckConnection()) return null;
			ConnectionMessage = Stmnt;
			try {
				TbReader A = new TbReader();
				SqlDataAdapter Da = new SqlDataAdapter(Stmnt, LocalConnection);
				Da.SelectCommand.Parameters.AddRange(Prms);
				Da.Fill(A.Db);
				return A;
			} catch (Exception) { return null; }
		}
		public static int Counter = 0;
		public static string UserID = "";
		public static string ConnectionMessage = "";
		public static bool isNotGarlaTro;
	}
}
