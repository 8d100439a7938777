/*
 * ListView overloads add items by key: one takes its caption from Translator.Term, one takes a
 * caption and check state, one adds a ready item.
 */
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public partial class ObdavoListView : ListView
    {
        public void Add(string Itm)
        {
            // Itm is the item key; each new item gets image index 0.
            Items.Add(Itm, Translator.Term(Itm), 0);
        }

        public void Add(string Itm, string Ctption, bool iChecked)
        {
            Items.Add(Itm, Ctption, 0).Checked = iChecked;
        }

        public void Add(ListViewItem Itm)
        {
            Items.Add(Itm);
        }
    }
}
