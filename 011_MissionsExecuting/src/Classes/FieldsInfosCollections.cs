/*
 * Builds the column list of one database table by querying the catalog for each column's name,
 * type code and nullability, then answers per-column questions by case-insensitive name.
 * GetValueString uses a column's type to turn a value into a literal for an SQL statement: it
 * quotes text, pads numbers and writes NULL for missing values.
 */
using System;
using System.Collections.Generic;

namespace MissionsExecuting.Classes
{
	public class FieldsInfosCollections : List<FieldInfo>
	{
		public string TableName = "";
		private string _tableKey = "";
		public string TableKey { get { return _tableKey; } }
		public bool IsReady { get { return this.Count > 0; } }
		
		public FieldsInfosCollections(string TblName, DataJobInfo Db)
		{
			this.TableName = TblName;
			this._tableKey = TblName.ToUpper();
			
			System.Data.DataTable dtbl = Db.GetTable("SELECT sc.name as column_name, sc.system_type_id, sc.is_nullable FROM sys.objects so INNER JOIN sys.columns sc ON so.object_id = sc.object_id INNER JOIN sys.types st ON sc.system_type_id = st.system_type_id" + " WHERE so.name='" + TblName.Replace("'", "''") + "'");
			foreach (System.Data.DataRow dr in dtbl.Rows)
			{ // Reading fields in table from database
				// A column that is not nullable is marked as needed.
				this.Add(new FieldInfo(dr[0].ToString(), Convert.ToInt32(dr[1]), !Convert.ToBoolean(dr[2])));
			}
		}
		/// <summary>
		/// Names are compared upper-cased, so "price" and "PRICE" match the same column, and an
		/// unknown name gives NotSet.
		/// </summary>
		public iFieldType this[string FdName]
		{
			get
			{
				FdName = FdName.ToUpper();
				
				foreach (FieldInfo fi in this)
				{
					if (fi.FieldKey == FdName)
						return fi.FieldType;
				}
				
				return iFieldType.NotSet;
			}
		}
		
		public FieldInfo GetFieldInfo(string FdName)
		{
			FdName = FdName.ToUpper();
			
			foreach (FieldInfo fi in this)
			{
				if (fi.FieldKey == FdName)
					return fi;
			}
			
			// A missing column yields a blank placeholder rather than null, so IsNeeded returns
			// false for unknown names.
			return new FieldInfo("", iFieldType.NotSet, false);
		}
		public bool IsNeeded(string FdName)
		{
			return GetFieldInfo(FdName).IsNeeded;
		}
		
		public string GetValueString(string FdName, object Oj)
		{
			#region Checking iFieldType
			switch (this[FdName])
			{
				case iFieldType.NotSet:
					return "";
				case iFieldType.Bit:
				case iFieldType.Number:
					// Bit and number columns treat a database null as zero, so they never produce
					// NULL.
					if (Oj == DBNull.Value)
						Oj = 0;
					break;
			}
			#endregion
			#region Checking NULL
			if (Oj == DBNull.Value)
				return "NULL";
			#endregion
			
			switch (this[FdName])
			{
				case iFieldType.Bit:
					// The comparison is upper-cased, so "yes" becomes "1", while any other text,
					// including "2", becomes "0".
					switch (Oj.ToString().ToUpper())
					{
						case "1":
						case "YES":
						case "TRUE":
							return "1";
					}
					return "0";
				case iFieldType.CardID:
					return "'" + Oj.ToString().Replace("'", "''") + "'";
				case iFieldType.Datetime:
					if (Oj.ToString() != "")
					{
						return Convert.ToDouble(Oj).ToString("0000000000000000000");
					}
					return "NULL";
				case iFieldType.Image:
					if (Oj == DBNull.Value)
						return "NULL";
					return Oj.ToString();
				case iFieldType.Number:
					// Formats the value as a whole number padded to at least 19 digits, so 42
					// becomes "0000000000000000042".
					return Convert.ToDouble(Oj).ToString("0000000000000000000");
				case iFieldType.Text:
					// Embedded quotes are doubled, so O'Brien becomes 'O''Brien'.
					return "'" + Oj.ToString().Replace("'", "''") + "'";
			}
			return "";
		}
		
	}
}
