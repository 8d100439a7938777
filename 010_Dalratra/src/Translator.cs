/*
 * Turns terms into display text by passing them to ProgramLanguage.Term, with language 0 for
 * English and 1 for Arabic. Term with a language argument picks the path from that argument.
 * Translate reads ProgramLanguage.CurrentLanguageID instead, and it treats a backtick as a
 * separator, translating each piece on its own. ReplaceTerm is a separate fixed lookup of Arabic
 * labels.
 */
using System;
using Dalratra.Classes;
using System.Resources;

namespace Dalratra
{
    public static partial class Translator
    {
        /// <summary>
        /// Maps the listed Arabic labels to fixed keys or to replacement Arabic text, and several
        /// labels share a result; for example, both date labels give C_11_0. Any other input, null
        /// included, falls to default and comes back unchanged.
        /// </summary>
        public static string ReplaceTerm(string Trm)
        {
            switch (Trm)
            {
                case "حدد تاريخ واسم الفاتورة"://Date_of_signature_and_title_of_invoice
                    return "C_11";
                case "تاريخ الفاتورة"://Date
                    return "C_11_0";
                case "اسم المشتري"://Buyers_name
                    return "آباء الطلاب ونظار المدارس";
                case "اسم الصنف"://Name_of_Item
                    return "C_13_0";
                case "بيانات الصنف"://Information_of_item
                    return "عرض";
                case "رقم الصنف"://Item_number
                    return "C_16_0";
                case "ر.ص"://barcode_number
                    return "C_17_0";
                case "ك.م عدد"://account_number
                    return "C_18_0";
                case "سعر الوحدة"://Unit_price
                    return "C_19_0";
                case "إجمالي الخصم"://Total_discount
                    return "C_20";
                case "الضريبة"://Tax
                    return "C_21_0";
                case "الإجمالي"://Total
                    return "C_22";
                case "طريقة الدفع"://Payment_method
                    return "C_23_0";
                case "ملاحظتك واستفسارك"://Your_note_and_inquiries
                    return "C_24_0";
                case "الرقم"://Number
                    return "C_1_0";
                case "تفاصيل الفاتورة"://Invoice_details
                    return "C_2_0";
                case "اكتب رسالة"://Write_a_message
                    return "C_3";
                case "التقارير"://Reports
                    return "C_4_0";
                case "حفظ الرسالة"://Save_Message
                    return "C_7_0";
                case "تعديل الرسالة"://Edit_Message
                    return "C_5_0";
                case "بريد الرسائل"://Inbox
                    return "C_6_0";
                case "تفاصيل الرسالة"://Message_details
                    return "C_491";
                case "المرسل"://Sender
                    return "C_3_0";
                case "الموضوع"://subject
                    return "C_4";
                case "التاريخ"://Date
                    return "C_11_0";
                case "الساعة"://Time
                    return "موضوع المال";
                case "المستلم"://Receiver
                    return "لاعب";
                case "مرفق"://Attachment
                    return "C_4_0";
                case "رقم الهاتف"://Phone number
                    return "Tarbe3y_3ady";
                case "آلية الدفع"://Payment method
                    return "Tarbe3y_cash_card";
                case "الرقم السري"://Password
                    return "لا شيء";
                case "الرقم البريدي"://Postal code
                    return "المساكن الجامعية";
                case "العنوان"://Address
                    return "الشارع";
                case "اسم المستخدم"://User name
                    return "C_10_051";
                case "معلومات المستخدم"://User information
                    return "C_11_051";
                case "يرجى تهيئة ملف البريد"://PLease initialize your email
                    return "C_47_082";
                case "يمكن لأولياء الامور من خلال هذا التقرير مراقبة درجات طلابهم اثناء الفصل الدراسي"://This Report For Parents
                    return "C_48_082";
                default:
                    return Trm;
            }
        }
        /// <summary>
        /// For languages 0 and 1, the word is converted with Functions.CString and trimmed before
        /// the lookup, so Term(" Total ", 0) looks up "Total" in English. Any other Lng passes the
        /// untrimmed word straight to ProgramLanguage.Term.
        /// </summary>
        public static string Term(string mWord, int Lng)
        {
            switch (Lng)
            {
                case 1:
                    return FileTranslateForArabic(Functions.CString(mWord).Trim());
                case 0:
                    return FileTranslateForEnglish(Functions.CString(mWord).Trim());
                default: return ProgramLanguage.Term(mWord, Lng);
            }
        }
        public static string Term(string mWord)
        {
            // Without a language argument, ProgramLanguage.Term chooses the language itself.
            return ProgramLanguage.Term(mWord);
        }
        /// <summary>A term asked for by its hidden-string id (the stand-in gives the id's digits), looked up like any term.</summary>
        public static string Term(int mWord)
        {
            return ProgramLanguage.Term(mWord);
        }
        public static string FileTranslateForArabic(string mWord)
        {
            // Both FileTranslate methods pass the word on exactly as given, with no CString
            // conversion or trimming.
            return TranslateForArabic(mWord);
        }
        public static string FileTranslateForEnglish(string mWord)
        {
            return TranslateForEnglish(mWord);
        }
        public static string MainTerm(string mWord)
        {
            return ProgramLanguage.Term(mWord);
        }
        public static string Translate(string mWord)
        {
            // An empty word returns an empty string with no lookup. A null word throws here,
            // because its Length is read.
            if (mWord.Length == 0) return "";
            // Only language ID 1 selects Arabic; every other ID, not just 0, goes through English.
            if (ProgramLanguage.CurrentLanguageID == 1) return ArabicTranslate(mWord.Trim());
            return EnglishTranslate(mWord.Trim());
        }
        static string EnglishTranslate(string c)
        {
            string k = "";
            // Each backtick-separated piece is trimmed and translated alone, and the results are
            // joined with no separator. For example, "Name ` Date" becomes
            // Term("Name",0)+Term("Date",0). Empty pieces made by doubled backticks are still
            // looked up.
            foreach (string f1 in c.Split(new char[] { '`' }))
                k += TranslateForEnglish(f1.Trim());
            return k;
        }
        static string ArabicTranslate(string c)
        {
            string k = "";
            // Splits and joins the same way as EnglishTranslate, but looks up each piece in
            // language 1.
            foreach (string f1 in c.Split(new char[] { '`' }))
                k += TranslateForArabic(f1.Trim());
            return k;
        }
        static string TranslateForEnglish(string c)
        {
            return ProgramLanguage.Term(c, 0);
        }
        static string TranslateForArabic(string c)
        {
            return ProgramLanguage.Term(c, 1);
        }
    }
}
