// The equation tokens BuildEquation puts together (`Dalratra.Controls.ForProgram.Constant.X`).
// `UnderScore` joins a control's name to its column and function ("_"), `EquSign` starts an equation ("="); the function
// names and markers, whose values the code does not show, hold their own names.
namespace Dalratra.Controls.ForProgram
{
    public static class Constant
    {
        public const string UnderScore = "_";
        public const string EquSign = "=";
        public const string CurrentChar = "CurrentChar";
        public const string MyCurValue = "MyCurValue";
        public const string SUMGridEqu = "SUMGridEqu";
        public const string AvgGridEqu = "AvgGridEqu";
        public const string MaxGridEqu = "MaxGridEqu";
        public const string MinGridEqu = "MinGridEqu";
        public const string CountNumGridEqu = "CountNumGridEqu";
        public const string RowNumGridEqu = "RowNumGridEqu";
    }
}
