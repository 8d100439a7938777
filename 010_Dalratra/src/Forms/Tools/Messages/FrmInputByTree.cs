/*
 * Lets the user pick one or more records from a tree built from a card type's self-referencing
 * table, filtered by the text in the search box. SearchThisAnyWay must run first: findProviders
 * fills the Param_ fields, and the form's Load handler then uses them to query all rows once into
 * ProviderItems. Each filter pass clears the tree and repaints it from ProviderItems or from a
 * filtered subset of it. The codes of the chosen nodes come back through GetValues only when the
 * dialog is accepted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dalratra.Controls;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Tools.Messages
{
    public partial class FrmInputByTree : FormOKCancel
    {
        String FormKey = "";
        Form myForm = null;
        ICardType CardType = ICardType.None;
        String extrCondition = "";
        CustomSecurityFilter cmFilter = CustomSecurityFilter.None;
        /// <summary>
        /// Cached result of the single query in getProviderItems; every later filter and repaint
        /// reads from it instead of querying the database again.
        /// </summary>
        TBReader ProviderItems;

        private String Param_IdField = DatabaseValues.Param_IdField;
        private String Param_ValueField = DatabaseValues.Param_IdField;
        private String Param_SourceTable = DatabaseValues.Param_IdField;
        private String Param_Order = "";
        private String Param_Source = "";

        public FrmInputByTree(Form _frm, ICardType _ctp, String _frmKey, String _extrCondition, CustomSecurityFilter _cmFilter)
        {
            InitializeComponent();

            myForm = _frm;
            CardType = _ctp;
            extrCondition = _extrCondition;
            cmFilter = _cmFilter;
            FormKey = _frmKey;

            // Stays disabled until AfterSelect finds a selected node.
            acceptButton.Enabled = false;
        }

        public String[] SearchThisAnyWay(String TxtToFind, Boolean _multiSelect)
        {
            findProviders();
            
            VD_Provider.CheckBoxes = _multiSelect ;

            TxtProvider.Text = TxtToFind;
            // Re-filters each time the search box gains focus, so edited text takes effect when
            // the user returns to it.
            TxtProvider.GotFocus += TxtProvider_GotFocus;

            Boolean accepted = false;
            // The local flag is set only if the Accepted event fires while the dialog is open; a
            // cancel leaves it false and yields an empty array.
            Accepted += delegate { accepted = true; };
            ShowMeAsDialog();
            if (!accepted) return new String[0];
            return GetValues().ToArray();
        }

        private void TxtProvider_GotFocus(Object createe, EventArgs e)
        {
            filterProvider(TxtProvider.Text);
        }
        private void FrmInputByTree_Load(Object created, EventArgs e)
        {
            getProviderItems();
            filterProvider(TxtProvider.Text);
        }

        private void filterProvider(String txt)
        {
            VD_Provider.Nodes.Clear();
            txt = Functions.NetText(txt);

            if (Functions.NoText(txt))
            {
                paintProvider(null, ProviderItems, false);
            }
            else
            {
                String filters = "";
                String[] words = txt.Split(' ');

                foreach (String w in words)
                {
                    // Each word adds one clause on its own line; a single quote is doubled so the
                    // word stays inside its string literal.
                    if (filters.Length > 1) filters = filters + Environment.NewLine;

                    String word = w.Replace("'", "''");
                    filters = filters + "(UPPER(P_Nombre) Like '%" + word + "%' or UPPER(P_Search) Like '" + word + "%')";
                }

                TBReader Rd = ProviderItems.GetTBReader(filters);

                // The tree was already cleared, so no match leaves it empty.
                if (Rd.Count < 1) return;

                String ids = "";
                int ct = 0;
                int TotalItems = 0;

                // At most 25 matches are taken, and each one adds its ancestor codes to the id
                // list so the matches can be shown under their parents.
                while (Rd.Read() && TotalItems < 25)
                {
                    ids = getFilter(Rd.GetString(Param_IdField), ids, ct);
                    TotalItems += 1;
                }

                paintProvider(null, ProviderItems.GetTBReader(ids), true);
            }
        }

        /// <summary>
        /// Appends the quoted pcode to the comma list, then feeds the string that GetDataString
        /// returns back in as the next code. The depth stops at 10 codes. For example, with A
        /// leading to B and B to nothing, the result is 'A', 'B'.
        /// </summary>
        private String getFilter(String pcode, String _ids, int _Count)
        {
            _Count += 1;

            if (!Functions.NoText(_ids)) _ids += ", ";

            _ids += "'" + pcode + "'";

            String cpj = ProviderItems.GetDataString("'" + pcode + "'", "");
            if (_Count < 10 && !Functions.NoText( cpj )) _ids = getFilter(cpj, _ids, _Count);

            return _ids;
        }

        private void getProviderItems()
        {
            if (ProviderItems == null)
            {
                // The comma-separated Param_SourceTable becomes two columns: for "Nombre,
                // Apellido" P_Nombre is (Nombre + ' ' + Apellido) and P_Search is UPPER(Nombre +
                // Apellido).
                String SQLItems = "Select " + Param_IdField + ", " + Param_ValueField + ", (" + Param_SourceTable.Replace(", ", " + ' ' + ") + ") as P_Nombre, UPPER(" + Param_SourceTable.Replace(", ", " + ") + ") as P_Search From  " + Param_Source + " Left Join " + Param_Source + " On " + Param_ValueField + " = " + Param_IdField + " ORDER BY " + Param_Order;
                ProviderItems = Functions.GetTBReader(SQLItems, DataAccessingType.Bulk);
            }
        }

        private void paintProvider(TreeNode SuperNode, TBReader Rd, Boolean Expand)
        {
            if (Rd == null)
            {
                return;
            }

            // At a non-root node, only rows whose Param_ValueField equals the node's Name, its
            // P_Codigo, are children; each added node recurses with the full Rd.
            TBReader Data = Rd.GetTBReader((SuperNode == null) ? "" : Param_ValueField + "='" + SuperNode.Name + "'");

            if (Data == null) return;


            while (Data.Read())
            {
                if (SuperNode == null) paintProvider(VD_Provider.Nodes.Add(Data.GetString("P_Codigo"), Data.GetString("P_Nombre"), 0, 0), Rd, Expand);
                else paintProvider(SuperNode.Nodes.Add(Data.GetString("P_Codigo"), Data.GetString("P_Nombre"), 0, 0), Rd, Expand);
            }

            // Expands a node only after all its children are added.
            if (SuperNode != null && Expand) SuperNode.Expand();
        }

        private void findProviders()
        {
            Param_ValueField = DatabaseValues.GetMainField(CardType);
            Param_SourceTable = Functions.GetSearchInformation(CardType).Value1;
            Param_Source = DatabaseValues.DefaultTreeSearchSource(CardType);
            
            // For the order list ["A", "B"], Param_Order grows from " A" to " A,  B".
            foreach (String s in DatabaseValues.DefaultSearchOrder(CardType))
            {
                if (Param_Order.Length > 0) Param_Order = Param_Order + ", ";
                Param_Order = Param_Order + " " + s;
            }
        }

        public List<string> GetValues()
        {
            List<String> ds = new List<string>();

            if (VD_Provider.HasSelectedNodes)
            {
            }
            else if (VD_Provider.SelectedNode != null) ds.Add(VD_Provider.SelectedNode.Name);

            return ds;
        }

        private Boolean isAccepted
        {
            get
            {
                // Accepting requires a selected node.
                return VD_Provider.SelectedNode != null;
            }
        }

        private void VD_Provider_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            acceptButton.Enabled = isAccepted;
        }

        private void VD_Provider_NodeMouseClick(Object sender, TreeNodeMouseClickEventArgs e)
        {
            SetAccepted();
        }
    }
}
