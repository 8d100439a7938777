/// <summary>
/// Defines an event signature that carries one string argument, named Scrpt, and returns nothing.
/// </summary>
public delegate void StringEventHandler(string Scrpt);
