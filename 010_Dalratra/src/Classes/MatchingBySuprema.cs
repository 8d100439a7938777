/*
 * Matches a captured fingerprint template against templates stored in a form's table, verifying
 * each pair on a Biomini device, and separately turns a bitmap into a template with a UFExtractor.
 * MatchThis builds a form key and a control key, then Create_Sensor_Load reads that table into the
 * shared static Images list once per key pair, recording the pair in TowStringsValues. MatchThis
 * then verifies only the cached templates for that pair, in list order, and returns the first
 * matching CardID. Clear empties both caches, so the next MatchThis reads the table again.
 */
using Suprema;
using SupremaFinger;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

namespace Dalratra.Classes
{
    public static class MatchingBySuprema
    {
        /// <summary>
        /// Checks whether form id and control id exist in loader, so we don't load them anthor time
        /// </summary>
        private static List<TowStringsValue> TowStringsValues = null;
        /// <summary>
        /// Holds rows from every loaded table, each tagged with its FormID and ControlID so
        /// MatchThis can pick only its own rows.
        /// </summary>
        private static List<StringsAndImage> Images = null;

        /// <summary>
        /// Instance of biomini device
        /// </summary>
        private static Biomini biomini = null;

        /// <summary>
        /// Nulls both lists; Prepare recreates them, so a later MatchThis reloads from the table.
        /// The Biomini instance is kept.
        /// </summary>
        public static void Clear()
        {
            if (Images != null) Images.Clear();
            Images = null;
            if (TowStringsValues != null) TowStringsValues.Clear();
            TowStringsValues = null;
        }

        private static void Prepare()
        {
            if (Images == null)
                Images = new List<StringsAndImage>();

            if (TowStringsValues == null)
                TowStringsValues = new List<TowStringsValue>();
        }

        private static void Create_Sensor_Load(string FormID, string ControlID, Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra FormDataEntry, Controls.EnterData.EnterImageData Cr, string Field, string TemplateSizeField)
        {
            //First we need to find whether or not we read this data before, so we don't need to
            //read it from table anthor time
            Prepare();
            // If the pair was loaded before, no query runs, so rows added to the table since then
            // are not seen until Clear is called.
            foreach (TowStringsValue TowStringsValue in TowStringsValues)
            {
                if (TowStringsValue.Value1 == FormID && TowStringsValue.Value2 == ControlID)
                {
                    return;
                }
            }

            TBReader DR = Functions.GetTBReader("select CardID," + FormDataEntry.SaveInTable + ".ID, " +
                FormDataEntry.SaveInTable + "." + Field + "," + FormDataEntry.SaveInTable + "." + TemplateSizeField +
                " from " + FormDataEntry.SaveInTable, DataAccessingType.Sql);
            while (DR.Read())
            {
                // Rows whose template field has no text are skipped; the cast expects the column
                // to hold a byte array.
                if (!DR[Field].NoText())
                    Images.Add(new StringsAndImage(FormID, DR.GetString("CardID"), ControlID, (byte[])DR[Field], DR.GetInt(TemplateSizeField)));
            }

            // The pair is recorded even when no rows were added, so an empty table is not queried
            // again.
            TowStringsValues.Add(new TowStringsValue(FormID, ControlID));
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
            // Keys are plain concatenations, e.g. FuncID "F1", caption "Cards", Id 7 give
            // "F1Cards7"; field "Finger" at X 12, Y 40 gives "Finger1240".
            string FormID = Frm.ParentMenu.FuncID + Frm.Text + Frm.Id;
            string ControlID = Cr.SaveInField + Cr.Location.X + Cr.Location.Y;
            Create_Sensor_Load(FormID, ControlID, Frm, Cr, MatchField, TemplateSizeField);
            foreach (StringsAndImage SAI in Images)
            {
                if (SAI.FormID == FormID && SAI.ControlID == ControlID)
                {
                    // NotEnoughMemory, NoDevice, NoMatch and any unlisted result all move on to
                    // the next template, so a device failure ends as "" just like no match.
                    switch (biomini.VerifyFinger(SAI.Data, TemplateCompare))
                    {
                        case Biomini.VerifyFingerResult.NotEnoughMemory:
                        case Biomini.VerifyFingerResult.NoDevice:
                        case Biomini.VerifyFingerResult.NoMatch: break;
                        case Biomini.VerifyFingerResult.OK:
                            return SAI.CardID;
                    }
                }
            }
            return "";
        }

        #region Suprema Extractor handling
        #region Extractor Variables
        /// <summary>
        /// Error string value
        /// </summary>
        private static string ErrorString;
        #endregion

        public static bool ExtractTemplate(ref UFExtractor Extractor, byte[] Template, out int TemplateSize, Image Img, out int Quality)
        {
            // A null image returns false with both outputs zero and leaves ErrorString unchanged.
            if (Img == null)
            {
                Quality = 0;
                TemplateSize = 0;
                return false;
            }
            UFE_STATUS UFE_STATUS = UFE_STATUS.UFE_OK;
            byte[] m_RawImage = null;
            int m_ImageWidth = 0;
            int m_ImageHeight = 0;
            int ExtractedQuality = 0;

            TemplateSize = 0;
            Quality = 0;
            // Raw Image Extractor
            UFE_STATUS = GeneralUF.ConvertBitmapToRaw((Bitmap)Img, out m_RawImage, out m_ImageWidth, out m_ImageHeight);
            if (UFE_STATUS != UFE_STATUS.UFE_OK)
            {
                GeneralUF.GetErrorString(UFE_STATUS, out ErrorString);
                return false;
            }
            // Template Image Extractor
            UFE_STATUS = Extractor.Extract(m_RawImage, m_ImageWidth, m_ImageHeight, 500, Template, out TemplateSize, out ExtractedQuality);
            if (UFE_STATUS == UFE_STATUS.UFE_OK)
            {
                Quality = ExtractedQuality;
            }
            else
            {
                // On failure ErrorString gets the status text and Quality stays zero.
                Suprema.GeneralUF.GetErrorString(UFE_STATUS, out ErrorString);
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Creates the single Biomini instance that every MatchThis call verifies against.
        /// </summary>
        static MatchingBySuprema()
        {
            TowStringsValues = null;
            Images = null;
            biomini = new Biomini();
        }
    }
}
