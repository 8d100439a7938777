/*
 * Declares an empty public ApplicationCommands class in the Dalratra namespace.
 */
namespace Dalratra
{
    public class ApplicationCommands
    {
    }
}
