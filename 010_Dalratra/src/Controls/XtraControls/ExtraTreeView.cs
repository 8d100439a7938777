/*
 * Builds a tree view with its own image list and language-aware layout. AddNode overloads look up
 * display text with Translator.Term and add nodes either at the root or under a given parent.
 * PrepareMe applies the program's form colour and right-to-left setting.
 */
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;
namespace Dalratra.Controls.XtraControls
{
    public class ExtraTreeView : TreeView
    {
        public  ImageList Img;
        public ExtraTreeView()
        {
            Img = new ImageList();
            // Node image indices point into this list, and AddImage appends, so the indices follow
            // the order in which images are added.
            ImageList = Img;
        }
        public void AddImage(Image Vl)
        {
            Img.Images.Add(Vl);
        }
        public void PrepareMe()
        {
            BackColor = ProgramProperties.StyleFormColor;
            if (ProgramLanguage.IsRightToLeft)
            {
                RightToLeftLayout = true;
                RightToLeft = RightToLeft.Yes;
            }
            else
            {
                RightToLeftLayout = false;
                RightToLeft = RightToLeft.No;

            }
        }
        public TreeNode AddNode(string NTerm, int ImgKey)
        {
            // The untranslated term serves as the node key, and its translation becomes the text
            // that is shown.
            return AddNode(NTerm, Translator.Term(NTerm), ImgKey, null);
        }
        public TreeNode AddNode(string NKy, string NTerm, int ImgKey)
        {
            return AddNode(NKy, Translator.Term(NTerm), ImgKey, null);
        }
        /// <summary>
        /// A null parent adds the node at the root. The same index is used for both the normal and
        /// the selected image.
        /// </summary>
        public TreeNode AddNode(string NKy, string NTxt, int ImgKey, TreeNode MainNn)
        {
            if (MainNn != null)
            {
                return MainNn.Nodes.Add(NKy, NTxt,ImgKey,ImgKey);
            }
            else
            {
                return Nodes.Add(NKy, NTxt, ImgKey, ImgKey);
            }
        }
    }
}
