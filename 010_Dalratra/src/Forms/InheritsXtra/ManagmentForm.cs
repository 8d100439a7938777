/*
 * Gives a dialog with Accept and Cancel buttons that fills its data-entry controls from stored
 * settings when loaded and writes them back on Accept. Both LoadValues and SaveValues walk the
 * control tree from the form downward and pick a control by the exact name of its runtime type. A
 * matched control is handled and its children are skipped, while any other control is searched
 * recursively. On Accept the order is: CheckControls validates, then every handler in
 * closingHandler may cancel, then SaveValues runs and the form closes. Grid controls get their
 * extra argument from StringValues, looked up by the control's Name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.InheritsXtra
{
    public partial class ManagmentForm : XtrForm
    {
        /// <summary>
        /// Set to null in the constructor, so Dispose only releases it when something has assigned
        /// a container.
        /// </summary>
        private IContainer components;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtAccept;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtClose;
        /// <summary>
        /// Looked up by control Name in both the grid save and grid load branches.
        /// </summary>
        internal TowStringsValueCollection StringValues;
        /// <summary>
        /// Multicast callback list that BtAccept_Click invokes before saving; any handler can set
        /// Cancel to stop the save and the close.
        /// </summary>
        private CancelEventHandler closingHandler;

        public ManagmentForm()
            : base()
        {
            components = null;
            InitializeComponent();

            // Images are assigned after InitializeComponent because the buttons are only created
            // there.
            BtClose.Image = ProgramResource.BtCancel;
            BtAccept.Image = ProgramResource.BtAccept;

            StringValues = new TowStringsValueCollection();

            // Seeding the list with the empty DefaultClosing means closingHandler has a target
            // when BtAccept_Click invokes it, even if AddClosing was never called.
            closingHandler += new CancelEventHandler(DefaultClosing);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            BtAccept = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            BtClose = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((ISupportInitialize)(Errp)).BeginInit();
            SuspendLayout();

            BtAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtAccept.Id = "ManagmentForm.BtAccept";
            BtAccept.ImageAlign = ContentAlignment.MiddleLeft;
            BtAccept.Location = new Point(380, 223);
            BtAccept.MyCommand = FormCommand.None;
            BtAccept.Name = "BtAccept";
            BtAccept.Size = new Size(107, 30);
            BtAccept.TabIndex = 6;
            BtAccept.Text = "Accept";
            BtAccept.Word = "Accept";
            BtAccept.Click += new EventHandler(BtAccept_Click);

            BtClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtClose.DialogResult = DialogResult.Cancel;
            BtClose.Id = "ManagmentForm.BtClose";
            BtClose.ImageAlign = ContentAlignment.MiddleLeft;
            BtClose.Location = new Point(264, 223);
            BtClose.MyCommand = FormCommand.CloseForm;
            BtClose.Name = "BtClose";
            BtClose.Size = new Size(107, 30);
            BtClose.TabIndex = 7;
            BtClose.Text = "Cancel";
            BtClose.Word = "Cancel";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(496, 262);
            Controls.Add(BtAccept);
            Controls.Add(BtClose);
            Name = "ManagmentForm";
            Text = "ManagmentForm";
            FormLoaded += new EventHandler(ManagmentForm_FormLoaded);
            ((ISupportInitialize)(Errp)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Delegate += is a read-modify-write, and Synchronized locks on the instance so concurrent
        /// add and remove calls don't overwrite each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void AddClosing(CancelEventHandler value)
        {
            closingHandler += value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void RemoveClosing(CancelEventHandler value)
        {
            closingHandler -= value;
        }

        /// <summary>
        /// Does nothing; it only keeps closingHandler non-empty.
        /// </summary>
        void DefaultClosing(object c, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Returns false at the first failing descendant. A required XtrSearchData fails when its
        /// Value is empty, and any other matched search field passes. Because each recursion level
        /// calls ShowError on the child that failed, a failure in form → panel → search shows the
        /// error on the search control and then on the panel.
        /// </summary>
        bool CheckControls(Control c)
        {
            // An exact type-name match means a subclass with another name is not checked as a
            // search field; it is only searched for children.
            string x = c.GetType().Name;

            if (x == "XtrSearchData")
            {
                if (((XtrSearchData)c).IsNeeded)
                    return (((XtrSearchData)c).Value.Length > 0);
                return true;
            }

            foreach (Control e in c.Controls) if (!CheckControls(e)) { ShowError(e); return false; }

            return true;
        }

        void BtAccept_Click(object c, EventArgs e)
        {
            if (CheckControls(this))
            {
                CancelEventArgs f = new CancelEventArgs();
                // Handlers run in the order they were added, and all share one CancelEventArgs, so
                // a later handler can undo an earlier handler's Cancel.
                closingHandler(this, f);
                if (!f.Cancel)
                {
                    // Values are written only after validation passed and no handler cancelled,
                    // and the form closes only after saving.
                    SaveValues(this);
                    Close();
                }
            }
        }

        /// <summary>
        /// Mirrors LoadValues: each branch stores one control kind to the same field that
        /// LoadValues reads, and unmatched controls are recursed.
        /// </summary>
        void SaveValues(Control c)
        {
            string value = "";
            string field = "";

            string x = c.GetType().Name;

            switch (x)
            {
                case "XtrDataNumeric":
                    // The control holds a decimal, and the stored option takes a double.
                    DatabaseProperties.SetXtrNumberOption(((XtrDataNumeric)c).SaveInField, (double)((XtrDataNumeric)c).Value);
                    return;
                case "XtrDataNumber":
                    field = ((XtrDataNumber)c).SaveInField;
                    // A number control with no SaveInField text is skipped.
                    if (!Functions.NoText(field)) DatabaseProperties.SetXtrNumberOption (field, ((XtrDataNumber)c).Value);
                    return;
                case "XtrAutoSaveGrid":
                    ((XtrAutoSaveGrid)c).SaveAll();
                    return;
                case "XtrEnterDataGrid":
                    // An entry-grid is saved only when its AutoSaveData is set.
                    if (((XtrEnterDataGrid)c).AutoSaveData) ((XtrEnterDataGrid)c).Save(StringValues [c.Name]);
                    return;
                case "XtrDataCombo":
                    value = ((XtrDataCombo)c).Value;
                    field = ((XtrDataCombo)c).SaveInField;
                    // Number-typed combos convert their text with EnCoding.Val; all other combos
                    // are stored as a string.
                    if (((XtrDataCombo)c).ValueMemberType == XtrValueMemberType.Number) DatabaseProperties.SetXtrNumberOption(field, EnCoding.Val(value));
                    else DatabaseProperties.SetStringValue(value, field);
                    return;
                case "XtrSearchData":
                    value = ((XtrSearchData)c).Value;
                    field = ((XtrSearchData)c).SaveInField;
                    // The id 1 row is deleted first, and a new row is inserted only when Value is
                    // non-empty.
                    Functions.ExcuteThis("delete from " + field + " where " + "id" + " = " + "1");
                    if (value.Length > 0) Functions.InsertValues(53, "insert into ", " where id = 1" + field + ", " + value + " where id = 1", true);
                    return;
                case "EnterCheckBoxData":
                    field = ((EnterCheckBoxData)c).SaveInField;
                    Functions.ExcuteThis("delete from " + field + " where " + "id" + " = " + "1");
                    // An unchecked box only gets the delete, so no row is inserted for it.
                    if (((EnterCheckBoxData)c).Checked) Functions.InsertValues(53, "Insert into ", " where id = 1" + ((EnterCheckBoxData)c).SaveInField + ", Checked", true);
                    return;
                case "StyledCheckBoxes":
                    SaveCheckBoxes((StyledCheckBoxes)c);
                    return;
            }

            foreach (Control a in c.Controls) SaveValues(a);
        }

        /// <summary>
        /// In String mode the whole Value goes to one field. In ItemsValues mode each item's Name
        /// is used as its own field, holding that item's checked state.
        /// </summary>
        void SaveCheckBoxes(StyledCheckBoxes c)
        {
            switch (c.ValueType)
            {
                case IValueType.String:
                    if (!Functions.NoText(c.SaveInField))
                    {
                        Functions.ExcuteThis("delete from " + c.SaveInField + " where " + "id" + " = " + "1");
                        Functions.InsertValues(53, "insert into ", " where id = 1" + c.SaveInField + ", " + c.Value + " where id = 1", true);
                    }
                    break;
                case IValueType.ItemsValues:
                    foreach (ListViewItem k in c.Items)
                    {
                        Functions.ExcuteThis("delete from " + k.Name + " where " + "id" + " = " + "1");
                        if (k.Checked) Functions.InsertValues(53, "Insert into ", " where id = 1" + k.Name + ", Value", true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads back exactly what SaveCheckBoxes wrote, using the same mode switch.
        /// </summary>
        void LoadCheckBoxes(StyledCheckBoxes c)
        {
            switch (c.ValueType)
            {
                case IValueType.String:
                    if (!Functions.NoText(c.SaveInField)) c.Value = Functions.GetString("select " + "Value" + " from " + c.SaveInField + " where " + "id" + " = " + "1", DataAccessingType.Table);
                    break;
                case IValueType.ItemsValues:
                    foreach (ListViewItem j in c.Items) j.Checked = Functions.GetBoolean ("select " + "Checked" + " from " + j.Name + " where " + "id" + " = " + "1", DataAccessingType.Table);
                    break;
            }
        }

        /// <summary>
        /// Runs once from FormLoaded and sets each recognised control from its SaveInField.
        /// </summary>
        void LoadValues(Control c)
        {
            string field = "";

            string x = c.GetType().Name;

            switch (x)
            {
                case "XtrDataNumeric":
                    ((XtrDataNumeric)c).Value = (decimal)DatabaseProperties.GetXtrNumberOption(((XtrDataNumeric)c).SaveInField);
                    return;
                case "XtrDataNumber":
                    field = ((XtrDataNumber)c).SaveInField;
                    if (!Functions.NoText(field)) ((XtrDataNumber)c).Value = DatabaseProperties.GetXtrNumberOption(field);
                    return;
                case "XtrAutoSaveGrid":
                case "XtrEnterDataGrid":
                    // Both grid kinds share this call and pass the StringValues entry for the
                    // control's name.
                    XtrGridTools.ShowGridData((XtrEnterDataGrid)c, StringValues [c.Name]);
                    return;
                case "XtrDataCombo":
                    // The number or string getter is chosen by ValueMemberType, matching the
                    // branch that SaveValues uses.
                    if (((XtrDataCombo)c).ValueMemberType == XtrValueMemberType.Number) ((XtrDataCombo)c).SetValue (DatabaseProperties.GetXtrNumberOption(((XtrDataCombo)c).SaveInField));
                    else ((XtrDataCombo)c).SetValue (DatabaseProperties.GetXtrStrinOption(((XtrDataCombo)c).SaveInField));
                    return;
                case "XtrSearchData":
                    ((XtrSearchData)c).Value = Functions.GetString("select " + "Value" + " from " + ((XtrSearchData)c).SaveInField + " where " + "id" + " = " + "1", DataAccessingType.Table);
                    return;
                case "EnterCheckBoxData":
                    ((EnterCheckBoxData)c).Checked = Functions.GetBoolean("select " + "Checked" + " from " + ((EnterCheckBoxData)c).SaveInField + " where " + "id" + " = " + "1", DataAccessingType.Table);
                    return;
                case "StyledCheckBoxes":
                    LoadCheckBoxes((StyledCheckBoxes)c);
                    return;
            }

            foreach (Control a in c.Controls) LoadValues(a);
        }

        /// <summary>
        /// Fills the controls once the base form reports that it has loaded, so the user sees the
        /// stored values before editing.
        /// </summary>
        void ManagmentForm_FormLoaded(object c, EventArgs e)
        {
            LoadValues(this);
        }
    }
}
