using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools {
	// Represents property of each row of the IGrid for which is required to calculate the total taxes to 
	// be applied in particular row. This is required to cleanup previously calculated then resultant value is changed.
	// RatioToCalculateTheTaxSimplised effectively refers to the Invoice Value and TaxRate effectively refers to the WHT/Social
	// Tax/Health Insurance/Pension.
    public class TaxTotalRowInfo {
		public TaxTotalRowInfo(int rIx) {
			// Ratio and RoundUp start at 0, so a new entry carries no tax until its fields are
			// set.
			this.Index= rIx; //When the Index is -1 this is not a proper record
			this.Ratio=0;
            this.RoundUp=0;
            this.RatioCalculationAsDivision=false;
		}
		public bool RatioCalculationAsDivision; //This is the way ther value is calculated using InValue/TaxRate if false or TaxRate/InValue
        public int Index; //Index of this RecInfo in the List to find where the record is in Grid
        public double Ratio; //Value to take tax from. Value of invoice or Cost of emoluments
		public double RoundUp; //Rounding is important for Customer's legal issues
	}
	
	// This is a List (collection) with additional Find This method to help locate a particular value from the list
	public class TaxTotalRowInfoCollection : List<TaxTotalRowInfo> {
		// The reason of the Add or Update, is simply that we want to add only one line per required tax.
		public void SetInfo(TaxTotalRowInfo Inf)
		{  
			// Index is the only key; two entries with the same Index never coexist through
			// SetInfo, but Add inherited from List bypasses this check.
			int ThisOne=Inf.Index; //Having an index is a being using Index property as Identifier
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].Index == ThisOne)
				{
					// The whole entry is replaced, not merged, so any field left unset in Inf
					// overwrites the stored value with its default.
					this[i] = Inf; // if you find same, update it
					return;

				}
			}

			Add(Inf);
		}
		/// <summary>
		/// Lookup by Index always succeeds: a missing row gets a fresh entry with Ratio 0, RoundUp
		/// 0 and multiplication mode, which is added to the list, so reading a row grows the
		/// collection.
		/// </summary>
		public TaxTotalRowInfo FindThis(int Ix)
		{//Return Information using the Index value. If not exist, "create" one and return it. The row always will have an entry. It could be empty with -1 as index
			foreach(TaxTotalRowInfo r in this)
			  if (r.Index==Ix) return r;
            
            TaxTotalRowInfo t= new TaxTotalRowInfo(Ix);
			this.Add(t);
			return t;
		}
	}
}
