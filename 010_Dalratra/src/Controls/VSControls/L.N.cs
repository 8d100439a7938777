/*
 * A TreeView subclass that owns its own ImageList, so icons added through AddIcon or Images match
 * the image indexes given to nodes. Nodes go either at the root or under the first node anywhere
 * in the tree whose key matches a parent key. When no node matches, the new node falls back to the
 * root. A second set of overloads builds SpTreeNode items and may set their ForceValue. PrepareMe
 * applies the program's right-to-left settings and, unless StyledColor is off, its form color.
 */
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Controls.SpControls;

namespace Dalratra.Controls.VSControls
{
    public class StyledIconTreeView : System.Windows.Forms.TreeView
    {
        /// <summary>
        /// Created once in the constructor and assigned to ImageList, so ImageSize and AddIcon act
        /// on the list the nodes draw from.
        /// </summary>
        private ImageList ilst;
        /// <summary>
        /// Starts as true; only PrepareMe reads it, to decide whether to replace BackColor.
        /// </summary>
        private bool StyleMyColor;
        public StyledIconTreeView()
        {
            StyleMyColor = true;
            ilst = new ImageList();
            this.ImageList = ilst;
        }
       
        public Size ImageSize
        {
            get
            {
                return this.ilst.ImageSize;
            }
            set
            {
                this.ilst.ImageSize = value;
            }
        }
        public ImageList.ImageCollection Images
        {
            get
            {
                if (ilst != null)
                    return ilst.Images;
                else
                    return null;
            }
        }
        public void AddIcon(Image Icn)
        {
            this.ilst.Images.Add(Icn);
        }
        public TreeNode AddItem(string iKy, string iText)
        {
            return AddItem(iKy, iText, 0);
        }
         /// <summary>
         /// The empty parent key sends the node to the root through the NoText check below.
         /// </summary>
         public TreeNode AddItem(string iKy, string iText, int ImgIx)
        {
            return AddItem(iKy,"",iText,ImgIx);
        }
         /// <summary>
         /// Find with searchAllChildren true searches every level, and with duplicate keys the
         /// first match becomes the parent. For example, AddItem("b","a","B",1) puts "b" under a
         /// nested "a" if one exists, and otherwise at the root without error.
         /// </summary>
         public TreeNode AddItem(string iKy,string MainKy, string iText, int ImgIx)
         {
               if (Dalratra.Classes.Functions.NoText(MainKy))
                   return this.Nodes.Add(iKy, iText, ImgIx, ImgIx);
               else
               {
                   TreeNode[] mn = this.Nodes.Find(MainKy, true);
                   if (mn != null && mn.Length > 0)
                       return mn[0].Nodes.Add(iKy, iText, ImgIx, ImgIx);
                   else
                       return this.Nodes.Add(iKy, iText, ImgIx, ImgIx);
               }

         }



         /// <summary>
         /// Uses the same parent lookup and root fallback as the overload above, but delegates
         /// creation to AddItemByMain.
         /// </summary>
         public SpTreeNode AddItem(string iKy, string MainKy, string iText, int ImgIx,SpBoolean _forceValue)
         {
             if (Dalratra.Classes.Functions.NoText(MainKy))
                 return this.AddItemByMain(iKy, null, iText, ImgIx, _forceValue);
             else
             {
                 TreeNode[] mn = this.Nodes.Find(MainKy, true);
                 if (mn != null && mn.Length > 0)
                     return this.AddItemByMain(iKy, mn[0], iText, ImgIx, _forceValue);
                 else
                     return this.AddItemByMain(iKy, null, iText,ImgIx, _forceValue);
             }


         }

         /// <summary>
         /// A null MainItem means the root. The node is attached before ForceValue is assigned, and
         /// NotSet leaves ForceValue untouched.
         /// </summary>
         public SpTreeNode AddItemByMain(string ItmName,TreeNode MainItem, string ItmText, int ImgIndex, SpBoolean _forceValue)
         {
             SpTreeNode sp = new SpTreeNode();
             sp.Name = ItmName;
             sp.Text = ItmText;
             // Using the same index for both states keeps the icon from changing when the node is
             // selected.
             sp.ImageIndex = sp.SelectedImageIndex = ImgIndex;

             if (MainItem != null)
                 MainItem.Nodes.Add(sp);
             else
                 this.Nodes.Add(sp);


             if (_forceValue != SpBoolean.NotSet)
                 sp.ForceValue = _forceValue;

             return sp;
             


         }

        public bool StyledColor
         {
             get { return StyleMyColor; }
             set { StyleMyColor = value; }
         }
         /// <summary>
         /// Indexes only top-level nodes; an out-of-range index throws from the TreeNodeCollection
         /// indexer.
         /// </summary>
         public TreeNode this[int Itm]
         {
             get
             {
                 return this.Nodes[Itm];
             }
         }
         /// <summary>
         /// Unlike the int indexer, this searches all levels by key and returns null when nothing
         /// matches.
         /// </summary>
         public TreeNode this[string Itm]
         {
             get
             {
                 TreeNode[] mn = this.Nodes.Find(Itm, true);
                 if (mn != null && mn.Length > 0)
                     return mn[0];
                 else
                     return null;
             }
         }
         public void PrepareMe()
         {
             this.RightToLeft = Dalratra.Classes.ProgramProperties.RightToLeft;
             this.RightToLeftLayout = Dalratra.Classes.ProgramLanguage.IsRightToLeft;
             // With StyledColor false, whatever BackColor was set beforehand is kept.
             if (StyleMyColor)
                 this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
         }
    }
    
   

}
