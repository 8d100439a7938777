// The data-entry forms' shared operations. StaticForms is the FormsTools of the open database (made on first use, dropped with
// StaticForms = null when another database opens); the custom tab orders are the krCustomFormManagement rows that
// TaborderFormClass applies.
using System;
using System.Windows.Forms;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Classes
{
    public static class FormOperations
    {
        private static FormsTools staticForms;
        private static FormCustomTabCollection tabOrders = new FormCustomTabCollection();
        /// <summary>Whether the database holds any custom tab order; NotSet reads it again (DatabaseOperations sets it on open).</summary>
        public static SpBoolean _withCustomTabOrder = SpBoolean.NotSet;

        public static FormsTools StaticForms
        {
            get { return staticForms ?? (staticForms = new FormsTools()); }
            set { staticForms = value; }
        }

        private static bool WithCustomTabOrder
        {
            get
            {
                if (_withCustomTabOrder == SpBoolean.NotSet)
                    _withCustomTabOrder = Functions.GetNumber("select count(*) from krCustomFormManagement", DataAccessingType.None) > 0
                        ? SpBoolean.True : SpBoolean.False;
                return _withCustomTabOrder == SpBoolean.True;
            }
        }

        /// <summary>Forgets what was read from the database (DatabaseProperties.ClearProperties).</summary>
        public static void Clear()
        {
            staticForms = null;
            tabOrders = new FormCustomTabCollection();
            _withCustomTabOrder = SpBoolean.NotSet;
        }

        public static int GetFormTypeID(DataForm Frm) { return DatabaseValues.GetFormTypeID(Frm); }

        /// <summary>Applies the form's stored tab order and shortcuts, if the database holds custom tab orders.</summary>
        public static void LoadTabOrder(FormDataEntryDalratra Frm)
        {
            if (!WithCustomTabOrder) return;
            new TaborderFormClass(Frm, tabOrders[Frm]);
        }

        /// <summary>Reads the form's stored tab order again and applies it (the form's double click).</summary>
        public static void SetTabOrder(FormDataEntryDalratra Frm)
        {
            int i = tabOrders.IndexOf(Frm.Name.Replace(".dll", ""), GetFormTypeID(Frm));
            if (i >= 0) tabOrders.RemoveAt(i);
            _withCustomTabOrder = SpBoolean.NotSet;
            LoadTabOrder(Frm);
        }

        /// <summary>An e-mail box that loses focus with text that is no e-mail address says so and takes the focus back.</summary>
        public static void TxMail_LostFocus(object sender, EventArgs e)
        {
            var box = sender as Control;
            if (box == null) return;
            string text = (box.Text ?? "").Trim();
            if (text.Length == 0 || IsMailAddress(text)) return;
            Functions.MsgBox(ProgramLanguage.Term("InvalidEmail"));
            box.Focus();
        }

        private static bool IsMailAddress(string text)
        {
            try { return new System.Net.Mail.MailAddress(text).Address == text; }
            catch (FormatException) { return false; }
        }
    }
}
