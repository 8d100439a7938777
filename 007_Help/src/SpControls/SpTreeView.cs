/*
 * Tree view with its own image list and helpers that add keyed nodes under a parent given either
 * as a node or by its key.
 */
using System.Windows.Forms;
using Help.Classes;

namespace Help.SpControls
{
    public class SpTreeView : TreeView
    {
        ImageList MyImages;
        public SpTreeView()
        {
            MyImages = new ImageList() ;
            // Image indexes follow the order of AddImage calls: FrmIndex adds Pic001 then Pic002,
            // so index 0 is Pic001 and 1 is Pic002.
            this.ImageList = MyImages;  
        }

        public void AddImage(string ImKey , System.Drawing.Image Img)
        {
            MyImages.Images.Add(ImKey, Img);
        }

        public void PrepareMe()
        {
            // Only the layout mirroring is set here; ControlsLibraries.PrepareControl sets the
            // RightToLeft property itself.
            this.RightToLeftLayout = MyProperties.IsRightToLeft;
        }

        public TreeNode AddNode(string ImKey, string Txt, int Img, object ImTag)
        {
            return AddNode(ImKey, "", Txt, Img, ImTag);    
        }

        public TreeNode AddNode(string ImKey, string MainNd, string Txt, int Img, object ImTag)
        {
            TreeNode[] tnsMainNd = null;
            TreeNode tnsMain = null;
            if (!Functions.NoValue(MainNd))
            {
                // Searches every level by node key and uses the first match; a key that is not
                // found puts the new node at the root.
                tnsMainNd = this.Nodes.Find(MainNd, true);
                if (tnsMainNd != null && tnsMainNd.Length > 0) tnsMain = tnsMainNd[0];
            }
            return AddNode(ImKey, tnsMain, Txt, Img, ImTag);
        }

        public TreeNode AddNode(string ImKey, TreeNode MainNd, string Txt, int Img, object ImTag)
        {
            TreeNode tns = null;
            if (MainNd == null)
            {
                // ImKey becomes the node's key, which Find and FrmIndex.GetLocation later read;
                // the same image is used for the selected and unselected states.
                tns = this.Nodes.Add(ImKey, Txt, Img, Img);
                tns.Tag = ImTag;
            }
            else
            {
                tns = MainNd.Nodes.Add(ImKey, Txt, Img, Img);
                tns.Tag = ImTag;
            }

            return tns;
        }
    }
}
