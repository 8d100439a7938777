// Dalratra.Classes.ConstantTables, read by FrmCardDesign.LoadCardControls: the suffixes of a details box's extra
// columns (a property's description, whether it has text). The names are not in the tree, so each holds its own name.
namespace Dalratra.Classes
{
    public static class ConstantTables
    {
        public static class SpecialFeildNames
        {
            public const string PropertyValueExtra = "PropertyValueExtra";
            public const string DescriptionHack = "DescriptionHack";
        }
    }
}
