// ProgramTextColor: the texts that ServiceBill.ConstructorAndCommands gives its two item-transfer menu entries (AddMenuItem's text); the code does not show them, so each holds its own name.
namespace Dalratra.Classes
{
    public static class ProgramTextColor
    {
        public const string Blue = "Blue";
    }
}
