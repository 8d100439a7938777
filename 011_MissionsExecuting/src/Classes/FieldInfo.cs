/*
 * Describes one table column: its name, an upper-cased key for case-insensitive lookups, a field
 * type and whether a value is required. A numeric type code is turned into a field type before the
 * shared setup runs.
 */
using System;

namespace MissionsExecuting.Classes
{
	public class FieldInfo
	{
		public iFieldType FieldType;
		public string FieldName;
		private string _fieldKey = null;
		public string FieldKey { get { return _fieldKey; } }
		public bool IsNeeded = false;
		
		public FieldInfo(string FdName, int FdTypeID, bool _isNeeded)
		{
			Constructor(FdName, FdTypeID2iFieldType(FdTypeID), _isNeeded);
		}
		
		/// <summary>
		/// Several codes share one field type, and any code not listed here yields NotSet.
		/// </summary>
		private iFieldType FdTypeID2iFieldType(int FdTypeID)
		{
			switch (FdTypeID)
			{
				case 34:
					return iFieldType.Image;
				case 36:
					return iFieldType.CardID;
				case 48:
				case 52:
				case 56:
				case 62:
					return iFieldType.Number;
				case 61:
					return iFieldType.Datetime;
				case 231:
				case 99:
				case 167:
					return iFieldType.Text;
				case 104:
					return iFieldType.Bit;
			}
			return iFieldType.NotSet;
		}
		
		public FieldInfo(string FdName, iFieldType FdType, bool _isNeeded)
		{
			Constructor(FdName, FdType, _isNeeded);
		}
		private void Constructor(string FdName, iFieldType FdType, bool _isNeeded)
		{
			FieldName = FdName;
			_fieldKey = FdName.ToUpper();
			FieldType = FdType;
			IsNeeded = _isNeeded;
		}
	}
}
