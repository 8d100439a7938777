// TowStringsValueCollection members its callers use and the class lacks: a number under a slot number (GymEmployeesCards
// sets KeysToSave[4] to Keys.Control).
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public partial class TowStringsValueCollection
    {
        private readonly Dictionary<int, int> NumberedSlots = new Dictionary<int, int>();

        /// <summary>
        /// A number kept under a slot number, 0 for a slot never set. Nothing shows what the slots mean or reads them, so
        /// they are kept apart from the key pairs (Items) that saves and conditions take.
        /// </summary>
        public int this[int Slot]
        {
            get
            {
                int Value;
                return NumberedSlots.TryGetValue(Slot, out Value) ? Value : 0;
            }
            set { NumberedSlots[Slot] = value; }
        }
    }
}
