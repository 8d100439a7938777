/*
 * Drives an iris camera for a data-entry image control. A capture starts from the control's
 * related button, and the camera's command event then delivers both eye images, from which long
 * iris codes are computed. When both images arrive, they are merged into one thumbnail on the
 * control, tagged with a tick-based capture code. Unless duplicates are allowed, the codes are
 * then matched against the stored codes in the form's table, and the form jumps to the first
 * matching record. After the form updates or inserts a record, the codes are written to its Right
 * and Left columns, but only if the control's tag equals the latest capture code. The current form
 * and control are shared fields set by Capture or by the save handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterData;
using DatabaseFunctions = Dalratra.Classes.Statics;
using iDataIrisAxLib;
using System.Drawing;
using CameraControl;
using CameraControl.Events;
using ConnectionMode = CameraControl.ConnectionModes.ConnectionMode;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Classes.Devices
{
    /// <summary>
    /// I-Data دستگاه اسکنر چشم مدل
    /// </summary>
    public class IrisSccanner
    {
        /// <summary>
        /// Holds the tick count of the last capture, or 0 when there is none. SaveToData writes
        /// only when the control's tag equals this value, so an absent or earlier capture is not
        /// stored.
        /// </summary>
        long previousCaptureCode = 0;
        /// <summary>
        /// Holds the names of image controls registered by PrepareDataEntry; the save handler looks
        /// them up on the form by name.
        /// </summary>
        StringAndBoolCollection EnterEventCollection;
        public event PictureEventHandler ImageCaputered;
        /// <summary>
        /// Caches the stored iris code pairs loaded by CheckForIrises. Null means the next check
        /// reloads them, and the cache is dropped before each save so newly saved codes are
        /// included.
        /// </summary>
        List<ForIris.IrisTemp> filterdIrises = null;
        #region Iris Scanner
        private readonly iDataIrisClass LabIrisObj;
        /// <summary>
        /// An empty handler attached in the constructor, so raising ImageCaputered has a subscriber
        /// even when no one else listens.
        /// </summary>
        void p_h(Image img, long Index)
        {
        }

        public string SerialNumber { get { return Scanme.SerialNumber; } }
        private readonly CameraController Scanme;


        /// <summary>
        /// Iris codes from the latest capture: RightBits comes from the event's Data and LeftBits
        /// from Param5.
        /// </summary>
        byte[] RightBits = null;
        byte[] LeftBits = null;
        /// <summary>
        /// Exceptions from creating the iris library object or subscribing to the camera are
        /// swallowed, so construction still completes.
        /// </summary>
        public IrisSccanner()
        {
            previousCaptureCode = 0;
            filterdIrises = null;
            Scanme = new CameraController();
            RightBits = null;
            LeftBits = null;
            EnterEventCollection = new StringAndBoolCollection();
            try
            {
                LabIrisObj = new iDataIrisClass();
                Scanme.SubscribeCommandReceived(new EventHandler(Scanme_Captured));
                this.ImageCaputered += new PictureEventHandler(p_h);

            }
            catch
            {
            }
        }

        

        void Open()
        {
            Scanme.Open();
        }

        /// <summary>
        /// Each eye arrives as a raw 8-bit 640 by 480 frame. A code is stored only when the library
        /// returns one, so a side that yields no code keeps its earlier bits.
        /// </summary>
        void Scanme_Captured(object sender, EventArgs e)
        {
            previousCaptureCode = DateTime.Now.Ticks;
            System.Drawing.Image R1 = null;
            System.Drawing.Image L1 = null;
            DeviceEventArgs Irs = (DeviceEventArgs)e;
            object irisCode;
            if (Irs.Data != null)
            {

                R1 = ForIris.IrisImageConvert.Raw8BitByteArrayToImage((byte[])Irs.Data, 640, 480);
                int retCode = LabIrisObj.CreateLongIrisCode(2, (byte[])Irs.Data, 640, 480, out irisCode, out var imageInfo);
                if (irisCode != null)
                    RightBits = (byte[])irisCode;
            }
            if (Irs.Param5 != null)
            {

                L1 = ForIris.IrisImageConvert.Raw8BitByteArrayToImage((byte[])Irs.Param5, 640, 480);
                int retCode = LabIrisObj.CreateLongIrisCode(2, (byte[])Irs.Param5, 640, 480, out irisCode, out var imageInfo);
                if (irisCode != null)
                    LeftBits = (byte[])irisCode;
            }
            // Only a capture with both eyes updates the control and triggers matching; a
            // single-eye capture refreshes the stored bits but shows nothing.
            if (L1 != null && R1 != null)
            {
                Image XXX = ForIris.ToolsForIris.MergeTwoImages(L1, R1);
                ImageCaputered(XXX, previousCaptureCode);
                // The tag carries the capture code so the save handler can confirm that the stored
                // bits belong to the image on display.
                Pc2.Tag = previousCaptureCode;
                DatabaseFunctions.SetPicOfThumbnail(Pc2, XXX);
                if (!Pc2.AllowDoublicate) CheckForIrises();
            }
        }

        #endregion

        #region / متدهای برای ثبت تصویر چشم /
        DataForm Frm2;
        Dalratra.Controls.EnterData.EnterImageData Pc2;
        /// <summary>
        /// برای گرفتن عکس از سنسور مجوز مدیریت این متد
        /// </summary>
        /// <param name="Frm"></param>
        /// <param name="Pc"></param>
        public void Capture(DataForm Frm, Dalratra.Controls.EnterData.EnterImageData Pc)
        {
            // Resetting the code means a save before a new image arrives writes nothing. The loop
            // opens the camera when it reports no serial number and then sets manual mode. If
            // setting the mode throws the first time, the camera is reopened and the step retried
            // once; a second failure is ignored.
            previousCaptureCode = 0;
            bool firstshot = true;
            Frm2 = Frm;
            Pc2 = Pc;
            while (true)
            {
                if (Scanme.SerialNumber == null || string.Compare(Scanme.SerialNumber, "") == 0)
                    Open();
                try
                {
                    Scanme.SetImageFormat(ConnectionMode.Manual);
                }
                catch (Exception)
                {
                    if (firstshot)
                    {
                        firstshot = false;
                        Open();
                        continue;
                    }
                }
                break;
            }
        }

        public void SaveToData(string SaveInTable, string CurID, long IrCode, string SvFld)
        {
            // Column names add Right and Left suffixes to the field name; a field named Iris, for
            // example, gives IrisRight and IrisLeft.
            string rightField = SvFld + "Right";
            string leftField = SvFld + "Left";

            if (previousCaptureCode == 0) return;
            bool firstshot = true;
            while (true)
            {
                try
                {
                    if (Functions.NoText(SaveInTable) || Functions.NoText(SvFld) || IrCode != previousCaptureCode) return;
                    // Turning off global error catching lets a failed update reach the catch
                    // below, which adds the two binary columns and retries once before showing a
                    // message. The setting is restored after the loop.
                    DatabaseVoids.CatchAllErrors = false;
                    Functions.ExcuteThis("UPDATE " + SaveInTable +
                        " Set " + rightField + "=" + Functions.ConvertBytesToString(RightBits) +
                        "," + leftField + "=" + Functions.ConvertBytesToString(LeftBits) +
                        " Where GUID='" + SqlText(CurID) + "'");
                }
                catch
                {
                    if (firstshot)
                    {
                        firstshot = false;
                        CheckAndAddColumn(Frm2.SaveInTable, Pc2.SaveInField);
                        continue;
                    }
                    Functions.MsgBox("متاسفانه در ثبت اطلاعات خطایی رخ داده است");
                }
                break;
            }
            DatabaseVoids.CatchAllErrors = true;
        }

        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// برای ثبت عکس از اسکنر مجوز مدیریت این متد 
        /// </summary>
        public void PrepareDataEntry(DataForm Frm, Dalratra.Controls.EnterData.EnterImageData Pc)
        {
            // Cancelling the button event in the handler replaces the button's default behavior
            // with an iris capture.
            Pc.RelatedButtonClicked += new System.ComponentModel.CancelEventHandler(Form_RelatedButtonClicked);
            EnterEventCollection[Pc.Name] = true;
            // A successful update and a successful insert both lead to saving the iris codes.
            Frm.DataUpdateSuccessfully += new System.EventHandler(Frm_DataUpdateSuccessfully);
            Frm.DataInsertedSuccessfully += new System.EventHandler(Frm_DataUpdateSuccessfully);
        }
        private void Form_RelatedButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            Dalratra.Controls.EnterData.EnterImageData Pc1 = (Dalratra.Controls.EnterData.EnterImageData)sender;
            Capture((DataForm)Pc1.FindForm(), Pc1);
        }

        /// <summary>
        /// Takes the first registered name that resolves to an image control on the saving form. If
        /// none resolves, Pc2 keeps the control from an earlier capture. The match cache is dropped
        /// before saving so the next duplicate check reloads from the table.
        /// </summary>
        private void Frm_DataUpdateSuccessfully(object sender, System.EventArgs e)
        {
            DataForm Frm1 = (DataForm)sender;
            Control C;
            foreach (StringAndBool item in EnterEventCollection.Items)
            {
                C = Functions.FindControl(item.StringValue, Frm1);
                if (C is EnterImageData)
                {
                    Pc2 = ((EnterImageData)C);
                    break;
                }
            }

            if (Pc2 == null) return;
            Frm2 = Frm1;

            if (Pc2.Tag is long)
            {
                if (filterdIrises != null) filterdIrises.Clear();
                filterdIrises = null;
                SaveToData(Frm1.SaveInTable, Frm1.CurrentGuide, (long)Pc2.Tag, Pc2.SaveInField);
            }
            else if (Pc2.Tag is int)
            {
                if (filterdIrises != null) filterdIrises.Clear();
                filterdIrises = null;
                SaveToData(Frm1.SaveInTable, Frm1.CurrentGuide, (int)Pc2.Tag, Pc2.SaveInField);
            }
        }

        /// <summary>
        /// Loads the cache once with every row where both codes are present, skipping rows whose
        /// values cannot be cast to byte arrays. If the query fails, the columns are added and the
        /// load is retried once. Each stored pair is then compared, and the form moves to the first
        /// record where both comparisons return 0.
        /// </summary>
        void CheckForIrises()
        {
            int score;
            if (filterdIrises == null)
            {
                bool firstshot = true;
                while (true)
                {
                    filterdIrises = new List<ForIris.IrisTemp>();
                    try
                    {
                        string Fld = Pc2.SaveInField;
                        string fld1 = Fld + "Right";
                        string fld2 = Fld + "Left";
                        string query = "SELECT GUID, "
                            + fld1 + ", " + fld2 + " FROM " + Frm2.SaveInTable + " WHERE " + fld1 + " IS NOT NULL AND " + fld2 + " IS NOT NULL";
                        TBReader ns = Functions.GetTBReader(query, DataAccessingType.Normal);
                        byte[] f1;
                        byte[] f2;
                        while (ns.Read())
                        {
                            try
                            {
                                f1 = (byte[])ns[fld1];
                                f2 = (byte[])ns[fld2];
                                filterdIrises.Add(new ForIris.IrisTemp(f1, f2, ns.GetString("GUID")));
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                        if (firstshot)
                        {
                            firstshot = false;
                            CheckAndAddColumn(Frm2.SaveInTable, Pc2.SaveInField);
                            continue;
                        }
                        Functions.MsgBox("متاسفانه در ثبت اطلاعات خطایی رخ داده است");
                    }
                    break;
                }
            }
            int maxScore = -1;
            float maxNFIQscore;
            foreach (ForIris.IrisTemp Obj in filterdIrises)
            {
                score = 0;
                // Compares the current RightBits with the stored IL at threshold 0.32; the
                // LeftBits comparison with IR runs only when this one returns 0.
                maxScore = LabIrisObj.MatchByLongIrisCode(1, RightBits, Obj.IL, 1, 0.32f, ref score, out maxNFIQscore);
                if (maxScore == 0)
                {
                    score = 0;
                    maxScore = LabIrisObj.MatchByLongIrisCode(1, LeftBits, Obj.IR, 1, 0.32f, ref score, out maxNFIQscore);
                    if (maxScore == 0)
                    {
                        GotoRecord(Frm2, Obj.Name);
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Adds the Right and Left binary columns to the table when they are absent. Errors are
        /// swallowed so that callers can go on to their single retry.
        /// </summary>
        private void CheckAndAddColumn(string Tbl, string Fld)
        {
            try
            {
                string Fldx = Fld + "Right";
                string Flyx = Fld + "Left";
                Functions.CheckAndAddColumn(Fldx, Tbl, "BINARY");
                Functions.CheckAndAddColumn(Flyx, Tbl, "BINARY");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the given form to the record whose GUID is Gde.
        /// </summary>
        private void GotoRecord(Dalratra.Forms.InheritsDalratra.DataForm Frm, string Gde)
        {
            DataEntryMethods.GotoRecord(Gde, Frm, true);
        }

        #endregion

        
    }
}
