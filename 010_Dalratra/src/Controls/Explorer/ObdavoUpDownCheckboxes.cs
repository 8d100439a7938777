/*
 * A collapsible panel that hosts a checkable list (the inner list of MyView), filled either by
 * AddChoice with translated captions or by CopyItems from another ListView. Value turns the
 * checked items into a comma-separated string of item names and, when set, reorders and checks
 * items to match such a string. LocalPrepare must run before the panel is expanded: it stores the
 * container whose panels are collapsed on expand, sets the translated caption and hooks
 * StateChanged.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.Report;
using XPExplorerBar;

namespace Dalratra.Controls.Explorer
{
    public class ObdavoUpDownCheckboxes : ObdavoExpando
    {
        public UpDownCheckboxes MyView;
        /// <summary>
        /// Set only by LocalPrepare; the expand handler reads it, so it stays null until then.
        /// </summary>
        private ObdavoUnderControl MainControl;
        public ObdavoUpDownCheckboxes()
        {
            MyView = new UpDownCheckboxes();
            Controls.Add(MyView);
            MyView.Dock = DockStyle.Fill;
            Height = 200;
            SizeChanged += new EventHandler(ObdavoUpDownCheckboxes_SizeChanged);
        }

        /// <summary>
        /// The item's Name is the key that Value reads and writes; only its Text is translated.
        /// </summary>
        public ListViewItem AddChoice(string IName , string ITerm , bool Checek)
        {
            ListViewItem New = new ListViewItem();
            New.Name = IName;
            New.Text = Translator.Term(ITerm);
            New.Checked = Checek;
            MyView.MyView.Items.Add(New);
            return New;
        }

        public string Value
        {
            get
            {
                // Names are taken in list order, so items a (checked), b and c (checked) give "a,
                // c".
                string Bk = "";
                foreach (ListViewItem It in MyView.MyView.Items)
                {
                    if (It.Checked)
                    {
                        if (Bk.Length > 0) Bk += ", ";
                        Bk += It.Name;
                    }
                }
                return Bk;
            }
            set
            {
                string[] Itms = value.Split(',');
                for (int I = 0; I < MyView.MyView.Items.Count; I++)
                {
                    if (I < Itms.Length)
                    {
                        string Key = Itms[I].Trim();
                        if (Key.Length > 0)
                        {
                            if (I != MyView.MyView.Items[Key].Index)
                                MyView.ReplaceItems(I, MyView.MyView.Items[Key].Index);
                            MyView.MyView.Items[I].Checked = true;
                        } 
                        else
                            MyView.MyView.Items[I].Checked = false;
                    }
                    else
                    {
                        MyView.MyView.Items[I].Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only Name and Text are copied, so every copied item starts unchecked.
        /// </summary>
        public void CopyItems(ListView Tv)
        {
            MyView.MyView.Items.Clear();
            for (int I = 0; I < Tv.Items.Count; I++)
            {
                ListViewItem New = new ListViewItem();
                New.Name = Tv.Items[I].Name;
                New.Text = Tv.Items[I].Text;
                MyView.MyView.Items.Add(New);
            }
        }

        void ObdavoUpDownCheckboxes_SizeChanged(object sender, EventArgs e)
        {
            MyView.Width = Width;
        }

        /// <summary>
        /// Resolve auto associates
        /// </summary>
        public void LocalPrepare(ObdavoUnderControl MainCr)
        {
            MainControl = MainCr;
            Text = Translator.Term(Word);
            MyView.PrepareMe();
            StateChanged += new ExpandoEventHandler(ObdavoUpDownCheckboxes_Expanded);
        }

        void ObdavoUpDownCheckboxes_Expanded(object sender, ExpandoEventArgs e)
        {
            if (!e.Collapsed)
            {
                // This works like an accordion: expanding this panel collapses every sibling with
                // a different Name. Every control in MainControl must be an ObdavoExpando, or the
                // cast throws.
                foreach (ObdavoExpando Ap in MainControl.Controls)
                {
                    if (Ap.Name != Name)
                        Ap.Collapse();
                }
            }
        }
    }
}
