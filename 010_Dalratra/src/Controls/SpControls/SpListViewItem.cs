/*
 * A list view item that can be pinned checked or unchecked. Setting ForceValue to anything but
 * NotSet sets Checked to match and makes the item read-only, shown in gray text. The constructor
 * hooks the list view's ItemChecked event, so whenever an item with the same text, compared
 * case-insensitively, changes, the pinned state is put back.
 */
using System;
using System.Windows.Forms;

namespace Dalratra.Controls.SpControls
{
    public class SpListViewItem : ListViewItem
    {
        SpBoolean _forceValue;
        bool _readOnly;
        ListView lv;
        // The item's text as a term (StyledCheckBoxes sets it with the text).
        public string Term;

        public SpBoolean ForceValue
        {
            get { return _forceValue; }
            set
            {
                _forceValue = value;
                // Setting NotSet again leaves Checked and ReadOnly as they were.
                if (_forceValue != SpBoolean.NotSet)
                {
                    this.Checked = (_forceValue == SpBoolean.True);
                    this.ReadOnly = true;
                }
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // Clearing read-only takes the fore color from the list view given to the
                // constructor.
                if (_readOnly) this.ForeColor = System.Drawing.SystemColors.GrayText;
                else this.ForeColor = lv.ForeColor; 
            }
        }


        public SpListViewItem(ListView _lv)
        {
            _forceValue = SpBoolean.NotSet;
            _readOnly = false;
            lv = null;
            lv = _lv;
            lv.ItemChecked += new ItemCheckedEventHandler(lv_ItemChecked);
        }

        void lv_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Nothing is enforced unless the item is both read-only and pinned.
            if (!_readOnly || _forceValue == SpBoolean.NotSet) return;
            if (e.Item.Text.ToUpper() == this.Text.ToUpper()) this.Checked = (_forceValue == SpBoolean.True);
        }
    }
}
