// The field, table, form and caption keys that FrmCustomizeLessons' designer part sets. The code
// does not show their values (beside it the grid saves in "Y_Lesson"), so each holds its own name.
namespace Dalratra.Forms.DataEntry.SP.Education
{
    public static class TextsTranslator
    {
        public const string CourseClasses = "CourseClasses";
        public const string FrmCustomizeLessons = "FrmCustomizeLessons";
        public const string LessonID = "LessonID";
        public const string Y_Lesson = "Y_Lesson";
    }
}
