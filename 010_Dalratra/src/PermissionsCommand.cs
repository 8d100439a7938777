/// <summary>
/// Permission values are powers of two, posted and unposted apart; BrowsePosted implicitly gets 1,
/// so they combine as bits.
/// </summary>
public enum PermissionsCommand
{ 
    None = 0 , 
    
    
    BrowsePosted , 
    BrowseUnPosted = 2 , 
    
    InsertPosted = 4 , 
    InsertUnPosted = 8 , 
    
    UpdatePosted = 16 , 
    UpdateUnPosted = 32 , 
    
    DeletePosted = 64 , 
    DeleteUnPosted = 128 , 
    
    Posting = 256 , 
    ViewBalance = 512 
}
