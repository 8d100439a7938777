using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Dalratra.Classes;
using Dalratra.Controls; 
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Controls.TransparentCrx
{
    /// <summary>
    /// Represents a control that holds images that are associated with ListViewItems.
    /// </summary>
    public class ImagesListView : System.Windows.Forms.ListView
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool FitItemsToWidth { get; set; }

        private ImageList myImageList;
        private bool AutoBackColor;
        private XtrButton Btn;
        private bool SaveAsLinkSupport;
        private string SavePath;
        private string SL;
        public event System.ComponentModel.CancelEventHandler RelatedButtonClicked;

        /// <summary>
        /// Initialize a new instance of the Xtra.Controls.TransparentCrx.ImagesListView class.
        /// </summary>
        public ImagesListView()
        {
            AutoBackColor = false;
            SaveAsLinkSupport = false;
            SavePath = "";
            SL = "";

            // One list serves both large and small views, so every view draws images at this size,
            // 256 by 256 unless ImageSize changes it.
            myImageList = new ImageList();
            myImageList.ImageSize = new Size(256, 256);

            LargeImageList = myImageList;
            SmallImageList = myImageList;
            ShowItemToolTips = true;
            HideSelection = false;

        }

        /// <summary>
        /// Returns the picture associated with the given ListViewItem, if any.
        /// </summary>
        /// <param name="Im">ListViewItem to return the picture associated with, if any.</param>
        /// <returns></returns>
        public Image GetImage(ListViewItem Im)
        {
            // A null or empty key returns null without looking up the image list.
            string N = Im.ImageKey;
            if ((N == null) || (N == ""))
                return null;
            return myImageList.Images[N];
        }

        /// <summary>
        /// Returns the picture associated with the givn ListViewItem index, if any.
        /// </summary>
        /// <param name="ImIndex">Index of the ListViewItem to return the picture of, if any.</param>
        /// <returns></returns>
        public Image GetImage(int ImIndex)
        {
            // An index outside Items throws instead of returning null.
            return GetImage(Items[ImIndex]);
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the ImagesListView should set its background color according to the application all controls back color
        /// (see ProgramProperties.StyleFormColor).
        /// </summary>
        [System.ComponentModel.Category("VelvoNex")]
        public bool AutoSetBackColor
        {
            get { return AutoBackColor; }
            set
            {
                // Setting this only stores the flag; the colour is applied when PrepareMe runs.
                AutoBackColor = value;
            }
        }

        /// <summary>
        /// Prepares the controll for appereance in Form Load event.
        /// </summary>
        public void PrepareMe()
        {
            if (AutoBackColor)
                this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
        }

        /// <summary>
        /// Gets or sets/sets the size of the possible images to be displayed in the ImagesListView.
        /// </summary>
        [System.ComponentModel.Category("VelvoNex")]
        public Size ImageSize
        {
            get { return myImageList.ImageSize; }
            set { myImageList.ImageSize = value; }
        }

        /// <summary>
        /// Add an ImagesListItem to the ImagesListView's items list, with no 'Group by' name.
        /// </summary>
        /// <param name="ImKey">The key to be given to the new item.</param>
        /// <param name="ImText">The text to be displayed with the item.</param>
        /// <param name="Pic">The picture of the item.</param>
        public ImagesListItem AddItem(string ImKey, string ImText, Image Pic)
        {
            return AddItem(ImKey, ImText, Pic, "");
        }
        public ImagesListItem AddItem(string ImKey, string ImText, Image Pic, string GroupByName)
        {
            // With no picture, the item keeps index 0 and nothing is added to the image list.
            int im = 0;
            if (Pic != null)
            {
                // The image is added under the item's key, and its position is kept as well.
                myImageList.Images.Add(ImKey.Trim().ToUpper(), Pic);
                im = (myImageList.Images.Count) - 1;
            }
            ListViewItem Node = new ListViewItem();

            // ImKey must not be null, since Trim is called on it. Keys are stored trimmed and
            // upper-cased, as the indexer expects.
            Node.Name = ImKey.Trim().ToUpper();
            if (!Functions.NoText(ImText))
                Node.Text = ImText;
            Node.UseItemStyleForSubItems = true;
            
            Node.ImageIndex = im;
            Node.StateImageIndex = im;
            if (Pic != null)
                Node.ImageKey = Node.Name;
            if (Functions.NoText(GroupByName))
            {
                // Once the view is Tile, items with no group go into the shared default group, so
                // that they are not left outside every header.
                if(View == System.Windows.Forms.View.Tile)
                    Node.Group = AddGroup(ProgramLanguage.Term("عام"));
                Items.Add(Node);
            }
            else
            {
                Node.Group = AddGroup(GroupByName);
                // A grouped item switches the view to Tile, and it stays Tile for all later items.
                if (!(View == System.Windows.Forms.View.Tile))
                    View = System.Windows.Forms.View.Tile;
                Items.Add(Node);
            }

            return new ImagesListItem(Node, Pic);


        }

        private ListViewGroup AddGroup(string c)
        {
            // Groups are matched without regard to case: the name is stored upper-cased and the
            // header keeps the given text, so "Tools" then "TOOLS" share one group headed "Tools".
            string g = c.ToUpper();
            foreach(ListViewGroup Grp in this.Groups)
            {
                if (string.Equals(Grp.Name.ToUpper(), g, StringComparison.Ordinal))
                    return Grp;
            }
            return this.Groups.Add(g, c);
        }

        /// <summary>
        /// Gets or sets/sets the Xtra.Controls.XtraControls.XtrRibbon.XtrButton that is intended to act like a button that is associated with the ImagesListView
        /// where clicking it raises the RelatedButtonClicked event.
        /// </summary>
        [System.ComponentModel.Category("VelvoNex")]
        public XtrButton BrowseButton
        {
            get { return Btn; }
            set { AfterButtonSetted(value); }
        }
        private void AfterButtonSetted(XtrButton value)
        {
            Btn = value;
            if (Btn != null)
            {
                Btn.Word = "Button";
                // Each assignment adds a handler. A button that was set before keeps its handler,
                // and setting the same button twice raises the event twice per click.
                Btn.Click += new EventHandler(BrowseMe);
            }
        }
        
        /// <summary>
        /// Gets of sets/sets a value that indicates whether the ImagesListView items' pictures are saved as they are, or as a file referrence, e.g Xtra image.
        /// </summary>
        [System.ComponentModel.Category("VelvoNex")]
        public bool SaveAsLink
        {
            // True only when the flag is set and SaveLocation holds text.
            get { return SaveAsLinkSupport && !Functions.NoText(SaveLocation); }
            set { SaveAsLinkSupport = value; }
        }

        /// <summary>
        /// Gets or sets/sets the document that contains the image files that are available for this ImagesListView's instance to use.
        /// </summary>
        [System.ComponentModel.Category("VelvoNex")]
        public string SaveLocation
        {
            get { return SavePath; }
            set { SavePath = value; }
        }
        
        private void BrowseMe(object s, EventArgs e)
        {
            // A fresh, uncancelled argument is made on every click; its Cancel value is not read
            // back here.
            System.ComponentModel.CancelEventArgs Ce = new System.ComponentModel.CancelEventArgs();
            if (RelatedButtonClicked != null)
                RelatedButtonClicked(s, Ce);
        }

        /// <summary>
        /// Returns one of this ImagesListView's items, chosen by key.
        /// </summary>
        public ImagesListItem this[string ImKey]
        {
            get
            {
                // A null key throws here. A missing key gives an item whose Node and Picture are
                // both null.
                ImKey = ImKey.Trim().ToUpper();
                if (Items.IndexOfKey(ImKey) > -1)
                {
                    ListViewItem Li = Items[Items.IndexOfKey(ImKey)];
                    return new ImagesListItem(Li, myImageList.Images[Li.ImageKey]);
                }
                else
                    return new ImagesListItem(null, null);
            }
        }

        #region Public Methods
        
        /// <summary>
        /// Clears the ImagesListView Items list and clear the ImagesList picture list.
        /// </summary>
        public void ClearItems()
        {
            // Images are cleared together with the items, so no item keeps an index into a list
            // that has been emptied.
            myImageList.Images.Clear();
            Items.Clear();
        }
        #endregion

        
    }
 
    public struct ImagesListItem
    {
        public ListViewItem Node;
        public Image Picture;

        public ImagesListItem(ListViewItem Nd, Image Img)
        {
            Node = Nd;
            Picture = Img;
        }
    }
}
