// DataForm members its data entry forms use and no piece declares.
namespace Dalratra.Forms.InheritsDalratra
{
    public partial class DataForm
    {
        // The form's device controller (fingerprint readers, camera): ControlsLibraries.ControlWithDevices makes it once per form.
        public object AllDevices;

        // The type column OffliceDataMethods copies from the online record into the exported user data; the code does not
        // show its name, so it holds its own name.
        public const string TypeFieldName = "TypeFieldName";

        // The designed form's own key, under which block rules of designed forms (type 100 and above) are kept
        // (DatabaseValues.GetBlockRule); nothing at its call sites shows where it comes from, so it stays "".
        public string __PrimaryKey = "";

        /// <summary>The main-menu command this form was opened from: block rules are kept under its Name, the finger
        /// matchers key their caches with its FuncID. Nothing in the tree sets it, so both stay "".</summary>
        public MenuCommandInfo ParentMenuItem = new MenuCommandInfo();

        /// <summary>The same command, as MatchingBySuprema/MatchingByZKT ask for it.</summary>
        public MenuCommandInfo ParentMenu { get { return ParentMenuItem; } }

        /// <summary>Name and function id of a main-menu command.</summary>
        public class MenuCommandInfo
        {
            public string Name = "";
            public string FuncID = "";
        }

        /// <summary>A record was saved, inserted or updated (RowRelatedOffer starts its offer checks then): DataInsertedSuccessfully and DataUpdateSuccessfully.</summary>
        public event System.EventHandler AfterDataSaved
        {
            add { DataInsertedSuccessfully += value; DataUpdateSuccessfully += value; }
            remove { DataInsertedSuccessfully -= value; DataUpdateSuccessfully -= value; }
        }
    }
}
