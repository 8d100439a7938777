/*
 * A base data-entry form that binds one record of the table named by SaveInTable to its child
 * controls, tracks whether that record has unsaved edits, and raises events before and after each
 * load, insert, update and delete. The constructor sets defaults and subscribes the form's own
 * handlers. FormLoaded applies block rules and loads event statements, or closes the form when
 * every operation is blocked. ShowMe or ReturnOnly walks the control tree with PrepareControls to
 * hook change events and collect controls that are saved separately. The Shown handler then opens
 * the record in CurrentGuide or starts a new one. Control changes flow into SetPendingChange,
 * which raises ValueChanged, and closing with pending edits asks the user first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.Forms;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using System.Collections.Generic;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
namespace Dalratra.Forms.InheritsDalratra
{
    public partial class DataForm : XtrForm
    {
        public double LastRate;
        public FormCommand RunningCommand;
        /// <summary>
        /// Created on the first SetProperty call, so GetProperty returns null for every name until
        /// something has been stored.
        /// </summary>
        private PropertiesCollection MyProperties;
        public event IntAndStringEventHandler DataImpoted;
        private XtrSearchData mainCardControl;
        public string ViewSource;
        private ICardType _dataCardType;
        public bool UnLockCurRecord;
        internal bool monitorOnLoad;
        internal bool monitorOnUpdate;
        public bool SkipRulesForAdmin;
        public bool ReadyForEnterData;
        public bool InSaveData;
        public double RecordShownTime;
        public EventDetails MyEvents;
        public string AutoSetControlFocus;
        public bool AutoLoadImages;
        public string DataCondition;
        public bool AllowDinamicTools;
        public bool IsXtrDataEntry;
        public bool WithMsg;
        public string Type2Value;
        public bool WithSearch;
        public TBReader MyReader;
        /// <summary>
        /// Raises DataImpoted only when it has subscribers; note that the event args take the
        /// import type first and the text second, the reverse of this method's parameters.
        /// </summary>
        public void AffectDataImpoted(string Txt, int ImportType)
        {
            if (DataImpoted != null)
                DataImpoted(new IntAndStringEventArgs(ImportType, Txt));
        }
        public XtrSearchData MainCardControl
        {
            get
            {
                return mainCardControl;
            }
            set
            {
                mainCardControl = value;
            }
        }
        /// <summary>
        /// Resolved from SaveInTable on the first read while it still holds the constructor's None,
        /// then cached, so changing SaveInTable afterwards does not change it; a None result is
        /// looked up again on the next read.
        /// </summary>
        public ICardType DataCardType
        {
            get
            {
                if (_dataCardType == ICardType.None)
                    _dataCardType = DatabaseValues.GetSourceType(SaveInTable);
                return _dataCardType;
            }
        }
        public Object GetProperty(String PName)
        {
            if (MyProperties == null)
                return null;
            else
                return MyProperties[PName];
        }
        public void SetProperty(String PName, Object PValue)
        {
            if (MyProperties == null)
                MyProperties = new PropertiesCollection();

            MyProperties[PName] = PValue;
        }
        public event EventHandler SaveButtonClicked;
        internal XtrDataNumber cardRate;
        internal XtrSearchData cardCurrency;
        public XtrDataNumber CardRate
        {
            get
            {
                return cardRate;
            }
            set
            {
                cardRate = value;
            }
        }
        public XtrSearchData CardCurrency
        {
            get
            {
                return cardCurrency;
            }
            set
            {
                cardCurrency = value;
            }
        }
        internal int tableNumber = -1;
        /// <summary>
        /// Values of zero or less count as unresolved, so the lookup from saveInTable repeats on
        /// each read until it yields a positive number (the field starts at -1).
        /// </summary>
        public int MyTable
        {
            get
            {
                if (tableNumber <= 0)
                    tableNumber = Functions.GetTableNumber(saveInTable);
                return tableNumber;
            }
        }
        private String myType = "";

        /// <summary>
        /// Read from the form's "Hash" control property on first use and cached; an empty result
        /// leaves the field empty, so the next read asks again.
        /// </summary>
        public string MyType
        {
            get
            {
                if (myType.Length < 1)
                    myType = this.GetControlProperty("Hash").ToString();
                return myType;
            }
        }
        /// <summary>
        /// Linear scan of MyEvents, which FormLoaded fills; returns the statement of the first
        /// entry with the given type, or an empty string when none matches.
        /// </summary>
        public String GetEvent(EventType Envt)
        {
            for (int i = 0; i < MyEvents.Count; i++)
            {
                if (MyEvents[i].EventType == Envt)
                    return MyEvents[i].Statement;
            }
            return "";
        }
        private string showStatement;
        /// <summary>
        /// Built only while empty and cached after that. AutoLoadImages chooses between a plain SQL
        /// prefix joined to SaveInTable and a string fetched from the database by a query built
        /// around SaveInTable.
        /// </summary>
        public String ShowStatement
        {
            get
            {
                if (Functions.NoText(showStatement))
                {
                    if (AutoLoadImages)
                        showStatement = MainLinksInfo.SqlString(19278) + SaveInTable;
                    else
                        showStatement = Functions.GetString(MainLinksInfo.SqlString(19310) + SaveInTable + MainLinksInfo.SqlString(2094), DataAccessingType.RecordSetOnce);
                }
                return showStatement;
            }
        }
        public event EventHandler ErrorInLoadData;
        /// <summary>
        /// Each subscriber gets the same CancelEventArgs, so any one setting Cancel vetoes the
        /// update; the constructor's DataWillUpdate subscriber also forwards it to BeforeDataSave.
        /// </summary>
        public bool CancelDataUpdate()
        {
            System.ComponentModel.CancelEventArgs e = new CancelEventArgs();
            if (this.BeforeDataUpdate != null)
                this.BeforeDataUpdate(null, e);
            return e.Cancel;
        }
        /// <summary>
        /// Same pattern as CancelDataUpdate; the constructor's DataWillInsert subscriber forwards
        /// the check to BeforeDataSave, so a save handler can veto an insert too.
        /// </summary>
        public bool CancelDataInsert()
        {
            System.ComponentModel.CancelEventArgs e = new CancelEventArgs();
            if (BeforeDataInsert != null)
                BeforeDataInsert(null, e);
            return e.Cancel;
        }
        /// <summary>
        /// Returns false unless a BeforeDataDelete subscriber sets Cancel; the only subscriber
        /// added by the constructor leaves it untouched.
        /// </summary>
        public bool CancelDataDelete()
        {
            System.ComponentModel.CancelEventArgs e = new CancelEventArgs();
            if (BeforeDataDelete != null)
                BeforeDataDelete(null, e);
            return e.Cancel;
        }
        /// <summary>
        /// The success event is raised first; the pending flag is then cleared with
        /// ForceNotRecalcNonSaved true for the duration, so ValueChanged handlers reached from
        /// SetPendingChange can see that this clear comes from a save. The flag stays set if
        /// InSetNewRecord or PauseCalculation makes SetPendingChange return early.
        /// </summary>
        public void SetDataUpdated()
        {
            DataUpdateSuccessfully(this, null);
            ForceNotRecalcNonSaved = true;
            SetPendingChange(false);
            ForceNotRecalcNonSaved = false;
        }
        public void SetDataInserted()
        {
            DataInsertedSuccessfully(this, null);
            ForceNotRecalcNonSaved = true;
            SetPendingChange(false);
            ForceNotRecalcNonSaved = false;
        }
        /// <summary>
        /// This and the next three raisers call their event without a null check; the constructor
        /// subscribes a handler to each, which keeps the delegate non-null unless that handler is
        /// removed.
        /// </summary>
        public void SetDataDeleted()
        {
            DataDeletedSuccessfully(null, null);
        }
        public void SetDataLoaded()
        {
            DataRecordLoaded(null, null);
        }
        public void SetDataWillBeLoaded()
        {
            DataRecordWillBeLoad(null, null);
        }
        public void SetDataNew()
        {
            DataRecordNew(this, null);
        }
        /// <summary>
        /// InSaveData is true only while handlers run, which makes the CardType2 setter store
        /// values directly instead of going through AllowType; the result is whatever Value the
        /// handlers leave in the args.
        /// </summary>
        public bool SetDataWillBeInsert()
        {
            InSaveData = true;
            BooleanEventArgs E1 = new BooleanEventArgs();
            DataWillBeInserted(this, E1);
            InSaveData = false;
            return E1.Value;
        }
        /// <summary>
        /// Same InSaveData bracket as SetDataWillBeInsert, without a result.
        /// </summary>
        public void SetDataWillBeUpdate()
        {
            InSaveData = true;
            DataWillBeUpdated(this, null);
            InSaveData = false;
        }
        /// <summary>
        /// Unlike the other raisers this one checks for null, because the constructor adds no
        /// handler to DataDeleteFailed.
        /// </summary>
        public void SetDataDeleteFailed()
        {
            if (DataDeleteFailed != null)
                DataDeleteFailed(this, null);
        }
        public void SetDataWillBeDelete()
        {
            DataWillBeDeleted(this, null);
        }
        public event System.ComponentModel.CancelEventHandler BeforeDataUpdate;
        public event System.ComponentModel.CancelEventHandler BeforeDataInsert;
        public event System.ComponentModel.CancelEventHandler BeforeDataDelete;
        public event System.ComponentModel.CancelEventHandler BeforeDataSave;
        
        /// <summary>
        /// Subscribed to BeforeDataUpdate by the constructor; passing the same args on means a
        /// Cancel set by a BeforeDataSave handler cancels the update.
        /// </summary>
        private void DataWillUpdate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (BeforeDataSave != null)
                BeforeDataSave(sender, e);
        }
        
        private void DataWillUpdate2(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        
        /// <summary>
        /// Subscribed to BeforeDataInsert by the constructor, forwarding to BeforeDataSave in the
        /// same way as DataWillUpdate.
        /// </summary>
        private void DataWillInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (BeforeDataSave != null)
                BeforeDataSave(sender, e);
        }

        private void DataWillInsert2(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        public event EventHandler DataNeedToRecalc;

        public void SetNeedToRecalcEvent()
        {
            if (DataNeedToRecalc != null)
                DataNeedToRecalc(this, null);
        }
        
        public event EventHandler DataUpdateSuccessfully;

        public event EventHandler DataInsertedSuccessfully;

        public event EventHandler DataDeletedSuccessfully;

        public event EventHandler DataRecordLoaded;

        public event EventHandler DataRecordWillBeLoad;

        public event EventHandler DataRecordNew;

        public event EventHandler DataWillBeUpdated;

        public event BooleanEventHandler DataWillBeInserted;

        public event EventHandler DataWillBeDeleted;

        public event EventHandler DataDeleteFailed;
        
        private void DataForm_DataDeletedSuccessfully(object sender, System.EventArgs e)
        {
        }

        private void DataForm_DataInsertedSuccessfully(object sender, System.EventArgs e)
        {
        }

        private void DataForm_DataUpdateSuccessfully(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs only when MonitoringLevel is 2 or more (set in FormLoaded); executes a statement
        /// assembled from SQL pieces, SaveInTable and the current record's CurrentGuide, before the
        /// update goes ahead.
        /// </summary>
        private void DataForm_DataWillBeUpdated(object sender, System.EventArgs e)
        {
            if (monitorOnUpdate)
                Functions.ExcuteThis(MainLinksInfo.SqlString(19352) + SaveInTable + MainLinksInfo.SqlString(3056) + CurrentGuide + MainLinksInfo.SqlString(1378), 600);
        }

        private void DataForm_DataWillBeInserted(object sender, BooleanEventArgs e)
        {
        }

        /// <summary>
        /// Runs the same assembled statement as the update handler, but gated by monitorOnLoad, so
        /// it already fires at MonitoringLevel 1.
        /// </summary>
        private void DataForm_DataWillBeDeleted(object sender, System.EventArgs e)
        {
            if (this.monitorOnLoad)
                Functions.ExcuteThis(MainLinksInfo.SqlString(19352) + SaveInTable + MainLinksInfo.SqlString(3056) + CurrentGuide + MainLinksInfo.SqlString(1378));
        }

        private bool focusControlFound;
        private Control focusControl;
        /// <summary>
        /// Resolves AutoSetControlFocus by name once and caches the result; focusControlFound is
        /// set even when FindControl returns null, so a missing control is not searched for again.
        /// With no name set it returns null without searching.
        /// </summary>
        private Control GetFocusControl()
        {
            if (!focusControlFound && !AutoSetControlFocus.NoText())
            {
                focusControl = Dalratra.Classes.Functions.FindControl(AutoSetControlFocus, this);
                focusControlFound = true;
            }
            return focusControl;
        }
        /// <summary>
        /// Subscribed to DataRecordNew, so each new record puts the cursor into the configured
        /// control when one was found.
        /// </summary>
        private void DataForm_DataRecordNew(object sender, System.EventArgs e)
        {
            if (GetFocusControl() != null)
                GetFocusControl().Focus();
        }

        internal XtrDataDate cardDateBox;
        public XtrDataDate CardDateControl
        {
            get
            {
                return cardDateBox;
            }
            set
            {
                cardDateBox = value;
            }
        }

        /// <summary>
        /// Stamps the card date control with Functions.Now(); does nothing when no control has been
        /// assigned.
        /// </summary>
        public void SetCardDate()
        {
            if (cardDateBox != null)
            {
                cardDateBox.Value = Functions.Now();
            }
        }
        /// <summary>
        /// When set before ShowMe or ReturnOnly, DataEntryMethods.AddCardDateLocker is applied to
        /// this control at that point; setting it later has no such effect.
        /// </summary>
        private XtrDataDate dataDateControl;
        public XtrDataDate DataDateControl
        {
            get
            {
                return dataDateControl;
            }
            set
            {
                dataDateControl = value;
            }
        }

        public bool DataDeleteBlocked;
        public bool DataUpdateBlocked;
        public SecurityComboBox MySecurityControl;

        public bool AskBeforeInsert;
        public bool AskBeforeUpdate;
        public bool AskBeforeDelete;
        private CardSecurityType cardSecurityType;

        public CardSecurityType CardSecurityType
        {
            get
            {
                return cardSecurityType;
            }
            set
            {
                cardSecurityType = value;
            }
        }
        public AccessLevel AccessLevel;
        private SecurityType securityType;

        public SecurityType SecurityType
        {
            get
            {
                return securityType;
            }
            set
            {
                securityType = value;
            }
        }
        private string securityCardName;

        /// <summary>
        /// The form's key (a designer sets it); the security card name and the event id fall back to it.
        /// </summary>
        public string MyKey = "";

        /// <summary>
        /// The identifier the form's designer gives it (OptionsForm).
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The form's id, as its designer sets it (MessageBuilder, StockTransfare2); FrmQuickPrint reads the form's
        /// documents under it.
        /// </summary>
        public string FormID { get; set; }

        /// <summary>
        /// Falls back to MyKey while no own name is stored. The setter ignores empty values and
        /// values equal to MyKey: with MyKey "A", setting "A" stores nothing and the getter still
        /// returns "A"; setting "B" stores "B". Once a name is stored, this setter cannot clear it.
        /// </summary>
        public string SecurityCardName
        {
            get
            {
                if (securityCardName.Length > 0)
                    return securityCardName;
                else
                    return MyKey;
            }
            set
            {
                if (value != MyKey && value.Length > 0)
                    securityCardName = value;
            }
        }
        private string securityField;

        public string SecurityField
        {
            get
            {
                return securityField;
            }
            set
            {
                securityField = value;
            }
        }
        private string postedField;

        public string PostedField
        {
            get
            {
                return postedField;
            }
            set
            {
                postedField = value;
            }
        }
        public List<Control> ExtraControlsForSave;
        private bool isPosted;

        
        public event EventHandler PostedChanged;

        /// <summary>
        /// The setter raises PostedChanged on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool IsPosted
        {
            get
            {
                return isPosted;
            }
            set
            {
                isPosted = value;
                PostedChanged(this, null);
            }
        }
        public event EventHandler SecurityLevelChanged;

        private byte currentSecurity;
        /// <summary>
        /// Like IsPosted, each assignment raises SecurityLevelChanged whether or not the level
        /// changed.
        /// </summary>
        public byte CurrentSecurity
        {
            get
            {
                return currentSecurity;
            }
            set
            {
                currentSecurity = value;
                SecurityLevelChanged(this, null);
            }
        }
        public bool InShowData;

        public int CurrentID;
        internal bool pendingChange;
        internal bool GetPendingChange()
        {
            return pendingChange;
        }
        /// <summary>
        /// Returns without touching the flag while a new record is being set up or calculation is
        /// paused. Otherwise it stores the flag and, unless a record is being shown, raises
        /// ValueChanged with ChangedControl as sender. The shared BreakValuesEvents flag is raised
        /// before the call and lowered after, so a handler whose edits lead back here does not
        /// re-raise. ChangedControl is cleared after each raise.
        /// </summary>
        internal void SetPendingChange(bool value)
        {
            if (this.InSetNewRecord || PauseCalculation)
                return;
            pendingChange = value;
            if (!InShowData)
            {
                if (Dalratra.Controls.ControlsLibraries.BreakValuesEvents)
                    return;
                Dalratra.Controls.ControlsLibraries.BreakValuesEvents = true;
                if (ValueChanged != null)
                    ValueChanged(ChangedControl, null);
                ChangedControl = null;
                Dalratra.Controls.ControlsLibraries.BreakValuesEvents = false;
            }
        }
        public bool WithEvents;


        public event EventHandler ValueChanged;

        /// <summary>
        /// Set by the field-change handlers and OnFormShown just before they call SetPendingChange,
        /// which passes it to ValueChanged and then resets it to null.
        /// </summary>
        public Control ChangedControl;
        public bool ForceNotRecalcNonSaved;

        /// <summary>
        /// Number controls bound to a field mark the record as changed; controls that are required,
        /// unique and auto-numbered also get NumberValueChanged, which jumps to an existing record
        /// with the typed number.
        /// </summary>
        private void ExtraPrepareControl(XtrDataNumber Xdn)
        {
            if (Xdn.SaveInField.Length > 0)
                Xdn.ValueChanged += new EventHandler(DataForm_ControlValueChanged);
            if (Xdn.IsNeeded && Xdn.IsUnique && Xdn.AutoNumber)
                Xdn.ValueChanged += new EventHandler(NumberValueChanged);
        }

        /// <summary>
        /// Ignored while a record is shown or a new one is set up. It looks up the id of a row in
        /// saveInTable whose field equals the typed number, formatted and restricted by the form's
        /// data condition. For example, typing 15 when a row has that field at 15 and id 42 moves
        /// the form to record 42. Data-entry forms then recheck record security.
        /// </summary>
        private void NumberValueChanged(object sender, EventArgs e)
        {
            if (InShowData || InSetNewRecord)
                return;
            String Xwr = DataEntryMethods.FormDataCondition(this);
            if (Xwr.Length > 0)
                Xwr = MainLinksInfo.SqlString(19388) + Xwr + MainLinksInfo.SqlString(8254);
            XtrDataNumber Xdn = (XtrDataNumber)sender;
            int XID = (int)Functions.GetNumber(MainLinksInfo.SqlString(19404)
                + idField + MainLinksInfo.SqlString(19430)
                + saveInTable + MainLinksInfo.SqlString(18716) + Xdn.SaveInField + MainLinksInfo.SqlString(8420)
                + Xdn.Value.ToString(MainLinksInfo.SqlString(10162)) + Xwr, DataAccessingType.RecordSetOnce);
            if (XID > 0)
            {
                DataEntryMethods.GotoRecord(XID, this);
                if (this is FormDataEntryDalratra)
                    DataEntryMethods.CheckRecordSec((FormDataEntryDalratra)(Object)this);
            }
        }
        /// <summary>
        /// Recursive walk that tells control kinds apart by their "Hash" property, compared against
        /// type names from MainLinksInfo.SqlString. Collected controls go into
        /// ExtraControlsForSave, and change events on bound controls end in SetPendingChange.
        /// Handlers and list entries are added on every call, so a second walk over the same tree
        /// duplicates both. Unrecognised controls are walked into; recognised data controls are
        /// not, except the one container kind that is both collected and walked.
        /// </summary>
        public void PrepareControls(System.Windows.Forms.Control Cr)
        {
            int XC;
            String TypeOfControl = Cr.GetControlProperty("Hash").ToString();
            if (TypeOfControl != null)
            {
                if (TypeOfControl == MainLinksInfo.SqlString(19448))
                {
                    // Check-box groups are collected only when their value type is Table; other
                    // value types are neither collected nor walked.
                    if (((StyledCheckBoxes)Cr).ValueType == IValueType.Table)
                        ExtraControlsForSave.Add(Cr);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(19484))
                {
                    ExtraControlsForSave.Add(Cr);
                    ((DataListDetailsView)Cr).RowValueChanged += new DvRowChangedEventHandler(DataForm_RowValueChanged);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(2378))
                {
                    ExtraControlsForSave.Add(Cr);
                    ((EnterDataGrid)Cr).AfterCommitEdit += new iGAfterCommitEditEventHandler(DataForm_AfterCommitEdit);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(19526))
                {
                    ExtraControlsForSave.Add(Cr);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(19568))
                {
                    ExtraControlsForSave.Add(Cr);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(19600))
                {
                    ExtraControlsForSave.Add(Cr);
                    ((XtrEnterDataGrid)Cr).AfterCellValueChanged += new CellEventHandler(XtrEnterDataGrid_AfterCellValueChanged);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(1764))
                {
                    ExtraControlsForSave.Add(Cr);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(1736))
                {
                    // Combo, text and date controls are hooked only when bound to a field through
                    // SaveInField; unbound ones never mark the record as changed.
                    if (((XtrDataCombo)Cr).SaveInField.Length > 0)
                        ((XtrDataCombo)Cr).ValueChanged += new EventHandler(DataForm_RecordFieldValueChanged);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(19636))
                {
                    if (((XtrDataText)Cr).SaveInField.Length > 0)
                        ((XtrDataText)Cr).TextChanged += new EventHandler(DataForm_RecordFieldValueChanged);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(19662))
                {
                    if (((XtrDataDate)Cr).SaveInField.Length > 0)
                        ((XtrDataDate)Cr).ValueChanged += new EventHandler(DataForm_RecordFieldValueChanged);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(19688))
                {
                    ExtraPrepareControl((XtrDataNumber)Cr);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(2318))
                {
                    ((XtrSearchData)Cr).ValueChanged += new EventHandler(DataForm_ControlValueChanged);
                }
                else if (TypeOfControl == MainLinksInfo.SqlString(19718))
                {
                    // This kind is collected for separate saving and its children are still
                    // prepared, so nested data controls inside it get their hooks as well.
                    ExtraControlsForSave.Add(Cr);
                    for (XC = 0; XC < Cr.Controls.Count; XC++)
                    {
                        PrepareControls(Cr.Controls[XC]);
                    }
                }
                else
                {
                    for (XC = 0; XC < Cr.Controls.Count; XC++)
                    {
                        PrepareControls(Cr.Controls[XC]);
                    }
                }
            }
            else
            {
                for (XC = 0; XC < Cr.Controls.Count; XC++)
                {
                    PrepareControls(Cr.Controls[XC]);
                }
            }
        }
        /// <summary>
        /// The grid and list handlers do not set ChangedControl, so the ValueChanged they cause
        /// carries whatever sender is still pending, normally null.
        /// </summary>
        private void DataForm_RowValueChanged(String Val, int Cond)
        {
            if (!InShowData && !InSetNewRecord)
                SetPendingChange(true);
        }

        private void XtrEnterDataGrid_AfterCellValueChanged(XtrEditableGrid sender, CellEventArgs e)
        {
            if (!InShowData && !InSetNewRecord)
                SetPendingChange(true);
        }

        /// <summary>
        /// Records the sender first so SetPendingChange can pass it on as the ValueChanged sender.
        /// </summary>
        private void DataForm_ControlValueChanged(object sender, System.EventArgs e)
        {
            ChangedControl = (Control)sender;
            if (!InShowData && !InSetNewRecord)
                SetPendingChange(true);
        }

        private void DataForm_RecordFieldValueChanged(object sender, System.EventArgs e)
        {
            ChangedControl = (Control)sender;
            if (!InShowData && !InSetNewRecord)
                SetPendingChange(true);
        }

        private void DataForm_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            if (!InShowData && !InSetNewRecord)
                SetPendingChange(true);
        }
        /// <summary>
        /// The date locker and control hooks must be in place before base.ShowMe, because showing
        /// the form triggers DataForm_Shown, which loads the first record.
        /// </summary>
        public void ShowMe()
        {
            if (dataDateControl != null)
                DataEntryMethods.AddCardDateLocker(this, dataDateControl);
            this.PrepareControls(this);
            base.ShowMe();
        }
        /// <summary>
        /// Only a GUID-shaped key replaces CurrentGuide; any other string leaves the current record
        /// key as it is, and the form is still shown.
        /// </summary>
        public Object ShowMe(String OnCradKey)
        {
            if (dataDateControl != null)
                DataEntryMethods.AddCardDateLocker(this, dataDateControl);
            if (OnCradKey.IsGuid())
                CurrentGuide = OnCradKey;
            this.PrepareControls(this);
            base.ShowMe();
            return this;
        }
        /// <summary>
        /// Does the same preparation as ShowMe but calls EnsurePrepared and the Shown handler
        /// directly instead of showing the form, so the record is loaded into a form that this
        /// method leaves undisplayed.
        /// </summary>
        public DataForm ReturnOnly(String OnCradKey)
        {
            if (dataDateControl != null)
                DataEntryMethods.AddCardDateLocker(this, dataDateControl);
            if (OnCradKey.IsGuid())
                CurrentGuide = OnCradKey;
            this.PrepareControls(this);
            EnsurePrepared();
            DataForm_Shown(null, null);
            return this;
        }
        private string guideField = MainLinksInfo.SqlString(6330);

        public String GuideField
        {
            get
            {
                return guideField;
            }
            set
            {
                guideField = value;
            }
        }
        private String idField = MainLinksInfo.SqlString(5704);
        public String IDField
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }
        private String saveInTable = "";
        public String SaveInTable
        {
            get
            {
                return saveInTable;
            }
            set
            {
                saveInTable = value;
            }
        }
        /// <summary>
        /// Uses ViewSource.IsEmpty with saveInTable as its argument, the same pattern EventID uses
        /// with MyKey.
        /// </summary>
        public string ViewFromTable
        {
            get
            {
                return ViewSource.IsEmpty(saveInTable);
            }
        }

        public List<TowStringsValue> ExtraConditions;
        /// <summary>
        /// Appends a key/value pair to ExtraConditions; repeated keys are kept as separate entries.
        /// </summary>
        public void AddKeyValue(string nKey, string nValue)
        {
            TowStringsValue Z5 = new TowStringsValue();
            Z5.Value1 = nKey;
            Z5.Value2 = nValue;
            ExtraConditions.Add(Z5);
        }

        public TowStringsValueCollection KeysToSave;
        /// <summary>
        /// The overloads chain down to the five-argument form, defaulting to no related control,
        /// type Term and number 0; each call appends one entry to OtherValues.
        /// </summary>
        public void AddSpecialValue(String Trm, String SourceFunction)
        {
            AddSpecialValue(Trm, SourceFunction, "", ValueColType.Term);
        }
        public void AddSpecialValue(String Trm, String SourceFunction, String RelatedControl, ValueColType Tp)
        {
            AddSpecialValue(Trm, SourceFunction, RelatedControl, Tp, 0);
        }
        public void AddSpecialValue(String Trm, String SourceFunction, String RelatedControl, ValueColType Tp, int Prmt)
        {
            ThreeStringsAndType Z = new ThreeStringsAndType();
            Z.Value1 = Trm;
            Z.Number = Prmt;
            Z.Value2 = SourceFunction;
            Z.Type = Tp;
            Z.Value3 = RelatedControl;
            OtherValues.Add(Z);
        }

        public List<ObjectValue> ObjectsToSave;
        public TowStringsValueCollection ExtraToSave;

        /// <summary>
        /// Fields get their defaults before InitializeComponent; event subscriptions follow it, so
        /// the form's handlers are attached after designer setup.
        /// </summary>
        public DataForm()
        {
            LastRate = 1;
            RunningCommand = FormCommand.None;
            mainCardControl = null;
            ViewSource = "";
            _dataCardType = ICardType.None;
            UnLockCurRecord = true;
            monitorOnLoad = false;
            monitorOnUpdate = false;
            SkipRulesForAdmin = true;
            ReadyForEnterData = false;
            InSaveData = false;
            RecordShownTime = 0;
            tableNumber = -1;
            myType = "";
            WithEvents = false;
            showStatement = "";
            AutoSetControlFocus = "";
            AutoLoadImages = true;
            DataCondition = "";
            AllowDinamicTools = true;
            IsXtrDataEntry = true;
            WithMsg = true;
            Type2Value = "";
            WithSearch = false;
            focusControlFound = false;
            focusControl = null;
            DataDeleteBlocked = false;
            DataUpdateBlocked = false;
            AskBeforeInsert = true;
            AskBeforeUpdate = true;
            AskBeforeDelete = true;
            cardSecurityType = CardSecurityType.Card;
            AccessLevel = new AccessLevel();
            securityType = SecurityType.ByLevel;
            securityCardName = "";
            securityField = MainLinksInfo.SqlString(19754);
            postedField = "";
            ExtraControlsForSave = new List<Control>();
            isPosted = false;
            currentSecurity = 0;
            InShowData = false;
            CurrentID = 0;
            pendingChange = false;
            ForceNotRecalcNonSaved = false;
            idField = MainLinksInfo.SqlString(5704);
            guideField = MainLinksInfo.SqlString(6330);
            saveInTable = "";
            ExtraConditions = new List<TowStringsValue>();
            KeysToSave = new TowStringsValueCollection();
            ObjectsToSave = new List<ObjectValue>();
            ExtraToSave = new TowStringsValueCollection();
            cardType2 = false;
            pauseCalculation = false;
            InSetNewRecord = false;
            eventID = "";
            RecordWillBeShown = null;
            ReadyForData = false;
            components = null;
            MyEvents = new EventDetails();

            InitializeComponent();
            // Each Before* event gets its own handler: insert and update forward to
            // BeforeDataSave, while the delete and save handlers do nothing.
            BeforeDataDelete += new CancelEventHandler(DataWillInsert2);
            BeforeDataInsert += new CancelEventHandler(DataWillInsert);
            BeforeDataUpdate += new CancelEventHandler(DataWillUpdate);
            BeforeDataSave += new CancelEventHandler(DataWillUpdate2);
            DataRecordNew = DataRecordNew + DataForm_DataRecordNew;
            DataRecordLoaded = DataRecordLoaded + Dalratra.Controls.ControlsLibraries.DataForm_DataRecordLoaded;
            DataUpdateSuccessfully = DataUpdateSuccessfully + DataForm_DataUpdateSuccessfully;
            DataInsertedSuccessfully = DataInsertedSuccessfully + DataForm_DataInsertedSuccessfully;
            DataDeletedSuccessfully = DataDeletedSuccessfully + DataForm_DataDeletedSuccessfully;
            DataWillBeDeleted = DataWillBeDeleted + DataForm_DataWillBeDeleted;
            DataWillBeInserted = DataWillBeInserted + DataForm_DataWillBeInserted;
            DataWillBeUpdated = DataWillBeUpdated + DataForm_DataWillBeUpdated;

            FormClosing += new FormClosingEventHandler(DataForm_FormClosing);
            ShowCostomizeButton = false;
            CustomValuesMenuItem.Visible = true;
            PostedChanged += new EventHandler(DataForm_PostedChanged_1);
            SecurityLevelChanged += new EventHandler(DataForm_SecurityLevelChanged_1);
            ExtraToolsMenuItem.Visible = true;
            // Card-type changes are routed to
            // DataEntryMethods.FormDataEntryDalratra_PostedChanged, the same handling used for
            // posting changes.
            CardTypeChanged = CardTypeChanged + DataEntryMethods.FormDataEntryDalratra_PostedChanged;
            SaveButtonClicked += new EventHandler(DataForm_SaveButtonClicked);
            ValueChanged = ValueChanged + DataForm_ValueChanged;
            DataRecordWillBeLoad = DataRecordWillBeLoad + DataForm_DataRecordWillBeLoad;
        }
        private void DataForm_DataRecordWillBeLoad(object sender, EventArgs e)
        {

        }
        private void DataForm_ValueChanged(object sender, EventArgs e)
        {

        }

        public void SetSaveButtonClicked()
        {
            SaveButtonClicked(this, null);
        }

        private void DataForm_SaveButtonClicked(object sender, EventArgs e)
        {

        }
        public event EventHandler CardTypeChanged;
        private bool cardType2;
        /// <summary>
        /// During a user edit the value goes through DataEntryMethods.AllowType, which may store
        /// something other than what was assigned, and CardTypeChanged is raised. While showing,
        /// setting up a new record or saving, the value is stored as given with no event.
        /// </summary>
        public bool CardType2
        {
            get
            {
                return cardType2;
            }
            set
            {
                if (!InShowData && !InSetNewRecord && !InSaveData)
                {
                    cardType2 = DataEntryMethods.AllowType(this, value);
                    CardTypeChanged(this, null);
                }
                else
                {
                    cardType2 = value;
                }
            }
        }
        private void DataForm_PostedChanged_1(object sender, System.EventArgs e)
        {

        }

        private void DataForm_SecurityLevelChanged_1(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// With unsaved edits the user is asked to confirm; answering no cancels the close.
        /// </summary>
        private void DataForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (GetPendingChange())
                e.Cancel = !Functions.BooleanMessege(MainLinksInfo.SqlString(19774));
        }

        private bool pauseCalculation;
        public bool PauseCalculation
        {
            get
            {
                return pauseCalculation;
            }
            set
            {
                pauseCalculation = value;
            }
        }

        private String eventID;
        public String EventID
        {
            get
            {
                return eventID.IsEmpty(MyKey);
            }
            set
            {
                eventID = value;
            }
        }

        /// <summary>
        /// Reads the block rule for SecurityCardName. Each positive count zeroes one group of four
        /// access levels (browse, insert, update, delete), and rule text is appended to
        /// DataCondition, joined by a connector when a condition already exists. Any rule turns off
        /// SkipRulesForAdmin. Example: counts 1,0,0,0 block only browsing and return false, so the
        /// form still opens.
        /// </summary>
        public bool LoadBlockRules()
        {
            FourIntBoolString FIBS = DatabaseValues.GetBlockRule(this, SecurityCardName);
            if (FIBS.Bool)
            {
                if (FIBS.Int1 > 0)
                    AccessLevel.Browsing = AccessLevel.Browsing2 = AccessLevel.BrowsingUnPosted = AccessLevel.BrowsingUnPosted2 = 0;
                if (FIBS.Int2 > 0)
                    AccessLevel.Inserting = AccessLevel.Inserting2 = AccessLevel.InsertingUnPosted = AccessLevel.InsertingUnPosted2 = 0;
                if (FIBS.Int3 > 0)
                    AccessLevel.Updating = AccessLevel.Updating2 = AccessLevel.UpdatingUnPosted = AccessLevel.UpdatingUnPosted2 = 0;
                if (FIBS.Int4 > 0)
                    AccessLevel.Deleting = AccessLevel.Deleting2 = AccessLevel.DeletingUnPosted = AccessLevel.DeletingUnPosted2 = 0;
                if (!FIBS.Text.NoText())
                {
                    if (!DataCondition.NoText())
                        DataCondition = DataCondition + MainLinksInfo.SqlString(8702);
                    DataCondition = DataCondition + FIBS.Text;
                }
                SkipRulesForAdmin = false;
                if (FIBS.Int1 > 0 
                    && FIBS.Int2 > 0 
                    && FIBS.Int3 > 0
                    && FIBS.Int4 > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A full block shows a message, closes the form and sets CancelOpenForm. Otherwise event
        /// rows are loaded under EventID, or under SecurityCardName when that query returns none.
        /// Monitoring level 1 enables the delete-time statement and level 2 adds the update-time
        /// one.
        /// </summary>
        private void DataForm_FormLoaded(object sender, EventArgs e)
        {
            DataEntryMethods.CheckDataFormMethods(this);
            if (!LoadBlockRules())
            {
                TBReader TBL = Functions.GetTBReader(MainLinksInfo.SqlString(19906) + EventID + MainLinksInfo.SqlString(1378), DataAccessingType.DataReader);
                if (TBL.Count > 0)
                {
                    while (TBL.Read())
                        MyEvents.Add(new DataFormEvent((EventType)TBL.GetInt(MainLinksInfo.SqlString(20068)), TBL.GetString(MainLinksInfo.SqlString(20086)), TBL.GetString(MainLinksInfo.SqlString(20110)), TBL.GetInt(MainLinksInfo.SqlString(20138))));
                }
                else
                {
                    TBL = Functions.GetTBReader(MainLinksInfo.SqlString(19906) + SecurityCardName + MainLinksInfo.SqlString(1378), DataAccessingType.DataReader);
                    while (TBL.Read())
                        MyEvents.Add(new DataFormEvent((EventType)TBL.GetInt(MainLinksInfo.SqlString(20068)), TBL.GetString(MainLinksInfo.SqlString(20086)), TBL.GetString(MainLinksInfo.SqlString(20110)), TBL.GetInt(MainLinksInfo.SqlString(20138))));
                }
                ErrorInLoadData = ErrorInLoadData + DataForm_ErrorInLoadData;
                this.monitorOnLoad = DatabaseProperties.MonitoringLevel >= 1;
                this.monitorOnUpdate = DatabaseProperties.MonitoringLevel >= 2;
            }
            else
            {
                Functions.MsgBox(MainLinksInfo.SqlString(19868));
                this.Close();
                this.CancelOpenForm = true;
            }
        }

        public void SetErrorInLoading()
        {
            if (ErrorInLoadData != null)
                ErrorInLoadData(null, null);
        }

        public bool InSetNewRecord;
        public bool ReadyForData;

        public event System.ComponentModel.CancelEventHandler RecordWillBeShown;
        /// <summary>
        /// The record id string is passed as the sender; with no subscribers nothing is cancelled.
        /// </summary>
        public bool CancelShowRecord(String OnID)
        {
            if (this.RecordWillBeShown != null)
            {
                CancelEventArgs E = new CancelEventArgs(false);
                RecordWillBeShown(OnID, E);
                return E.Cancel;
            }
            else
                return false;
        }

        #region _Constructor

        #region Methods

        private void DataForm_ErrorInLoadData(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Clears the pending flag, then navigates only at run time once the program has loaded. A
        /// stored CurrentGuide is opened, and a data-entry form starts a new record if that fails;
        /// without a guide, a data-entry form starts a new record at once. ReadyForData is already
        /// true during GotoRecord. WithEvents reflects whether FormLoaded found any event
        /// statements.
        /// </summary>
        internal void OnFormShown(object sender)
        {
            ChangedControl = (Control)sender;
            SetPendingChange(false);
            if (ProgramProperties.ProgramLoaded && !Statics.InDesignMode)
            {
                if (!CurrentGuide.NoText())
                {
                    ReadyForData = true;
                    if (!DataEntryMethods.GotoRecord(CurrentGuide, this, IsXtrDataEntry))
                    {
                        if (IsXtrDataEntry)
                            DataEntryMethods.RunFormCommand(this, FormCommand.RecordNew);
                    }
                }
                else
                {
                    if (IsXtrDataEntry)
                        DataEntryMethods.RunFormCommand(this, FormCommand.RecordNew);
                }
                ReadyForData = true;
                WithEvents = MyEvents.Count > 0;
            }
            // Runs even in design mode or before the program has loaded, applying AccessLevel to
            // the controls collected by PrepareControls.
            Dalratra.Controls.ControlsLibraries.ExtraPrepareOnShow(this.AccessLevel, ExtraControlsForSave);
        }

        public void DataForm_Shown(object sender, System.EventArgs e)
        {
            OnFormShown(sender);
        }
        #endregion//Methods
        #region Properties

        ///<summary> 
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks Shown to DataForm_Shown and FormLoaded to DataForm_FormLoaded, which start record
        /// navigation and the rule and event loading.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font(MainLinksInfo.SqlString(1246), 8.5F);
            this.Name = MainLinksInfo.SqlString(20164);
            this.Text = MainLinksInfo.SqlString(20164);
            this.Shown += new System.EventHandler(this.DataForm_Shown);
            this.FormLoaded += new System.EventHandler(this.DataForm_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion//Properties

        #endregion//_Constructor
    }
}
