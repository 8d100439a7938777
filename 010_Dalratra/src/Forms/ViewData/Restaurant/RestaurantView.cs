/*
 * Shows a restaurant floor of table labels and other controls whose layout and appearance are read
 * from design tables for one card, and keeps each table's state current. ShowME sets CardGuide,
 * builds the controls through AddItemsToWaitingList, CreatENewControl and LDesignSettings, and
 * wires the pop-up menu; tmrRefresh then recolours every LabelControl every five seconds as free,
 * reserved or occupied. Mouse handlers on each label share the IsDrag, DragGuid, NewGuid and
 * IsInBusy flags and use a 500 ms timer to run either a move of one table's order onto another or
 * the opening of the pop-up menu. The menu buttons run SQL updates, deletes and printing on the
 * selected tables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Launcher;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.Forms;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.Warehouses.POSItems;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.ViewData.Restaurant.RatedControls;

namespace Dalratra.Forms.ViewData.Restaurant
{
    public class RestaurantView : XtrForm
    {
        /// <summary>
        /// Key of the design card being shown; MyGuide, TypeGuide, GetIsAdmin and the table queries
        /// all build their SQL from it, so ShowME sets it before anything is loaded.
        /// </summary>
        public string CardGuide;
        /// <summary>
        /// Set by StartMove after a double-click by a permitted user; the next MouseDown on a label
        /// then asks for a move instead of the menu.
        /// </summary>
        private bool IsDrag;
        /// <summary>
        /// Name of the control whose order is the source of a move; GoToPosition passes it to
        /// MoveTo.
        /// </summary>
        private string DragGuid;
        /// <summary>
        /// Name of the label the mouse last entered or that last got focus; GoToPosition uses it as
        /// the target of a move.
        /// </summary>
        private string NewGuid;
        /// <summary>
        /// True only while GoToPosition runs MoveTo, so that c_MouseDown ignores clicks during the
        /// move.
        /// </summary>
        private bool IsInMove;
        private bool MoveIsON;	
        private int MouseButton;
        /// <summary>
        /// Debounce guard for ChangeToEntry: set when the 500 ms timer is armed and cleared at the
        /// end of its tick, so later requests in between are dropped.
        /// </summary>
        private bool IsInBusy;
        /// <summary>
        /// Backing field of tmrMouse, created on first use.
        /// </summary>
        private Timer tmrStart;
        /// <summary>
        /// Cached result of GetIsAdmin; NotSet means the database has not been asked yet for this
        /// form.
        /// </summary>
        private SpBoolean IsAdmin;
        private CtnxMenu ctxMenu = new CtnxMenu();
        private IContainer components;
        private nUnderControl G1;
        private Timer tmrRefresh;
        /// <summary>
        /// InitializeComponent has to run first because it creates G1, which the double-click
        /// handler is attached to below.
        /// </summary>
        public RestaurantView()
        {
            InitializeComponent();
            CardGuide = "";
            IsDrag = false;
            DragGuid = "";
            NewGuid = "";
            IsInMove = false;
            MoveIsON = false;
            MouseButton = 0;
            IsInBusy = false;
            tmrStart = null;
            IsAdmin = SpBoolean.NotSet;
            this.FormClosed += RestaurantView_FormClosed;
            G1.MouseDoubleClick += G1_MouseDoubleClick;
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL literal by doubling each single quote; null
        /// becomes empty, so "O'Hara" becomes "O''Hara".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a value as a bracketed SQL identifier, doubling each closing bracket; "a]b"
        /// becomes "[a]]b]". GetIsAdmin uses it because CardGuide is used as a column name.
        /// </summary>
        private static string SqlName(string value)
        {
            return "[" + (value == null ? "" : value.Replace("]", "]]")) + "]";
        }

        /// <summary>
        /// Double-clicks on G1 and on each label both come here; the move is armed only when G1's
        /// OnStartMove flag was set by a previous c_MouseUp.
        /// </summary>
        private void G1_MouseDoubleClick(object c, MouseEventArgs e)
        {
            if (OnStartMove) StartMove();
        }

        /// <summary>
        /// Only users for whom GetIsAdmin is true can start a move; the drag cursor also pauses
        /// tmrRefresh_Tick until GoToPosition restores the default cursor.
        /// </summary>
        private void StartMove()
        {
            if (GetIsAdmin() == false) return;
            IsDrag = true;
            this.Cursor = ControlsLibraries.DragCursor;
        }

        /// <summary>
        /// Reading tmrMouse creates the timer if it was never used, so stopping it here is always
        /// possible.
        /// </summary>
        private void RestaurantView_FormClosed(object c, FormClosedEventArgs e)
        {
            tmrMouse.Stop();
        }

        /// <summary>
        /// Runs a server query on every read; the result is the CardGuide stored on the Design row
        /// whose DGuide is the quoted TypeGuide text.
        /// </summary>
        public string MyGuide
        {
            get { return Dalratra.Classes.Functions.GetString("select CardGuide from Design where DGuide = " + TypeGuide + "'", DataAccessingType.FromServer);}
        }
        /// <summary>
        /// Returns an opening quote, "Figure#" and the escaped card key without a closing quote;
        /// every caller appends "'" itself, so CardGuide "A1" ends up as 'Figure#A1' in the SQL.
        /// </summary>
        private string TypeGuide
        {
            get { return  " 'Figure#" + SqlText(CardGuide);}
        }

        /// <summary>
        /// Only controls created with type 4 (LabelControl) get mouse, focus and move handlers;
        /// DataControls are added with none.
        /// </summary>
        private void ApplyGuideProperties(Control c, int tableno)
        {
            int No = tableno;
            switch (No)
            {
                case 4:
                    c.DoubleClick += c_DoubleClick;
                    c.MouseLeave += c_MoveLeft;
                    c.Click += c_Click;
                    c.MouseDown += c_MouseDown;
                    c.MouseUp += c_MouseUp;
                    c.MouseDoubleClick += G1_MouseDoubleClick;
                    c.MouseEnter += c_MoveKey;
                    c.Move += G1_Move;
                    c.GotFocus += c_GotFocus;
                    break;
            }            
        }
        /// <summary>
        /// Focus, like MouseEnter, records the label as the current move target.
        /// </summary>
        private void c_GotFocus(object sender, EventArgs e)
        {
            NewGuid = ((Control)sender).Name;
        }

        private void G1_Move(object sender, EventArgs e)
        {
        }
        private void c_MoveKey(object c, EventArgs e)
        {
            NewGuid = ((Control)c).Name;
        }

        /// <summary>
        /// Stored on G1 rather than on the form, so the double-click handlers read the value that
        /// c_MouseUp and c_MouseDown last set.
        /// </summary>
        private bool OnStartMove
        {
            get { return G1.OnStartMove; }
            set { G1.OnStartMove = value; }
        }

        /// <summary>
        /// Ends any drag, then, when the first selected control's name is longer than 10
        /// characters, records it as the move source, lets a following double-click start a move
        /// and asks for a delayed menu refresh; placeholder names such as "Table007" are 8
        /// characters and do not qualify.
        /// </summary>
        private void c_MouseUp(object c, MouseEventArgs e)
        {
            IsDrag = false;
            if (G1.SelectedControls.Count > 0)
            {
                Control tmpC = (Control)G1.SelectedControls[0];
                if (tmpC.Name.Length > 10)
                {
                    DragGuid = tmpC.Name;
                    OnStartMove = true;
                    ChangeToEntry(0);
                }
            }            
        }
        /// <summary>
        /// While a move is running clicks are ignored; otherwise a click in drag mode asks for a
        /// move after the timer and a normal click opens the menu at once through RefreshForm.
        /// </summary>
        private void c_MouseDown(object c, MouseEventArgs e)
        {
            if (IsInMove) return;
            OnStartMove = false;
            if (IsDrag)
            {
                DragGuid = ((Control)c).Name;
                ChangeToEntry(1);
            }
            else
                if(!IsDrag) RefreshForm();
            IsDrag = false;
        }

        /// <summary>
        /// Takes the first line of the target label's text, so "T5\n150.50" yields "T5", and calls
        /// MoveTo only when source and target differ; IsInMove is held during the call so
        /// c_MouseDown ignores clicks.
        /// </summary>
        private void GoToPosition()
        {
            this.Cursor = Cursors.Default;
            IsDrag = false;
            string txt = "";
            Control c = Functions.FindControl(NewGuid, G1);            
            if (c != null)
            {
                string[] s = c.Text.Split('\n');
                if (s.Length > 0) txt = s[0];
            }                       
            IsInMove = true;
            if (DragGuid != NewGuid) new FrmPOSItems().MoveTo(DragGuid, NewGuid, txt, MyGuide);
            IsInMove = false;
        }

        private void c_Click(object c, EventArgs e)
        {
            
        }

        /// <summary>
        /// Mode read by tmrMouse_Tick: 1 runs GoToPosition, any other value refreshes the menu.
        /// </summary>
        private int MouseTimer
        {
            get { return MouseButton; }
            set { MouseButton = value; }
        }

        /// <summary>
        /// The first request wins until the tick clears IsInBusy; restarting the timer gives a
        /// fresh 500 ms wait, and IsDrag is cleared so the default branch of the tick will show the
        /// menu.
        /// </summary>
        private void ChangeToEntry(int No)
        {
            if (IsInBusy) return;
            IsInBusy = true;
            MouseTimer = No;
            tmrMouse.Stop();
            IsDrag = false;
            tmrMouse.Start();
        }
        /// <summary>
        /// Created on first access with a 500 ms interval, so the delayed action runs once the
        /// clicks of a double-click have arrived.
        /// </summary>
        private Timer tmrMouse
        {
            get 
            {
                if (tmrStart == null)
                {
                    tmrStart = new Timer();
                    tmrStart.Interval = 500;
                    tmrStart.Tick += tmrMouse_Tick;
                }
                return tmrStart;
            }
        }
        /// <summary>
        /// The timer is stopped first so each request runs at most once; IsInBusy is cleared last
        /// so new requests are accepted only after the action finishes.
        /// </summary>
        private void tmrMouse_Tick(object c, EventArgs e)
        {
            tmrMouse.Stop();
            switch (MouseTimer)
            {
                case 1: GoToPosition(); break;
                default:
                    if (!IsDrag)
                    {
                        RefreshForm();
                        this.Cursor = Cursors.Default;
                    }
                    break;
            }
            IsInBusy = false;
        }

        private void c_MoveLeft(object c, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the table's order from a double-click on the label itself.
        /// </summary>
        private void c_DoubleClick(object c, EventArgs e)
        {
            MoveIsON = true;
            PerformMouse((LabelControl)c);
        }
        /// <summary>
        /// An occupied table (InComand) looks up its vvImageMenu row by the label name and opens
        /// that order, which needs at least one such row; any other table opens a new POS form with
        /// the table text and the label's MainKey preset.
        /// </summary>
        private void PerformMouse(LabelControl c)
        {
            if(c.InComand)
            {
                DataTable dt = Dalratra.Classes.Functions.GetTable("select * from vvImageMenu where ControlGuide = '" + SqlText(c.Name) + "'", DataAccessingType.FromServer);
                DatabaseVoids.RunCommand("POSItem", 0, Dalratra.Classes.Functions.CString(dt.Rows[0]["GuideData"]), c.Name);
            }else
                {
                    POS pos = (POS)DatabaseVoids.RunCommand("POSItem", 0, Statics.UserPOS, "");
                    if (pos != null)                        
                    {
                        pos.CmbTables.Text = c.MainText;
                        pos.SrhAgent.DefaultValue = c.MainKey;
                    }
                }
        }
        /// <summary>
        /// Type -1 means settings for G1 itself, so only height, width and auto-height are read;
        /// types 0 and up also get position, text, colours, font and alignment, type 4 may get a
        /// MainKey, and types 0, 1, 2 and 5 also get a field source and format.
        /// </summary>
        private void CreatENewControl(Control ctl, int No, int TypeNo)
        {
            LDesignSettings(No, ref ctl, PropertyType.Height);
            LDesignSettings(No, ref ctl, PropertyType.Width);
            if (TypeNo == -1) LDesignSettings(No, ref ctl, PropertyType.AutoHeight);
            if (TypeNo > -1)
            {
                LDesignSettings(No, ref ctl, PropertyType.Left);
                LDesignSettings(No, ref ctl, PropertyType.Top);                
                LDesignSettings(No, ref ctl, PropertyType.Text);                
                LDesignSettings(No, ref ctl, PropertyType.BackColor);
                LDesignSettings(No, ref ctl, PropertyType.ForeColor);                
                LDesignSettings(No, ref ctl, PropertyType.Font);
                LDesignSettings(No, ref ctl, PropertyType.TextAlignment);
                if (TypeNo == 4)
                {
                    string tmp = Dalratra.Classes.Functions.GetString("Select ConValue From VDesignControls where CTypeNo=" + No.ToString() + " and PTypeNo=766", DataAccessingType.FromServer);
                    if(!Functions.NoText(tmp))((LabelControl)ctl).MainKey = tmp;
                }
            }
            switch (TypeNo)
            {
                case 0:
                case 1:
                case 2:
                case 5:
                    LDesignSettings(No, ref ctl, PropertyType.FieldSource);
                    LDesignSettings(No, ref ctl, PropertyType.Format);
                    break;
                default: break;
            }                
        }

        /// <summary>
        /// Every call queries vvPropertySetting for the control type again, sorts the rows by
        /// DesignProperty and, when at least one row exists, converts the first row's
        /// PropertyValue; with no rows the control is left unchanged.
        /// </summary>
        private void LDesignSettings(int CTypeNo, ref Control c, PropertyType Guide)
        {
            DataTable dt = Dalratra.Classes.Functions.GetTable("Select * from vvPropertySetting Where CTypeNo=" + CTypeNo.ToString(), DataAccessingType.FromCompaniesSettings);
            DataView dv = new DataView(dt);            
            switch (Guide)
            {
                case PropertyType.AutoHeight:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)
                        G1.AutoHight = Convert.ToBoolean(Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"]));
                    break;
                case PropertyType.Height:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)
                        c.Height = (int)Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                case PropertyType.Width:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)
                        c.Width = (int)Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                // The text and alignment branches cast to LabelControl and the format and
                // field-source branches cast to DataControl, so they fail on other control types.
                case PropertyType.TextAlignment:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)                    
                        ((LabelControl)c).TextAlign = (ContentAlignment)(int)Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                case PropertyType.Top:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)                    
                        c.Top = (int)Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                case PropertyType.Format:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)                    
                        ((DataControl)c).Format = dv.ToTable().Rows[0]["PropertyValue"].ToString();
                    break;
                case PropertyType.Left:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)                    
                        c.Left = (int)Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"]);
                    break;
                // The stored number is a packed ARGB value; -16777216 (0xFF000000) gives opaque
                // black.
                case PropertyType.BackColor:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)                    
                        c.BackColor = Color.FromArgb((int)Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"]));
                    break;
                case PropertyType.ForeColor:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)                    
                        c.ForeColor = Color.FromArgb((int)Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"]));
                    break;
                case PropertyType.Text:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0) {
                        c.Text = dv.ToTable().Rows[0]["PropertyValue"].ToString();
                        ((LabelControl)c).MainText = c.Text;
                    }   
                    break;
                case PropertyType.FieldSource:
                    dv.Sort = "DesignProperty";
                    if (dv.ToTable().Rows.Count > 0)                    
                        ((DataControl)c).FieldSource = dv.ToTable().Rows[0]["PropertyValue"].ToString();
                    break;
                // The current font name, size and style are the fallbacks when no row exists, so a
                // font is always rebuilt from three values.
                case PropertyType.Font:
                    dv.Sort = "DesignProperty";
                    string tmp = c.Font.Name;
                    if (dv.ToTable().Rows.Count > 0) tmp = dv.ToTable().Rows[0]["PropertyValue"].ToString();
                    dv.Sort = "DesignProperty";
                    float fSize = c.Font.Size;
                    if (dv.ToTable().Rows.Count > 0) fSize = (float)Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"].ToString());
                    dv.Sort = "DesignProperty";
                    FontStyle fStyle = c.Font.Style;
                    if (dv.ToTable().Rows.Count > 0) fStyle = (FontStyle)(int)Dalratra.Classes.EnCoding.Val(dv.ToTable().Rows[0]["PropertyValue"].ToString());
                    c.Font = new Font(tmp, fSize, fStyle);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Nothing is added when MyGuide is empty; each vvDesignControls row for the card is
        /// dispatched on ControlType, its TypeNo picks the property settings, and ValVal becomes
        /// the control name, set after the settings so that UpdateTableState can later rename
        /// labels by TabIndex.
        /// </summary>
        private void AddItemsToWaitingList()
        {
            string Guide = MyGuide;
            if (Guide.Length > 0)
            {
                DataTable Obj = Dalratra.Classes.Functions.GetTable("select * from vvDesignControls where CardGuide = '" + SqlText(Guide) + "'", DataAccessingType.FromCompaniesSettings);
                int ca = -1;
                foreach (DataRow dr in Obj.Rows)
                {
                    ca = Convert.ToInt32(dr["ControlType"]);
                    int No = Convert.ToInt32(dr["TypeNo"]);
                    switch (ca)
                    {
                        // A -1 row configures G1 instead of creating a control.
                        case -1:                            
                            CreatENewControl(G1, No, ca);                            
                            string tmp = Dalratra.Classes.Functions.GetString("Select ConValue From VDesignControls where PTypeNo=786 and CTypeNo = " + No, DataAccessingType.FromServer);
                            break;
                        case 4:                            
                            LabelControl lblN = new LabelControl();
                            CreatENewControl(lblN, No, ca);                            
                            lblN.Name = dr["ValVal"].ToString();
                            G1.AddBox(lblN, false);                            
                            ApplyGuideProperties(lblN, ca);
                            break;
                        case 0:                            
                            DataControl ctlTxt = new DataControl(null);                            
                            CreatENewControl(ctlTxt, No, ca);
                            ctlTxt.Name = dr["ValVal"].ToString();                                                       
                            // The DataType is taken from the same ControlType value, so a type 0
                            // row gets DataType value 0.
                            ctlTxt.DataType = (DataType)(int)Dalratra.Classes.EnCoding.Val(dr["ControlType"].ToString());                            
                            G1.AddBox(ctlTxt, false);                            
                            ApplyGuideProperties(ctlTxt, ca);
                            break;
                        case 1:                            
                            DataControl ctlChk = new DataControl(null);                            
                            CreatENewControl(ctlChk, No, ca);                            
                            ctlChk.Name = dr["ValVal"].ToString();                            
                            ctlChk.DataType = (DataType)(int)Dalratra.Classes.EnCoding.Val(dr["ControlType"].ToString());                            
                            G1.AddBox(ctlChk, false);                            
                            ApplyGuideProperties(ctlChk, ca);
                            break;
                        case 2:                            
                            DataControl ctlCom = new DataControl(null);                            
                            CreatENewControl(ctlCom, No, ca);                            
                            ctlCom.Name = dr["ValVal"].ToString();                            
                            ctlCom.DataType = (DataType)(int)Dalratra.Classes.EnCoding.Val(dr["ControlType"].ToString());                            
                            G1.AddBox(ctlCom, false);                            
                            ApplyGuideProperties(ctlCom, ca);
                            break;
                        // Rows of any other control type are skipped.
                        default: break;
                    }
                }
            }            
        }
        /// <summary>
        /// Fills the main form's width less 20 and its height less 195 when it is maximized, or
        /// less 192 otherwise; a maximized main form of 1280 by 800 gives 1260 by 605.
        /// </summary>
        private void ApplyDesignChanges()
        {
            if (ProgramEntry.MainForm.WindowState == FormWindowState.Maximized)
            {
                Left = 0;
                Width = ProgramEntry.MainForm.Width - 20;
                Top = 0;
                Height = ProgramEntry.MainForm.Height - 195;                
            }
            else
            {
                Left = 0;
                Width = ProgramEntry.MainForm.Width - 20;
                Top = 0;
                Height = ProgramEntry.MainForm.Height - 192;
            }
        }
        /// <summary>
        /// Members of the admin group always qualify; others qualify when at least one USGroup row
        /// matches a ParamDesign entry whose column named after CardGuide is true for the current
        /// group. The answer is cached, so later changes need a new form.
        /// </summary>
        private bool GetIsAdmin()
        {
            if (IsAdmin == SpBoolean.NotSet)
            {
                if (Statics.IsAdminGroup) IsAdmin = SpBoolean.True;
                else
                {
                    int tmp = (int)Dalratra.Classes.Functions.GetNumber("Select count(*) from USGroup where Guide in (select MainGuide from ParamDesign where " +
                        SqlName(CardGuide) + " = true and gGuide="+ Statics.CurrentGroup +")",DataAccessingType.FromSrtupSettings);
                    if (tmp > 0) IsAdmin = SpBoolean.True;
                    else IsAdmin = SpBoolean.False;
                }
            }
            return IsAdmin == SpBoolean.True;
        }
        /// <summary>
        /// CardGuide must be set before AddItemsToWaitingList, because MyGuide is built from it.
        /// With Rst the form is shown borderless and resized with the main form; otherwise it opens
        /// as a normal form.
        /// </summary>
        public void ShowME(string CGuide, bool Rst)
        {
            ProgramEntry.Ready += ProgramEntry_Ready;
            this.CardGuide = CGuide;
            AddItemsToWaitingList();
            G1.Ctx.Items.Clear();
            G1.Ctx.Opening += Ctx_Opening;
            G1.PrepareMe();
            Voids.PrepareForLanguage(ctxMenu);
            ctxMenu.topLeftButton.Click += ctxBtn1_click;
            ctxMenu.topRightButton.Click += ctxBtn2_click;
            ctxMenu.bottomLeftButton.Click += ctxBtn3_click;
            ctxMenu.bottomRightButton.Click += ctxBtn4_click;
            ctxMenu.Closed += ctxMenu_Closed;
            if (Rst)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                ProgramEntry.MainForm.Resize += RestaurantView_Resize;
                ProgramEntry.MainForm.SizeChanged += RestaurantView_SizeChanged;
                ApplyDesignChanges();
                DatabaseVoids.OpenRestriktedForm(this);
            }
            else
            {
                Voids.ShowNormalForm(this, false);
            }            
        }

        /// <summary>
        /// Closes this view when the program raises Ready.
        /// </summary>
        private void ProgramEntry_Ready(object sender, EventArgs e)
        {
            Close();
        }

        #region "DesignCtx"
        /// <summary>
        /// Replaces the menu with a new instance and wires its buttons again; ShowMyCtx calls it
        /// when showing the current menu throws.
        /// </summary>
        private void Initializect()
        {
            ctxMenu = new CtnxMenu();
            ctxMenu.topLeftButton.Click += ctxBtn1_click;
            ctxMenu.topRightButton.Click += ctxBtn2_click;
            ctxMenu.bottomLeftButton.Click += ctxBtn3_click;
            ctxMenu.bottomRightButton.Click += ctxBtn4_click;
            ctxMenu.FormClosed += ctxMenu1_FormClosed;
            ctxMenu.FormClosing += ctxMenu_FormClosing;
            ctxMenu.Closed += ctxMenu_Closed;            
            Voids.PrepareForLanguage(ctxMenu);
        }
        /// <summary>
        /// Closing is cancelled and the menu only hidden, so the same instance can be shown again.
        /// </summary>
        private void ctxMenu_FormClosing(Object c, FormClosingEventArgs e)
        {
            e.Cancel = true;
            ctxMenu.Hide();
        }

        private void ctxMenu1_FormClosed(object c, FormClosedEventArgs e)
        {
            ProgramEntry.MainForm.Activate();
        }
        private void ctxMenu_Closed(object c, EventArgs e)
        {
            ProgramEntry.MainForm.Activate();
        }
        /// <summary>
        /// Works on each selected LabelControl; non-admin users need Posting or UpdatePosted
        /// permission on the control's name, otherwise a message is shown and the control is
        /// skipped.
        /// </summary>
        private void ctxBtn4_click(object c, EventArgs e)
        {
            ctxMenu.Hide();
            string tmp, tblN, tmpERy;
            foreach (Control cn in G1.SelectedControls)
            {
                if (cn.GetType() == typeof(LabelControl))
                {
                    if (!Statics.IsAdminGroup)
                    {
                        if (!DatabaseValues.AllowAction(PermissionsCommand.Posting, cn.Name, ICardType.EntryBills)
                            && !DatabaseValues.AllowAction(PermissionsCommand.UpdatePosted, cn.Name, ICardType.EntryBills))
                        {
                            Functions.MsgBox("لا يمكن حذف البيانات");
                            continue;
                        }
                    }
                    ChangePointButton((LabelControl)cn);
                    tmp = cn.Name;
                    // Marks with DelDate the POSIems rows sharing a GuideNo with the row whose
                    // Guide equals the label's MainText, leaving out any GuideNo that has a row
                    // for this card's TypeGuide.
                    Dalratra.Classes.Functions.ExcuteThis("update POSIems set DelDate = getDate() where GuideNo = (Select GuideNo FROM POSIems Where Guide = '" + 
                        SqlText(((LabelControl)cn).MainText) +
                        "') and GuideNo not in ( Select GuideNo FROM POSIems Where CardGuide = "+ TypeGuide +
                        "')");
                    if (!Functions.IsGuid(cn.Name)) return;                    
                    tblN = Functions.GetString("Select TableName from POSIems Where Guide = '" + SqlText(cn.Name) + "'",DataAccessingType.FromServer);
                    tmpERy = Functions.GetString("Select IsItRay from POSIems Where TableName = '" + SqlText(tblN) + "'", DataAccessingType.FromRestaurant);
                    // A non-empty IsItRay value for the table means a print layout exists, so the
                    // user is asked whether to print through QuickPrint.
                    if (tmpERy.Length > 0)
                    {
                        if (Functions.BooleanMessegeYesNo("هل تريد طباعه الفاتورة الان."))
                        {
                            DataEntryMethods.QuickPrint((DataForm)DatabaseVoids.OpenPOS(tblN, tmp, false, null), tmpERy, "");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the POSItems rows sharing a GuideNo with the first selected label's MainText,
        /// again leaving out any GuideNo that has a row for this card.
        /// </summary>
        private void ctxBtn3_click(object c, EventArgs e)
        {
            ctxMenu.Hide();
            Dalratra.Classes.Functions.ExcuteThis("delete from POSItems where GuideNo in (select GuideNo from POSItems where Guide = '" + SqlText(((LabelControl)G1.SelectedControls[0]).MainText) +
                "') and GuideNo not in ( Select GuideNo FROM POSIems Where CardGuide = " + TypeGuide + "')");
        }
        /// <summary>
        /// Clears the Text of the POSItems row found for the first selected label on this card,
        /// only when a GuideNo above zero comes back.
        /// </summary>
        private void ctxBtn2_click(object c, EventArgs e)
        {
            ctxMenu.Hide();
            LabelControl tmp = (LabelControl)G1.SelectedControls[0];
            int No = (int)Dalratra.Classes.Functions.GetNumber("select GuideNo from POSItems where Guide = '" + SqlText(tmp.MainText) + "' and DesignType = "+ TypeGuide + "'", DataAccessingType.FromServer);
            if(No>0) Dalratra.Classes.Functions.ExcuteThis("update POSItems set Text='' where GuideNo =" + No.ToString());
        }
        private void ctxBtn1_click(object c,EventArgs e)
        {
            ctxMenu.Hide();
            PerformMouse((LabelControl)G1.SelectedControls[0]);
            ctxMenu.Hide();
        }
        /// <summary>
        /// The G1 menu items are enabled only when the first selected control is an occupied
        /// LabelControl; every other case, including an empty selection, disables them all.
        /// </summary>
        private void Ctx_Opening(object c, CancelEventArgs e)
        {
            if (G1.SelectedControls.Count > 0)
                if (G1.SelectedControls[0].GetType() == typeof(LabelControl))
                {
                    if (((LabelControl)G1.SelectedControls[0]).InComand)
                    {
                        foreach (ToolStripItem bt in G1.Ctx.Items)
                            bt.Enabled = true;
                        return;
                    }
                }
            foreach (ToolStripItem bt in G1.Ctx.Items)
                bt.Enabled = false;
        }
        /// <summary>
        /// Only names longer than 30 characters are acted on, which a 36-character Guid name set by
        /// ShowOccupied passes and "Table007" does not; child POSItems rows are deleted before the
        /// bill is checked again.
        /// </summary>
        private void ChangePointButton(LabelControl c)
        {
            if (c.Name.Length > 30)
            {
                Dalratra.Classes.Functions.ExcuteThis("delete from POSItems where GuideParent = '" + SqlText(c.Name) + "'");
                Dalratra.Classes.DatabaseValues.CheckBill(c.Name, Dalratra.Classes.DatabaseValues.BillUsePointsSystem("", c.Name), true, 0d);
            }            
        }
        /// <summary>
        /// Applies ChangePointButton to each selected LabelControl.
        /// </summary>
        private void ShowTConButton(object c, EventArgs e)
        {
            foreach (Control cn in G1.SelectedControls)
            {
                if (cn.GetType() == typeof(LabelControl)) ChangePointButton((LabelControl)cn);
            }
        }
        #endregion        

        /// <summary>
        /// Both SizeChanged and Resize of the main form refit this view.
        /// </summary>
        private void RestaurantView_SizeChanged(object c, EventArgs e)
        {
            ApplyDesignChanges();
        }

        private void RestaurantView_Resize(object c, EventArgs e)
        {
            ApplyDesignChanges();
        }

        private void RestaurantView_Load(object c, EventArgs e)
        {
        }

        /// <summary>
        /// The name is first reset to "Table" and the TabIndex padded to three digits, so TabIndex
        /// 7 gives "Table007"; an open vvPos row (DelDate null) with a CheckGuide makes the table
        /// occupied, otherwise a reservation check picks reserved or free.
        /// </summary>
        private void UpdateTableState(LabelControl c)
        {
            DataTable dt;
            int index = c.TabIndex;
            c.Name = "Table" + index.ToString("000");
            dt = Dalratra.Classes.Functions.GetTable("Select * from vvPos where TableName = '" + SqlText(c.MainText) + "' and CardGuide = '" + SqlText(CardGuide) + "' and DelDate is null", DataAccessingType.FromServer);
            if (dt.Rows.Count > 0)
            {
                if (Convert.IsDBNull(dt.Rows[0]["CheckGuide"]))
                {
                    if (IsReserved(c))
                        ShowReserved(c);
                    else
                        ShowFree(c);
                }
                else ShowOccupied(c, dt.Rows[0]);
            }
            else
            {
                if (IsReserved(c))
                    ShowReserved(c);
                else
                    ShowFree(c);
            }
        }

        /// <summary>
        /// Shows the table text with "Reserved" and the CheckDate of the matching command row, such
        /// as "T5\nReserved: 19:05", on orange; InComand is left as it was.
        /// </summary>
        private void ShowReserved(LabelControl c)
        {
            DateTime reservedAt = Convert.ToDateTime(Dalratra.Classes.Functions.GetObject("Select CheckDate from POSItems where Text = '" + SqlText(c.MainText) +
                "' and InCommand = 1 and CardGuide = " + TypeGuide + "'", DataAccessingType.FromServer));
            c.Text = c.MainText + "\n" + Translator.Term("Reserved") + ": " + reservedAt.ToString("HH:mm");
            c.BackColor = Color.Orange;
        }

        /// <summary>
        /// Sums Total over the order row and its child rows by Guid, shows it under the table text
        /// in ValuesFormat, and renames the label to the order Guid so that the move, menu and
        /// delete code can find the order; a missing TableColor falls back to red.
        /// </summary>
        private void ShowOccupied(LabelControl c, DataRow dr)
        {
            c.InComand = true;
            string text = c.MainText;
            string separator = "\n";
            double total = Dalratra.Classes.Functions.GetNumber("Select sum(Total) from vvPos where Guide = '" + SqlText(Dalratra.Classes.Functions.CString(dr["Guide"])) +
                "' or ParentGuide = '" + SqlText(Dalratra.Classes.Functions.CString(dr["Guide"])) + "'", DataAccessingType.FromServer);
            c.Text = text + separator + total.ToString(DatabaseProperties.ValuesFormat);
            c.Name = Dalratra.Classes.Functions.CString(dr["Guide"]);
            if (Dalratra.Classes.Functions.NoNumber(dr["TableColor"])) c.BackColor = Color.Red;
            else c.BackColor = Dalratra.Classes.Functions.CColor(dr["TableColor"]);
        }

        /// <summary>
        /// Restores the plain table text on light green and clears InComand.
        /// </summary>
        private void ShowFree(LabelControl c)
        {
            c.InComand = false;
            c.Text = c.MainText;
            c.BackColor = Color.LightGreen;
        }

        /// <summary>
        /// Matches by type name, and only direct children of G1 are updated.
        /// </summary>
        private void UpdateAllTables()
        {
            foreach (Control c in G1.Controls)
            {
                if (c.GetType().Name == "LabelControl")
                {
                    UpdateTableState((LabelControl)c);
                }
            }
        }

        /// <summary>
        /// Runs every 5000 ms; a non-default cursor means a move is being prepared, so the refresh
        /// is skipped until it ends.
        /// </summary>
        private void tmrRefresh_Tick(object c, EventArgs e)
        {
            if (this.Cursor != Cursors.Default) return;
            if (Statics.DataConnection.State != ConnectionState.Open) Close();
            UpdateAllTables();
        }

        /// <summary>
        /// The panels follow the table state: a free table hides the top-right and bottom-right
        /// panels, a reserved one hides both bottom panels and the main right panel, and an
        /// occupied one hides the top-right and bottom-left panels.
        /// </summary>
        public void ShowMyCtx(int x, int y)
        {
            try
            {
                LabelControl c = (LabelControl)G1.SelectedControls[0];
                bool reserved = IsReserved(c);
                ctxMenu.topSplit.Panel2Collapsed = !reserved || c.InComand;
                ctxMenu.bottomSplit.Panel1Collapsed = reserved || c.InComand;
                ctxMenu.bottomSplit.Panel2Collapsed = !c.InComand;
                ctxMenu.mainSplit.Panel2Collapsed = reserved && !c.InComand;
                ctxMenu.FormClosed += ctxMenu1_FormClosed;
                ctxMenu.Closed += ctxMenu_Closed;
                ctxMenu.Location = new Point(x, y);
                // Keeps the menu on the primary screen: with y 900, height 200 and a working area
                // ending at 1040, the bottom 1100 is too low, so Top becomes 840.
                int bottom = y + ctxMenu.Height;
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                if (bottom > area.Bottom)
                {
                    area = Screen.PrimaryScreen.WorkingArea;
                    ctxMenu.Top = area.Bottom - ctxMenu.Height;
                }
                ctxMenu.Show(this);
                ctxMenu.Activate();
            }
            catch (Exception)
            {
                Initializect();
            }
        }

        /// <summary>
        /// Counts command rows (InCommand = 1) on this card whose Text equals the table's MainText;
        /// any count above zero means reserved.
        /// </summary>
        private bool IsReserved(LabelControl c)
        {
            return Dalratra.Classes.Functions.GetNumber("Select count(*) from POSItems where Text = '" + SqlText(c.MainText) +
                "' and InCommand = 1 and CardGuide = " + TypeGuide + "'", DataAccessingType.FromServer) > 0d;
        }

        private void G1_SelectedItemsChanged(object c, EventArgs e)
        {
        }

        /// <summary>
        /// The menu is only shown for a single selection. Left to right, x is the sum of the main
        /// form, view, G1 and label offsets plus 25, so 100+0+3+50+25 gives 178; right to left, x
        /// is mirrored from the right edges and the menu's own width is subtracted, so it lines up
        /// with the label's right side.
        /// </summary>
        private void RefreshForm()
        {
            ctxMenu.Hide();
            if (G1.SelectedControls.Count == 1)
            {
                int lefPart = Left + ProgramEntry.MainForm.Left + G1.Left + G1.SelectedControls[0].Left + 25;
                if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    lefPart = ProgramEntry.MainForm.Left;
                    lefPart += ProgramEntry.MainForm.Width - (Width + Left);
                    lefPart += Width - (G1.Width + G1.Left);
                    lefPart += G1.SelectedControls[0].Left + (G1.SelectedControls[0].Width - ctxMenu.Width) - 25;
                }
                // y adds the label, view and main form tops, the height of the main form's RbMain
                // and 10 more.
                ShowMyCtx(lefPart, G1.SelectedControls[0].Top + Top + ProgramEntry.MainForm.Top + ProgramEntry.MainForm.RbMain.Height + 10);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tmrRefresh is enabled here with a 5000 ms interval, so table refreshes run from creation
        /// onwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.G1 = new nUnderControl();
            this.tmrRefresh = new Timer(this.components);
            ((ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.Controls.Add(this.G1);
            // 
            // G1
            // 
            this.G1.AllowResize = false;
            this.G1.BackColor = Color.White;
            this.G1.Location = new Point(3, 3);
            this.G1.Name = "G1";
            this.G1.Size = new Size(200, 100);
            this.G1.TabIndex = 1;
            this.G1.SelectedItemsChanged += new EventHandler(this.G1_SelectedItemsChanged);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 5000;
            this.tmrRefresh.Tick += new EventHandler(this.tmrRefresh_Tick);
            // 
            // RestaurantView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(718, 493);
            this.Name = "RestaurantView";
            this.Text = "RestaurantView";
            this.Word = "";
            this.Load += new EventHandler(this.RestaurantView_Load);
            ((ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
