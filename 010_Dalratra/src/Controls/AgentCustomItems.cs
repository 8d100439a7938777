/*
 * Fills an item grid with the items linked to a chosen customer whenever the customer search box
 * changes. The constructor stores the form, grid, store search and access settings, then hooks the
 * search box. setItems queries the items, checks each one's quantity and writes the accepted ones
 * into consecutive grid rows. For each accepted row it raises RowLoaded, so listeners can veto
 * that row.
 */
using System;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterData;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Controls
{
    public class AgentCustomItems
    {
        private string ID;
        private XtrSearchData SrhCustomer;
        private XtrEnterDataGrid get;
        private DataForm Form;
        private int ByS;
        private bool Bal;
        private bool Lim;
        private XtrSearchData SrhStore;
        private AccessLevel AccessLvl;

        public AgentCustomItems(DataForm mFrm, int BSide, XtrSearchData SrhAg, XtrEnterDataGrid eTv, bool ChkBalance, bool ChkLimit, XtrSearchData SrhStr, AccessLevel AcLvl)
        {
            ID = "";
            SrhCustomer = null;
            get = null;
            Form = null;
            ByS = BSide;
            Bal = false;
            Lim = false;
            Bal = ChkBalance;
            Lim = ChkLimit;
            SrhStore = SrhStr;
            AccessLvl = AcLvl;
            SrhCustomer = SrhAg;
            get = eTv;
            Form = mFrm;
            if (SrhCustomer != null) SrhCustomer.ValueChanged += new EventHandler(setItems);
           ID = Form.Text;
            // An empty handler is attached so that RowLoaded is never null, because setItems
            // invokes it directly and would throw if nothing had subscribed.
            RowLoaded += new CancelCellEventHandler(Dont);
        }
        void Dont(XtrEditableGrid c, CancelCellEventArgs e)
        {

        }
        void setItems(object c, EventArgs e)
        {
            // Values shorter than five characters are ignored, and so are changes made while the
            // form is loading a record.
            if (SrhCustomer.Value.Length < 5) return;
            if (Form.InShowData) return;
            TBReader Reader = Functions.GetTBReader("SELECT Items.ID, Itm, itStore.Quantity Balance, Items.Quantity Lim, ItemsSes.Quantity AtSes, Name FROM Items Inner Join (SELECT AgSo.Itm, AgSo.Quantity, StIt.Quantity Qteit, AgSo.Pi From AgSo INNER JOIN StIt On AgSo.Itm = StIt.Itm Where (((AgSo.Store) = '" + SrhCustomer.Value.Replace("'", "''") + "'))) ItemsSes ON Items.ID = ItemsSes.Itm INNER JOIN (SELECT StorItm.Store, StorItm.Itm, StorItm.Quantity, Items.Pi, Items.Name FROM StorItm INNER JOIN Items ON Items.ID = StorItm.Itm Where (((StorItm.Store)= " + ID + "))) as itStore ON Items.ID = itStore.Itm Where (Items.Active =True) ORDER BY ItemsSes.Pi", DataAccessingType.Sql);
            // With no rows the grid is left untouched, because NewRecord is only reached when
            // there are items to load.
            if (Reader.Count < 1) return;
            get.NewRecord();
            int I = 0;
            while (Reader.Read())
            {
                get["ItT", I] = Reader[0];
                // The check reads the row's Tbt plus Ot and its Att before the code below sets
                // them to 1.
                if (DatabaseVoids.CheckItmQuantity(ByS, Functions.CString(get["ItT", I]), Functions.CNumber(get["Tbt", I]) + Functions.CNumber(get["Ot", I]), Bal, Lim, SrhStore.Value, Functions.CInt(get["Att", I])))
                {
                    get["Tbt", I] = 1;
                    get["Att", I] = 1;
                    CancelCellEventArgs Args = new CancelCellEventArgs(I, get.Cols["ItT"].Index);
                    RowLoaded(null, Args);
                    if (Args.Cancel)
                    {
                        get.RemoveRow(I);
                    }
                    else I++;
                }
                else
                {
                    // A row that fails the check is kept only when the access level's MinusOut is
                    // at least 1.
                    if (AccessLvl.MinusOut < 1) get.RemoveRow(I);
                    else I++;
                }
            }
        }

        public event CancelCellEventHandler RowLoaded;
    }
}
