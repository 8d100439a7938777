/*
 * Collects serial details for one row being saved. When the row is an offer, it also holds the
 * offer card and the item rows related to it.
 */
using System.Collections.Generic;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;

namespace Dalratra.Classes
{
   public  class RowSaveInfo:List< SerialDetails>
    {

       public bool IsOffer = false;
       public OfferCardClass OfferOfCurrentRow;
       public List<ItemInfo> RelatedRowsInOffer;
       /// <summary>
       /// Stores the given list by reference, so later changes to that list show here.
       /// </summary>
       public  void SetRelatedRowsInOffer(List<ItemInfo> Lst)
       {
           RelatedRowsInOffer = Lst;
       }
    }
}
