/// <summary>
/// Callback taking the sender and a BooleanEventArgs payload, returning nothing.
/// </summary>
public delegate void BooleanEventHandler(object sender, BooleanEventArgs e);
