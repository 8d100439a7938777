/*
 * Holds the serial, expiry date, establish date and notes of one item serial, with dates left null
 * when unknown.
 */
using System;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
	public struct SerialDetails
	{
		public string Serial;
		public DateTime? ExpiryDate;
		public DateTime? EstablishDate;
		public string Notes;

		/// <summary>
		/// Any argument that is not a DateTime, null included, leaves its date null; serial and
		/// notes are converted with CString.
		/// </summary>
		public SerialDetails(object _Serial, object _ExpiryDate, object _EstablishDate, object _Notes)
		{
			Serial = Dalratra.Classes.Functions.CString(_Serial);
			if (_ExpiryDate is DateTime) ExpiryDate = (DateTime)_ExpiryDate;
			else ExpiryDate = null;
			if (_EstablishDate is DateTime) EstablishDate = (DateTime)_EstablishDate;
			else EstablishDate = null;
			Notes = Dalratra.Classes.Functions.CString(_Notes);
		}

		/// <summary>
		/// This overload always sets both dates.
		/// </summary>
		public SerialDetails(string _Serial, DateTime _ExpiryDate, DateTime _EstablishDate, string _Notes)
		{
			Serial = _Serial;
			EstablishDate = _EstablishDate;
			ExpiryDate = _ExpiryDate;
			Notes = _Notes;
		}

	}
}
