/*
 * Groups ControlDefaultValue instances so that a run in one control-mode member sets the pause
 * flags of all members. Starting a run clears PauseCalculating on every member, and ending one
 * sets it on every member that is not currently calculating.
 */
using System;
using System.Collections.Generic;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls;

namespace Dalratra.Controls
{
    public class ControlDefaultValueCollection : List<ControlDefaultValue>
    {
        public ControlDefaultValue AddLocMethod(XtrEnterDataGrid Tv, String MainCr)
        {
            ControlDefaultValue NewOne = new ControlDefaultValue(Tv, MainCr);
            return NewOne;
        }
        /// <summary>
        /// Only this overload wires the pause handlers. Neither overload adds the new instance to
        /// this list, and the handlers act only on list members.
        /// </summary>
        public ControlDefaultValue AddLocMethod(System.Windows.Forms.Control MCr)
        {
            ControlDefaultValue NewOne = new ControlDefaultValue(MCr);
            NewOne.CalculateStarted += new EventHandler(OnItemCalculateStarted);
            NewOne.CalculateEnd += new EventHandler(OnItemCalculateEnd);
            return NewOne;
        }

        private void OnItemCalculateEnd(object c, EventArgs e)
        {
            foreach (ControlDefaultValue d in this)
            {
                if (!d.InCalculate)
                    d.PauseCalculating = true;
            }
        }

        private void OnItemCalculateStarted(object c, EventArgs e)
        {
            foreach (ControlDefaultValue d in this)
                d.PauseCalculating = false;
        }
    }
}
