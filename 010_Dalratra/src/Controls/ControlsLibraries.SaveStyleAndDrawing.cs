/*
 * Saves the state of individual controls as rows in settings tables, builds rounded-rectangle
 * paths and gradient brushes for buttons, mirrors child controls for right-to-left layouts, and
 * builds a search context menu. Every SaveStyle overload does nothing when the form name is empty,
 * adds the FOR_USER column and value only when CustomsAreSame is false, and escapes text through
 * SqlText before splicing it into SQL. The menu handlers read CurrentSrhCr when clicked, so the
 * searched control must be set by then.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrPopup;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls
{
    public static partial class ControlsLibraries
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and concatenating null gives an empty literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public static void SaveStyle(Dalratra.Controls.EnterData.EnterImageData Cr, string FormName, string ForUser, bool CustomsAreSame)
        {
            if (FormName.Length > 0)
            {
                // Writes the control's row with HAS_DEFAULT_LOCATION set to '1' when a default
                // location exists, otherwise '0'. The property row below is written only in the
                // '1' case.
                Functions.ExcuteThis("Insert INTO CONTROLS_SETTINGS_BOX(FORM_NAME" + (CustomsAreSame ? "" : ",FOR_USER") + ",CONTROL_NAME,HAS_DEFAULT_LOCATION) VALUES ('" + SqlText(FormName) + "'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + SqlText(Cr.Name) + "','" + (Cr.Defaultlocation.Length > 0 ? "1" : "0") + "')");
                if (Cr.Defaultlocation.Length > 0)
                {
                    // The column list and the value list must keep the same order. FOR_USER sits
                    // between PROPERTY_NAME and PROPERTY_VALUE in both, and both drop it together.
                    Functions.InsertValues(52, "FORM_NAME,CONTROL_NAME,PROPERTY_NAME" + (CustomsAreSame ? "" : ",FOR_USER") + ",PROPERTY_VALUE",
                        "'" + SqlText(FormName) + "','" + SqlText(Cr.Name) + "','Defaultlocation'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + SqlText(Cr.Defaultlocation) + "'", true);
                }
            }
        }
        public static void SaveStyle(XtrComboBox Cr, string FormName, string ForUser, bool CustomsAreSame)
        {
            if (FormName.Length > 0)
            {
                // Stores the selected index as text under the property name 'Checked'.
                Functions.InsertValues(52, "FORM_NAME,CONTROL_NAME,PROPERTY_NAME" + (CustomsAreSame ? "" : ",FOR_USER") + ",PROPERTY_VALUE",
                    "'" + SqlText(FormName) + "','" + SqlText(Cr.Name) + "','Checked'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + Cr.SelectedIndex + "'", true);
            }
        }
        public static void SaveStyle(XtrCheckBox Cr, string FormName, string ForUser, bool CustomsAreSame)
        {
            if (FormName.Length > 0)
            {
                // Stores '1' for checked and '0' for unchecked.
                Functions.InsertValues(52, "FORM_NAME,CONTROL_NAME,PROPERTY_NAME" + (CustomsAreSame ? "" : ",FOR_USER") + ",PROPERTY_VALUE",
                    "'" + SqlText(FormName) + "','" + SqlText(Cr.Name) + "','Checked'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + (Cr.Checked ? "1" : "0") + "'", true);
            }
        }
        public static void SaveStyle(Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton Cr, string FormName, string ForUser, bool CustomsAreSame)
        {
            if (FormName.Length > 0)
            {
                // Stores the toggle state as '1' or '0', the same way as the check box overload.
                Functions.InsertValues(52, "FORM_NAME,CONTROL_NAME,PROPERTY_NAME" + (CustomsAreSame ? "" : ",FOR_USER") + ",PROPERTY_VALUE",
                    "'" + SqlText(FormName) + "','" + SqlText(Cr.Name) + "','Checked'" + (CustomsAreSame ? "" : ",'" + SqlText(ForUser) + "'") + ",'" + (Cr.Checked ? "1" : "0") + "'", true);
            }
        }

        /// <summary>
        /// Each corner arc is drawn in a radius-by-radius box, so its curve radius is half of
        /// radius. GraphicsPath joins every segment to the previous one, which bridges the small
        /// gap between each arc end and the next line.
        /// </summary>
        public static GraphicsPath CreateRoundedRectangle(Rectangle rct, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            Point p = new Point(rct.X + radius, rct.Y);
            Point p1 = new Point(rct.X + rct.Width - radius, rct.Y);
            var rectangle = new Rectangle(rct.X, rct.Y, radius, radius);

            gp.AddArc(rectangle, 180, 90);
            gp.AddLine(p, p1);
            // Reuses the corner box by moving it to p1, the top-right corner at X+Width-radius.
            rectangle.Location = p1;
            gp.AddArc(rectangle, 270, 90);

            p = new Point(rct.X + rct.Width, rct.Y + radius);
            p1 = new Point(rct.X + rct.Width, rct.Y + rct.Height - radius);
            gp.AddLine(p, p1);

            rectangle = new Rectangle(rct.X + rct.Width - radius, rct.Y + rct.Height - radius, radius, radius);

            gp.AddArc(rectangle, 0, 90);

            p = new Point(rct.X + rct.Width - radius, rct.Y + rct.Height);
            p1 = new Point(rct.X + radius, rct.Y + rct.Height);
            gp.AddLine(p, p1);

            rectangle = new Rectangle(rct.X, rct.Y + rct.Height - radius, radius, radius);
            gp.AddArc(rectangle, 90, 90);

            // Joins the bottom-left arc back to the start of the first arc, closing the outline.
            gp.CloseFigure();

            // The caller owns the returned path and should dispose it.
            return gp;
        }
        public static Brush GetButtonBrush(Rectangle Rc)
        {
            GraphicsPath p1 = CreateRoundedRectangle(Rc,4);
            PathGradientBrush pn = new PathGradientBrush(p1);
            // The center is computed from the size alone and ignores Rc.X and Rc.Y. For example,
            // Rc (0,0,80,24) gives (40,12).
            pn.CenterPoint = new PointF((float)Rc.Width / 2, (float)Rc.Height / 2);
            // A y scale of 0 flattens the focus into a horizontal band. The center colour spans
            // 95% of the width before it blends out.
            pn.FocusScales = new PointF(0.95f, 0f);
            pn.SetSigmaBellShape(0.6470588f, 0.6372549f);
            pn.CenterColor = PopUpTools.ControlBackForColor;
            pn.SurroundColors = new Color[] { PopUpTools.ControlBackColor1 };
            return pn;
        }
        public static iGCol AddCheckBokToeGrid(iGrid Tv, string ClName, string ClTerm)
        {
            iGCol Cl;
            // Adds a column 75 pixels wide whose header text is the translated term.
            Cl = Tv.Cols.Add(ClName, Translator.Term(ClTerm), 75);
            Cl.CellStyle.Type = iGCellType.Check;
            return Cl;
        }
        public static void SetRightToLeft(Control MainCr)
        {
            foreach (Control i in MainCr.Controls)
            {
                // Mirrors the position horizontally. With a parent 300 wide and a child at Left
                // 10, Width 50, the new Left is 300-(10+50)=240.
                i.Left = MainCr.Width - (i.Left + i.Width);
                // Anchors are compared by their string form. Only the four two-edge corner
                // combinations swap sides, and others such as Top|Left|Right stay as they are.
                // Nested children are not visited.
                if (i.Anchor.ToString() == (AnchorStyles.Top | AnchorStyles.Left).ToString()) i.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                else if (i.Anchor.ToString() == (AnchorStyles.Top | AnchorStyles.Right).ToString()) i.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                else if (i.Anchor.ToString() == (AnchorStyles.Bottom | AnchorStyles.Right).ToString()) i.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                else if (i.Anchor.ToString() == (AnchorStyles.Bottom | AnchorStyles.Left).ToString()) i.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            }
        }
        public static void AddSearchContextMenuToPublicTools()
        {
            ObdavoRibbonContexMenu Cmn = new ObdavoRibbonContexMenu();
            Cmn.AddButton("Report Setting", "Report Setting").Click += TryRunSearchAction;
            Cmn.AddButton("Update Form Search", "Update_Form_Search").Click += SetSearchCondition;
            Cmn.AddButton("Open Task", "Open_Task").Click += ShowSearchedCard;
            Cmn.AddButton("Edit The Search Class", "Edit_Search", false).Click += RunSearchSelectedCommand;
            Cmn.AddButton("Edit The Employee or the Agent", "Edit_Employee_Agent", false).Click += RunSearchAgentCommand;
            Cmn.AddButton("Edit the Task", "Edit_Task", false).Click += RunSearchValueCommand;
            Cmn.AddMouseUp(new EventHandler(UpdateRibbonButtons));
            // Registers the menu under this key, replacing any menu already stored there.
            Statics.PublicTools["Form_Grid_Search"] = Cmn;
        }

        private static void RunSearchValueCommand(object Cr, EventArgs e)
        {
            // Passes a query prefix that ends with an opening quote, together with the current
            // search value, to run the command for the matching task.
            DatabaseVoids.RunCommand("SELECT BRANCH,ENERTER_CODE FROM SYS_TASKS where TASK_NAME='", 0, CurrentSrhCr.Value, "");
        }

        private static void RunSearchAgentCommand(object Cr, EventArgs e)
        {
            // For agent, all-agent and employee card types, the value is first mapped to an
            // account. Nothing runs when that lookup returns no text.
            if (CurrentSrhCr.SearchAutoType == ICardType.AgentsCards || CurrentSrhCr.SearchAutoType == ICardType.AllAgents || CurrentSrhCr.SearchAutoType == ICardType.Employees)
            {
                string Arr = DatabaseValues.AgentAccount(CurrentSrhCr.Value);
                if (!Functions.NoText(Arr)) DatabaseVoids.RunCommand("SELECT BRANCH,ENERTER_CODE FROM ACCOUNTS where STYLE_ACCOUNT_NO='", 0, Arr, "");
            }
            else  DatabaseVoids.RunCommand("SELECT BRANCH,ENERTER_CODE FROM ACCOUNTS where STYLE_ACCOUNT_NO='", 0, CurrentSrhCr.Value, "");

        }

        private static void RunSearchSelectedCommand(object Cr, EventArgs e)
        {
            // Looks up the search interface row by using the current value as the search code.
            DatabaseVoids.RunCommand("SELECT BRANCH,ENERTER_CODE FROM ACTIV_SEARCH_INTERFACE where SEARCH_CODE='", 0, CurrentSrhCr.Value, "");
        }
    }
}
