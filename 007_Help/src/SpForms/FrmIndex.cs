/*
 * Shows the help index: a tree built from the Links XML on the left, and a browser on the right
 * that loads the page for the selected node. FormReady rebuilds the tree and hooks selection. A
 * selection turns the node path into an address on the help server and loads it if the page
 * exists, and the status text is cleared when the document completes. A link given on the command
 * line is opened once, when the form is first shown.
 */
using System;
using System.Windows.Forms;
using Help.SpControls;
using Help.Classes;
using System.Xml;

namespace Help.SpForms
{
    public partial class FrmIndex : EmptyForm
    {
        public FrmIndex()
        {
            InitializeComponent();
            // Pic001 becomes image 0 for leaf pages and Pic002 becomes image 1 for branches;
            // LoadNode and LoadCurrentPage rely on these indexes.
            Tv.AddImage("Pic001", Properties.Resources.Pic001);
            Tv.AddImage("Pic002", Properties.Resources.Pic002);
        }

        private void FrmIndex_FormReady(object sender, EventArgs e)
        {
            ReloadTree();
            Tv.AfterSelect += new TreeViewEventHandler(Tv_AfterSelect);
        }

        void Tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadCurrentPage();
        }

        private void ReloadTree()
        {
            Tv.Nodes.Clear();
            XmlDocument Docs = Functions.GetXmlFile("Links");

            // Only the children of a links element's data elements become top-level nodes, and
            // other elements are skipped; the name comparisons ignore case.
            foreach (XmlNode Nd in Docs.ChildNodes)
            {
                if (Nd.Name.ToLowerInvariant() == "links")
                {
                    foreach (XmlNode NdChd in Nd.ChildNodes)
                    {
                        if (NdChd.Name.ToLowerInvariant() == "data")
                        {
                            foreach (XmlNode NdSub in NdChd.ChildNodes)
                            {
                                LoadNode(NdSub, null);
                            }
                        }
                    }
                }
            }
        }

        private void LoadNode(XmlNode Nd, TreeNode MainNd)
        {
            TreeNode Ndy = null;
            // An element whose first child is an element becomes a branch labelled by its
            // translated name; one holding only text, or nothing, becomes a leaf labelled by its
            // translated text. Both use the element name as the node key.
            if (Nd.ChildNodes.Count > 0 && !Nd.ChildNodes[0].Name.StartsWith("#"))
            {
                Ndy = Tv.AddNode(Nd.Name, MainNd, Translator.Term(Nd.Name), 1, null);
                foreach (XmlNode NdChd in Nd.ChildNodes)
                    LoadNode(NdChd, Ndy);
            }
            else
                Ndy = Tv.AddNode(Nd.Name, MainNd, Translator.Term(Nd.InnerText), 0, null);
        }

        private void LoadCurrentPage()
        {
            if (Tv.SelectedNode == null) return;
            string Link = GetLocation();
            // If the page is missing, only a leaf (image 0) reports Help File Not Ready; a branch
            // shows nothing.
            if (Functions.IsPageExists(Link))
            {
                SetText("Loading");
                Wb.LoadPage(Link);
            }
            else if (Tv.SelectedNode.ImageIndex == 0)
                SetText("Help File Not Ready");
        }

        private string GetLocation()
        {
            string Link = Tv.SelectedNode.Name;
            for (TreeNode Nd = Tv.SelectedNode.Parent; Nd != null; Nd = Nd.Parent)
            {
                if (Nd.Parent == null)
                {
                    Link = Translator.CurrentLanguageShortcut + @"/" + Link;
                    switch (Nd.Name.ToLowerInvariant())
                    {
                        case "accounting":
                            Link =  MyProperties.AppName + @"/" + Link;
                            break;

                    }
                    Link = Nd.Name + @"\" + Link;
                }
            }
            
            Link = @"http://" + MyProperties.HelpServer + @"/help/" + Link +@"/index.html";
            return Link;
        }

        private void FrmIndex_Shown(object sender, EventArgs e)
        {
            if (!Functions.NoValue(Statcics.QuickLaunchLink))
            {
                if (Functions.IsPageExists(Statcics.QuickLaunchLink))
                    Wb.LoadPage(Statcics.QuickLaunchLink);
                else
                {
                    Program.FrmMain.Stts.Visible = true;
                    Program.FrmMain.LpNotes.Text = Translator.Term("Help File Not Ready");

                    try
                    {
                        // Copies the link for the user; clipboard failures are ignored.
                        Clipboard.SetText(Statcics.QuickLaunchLink);
                    }
                    catch { }
                }

                // Cleared so later Shown events do not open the link again.
                Statcics.QuickLaunchLink = "";
            }
        }

        void SetText(string Txt)
        {
            Voids.SetLabelText(Txt);
        }


        private void Wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            SetText("");

        }
    }
}
