/*
 * A data-entry form is used as a design surface: the constructor fills default card settings and
 * maps each inherited record button to a form command, and InitializeComponent adds a card-type
 * combo and wires the Shown, load and closing handlers. When shown, the form shows all six
 * buttons, fixes its size and hides the search panel. Before load, the combo is hidden when
 * CardType is None. WndProc swallows system move commands so the window stays where the caller
 * placed it, since StartPosition is Manual. AddCrToDesign passes controls to DesignTools with this
 * form as the target.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Properties;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Custumize
{
    /// <summary>
    /// XtrDataEntryDesigner class
    /// </summary>
    public class XtrDataEntryDesigner : FormDataEntryDalratra
    {
        #region Private variables
        private IContainer components;
        /// <summary>XtrDataCombo zlCardType</summary>
        private XtrDataCombo zlCardType;
        #endregion

        #region Public variables
        /// <summary>DataViewType ViewType</summary>
        public DataViewType ViewType;
        /// <summary>ICardType CardType</summary>
        public ICardType CardType;
        /// <summary>string ArName</summary>
        public string ArName;
        /// <summary>string EnName</summary>
        public string EnName;
        /// <summary>bool AutoSaveData</summary>
        public bool AutoSaveData;
        /// <summary>Designer flags the constructor sets to false; nothing reads them (kept).</summary>
        public bool Localizer, ReadOnly;
        #endregion

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">bool disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the controls added to Controls are left to the
            // base Dispose call.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Initialize all controls
        /// </summary>
        private void InitializeComponent()
        {
            zlCardType = new XtrDataCombo();

            #region Events
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            SuspendLayout();

            #endregion
            // 
            // zlCardType
            // 
            zlCardType.ClearOnNew = false;
            zlCardType.DefaultValue = null;
            zlCardType.DrawMode = DrawMode.Normal;
            zlCardType.DropDownList = false;
            zlCardType.Filter = null;
            zlCardType.FilterBySql = "";
            zlCardType.FilteredBy = false;
            zlCardType.IsNeeded = false;
            zlCardType.Location = new Point(107, 6);
            zlCardType.LoseMethodName = "";
            zlCardType.Name = "zlCardType";
            zlCardType.ParameterName = "ILISTTABLESWK";
            zlCardType.ReserveWord = "";
            zlCardType.SaveInField = "";
            zlCardType.SearchCondition = "";
            zlCardType.Size = new Size(204, 21);
            zlCardType.SorterField = false;
            zlCardType.SourceStatement = "";
            zlCardType.TabIndex = 4;
            zlCardType.DropDownWidth = 185;
            zlCardType.ValueMemberType = XtrValueMemberType.String;
            zlCardType.ValueType = XtrComboValueType.Text;
            zlCardType.Word = "ILISTTABLESWK";
            
            #region Events
            // 
            // XtrDataEntryDesigner
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(536, 317);
            Controls.Add(zlCardType);
            Name = "XtrDataEntryDesigner";
            StartPosition = FormStartPosition.Manual;
            Text = "XtrDataEntryDesigner";
            FormClosing += new FormClosingEventHandler(XtrDataEntryDesigner_FormIsClosing);
            FormWillBeLoad += new EventHandler(XtrDataEntryDesigner_WillBeLoad);
            Shown += new EventHandler(XtrDataEntryDesigner_Shown);
            Controls.SetChildIndex(zlCardType, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ShowInTaskbar = false;
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer
        /// </summary>
        public XtrDataEntryDesigner()
        {
            // Callers set these public fields after construction and before the form loads, since
            // the load handler reads CardType then.
            components = null;
            ViewType = DataViewType.SingleForm;
            CardType = ICardType.AgentsCards;
            ArName = "";
            EnName = "";
            AutoSaveData = false;

            InitializeComponent();

            Text = "XtrDataEntryDesigner";

            // The inherited buttons get their behaviour from MyCommand; Print is set to None, so
            // it runs no record command.
            BtnClose.MyCommand = FormCommand.CloseForm;
            BtnNew.MyCommand = FormCommand.RecordNew;
            BtnDelete.MyCommand = FormCommand.RecordDelete;
            BtnInsert.MyCommand = FormCommand.RecordInsert;
            BtnPrint.MyCommand = FormCommand.None;
            BtnUpdate.MyCommand = FormCommand.RecordUpdate;

            AllowPrinting = true;
            Localizer = false;
            ReadOnly = false;
        }

        /// <summary>
        /// WndProc
        /// </summary>
        /// <param name="m">Message m</param>
        protected override void WndProc(ref Message m)
        {
            // 0x0112 is WM_SYSCOMMAND; only its move variants are filtered, and other system
            // commands such as minimise or close pass through.
            if (m.Msg == 0x0112)  // WM_SYSCOMMAND
            {
                // 61456 is SC_MOVE and 61458 is the variant sent when dragging by the title bar;
                // both are dropped before the base handler sees them.
                if (m.WParam == new IntPtr(61458) || m.WParam == new IntPtr(61456))
                {
                    return;  // The window is being moved
                }
            }

            // Every message not dropped above must reach the base handler, or the form stops
            // painting and responding.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Get MousePosition
        /// </summary>
        /// <returns>Point</returns>
        public Point GetMousePosition()
        {
            // Screen coordinates, not client coordinates; a caller placing a control on this form
            // must convert with PointToClient.
            return Cursor.Position;
        }

        /// <summary>
        /// Print button click
        /// </summary>
        /// <param name="c">object c</param>
        /// <param name="e">EventArgs e</param>
        void BtnPrintClick(object c, EventArgs e)
        {

        }

        /// <summary>
        /// Add a control to the design
        /// </summary>
        /// <param name="Cr">Control Cr</param>
        public void AddCrToDesign(Control Cr)
        {
            DesignTools.AddControlToDesign(Cr, this);
        }
        
        /// <summary>
        /// XtrDataEntryDesigner_Shown
        /// </summary>
        /// <param name="c">object c</param>
        /// <param name="e">EventArgs e</param>
        void XtrDataEntryDesigner_Shown(object c, EventArgs e)
        {
            // Setting IsVisible when the form is shown overrides anything the base form applied to
            // these buttons while loading.
            BtnClose.IsVisible = true;
            BtnNew.IsVisible = true;
            BtnDelete.IsVisible = true;
            BtnInsert.IsVisible = true;
            BtnPrint.IsVisible = true;
            BtnUpdate.IsVisible = true;
            // A fixed outer size of 552 by 355 replaces the 536 by 317 client size from
            // InitializeComponent once the window is visible.
            Size = new Size(552, 355);
            PSearch.Visible = false;
        }

        /// <summary>
        /// When form is closing
        /// </summary>
        /// <param name="c">object c</param>
        /// <param name="e">FormClosingEventArgs e</param>
        private void XtrDataEntryDesigner_FormIsClosing(object c, FormClosingEventArgs e)
        {
            // Close requests are allowed, including Close() called from code and application exit;
            // the base form's prompt about pending edits still decides.
        }

        /// <summary>
        /// XtrDataEntryDesigner_WillBeLoad
        /// </summary>
        /// <param name="c">object c</param>
        /// <param name="e">EventArgs e</param>
        private void XtrDataEntryDesigner_WillBeLoad(object c, EventArgs e)
        {
            // Both flags are cleared so the control is hidden as a window and marked hidden in its
            // own IsVisible property; with the default AgentsCards the combo stays visible.
            if (CardType == ICardType.None) zlCardType.Visible = zlCardType.IsVisible = false;
        }
    }
}
