// The education module's helpers the course forms call (Dalratra.Classes.Education): MethodLesons (FmCources,
// FrmCourseRecipt, MethodsCards) and AddLocMethodsWithCourses (CourceAttendance).
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Classes
{
    public static class Education
    {
        /// <summary>
        /// The number of lessons of a method (a cost centre card): the lesson rows MethodsCards' lessons grid saves for it
        /// (the grid's table and key field). The key goes in as a parameter.
        /// </summary>
        public static int MethodLesons(string Method)
        {
            if (Functions.NoText(Method)) return 0;
            string Stmnt = "SELECT COUNT(*) FROM " + global::StringTable.StringTable.GetString2(971220)
                + " WHERE " + global::StringTable.StringTable.GetString2(13880) + " = [@1]";
            return Functions.CInt(Functions.GetString(Stmnt, Method, null, DataAccessingType.Select));
        }

        /// <summary>
        /// Keeps a method search to the chosen course: a method picked that is not the course's own (cCoursesCards.Method,
        /// which CourceAttendance fills the method from) clears the course. Not while the form shows or starts a record.
        /// </summary>
        public static void AddLocMethodsWithCourses(XtrSearchData SrhCource, XtrSearchData SrhMethod, DataForm Frm)
        {
            SrhMethod.ValueChanged += delegate (object c, System.EventArgs e)
            {
                if (Frm.InShowData || Frm.InSetNewRecord) return;
                if (Functions.NoText(SrhCource.Value) || Functions.NoText(SrhMethod.Value)) return;
                string CourseMethod = Functions.GetString("SELECT Method FROM [cCoursesCards] WHERE KCard = [@1]", SrhCource.Value, null, DataAccessingType.FillSync);
                if (!Functions.IsEqualString(CourseMethod, SrhMethod.Value)) SrhCource.Value = "";
            };
        }
    }
}
