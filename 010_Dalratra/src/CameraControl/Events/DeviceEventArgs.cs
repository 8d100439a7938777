/*
 * Carries event data for the camera controller's handlers; each raiser fills only the fields it
 * needs, so the rest keep their default null or zero values.
 */
using System.Windows.Forms;
using System;

namespace CameraControl.Events
{
    class DeviceEventArgs : EventArgs
    {
        public int CardIndex;
        public object Value;
        public object Data;
        public object Source;
        public string Message;
        public CaptureModes.CaptureMode Mode;
        public object Param5;
        public object Payload;
        public TriggerSources.TriggerSource Trigger;
        public int Number;
    }
}
