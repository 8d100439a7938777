/*
 * Reads single columns of one row lazily and caches them. The row sits in MainTable and is
 * identified by CurrentGuide in GuideField. Each name is fetched from the database once and then
 * served from Properties.
 */
using Dalratra.Classes;
namespace Dalratra
{
    public class TreePropertiesClass
    {
        public string MainTable;
        public string CurrentGuide;
        public string GuideField;
        public Classes.ValuesCollections Properties;
        public TreePropertiesClass(string Tbl, string MyID)
        {
            GuideField = "Guide";
            MainTable = Tbl;
            CurrentGuide = MyID;
            Properties = new Classes.ValuesCollections();
        }
        public double GetHeadDoubleProperty(string pName)
        {
            return Classes.Functions.CNumber(GetHeadProperty(pName));
        }
        public string GetHeadTextProperty(string pName)
        {
            return Classes.Functions.CString(GetHeadProperty(pName));
        }
        public object GetHeadProperty(string pName)
        {
            // The first request for a name selects that column for the row and stores whatever
            // GetObject returns. PropertyExists compares names without regard to case, so "Code"
            // and "code" count as already loaded.
            if (!PropertyExists(pName))
            {
                Properties[pName] = new SingleValue(pName, ValueType.NotSet, Classes.Functions.GetObject("SELECT " + pName + " FROM " + MainTable + " WHERE " + GuideField + " = '" + SqlText(CurrentGuide) + "';", DataAccessingType.Direct));
            }
            return Properties[pName].Value;
        }
        private bool PropertyExists(string c)
        {
            c = c.ToLower();
            foreach (SingleValue L_0 in Properties.Items)
            {
                if (L_0.Name.ToLower() == c) return true;
            }
            return false;
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b. Null is returned unchanged.
        /// </summary>
        private static string SqlText(string s)
        {
            return s == null ? s : s.Replace("'", "''");
        }
    }
}
