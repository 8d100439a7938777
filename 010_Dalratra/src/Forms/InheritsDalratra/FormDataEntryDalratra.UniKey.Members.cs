// FormDataEntryDalratra.UniKey: the key FormChangesLog reopens a card under with a history record (as RunCommand's first key,
// and as the FormBuilder command's card key for a designed form); no piece declares it. It needs DataForm's MyKey, so it waits
// with FormDataEntryDalratra.cs (FormDataEntryDalratra.Members.cs compiles on its own and stays apart).
namespace Dalratra.Forms.InheritsDalratra
{
    public partial class FormDataEntryDalratra
    {
        /// <summary>The form's MyKey, or its Name when no key is set (a designed form is named after its card key,
        /// DataFormDesignLoader.ShowMe).</summary>
        public string UniKey { get { return Dalratra.Classes.Functions.NoText(MyKey) ? Name : MyKey; } }
    }
}
