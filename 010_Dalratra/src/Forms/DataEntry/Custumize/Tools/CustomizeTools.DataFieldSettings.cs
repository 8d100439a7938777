/*
 * Maps customization data onto data-entry controls and supplies the title text for a new card.
 * NewCardName turns a card type into a translated title. Each Apply*Data method takes one DataRow
 * with PropertyName and PropertyValue columns, passes the name through ProgramLanguage.Translate
 * and matches the result exactly against its case labels. It then sets the matching property on a
 * number, date, time or check-box control. A row whose translated name matches no label changes
 * nothing, so a caller can feed every stored row to each method.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Each card type gets its own translated title through ProgramLanguage.Term or
        /// Translator.Term, and any type without a case falls through to the generic default term.
        /// </summary>
        public static string NewCardName(ICardType Ctp)
        {
            switch (Ctp)
            {
                case ICardType.Branches:
                    return Dalratra.Classes.ProgramLanguage.Term("بطاقة فرع جديدة");
                case ICardType.Category:
                    return Dalratra.Classes.ProgramLanguage.Term("بطاقة فئة جديدة");
                case ICardType.CostCenters:
                    return Translator.Term("بطاقة مركز كلفة جديدة");
                case ICardType.CreditCards:
                    return Dalratra.Classes.ProgramLanguage.Term("بطاقة خصم أو دفع جديد");
                case ICardType.DialogWindow:
                    return Dalratra.Classes.ProgramLanguage.Term("سجل جديد ");
                case ICardType.EntryBills:
                    return Translator.Term("آخر فاتور مسجل");
                case ICardType.EntryBonds:
                    return Translator.Term("آخر سند مسجل");
                case ICardType.ItemsGroups:
                    return Dalratra.Classes.ProgramLanguage.Term("بطاقة مجموعة جديدة");
                case ICardType.Items:
                    return Dalratra.Classes.ProgramLanguage.Term("بطاقة مادة جديدة");
                case ICardType.NormalAccounts:
                    return Dalratra.Classes.ProgramLanguage.Term("بطاقة حساب فرعي جديد");
                case ICardType.ArchiveCards:
                    return Translator.Term("بطاقة جديدة");
                case ICardType.StockTransfer:
                    return Translator.Term("محضر نقل جديد");
                case ICardType.Stores:
                    return Dalratra.Classes.ProgramLanguage.Term("بطاقة مستودع جديدة");
                case ICardType.Users:
                    return Translator.Term("بطاقة مستخدم جديدة");
                case ICardType.Projects:
                    return Dalratra.Classes.ProgramLanguage.Term("بطاقة مشروع جديد");

                default:
                    return Translator.Term("بطاقة ");
            }
        }
        /// <summary>
        /// Adds an entry keyed "ArName", typed as text and holding the designer's current ArName,
        /// to the collection that the caller passes in.
        /// </summary>
        private static void AddArabicNameProperty(XtrDataEntryDesigner c, ref PropertiesCollection Skip)
        {
            Skip.Items.Add(new PropertyValue("ArName", "ArName", OptionType.Text, c.ArName));
        }
        /// <summary>
        /// The match is ordinal and exact, so several labels here end in a space, and a translated
        /// name must carry that trailing space to hit its case.
        /// </summary>
        private static void ApplyNumberData(XtrDataNumber c, DataRow r, bool HasNotValues)
        {
            switch (Classes.ProgramLanguage.Translate(Functions.CString(r["PropertyName"])))
            {
                case "الحقل غير فارغ":
                    c.AllowSaveData = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "للقراءة فقط":
                    c.IsReadOnly = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "مفتاح البحث":
                    c.AllowToSearch = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "فريد":
                    c.IsUnique = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "إلزامي":
                    c.IsNeeded = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "تلقائي ":
                    // Any positive numeric value turns auto-numbering on, for example "1" gives
                    // true and "0" gives false. When it is on, the display format is forced to
                    // "0", so a later row that sets the format will override it, and an earlier
                    // one will be overwritten.
                    c.AutoNumber = EnCoding.Val(r["PropertyValue"]) > 0;
                    if (c.AutoNumber) c.FormatCostom = "0";
                    break;
                case "قيمة افتراضية ":
                    c.DefaultValue = EnCoding.Val(r["PropertyValue"]);
                    break;
                case "معادلة حساب":
                    c.ValueEquation = Functions.CString(r["PropertyValue"]);
                    break;
                case "حفظ في حقل":
                    c.SaveInField = Functions.CString(r["PropertyValue"]);
                    break;
                case "ضبط مع أداة مرتبطة":
                    c.SetWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    break;
                case "إخفاء مع أداة مرتبطة ":
                    // Hiding with a related control is applied only when the caller passes
                    // HasNotValues as false and the stored value has text. Otherwise the row is
                    // skipped.
                    if (HasNotValues == false)
                    {
                        if (Functions.NoText(r["PropertyValue"]) == false) c.HideWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    }
                    break;
                case "صيغة القيمة ":
                    c.FormatCostom = Functions.CString(r["PropertyValue"]);
                    // The format type becomes Custom only when IntAnyCar returns a positive count
                    // for the new format string. Otherwise the format type is left as it was.
                    if (Functions.IntAnyCar(c.FormatCostom) > 0) c.FormatType = IFormatetype.Custom;
                    break;
            }
        }
        /// <summary>
        /// Follows the same row-to-property dispatch as ApplyNumberData, for a date control.
        /// </summary>
        private static void ApplyDateData(XtrDataDate c, DataRow r, bool HasNotValues)
        {
            switch (Classes.ProgramLanguage.Translate(Functions.CString(r["PropertyName"])))
            {
                case "للقراءة فقط":
                    c.IsReadOnly = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "مفتاح البحث":
                    c.AllowToSearch = Functions.CBoolean(r["PropertyValue"]);
                    break;

                case "معادلة حساب":
                    c.ValueEquation = Functions.CString(r["PropertyValue"]);
                    break;
                case "إلزامي":
                    // The stored flag is inverted here, because a value of true means empty dates
                    // are not allowed, so AllowNullValues is set to false.
                    c.AllowNullValues = !Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "تلقائي ":
                    // Only a value that equals this exact text, compared ordinally, sets the
                    // default to today's local date at midnight. Any other value leaves
                    // DefaultValue unchanged.
                    if (string.Equals(Functions.CString(r["PropertyValue"]), "إلى اليوم", StringComparison.Ordinal))
                        c.DefaultValue = DateTime.Now.Date;
                    break;
                case "حفظ في حقل":
                    c.SaveInField = Functions.CString(r["PropertyValue"]);
                    break;
                case "ضبط مع أداة مرتبطة":
                    c.SetWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    break;
                case "إخفاء مع أداة مرتبطة ":
                    if (HasNotValues == false)
                    {
                        if (Functions.NoText(r["PropertyValue"]) == false) c.HideWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    }
                    break;
            }
        }
        /// <summary>
        /// Follows the same row-to-property dispatch as ApplyDateData for a time control, except
        /// that the required flag is copied directly into IsNeeded rather than inverted.
        /// </summary>
        private static void ApplyTimeData(XtrDataTime c, DataRow r, bool HasNotValues)
        {
            switch (Classes.ProgramLanguage.Translate(Functions.CString(r["PropertyName"])))
            {
                case "للقراءة فقط":
                    c.IsReadOnly = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "مفتاح البحث":
                    c.AllowToSearch = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "معادلة حساب":
                    c.ValueEquation = Functions.CString(r["PropertyValue"]);
                    break;
                case "إلزامي":
                    c.IsNeeded = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "حفظ في حقل":
                    c.SaveInField = Functions.CString(r["PropertyValue"]);
                    break;
                case "ضبط مع أداة مرتبطة":
                    c.SetWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    break;
                case "إخفاء مع أداة مرتبطة ":
                    if (HasNotValues == false)
                    {
                        if (Functions.NoText(r["PropertyValue"]) == false) c.HideWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    }
                    break;
            }
        }
        /// <summary>
        /// Check boxes accept extra numbered property names besides the translated labels. Those
        /// cases act whatever the value of HasNotValues is.
        /// </summary>
        private static void ApplyCheckBoxData(EnterCheckBoxData c, DataRow r, bool HasNotValues)
        {
            switch (Classes.ProgramLanguage.Translate(Functions.CString(r["PropertyName"])))
            {
                case "قيمة افتراضية ":
                    c.DefaultValue = Functions.CBoolean(r["PropertyValue"]);
                    break;
                case "حفظ في حقل":
                    c.SaveInField = Functions.CString(r["PropertyValue"]);
                    break;
                case "Property916810":
                    // The raw value string is handed to RegisterControlValue together with this
                    // check box.
                    RegisterControlValue(c, Functions.CString(r["PropertyValue"]));
                    break;
                case "ضبط مع أداة مرتبطة":
                    c.SetWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    break;
                case "إخفاء مع أداة مرتبطة ":
                    if (HasNotValues == false)
                    {
                        if (Functions.NoText(r["PropertyValue"]) == false) c.HideWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    }
                    break;
                case "Property920604":
                    // Unlike the translated hide and set cases, this one and the next apply the
                    // related-control link with no HasNotValues or empty-text check.
                    c.SetWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    break;
                case "Property920644":
                    c.HideWithRelatedControl(Functions.CString(r["PropertyValue"]));
                    break;
                case "مفتاح البحث":
                    // Both settings come from one stored flag. A value of true gives AllowToSearch
                    // false and IsReadOnly true, and a value of false gives the reverse, so
                    // IsReadOnly always ends up equal to the stored value.
                    c.AllowToSearch = !Functions.CBoolean(r["PropertyValue"]);
                    c.IsReadOnly = !c.AllowToSearch;
                    break;
            }
        }
    }
}
