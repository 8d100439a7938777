/*
 * Reads licensing data from a hardware key, or from a network signing service when no local key is
 * found, and exposes the licensed user count and which product features are enabled. DeviceReady
 * drives the flow: LoadDevice finds the key and returns its ID, and LoadingSmartkey clears the
 * cached state when that ID changes. LoadingSmartkey also derives the short ID and the dongle
 * number, and GetRegard decodes the user count from a page chosen by the device ID. Feature checks
 * build the active list lazily by reading encrypted pages through CoreReadPage, which needs
 * ShortID and activeAppInfo set by an earlier successful load. All state lives in static fields
 * shared by every caller, with no locking around them.
 */
using Connects;
using System.Collections.Generic;
using System.Management;
using System.Text;
using Dalratra.Properties;
using ComponentFactory.Krypton.Toolkit;
using FastReport;
using FastReport.Utils;
using System;
using System.Media;
using System.Windows.Forms;
using Dalratra.Classes.Methods;
namespace Dalratra.Classes.Methods
{
 public static class SmXDeviceInfo
    {
        static SmXDeviceInfo()
        {

        }
        /// <summary>
        /// Every known feature for the current program type, built once by FeatuesList and never
        /// rebuilt.
        /// </summary>
        private static List<TowIntAndString> featuresList;
        /// <summary>
        /// Null means not built yet; LoadingSmartkey sets it back to null when a different key
        /// appears, so the next feature check rebuilds it.
        /// </summary>
        private static List<TowIntAndString> activeFeatures;
        private static string appName = "", OrgDongleNumber = "", OrgRegardTitle = "";
        private static SmartApp sxApp;
        /// <summary>
        /// thisDeviceID stays empty while no key is found; shortID is that ID passed through
        /// ShrinkID with 7-character chunks.
        /// </summary>
        private static string thisDeviceID = "", shortID = "";
        /// <summary>
        /// Zero means unlicensed; DeviceReady requires a value above zero, and GetRegard only
        /// stores values from 0 to 1500.
        /// </summary>
        private static int usersCountLic;
        private static SignClient.SmartService SignedService;
        private static List<SmartXAppInfo> mXAppList;
        /// <summary>
        /// Filled by SmartX1Find; every read, open and close here uses index 0 only.
        /// </summary>
        private static int[] CurrentHandle=new int[8];
        private static int[] ErrorCode=new int[8];
        private static SmartXAppInfo activeAppInfo;
        /// <summary>
        /// True when the ID came from the network service; PageReader then returns empty and
        /// GetRegard takes its page from the service instead.
        /// </summary>
        private static bool ClientSot;
        /// <summary>
        /// Casts the enum to its numeric ID and defers to FeatureIDIsActivated.
        /// </summary>
        public static bool FeatureIsActivated(yApplicationFeature fID)
        {
            return FeatureIDIsActivated((int)fID);
        }
        /// <summary>
        /// True if the ID is in the active list, false if it is known but not active, and true for
        /// IDs absent from the full list; with the Xtra list, ID 8 gives true and an inactive ID 2
        /// gives false.
        /// </summary>
        public static bool FeatureIDIsActivated(int fID)
        {
            // Before any key has loaded, ShortID is empty, CoreReadPage returns "", and the list
            // falls to the new style with every feature active.
            if (activeFeatures == null) MakeActiveFeaturesList();
            foreach (TowIntAndString t in activeFeatures)
            {
                if (t.SecondNumber == fID) return true;
            }
            foreach (TowIntAndString t in FeatuesList)
            {
                if (t.SecondNumber == fID) return false;
            }
            return true;
        }
        /// <summary>
        /// Page 32 picks the format: an empty page, or one without the marker after its first
        /// character, means new style and every known feature is copied as active.
        /// </summary>
        private static void MakeActiveFeaturesList()
        {
            activeFeatures = new List<TowIntAndString>();
            string rData = CoreReadPage(32);
            bool isNewStyle = true;
            if (!Functions.NoText(rData))
            {
                if (rData.IndexOf("Suprema20-001") > 0)
                 isNewStyle = false;
            }
            if (isNewStyle)
            {
                foreach (TowIntAndString t in FeatuesList)
                {
                    activeFeatures.Add(new TowIntAndString(t.FirstNumber, t.SecondNumber, t.Text));
                }
            }
            else
            {
                // Old style reads one page per known feature starting at 35, so the three Xtra
                // features mean pages 35, 36 and 37.
                int n = 0;
                int c = 0;
                for (int i = 35; i < (35 + FeatuesList.Count); i++)
                {
                    rData = CoreReadPage(i);
                    if (rData.IndexOf("quality.excellence.perfection.it.people.Xtra.Garlatro") > 0)
                    {
                        n = 0; c = 0;
                        // A page is accepted only if the value of its first colon field matches an
                        // entry's SecondNumber and its second field matches that entry's
                        // FirstNumber; the entry's text is copied over.
                        string[] r = rData.Split(':');
                        c = (int)EnCoding.Val(r[0]);
                        n = (int)EnCoding.Val(r[1]);
                        foreach (TowIntAndString t in FeatuesList)
                        {
                            if ((t.FirstNumber == n) && (t.SecondNumber == c))
                            {
                                activeFeatures.Add(new TowIntAndString(n, c, t.Text));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Built on first access for whatever Statics.ProgramType is then; program types other than
        /// Xtra and GarlaTro get an empty list, so every feature ID counts as activated.
        /// </summary>
        public static List<TowIntAndString> FeatuesList
        {
            get
            {
                #region Featureslist
                if (featuresList == null)
                {
                    featuresList = new List<TowIntAndString>();
                    switch (Statics.ProgramType)
                    {
                        case TypeProgram.Xtra:
                            featuresList.Add(new TowIntAndString(451839563, 1, "الزمن"));
                            featuresList.Add(new TowIntAndString(205342296, 2, "التحقق"));
                            featuresList.Add(new TowIntAndString(630952779, 4, "الحساب"));
                            break;
                        case TypeProgram.GarlaTro:
                            featuresList.Add(new TowIntAndString(302972903, 1, "الزمن"));
                            featuresList.Add(new TowIntAndString(553341828, 2, "التحقق"));
                            featuresList.Add(new TowIntAndString(161249596, 4, "الحساب"));
                            break;
                    }
                }
                return featuresList;             
            }
        }           
        #endregion
        #region CnvFunctions
        public static string Hex(long n)
        {
            return Hex(n, 0);
        }
        /// <summary>
        /// Uppercase hex, left-padded with zeros only when ln is positive; Hex(255, 4) gives "00FF"
        /// and Hex(255) gives "FF".
        /// </summary>
        public static string Hex(long n, int ln)
        {
            if (ln > 0) return Convert.ToString(n, 16).PadLeft(ln, '0').ToUpper();
            else return Convert.ToString(n, 16).ToUpper();
        }
        public static byte Asc(char i)
        {
            return Convert.ToByte(i);
        }
        /// <summary>
        /// Sums the character codes; "AB" gives 65 + 66 = 131, and a character above code 255 makes
        /// Convert.ToByte throw an OverflowException.
        /// </summary>
        public static long Asc(string i)
        {
            long a = 0;
            char q;
            for (int g = 0; g < i.Length; g++)
            {
                q = i.Substring(g, 1)[0];
                a += Asc(q);
            }
                return a;
        }
        #endregion
        private static TypeProgram CurrentProgramType
        {
            get { return Statics.ProgramType; }
        }
        /// <summary>
        /// Cached after first use; a program-type name shorter than 10 characters gets one "R"
        /// appended, so "Xtra" becomes "XtraR", which LoadDevice then searches for as "XtraR*0".
        /// </summary>
        public static string AppName
        {
            get
            {
                if (appName.Length == 0)
                {
                    appName = CurrentProgramType.ToString();
                    if (appName.Length < 10) appName += "R";
                }
                return appName;
            }
        }
        public static string DeviceID
        {
            get { return thisDeviceID; }
        }
        public static string ShortID
        {
            get { return shortID; }
        }
        public static int UsersCount
        {
            get { return usersCountLic; }
        }
        /// <summary>
        /// Reloads the key on every call and succeeds only when a key is found and it carries at
        /// least one licensed user.
        /// </summary>
        public static bool DeviceReady()
        {
            if (LoadingSmartkey()) return usersCountLic > 0;
            else return false;
        }
        private static void CloseSmartKey()
        {
            sxApp.SmartX1Close(CurrentHandle[0]);
        }
        /// <summary>
        /// An ID under 10 trimmed characters counts as no key and clears the ID and user count. The
        /// same ID as last time keeps the cached count and features and only closes the key.
        /// notChanged must be taken before thisDeviceID is overwritten.
        /// </summary>
        private static bool LoadingSmartkey()
        {
            string FondID = LoadDevice();
            bool notChanged = (FondID == thisDeviceID);
            if (FondID.Trim().Length < 10)
            {
                thisDeviceID = ""; usersCountLic = 0;                
                return false;
            }
            thisDeviceID = FondID;
            if (notChanged)
            {
                CloseSmartKey(); return true;
            }
            activeFeatures = null;
            usersCountLic = 0;
            activeAppInfo = null;
            // Takes the first app entry whose ProgramType equals the current one; a type with no
            // entry leaves activeAppInfo null.
            foreach (SmartXAppInfo xInf in MXAppList)
            { if (xInf.ProgramType == CurrentProgramType) { activeAppInfo = xInf; break; } }
            if (activeAppInfo != null) activeAppInfo.PrepareMe();
            // The short ID must be set before GetRegard, because GetRegard mixes it into its
            // decoding strings.
            shortID = ShrinkID(DeviceID, 7);
            OrgDongleNumber = GetDongleNumber(DeviceID);
            GetRegard();
            CloseSmartKey();
            return true;
        }
        /// <summary>
        /// Returns "" when there is no short ID or the raw page is under 10 characters; otherwise
        /// it decrypts with the short ID as key.
        /// </summary>
        private static string CoreReadPage(int p)
        {
            string key = ShortID;
            if (Functions.NoText(ShortID)) return "";
            string pageData = PageReader(p);
            if (pageData.Length < 10) return "";
            return EnCoding.Decrypt(pageData, key);
        }
        /// <summary>
        /// Opens with the four PINs of activeAppInfo and reads page p into a 240-byte buffer,
        /// turning every byte, trailing zero bytes included, into one character.
        /// </summary>
        private static string PageReader(int p)
        {
            string rData = "";
            if (ClientSot) return rData;
            byte[] Buffer = new byte[80 * 3];
            int dLength = 80 * 3;     
            int rc = sxApp.SmartX1Open(CurrentHandle[0], activeAppInfo.PIN1, activeAppInfo.PIN2, activeAppInfo.PIN3, activeAppInfo.PIN4);
            if (rc != 0) return "";
            rc = sxApp.SmartX1ReadPage(CurrentHandle[0], p, 0, ref dLength, Buffer);
            if (rc != 0) return "";
            foreach (byte b in Buffer) rData += (char)b;
            return rData;
        }
        /// <summary>
        /// Any zero PIN skips decoding, which leaves usersCountLic at the 0 set by LoadingSmartkey.
        /// </summary>
        private static void GetRegard()
        {
            if ((activeAppInfo.PIN1 == 0) || (activeAppInfo.PIN2 == 0) || (activeAppInfo.PIN3 == 0) ||
                (activeAppInfo.PIN4 == 0)) return;
            long DEvID = Asc(DeviceID);
            // The page index is the sum of the ID's character codes mod 31, with 0 mapped to 30,
            // so it falls in 1..30; a sum of 62 reads page 30 and a sum of 65 reads page 3.
            int iTest = (int)DEvID % 31;
            if (iTest == 0) iTest = 30;
            byte[] Buffer = new byte[80 * 3];
            int dLength = 80 * 3;
            string rData = "";
            string K = "";
            string L = "";
            if (ClientSot) rData = SignedService.GetPageInfo();else
            {
            int rc = sxApp.SmartX1Open(CurrentHandle[0], activeAppInfo.PIN1, activeAppInfo.PIN2, activeAppInfo.PIN3, activeAppInfo.PIN4);
            if (rc != 0) return;
            rc = sxApp.SmartX1ReadPage(CurrentHandle[0], iTest, 0, ref dLength, Buffer);
            if (rc != 0) return;
            foreach (byte b in Buffer) rData += (char)b;
            }
            // The ID sum mod 4 selects the order in which the hex PINs form K and the decimal PINs
            // form L.
            long fMode = DEvID % 4;
            switch (fMode)
            {
                case 0:
                    K = String.Format("{0}{1}{2}{3}", activeAppInfo.HxPIN2, activeAppInfo.HxPIN3, activeAppInfo.HxPIN1, activeAppInfo.HxPIN4);
                    L = String.Format("{0}{1}{2}{3}", activeAppInfo.PIN4, activeAppInfo.PIN3, activeAppInfo.PIN1, activeAppInfo.PIN2);
                    break;
                case 1:
                    K = String.Format("{0}{1}{2}{3}", activeAppInfo.HxPIN4, activeAppInfo.HxPIN1, activeAppInfo.HxPIN3, activeAppInfo.HxPIN2);
                    L = String.Format("{0}{1}{2}{3}", activeAppInfo.PIN2, activeAppInfo.PIN4, activeAppInfo.PIN3, activeAppInfo.PIN1);
                    break;
                case 2:
                    K = String.Format("{0}{1}{2}{3}", activeAppInfo.HxPIN1, activeAppInfo.HxPIN4, activeAppInfo.HxPIN2, activeAppInfo.HxPIN3);
                    L = String.Format("{0}{1}{2}{3}", activeAppInfo.PIN3, activeAppInfo.PIN1, activeAppInfo.PIN2, activeAppInfo.PIN4);
                    break;
                case 3:
                    K = String.Format("{0}{1}{2}{3}", activeAppInfo.HxPIN3, activeAppInfo.HxPIN2, activeAppInfo.HxPIN4, activeAppInfo.HxPIN1);
                    L = String.Format("{0}{1}{2}{3}", activeAppInfo.PIN1, activeAppInfo.PIN2, activeAppInfo.PIN4, activeAppInfo.PIN3);
                    break;
            }
            String4 o = new String4(String.Format("{0}*{1}", DeviceID, ShortID),
                String.Format("{0}*{1}", OrgDongleNumber, Hex(Asc(ShortID))), K, L);
            dLength = o.Value1.Length;
            if (dLength < o.Value2.Length) dLength = o.Value2.Length;
            if (dLength < o.Value3.Length) dLength = o.Value3.Length;
            if (dLength < o.Value4.Length) dLength = o.Value4.Length;
            // Expected length of the decoded text, in 4..38 for non-negative sums; a sum of 65
            // with iTest 3 gives 68 % 35 + 4 = 37.
            int Unit = ((int)DEvID + iTest) % 35;
            Unit += 4;
            string rcv = ""; string srcv = ""; int i = 0;
            // Each ';' field is a hex number; decoding stops at the first empty field or one
            // containing MisString.aFondOld.
            string[] strFondInfo =  rData.Split(';');
            foreach (string z in strFondInfo)
            {
                if ((z.IndexOf(MisString.aFondOld ) >= 0) || (z == ""))
                {
                    break;
                }
                // The offset for position i is i plus the character codes at i of the four strings
                // in o; rcv stays empty, so it adds nothing.
                int ii = i; if (i < o.Value1.Length) ii += Asc(o.Value1[i]);
                if (i < o.Value2.Length) ii += Asc(o.Value2[i]);
                if (i < o.Value3.Length) ii += Asc(o.Value3[i]);
                if (i < o.Value4.Length) ii += Asc(o.Value4[i]);
                if (i < rcv.Length) ii += Asc(rcv[i]);
                // At odd positions the offset becomes the ID sum minus itself; the decoded
                // character is the absolute difference between the field's hex value and the
                // offset, and zero differences are dropped.
                if (i % 2 > 0) ii = (int)DEvID - ii;
                int c = Convert.ToInt32(z, 16); int v = (c - ii); if (v < 0) v *= -1;
                if (v > 0) srcv += (char)(byte)v;
                i++;
            }
            // Only decoded text of exactly Unit characters is read as a hex user count, so "1F4"
            // gives 500; values outside 0..1500 become 0, and unparsable text leaves the 0 set
            // earlier.
            if (Unit == srcv.Length)
            {
                try
                {
                    usersCountLic = Convert.ToInt32(srcv, 16);
                    if ((usersCountLic > 1500) || (usersCountLic < 0)) usersCountLic = 0;
                }
                catch { }
            }
        }
        /// <summary>
        /// Cuts the hex ID into 10-character chunks, parses each as Int64 and joins their decimal
        /// forms; "00000000FF12" gives "255" and "18", so "25518". Non-hex text throws a
        /// FormatException.
        /// </summary>
        public static string GetDongleNumber(string SmartID)
        {
            string lNumber = "";
            string secDongleNumber = "";
            string wID = SmartID;
            while (wID.Length > 0)
            {
                if (wID.Length >= 10) secDongleNumber = wID.Substring(0, 10);
                else secDongleNumber = wID;
                wID = wID.Substring(secDongleNumber.Length);
                lNumber += Convert.ToInt64(secDongleNumber, 16);
            }
            return lNumber;
        }
        /// <summary>
        /// Cuts the text into chunks of Ln characters and joins each chunk's character-code sum in
        /// decimal; "ABCDEFGHI" with 7 gives 476 and 145, so "476145".
        /// </summary>
        public static string ShrinkID(string lID, int Ln)
        {
            string strNumber = "";
            string wID = lID;
            string nn = "";
            while (wID.Length > 0)
            {
                if (wID.Length > Ln) nn = wID.Substring(0, Ln);
                else nn = wID;
                wID = wID.Substring(nn.Length);
                int sN = 0;
                foreach (char o in nn) sN += Convert.ToByte(o);
                strNumber += (sN).ToString();
            }
            return strNumber;
        }

        /// <summary>
        /// Built once, with entries for program types 0, 1, 3, 4 and 5; LoadingSmartkey reads the
        /// PINs from the matching entry.
        /// </summary>
        private static List<SmartXAppInfo> MXAppList
        {
            get
            {
                if (mXAppList == null)
                {
                    mXAppList = new List<SmartXAppInfo>();
                    mXAppList.Add(new SmartXAppInfo((TypeProgram)0, "xtra.vendor.example", "support@vendor.example", "0", "1", "00", "سونيك",
                       "1.تمت العملية بنجاح", "2.المفتاح غير متصل", "3.هذا البرنامج غير مسجل",
                       "4.زر الاستخدام المحدود", "5.بداية التجريب الأخير باقٍ", "6.فشل في المصادقة",
                       "7.التعليمات ليست متاحة", "8.سعة الذاكرة المرسلة أقل", "9.ارقام التعريف خاطئة",
                       "تسجيل جديد إنهاء الاستخدام", "A. العداد ممنوع من الإنقاص", "B. نافذة الإستخدام الأخير",
                       "C. محاولة الكتابة إلى صفحة محمية", "D. اوراد",
                       "2016-10-04", "تاريخ الترخيص", "Sony Service",
                       "555-0100"));
                    mXAppList.Add(new SmartXAppInfo((TypeProgram)1, "www.reseller-a.example,www.reseller-b.example", "info@reseller-a.example,info@reseller-b.example", "1", "0", "00", "سونيك",
             "1.تمت العملية بنجاح", "2.المفتاح غير متصل", "3.هذا البرنامج غير مسجل",
             "4.زر الاستخدام المحدود", "5.بداية التجريب الأخير باقٍ", "6.فشل في المصادقة",
             "7.التعليمات ليست متاحة", "8.سعة الذاكرة المرسلة أقل", "9.ارقام التعريف خاطئة",
             "تسجيل جديد إنهاء الاستخدام", "A. العداد ممنوع من الإنقاص", "B. نافذة الإستخدام الأخير",
             "C. محاولة الكتابة إلى صفحة محمية", "D. اوراد",
             "2016-10-04", "تاريخ الترخيص", "Sony Service",
             "555-0101,555-0102"));
                    mXAppList.Add(new SmartXAppInfo((TypeProgram)3, "reseller-c.example", "info@reseller-c.example",
                       "3", "0", "00", "HR Light",
                       "1.تمت العملية بنجاح", "2.المفتاح غير متصل", "3.هذا البرنامج غير مسجل",
                       "4.زر الاستخدام المحدود", "5.بداية التجريب الأخير باقٍ", "6.فشل في المصادقة",
                       "7.التعليمات ليست متاحة", "8.سعة الذاكرة المرسلة أقل", "9.ارقام التعريف خاطئة",
                       "تسجيل جديد إنهاء الاستخدام", "A. العداد ممنوع من الإنقاص", "B. نافذة الإستخدام الأخير",
                       "C. محاولة الكتابة إلى صفحة محمية", "D. اوراد",
                       "2016-10-04", "تاريخ الترخيص", "Sony Service",
                       "555-0103"));
                    mXAppList.Add(new SmartXAppInfo((TypeProgram)4, "reseller-d.example", "sales@reseller-d.example",
                    "4", "0", "00", "Retail Pos",
                    "1.تمت العملية بنجاح", "2.المفتاح غير متصل", "3.هذا البرنامج غير مسجل",
                    "4.زر الاستخدام المحدود", "5.بداية التجريب الأخير باقٍ", "6.فشل في المصادقة",
                    "7.التعليمات ليست متاحة", "8.سعة الذاكرة المرسلة أقل", "9.ارقام التعريف خاطئة",
                    "تسجيل جديد إنهاء الاستخدام", "A. العداد ممنوع من الإنقاص", "B. نافذة الإستخدام الأخير",
                    "C. محاولة الكتابة إلى صفحة محمية", "D. اوراد",
                    "2016-10-04", "تاريخ الترخيص", "Sony Service",
                    "555-0103"));
                    mXAppList.Add(new SmartXAppInfo((TypeProgram)5, "reseller-e.example", "info@reseller-e.example",
                 "5", "0", "00", "Lab Suite",
                 "1.تمت العملية بنجاح", "2.المفتاح غير متصل", "3.هذا البرنامج غير مسجل",
                 "4.زر الاستخدام المحدود", "5.بداية التجريب الأخير باقٍ", "6.فشل في المصادقة",
                 "7.التعليمات ليست متاحة", "8.سعة الذاكرة المرسلة أقل", "9.ارقام التعريف خاطئة",
                 "تسجيل جديد إنهاء الاستخدام", "A. العداد ممنوع من الإنقاص", "B. نافذة الإستخدام الأخير",
                 "C. محاولة الكتابة إلى صفحة محمية", "D. اوراد",
                 "2016-10-04", "تاريخ الترخيص", "Sony Service",
                 "555-0103"));
                }
                return mXAppList;
            }
        }
        /// <summary>
        /// Clears network mode on each call, then searches for a local key by AppName with "*0".
        /// </summary>
        public static string LoadDevice()
        {
            ClientSot = false;
            if (sxApp == null) sxApp = new SmartApp();
            int rc = sxApp.SmartX1Find(String.Concat(AppName, "*", "0"), CurrentHandle, ErrorCode);
            if (rc != 0)
            {
                // On a failed local search, network mode is tried only when enabled; the service
                // object is created once, so the server IP in force at that first creation stays
                // in use.
                if (InitializingTools.UsetNetworkDongle)
                {
                    if (SignedService == null) SignedService = new SignClient.SmartService((int)Statics.ProgramType, InitializingTools.NetworkDongleServerIP);
                    if (!Functions.NoText(SignedService.FondID))
                    { 
                        ClientSot = true;
                        return SignedService.FondID;
                    }                   
                }
                    return ""; 
            }
            else
            {
                // A 32-character builder is used when the SmartApp flag _is32ibt is set; a failed
                // UID read returns "", which LoadingSmartkey treats as no key.
                StringBuilder sd = sxApp._is32ibt ? new StringBuilder(32) : new StringBuilder();
                rc = sxApp.SmartX1GetUid(CurrentHandle[0], sd);
                if (rc != 0) return ""; else return sd.ToString();
            }
        }
        /// <summary>
        /// Uppercases the text and cuts it at each "0000" found from index 1, dropping the first
        /// two characters of every piece; "AB12340000CD56" gives "1234" and then "00CD56". A match
        /// at index 1 or 2 ends the split.
        /// </summary>
        public static List<string> GetPinsFromLiteDeEncrypt(string  Lt)
        {
            List<string> rs = new List<string>();
            string i = Lt.ToUpper();
            int a = 0;
            while (i.Length > 0)
            {
                a = i.IndexOf("0000", 1);
                if (a > 2)
                {
                    rs.Add(i.Substring(2, a - 2));
                    i = i.Substring(a);
                }
                else
                {
                    rs.Add(i.Substring(2));
                    i = "";
                }
            }
            return rs;
        }
        /// <summary>
        /// Joins the parts, and the nth ';' field, counting from 1, divided by 250 - n with
        /// truncation gives one character code; "498;744" gives 498 / 249 = 2 and 744 / 248 = 3,
        /// while an empty field throws a FormatException.
        /// </summary>
        public static string LiteDeEncrypt(string[] Lst)
        {
            string t = "";
            foreach (string i in Lst) t += i;
            string o = ""; int c = 0; int x = 0; int v;
            foreach (string i in t.Split(';'))
            {
                c++; x = 250 - c;
                v = Convert.ToInt32(i) / x;
                o += (char)(byte)v;
            }
            return o;
        }
       
    }
}
