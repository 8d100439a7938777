/*
 * Wraps the Camera_NET camera control under its own type and adds no behavior.
 */
namespace Dalratra.Controls.SpControls
{
    public class CamraCapture : Camera_NET.CameraControl
    {
        public CamraCapture()
            : base()
        { }
    }
}
