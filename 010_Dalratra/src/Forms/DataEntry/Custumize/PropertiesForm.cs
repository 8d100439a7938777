/*
 * Lists every supported control inside a container, at any depth, in a combo box, and shows a
 * property grid with a caption for the current option below it. LoadConreols walks the control
 * tree recursively to build labelled entries, then adds them to the combo in Order() sequence.
 * Picking an entry raises SelectedControlChanged with the chosen item's Value. Closing only hides
 * the form, so RedrawForm can show it again.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.Forms;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public partial class PropertiesForm : XtrForm
    {
        #region 字段

        /// <summary>
        /// True while LoadConreols walks the tree; cbPropertiesGroup_SelectedIndexChanged raises
        /// nothing while it is set.
        /// </summary>
        private bool _loading;

        #endregion
        public PropertiesForm()
        {
            InitializeComponent();
            _loading = false;
            // Subscribing an empty handler keeps the event's delegate non-null, so the direct
            // invoke in cbPropertiesGroup_SelectedIndexChanged cannot hit a null reference.
            this.SelectedControlChanged += new EventHandler(PropertiesForm_SelectedControlChanged);
        }

        private void Propeti_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps this instance and its grid alive for a later
            // Show.
            e.Cancel = true;
            Hide();
        }

        private void PropertiesForm_SelectedControlChanged(object c, EventArgs e)
        {
        }

        public event EventHandler SelectedControlChanged;

        public bool InEdit
        {
            get { return propertiesGrid.InEdit(); }
        }

        /// <summary>
        /// Shows the window again with the selected control's properties; a window that was closed throws here (the
        /// designer then builds a fresh one).
        /// </summary>
        public void RedrawForm()
        {
            Show();
            Reload();
        }

        public void Reload()
        {
            propertiesGrid.Reload();
        }

        public void LoadConreols(Control MCr)
        {
            StringsAndControlCollection items = LoadConreols(MCr, false);
            foreach (StringAndControl item in items.Order())
            {
                cbPropertiesGroup.AddItem(item.Control, item.Value, null);
            }
        }

        /// <summary>
        /// Depth-first: a control's own entry is added before the entries of its children.
        /// </summary>
        public StringsAndControlCollection LoadConreols(Control MCr, bool SortAll)
        {
            _loading = true;
            StringsAndControlCollection re = new StringsAndControlCollection();
            foreach (Control item in MCr.Controls)
            {

                ControlType crtype = CustomizeTools.GetCrType(item);
                // Negative types are skipped, but the recursion below still visits their children.
                if ((int)crtype > -1)
                {
                    string insertto = item.GetSaveInField();
                    // For example, tag "txtName" of type TextBox gives "txtName TextBox"; with
                    // save field "Price" it gives "Price TextBox=>txtName".
                    if (insertto.NoText()) re.AddItems(item.TagString() + " " + ((ControlType)crtype).ToString(), item);
                    else re.AddItems(insertto + " " + ((ControlType)crtype).ToString() + "=>" + item.TagString() + "", item);

                }

                StringsAndControlCollection res2 = LoadConreols(item, false);
                foreach (StringAndControl xx in res2.Items)
                    re.AddItems(xx.Value, (Control)xx.Control);

            }
            _loading = false;
            return re;
        }

        private void propertiesGrid_SelectedControlChange(object sender, EventArgs e)
        {
            // With no selected row, the caption keeps its previous text.
            if (propertiesGrid.Selectedcontrol == null) return;
            // The caption is built from the selected row's key and the text in its first column.
            lblCurrentOption.Text = CustomizeTools.OptionCaption(propertiesGrid.Selectedcontrol.Key, Functions.CString(propertiesGrid.Cells[propertiesGrid.Selectedcontrol.Index, 0].Value));
        }

        private void cbPropertiesGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected.
            if (_loading == false && cbPropertiesGroup.SelectedIndex > -1)
                SelectedControlChanged(((XtrComboboxItem)cbPropertiesGroup.SelectedItem).Value, e);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
