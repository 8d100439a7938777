#pragma warning disable 1591

using Dalratra.Classes;
namespace Dalratra.Forms
{
    namespace DataEntry.Tools
    {
        public partial class FrmBillsTypes : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
        {
            private void PopulateChoices()
            {
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(21854), StringLookup.StringPool.GetString2(25644), true);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22378), StringLookup.StringPool.GetString2(22378), true);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(26228), StringLookup.StringPool.GetString2(61626), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(27558), StringLookup.StringPool.GetString2(61658), true);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(26258), StringLookup.StringPool.GetString2(26258), true);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22354), StringLookup.StringPool.GetString2(61682), true);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(29954), StringLookup.StringPool.GetString2(61816), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30260), StringLookup.StringPool.GetString2(61904), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(79206), StringLookup.StringPool.GetString2(79232), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(61930), StringLookup.StringPool.GetString2(61952), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(21970), StringLookup.StringPool.GetString2(79260), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22044), StringLookup.StringPool.GetString2(79292), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22000), StringLookup.StringPool.GetString2(79324), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22074), StringLookup.StringPool.GetString2(79350), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22024), StringLookup.StringPool.GetString2(69944), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22098), StringLookup.StringPool.GetString2(79376), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(79398), StringLookup.StringPool.GetString2(79418), true);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22416), StringLookup.StringPool.GetString2(34040), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(29916), StringLookup.StringPool.GetString2(31742), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(11838), StringLookup.StringPool.GetString2(79440), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30344), StringLookup.StringPool.GetString2(79472), false);
                this.BillsCheckBoxes.AddChoices(StringLookup.StringPool.GetString2(79488));
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(61854), StringLookup.StringPool.GetString2(61878), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30284), StringLookup.StringPool.GetString2(79554), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(79586), StringLookup.StringPool.GetString2(19254), true);
                this.BillsCheckBoxes.ItemChecked += OnCheckBoxesItemChecked;
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30210), StringLookup.StringPool.GetString2(32698), true);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(11760), StringLookup.StringPool.GetString2(60344), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30010), StringLookup.StringPool.GetString2(60188), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30060), StringLookup.StringPool.GetString2(60032), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30110), StringLookup.StringPool.GetString2(59876), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30160), StringLookup.StringPool.GetString2(59720), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(61976), StringLookup.StringPool.GetString2(61976), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62002), StringLookup.StringPool.GetString2(62002), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62028), StringLookup.StringPool.GetString2(62028), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62054), StringLookup.StringPool.GetString2(62054), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62080), StringLookup.StringPool.GetString2(62080), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30376), StringLookup.StringPool.GetString2(79622), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(27494), StringLookup.StringPool.GetString2(79648), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(79680), StringLookup.StringPool.GetString2(79708), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(27520), StringLookup.StringPool.GetString2(79756), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62152), StringLookup.StringPool.GetString2(62152), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(79798), StringLookup.StringPool.GetString2(79822), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(79848), StringLookup.StringPool.GetString2(79876), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22398), StringLookup.StringPool.GetString2(79898), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(79924), StringLookup.StringPool.GetString2(79952), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(12624), StringLookup.StringPool.GetString2(12624), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30314), StringLookup.StringPool.GetString2(30314), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30330), StringLookup.StringPool.GetString2(30330), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(30360), StringLookup.StringPool.GetString2(30360), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(79984), StringLookup.StringPool.GetString2(79984), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(79996), StringLookup.StringPool.GetString2(80020), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80046), StringLookup.StringPool.GetString2(80072), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80100), StringLookup.StringPool.GetString2(80128), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(70448), StringLookup.StringPool.GetString2(55418), false);
                this.BillsCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80158), StringLookup.StringPool.GetString2(80194), false);
                object c = DatabaseProperties.Structure[23];
                if (c is FieldInfoCollection) {
                    foreach (TableFieldInfo field in (FieldInfoCollection)c)
                    {
                        this.BillsCheckBoxes.AddChoice(field.Name, UploadLimiter.MergeText(StringLookup.StringPool.GetString2(80232), field.Name, UploadLimiter.StringConcat), false);
                    }
                }
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(23154), StringLookup.StringPool.GetString2(62210), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(23496), StringLookup.StringPool.GetString2(62902), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(23532), StringLookup.StringPool.GetString2(62978), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(24890), StringLookup.StringPool.GetString2(80250), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(24930), StringLookup.StringPool.GetString2(80296), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80344), StringLookup.StringPool.GetString2(62328), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80386), StringLookup.StringPool.GetString2(62374), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80436), StringLookup.StringPool.GetString2(63200), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80492), StringLookup.StringPool.GetString2(80536), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80588), StringLookup.StringPool.GetString2(63118), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80618), StringLookup.StringPool.GetString2(63264), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80656), StringLookup.StringPool.GetString2(62464), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62296), StringLookup.StringPool.GetString2(63152), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22148), StringLookup.StringPool.GetString2(64554), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(24972), StringLookup.StringPool.GetString2(63316), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80678), StringLookup.StringPool.GetString2(62558), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80732), StringLookup.StringPool.GetString2(63574), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80766), StringLookup.StringPool.GetString2(63682), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80798), StringLookup.StringPool.GetString2(80832), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(80898), StringLookup.StringPool.GetString2(80932), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81010), StringLookup.StringPool.GetString2(63742), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81038), StringLookup.StringPool.GetString2(63842), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81064), StringLookup.StringPool.GetString2(81092), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81162), StringLookup.StringPool.GetString2(63928), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81188), StringLookup.StringPool.GetString2(64026), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81212), StringLookup.StringPool.GetString2(81238), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81306), StringLookup.StringPool.GetString2(64110), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81330), StringLookup.StringPool.GetString2(64206), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81352), StringLookup.StringPool.GetString2(64288), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(81386), StringLookup.StringPool.GetString2(64394), true);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(23920), StringLookup.StringPool.GetString2(81418), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(25656), StringLookup.StringPool.GetString2(81522), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(25910), StringLookup.StringPool.GetString2(81596), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22656), StringLookup.StringPool.GetString2(81670), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(25942), StringLookup.StringPool.GetString2(64630), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(25610), StringLookup.StringPool.GetString2(81744), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(46470), StringLookup.StringPool.GetString2(81796), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(29650), StringLookup.StringPool.GetString2(81880), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22180), StringLookup.StringPool.GetString2(81944), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22594), StringLookup.StringPool.GetString2(82020), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(63454), StringLookup.StringPool.GetString2(82074), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(26126), StringLookup.StringPool.GetString2(63488), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(63648), StringLookup.StringPool.GetString2(82110), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(26160), StringLookup.StringPool.GetString2(82166), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(63808), StringLookup.StringPool.GetString2(82214), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(63894), StringLookup.StringPool.GetString2(64452), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62524), StringLookup.StringPool.GetString2(82266), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(65458), StringLookup.StringPool.GetString2(65498), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(25402), StringLookup.StringPool.GetString2(82324), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(25046), StringLookup.StringPool.GetString2(82362), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(26008), StringLookup.StringPool.GetString2(63530), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62430), StringLookup.StringPool.GetString2(82400), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(22508), false, InstanceHolder26.Concatenate(this.Term(StringLookup.StringPool.GetString2(82474)), StringLookup.StringPool.GetString2(15314), this.Term(StringLookup.StringPool.GetString2(82504)), InstanceHolder26.Concat));
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(64520), StringLookup.StringPool.GetString2(82548), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62868), StringLookup.StringPool.GetString2(64798), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(62944), StringLookup.StringPool.GetString2(82588), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(25800), StringLookup.StringPool.GetString2(82660), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(23120), StringLookup.StringPool.GetString2(64708), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(65046), StringLookup.StringPool.GetString2(82728), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(65254), StringLookup.StringPool.GetString2(82810), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(82904), StringLookup.StringPool.GetString2(82936), false);
                this.FlagCheckBoxes.AddChoice(StringLookup.StringPool.GetString2(83000), StringLookup.StringPool.GetString2(62642), false);
                this.FlagCheckBoxes.ItemChecked += OnTypesItemChecked;
                foreach (Dalratra.Classes.Database.spSupportedFile file in Dalratra.Classes.Database.ExternalValues.FileTools.SupportedFiles)
                    fileTypeCombo.AddItem((object)(int)file.FileType, file.NeedTranslate ? Dalratra.Classes.ProgramLanguage.Term(file.FileTerm) : file.FileTerm);
                this.fileTypeCombo.DefaultValue = (object)(int)0;
                this.Bkkkbj9iM4.AddItem((object)null, StringLookup.StringPool.GetString2(8192));
                Dalratra.Classes.TBReader reader = Dalratra.Classes.Functions.GetTBReader(StringLookup.StringPool.GetString2(83046), (DataAccessingType)5);
                while (reader.Read()) Bkkkbj9iM4.AddItem(reader[StringLookup.StringPool.GetString2(6330)], reader.GetString(StringLookup.StringPool.GetString2(7012)));
            }
        }
    }
}
