namespace Dalratra.Forms.DataEntry.Chating
{
    public static class DataEntering
    {
        public const string MessageViewer = "MessageViewer";
        public const string EditClass = "EditClass";
        public const string FocusRatings = "FocusRatings";
        public const string Ratings = "Ratings";
        public const string FailCommand = "FailCommand";
        public const string Suffix = "Suffix";
        public const string StatePrefixStyle = "StatePrefixStyle";
        public const string SufxAsp = "SufxAsp";
        public const string JsCommands = "JsCommands";
        public const string JsValue = "JsValue";
        public const string Checked = "Checked";
        public const string Comands = "Comands";
        public const string Quote = "'";
        public const string Define = "Define";
        public const string DefineScript = "DefineScript";
        public const string Url = "Url";
        public const string Command = "Command";
        public const string ElementTag = "ElementTag";
        public const string TagEvnt = "TagEvnt";
        public const string ElementName = "ElementName";
    }
}
