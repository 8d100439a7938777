// Missing string resource of 010 (Translations), read by Forms/DataEntry/Tools/FrmUsersGroupsAdministration.TreesAndGrids.cs; its texts are not in the tree, so each entry holds its own name.
namespace Dalratra
{
    internal static class Translations
    {
        internal static class CheckingStrings
        {
            internal static class TranslateInFormAspects
            {
                internal static string TheBank { get { return "TheBank"; } }
            }
        }
        internal static class CommonValues
        {
            internal static class TranslateInFormAspects
            {
                internal static string AFrom { get { return "AFrom"; } }
                internal static string BookableCardNames { get { return "BookableCardNames"; } }
                internal static string CashCardNames { get { return "CashCardNames"; } }
                internal static string ContainedOn { get { return "ContainedOn"; } }
                internal static string Cost { get { return "Cost"; } }
                internal static string Dir { get { return "Dir"; } }
                internal static string End { get { return "End"; } }
                internal static string GroupEntryName { get { return "GroupEntryName"; } }
                internal static string GroupUnknown { get { return "GroupUnknown"; } }
                internal static string Id { get { return "Id"; } }
                internal static string Limiting { get { return "Limiting"; } }
                internal static string Location { get { return "Location"; } }
                internal static string Name { get { return "Name"; } }
                internal static string NumberOder { get { return "NumberOder"; } }
                internal static string OrderBy7 { get { return "OrderBy7"; } }
                internal static string OrderBy8 { get { return "OrderBy8"; } }
                internal static string OrderNumber { get { return "OrderNumber"; } }
                internal static string Pera { get { return "Pera"; } }
                internal static string Select { get { return "Select"; } }
                internal static string SubjecGrouping { get { return "SubjecGrouping"; } }
                internal static string TypeOfCash { get { return "TypeOfCash"; } }
                internal static string Where { get { return "Where"; } }
            }
        }
        internal static class FormsStrings
        {
            internal static class TranslateInFormAspects
            {
                internal static string SecurityAdministration { get { return "SecurityAdministration"; } }
            }
        }
        internal static class FurtherAdvancedSettingsWork
        {
            internal static class TranslateInFormAspects
            {
                internal static string ACheques { get { return "ACheques"; } }
                internal static string ASystemRole { get { return "ASystemRole"; } }
                internal static string IWaitTheSign { get { return "IWaitTheSign"; } }
                internal static string InThat { get { return "InThat"; } }
            }
        }
        internal static class PersonalTitle
        {
            internal static class TranslateInFormAspects
            {
                internal static string Title { get { return "Title"; } }
            }
        }
        internal static class PersonnelStrings
        {
            internal static class TranslateInFormAspects
            {
                internal static string ShowTitle { get { return "ShowTitle"; } }
            }
        }
        internal static class ProjectsStrings
        {
            internal static class TranslateInFormAspects
            {
                internal static string Sector { get { return "Sector"; } }
            }
        }
        internal static class SettingsStrings
        {
            internal static class TranslateInFormAspects
            {
                internal static string Context { get { return "Context"; } }
                internal static string Ready { get { return "Ready"; } }
            }
        }
        internal static class TreeFilesStrings
        {
            internal static class TranslateInFormAspects
            {
                internal static string Structure { get { return "Structure"; } }
                internal static string TreeFile { get { return "TreeFile"; } }
            }
        }
        internal static class WorkingPositionsStrings
        {
            internal static class TranslateInFormAspects
            {
                internal static string Post { get { return "Post"; } }
            }
        }
    }
}
