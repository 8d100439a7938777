/*
 * Maps an ErrorType onto an ErrorClass. The number is set from the enum, then None clears the
 * error and IPNotSet or PortNotSet set their message; any other type keeps the previous message.
 */
namespace DeviceManager.Classes
{
    public static class Processes
    {
        #region Error Processing

        public static void SetError(ErrorClass Err, ErrorType Tp)
        {
            Err.ErrorNumber = (int)Tp;
            switch (Tp)
            {
                case ErrorType.None:
                    Err.Clear();
                    break;
                case ErrorType.IPNotSet:
                    Err.ErrorMessage = "IP Not Set";
                    break;
                case ErrorType.PortNotSet:
                    Err.ErrorMessage = "Port Not Set";
                    break;
            }
        }

        #endregion
    }
}
