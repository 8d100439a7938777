// FrmOptions
// fills the cash-box and customer-display port combos from it: the serial port names of this machine.

internal static class ArrayProvider
{
    public static readonly CallSlot<string[]> GetPortNames = CallSlot<string[]>.Of("GetPortNames", a => System.IO.Ports.SerialPort.GetPortNames());
    public static R Invoke<R>(CallSlot<R> slot) { return slot.Run(); }
}
