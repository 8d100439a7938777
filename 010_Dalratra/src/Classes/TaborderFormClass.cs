/*
 * Applies per-form tab order, tab stops and keyboard shortcuts to WinForms controls, and drops
 * newly captured image files into image controls or grid cells. FormCustomTabCollection caches one
 * FormCustomTab per form name and type ID, filling it from krCustomFormManagement rows the first
 * time it is requested. TaborderFormClass takes such an entry, finds each named control on the
 * form, sets its tab settings, selects the lowest-ordered tab stop and registers shortcut entries
 * for the form's key-down event. NewImageCapture watches a folder: the Created handler records the
 * newest path and a two-second timer consumes it. ListOfItems and ControlBlockRule are plain data
 * holders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using System.Linq;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Classes
{
    public class TaborderFormClass
    {
        FormDataEntryDalratra Frm;
        FormCustomTab _form;
        Control _fcontrol = null;
        int _fOrder = -1;
        /// <summary>
        /// Created lazily by AddShortCut, so it stays null when no configured control has a
        /// shortcut.
        /// </summary>
        public List<ControlCustomTab> ShorcutKeys;
        public void AddShortCut(ControlCustomTab Cr)
        {
            if (ShorcutKeys == null)
            {
                ShorcutKeys = new List<ControlCustomTab>();
                // The key-down handler is attached only once, when the list is first created, so
                // later additions reuse the same subscription.
                Frm.FormKeydown += new KeyEventHandler(Frm_KeyDown);
            }
            ShorcutKeys.Add(Cr);
        }
        void Frm_KeyDown(object c, KeyEventArgs e)
        {
            // Bare arrow keys return early and are never matched against shortcuts, so they keep
            // their normal navigation role.
            if (!e.Control && !e.Alt && !e.Shift)
                switch (e.KeyCode)
                {
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        return;
                }
            // Builds the same encoding as a Keys value with a modifier flag: Shift adds 65536,
            // Control 131072, Alt 262144. For example, Ctrl+S gives 83 + 131072 = 131155. Because
            // of the else-if chain only one modifier is added, so Ctrl+Shift+S yields the same
            // value as Shift+S. Pressing a modifier key alone adds nothing.
            int Shortcut = (int)e.KeyCode;
            if (e.Shift && e.KeyCode != Keys.ShiftKey)
                Shortcut += 65536;
            else if (e.Control && e.KeyCode != Keys.ControlKey)
                Shortcut += 131072;
            else if (e.Alt && e.KeyCode != Keys.Menu)
                Shortcut += 262144;
            // Every matching entry is selected in list order, so when several share a shortcut the
            // last match ends up with focus.
            foreach (var z in ShorcutKeys)
            {
                if (z.Shortcut == Shortcut)
                {
                    z.Control.Select();
                    // A toggle button is also switched on rather than just focused.
                    if (z.Control is XtrToggleButton)
                        ((XtrToggleButton)(z.Control)).IsPressed = true;
                }

            }
        }
        public TaborderFormClass(FormDataEntryDalratra _frm, FormCustomTab _Tc)
        {
            // With no configured controls the constructor exits before Frm is set, so no tab or
            // shortcut handling is applied to the form.
            if (_Tc.Controls == null || _Tc.Controls.Count == 0)
                return;
            Frm = _frm;
            _form = _Tc;
            // Only the form's direct children are reset to no tab stop and hooked for the mouse
            // wheel. Tab stops are then enabled only where the configuration asks for them.
            foreach (Control C in Frm.Controls)
            {
                C.TabStop = false;
                C.MouseWheel += new MouseEventHandler(C_MouseWheel);
            }
            for (int i = 0; i < _form.Controls.Count; i++)
            {
                ControlCustomTab c = _form.Controls[i];
                // Configured names with no matching control are skipped silently.
                Control FC = Functions.FindControl(c.ControlName, _frm);
                if (FC != null)
                {
                    FC.TabStop = c.TabStop;
                    FC.TabIndex = c.TabOrder;
                    // For non-panel controls, every container up to the form gets TabStop enabled.
                    // Otherwise a parent reset above would have no tab stop, and tabbing could not
                    // reach the child.
                    if (!(FC is Panel))
                    {
                        Control _tmp = FC.Parent;
                        while (_tmp != null && !(_tmp is Form))
                        {
                            _tmp.TabStop = true;
                            _tmp = _tmp.Parent;
                        }
                    }
                    // _fOrder starts at -1 as "none yet". The lowest TabOrder among tab-stop
                    // entries wins, and ties keep the earlier entry; orders 5, 2, 2 pick the first
                    // 2.
                    if (c.TabStop)
                        if (c.TabOrder < _fOrder || _fOrder == -1)
                        {
                            _fOrder = c.TabOrder;
                            _fcontrol = FC;
                        }
                    // The resolved control is stored on the struct copy before it is added,
                    // because the shortcut handler needs it to select the control.
                    if (c.Shortcut > 0)
                    {
                        c.Control = FC;
                        AddShortCut(c);
                    }
                }
            }
            if (_fcontrol != null)
            {
                _fcontrol.Select();
                // Records the chosen control on the form as its starting control, alongside
                // selecting it now.
                _frm.StartOnControl = _fcontrol;
            }
        }
        void C_MouseWheel(object c, EventArgs e)
        {

            // A wheel event on any hooked control other than a panel moves focus to the form, so
            // the control under the wheel loses focus.
            if (!(c is Panel))
                Frm.Focus();
        }
    }
    public class FormCustomTabCollection : List<FormCustomTab>
    {
        public int IndexOf(string FrmName, int TpID)
        {
            // An empty name returns -1 at once. A ".dll" suffix is removed, so "Sales.dll" and
            // "Sales" find the same entry.
            if (FrmName.Length == 0)
                return -1;
            FrmName = FrmName.Replace(".dll", "");
            for (int i = 0; i < Count; i++)
            {
                if (this[i].TypeID == TpID && this[i].FormName == FrmName)
                {
                    return i;
                }
            }
            return -1;
        }
        public FormCustomTab this[Forms.InheritsDalratra.FormDataEntryDalratra Frm]
        {
            get
            {
                // The type ID comes from FormOperations.GetFormTypeID and the name from the form's
                // Name property.
                int ID = FormOperations.GetFormTypeID(Frm);
                return GetForm(Frm.Name, ID);                
            }

        }
        public FormCustomTab this[string FrmName, int TpID]
        {
            get
            {
                return GetForm(FrmName, TpID);
            }
        }
        public FormCustomTab GetForm(string FrmName, int TpID)
        {
            // On a miss, the entry is built from the database, appended, and returned from the end
            // of the list, so later calls for the same name and type hit the cache. A form with no
            // rows is still cached, with Controls left null.
            var idx = IndexOf(FrmName, TpID);
            if (idx < 0)
            {
                FormCustomTab NewFrm = new FormCustomTab(FrmName.Replace(".dll", ""), TpID);
                // Single quotes in the name are doubled before it is put into the query, and rows
                // come back ordered by ChildrenId, which sets the order of Controls.
                using (TBReader r = Functions.GetTBReader("select frmCaption, frmTypeID, krCaption, krOwnerId, krBlockRelated, isnull(schControlsBlockRule,0) as schControlsBlockRule, PrefixKeys from krCustomFormManagement where frmName = '" + FrmName.Replace("'", "''") + "' and frmTypeId = " + TpID + " order by ChildrenId"))
                    while (r.Read())
                    {
                        // Column mapping: krCaption is the control name, krOwnerId the tab order,
                        // schControlsBlockRule (0 when null) the tab stop, and krBlockRelated the
                        // shortcut code.
                        var crt = NewFrm.AddControl(r.GetString("krCaption"), r.GetInt("krOwnerId"), r.GetBoolean("schControlsBlockRule"), r.GetInt("krBlockRelated"));
                        if (!NewFrm.WithShortcuts && crt.Shortcut > 0)
                            NewFrm.WithShortcuts = true;
                    }
                Add(NewFrm);
                idx = Count - 1;
            }
            return this[idx];
        }
    }
    /// <summary>
    /// A value type, but copies still share the same Controls list object, because List is a
    /// reference type.
    /// </summary>
    public struct FormCustomTab
    {
        public string FormName;
        public int TypeID;
        public List<ControlCustomTab> Controls;
        public bool WithShortcuts;
        public FormCustomTab(string _frm, int _tp)
        {
            FormName = _frm;
            TypeID = _tp;
            Controls = null;
            WithShortcuts = false;

        }
        public ControlCustomTab AddControl(string CrName, int tbOrder, bool tbStop, int shortCut)
        {
            if (Controls == null)
                Controls = new List<ControlCustomTab>();
            Controls.Add(new ControlCustomTab(CrName, tbOrder, tbStop, shortCut));
            // Returns a copy of the added struct, so assigning fields on the result does not
            // change the stored entry.
            return Controls[Controls.Count - 1];
        }
        public FormCustomTab Clone()
        {
            // Gives a deep copy of the control list. WithShortcuts is not carried over and stays
            // false, and an empty source list leaves Controls null.
            FormCustomTab NewFT = new FormCustomTab(this.FormName, this.TypeID);
            if (this.Controls != null && this.Controls.Count > 0)
            {
                NewFT.Controls = new List<ControlCustomTab>();
                foreach (var Con in this.Controls)
                    NewFT.Controls.Add(Con.Clone());
            }
            return NewFT;
        }

    }
    public struct ControlCustomTab
    {
        public string ControlName;
        public int TabOrder;
        public bool TabStop;
        public int Shortcut;
        public Control Control;
        public ControlCustomTab(string _controlName, int _tabOrder, bool _tabStop, int _shortcut)
        {
            ControlName = _controlName;
            TabOrder = _tabOrder;
            TabStop = _tabStop;
            Shortcut = _shortcut;
            Control = null;
        }
        public ControlCustomTab Clone()
        {
            // The resolved Control reference is not copied, so a clone starts with Control null.
            return new ControlCustomTab(this.ControlName, TabOrder, TabStop, Shortcut);
        }
    }
    public class NewImageCapture
    {
        FileSystemWatcher fsWatcher;
        /// <summary>
        /// Assigned but not read elsewhere in this class.
        /// </summary>
        string ImgFromCaptureLocation;
        Timer tmrFwatcher;
        /// <summary>
        /// Holds the most recently created file path, or "" when nothing is pending. Files created
        /// within the same two-second interval overwrite each other, and only the last one is
        /// processed.
        /// </summary>
        string tempName;
        public List<string> Items;
        Dalratra.Controls.Forms.XtrForm MainFrm;
        public void SetFromLocation(string Lc)
        {
            ImgFromCaptureLocation = Lc;
            // Any failure while creating the folder, watcher or timer is swallowed. That can leave
            // the watcher or timer unset, so no capture happens.
            try
            {
                if (!System.IO.Directory.Exists(Lc))
                    System.IO.Directory.CreateDirectory(Lc);
                fsWatcher = new FileSystemWatcher(Lc);
                fsWatcher.Created += new FileSystemEventHandler(fsWatcher_Created);
                fsWatcher.Changed += new FileSystemEventHandler(fsWatcher_Changed);
                fsWatcher.EnableRaisingEvents = true;
                // This is the Windows Forms timer, so Tick runs on the UI thread. The watcher
                // callback only records a path, and the form work happens here.
                tmrFwatcher = new Timer();
                tmrFwatcher.Interval = 2000;
                tmrFwatcher.Tick += new EventHandler(tmrFwatcher_Tick);
                tmrFwatcher.Start();
            }
            catch { }

        }
        void tmrFwatcher_Tick(object c, EventArgs e)
        {
            if (tempName.Length > 0)
            {
                string FiN = tempName;
                // The path is cleared before processing, so a tick never handles the same file
                // twice.
                tempName = "";
                Forms.DataEntry.Custumize.Tools.FrmImageCaptured fir = new Forms.DataEntry.Custumize.Tools.FrmImageCaptured();
                if (fir.CatchThisImage(FiN))
                {
                    foreach (var itm in Items)
                    {
                        // Each item is either "controlName" or "gridName.columnName". Only the
                        // part before the first dot is used to find the control.
                        var C = itm.Split('.');
                        var Cr = Functions.FindControl(C[0], MainFrm);

                        if (Cr is Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid && C.Length > 1 && C[1].Length > 0)
                        {
                            SetImageInGrid((Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)Cr, FiN, C[1]);
                        }
                        else
                            if (Cr is EnterImageData)
                        {
                            SetImage((EnterImageData)Cr, FiN);
                        }
                    }                    
                }
            }
        }

        void SetImageInGrid(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid Cr, string FiN, string ClNm)
        {
            // Without a current row the image goes into row 0.
            int Row = 0;
            if (Cr.CurrentRow != null)
                Row = Cr.CurrentRow.Index;
            Cr[ClNm, Row] = Functions.GetImageFromLocation(FiN);
        }
        void SetImage(EnterImageData Cr, string FiN)
        {
            Cr.SetImage(Functions.GetImageFromLocation(FiN));
        }

        void fsWatcher_Changed(object c, FileSystemEventArgs e)
        {
        }

        void fsWatcher_Created(object c, FileSystemEventArgs e)
        {
            tempName = e.FullPath;
        }


        public void AddToList(string CrName)
        {
            // Names added here are read on every tick, so items can be registered before or after
            // SetFromLocation.
            Items.Add(CrName);
        }
        public NewImageCapture(Dalratra.Controls.Forms.XtrForm ForFrm)
        {

            ImgFromCaptureLocation = "";
            tempName = "";
            MainFrm = ForFrm;
            Items = new List<string>();
            // Closing the form stops the timer, so pending paths are no longer consumed after
            // that.
            MainFrm.FormClosed += new FormClosedEventHandler(MainFrm_FormClosed);
        }

        void MainFrm_FormClosed(object c, FormClosedEventArgs e)
        {
            if (tmrFwatcher != null)
            tmrFwatcher.Stop();
        }

    }
    public class ListOfItems : List<StringAndObjectCollection>
    {
        /// <summary>
        /// Properties holds shared values for the whole list, while the list elements are
        /// individual entries. Accepted starts false.
        /// </summary>
        public StringAndObjectCollection Properties;
        public bool Accepted;
        public ListOfItems()
        {
            Accepted = false;
            Properties = new StringAndObjectCollection();
        }
    }
    public struct ControlBlockRule
    {
        public string Name;
        public bool Hide;
        public bool Lock;
        public bool Needed;
        public bool DisallowDoublicate;
        public string Function;
        public string LockCondition;
        public string RowLockCondition;
        public string Caption;
        public string DataValidation;
        public Control Control;
        public List<string> RelatedItems;
        public string RelatedKey;
        public bool IsChildControl;
        /// <summary>
        /// The short constructor leaves the function, lock-condition, row-lock-condition and
        /// validation strings empty, RelatedItems null and IsChildControl false.
        /// </summary>
        public ControlBlockRule(string _Name, bool _Hide, bool _Lock, bool _Needed, bool _DisallowDoublicate, string _Caption)
        {
            Name = _Name;
            Hide = _Hide;
            Lock = _Lock;
            Needed = _Needed;
            DisallowDoublicate = _DisallowDoublicate;
            Caption = _Caption;
            Function = "";
            LockCondition = "";
            RowLockCondition = "";
            DataValidation = "";
            Control = null;
            RelatedItems = null;
            RelatedKey = "";
            IsChildControl = false;
        }

        /// <summary>
        /// Same defaults as the short constructor for Control, RelatedItems, RelatedKey and
        /// IsChildControl, with the four rule strings supplied by the caller.
        /// </summary>
        public ControlBlockRule(string _Name, bool _Hide, bool _Lock, bool _Needed, string _function, string _lockCondition, string _rowLockCondotion, string _dataValidation, bool _DisallowDoublicate, string _Caption)
        {
            Name = _Name;
            Hide = _Hide;
            Lock = _Lock;
            Needed = _Needed;
            DisallowDoublicate = _DisallowDoublicate;
            Caption = _Caption;
            Function = _function;
            LockCondition = _lockCondition;
            RowLockCondition = _rowLockCondotion;
            DataValidation = _dataValidation;
            Control = null;
            RelatedItems = null;
            RelatedKey = "";
            IsChildControl = false;
        }
    }
}
