/*
 * Declares a byte-backed style choice: Normal is 0 and ComboBox implicitly 1.
 */
namespace DataShareLibrary.Components
{
    public enum FindBoxStyle : byte
    {
        Normal = 0,
        ComboBox,
    }
}
