/*
 * Binds one database row to the controls on a form and writes their values back to that row. When
 * the form loads, it selects the row whose MainField equals MyKey, and FetchDataFormFromTable
 * walks the whole control tree, filling each recognised control from the column named by its
 * SaveInField. When the user clicks OK, Save makes sure exactly one row exists for the key.
 * UpdateStringForTable then walks the same tree to build a comma-separated SET list, and Save runs
 * it as one UPDATE. MyTable, MainField and MyKey must be set before the form loads, and every
 * statement uses them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.Inherits
{
    public class FlashDataForm : ObdavoRibbonForm
    {
        /// <summary>
        /// Table name, placed as-is into every SQL statement; only the key value passes through
        /// SqlText.
        /// </summary>
        string _MyTable;
        /// <summary>
        /// Column compared with MyKey in each WHERE clause, and the only column given a value by
        /// the insert in Save.
        /// </summary>
        string _MainField;
        /// <summary>
        /// Key value of the row. If it is empty at load time, it is replaced by the form's Text
        /// after the select has run.
        /// </summary>
        string _MyKey;
        private IContainer components;
        ObdavoCancelButton obdavoCancelButton1;

        public ObdavoOKButton OkButton;

        public string MyTable
        {
            get { return _MyTable; }
            set { _MyTable = value; }
        }

        public string MainField
        {
            get { return _MainField; }
            set { _MainField = value; }
        }

        public string MyKey
        {
            get { return _MyKey; }
            set { _MyKey = value; }
        }

        /// <summary>
        /// InitializeComponent runs after the defaults are set, so the designer-created buttons
        /// exist before any handler can fire.
        /// </summary>
        public FlashDataForm()
        {
            _MyTable = "";
            _MainField = "ID";
            _MyKey = "";
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. Null is returned as null, and concatenation then adds nothing.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Chooses the branch by the exact runtime class name, so a control of any other class
        /// fills nothing itself but still has its children visited. The recursion at the end fills
        /// the entire tree from the same reader row.
        /// </summary>
        void FetchDataFormFromTable(Control c, TBReader e)
        {
            string t;
            Control k;
            t = c.GetType().Name;
            if (t != null)
            {
                switch (t)
                {
                    case "EnterTextData":
                        (c as EnterTextData).Value = Convert.ToString(e[(c as EnterTextData).SaveInField]);
                        break;
                    case "EnterBySearch":
                        if ((c as EnterBySearch).AutoSave) (c as EnterBySearch).Value = Convert.ToString(e[(c as EnterBySearch).SaveInField]);
                        break;
                    case "EnterNumberData":
                        (c as EnterNumberData).Number = Convert.ToDouble(e[(c as EnterNumberData).SaveInField]);
                        break;
                    case "PassButton":
                        // MyCoding is the Cbir column as an OLE Automation date followed by MyKey,
                        // e.g. noon on 1 Jan 1900 gives "2.5" plus the key. Value comes from the
                        // Vlprat column, whatever SaveInField says.
                        PassButton b = c as PassButton;
                        DateTime d = Convert.ToDateTime(e["Cbir"]);
                        double a = d.ToOADate();
                        b.MyCoding = a.ToString() + MyKey;
                        (c as PassButton).Value = Convert.ToString(e["Vlprat"]);
                        break;
                    case "EnterComboData":
                        if ((c as EnterComboData).SaveInField.Length > 0)
                        {
                            switch ((c as EnterComboData).ValueType)
                            {
                                case ComboValueType.Text:
                                    (c as EnterComboData).Text = Convert.ToString(e[(c as EnterComboData).SaveInField]);
                                    break;
                                // An empty stored value selects the first item instead of looking
                                // up a value.
                                case ComboValueType.ValueMember:
                                    string tf = Functions.CString(e[(c as EnterComboData).SaveInField]);
                                    if (tf.Length > 0) (c as EnterComboData).SelectedValue = tf;
                                    else (c as EnterComboData).SelectedIndex = 0;
                                    break;
                                // Stored levels start at 1 and combo indexes at 0, so a stored 3
                                // selects index 2. UpdateStringForTable adds the 1 back.
                                case ComboValueType.AccessLevel:
                                    (c as EnterComboData).SelectedIndex = Convert.ToInt32(e[(c as EnterComboData).SaveInField]) - 1;
                                    break;
                            }
                        }
                        break;
                    case "ObdavoRadioButton":
                        // Only the button whose CheckedValue matches is checked; other buttons are
                        // left as they are here.
                        if (Convert.ToInt32(e[(c as ObdavoRadioButton).SaveInField]) == (c as ObdavoRadioButton).CheckedValue) (c as ObdavoRadioButton).Checked = true;
                        break;
                    case "EnterDataGrid":
                        (c as EnterDataGrid).Load(MyKey);
                        break;
                    case "EnterDateData":
                        (c as EnterDateData).Value = Convert.ToDateTime(e[(c as EnterDateData).SaveInField]);
                        break;
                    case "EnterCheckBoxData":
                        if ((c as EnterCheckBoxData).SaveInField.Length > 0) (c as EnterCheckBoxData).Checked = Convert.ToBoolean(e[(c as EnterCheckBoxData).SaveInField]);
                        break;
                    case "ObdavoCheckboxesTabControls":
                        (c as ObdavoCheckboxesTabControls).LoadData(e);
                        break;
                    default:
                        break;
                }
            }
            foreach (Control k_loopVariable in c.Controls)
            {
                k = k_loopVariable;
                FetchDataFormFromTable(k, e);
            }
        }

        /// <summary>
        /// Returns this control's "[Field]=value" fragment followed by its descendants' fragments,
        /// joined by commas, or "" if none apply. For a text box for Name holding "Ann" that
        /// contains a checked box for Active, the result is "[Name]='Ann',[Active]=1".
        /// </summary>
        string UpdateStringForTable(Control c)
        {
            string returnValue;
            Control d;
            returnValue = "";
            string t;
            t = c.GetType().Name;
            if (t != null)
            {
                switch (t)
                {
                    case "EnterTextData":
                        if ((c as EnterTextData).SaveInField.Length > 0) returnValue = "[" + (c as EnterTextData).SaveInField + "]='" + SqlText((c as EnterTextData).Value) + "'";
                        break;
                    case "EnterBySearch":
                        if ((c as EnterBySearch).AutoSave)
                        {
                            if ((c as EnterBySearch).SaveInField.Length > 0)
                            {
                                // An empty search value is written as NULL rather than as an empty
                                // string.
                                if ((c as EnterBySearch).Value.Length > 0) returnValue = "[" + (c as EnterBySearch).SaveInField + "]='" + SqlText((c as EnterBySearch).Value) + "'"; else returnValue = "[" + (c as EnterBySearch).SaveInField + "]=NULL";
                            }
                        }
                        break;
                    case "ObdavoCheckboxesTabControls":
                        // The fragment from UpdateString is appended exactly as returned.
                        returnValue = returnValue + (c as ObdavoCheckboxesTabControls).UpdateString();
                        break;
                    case "PassButton":
                        // Always writes Vlprat, without checking SaveInField.
                        returnValue = returnValue + "[Vlprat]='" + SqlText((c as PassButton).Value) + "'";
                        break;
                    case "EnterNumberData":
                        if ((c as EnterTextData).SaveInField.Length > 0)
                        {
                            string numberText = (c as EnterNumberData).Number.ToString();
                            returnValue = "[" + (c as EnterTextData).SaveInField + "]=" + numberText;
                        }
                        break;
                    case "EnterComboData":
                        if ((c as EnterComboData).SaveInField.Length > 0)
                        {
                            switch ((c as EnterComboData).ValueType)
                            {
                                case ComboValueType.ValueMember:
                                    returnValue = "[" + (c as EnterComboData).SaveInField + "]='" + SqlText(Convert.ToString((c as EnterComboData).SelectedValue)) + "'";
                                    break;
                                case ComboValueType.Text:
                                    returnValue = "[" + (c as EnterComboData).SaveInField + "]='" + SqlText((c as EnterComboData).Text) + "'";
                                    break;
                                case ComboValueType.AccessLevel:
                                    // Writes the level as a quoted number that starts at 1.
                                    returnValue = "[" + (c as EnterComboData).SaveInField + "]='" + ((c as EnterComboData).SelectedIndex + 1).ToString() + "'";
                                    break;
                            }
                        }
                        break;
                    case "ObdavoRadioButton":
                        if ((c as ObdavoRadioButton).SaveInField.Length > 0)
                        {
                            // Unchecked buttons add nothing, so only the checked button of a group
                            // sets the column.
                            if ((c as ObdavoRadioButton).Checked)
                            {
                                string checkedText = ((c as ObdavoRadioButton).CheckedValue).ToString();
                                returnValue = "[" + (c as ObdavoRadioButton).SaveInField + "]=" + checkedText;
                            }
                        }
                        break;
                    case "EnterDataGrid":
                        (c as EnterDataGrid).SaveData(MyKey);
                        break;
                    case "EnterDateData":
                        // DateValue is placed unquoted, in whatever form the control returns it.
                        if ((c as EnterDateData).SaveInField.Length > 0) returnValue = "[" + (c as EnterDateData).SaveInField + "]=" + (c as EnterDateData).DateValue;
                        break;
                    case "EnterCheckBoxData":
                        // Convert.ToByte turns true into 1 and false into 0.
                        if ((c as EnterCheckBoxData).SaveInField.Length > 0) returnValue = "[" + (c as EnterCheckBoxData).SaveInField + "]=" + Convert.ToByte((c as EnterCheckBoxData).Checked);
                        break;
                    default:
                        break;
                }
            }
            foreach (Control d_loopVariable in c.Controls)
            {
                d = d_loopVariable;
                // A separator is added only when text precedes it and it does not already end with
                // a comma, so children with empty results never produce ",,".
                if (returnValue.Length > 0) if (!returnValue.EndsWith(",")) returnValue = returnValue + ",";
                returnValue = returnValue + UpdateStringForTable(d);
            }
            // Removes the comma left when the last children added nothing, e.g. "[A]='x'," becomes
            // "[A]='x'".
            if (returnValue.EndsWith(",")) returnValue = returnValue.Substring(0, returnValue.Length - 1);
            return returnValue;
        }

        /// <summary>
        /// Returns false at once when DataNotReady() is true. With more than one matching row, Save
        /// deletes them all and resets the count so the insert follows. With none, it inserts a row
        /// holding only the key. With exactly one, it keeps that row. Only the UPDATE is inside the
        /// try, and an exception there returns false.
        /// </summary>
        public bool Save()
        {
            if (!DataNotReady())
            {
                double Nombre1;
                string tbUdapteStr;
                Nombre1 = Functions.GetNumber("Select Count(*) AS NN From " + MyTable + " Where " + MainField + "='" + SqlText(MyKey) + "'", DataAccessingType.FirstValue);
                if (Nombre1 > 1.0)
                {
                    Functions.ExcuteThis("Delete From " + MyTable + " Where " + MainField + "='" + SqlText(MyKey) + "'");
                    Nombre1 = 0.0;
                }
                if (Nombre1 < 1.0)
                {
                    Functions.ExcuteThis("Insert Into " + MyTable + " (" + MainField + ") Values ('" + SqlText(MyKey) + "')");
                }
                // Walking the tree here also saves any grids, after the row is known to exist.
                tbUdapteStr = UpdateStringForTable(this);
                try
                {
                    if (tbUdapteStr.Length > 0)
                    {
                        Functions.ExcuteThis("Update " + MyTable + " Set " + tbUdapteStr + " Where " + MainField + "='" + SqlText(MyKey) + "'");
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        void FlashDataForm_Load(object sender, EventArgs e)
        {
            // Nothing is read unless the shared connection is open. If no row matches, the
            // controls keep their designer values.
            if (Statics.DataConnection.State == ConnectionState.Open)
            {
                TBReader reader;
                reader = Functions.GetTBReader("Select * From " + MyTable + " Where " + MainField + "='" + SqlText(MyKey) + "'", DataAccessingType.Reader);
                if (reader.Read()) FetchDataFormFromTable(this, reader);
                // The select above has already run with the empty key, so this fallback affects
                // only a later Save.
                if (MyKey.Length == 0) MyKey = this.Text;
            }
        }

        void obdavoLargeButton1_Click(object sender, EventArgs e)
        {
            // The form stays open when Save returns false, so the user can correct the input.
            if (Save()) this.Close();
        }

        void obdavoLargeButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void FlashDataForm_Resize(object sender, EventArgs e)
        {
            // Keeps both buttons 91 px above the bottom edge. OK sits 133 px from the right edge
            // and Cancel 115 px further left.
            OkButton.Top = this.Height - 91;
            obdavoCancelButton1.Top = this.Height - 91;
            OkButton.Left = this.Width - 133;
            obdavoCancelButton1.Left = this.Width - 133 - 115;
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
        /// Adds both buttons to obdavoPanel1, wires OK to Save-and-close and Cancel to close, and
        /// makes them the Accept and Cancel buttons so Enter and Esc trigger them. It also hooks
        /// the Load and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources;
            resources = new ComponentResourceManager(typeof(FlashDataForm));
            this.obdavoCancelButton1 = new ObdavoCancelButton();
            this.OkButton = new ObdavoOKButton();
            this.obdavoPanel1.SuspendLayout();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            //
            //obdavoPanel1
            //
            this.obdavoPanel1.Controls.Add(this.obdavoCancelButton1);
            this.obdavoPanel1.Controls.Add(this.OkButton);
            //
            //obdavoCancelButton1
            //
            this.obdavoCancelButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.obdavoCancelButton1.BackColor = Color.Transparent;
            this.obdavoCancelButton1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.obdavoCancelButton1.DialogResult = DialogResult.Cancel;
            this.obdavoCancelButton1.FontG = "xl iCiloxI";
            this.obdavoCancelButton1.ImageAlign = ContentAlignment.MiddleLeft;
            this.obdavoCancelButton1.Location = new Point(163, 313);
            this.obdavoCancelButton1.MyCommand = "";
            this.obdavoCancelButton1.Name = "obdavoCancelButton1";
            this.obdavoCancelButton1.Size = new Size(108, 44);
            this.obdavoCancelButton1.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("32x32", ((Image)(resources.GetObject("cancel_32.png"))))});
            this.obdavoCancelButton1.TabIndex = 7;
            this.obdavoCancelButton1.Text = "Cancel";
            this.obdavoCancelButton1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.obdavoCancelButton1.Word = "Cancel";
            this.obdavoCancelButton1.Click += new System.EventHandler(this.obdavoLargeButton2_Click);
            //
            //OkButton
            //
            this.OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OkButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.OkButton.FontG = "xl iCiloxI";
            this.OkButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.OkButton.Location = new Point(278, 313);
            this.OkButton.MyCommand = "";
            this.OkButton.Name = "BtOK";
            this.OkButton.Size = new Size(108, 44);
            this.OkButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("32x32", ((Image)(resources.GetObject("cancel_32.png"))))});
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = "OK";
            this.OkButton.TextAlign = ContentAlignment.MiddleLeft;
            this.OkButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.OkButton.Word = "OK";
            this.OkButton.Click += new System.EventHandler(this.obdavoLargeButton1_Click);
            //
            //FlashDataForm
            //
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = obdavoCancelButton1;
            this.ClientSize = new Size(395, 366);
            this.Name = "F13";
            this.Text = "F13";
            this.Load += new System.EventHandler(this.FlashDataForm_Load);
            this.Resize += new System.EventHandler(this.FlashDataForm_Resize);
            this.obdavoPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
