/// <summary>
/// Defines an event signature whose ref parameter lets a handler replace the caller's StringAndBool
/// value.
/// </summary>
public delegate void StringAndBoolEventHandler(ref StringAndBool e);
