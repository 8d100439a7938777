using System.Collections.Generic;
using System.Data;

namespace Dalratra.Classes
{
    public static class MatchingByZKT
    {
        /// <summary>
        /// Stores all added data between runs
        /// </summary>
        private static List<StringsAndImage> Images = null;

        /// <summary>
        /// Checks whether form id and control id exist in loader, so we don't load them anthor time
        /// </summary>
        private static List<TowStringsValue> TowStringsValues = null;

        /// <summary>
        /// Whether the fingerprint cache of the device engine still has to be created
        /// </summary>
        private static bool FirstLoad = true;

        /// <summary>
        /// Handle of the fingerprint cache in the device engine
        /// </summary>
        private static int CacheHandle = 0;

        /// <summary>
        /// Loads given image data into device, and static list
        /// </summary>
        /// <param name="FormID">ID of loading form</param>
        /// <param name="ControlID">ID of loading control</param>
        private static void Create_Sensor_Load(string FormID, string ControlID, Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra FormDataEntry, Controls.EnterData.EnterImageData Cr, string Field, string TemplateSizeField, AxZKFPEngXControl.AxZKFPEngX axZKFPEngX)
        {
            //First we need to find whether or not we read this data before, so we don't need to
            //read it from table anthor time
            Prepare();
            // Each FormID/ControlID pair reads its table only once per process. Rows added to the
            // table later are not picked up.
            foreach (TowStringsValue TowStringsValue in TowStringsValues)
            {
                if (TowStringsValue.Value1 == FormID && TowStringsValue.Value2 == ControlID)
                {
                    return;
                }
            }

            TBReader DR = Functions.GetTBReader("select CardID," + FormDataEntry.SaveInTable + ".ID, " +
                FormDataEntry.SaveInTable + ".ID, " + FormDataEntry.SaveInTable + "." + Field + "," + FormDataEntry.SaveInTable + "." + TemplateSizeField +
                " from " + FormDataEntry.SaveInTable + " where " + FormDataEntry.SaveInTable + "." + Field + " is not null", DataAccessingType.Sql);
            StringsAndImage sai;
            while (DR.Read())
            {
                // Rows whose field has no text are skipped even if they are not null.
                if (!DR[Field].NoText())
                {
                    sai = (new StringsAndImage(FormID, DR.GetString("CardID"), ControlID, (byte[])DR[Field], DR.GetInt(TemplateSizeField)));
                    sai.ImageID = Images.Count + 1;
                    Images.Add(sai);
                    // A key unique across all loaded tables is the cache key, so GetStringFromImageByIntValue
                    // can map a match back to its CardID through Images.
                    axZKFPEngX.AddRegTemplateToFPCacheDB(CacheHandle, sai.ImageID, DR[Field]);
                }
            }

            // The pair is marked as loaded only after every row has been read. If reading throws,
            // the next call reads the table again.
            TowStringsValues.Add(new TowStringsValue(FormID, ControlID));
        }

        /// <summary>
        /// Creates new lists if needed
        /// </summary>
        private static void Prepare()
        {
            if (Images == null)
                Images = new List<StringsAndImage>();

            if (TowStringsValues == null)
                TowStringsValues = new List<TowStringsValue>();
        }

        /// <summary>
        /// Checks a finger to existing ones
        /// </summary>
        /// <param name="Frm">Caller's form</param>
        /// <param name="Cr">Caller's control</param>
        /// <param name="MatchField">Table field in where this finger should be matched to</param>
        /// <returns>String.Empty if a finger does not match, otherwise, card's ID</returns>
        public static string MatchThis(Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra Frm, Controls.EnterData.EnterImageData Cr, string MatchField, string TemplateSizeField)
        {
            byte[] TemplateCompare = (byte[])Cr.GetData();
            string FormID = Frm.ParentMenu.FuncID + Frm.Text + Frm.Id;
            // The control's position is part of the key, so moving the control produces a new key
            // and a fresh load.
            string ControlID = Cr.SaveTagField + Cr.Location.X + Cr.Location.Y;
            AxZKFPEngXControl.AxZKFPEngX zKFPEngX = (AxZKFPEngXControl.AxZKFPEngX)Cr.LastActiveClass;

            // The device cache is created once per process and shared by every form and control.
            // FirstLoad is cleared only after the first load returns.
            if (FirstLoad)
            {
                CacheHandle = zKFPEngX.CreateFPCacheDB();
                Create_Sensor_Load(FormID, ControlID, Frm, Cr, MatchField, TemplateSizeField, zKFPEngX);
                FirstLoad = false;
            }
            else Create_Sensor_Load(FormID, ControlID, Frm, Cr, MatchField, TemplateSizeField, zKFPEngX);

            int Score = 8;
            int ProcessedCount = 0;

            // Score and ProcessedCount are passed by ref, so the engine can write back into them.
            // Their values after the call are not used.
            int FoundImageID = zKFPEngX.IdentificationInFPCacheDB(CacheHandle,
                TemplateCompare, ref Score, ref ProcessedCount);

            // A negative ID means no template in the cache matched.
            if (FoundImageID >= 0)
                return GetStringFromImageByIntValue(FoundImageID);
            return "";
        }

        /// <summary>
        /// Linear search that returns the first entry with this ID, or "" if no entry has it.
        /// </summary>
        private static string GetStringFromImageByIntValue(int IntValue)
        {
            foreach (StringsAndImage SAI in Images)
            {
                if (SAI.ImageID == IntValue)
                {
                    return SAI.CardID;
                }
            }
            return "";
        }
    }
}
