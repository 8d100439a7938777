public partial struct AccessLevel
{
    /// <summary>
    /// CardType and CardName are the only members SetAll leaves untouched, so a reset keeps which
    /// card this level belongs to.
    /// </summary>
    public int CardType;
    public string CardName;
    /// <summary>
    /// These byte flags are treated by AllowBrowsing as granted when above zero, and SetAll writes
    /// the same byte into each of them.
    /// </summary>
    public byte Browsing;
    public byte Inserting;
    public byte Updating;
    public byte Deleting;
    public byte CardUsing;
    public byte Printing;
    public byte MinusOut;
    public byte Posting;
    public byte BrowsePrices;
    public byte ChangePricesStoreItems;
    /// <summary>
    /// The ratios are doubles, yet SetAll fills them with its byte argument, so SetAll(1) leaves
    /// each ratio at 1.0 and SetAll(0) leaves it at 0.0.
    /// </summary>
    public double ExtraRatio;
    public double DiscountRatio;
    public double TotalExtraRatio;
    public double TotalDiscountRatio;
    public byte BrowsingUnPosted;
    public byte InsertingUnPosted;
    public byte UpdatingUnPosted;
    public byte DeletingUnPosted;
    public byte PrintingUnPosted;
    public double UnPostedExtraRatio;
    public double UnPostedDiscountRatio;
    public double UnPostedTotalExtraRatio;
    public double UnPostedTotalDiscountRatio;
    public byte ChangePricesServiceItems;
    public byte PrintingUnSaved;
    public byte ShowBalance;
    public byte RelatedNum1;
    public byte RelatedNum2;
    public byte RelatedNum3;
    public byte Browsing2;
    public byte Inserting2;
    public byte Updating2;
    public byte Deleting2;
    public byte Printing2;
    public byte ChangePrices2;
    public double ExtraRatio2;
    public double DiscountRatio2;
    public byte BrowsingUnPosted2;
    public byte InsertingUnPosted2;
    public byte UpdatingUnPosted2;
    public byte DeletingUnPosted2;
    public byte PrintingUnPosted2;
    public double UnPostedExtraRatio2;
    public double UnPostedDiscountRatio2;
    public byte ChangePricesUnPosted2;
    public byte PrintingUnSaved2;
    /// <summary>
    /// SetAll only ever sets these ints to 0 or 1, whatever non-zero byte it receives; SetAll(7)
    /// still gives 1.
    /// </summary>
    public int EditItemsForPosted ;
    public int EditItemsForUnPosted ;
    
    /// <summary>
    /// Unlike the EditItems pair, ChangeQty and ChangeQty2 take the byte value itself from SetAll,
    /// so SetAll(5) leaves both at 5.
    /// </summary>
    public int ChangeQty;
    public int ChangeQty2;
    
    public byte  ModelPrint;
    public byte  ModelInsert;
    public byte  ModelUpdate;
    public byte  ModelDelete;
    
    public byte  UnlimitedExtrasPosted;
    public byte  UnlimitedExtrasUnPosted;
    
    public bool ChangeCardNumber ;

    /// <summary>
    /// True when any of Browsing, Browsing2, BrowsingUnPosted or BrowsingUnPosted2 is above zero;
    /// bytes can't be negative, so "&lt;= 0" means zero. With all four at 0 except
    /// BrowsingUnPosted2 = 1, the bracket is true and negates to false, but the right side of the
    /// OR still gives true.
    /// </summary>
    public bool AllowBrowsing
    {
        get
        {
            return  !(
                Browsing <= 0 && Browsing2 <= 0 &&
                BrowsingUnPosted <= 0) ||
                BrowsingUnPosted2 > 0;
        }
    }

    /// <summary>
    /// Writes NewVl into every permission, ratio, quantity, model and extras field in one pass, so
    /// callers can grant or clear a whole level with one call.
    /// </summary>
    public void SetAll(byte NewVl)
    {
        Browsing = NewVl;
        Inserting = NewVl;
        Updating = NewVl;
        Deleting = NewVl;
        CardUsing = NewVl;
        Printing = NewVl;
        MinusOut = NewVl;
        Posting = NewVl;
        BrowsePrices = NewVl;
        ChangePricesStoreItems = NewVl;
        ExtraRatio  = NewVl;
        DiscountRatio = NewVl;
        TotalExtraRatio  = NewVl;
        TotalDiscountRatio = NewVl;
        BrowsingUnPosted = NewVl;
        InsertingUnPosted = NewVl;
        UpdatingUnPosted = NewVl;
        DeletingUnPosted = NewVl;
        PrintingUnPosted = NewVl;
        UnPostedExtraRatio = NewVl ;
        UnPostedDiscountRatio = NewVl ;
        UnPostedTotalExtraRatio = NewVl ;
        UnPostedTotalDiscountRatio = NewVl;
        ChangePricesServiceItems  = NewVl;
        PrintingUnSaved = NewVl;
        ShowBalance = NewVl;
        RelatedNum1 = NewVl;
        RelatedNum2 = NewVl;
        // RelatedNum3 is set to 1 whatever NewVl is, so even SetAll(0) leaves it at 1.
        RelatedNum3 = 1;
        
        Browsing2 = NewVl;
        Inserting2 = NewVl;
        Updating2 = NewVl;
        Deleting2 = NewVl;
        Printing2 = NewVl;
        ChangePrices2 = NewVl;
        ExtraRatio2 = NewVl;
        DiscountRatio2 = NewVl;
        BrowsingUnPosted2 = NewVl;
        InsertingUnPosted2 = NewVl;
        UpdatingUnPosted2 = NewVl;
        DeletingUnPosted2 = NewVl;
        PrintingUnPosted2 = NewVl;
        UnPostedExtraRatio2 = NewVl;
        UnPostedDiscountRatio2 = NewVl;
        ChangePricesUnPosted2 = NewVl;
        PrintingUnSaved2 = NewVl;
        
        
        ChangeQty = NewVl;
        ChangeQty2 = NewVl;

        // Raised for any non-zero value. SetAll(0) clears EditItemsForPosted,
        // EditItemsForUnPosted and ChangeCardNumber.
        if (NewVl > 0)
        {
        EditItemsForPosted = 1;
        EditItemsForUnPosted = 1;
        ChangeCardNumber = true;
        }
        else
        {
        EditItemsForPosted = 0;
        EditItemsForUnPosted = 0;
        ChangeCardNumber = false;
        }
        
        ModelPrint = NewVl;
        ModelInsert = NewVl;
        ModelUpdate = NewVl;
        ModelDelete = NewVl;
        
        UnlimitedExtrasPosted = NewVl;
        UnlimitedExtrasUnPosted = NewVl;
    }
}
