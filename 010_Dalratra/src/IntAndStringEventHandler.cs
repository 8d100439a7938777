/// <summary>
/// Handles an event whose only argument is an IntAndStringEventArgs, and returns nothing.
/// </summary>
public delegate void IntAndStringEventHandler(IntAndStringEventArgs e);
