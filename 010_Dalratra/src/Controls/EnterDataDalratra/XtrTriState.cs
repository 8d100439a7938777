// A three-way setting of the data controls (Default, True, False); FindControlInForm sets XtrDataCombo.IsEditEnabled to False.
namespace Dalratra.Controls.EnterDataDalratra
{
    public enum XtrTriState
    {
        Default,
        True,
        False
    }
}
