/*
 * Declares an int-backed enum of value kinds with explicit, non-contiguous codes: 0, 1, 7, 200 and
 * 201.
 */
using System;
using System.Windows.Forms;

namespace Dalratra.Forms.Tools.Messages
{
        public enum ValueType : int
        {
        String = 0,
        Number = 1,
        Date = 7,
        Location = 200,
        Combo = 201
        }
}
