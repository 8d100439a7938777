// cls_Security, called by FrmCardDesign.LayoutCardItem: Decrypt("database", source) reads the data source of an
// equation or function node. The sources the designer's tree gives (ControlsTree: the column formulas) are plain, and
// nothing in the tree encrypts them; like the other hidden-text stand-ins it decodes nothing and gives the text back.
namespace Dalratra.Controls.Report.DesignCard
{
    public static class cls_Security
    {
        public static string Decrypt(string key, string text)
        {
            return text;
        }
    }
}
