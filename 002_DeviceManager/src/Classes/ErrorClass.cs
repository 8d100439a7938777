/*
 * Holds an error number and message set by the constructor; Clear resets them to 0 and an empty
 * string.
 */
namespace DeviceManager.Classes
{
    public class ErrorClass
    {
        public int ErrorNumber;
        public string ErrorMessage;

        public ErrorClass(int nmb,string msg)
        {
            ErrorNumber = nmb;
            ErrorMessage = msg;  
        }

        public void Clear()
        {
            ErrorNumber = 0;
            ErrorMessage = "";
        }
    }
}
