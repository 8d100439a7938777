// ObdavoButton.SubImage: the second picture DatabaseOperations.CommandControls gives its message buttons beside Image (the background
// picture of the row it reads); nothing in the tree draws it, so it is kept with the button.
namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoButton
    {
        public System.Drawing.Image SubImage { get; set; }
    }
}
