/*
 * A tree view over the Contacts table, keyed by ConCode, showing each contact's ConName and
 * HPhone1 and sorted by ConName, as set in InitializeComponent.
 */
using Dalratra.Controls.EnterData.ViewData.Tree;
using System;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterData.ViewData
{
    public class AccountTreeView : HjAutoTreeView
    {
        public AccountTreeView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// True when a count query on the selected node's MainTable, filtered by its KeyField,
        /// finds at least one row; false with no selection or a zero count. Every read runs a
        /// database query.
        /// </summary>
        public Boolean Used
        {
            get
            {
                if (this.SelectedNode != null)
                {
                    double TotalSum = Functions.GetNumber("Select IsNull(Count(*),0) From " + ((HjProperties)SelectedNode.Tag).MainTable + " Where " + ((HjProperties)SelectedNode.Tag).KeyField + " = " + this.SelectedNode.Tag, DataAccessingType.ForThisThreadOnly);
                    if (TotalSum > 0)
                    {
                        return true;
                    }
                    else return false;
                }
                else
                    return false;
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountTreeView));
            this.SuspendLayout();
            // 
            // MyImages
            // 
            this.MyImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MyImages.ImageStream")));
            this.MyImages.Images.SetKeyName(0, "");
            this.MyImages.Images.SetKeyName(1, "");
            // 
            // AccountTreeView
            // 
            this.ShowPlusMinus = true;
            this.DefaultItemImage = "";
            this.DefaultMainItemImage = "";
            this.KeyField = "ConCode";
            this.MainField = "ConName";
            this.OrderByColumn = "ConName";
            this.TableName = "Contacts";
            this.TextFields = new string[] {
        "ConName",
        "HPhone1"};
            this.ResumeLayout(false);

        }
        #endregion

    }
}
