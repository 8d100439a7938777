// Shows or hides the controls a data box names (comma-separated) as the box gets or loses a value; the number, date and time boxes'
// SetWithRelatedControl/HideWithRelatedControl (CustomizeTools' "set/hide with related control" rows), as EnterCheckBoxData does it with Checked.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dalratra.Controls
{
    internal sealed class RelatedControlsVisibility
    {
        private readonly Control owner;
        private readonly string names;
        private readonly bool hide;
        private Control[] related;

        private RelatedControlsVisibility(Control owner, string names, bool hide)
        {
            this.owner = owner;
            this.names = names;
            this.hide = hide;
        }

        /// <summary>Links the named controls: shown while the box has a value (hide false) or hidden while it has one (hide true).</summary>
        public static void Link(Control owner, string names, bool hide)
        {
            if (names == null || names.Length < 1)
                return;
            RelatedControlsVisibility link = new RelatedControlsVisibility(owner, names, hide);
            owner.TextChanged += link.OnValueChanged;
        }

        private Control[] Related
        {
            get
            {
                // Resolved on first use, when the controls are on the form; names not found are dropped.
                if (related == null)
                {
                    Form form = owner.FindForm();
                    if (form == null)
                        return new Control[0];
                    List<Control> found = new List<Control>();
                    foreach (string s in names.Split(','))
                    {
                        Control[] cs = form.Controls.Find(s.Trim(), true);
                        if (cs.Length > 0)
                            found.Add(cs[0]);
                    }
                    related = found.ToArray();
                }
                return related;
            }
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            bool hasValue = owner.Text.Trim().Length > 0;
            foreach (Control c in Related)
                c.Visible = hide ? !hasValue : hasValue;
        }
    }
}
