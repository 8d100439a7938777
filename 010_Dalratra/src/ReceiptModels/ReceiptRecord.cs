/*
 * Mutable value type holding line items, text fields and integer counts; a copy shares the same
 * LineItems list.
 */
using System.Collections.Generic;

namespace ReceiptModels
{
	internal struct ReceiptRecord
	{
		public List<TowIntAndString> LineItems;

		public string Reference;

		public string CustomerCode;

		public int Quantity;

		public int Total;

		public int Sequence;

		public string Remarks;
	}
}
