/*
 * Lets the user show or hide the columns of a grid on another form through a checkbox list in a
 * small top-most window. ShowMe fills the list from the grid's titled columns and opens the
 * window, and each check change is written straight back to the grid.
 */
using System.Windows.Forms;
using System.Windows;
using Dalratra.Controls.ForProgram;
using Dalratra.Classes;
using Dalratra.Properties;

namespace Dalratra.Controls.EnterData.Search
{
    public partial class ShowHideColumns : Dalratra.Controls.Forms.ObdavoRibbonForm 
    {
        private Dalratra.Controls.ForProgram.EGrid MyTv;
        private System.Windows.Forms.Form MyFrm;
        public ShowHideColumns(Dalratra.Controls.ForProgram.EGrid MyTv, System.Windows.Forms.Form MyFrm)
        {
            InitializeComponent();
           
                this.MyTv = MyTv;
            this.MyFrm = MyFrm;
            listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(itemchanged);
            
        }

        private void itemchanged(object c, System.Windows.Forms.ItemCheckedEventArgs e)
        {
           string key = (string)e.Item.Tag;
           MyTv.Cols[key].Visible = e.Item.Checked;
           // A column checked back on with zero width gets 100, or it would stay invisible.
           if (e.Item.Checked && MyTv.Cols[key].Width < 1) MyTv.Cols[key].Width = 100;
           MyTv.ColVisibilityChanged(key);
        }
        public void ShowMe()
        {
            // The start index rises by one for each of the Col3 and Col9 keys present, then by one
            // more if the column at that index has no text.
            int bjn = 0;
            if (MyTv.Cols.KeyExists(EDGs.Col3)) bjn++;
            if (MyTv.Cols.KeyExists(EDGs.Col9)) bjn++;
            if (Functions.NoText(MyTv.Cols[bjn].Text)) bjn++;
            for (int i = bjn; i < MyTv.Cols.Count; i++)
            {
                // Only column titles longer than two characters are listed.
                if (Functions.CString((object)MyTv.Cols[i].Text).Length > 2)
                {
                    System.Windows.Forms.ListViewItem itm = new System.Windows.Forms.ListViewItem();
                    itm.Text = MyTv.Cols[i].Text;
                    itm.Tag = MyTv.Cols[i].Key.ToString();
                    // A column counts as shown only when it is visible and wider than zero.
                    itm.Checked = MyTv.Cols[i].Visible && MyTv.Cols[i].Width > 0;
                    listView1.Items.Add(itm);
                }
            }
            Voids.ShowNormalForm(this, false, MyFrm);
        }
    }
}
