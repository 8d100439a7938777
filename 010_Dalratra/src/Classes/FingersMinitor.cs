/*
 * Turns a fingerprint reading into a FingerIn event. _Right_Fg looks the card ID up against each
 * device's source string and raises the event with the first guide found. SetFingerIn raises it
 * with only a finger ID, leaving CardGuide empty and InTime at its default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Suprema;
using zkemkeeper;
using AxZKFPEngXControl;

namespace Dalratra.Classes
{
    public class FingersMinitor
    {
        public event mFingerEventHandler FingerIn;
        public List<IntAndString> Devices = null;

        private void _Right_Fg(string CardID, int FgID, int W,
            int A, int Y, int M, int D, int H,
            int Mi, int S, int R)
        {
            #region local variables

            // Sources already queried, kept uppercased, so a source listed twice in any letter
            // case is queried once; Devices must be set, since a null list makes the foreach
            // throw.
            List<string> List = new List<string>();
            string _sGuide = "";

            #endregion

            #region Find the source to looking for

            // Devices with an empty StringValue are skipped. The loop breaks once a lookup
            // returns a non-empty guide.
            foreach (IntAndString obj in Devices)
            {
                if (obj.StringValue.Length > 0)
                {
                    if (List.IndexOf(obj.StringValue.ToUpper()) < 0)
                    {
                        _sGuide = Functions.GetString(obj.StringValue + ":ZKFPEngX1:" + CardID + ":##:", DataAccessingType.Scalar);
                    
                        List.Add(obj.StringValue.ToUpper());
                    
                        if (_sGuide.Length > 0)
                            break;
                    }
                }
            }

            #endregion

            // When no source returns a guide no event is raised; of the time arguments only year
            // through second are used.
            if (_sGuide.Length > 0)
            {
                mFingerEventArgs e = new mFingerEventArgs();

                e.FingerId = Functions.CInt(CardID);
                e.InTime = new DateTime(Y, M, D, H, Mi, S);
                e.CardGuide = _sGuide;

                if (FingerIn != null)
                    FingerIn(e);
            }
        }

        private void SetFingerMonitor()
        {
        }

        private void FgPassOK(mFingerEventArgs e)
        {
        }

        public void SetFingerIn(int FgID)
        {
            mFingerEventArgs e = new mFingerEventArgs();

            e.FingerId = FgID;
            if (FingerIn != null)
                FingerIn(e);
        }
    }
}
