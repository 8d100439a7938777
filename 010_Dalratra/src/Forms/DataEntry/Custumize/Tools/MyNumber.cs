// MyNumber: the number helper PropertiesGridControler.ImageAndFieldOptions reads a text box's SaveInField through (ToInt(text) > 0 gives the
// AutoCompleat row): the text as a whole number (Functions.CInt, 0 when it is none).
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class MyNumber
    {
        public static int ToInt(string value) { return Dalratra.Classes.Functions.CInt(value); }
    }
}
