public enum PriceType : byte
{
    None = 0 ,
    
    /// <summary>
    /// Members up to CustomerPriceWithoutTax are numbered implicitly from 1, so reordering changes
    /// the stored byte values.
    /// </summary>
    AgentPrice,
    WholePrice ,
    EndUserPrice ,
    
    StanderCost ,
    CostAverage ,
    
    Price5 , 
    Price6 ,
    LastPurchasePrice , 
    CustomerPrice , 
    
    CostByDate ,
    
    FIFO ,
    
    LastCostomerPrice , 
    MaxPurchasePrice , 
    MinPurchasePrice , 
    LastSalePrice , 
    LastCostomerPriceWithDetails , 
    Price7 , 
    CustomerPriceWithoutTax , 
    
    
    /// <summary>
    /// Fixed at 100 so it stays apart from the sequential members above.
    /// </summary>
    SavedCostPrice = 100 , 
    
    /// <summary>
    /// The cost price TrialBalanceXtr values closing accounts at; the code shows no number of its own, so it is the standard cost.
    /// </summary>
    CostPrice = StanderCost ,

    /// <summary>
    /// The four item prices FrmPricingManagement.PriceUpdates.cs offers as sources ahead of the costs, under its own names: the item's
    /// sale prices in this enum's order (the code shows no other mapping).
    /// </summary>
    Invoice = AgentPrice , CreditMemo = WholePrice , InvoicePayment = EndUserPrice , PurchaseOrderPayment = Price5 ,
    
}
