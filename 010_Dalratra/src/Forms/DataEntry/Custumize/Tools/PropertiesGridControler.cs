/*
 * Links a property grid to a form designer's selection. The constructors hook the grid's edit,
 * ellipsis and (in one case) key events, plus the selection events of a ControlDesignTools or
 * ResizeBoxTools. Selection events call LoadProperties to refill the grid, and edits go back
 * through HandleAfterCommitEdit and SetValue. RefreshValue writes a string back to one property of
 * a design control, chosen by the control's type and the row key. The three Set methods raise the
 * public events.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Customize;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public partial class PropertiesGridControler : MultiChoicesPrepare
    {
        public bool ForceAddCaption;
        ControlType selectedControlType = ControlType.TextBox;
        public event EventHandler PropertiesLoaded;
        public event EventHandler PropertiesWillBeLoad;
        public event ControlStringObjectEventHandler PropertyChanged;
        /// <summary>
        /// Grid and CnD are assigned before any handler is attached, because the handlers read both
        /// fields.
        /// </summary>
        public PropertiesGridControler(Dalratra.Controls.DalratraControls.XtrGrid.PropetiesGrid Grd, ControlDesignTools Dns)
        {
            ForceAddCaption = false;
            Grid = Grd;
            CnD = Dns;
            Grid.AfterCommitEdit += new iGAfterCommitEditEventHandler(HandleAfterCommitEdit);
            Grid.KeyDown += new KeyEventHandler(_Grd_KeyDown);

            Grid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(_Grd_EllipsisButtonClick);
            Grid.BeforeCommitEdit += new iGBeforeCommitEditEventHandler(_Grd_BeforeCommitEdit);

            CnD.SelectionChanged += new EventHandler(_CndControler_SelectionChanged);
            CnD.ControlsAdded += new EventHandler(_CndControler_ControlsAdded);
            CnD.ControlsDeleted += new EventHandler(_CndControler_ControlsDeleted);

           // The class subscribes empty handlers to its own events, so with this constructor the
           // Set methods always find at least one handler.
           PropertiesLoaded += new EventHandler(PropertiesGridControler_PropertiesLoaded);
            PropertiesWillBeLoad  += new EventHandler(PropertiesGridControler_PropertiesWillBeLoad);
            PropertyChanged += new ControlStringObjectEventHandler(PropertiesGridControler_PropertyChanged);
        }

        /// <summary>
        /// Delete clears the current row's value. On the row keyed "Script", F8 stores "$NOW" as
        /// the default value of the first selected control, which is cast to DesignTextBox.
        /// </summary>
        private void _Grd_KeyDown(object c, KeyEventArgs e)
        {
            // With no current cell there is no row index or row key to work with.
            if (this.Grid.CurCell == null)
                return;


          
            Keys k = (e.KeyCode);
            switch (k)
            {
                case Keys.Delete:
                    this.Grid[this.Grid.CurCell.RowIndex] = null;
                    // Returning here means Delete never reaches the "Script" check below.
                    return;
            }

            string Value = Functions.CString((object)Grid.CurCell.RowKey).CString();

            if (Value != null)
                if (Value.Equals("Script"))
                {
                    k = (e.KeyCode);
                    switch (k)
                    {
                        case Keys.F8:
                            // The chained assignment puts the same "$NOW" into the control's
                            // DefaultValue and into the grid cell, so the grid and the control
                            // agree.
                            Grid[Grid.CurCell.RowIndex]
                            = ((DesignTextBox)CnD.SelectedControls[0]).DefaultValue = "$NOW";
                            break;
                    }

                }
        }
        void PropertiesGridControler_PropertiesLoaded(object sender, EventArgs e)
        {

        }

        void PropertiesGridControler_PropertyChanged(Control c, string e, object f)
        {

        }



        void PropertiesGridControler_PropertiesWillBeLoad(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The null check covers constructors that never subscribe to these events.
        /// </summary>
        public void SetPropertyChanged(Control Cr, string Prp, object Vlu)
        {
            if (PropertyChanged != null) PropertyChanged(Cr, Prp, Vlu);
        }
        public void SetPropertiesLoaded(object sndr)
        {
            if (PropertiesLoaded != null) PropertiesLoaded(sndr, null);
        }
        public void SetPropertiesWillBeLoad(object sndr)
        {
            if (PropertiesWillBeLoad != null) PropertiesWillBeLoad(sndr, null);
        }
        /// <summary>
        /// Grid-only variant: no selection source is assigned and no KeyDown handler is attached.
        /// The CnD null check in _Grd_BeforeCommitEdit makes the selection clearing optional.
        /// </summary>
        public PropertiesGridControler(Dalratra.Controls.DalratraControls.XtrGrid.PropetiesGrid Grd)
        {
            ForceAddCaption = false;
            Grid = Grd;
            Grid.AfterCommitEdit += new iGAfterCommitEditEventHandler(HandleAfterCommitEdit);

            Grid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(_Grd_EllipsisButtonClick);
            Grid.BeforeCommitEdit += new iGBeforeCommitEditEventHandler(_Grd_BeforeCommitEdit);
        }
        /// <summary>
        /// ResizeBoxTools variant: its AfterSelect reloads the grid. Without the KeyDown hook, the
        /// Delete and F8 shortcuts work only with the ControlDesignTools constructor.
        /// </summary>
        public PropertiesGridControler(Dalratra.Controls.DalratraControls.XtrGrid.PropetiesGrid Grd, ResizeBoxTools Dns)
        {
            ForceAddCaption = false;
            Grid = Grd;
            CndV2 = Dns;
            Grid.AfterCommitEdit += new iGAfterCommitEditEventHandler(HandleAfterCommitEdit);
            Grid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(_Grd_EllipsisButtonClick);
            Grid.BeforeCommitEdit += new iGBeforeCommitEditEventHandler(_Grd_BeforeCommitEdit);
            Dns.AfterSelect += new Dalratra.Controls.Customize.ControlEventHandler(_CndControlerV2_AfterSelect);
        }

        void _CndControlerV2_AfterSelect(List<Control> e)
        {
            LoadProperties();
        }
        void _CndControler_ControlsDeleted(object sender, EventArgs e)
        {

        }

        void _CndControler_ControlsAdded(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The ellipsis button passes true as SetValue's second argument for the clicked row.
        /// </summary>
        void _Grd_EllipsisButtonClick(object c, iGEllipsisButtonClickEventArgs e)
        {
            SetValue(e.RowIndex, true);
        }
        void _Grd_BeforeCommitEdit(object c, iGBeforeCommitEditEventArgs e)
        {
            if (CnD != null)
                CnD.CleanSellection();
        }
        /// <summary>
        /// Clears whichever selection source is set; both can be handled in one call.
        /// </summary>
        private void SelectionCleaner()
        {
            if (CnD != null)
                CnD.CleanSellection();
            if (CndV2 != null)
                CndV2.ClearSelections();
        }
        void _CndControler_SelectionChanged(object c, EventArgs e)
        {
            LoadProperties();
        }
        /// <summary>
        /// The rows are cleared first, so an empty selection leaves a blank grid instead of the
        /// previous control's properties.
        /// </summary>
        public void ReLoad()
        {
            Grid.Rows.Clear();
            if (GetSelectedControls().Count > 0)
                LoadProperties();
        }

        // The separator of a property row's key (RefreshValue reads the part before it); its value is not shown, so it holds its own name.
        const string DT_SEP = "DT_SEP";

        /// <summary>
        /// e is the new text, c the target control and d the row key. Keys a control type does not
        /// list are ignored, except on a DesignTextBox, whose unmatched keys set ValueEquation. A
        /// DesignImageBox always sets MyFunction, whatever the key.
        /// </summary>
        void RefreshValue(string e, Control c, string d)
        {
            // The key is cut at the first character of DT_SEP. For example,
            // "ValueEquation_DT_SEP2" splits at 'D' into "ValueEquation_" and the rest.
            d = Interact.CString(Interact.CString(d).Split(DT_SEP[0])[0]);
            if (c is DesignFindBox)
                switch (d)
                {
                    case "BCaption_":
                        ((DesignFindBox)c).DblCaption = e;
                        break;

                    case "ValueEquation_":
                        ((DesignFindBox)c).ValueEquation = e;
                        break;
                }
            else if (c is DesignTextBox)
                switch (d)
                {
                    case "DialogScript_":
                        ((DesignTextBox)c).DialogScript = e;
                        break;
                    case "AutoComplateStatement_":
                        ((DesignTextBox)c).AutoComplateStatement = e;
                        break;
                    // Any other key on a text box, including an empty one, sets the value
                    // equation.
                    default:
                        ((DesignTextBox)c).ValueEquation = e;
                        break;
                }
            else if (c is DesignImageBox)
                ((DesignImageBox)c).MyFunction = e;
            else if (c is DesignCheckBox)
                switch (d)
                {
                    case "ValueEquation_":
                        ((DesignCheckBox)c).ValueEquation = e;
                        break;
                }
        }
        /// <summary>
        /// The chosen image goes to every selected control. The row gets Img even when it is null,
        /// so a cancelled browse clears the cell.
        /// </summary>
        private void BrwImg(int row)
        {
            Image Img = Functions.BrowseImage();
            if (Img != null)
                foreach (Control C in GetSelectedControls())
                    DesignImageBox.RefreshImage(C, Img);
            Grid[row] = Img;
        }
     
    }
}
