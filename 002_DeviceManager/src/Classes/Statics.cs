/*
 * Declares Statics, an empty class with only a parameterless constructor.
 */
namespace DeviceManager.Classes
{
    public class Statics
    {
        public Statics(){}
    }
}
