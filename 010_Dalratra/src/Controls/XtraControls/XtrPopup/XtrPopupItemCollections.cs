/*
 * Ordered list of XtrPopupItems with lookup by name. AddItem keeps an item whose Name is empty at
 * the end of the list by inserting new items before it instead of appending. The string indexer
 * returns the first item with a matching Name, or null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dalratra.Controls.XtraControls.XtrPopup
{
    public class XtrPopupItemCollections
    {
        public List<XtrPopupItem> Items;
        public XtrPopupItemCollections()
        {
            Items = new List<XtrPopupItem>();
        }

        public XtrPopupItem AddItem(string TName, string IText)
        {
            return AddItem(TName, IText, null);
        }
        public XtrPopupItem AddItem(string TName, string IText, Image Icn)
        {
            XtrPopupItem itm = new XtrPopupItem(IText);
            itm.Name = TName;
            itm.MyIcon = Icn;

            // Example: with [A, B, ''] a new C goes in at index 2, giving [A, B, C, '']; an empty
            // list or a named last item simply appends.
            if (Items.Count > 0)
            {
                if (Items[Items.Count - 1].Name == "")
                {
                    Items.Insert(Items.Count - 1, itm);
                    return itm;
                }
            }

            Items.Add(itm);
            return itm;
        }
        public XtrPopupItem this[string iKy]
        {
            get
            {
                return Index(iKy);
            }
        }

        private XtrPopupItem Index(string itm)
        { 
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Name == itm)return Items[i];
            }

            return null;
		}
    }
}
