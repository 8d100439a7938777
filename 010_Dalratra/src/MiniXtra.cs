/*
 * Windows Forms base classes on which the program's dialogs are built. ObdavoForm adds an
 * AfterPrepare event raised by ActivePrepared, an optional custom context menu and a few flag
 * properties. ObdavoRibbonForm builds its controls, reads program-wide flags to pick an owner
 * window, and wires its events in its constructor. Its IsDataReady walks the whole control tree
 * and stops at the first required entry control that is empty. That control is then marked through
 * the ErrorProvider, and a background thread clears every mark three seconds later by marshalling
 * back to the UI thread.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dalratra
{
    namespace Controls
    {
        namespace Forms
        {

            #region "ObdavoForm"

            public class ObdavoForm : Form

            {
                /// <summary>
                /// Backing store for Word; starts empty rather than null.
                /// </summary>
                private string _Word = "";
                //-----------------------------------------------------------------------------------
                private EventHandler AfterPreparedEve;

                /// <summary>
                /// Explicit add and remove combine handlers into the private delegate, which
                /// ActivePrepared invokes directly.
                /// </summary>
                public event EventHandler AfterPrepare
                {
                    add
                    {
                        this.AfterPreparedEve =
                            (EventHandler)System.Delegate.Combine(this.AfterPreparedEve, value);
                    }
                    remove
                    {
                        this.AfterPreparedEve =
                            (EventHandler)System.Delegate.Remove(this.AfterPreparedEve, value);
                    }
                }

                //-------------------------------------------------------------------------------
                public string Word
                {
                    get { return _Word; }
                    set { _Word = value; }
                }

                //------------------------------------------------------------------------------
                internal Controls.VSControls.ObdavoContexMenuStrip MyContextMenu =
                    new VSControls.ObdavoContexMenuStrip();

                /// <summary>
                /// Off by default, so ShowMyContextMenu does nothing until UseMyContextMenu is set.
                /// </summary>
                private bool _UseMyContextMenu = false;

                /// <summary>
                /// Returns true only when the custom menu was shown, and false when
                /// UseMyContextMenu is off.
                /// </summary>
                private bool ShowMyContextMenu()
                {
                    if (UseMyContextMenu)
                    {
                        // Blocks the calling thread for 100 ms before and after showing the menu,
                        // about 200 ms in all. The menu opens at client point (200, 200) of this
                        // form.
                        System.Threading.Thread.Sleep(100);
                        MyContextMenu.Show(this, 200, 200);
                        System.Threading.Thread.Sleep(100);
                        return true;
                    }
                    else return false;
                }

                //-------------------------------------------------------------------------------
                public bool UseMyContextMenu
                {
                    get { return _UseMyContextMenu; }
                    set { _UseMyContextMenu = value; }
                }

                //------------------------------------------------------------------------------
                public void ActivePrepared()
                {
                    // The constructor subscribes OnPrepared, so the delegate is non-null here
                    // unless that handler has been removed.
                    AfterPreparedEve.Invoke(this, new EventArgs());
                }

                /// <summary>
                /// On by default. The value is only stored here.
                /// </summary>
                private bool _RightToLeftSupport = true;
                //-------------------------------------------------------------------------------
                public bool RightToLeftSupport
                {
                    get { return _RightToLeftSupport; }
                    set { _RightToLeftSupport = value; }
                }

                //-------------------------------------------------------------------------------
                public ObdavoForm()
                {
                    //-----------
                    InitializeComponent();
                    //-----------

                    AfterPrepare += OnPrepared;
                }

                /// <summary>
                /// Empty handler attached in the constructor, which keeps AfterPreparedEve
                /// non-null.
                /// </summary>
                private void OnPrepared(Object c, EventArgs e)
                {

                }

                private void InitializeComponent()
                {
                    // ObdavoForm
                }
            }

            #endregion

            #region "ObdavoRibbonForm"

            //-------------------------------------------------
            public partial class ObdavoRibbonForm : ObdavoForm
            {
                /// <summary>
                /// Public string fields that other code reads and writes.
                /// </summary>
                public string CurrentGuide = "";
                //----------------------------------------

                private System.Threading.Thread TGo = null;
                /// <summary>
                /// Filled only by AddSpecialValue. Entries are appended in call order and
                /// duplicates are kept.
                /// </summary>
                public List<ThreeStringsAndType> OtherValues = new List<ThreeStringsAndType>();

                public int LoadCurrenId = 0;
                public string LoadCurrentGuide = "";
                //------------------------------------------------------

                public bool DataNotReady()
                {
                    // Runs the recursive check from the form itself. True means at least one
                    // required control is still empty or incomplete.
                    return !IsDataReady(this);
                }

                //------------------------------------------------------
                public void AddSpecialValue(string Trm, string SourceFunction)
                {
                    // Short overload that records the value as a Term, with no related control.
                    AddSpecialValue(Trm, SourceFunction, "", ValueColType.Term);
                }

                //------------------------------------------------------
                public void AddSpecialValue(string Trm, string SourceFunction,
                    string RelatedControl, ValueColType Tp)
                {
                    // Value1 holds the value, Value2 the source function and Value3 the related
                    // control name, with Type set from Tp.
                    ThreeStringsAndType Stmnt = new ThreeStringsAndType();

                    Stmnt.Value1 = Trm;
                    Stmnt.Value2 = SourceFunction;
                    Stmnt.Type = Tp;
                    Stmnt.Value3 = RelatedControl;

                    OtherValues.Add(Stmnt);
                }

                //------------------------------------------------------
                public Color LoadedStyleBackColor
                {
                    get
                    {
                        // Reads obdavoPanel1, so this needs InitializeComponent to have run.
                        return this.obdavoPanel1.ContainerControl.BackColor;
                    }
                }

                //----------------------------------------------------------------------
                private bool IsDataReady(Control c)
                {
                    // Depth-first walk. Each child is checked by its Tag, then its own children
                    // are searched before moving to the next sibling.
                    foreach (Control W in c.Controls)
                    {
                        // The Tag string picks the cast below. A control whose Tag matches one of
                        // the names but is of another type makes the cast throw.
                        string Gv = W.Tag != null ? W.Tag.ToString() : null;

                        if (Gv != null)
                        {
                            // A required text control fails on an empty Value. For example, a
                            // needed EnterTextData inside a nested panel is marked with ShowError,
                            // and false travels back up through every recursive call.
                            if (Gv == "EnterTextData")
                            {
                                Dalratra.Controls.EnterData.EnterTextData WGV =
                                    (Dalratra.Controls.EnterData.EnterTextData)W;
                                if (WGV.IsNeeded && WGV.Value.Length == 0)
                                {
                                    this.ShowError(W);
                                    return false;
                                }
                            }
                            else if (Gv == "EnterNumberData")
                            {
                                Dalratra.Controls.EnterData.EnterNumberData WGV =
                                    (Dalratra.Controls.EnterData.EnterNumberData)W;
                                // For numbers, zero counts as not entered, so a required field
                                // holding 0 fails.
                                if (WGV.IsNeeded && WGV.Number == 0)
                                {
                                    this.ShowError(W);
                                    return false;
                                }
                            }
                            else if (Gv == "EnterBySearch")
                            {
                                Dalratra.Controls.EnterData.EnterBySearch WGV =
                                   (Dalratra.Controls.EnterData.EnterBySearch)W;
                                if (WGV.IsNeeded && WGV.Value.Length == 0)
                                {
                                    this.ShowError(W);
                                    return false;
                                }
                            }
                            else if (Gv == "EnterDataGrid")
                            {
                                Dalratra.Controls.EnterData.EnterDataGrid WGV =
                                    (Dalratra.Controls.EnterData.EnterDataGrid)W;
                                // Grids are not checked through IsNeeded. The grid's own
                                // ReadyToSave decides.
                                if (!WGV.ReadyToSave)
                                {
                                    // A grid failure shows a tooltip for three seconds instead of
                                    // setting an ErrorProvider mark.
                                    ShowTip(W, Translator.Term("5223"));
                                    return false;
                                }
                            }
                        }

                        // Recursion on every child, checked ones included. One false result ends
                        // the whole walk.
                        if (!IsDataReady(W)) return false;
                    }

                    return true;
                }

                //-------------------------------------------------------------------------
                public event EventHandler SomethingHapend;

                /// <summary>
                /// InitializeComponent must run first because FormLoaded uses ToolTip1 and
                /// MyContextMenu, and LoadedStyleBackColor needs obdavoPanel1.
                /// </summary>
                public ObdavoRibbonForm()
                {
                    //-----------
                    InitializeComponent();
                    //-----------
                    FormLoaded();
                    //-----------
                    PrepareTileBar();
                    //-----------

                    this.SomethingHapend += OnSomethingHaspend;
                    //-----------
                    this.obdavoPanel1.Activated += LocalActivated;
                    //-----------
                    this.Load += RibbonActivated;
                    //-----------
                    MyContextMenu.AddButton("23", "Refresh").Click += OnMyContextMenuClick;
                }

                /// <summary>
                /// The "Refresh" menu item closes the form, as RefreshRibbon does.
                /// </summary>
                private void OnMyContextMenuClick(Object c, EventArgs e)
                {
                    this.Close();
                }

                /// <summary>
                /// Relays obdavoPanel1's Activated event into SomethingHapend.
                /// </summary>
                private void LocalActivated(Object c, EventArgs e)
                {
                    ReCallActivation();
                }

                public void ReCallActivation()
                {
                    // The constructor subscribes OnSomethingHaspend, so the event is non-null
                    // unless that handler is removed.
                    SomethingHapend.Invoke(this, new EventArgs());
                }

                private void OnSomethingHaspend(Object c, EventArgs e)
                {
                }

                /// <summary>
                /// On by default. When on, the form resizes to PreferredSize on Load.
                /// </summary>
                private bool _AutoSetSize = true;
                //-------------------------------------------------------------------------------
                public bool AutoSetSize
                {
                    get { return _AutoSetSize; }
                    set { _AutoSetSize = value; }
                }

                //------------------------------------------------------
                private void RibbonActivated(Object c, EventArgs e)
                {
                    // Runs on Load. Nothing happens until ProgramProperties.ProgramLoaded is set.
                    if (!Classes.ProgramProperties.ProgramLoaded) return;
                    //   ------------------------------------
                    if(_AutoSetSize)
                        this.Size = this.PreferredSize;
                }

                //------------------------------------------------------
                private void PrepareTileBar()
                {
                    // Called from the constructor, so the flags are read once, when the form is
                    // created.
                    if (!Classes.ProgramProperties.ProgramLoaded) return;
                    //---------------------------------
                    if (Classes.ProgramProperties.FreeWindowsType)
                    {
                        // In free-windows mode the form has no owner and moves independently of
                        // the main form.
                        this.Owner = null;
                        return;
                    }
                    else
                    {
                        // Only top-level forms get the main form as owner. A form hosted inside
                        // another control keeps no owner.
                        if (this.TopLevel)
                            this.Owner = Launcher.ProgramEntry.MainForm;
                    }
                }

                /// <summary>
                /// Closes the form, just as the context menu's Refresh item does.
                /// </summary>
                internal void RefreshRibbon()
                {
                    this.Close();
                }

                //------------------------------------------------------
                private void SlowColoring()
                {
                    // Runs on the background thread started by ShowError.
                    MethodInvoker MIDo = null;

                    try
                    {
                        // Keeps the error marks visible for three seconds before clearing them.
                        System.Threading.Thread.Sleep(3000);
                        if (MIDo == null)
                            MIDo = delegate()
                        {
                            // Clears every error on the provider, not only the control that
                            // started this thread.
                            Errp.Clear();
                        };

                        // Invoke marshals the clear onto the UI thread. Any exception, for
                        // instance after the form is gone, is swallowed so the thread ends
                        // quietly.
                        this.Invoke(MIDo);
                    }
                    catch { }
                }

                //-----------------------------------------------------------------------
                public void ShowError(Elegant.Ui.ControlBase Fr)
                {
                    // This overload sets the key string "5224" itself, while the Control overload
                    // passes it through Translator.Term. Each call starts a new background thread,
                    // and TGo keeps only the latest one.
                    this.Errp.SetError(Fr, "5224");
                    //-----------------
                    TGo = new System.Threading.Thread(new System.Threading.ThreadStart(
                        SlowColoring));
                    // Background threads do not keep the process alive after the forms close.
                    TGo.IsBackground = true;
                    TGo.Start();
                }

                //-----------------------------------------------------------------------
                public void ShowError(System.Windows.Forms.Control Fr)
                {
                    // Sets the translated message on the control, then schedules SlowColoring to
                    // clear it.
                    this.Errp.SetError(Fr, Translator.Term("5224"));
                    //-----------------
                    TGo = new System.Threading.Thread(new System.Threading.ThreadStart(
                        SlowColoring));
                    TGo.IsBackground = true;
                    TGo.Start();
                }

                //------------------------------------------------------
                private void FormLoaded()
                {
                    //---------
                    ToolTip1.ToolTipTitle = Translator.Term("5223");
                    // Prepares the context menu and registers this form, using MyContextMenu,
                    // which exists as soon as the base constructor has run.
                    Dalratra.Classes.Voids.PrepareForLanguage(this.MyContextMenu);
                    Dalratra.Classes.DatabaseVoids.AddTabViewItem(this);
                }

                /// <summary>
                /// Container that owns Errp and ToolTip1, both created with it in
                /// InitializeComponent.
                /// </summary>
                private System.ComponentModel.IContainer components;
                /// <summary>
                /// Public so callers can set or clear marks directly. ShowError always clears them
                /// after three seconds.
                /// </summary>
                public System.Windows.Forms.ErrorProvider Errp;
                private System.Windows.Forms.ToolTip ToolTip1;
                /// <summary>
                /// Fills the client area. LoadedStyleBackColor and the Activated relay depend on
                /// it.
                /// </summary>
                public Dalratra.Controls.Ribbon.ObdavoPanel obdavoPanel1;

                //--------------------------------------------------------------------------
                private void InitializeComponent()
                {
                    components = new System.ComponentModel.Container();
                    //--------------------------
                    obdavoPanel1 = new Dalratra.Controls.Ribbon.ObdavoPanel();
                    Errp = new System.Windows.Forms.ErrorProvider(components);
                    ToolTip1 = new System.Windows.Forms.ToolTip(components);
                    ((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
                    SuspendLayout();
                    //--------------------------
                    // obdavoPanel1
                    //--------------------------
                    obdavoPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                    obdavoPanel1.Location = new Point(0, 0);
                    obdavoPanel1.Name = "obdavoPanel1";
                    obdavoPanel1.Size = new Size(395, 366);
                    obdavoPanel1.TabIndex = 0;
                    obdavoPanel1.Text = "obdavoPanel1";
                    //--------------------------
                    // Errp
                    //--------------------------
                    this.Errp.ContainerControl = this;
                    //--------------------------
                    // ToolTip1
                    //--------------------------
                    this.ToolTip1.ShowAlways = true;
                    this.ToolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
                    //--------------------------
                    // RibbonSubForm
                    //--------------------------
                    ClientSize = new Size(395, 366);
                    Controls.Add(this.obdavoPanel1);
                    Name = "RibbonSubForm";
                    this.ShowInTaskbar = false;
                    this.StartPosition = FormStartPosition.CenterScreen;
                    //--------------------------
                    // events
                    //--------------------------
                    this.Activated += new System.EventHandler(this.ObdavoRibbonForm_Activated);
                    ((System.ComponentModel.ISupportInitialize)Errp).EndInit();
                    ResumeLayout(false);
                }

                private void ObdavoRibbonForm_Activated(object sender, EventArgs e)
                {
                    // Mirrors the form's direction on every activation. Only RightToLeft.Yes gives
                    // true, so Inherit and No both give false.
                    this.Errp.RightToLeft =
                        this.RightToLeft == RightToLeft.Yes ? true : false;
                }

                private string _MyType = "";
                //---------------------------------------------------------------
                public string MyType
                {
                    get
                    {
                        // An explicit non-empty value wins. Otherwise, a plain ObdavoRibbonForm
                        // reports "Dalratra.Controls.Forms.ObdavoRibbonForm", its full runtime
                        // type name.
                        if (_MyType.Length > 0) return _MyType;
                        else return this.GetType().ToString();
                    }
                    set { _MyType = value; }
                }

                //----------------------------------------------------------------------
                public void ShowTip(Control Cr, string Stmnt)
                {
                    // The tooltip shows for 3000 ms, the same span that SlowColoring waits before
                    // clearing errors.
                    ToolTip1.Show(Stmnt, Cr, 3000);
                }
            }

            #endregion
        }

    }

}
