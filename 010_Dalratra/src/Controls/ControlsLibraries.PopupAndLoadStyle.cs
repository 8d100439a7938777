/*
 * Static helpers for form controls: reading a control's caption and bound field name, showing a
 * control as a dropdown under another control or grid cell, hooking quick-find keys, a cached drag
 * cursor, and storing control state in the SelectionStyle table. Load methods query SelectionStyle
 * by form name and control name, adding the current user as a filter unless CustomsAreSame is
 * true. They do nothing when FormName is empty. Saving deletes the matching row first and then
 * inserts a fresh one. Every text value put into SQL first passes through SqlText.
 */
using System;
using System.Drawing;
using Dalratra.Controls.EnterDataXtra;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
namespace Dalratra.Controls { public static partial class ControlsLibraries
{
    #region '    Functions  
    /// <summary>
    /// Tries the control-specific LabelText first, then a related label for text-style controls,
    /// then Control.Text, and finally the translated replacement label of a group box.
    /// </summary>
    public static string GetControlText(Control Cr)
    {
        string ControlText = "";
        // The casts below require these three types to derive from ObdavoTextBox, or the cast
        // throws.
        if (Cr is XtrDataText || Cr is XtrDataNumber || Cr is XtrSearchData)
        {
            ControlText = ((ObdavoTextBox)Cr).LabelText;
            if (Functions.NoText(ControlText) && ((ObdavoTextBox)Cr).RelatedLabel != null)
                ControlText = ((ObdavoTextBox)Cr).RelatedLabel.Text;
        }
        else if (Cr is XtrDataTime || Cr is XtrDataDate)
            ControlText = ((Elegant.Ui.TextBox)Cr).LabelText;
        else if (Cr is XtrDataCombo)
            ControlText = ((Elegant.Ui.ComboBox)Cr).LabelText;
        else if (Cr is XtrEnterDataGrid)
            ControlText = Functions.ClearText(ProgramLanguage.Term(((XtrEnterDataGrid)Cr).Word), "*", ProgramLanguage.Term("/ To add记,Press insert key"), "...");
        else if (Cr is XtrDataNumeric || Cr is Elegant.Ui.NumericUpDown)
            ControlText = ((Elegant.Ui.NumericUpDown)Cr).LabelText;
        if (Functions.NoText(ControlText))
            ControlText = Cr.Text;
        if (Functions.NoText(ControlText))
        {
            if (Cr is ObdavoGroupBox)
                ControlText = ProgramLanguage.Term(((ObdavoGroupBox)Cr).ReplasmentLabel);
        }
        return ControlText;
    }
    /// <summary>
    /// Only these four data controls yield a field name; any other control, including combos, gives
    /// an empty string.
    /// </summary>
    public static string GetControlField(Control Cr)
    {
        if (Cr is XtrDataText)
            return ((XtrDataText)Cr).SaveInField;
        else if (Cr is XtrDataNumber)
            return ((XtrDataNumber)Cr).SaveInField;
        else if (Cr is XtrDataDate)
            return ((XtrDataDate)Cr).SaveInField;
        else if (Cr is XtrSearchData)
            return ((XtrSearchData)Cr).SaveInField;
        else
            return "";
    }
    /// <summary>
    /// Wraps Cr in a new dropdown positioned under ForCr and returns it. LoY holds the screen X of
    /// ForCr's left edge, DrY the screen Y of its bottom, and LoX the width used for alignment.
    /// </summary>
    public static SpToolStripDropDown PopupThis(Control Cr, Control ForCr)
    {
    	DropDownCloser Closer = new DropDownCloser();
    	Closer.dropDown = new SpToolStripDropDown();
    	Closer.dropDown.BackColor = ProgramProperties.StyleFormColor;
    	ToolStripControlHost Host = new ToolStripControlHost(Cr);
    	int LoX = ForCr.Width;
    	Point BackP = new Point(0,0);
      Point LocP = ForCr.PointToScreen(BackP);
      int LoY = LocP.X;
      LocP = ForCr.PointToScreen(BackP);
      int DrY = LocP.Y + ForCr.Height;
    	// For a grid, the popup aligns with the current cell. Example: a grid at screen X 500 with
    	// a cell column at X 100 and width 80 gives LoY 600, or 680 in right-to-left, so the later
    	// Show(LoY - LoX) starts at 600 again.
    	if (ForCr is XtraControls.XtrGrid.xGrid)
    	{
    		XtraControls.XtrGrid.xGrid G = (XtraControls.XtrGrid.xGrid)ForCr;
    		LoX = G.CurCell.Col.Width;
    		LoY = G.CurCell.Col.X + LoY;
    		if (G.RightToLeft == RightToLeft.Yes)
    			LoY += LoX;
        // The popup's top sits at the bottom of the current row, not at the bottom of the whole
        // grid.
        int HeaderGridHeight = G.CurCell.Row.Y + G.CurCell.Row.Height;
      	LocP = ForCr.PointToScreen(BackP);
      	DrY = HeaderGridHeight + LocP.Y;
    	}
    	// The hosted control is widened to two pixels less than the target width, and heights
    	// under 20 become 50.
    	if (Cr.Width < LoX-2) Cr.Width = LoX-2;
    	if (Cr.Height < 20) Cr.Height = 50;
    	Closer.dropDown.Items.Add(Host);
    	RightToLeft rr = ProgramProperties.RightToLeft;
    	// Mouse and key events of Cr go to the DropDownCloser, which holds the dropdown reference.
    	Cr.MouseDown += new MouseEventHandler(Closer.OnMouseDown);
    	Cr.KeyDown += new KeyEventHandler(Closer.OnKeyDown);
		// When a main form exists, its direction overrides the program-wide setting.
		if (Launcher.ProgramEntry.MainForm!=null) rr = Launcher.ProgramEntry.MainForm.RightToLeft;
        // In right-to-left mode the popup is shifted left by LoX.
        if (rr == RightToLeft.Yes)
    		Closer.dropDown.Show(LoY - LoX, DrY);
    	else
    		Closer.dropDown.Show(LoY, DrY);
    	return Closer.dropDown;
    }
    /// <summary>
    /// Returns whether quick find is on. Each call that reaches the subscription adds another
    /// KeyDown handler, so repeated calls on one control stack handlers.
    /// </summary>
    public static bool SetQuickFind(XtrDataText Cr)
    {
        TextAutoFindLoc TL;
        QuickFindState State = new QuickFindState();
        State.text = Cr;
        // The TextAutoFindLoc instance is not kept, so any effect comes from its constructor.
        if (Cr.AutoFind)
        {
            TL = new TextAutoFindLoc(Cr);
        }
        if (Voids.QueckFindOn)
        {
            if (Cr != null || Cr is XtrDataNumber)
            {
                XtrDataText ToXtrDataText = Cr;
                KeyEventHandler MyEvent = new KeyEventHandler(State.OnKeyDown);
                ToXtrDataText.KeyDown += MyEvent;
            }
            return true;
        }
        else
            return false;
    }
    #endregion
    #region '    Drag Cursor  
    private static void DoNothing(object c, EventArgs e) { }
    /// <summary>
    /// Built on first access from the resource bytes and reused afterwards.
    /// </summary>
    public static Cursor DragCursor
    {
        get
        {
            if (cachedDragCursor == null)
            {
                cachedDragCursor = new Cursor(new System.IO.MemoryStream(SpResource.CURSOR01));
            }
            return cachedDragCursor;
        }
    }
    #endregion
    #region '    Initialise Right to left
    /// <summary>
    /// The instance is discarded, so its constructor does all the work.
    /// </summary>
    public static void AddRightToLeftGroupPrepare(Control Cr)
    {
        GroupsRightToLeftPrepare gr = new GroupsRightToLeftPrepare(Cr);
    }
    #endregion
    #region '    Style    
    /// <summary>
    /// Null becomes an empty string through concatenation, and single quotes are doubled so values
    /// stay inside SQL literals; for example, it's becomes it''s.
    /// </summary>
    private static string SqlText(object Value)
    {
        return (Value + "").Replace("'", "''");
    }
    public static void LoadStyle(this Controls.DalratraControls.XtrToolStrip.XtrToolStrip Cr, string FormName, bool CustomsAreSame)
    {
        foreach (ToolStripItem T in Cr.Items)
        {
            LoadStyle(T, FormName, CustomsAreSame);
        }
    }
    /// <summary>
    /// The query runs for every item, but only toolstrip check boxes use the result.
    /// </summary>
    public static void LoadStyle(ToolStripItem Cr, string FormName, bool CustomsAreSame)
    {
        if (FormName.Length > 0)
        {
            object O = Functions.GetObject("SELECT TOP 1 Value FROM SelectionStyle WHERE FormName='" + SqlText(FormName) + "' AND ControlName = '" + SqlText(Cr.Name) + "' " +
                 (CustomsAreSame ? "" : " AND UserCode = '" + SqlText(Statics.CurrentUser) + "'"), DataAccessingType.Menu);
            if (Cr is DalratraControls.XtrToolStrip.XtrToolStripCheckBox)
                ((DalratraControls.XtrToolStrip.XtrToolStripCheckBox)Cr).Checked = Functions.CBoolean(O);
        }
    }
    public static void LoadStyle(this XtrToggleButton Cr, string FormName, bool CustomsAreSame)
    {
        if (FormName.Length > 0)
        {
            string St = Functions.GetString("SELECT TOP 1 Value FROM SelectionStyle WHERE FormName='" + SqlText(FormName) + "' AND ControlName = '" + SqlText(Cr.Name) + "' " +
                 (CustomsAreSame ? "" : " AND UserCode = '" + SqlText(Statics.CurrentUser) + "'"), DataAccessingType.Menu);
            // An empty value leaves the toggle unchanged; any positive number checks it, and zero
            // or less unchecks it. A value that fails to parse is swallowed and leaves the state
            // unchanged.
            if (!Functions.NoText(St))
            {
                try
                {
                    if (EnCoding.Val(St) > 0) Cr.Checked = true; else Cr.Checked = false;
                }
                catch { }
            }
        }
    }
    public static void LoadStyle(this EnterDataDalratra.XtrComboBox Cr, string FormName, bool CustomsAreSame)
    {
        if (FormName.Length > 0)
        {
            int SelectedIndex = (int)EnCoding.Val(Functions.GetString("SELECT TOP 1 Value FROM SelectionStyle WHERE FormName='" + SqlText(FormName) + "' AND ControlName = '" + SqlText(Cr.Name) + "' " +
                 (CustomsAreSame ? "" : " AND UserCode = '" + SqlText(Statics.CurrentUser) + "'"), DataAccessingType.Menu));
            // Stored indexes at or above Items.Count are ignored, so a shortened list keeps its
            // current selection.
            if (SelectedIndex < Cr.Items.Count)
                Cr.SelectedIndex = SelectedIndex;
        }
    }
    public static void LoadStyle(this XtrCheckBox Cr, string FormName, bool CustomsAreSame)
    {
        if (FormName.Length > 0)
        {
            object O = Functions.GetObject("SELECT TOP 1 Value FROM SelectionStyle WHERE FormName='" + SqlText(FormName) + "' AND ControlName = '" + SqlText(Cr.Name) + "' " +
                 (CustomsAreSame ? "" : " AND UserCode = '" + SqlText(Statics.CurrentUser) + "'"), DataAccessingType.Menu);
            // A missing value leaves the check box as it is.
            if (!Functions.NoText(O))
                Cr.Checked = (EnCoding.Val(O) > 0);
        }
    }

    public static void LoadStyle(this EnterData.EnterImageData Cr, string FormName, bool CustomsAreSame)
    {
        if (FormName.Length > 0)
        {
            // TOP 1 means at most one row is read. Defaultlocation is set only when that row's
            // AdditionalInfo contains the tag <defaultlocation>, compared case-insensitively.
            TBReader RSS = Functions.GetTBReader("Select top 1 AdditionalInfo, Value from SelectionStyle where FormName='" + SqlText(FormName) + "' and ControlName = '" + SqlText(Cr.Name) + "'" +
                (CustomsAreSame ? "" : " AND UserCode = '" + SqlText(Statics.CurrentUser) + "'"),
                DataAccessingType.Menu);
            string TT = null;
            while (RSS.Read())
            {
                TT = RSS.GetString("AdditionalInfo");
                if (TT != null)
                {
                    if (!TT.ToLower().Contains("<defaultlocation>")) continue;
                    Cr.Defaultlocation = RSS.GetString("Value");
                    continue;
                }
            }
        }
    }
    public static void SaveStyle(Controls.DalratraControls.XtrToolStrip.XtrToolStrip Cr, string FormName, string ForUser, bool CustomsAreSame)
    {
        foreach (ToolStripItem T in Cr.Items)
        {
            SaveStyle(T, FormName, ForUser, CustomsAreSame);
        }
    }
    /// <summary>
    /// The DELETE runs for every item, even when FormName is empty. Only toolstrip check boxes with
    /// a form name get a new row, so other items simply lose any stored value.
    /// </summary>
    public static void SaveStyle(ToolStripItem Cr, string FormName, string ForUser, bool CustomsAreSame)
    {
        
        Functions.ExcuteThis("DELETE FROM SelectionStyle WHERE FormName='" + SqlText(FormName) + "' AND ControlName = '" + SqlText(Cr.Name) + "' " +
             (CustomsAreSame ? "" : " AND UserCode = '" + SqlText(ForUser) + "'"));
        if (Cr is DalratraControls.XtrToolStrip.XtrToolStripCheckBox)
        {
            if (FormName.Length > 0)
            {
                const int ActionCode = 52;
                string DV = "INSERT INTO SelectionStyle (ControlName,FormName" + (CustomsAreSame ? "" : ",UserCode") + ",Value,ActionCode)";
                // The check state is stored as 0 or 1 through Convert.ToByte. The ActionCode
                // column receives the literal 1, while 52 is passed to InsertValues as its own
                // argument.
                Functions.InsertValues(ActionCode, DV, "('" + SqlText(Cr.Name) + "','" + SqlText(FormName) + "'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + Convert.ToByte(((DalratraControls.XtrToolStrip.XtrToolStripCheckBox)Cr).Checked) + "',1)", true);
            }
        }
    }
    #endregion
}}
