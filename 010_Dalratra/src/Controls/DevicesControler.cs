/*
 * Opens every device in a new device collection and wires fingerprint scanner events, so a
 * captured template or image is pushed into the controls registered through AddControl and checked
 * against stored templates to jump to a matching record. Controls are keyed by a type number: 0 is
 * a grid that receives a comma list of bytes, 1 is an EnterImageData control. AddControl must fill
 * Items before any capture event fires, because every handler iterates it. The duplicate-field
 * list and target table are set up by CheckNonDublcate on its first call, and CheckFingerprints
 * relies on them. TextAutoFindLoc and CheckAutoValue hook a text control's Leave event to drive a
 * searcher form and an update statement.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Suprema;
using AxZKFPEngXControl;
using Dalratra.Classes;
using Dalratra.Forms.Tools;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes.Devices;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls
{
    public class DevicesControler
    {
        #region Feilds
        /// <summary>
        /// Table name copied from the form by CheckNonDublcate when still empty, then used by every
        /// query in GetOldValues.
        /// </summary>
        private String SaveInTable = "";
        /// <summary>
        /// Save-in fields of image controls whose AllowDoublicate is false; collected only on the
        /// first check.
        /// </summary>
        public System.Collections.Generic.List<string> NonDoublecateFidls;
        public Dalratra.Classes.DvicesCollection MyDevices ;
        public System.Collections.Generic.List<IntAndControl> Items;
        private DataForm myFrm;
        /// <summary>
        /// True until CheckFingerprints finishes once; while true it collects fields, reads the
        /// template database id and loads stored templates.
        /// </summary>
        private Boolean Start = true;
        /// <summary>
        /// Holds the inverse of the image control's own AllowDoublicate flag, set only by the first
        /// constructor.
        /// </summary>
        private Boolean AllowDoublicate = false;
        private EnterImageData myImgeControler ;
        /// <summary>
        /// Cache behind m_SavePath; it is rebuilt while shorter than four characters.
        /// </summary>
        private String _m_SavePath = "";
        /// <summary>
        /// Template database id from the fingerprint engine, read on the first capture and then
        /// used for both loading and identifying templates.
        /// </summary>
        private int FingerDbColNoFor = 0;
        /// <summary>
        /// Cleared by the first GetOldValues run, so stored templates are loaded into the engine
        /// only once per controller.
        /// </summary>
        private Boolean AllowFillingOnlyIdle = true;
        #endregion

        #region Methods
        /// <summary>
        /// When mCr is an EnterImageData it becomes the image controller that CaptureEvent also
        /// updates with each template.
        /// </summary>
        public DevicesControler(DataForm mFrm, Control mCr)
        {
            this.myFrm = mFrm;
            MyDevices = new Dalratra.Classes.DvicesCollection();
            if (mCr is Dalratra.Controls.EnterData.EnterImageData)
            {
                this.myImgeControler = (Dalratra.Controls.EnterData.EnterImageData)mCr;
                this.AllowDoublicate = !((Dalratra.Controls.EnterData.EnterImageData)mCr).AllowDoublicate;
            }

            foreach (var device in MyDevices.Items)
            {
                switch (device.DeviceType)
                {
                    case DeviceType.SupremaFingerScaner:

                        // Device events are wired only when OpenDevice returns a positive result;
                        // a zero or negative result leaves the device unused.
                        if (device.Tools.OpenDevice() > 0)
                            InitSupremaDevice((Suprema.UFScanner)device.Tools.DeviceLibrary);
                        break;
                    case DeviceType.FingerScaner:
                        if (device.Tools.OpenDevice() > 0)
                            InitFingerprintDevice((AxZKFPEngX)device.Tools.DeviceLibrary);
                        break;
                    case DeviceType.iCAMIrisScanner:
                        InitIrisDevice(mFrm, (Dalratra.Controls.EnterData.EnterImageData)mCr);
                        break;

                }
            }
        }

        /// <summary>
        /// Same device setup as the other constructor, except no image controller is kept and the
        /// iris scanner is prepared with a null control.
        /// </summary>
        public DevicesControler(DataForm mFrm)
        {
            this.myFrm = mFrm;
             this.MyDevices = new Dalratra.Classes.DvicesCollection();           

            foreach (var device in MyDevices.Items)
            {
                switch (device.DeviceType)
                {
                    case DeviceType.SupremaFingerScaner:

                        if (device.Tools.OpenDevice() > 0)
                            InitSupremaDevice((Suprema.UFScanner)device.Tools.DeviceLibrary);
                        break;
                    case DeviceType.FingerScaner:
                        if (device.Tools.OpenDevice() > 0)
                            InitFingerprintDevice((AxZKFPEngX)device.Tools.DeviceLibrary);
                        break;
                    case DeviceType.iCAMIrisScanner:
                        InitIrisDevice(mFrm, null);
                        break;

                }
            }
        }


        private void InitSupremaDevice(UFScanner mDvice)
        {          
           

        }

        /// <summary>
        /// Keeps one IrisSccanner shared through Statics.PublicClasses: the first one found is
        /// reused, otherwise one is created and registered. If construction throws, the error is
        /// swallowed and Devices stays null, so PrepareDataEntry is not called.
        /// </summary>
        private void InitIrisDevice(DataForm c, EnterImageData e)
        {
            if (Dalratra.Classes.Statics.PublicClasses == null)
                Dalratra.Classes.Statics.PublicClasses = new List<object>();

            IrisSccanner Devices = null;
            foreach (object item in Dalratra.Classes.Statics.PublicClasses)
            {
                if (item is IrisSccanner)
                {
                    Devices = (IrisSccanner)item;
                    break;
                }
            }

            if (Devices == null)
            {
                try
                {
                    Devices = new IrisSccanner();
                    Dalratra.Classes.Statics.PublicClasses.Add(Devices);
               
                }
                catch
                {
                    
                }
            }
            if (Devices != null)
            {
                Devices.PrepareDataEntry(c, e);
                Devices.ImageCaputered += delegate { };
            }
        }


        /// <summary>
        /// Passes each non-null captured frame to CheckNonDublcate and always returns 1 to the
        /// scanner library.
        /// </summary>
        private int UFScanner_CaptureEvent(object sender, UFScannerCaptureEventArgs e)
        {
            if (e.ImageFrame != null)
                CheckNonDublcate( e.ImageFrame);

            return 1;
        }

        /// <summary>
        /// Subscribes the capture, image, feature and enroll events of the engine to this
        /// controller's handlers.
        /// </summary>
        private void InitFingerprintDevice(AxZKFPEngX mDvice)
        {
             mDvice.OnCapture += new AxZKFPEngXControl.IZKFPEngXEvents_OnCaptureEventHandler(CaptureEvent);
              mDvice.OnImageReceived += new AxZKFPEngXControl.IZKFPEngXEvents_OnImageReceivedEventHandler(ImageReceivedEvent);
              mDvice.OnFeatureInfo += new AxZKFPEngXControl.IZKFPEngXEvents_OnFeatureInfoEventHandler(axFPCM1_OnFeatureInfo);
              mDvice.OnEnroll +=new AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEventHandler(axFPCM1_OnEnroll);
        }   

        /// <summary>
        /// Items is created on first use when NoText reports it empty; Tp is the type number that
        /// CaptureActions and CheckNonDublcate switch on.
        /// </summary>
        public void AddControl(Control Cr, int Tp)
        {
            if (Items.NoText())
                Items = new List<IntAndControl>();

            Items.Add(new IntAndControl(Tp, Cr));
        }
        /// <summary>
        /// Forwards the engine's FPEngine value, cast to a byte array, to the same control fill
        /// used on capture.
        /// </summary>
        void axFPCM1_OnEnroll(object sender, IZKFPEngXEvents_OnEnrollEvent e)
        {
            CaptureActions((byte[])((AxZKFPEngX)sender).FPEngine);
        }

        void axFPCM1_OnFeatureInfo(object sender, IZKFPEngXEvents_OnFeatureInfoEvent e)
        {

        }

        private String m_SavePath
        {
            get
            {
                if (_m_SavePath.Length < 4)
                {
                    _m_SavePath = Dalratra.Classes.Paths.ImagesPath;
                    if (_m_SavePath.GetPlace("http") >= 0)
                        _m_SavePath = _m_SavePath.Replace("http://", "\\\\");
                    _m_SavePath = _m_SavePath.Replace("/", @"\");
                }
                return _m_SavePath;
            }
        }
        /// <summary>
        /// Saves the received bitmap to m_SavePath, reads the file back and hands the decoded image
        /// to CheckNonDublcate, so the path serves as a scratch file for each image.
        /// </summary>
        private void ImageReceivedEvent(object sender, IZKFPEngXEvents_OnImageReceivedEvent e)
        {
                 AxZKFPEngX dev = (AxZKFPEngX)sender;
                dev.SaveBitmap(m_SavePath);
                byte[] img = DBImage.ReadImage(m_SavePath);                
                CheckNonDublcate(DBImage.BufferToImage(img));            
           
        }

        /// <summary>
        /// Writes the template into each type-1 control and, on the first call, records the fields
        /// that disallow duplicates; with none recorded it returns early. For every such field it
        /// asks the engine to identify the template, and a positive id moves the form to that
        /// record.
        /// </summary>
        void CheckFingerprints(byte[] mFginerStr, AxZKFPEngX iZK)
        {

            foreach (IntAndControl item in Items)
            {
                switch (item.Number)
                {
                    case 1:
                        EnterImageData control = (EnterImageData)item.myControl;
                        control.SetValue(mFginerStr);

                        if (Start && !control.AllowDoublicate)
                            NonDoublecateFidls.Add(control.SaveInField);
                        break;
                }
            }
            if (NonDoublecateFidls.Count < 1)
                return;

            if (Start)
                FingerDbColNoFor = iZK.GetTemplateID();
            foreach (string FldName in NonDoublecateFidls)
            {
                if (Start)
                {
                    GetOldValues(iZK, FldName);
                }

                   // ii and mmm are passed by reference to IdentificationInDB together with the
                   // template id.
                   int ii = 8;
                int mmm = 0;
                int finger_id = iZK.IdentificationInDB(FingerDbColNoFor, mFginerStr, ref ii, ref mmm);
               
                if (finger_id > 0)
                {                     
                    DataEntryMethods.GotoRecord(finger_id, myFrm);
                }              
            }
            // Cleared only after a first pass that found duplicate-checked fields; an early return
            // keeps Start true for the next capture.
            Start = false;
        }

        /// <summary>
        /// Loads a stored template into the engine for FieldName, filtered by the form's key
        /// values. Each key pair with a non-empty Value2 adds a condition with quotes doubled, so
        /// ("Branch", "O'K") adds " and Branch=N'O''K'".
        /// </summary>
        private void GetOldValues(AxZKFPEngX c, string FieldName)
        {
          
            if (!AllowFillingOnlyIdle)
                return;

            String SaveInFileds = FieldName.After("_", "_");

            String ExtraCondition = "";
            foreach (TowStringsValue item in myFrm.KeysToSave.Items)
            {
                if (item.Value2.Length > 0)
                    ExtraCondition += " and " + item.Value1 + "=N'" + item.Value2.Replace("'", "''") + "'";

            }

            // Set before any query runs, so a failing query still prevents a second load.
            AllowFillingOnlyIdle = false;

            // When the count comes back below one, the column is set to an empty string across the
            // whole table.
            String sq = "Select Count(*) from ( Select " + SaveInFileds + " from " + SaveInTable + " ) S";

            if (Dalratra.Classes.Functions.GetNumber(sq) < 1)
            {
                Dalratra.Classes.Functions.ExcuteThis("Update " + SaveInTable + " set " + SaveInFileds + " = ''");
            }
           
            // Only rows whose column is neither '' nor '-1' qualify, and top 1 limits the load to
            // a single template registered under the row's id.
            TBReader MyTBReader = Dalratra.Classes.Functions.GetTBReader(
                    "SELECT  top  1 ID as id , " + SaveInFileds + 
                    "  from " + SaveInTable + " where " + SaveInFileds + " not in ( '', '-1') " + ExtraCondition
                    , (DataAccessingType)1);
     
            while (MyTBReader.Read())
            {
                c.SetTemplateDB(FingerDbColNoFor, MyTBReader.GetInt("id"), MyTBReader[SaveInFileds]);               
            }
        }


        /// <summary>
        /// Fills the registered controls first, then runs the duplicate check, which may navigate
        /// to another record, and finally updates the image controller and marks it changed.
        /// </summary>
        private void CaptureEvent(object sender, IZKFPEngXEvents_OnCaptureEvent e)
        {
            AxZKFPEngX iZK = (AxZKFPEngX)sender;
            byte[] mFingerString = (byte[])((AxZKFPEngX)sender).FPEngine;

            CaptureActions(mFingerString);
            CheckFingerprints(mFingerString, iZK);
            if (myImgeControler != null)
            {
                myImgeControler.SetValue(mFingerString);
                myImgeControler.SetValueChanged(sender);
            }
            
        }
        /// <summary>
        /// Type-0 items get the template checked as a picture in a grid; type-1 items simply
        /// receive it.
        /// </summary>
        void CaptureActions(byte[] mFingerString)
        {
            foreach (IntAndControl item in Items)
            {
                switch (item.Number)
                {
                    case 0:
                        CheckPicture(item.myControl, mFingerString);
                        break;

                    case 1:
                        EnterImageData control = (EnterImageData)(item.myControl);
                        control.SetValue(mFingerString);
                        break;
                }
            }
        }       

        /// <summary>
        /// First is true only when the field list does not exist yet, so fields are collected once.
        /// Every type-1 control receives the image, and only fields with a non-empty name and
        /// AllowDoublicate false are recorded.
        /// </summary>
        private void CheckNonDublcate(System.Drawing.Image mIrys)
        {
            bool First = false;
            if (NonDoublecateFidls == null)
            {
                NonDoublecateFidls = new List<string>();
                First = true;
            }

            foreach (IntAndControl item in Items)
            {
                switch (item.Number)
                {
                    case 1:
                        EnterImageData Ico = (EnterImageData)(item.myControl);
                        Ico.SetValue(mIrys);

                        if (First && !Ico.AllowDoublicate
                            &&  Ico.SaveInField.Length > 0
                            )
                        {                          
                            NonDoublecateFidls.Add(Ico.SaveInField);

                            if(SaveInTable.NoText())
                                SaveInTable = myFrm.SaveInTable;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Joins the bytes that pass NoNumber into a comma list, e.g. {12,0,7} gives "12,0,7", and
        /// looks for the lowest id whose column, converted to varchar, is in that list. A result
        /// longer than five characters navigates to that record; otherwise the list goes into the
        /// "_Picture" column at the index given by the previous Picture length, or 0 when Picture
        /// is null.
        /// </summary>
        private void CheckPicture(Control Cr, byte[] mImge)
        {
            XtrEnterDataGrid grid = (XtrEnterDataGrid)Cr;
            int LenghtgHASBEENUSED = 0;
            if (grid.MyGridController.Picture != null)
                LenghtgHASBEENUSED = grid.MyGridController.Picture.Length;
            string Mystr = "";
            for (int Index = 0; Index < mImge.Length; Index++)
            {
                if (mImge[Index].NoNumber() == false)
                {
                    if (Mystr.Length > 0)
                        Mystr += ",";
                    Mystr += mImge[Index];
                }
            }
            string i = Dalratra.Classes.Functions.GetString(
                "Select min(" + myFrm.IDField + ") from " +
                this.myFrm.SaveInTable +
                " where Convert(Varchar(MAX), " + Cr.Name + ") in ( " + Mystr + ")", (DataAccessingType)2);
            if (i.Length > 5)
                DataEntryMethods.GotoRecord(i, myFrm, true);
            else
                grid["_Picture", LenghtgHASBEENUSED] = Mystr;
        }
        #endregion

       
    }

    /// <summary>
    /// Drives a searcher form from a text control: on Leave, unless data is being shown or the
    /// value is set from code, the search column is set to the control's field and the text is put
    /// into the search box.
    /// </summary>
    public class TextAutoFindLoc
    {
        XtrDataText MyText;
        FormSearcher MyForm;
        public TextAutoFindLoc(XtrDataText Cr)
        {
            this.MyForm = null;
            MyText = Cr;
            MyText.Leave += new EventHandler(MyText_TextChanged);
        }

        void MyText_TextChanged(object sender, EventArgs e)
        {
            if (DataEntryMethods.InShowData || MyText.InSetValue)
                return;
            SearcherForm.QFindCol =
                "Select " + MyText.SaveInField;
            SearcherForm.TxSrh.Set(MyText.Value, false);
        }

        
        


        /// <summary>
        /// Created on first access from the control's FormDataEntryDalratra: extra conditions are
        /// copied when present, the search columns are the id plus the list fields, and the form is
        /// shown with AutoGotoRecord off.
        /// </summary>
        private FormSearcher SearcherForm
        {
            get
            {
                if (MyForm.NoText())
                {
                    FormDataEntryDalratra MyForm_ = (FormDataEntryDalratra)MyText.xPrepareData;
                    this.MyForm = new FormSearcher();
                    if (MyForm_.ExtraCndt != null && MyForm_.ExtraCndt.Count > 0)
                        MyForm.PrepareExtraCndt(MyForm_.ExtraCndt);

                    this.MyForm.QFindCol = "Select " + MyForm_.IDField + "," + MyForm_.MyList.GetCommaSepratedFields();

                    MyForm.ShowMe(MyForm_);
                    MyForm.AutoGotoRecord = false;
                }
                return MyForm;
            }
        }


       
    }

    /// <summary>
    /// Subscribes to the control's Leave event; CheckChanges runs the number check only when the
    /// control is an XtrDataNumber.
    /// </summary>
    public class CheckAutoValue
    {
        XtrDataText MyText;
        DataForm xPrepareData;
        public CheckAutoValue(XtrDataText FCr)
        {
            this.MyText = FCr;
            
            FCr.Leave += new EventHandler(FCr_Leave);
        }
        void FCr_Leave(object sender, EventArgs e)
        {
        }

        void BName1_ValueChanged(object sender, EventArgs e)
        {
            CheckChanges();
        }

        void BNum1_ValueChanged(object sender, EventArgs e)
        {
            CheckChanges();
        }

        void CheckChanges()
        {
            if (MyText is XtrDataNumber)
                CheckNumber();
        }

        /// <summary>
        /// Updates the id field to CurrentGuide on rows whose field equals the current value, but
        /// only when the Not Exists subquery finds no row whose table_ID column is null.
        /// </summary>
        private void CheckNumber()
        {
            double _Value = ((XtrDataNumber)(MyText)).Value;
            
            string Sql = "Update " + xPrepareData.SaveInTable + " set " +
                xPrepareData.IDField + " = " + xPrepareData.CurrentGuide + " where " +
                MyText.SaveInField + " = " + _Value +
                " and Not Exists ( Select * from " + xPrepareData.SaveInTable +
                " where " + MyText.SaveInField + " = " + MyText.SaveInField + " and " +
                xPrepareData.SaveInTable + "_ID is null )";
            Functions.ExcuteThis(Sql);
        }
    }
}
