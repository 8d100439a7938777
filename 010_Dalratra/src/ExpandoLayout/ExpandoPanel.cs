/*
 * A collapsible section holding a fill-docked flow panel of colour picker buttons. AddItem fills
 * that panel. RefreshItems, AppendItemTexts, GetItemsText and ApplyItemColors then walk its
 * buttons, skipping any with an empty description. They build comma-joined id and ARGB lists, or
 * IIF expression text, or load each button's colour from a reader column named by its description.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.Explorer;
using App.ColorPicking;

namespace ExpandoLayout
{
    class ExpandoPanel : ObdavoExpando
    {
        TrFlowLayoutPanel panel;
        public ExpandoPanel()
        {
            panel = new TrFlowLayoutPanel();
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(panel);
        }
        public void RefreshItems(ObdavoUnderControl ec)
        {
            PrepareMe(ec);
            // The cast expects every child of the panel to be a ColorPickerButton.
            for (int i = 0; i < panel.Controls.Count; i++)
                ((ColorPickerButton)panel.Controls[i]).RefreshAppearance();

        }
        public void  AddItem(string c , string r)
        {
            ColorPickerButton n = new ColorPickerButton();
            n.Text = c; n.SetDescription(c); n.SetCaption(r);
            // The width is taken from the section's width once, when the item is added.
            n.Size = new Size(this.Width - 15 , 30);
            panel.Controls.Add(n);
        }
        public void AppendItemTexts(ref string reportIds , ref string typeIds)
        {
            
            foreach (ColorPickerButton f in panel.Controls)
            {
                if (f.GetDescription().Length > 0)
                {
                    // A separator is added only to a non-empty string not already ending in a
                    // comma, so both "a" and "a," become "a,X".
                    if (reportIds.Length > 0 && !reportIds.EndsWith(",")) reportIds=reportIds+ "," ;
                    if (typeIds.Length > 0 && !typeIds.EndsWith(",")) typeIds = typeIds + ",";
                    reportIds=reportIds + f.GetDescription();
                    typeIds = typeIds + f.Color.ToArgb();
                }
            }
        }
        public string GetItemsText()
        {
            string value="";
            foreach (ColorPickerButton f in panel.Controls)
            {
                if (f.GetDescription().Length > 0)
                {
                    if (value.Length > 0) value = value + "," ;
                    // For example, description 5 with opaque red gives IIF(ISEYES=5,-65536.
                    value= value + "IIF(ISEYES="+f.GetDescription() + "," +   f.Color.ToArgb();
                }
            }
            return value;

        }
        public void ApplyItemColors(Dalratra.Classes.TBReader reader)
        {
            foreach (ColorPickerButton f in panel.Controls)
            {
                if (f.GetDescription().Length > 0)
                {
                    // The number is cast to int and read as a packed ARGB value, the same form
                    // that ToArgb produces above.
                    f.Color = Color.FromArgb((int)Dalratra.Classes.Functions.CNumber(reader[f.GetDescription()]));
                }
            }
        }
    }
}
