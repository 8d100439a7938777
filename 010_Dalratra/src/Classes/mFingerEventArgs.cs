/*
 * Event data for a finger reading: finger ID, matched card guide and time, with ID 0 and guide
 * empty by default.
 */
using System;

namespace Dalratra.Classes
{
    public class mFingerEventArgs
    {
        public int FingerId;
        public string CardGuide;
        public DateTime InTime;
        public mFingerEventArgs()
        {
            #region Sub-calls
            
            FingerId = 0;
            CardGuide = "";
            #endregion
        }
    }
}
