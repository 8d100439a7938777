// Members of SpDropDown (Controls/GenaralControls) that the forms use and no piece declares: SelectedItem, the item chosen in
// its popup (DataEntryMethods stores its place with the form's settings and sets it back on load; FinalReport re-applies it).
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.GenaralControls
{
    public partial class SpDropDown
    {
        private object _selectedItem;

        /// <summary>The item set last; while none is set, the popup's item shown bold (FinalReport marks the clicked one with
        /// Voids.SetBold).</summary>
        public object SelectedItem
        {
            get
            {
                if (_selectedItem != null) return _selectedItem;
                foreach (Control item in MainPopup.Items)
                    if (item.Font.Bold) return item;
                return null;
            }
            set { _selectedItem = value; }
        }
    }
}
