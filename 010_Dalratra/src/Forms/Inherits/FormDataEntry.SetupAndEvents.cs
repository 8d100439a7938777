/*
 * Sets up the data-entry form's security selector, discovers special input controls in its control
 * tree, and wires record lifecycle events to handlers that validate, save and recalculate.
 * Form_NeedToChangeData walks the controls and fills GridsToSave, imageDataList and
 * linkedControls, which later steps read. AttachEventHandlers subscribes only to grids already in
 * GridsToSave, so grids added afterwards get no recalc handlers. An insert flows through
 * OnInsertRecord: Record_Insert yields a key, which becomes CurrentGuide, grids flagged
 * AutoSaveWithForm save under it, DataInsertSuccessfuly subscribers are raised and a new record
 * begins. ExcuteThis writes each image control's bitmap as PNG bytes into the row matched by
 * GuideField.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Forms;
using Dalratra.Forms;
using Dalratra.Properties;

namespace Dalratra.Forms.Inherits
{
	/// <summary>
	/// Form of entering data
	/// </summary>
    public partial class FormDataEntry : ObdavoRibbonForm
    {
        /// <summary>
        /// Fills MySec with four themes, each a translated caption, a key and an image, then
        /// selects the first one before applying security rules and loading card data.
        /// </summary>
        void ConfigureControls()
        {
            MySec.Name = StringTable.StringTable.GetString2(112104);
            MySec.DrawMode = DrawMode.Normal;
            MySec.Caption = StringTable.StringTable.GetString2(150364);
            MySec.Text = StringTable.StringTable.GetString2(11838);
            MySec.Sorted = false;
            MySec.ImageSize = new Size(16, 16);
            AddTheme(Translator.Term(StringTable.StringTable.GetString2(179600)), StringTable.StringTable.GetString2(31510), Resources.I1);
            AddTheme(Translator.Term(StringTable.StringTable.GetString2(6034)), StringTable.StringTable.GetString2(74660), Resources.I2);
            AddTheme(Translator.Term(StringTable.StringTable.GetString2(179610)), StringTable.StringTable.GetString2(74550), Resources.I3);
            AddTheme(Translator.Term(StringTable.StringTable.GetString2(179626)), StringTable.StringTable.GetString2(74440), Resources.I4);
            MySec.SelectedIndex = 0;
            switch (SecurityMode)
            {
                // None and ByAllow share one branch that clears SaveInField and hides the
                // selector; any other mode keeps it visible.
                case SecurityType.None:
                case SecurityType.ByAllow:
                    MySec.SaveInField = "";
                    MySec.Visible = false;
                    break;
            }
            LoadCardAth();
        }
        /// <summary>
        /// Applies DefaultCurrncy only when the currency card exists and has no DefaultKey of its
        /// own.
        /// </summary>
        void SetDefaultCurrency()
        {
            if (cardCurrency != null && cardCurrency.DefaultKey.Length == 0)
                cardCurrency.Value = DefaultCurrncy;
        }
        /// <summary>
        /// Event of the need recalculating the form when a data in database effects on another form data.
        /// </summary>
        public event EventHandler NeedToRecalc
        {
            // Backed by needToRecalcHandler, which OnCurrencyValueChanged invokes directly.
            add { needToRecalcHandler += value; }
            remove { needToRecalcHandler -= value; }
        }
        void OnCurrencyValueChanged(object c, EventArgs e)
        {
            // An empty currency value leaves the rate untouched and raises nothing.
            if (cardCurrency.Value.Length > 0)
            {
                cardCurrencyRate.Number = DatabaseValues.CurrencyRate(cardCurrency.Value);
                needToRecalcHandler(c, e);
            }
        }
        void ExcuteThis(string Did)
        {
            // Did is placed into the query text as given, so the caller passes it in the form the
            // GuideField column needs.
            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM " + MyDataSource + " WHERE " + GuideField + "=" + Did + StringTable.StringTable.GetString2(1378), Statics.DataConnection);            
            DataTable dt = new DataTable();
            // The command builder derives the UPDATE that da.Update needs from this SELECT.
            SqlCommandBuilder cmb = new SqlCommandBuilder(da);
            da.Fill(dt);
            // Only the first matching row receives images; with no match nothing is assigned.
            if (dt.Rows.Count > 0)
                foreach (EnterImageData EID in imageDataList)
                {
                    try
                    {
                        if (EID.Bitmap != null)
                        {
                            MemoryStream MS = new MemoryStream();
                            EID.Bitmap.Save(MS, System.Drawing.Imaging.ImageFormat.Png);
                            byte[] arrImage = MS.GetBuffer();
                            dt.Rows[0][EID.SaveInField] = arrImage;
                        }
                        else dt.Rows[0][EID.SaveInField] = null;
                    }
                    catch
                    {
                        // If assigning to the row throws, the field is set by a separate UPDATE
                        // statement instead; if that also fails a message is shown and the loop
                        // moves on to the next image.
                        string s = "UPDATE " + MyDataSource + " SET " + EID.SaveInField + StringTable.StringTable.GetString2(212134);
                        try
                        {
                            Functions.ExcuteThis(s);
                        }
                        catch
                        {
                            Functions.MsgBox("SLAM5092178921PW");
                        }
                    }
                }
            // All image assignments are written back in this single call after the loop.
            da.Update(dt);
        }
        /// <summary>
        /// Recursive walk: every container passed in gets a TextChanged hook, and controls of none
        /// of the listed types are recursed into. Matching uses exact type equality, so subclasses
        /// of these types are treated as plain containers. Grids, image, number and panel controls
        /// are collected but not descended into. Nothing runs until ProgramLoaded is set.
        /// </summary>
        void Form_NeedToChangeData(Control c)
        {
            if (!ProgramProperties.ProgramLoaded) return;
            c.TextChanged += new EventHandler(MarkDataChanged);
            foreach (Control ce in c.Controls)
            {
                if (ce.GetType().Equals(typeof(EnterDataGrid)))
                {
                    GridsToSave.Add((EnterDataGrid)ce);
                    // Only grids with AutoRecalc recalculate on each committed edit.
                    if (((EnterDataGrid)ce).AutoRecalc) ((EnterDataGrid)ce).AfterCommitEdit += new iGAfterCommitEditEventHandler(OnGridCommit);
                }
                else if (ce.GetType().Equals(typeof(EnterImageData)))
                {
                    imageDataList.Add((EnterImageData)ce);
                }
                else if (ce.GetType().Equals(typeof(EnterNumberData)))
                {
                    // Only AutoNumber fields get the Return-key and TextAlignChanged lookups.
                    if (((EnterNumberData)ce).AutoNumber)
                    {
                        ce.KeyDown += new KeyEventHandler(OnNumberKeyDown);
                        ((EnterNumberData)ce).TextAlignChanged += new EventHandler(OnNumberAutoEntered);
                    }
                }
                else if (ce.GetType().Equals(typeof(Panel)))
                {
                    linkedControls.Add(ce);
                }
                else Form_NeedToChangeData(ce);
            }
        }
        void RunCustomAction(int number, string field)
        {
            // Selects GuideField from TableName where the given field matches the number, narrowed
            // by SearchCriteria when one is set.
            string s = StringTable.StringTable.GetString2(6482) + GuideField + StringTable.StringTable.GetString2(157600) + TableName + " WHERE " + field + StringTable.StringTable.GetString2(8420) + number.ToString();
            if (SearchCriteria.Length > 0)
                s = s + StringTable.StringTable.GetString2(8702) + SearchCriteria;
            string guide = Functions.GetString(s, DataAccessingType.Database);
            // No matching key leaves the current record unchanged.
            if (guide.Length > 0)
                SetCurrentRecord(guide);
        }
        void OnNumberAutoEntered(object sender, EventArgs e)
        {
            EnterNumberData END = (EnterNumberData)sender;
            // Zero or negative numbers trigger no lookup.
            if (END.Number > 0)
            {
                RunCustomAction((int)END.Number, END.SaveInField);
            }
        }
        void OnNumberKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key starts the lookup; other keys pass through.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                EnterNumberData END = (EnterNumberData)sender;
                if (END.Number > 0)
                {
                    RunCustomAction((int)END.Number, END.SaveInField);
                }
            }
        }
        void MarkDataChanged(object sender, EventArgs e)
        {
            // Changes made while a record is being shown, or while grid editing is off, do not set
            // IsChanging.
            if (!InShowRecord)
            {
                if (gridEditEnabled)
                {
                    IsChanging = true;
                }
            }
        }
        void OnGridCommit(object sender, iGAfterCommitEditEventArgs e)
        {
            if (!ProgramProperties.ProgramLoaded) return;
            // Recalculates first, then flags the form as changed.
            ReCalcForm();
            IsChanging = true;
        }
        /// <summary>
        /// Field of identity that used to identify the data
        /// </summary>
        public string IDField
        {
            // IDField, MyDataSourceCondition and MyDataSource expose IdField, SearchCriteria and
            // TableName; the latter two feed the queries in RunCustomAction and ExcuteThis.
            get { return IdField; }
            set { IdField = value; }
        }
        /// <summary>
        /// Add a condition to the statment
        /// </summary>
        public string MyDataSourceCondition
        {
            get { return SearchCriteria; }
            set { SearchCriteria = value; }
        }
        /// <summary>
        /// Table of the data source
        /// </summary>
        public string MyDataSource
        {
            get { return TableName; }
            set { TableName = value; }
        }        

        void LayoutControls()
        {
            // Fixed margins: a 1000 by 600 form gives an 812-wide tool strip and a 558 by 527
            // panel.
            toolStrip1.Width = this.Width - 188;
            obdavoPanel2.Width = this.Width - 442;
            obdavoPanel2.Height = this.Height - 73;
        }
        void OnRefreshRequested2(object sender, EventArgs e)
        {
            RefreshRibbon();
        }
        void AttachEventHandlers()
        {
            // Insert and update validation cancel through e.Cancel; the after-insert, after-update
            // and after-delete events run the matching record operations.
            RecordLoaded += new EventHandler(OnFormShown2);
            RecordLoading += new CancelEventHandler(OnBeforeClose);
            beforeDataInsert += new CancelEventHandler(ValidateBeforeSave);
            beforeDataUpdate += new CancelEventHandler(ValidateBeforeClose);
            beforeDataDelete += new CancelEventHandler(OnBeforeDelete);
            dataRecordNew += new CancelEventHandler(OnPreSaveHook);
            afterInsert += new EventHandler(OnInsertRecord);
            afterUpdate += new EventHandler(OnUpdateRecord);
            afterDelete += new EventHandler(OnDeleteRecord);
            dataDeletedHandler += new EventHandler(OnFormActivated);
            dataWillBeInserted += new CancelEventHandler(OnBeforeHide);
            dataWillBeUpdated += new CancelEventHandler(OnBeforeDeactivate);
            deleteFailed += new EventHandler(OnFormShown);
            dataInsertSuccessfulyHandler += new EventHandler(OnFormMoved);
            currencyChanged += new EventHandler(OnFormResized);
            dataWillBeDeleted += new CancelEventHandler(OnBeforeClosing);
            // Subscribes only to grids collected so far by Form_NeedToChangeData.
            foreach (EnterDataGrid grid in GridsToSave)
            {
                grid.NeedToRecalc += new EventHandler(OnGridNeedToRecalc);
                grid.DataLoaded += new EventHandler(OnGridDataLoaded);
            }
        }
        void OnBeforeClosing(object sender, CancelEventArgs e)
        {
        }
        void OnFormShown(object sender, EventArgs e)
        {
        }
        void OnFormActivated(object sender, EventArgs e)
        {
        }
        void OnBeforeDeactivate(object sender, CancelEventArgs e)
        {
        }
        void OnBeforeHide(object sender, CancelEventArgs e)
        {
        }
        void OnSecondaryEvent(object sender, EventArgs e)
        {
        }
        void OnFormResized(object sender, EventArgs e)
        {
        }
        void OnFormMoved(object sender, EventArgs e)
        {
        }
        void OnGridDataLoaded(object sender, EventArgs e)
        {
            // A grid finishing its load and a grid requesting a recalc both recompute the whole
            // form.
            ReCalcForm();
        }
        void OnGridNeedToRecalc(object sender, EventArgs e)
        {
            ReCalcForm();
        }
        void OnBeforeDelete(object sender, CancelEventArgs e)
        {
        }
        void OnDeleteRecord(object sender, EventArgs e)
        {
            Record_Delete();
        }
        void OnUpdateRecord(object sender, EventArgs e)
        {
            Record_Update();
        }
        void ValidateBeforeClose(object sender, CancelEventArgs e)
        {
            // Blocks the update and shows a message when CanUpdate returns false.
            if (!CanUpdate())
            {
                e.Cancel = true;
                Functions.MsgBox(StringTable.StringTable.GetString2(209316));
            }
        }
        /// <summary>
        /// Raised by OnInsertRecord only after a key is obtained and grids are saved.
        /// </summary>
        public event EventHandler DataInsertSuccessfuly
        {
            add { dataInsertSuccessfulyHandler += value; }
            remove { dataInsertSuccessfulyHandler -= value; }
        }
        void OnInsertRecord(object sender, EventArgs e)
        {
            string guide = Record_Insert();
            // An empty key means the insert produced no record, so grids are not saved and no
            // event is raised.
            if (guide.Length > 0)
            {
                CurrentGuide = guide;
                SaveGridsWithForm(guide);
                dataInsertSuccessfulyHandler(sender, e);
                // A new record starts only after the key has been used for the grids and the
                // event.
                BeginNewRecord();
            }
        }
        void SaveGridsWithForm(string guide)
        {
            foreach (EnterDataGrid grid in GridsToSave)
            {
                // Grids without AutoSaveWithForm are not saved here.
                if (grid.AutoSaveWithForm) grid.SaveData(guide);
            }
        }
        void ValidateBeforeSave(object sender, CancelEventArgs e)
        {
            // Shows the same message as a blocked update when CanInsert returns false.
            if (!CanInsert())
            {
                e.Cancel = true;
                Functions.MsgBox(StringTable.StringTable.GetString2(209316));
            }
        }
        void OnPreSaveHook(object sender, CancelEventArgs e)
        {
        }
        bool CanEditRecord()
        {
            // Validation starts at the form itself and covers its control tree.
            return ValidateControlsWithCondition(this);
        }
    }
}
