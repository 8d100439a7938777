/*
 * Adds bill-linking actions to a data-entry form's drop-down button: importing line items from
 * earlier bills, adding a payment bond, generating a linked bill, and opening related bills. The
 * constructor stores the form, the drop-down and the default grid. It hooks the form's
 * record-loaded and record-new events and adds the "from last entry" and payment buttons. When a
 * record loads, the drop-down is rebuilt with one button per related AC301 row of each guide; when
 * a new record starts, it is reset and can run the import at once. The import asks
 * FrmSetBondForBill for bills, copies header values into the controls registered with AddControl,
 * then queries rows per chosen guide and writes them into the target grids through FindEmptyRow,
 * recalculating each row and raising Calculated. The registration methods (AddControl,
 * AddGridForType, AddExtraGuideField, AddGenerateBillButton) are meant to be called after
 * construction and before the form raises its events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.EnterDataDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls
{
    /// <summary>
    /// Holds the form, drop-down and default grid passed to the constructor; everything else runs
    /// from the event handlers attached there.
    /// </summary>
    public class BillRelationsDropDown
    {
        /// <summary>
        /// Chooses the MD01001 filter used when KillFields is first read (58 when true, 43 when
        /// false) and is also passed to the bill picker. KillFields is cached, so changing this
        /// after the first import does not change that list.
        /// </summary>
        public bool IsOperationBill = false;
        /// <summary>
        /// Pairs of row filter and target grid registered by AddGridForType; stays null until the
        /// first registration, in which case imports go to MyGrid alone.
        /// </summary>
        private List<StringAndControl> m_BondsButtons = null;
        /// <summary>
        /// When false, or when the OperationsSubtractAmounts general property is on, imports read
        /// the alternate total, price and all-price columns and build the kind filter from
        /// LinkedBillStatement(CheckBillType, "").
        /// </summary>
        public bool CheckBillType = true;

        /// <summary>
        /// Set once by PrepareBillRelationsDropDown; the handlers below read CurrentGuide,
        /// MyReader, Name and the events of this form.
        /// </summary>
        private Dalratra.Forms.InheritsDalratra.DataForm m_DataFrm;
        private Dalratra.Controls.GenaralControls.SpDropDown MyDrp;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid MyGrid;


        /// <summary>
        /// Passed to the FrmSetBondForBill constructor each time the import picker opens.
        /// </summary>
        public bool ShowOperationTools = 
            false;
        /// <summary>
        /// Cnd is later handed to the header reader's GetTBReader to take the subset of fetched
        /// rows meant for this grid; an empty Cnd gives the grid every row. The grid is stored as a
        /// Control and cast back when the import fills it.
        /// </summary>
        public void AddGridForType(string Cnd, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid EGrd)
        {
            if (m_BondsButtons == null) m_BondsButtons = new List<StringAndControl>();
            m_BondsButtons.Add(new StringAndControl(Cnd, (Control)EGrd));
        }

        /// <summary>
        /// For entry-bill imports, or when no grid has been registered, returns a new one-item list
        /// pairing an empty filter with MyGrid, so all rows go to the main grid. Otherwise returns
        /// the registered list itself, not a copy.
        /// </summary>
        private List<StringAndControl> GetBondsButtons(ICardType c) 
        {
            if (c == ICardType.EntryBills || m_BondsButtons == null)
            {
                List<StringAndControl> _EGrds = new List<StringAndControl>();
                _EGrds.Add(new StringAndControl("", MyGrid));
                return _EGrds ;
            }
            return m_BondsButtons;    
        }

        /// <summary>
        /// Raised after grids are filled: the add-on handler passes the filled grid as sender, the
        /// import passes the list of selected guides. PrepareBillRelationsDropDown subscribes
        /// FrmCalculated, which keeps the delegate non-null so the direct Invoke calls below do not
        /// throw.
        /// </summary>
        public event EventHandler Calculated;


        /// <summary>
        /// The AddPayment button; on FrmBill forms ucPayMethodChanged shows it only while the
        /// pay-method combo holds "0005".
        /// </summary>
        private Control m_OperationTools = null;
        /// <summary>
        /// When true, imports copy the cost, discount, profit and tax-price columns from the source
        /// rows. When false, only the Income cell is marked changed, so the grid's own change
        /// handling runs for that cell.
        /// </summary>
        private bool m_importPrices = false;
        /// <summary>
        /// When true, every new record runs the import picker straight away from ucDataRecordNew.
        /// </summary>
        public bool AutoLinkOnNew = false;
        /// <summary>
        /// Bill type id used by the generate-bill button; stays empty until AddGenerateBillButton
        /// gets non-empty text.
        /// </summary>
        private string m_AddOnBill = "";
        /// <summary>
        /// Null until AddGenerateBillButton runs; previewFieldsState returns early while it is
        /// null.
        /// </summary>
        private Control m_AddOnBillBtn = null;

        /// <summary>
        /// Ignores empty text. Needs MyDrp, which the constructor sets, so it must be called after
        /// construction. Each call adds another button and replaces m_AddOnBill, so the last type
        /// given is the one every such button opens.
        /// </summary>
        public void AddGenerateBillButton(string TpID)
        {
            if (Functions.NoText(TpID)) return;
            m_AddOnBill = TpID;
            m_AddOnBillBtn =  MyDrp.AddButton("cmd3602", ProgramLanguage.Term("EntryForOperations"));
            m_AddOnBillBtn.Click += new EventHandler(ucAddOnBillClick);
        }

        /// <summary>
        /// Defaults to true and is passed to FrmSetBondForBill with ShowOperationTools when the
        /// picker opens.
        /// </summary>
        private bool m_CheckGroupPolicy = true;

        /// <summary>
        /// Same as the overload below with group-policy checking on.
        /// </summary>
        public BillRelationsDropDown(Dalratra.Controls.GenaralControls.SpDropDown DrpBtn,
            Dalratra.Forms.InheritsDalratra.DataForm DataFrm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid eTv, string _paymentBond, bool _importPrices)
        {
            PrepareBillRelationsDropDown(DrpBtn, DataFrm, eTv, _paymentBond, _importPrices, true);
        }

        /// <summary>
        /// Lets the caller turn off the group-policy check that the bill picker receives.
        /// </summary>
        public BillRelationsDropDown(Dalratra.Controls.GenaralControls.SpDropDown DrpBtn,
            Dalratra.Forms.InheritsDalratra.DataForm DataFrm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid eTv, string _paymentBond, bool _importPrices,bool _checkGroupPolicy)
        {
            PrepareBillRelationsDropDown(DrpBtn, DataFrm, eTv, _paymentBond, _importPrices, _checkGroupPolicy);
        }

        /// <summary>
        /// Public, so it can also be called directly. Each call subscribes the handlers and adds
        /// the two buttons again, so calling it twice on one instance doubles them.
        /// </summary>
        public void PrepareBillRelationsDropDown(Dalratra.Controls.GenaralControls.SpDropDown DrpBtn,
            Dalratra.Forms.InheritsDalratra.DataForm DataFrm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid eTv, string _paymentBond, bool _importPrices, bool _checkGroupPolicy)
        {
            m_CheckGroupPolicy = _checkGroupPolicy;
            m_importPrices = _importPrices;
            m_paymentBond = _paymentBond;
            // Subscribing here, before any event can fire, ensures Calculated has a handler by the
            // time either fill path invokes it.
            Calculated += new EventHandler(FrmCalculated);
            MyGrid = eTv;
            m_DataFrm = DataFrm;
            MyDrp = DrpBtn;

            
            // From here on, loading a record rebuilds the related-bill buttons and starting a new
            // record resets the drop-down.
            m_DataFrm.DataRecordLoaded += new EventHandler(ucDataRecordLoaded);
            m_DataFrm.DataRecordNew += new EventHandler(ucDataRecordNew);
            // The "from last entry" button runs the same import as AutoLinkOnNew; its button
            // reference is not kept.
            MyDrp.AddButton("cmd3586", ProgramLanguage.Term("FromLastEntry")).Click += new EventHandler(ucImportDataClick);
            m_OperationTools = MyDrp.AddButton("cmd3598", ProgramLanguage.Term("AddPayment"));
            m_OperationTools.Click += new EventHandler(ucPaymentClick);
            // Only FrmBill exposes CmbPayMethod. On other forms the payment button's visibility is
            // left as AddButton made it.
            if (m_DataFrm is Dalratra.Forms.DataEntry.Warehouses.FrmBill)
            {
                ((Dalratra.Forms.DataEntry.Warehouses.FrmBill)m_DataFrm).CmbPayMethod.ValueChanged +=
                    new EventHandler(ucPayMethodChanged);
            }
        }

        /// <summary>
        /// The sender is assumed to be the pay-method XtrDataCombo, since it is attached only to
        /// CmbPayMethod.ValueChanged.
        /// </summary>
        private void ucPayMethodChanged(object c, EventArgs e)
        {
            XtrDataCombo cc = (XtrDataCombo)c;
            m_OperationTools.Visible = (cc.Value == "0005");
        }

        /// <summary>
        /// Does nothing until a payment bond type was given and the current record has a guide. It
        /// opens the bond entry through RunCommand; only a FrmBond result gets the hook below.
        /// </summary>
        private void ucPaymentClick(object c, EventArgs e)
        {
            if (Classes.Functions.NoText(m_paymentBond) || Classes.Functions.NoText(m_DataFrm.CurrentGuide))
                return;
            object frm = DatabaseVoids.RunCommand(ICardType.EntryBonds, m_paymentBond);
            if (frm is Dalratra.Forms.DataEntry.Warehouses.FrmBond)
            {
                Dalratra.Forms.DataEntry.Warehouses.FrmBond cf = (Dalratra.Forms.DataEntry.Warehouses.FrmBond)frm;
                // The handler stays attached for the life of the bond form, so every new bond
                // record started there gets this bill's guide in row 0.
                cf.DataRecordNew += new EventHandler(delegate(object gsndr, EventArgs ge)
                {
                    // Writes the current record's guide into the bill-number cell of the first
                    // row. SetAfterCellValueChanged then runs the grid's after-change logic for
                    // that cell, as a typed value would.
                    cf.EntryGrid[SpConstString.SP_CHEQUES_BILL_NUM, 0] = m_DataFrm.CurrentGuide;
                    cf.EntryGrid.SetAfterCellValueChanged(0, SpConstString.SP_CHEQUES_BILL_NUM);
                });
            }
        }


        /// <summary>
        /// Empty on purpose: it only gives Calculated a subscriber.
        /// </summary>
        void FrmCalculated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the drop-down for a blank record: related-bill buttons from the last load are
        /// removed and the default caption is restored. previewFieldsState(true) makes the
        /// generate-bill button visible when the form's reader has an AllowOperations column.
        /// </summary>
        void ucDataRecordNew(object sender, EventArgs e)
        {
            MyDrp.RemoveControls();
            MyDrp.Text = ImportDataCaption;
            previewFieldsState(true);
            // Passes the new-record EventArgs on; the import handler does not read its sender or
            // arguments.
            if (AutoLinkOnNew) ucImportDataClick(null, e);
        }

        /// <summary>
        /// With no field name, the import lets the control fill itself through its SetValue(reader)
        /// overload.
        /// </summary>
        public void AddControl(Control Cr)
        {
            AddControl(Cr, "");
        }

        /// <summary>
        /// Header controls, each with an optional source column. The import fills them from the
        /// chosen bill's header, and the generate-bill handler copies their values by control Name
        /// into the new form.
        /// </summary>
        private List<StringAndControl> m_Controls;

        /// <summary>
        /// Fld names the reader column to read. The control must be one of XtrDataDate,
        /// XtrSearchData, XtrDataNumber, XtrDataText or XtrDataCombo; any other type is skipped
        /// silently in both copy paths.
        /// </summary>
        public void AddControl(Control Cr, string Fld)
        {
            if (m_Controls == null) m_Controls = new List<StringAndControl>();
            m_Controls.Add(new StringAndControl(Fld, Cr));
        }

        /// <summary>
        /// Cache of extra column names. Each one is copied into a grid row only when both the
        /// source row and the grid have that column.
        /// </summary>
        private List<string> m_AddedExtraFields;
        public List<string> AddedExtraFields
        {
            get 
            {
                // Loaded once per instance on first use, from MD010 definition rows whose MD01001
                // is 37, 62 or 67 and whose MD11002 is set, in MD01001 then MD00002 order. Later
                // changes to those definitions are not seen by this instance.
                if (m_AddedExtraFields == null)
                {
                    m_AddedExtraFields = new List<string>();
                    TBReader rd = Functions.GetTBReader((
                        "SELECT MD11002 FROM MD010 WHERE MD01001 IN(37,62,67) AND MD11002 IS NOT NULL ORDER BY MD01001,MD00002"), DataAccessingType.Definitions);
                    while (rd.Read()) m_AddedExtraFields.Add(rd.GetString(0));
                }
                return m_AddedExtraFields;
            }
        }

        /// <summary>
        /// Cache of field names passed to the bill picker as KillFields. It is read once per
        /// instance, for this form's Name and the IsOperationBill value at that moment.
        /// </summary>
        private List<string> m_KillFields;
        private List<string> KillFields {
            get
            {
                if (m_KillFields == null)
                {
                    System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand(
                       "SELECT MD11004 FROM MD010" +
                        (IsOperationBill ? " WHERE MD01001 = 58" : " WHERE MD01001 = 43") +
                        " AND MD00001 = @FormName" +
                        " AND MD11004 IS NOT NULL", Statics.DataConnection);
                    // The form name goes in as a SQL parameter; only the MD01001 value is chosen
                    // by concatenation, between two fixed literals.
                    Cmd.Parameters.AddWithValue("@FormName", m_DataFrm.Name);
                    m_KillFields = new List<string>();
                    // Every value is converted with CString before it is stored, so the list holds
                    // only strings.
                    foreach (DataRow Rw in Functions.GetTBReader(Cmd, DataAccessingType.Properties).Rows) m_KillFields.Add(Functions.CString(Rw[0]));
                }
                return m_KillFields;
            }
        }

        /// <summary>
        /// Opens a form for the configured bill type. When it is a FrmBill, the form's first new
        /// record is filled from this record: matching header controls first, then the rows of two
        /// detail grids.
        /// </summary>
        private void ucAddOnBillClick(object c,EventArgs e)
        {
           
            object ColEntry;
            ColEntry = DatabaseVoids.RunCommand(ICardType.AllBills, m_AddOnBill);
            if (!(ColEntry is Dalratra.Forms.DataEntry.Warehouses.FrmBill)) return;
            Dalratra.Forms.DataEntry.Warehouses.FrmBill FrmAc3116 = (Dalratra.Forms.DataEntry.Warehouses.FrmBill)ColEntry;

            bool DoUpdate = true;
            // DoUpdate is captured by the delegate and cleared on the first real fill, so later
            // new records in that form stay blank.
            FrmAc3116.DataRecordNew += new EventHandler(delegate(object sndr, EventArgs f)
            {
                // Checked before DoUpdate is cleared, so a new record started while this form has
                // no guide does not use up the single fill.
                if (Functions.NoText(m_DataFrm.CurrentGuide)) return;
                if (!DoUpdate) return;
                DoUpdate = false;
                // Both flags are set on the target form while values are written.
                // BreakLocalOperations is cleared after the header controls; InShowData is cleared
                // after each grid or on the no-rows exit.
                FrmAc3116.InShowData = true;
                FrmAc3116.BreakLocalOperations = true;
                Control All;
                Control Me;
                object i;
                // Controls are matched by Name in both forms. The value comes from this form's
                // control through CrValue and is written only when the target exists and the value
                // is non-empty; a date is cast directly to DateTime.
                if (m_Controls != null)
                foreach (StringAndControl s in m_Controls)
                {
                    All = Functions.FindControl(((Control)s.Control).Name, FrmAc3116);
                    Me = Functions.FindControl(((Control)s.Control).Name, m_DataFrm);
                    i = null;
                    if (Me != null) i = Functions.CrValue(Me, "", true);
                    if (All != null && !Functions.NoText(i))
                    {
                        if (All is XtrDataDate)
                            ((XtrDataDate)All).Value = (DateTime)i;
                        else if (All is XtrSearchData)
                            ((XtrSearchData)All).Value = Functions.CString(i);
                        else if (All is XtrDataNumber)
                            ((XtrDataNumber)All).Value = Functions.CNumber(i);
                        else if (All is XtrDataText)
                            ((XtrDataText)All).Text = Functions.CString(i);
                        else if (All is XtrDataCombo)
                            ((XtrDataCombo)All).SetValue(i);
                    }
                }
                FrmAc3116.BreakLocalOperations = false;
                // Reads the AC301 settings row for the generated bill type with AC30156 = 1.
                // Without such a row nothing more is copied.
                TBReader _myReader = Classes.Functions.GetTBReader(
                    "SELECT * FROM AC301 WHERE AC30101 = " + m_AddOnBill + " AND AC30156 = 1", DataAccessingType.Settings);
                if (!_myReader.Read()) return;
                string _totalField = StringTable.StringTable.GetString2(1103464);
                string _tulalPrice = StringTable.StringTable.GetString2(1103490);
                string _allPrice = StringTable.StringTable.GetString2(4374126);

                // Uses the negation of AC30164, so when AC30164 is true the kind filter comes from
                // LinkedBillStatement(false, "") and the three default column names above stay.
                string _Kind = "IN (" + Dalratra.Forms.DataEntry.Warehouses.RelatedTools.BillStaticTools.LinkedBillStatement(
                    !_myReader.GetBoolean("AC30164"), "") + ")";

                // When AC30164 is false, the choice is made again. Example: CheckBillType true and
                // the property off gives the 4389892 total name, SP_BILL_ROWS_PRICE, the 79680
                // all-price name and the kind from LinkedBillStatement(true, ""). CheckBillType
                // false gives the three defaults back and the kind from LinkedBillStatement(false,
                // "").
                if (!_myReader.GetBoolean("AC30164"))
                {
                    _totalField = StringTable.StringTable.GetString2(4389892);
                    _tulalPrice = SpConstString.SP_BILL_ROWS_PRICE;
                    _allPrice = StringTable.StringTable.GetString2(79680);
                    if (!CheckBillType || DatabaseProperties.GeneralProperties.GetBoolean("OperationsSubtractAmounts"))
                    {
                        _totalField = StringTable.StringTable.GetString2(1103464);
                        _tulalPrice = StringTable.StringTable.GetString2(1103490);
                        _allPrice = StringTable.StringTable.GetString2(4374126);
                        _Kind = "IN (" + 
                            Dalratra.Forms.DataEntry.Warehouses.RelatedTools.BillStaticTools.LinkedBillStatement(CheckBillType, "") + ")";
                    }
                    else
                    {
                        _totalField = StringTable.StringTable.GetString2(4389892);
                        _tulalPrice = SpConstString.SP_BILL_ROWS_PRICE;
                    }
                }

                // Counts written rows across both grids and is the start index handed to
                // FindEmptyRow.
                int _rowsCount = 0;
                SpDetailsColCollection _SPJ4 = new SpDetailsColCollection(ICardType.NormalBills, FrmAc3116.Name);
                iGRow FnRow = null;
                TBReader _MyRd4G5 = null;
                Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid EnterDataGrid;
                string _temp;
                // Fills the two detail grids found by these control names in the target form; a
                // name that is not found is skipped.
                foreach (string tbName in new string[] { "AC30001", "AC30145" })
                {
                    EnterDataGrid = (Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)Functions.FindControl(tbName, (Control)FrmAc3116);
                    if (EnterDataGrid == null) continue;
                    EnterDataGrid.InShow = true;
                    // The first grid is filled row by row from this record's detail query; the
                    // other grid is loaded in one call from its own ShowStatement.
                    if (Functions.CString(tbName) == "AC30001")
                    {
                        _temp = StringTable.StringTable.GetString2(4389914) + _Kind + " AND MD00001 = " +
                            m_DataFrm.CurrentGuide + StringTable.StringTable.GetString2(13414);
                        _MyRd4G5 = Functions.GetTBReader(_temp, DataAccessingType.Direct);
                        System.Data.DataTable dtjk = _MyRd4G5.Data;
                        // No source rows for the first grid ends the whole fill. The second grid,
                        // Calculated, AffectDataImpoted and RecalcTotals are all skipped.
                        if (dtjk == null || dtjk.Rows.Count == 0)
                        {
                            EnterDataGrid.InShow = false;
                            FrmAc3116.InShowData = false;
                            return;
                        }
                        foreach (DataRow rdfe in dtjk.Rows)
                        {
                            // A row is copied when either its total or its price is above zero.
                            // Example: total 0 and price 5 is copied; total 0 and price 0, or both
                            // negative, is skipped.
                            if (Functions.CNumber(rdfe[_totalField]) > 0 || Functions.CNumber(rdfe[_tulalPrice]) > 0)
                            {
                                // Returns the first row at or after _rowsCount whose Income cell
                                // is empty, or a new row.
                                FnRow = FindEmptyRow(EnterDataGrid, _rowsCount);
                                _rowsCount++;
                                // Held on while the cells are written and cleared just before the
                                // explicit RecalcRow below.
                                EnterDataGrid.InRecalcRow = true;
                                // Lookup cells get both AuxValue and Value from two separate
                                // source columns; plain cells get only the indexer value.
                                FnRow.Cells["Income"].AuxValue = rdfe[StringTable.StringTable.GetString2(29888)];
                                FnRow.Cells["Income"].Value = rdfe["Income"];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_TOTAL, FnRow.Index] = rdfe[_totalField];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_PRICE, FnRow.Index] = rdfe[_tulalPrice];
                                if (EnterDataGrid.Cols.KeyExists(SpConstString.SP_BILL_ROWS_PRICE)) EnterDataGrid[SpConstString.SP_BILL_ROWS_PRICE, FnRow.Index] = rdfe[_tulalPrice]; 
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_PROFITS_TOT, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_PROFITS_TOT];
                                FnRow.Cells[StringTable.StringTable.GetString2(26258)].AuxValue = rdfe[StringTable.StringTable.GetString2(29902)];
                                FnRow.Cells[StringTable.StringTable.GetString2(26258)].Value = rdfe[StringTable.StringTable.GetString2(26258)];
                                // Copies the full price, discount and profit columns. Otherwise
                                // only Income is marked changed, as in the import.
                                if (m_importPrices)
                                {
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_COST_EPRIC, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_COST_EPRIC];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_CPRICE_TOT, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_CPRICE_TOT];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_DISC, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_DISC];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_DISC_RAT, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_DISC_RAT];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_PROFITS_T, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_PROFITS_T];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_W_DISCOWP, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_W_DISCOWP];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_PROFITS_P, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_PROFITS_P];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_PRICE_WTAX, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_PRICE_WTAX];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_PRICE_TOTAL, FnRow.Index] = rdfe[StringTable.StringTable.GetString2(4374348)];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_PROFITS_TOT, FnRow.Index] = rdfe[StringTable.StringTable.GetString2(4374390)];
                                    EnterDataGrid[SpConstString.SP_BILL_ROWS_CPRICE_INC, FnRow.Index] = rdfe[SpConstString.SP_BILL_ROWS_CPRICE_INC];
                                }
                                else EnterDataGrid.SetCellValueChanged(FnRow.Index, "Income");
                                // Each lookup cell is written only when the column collection for
                                // this form allows it alongside the tax flag field.
                                if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM_GROUP))
                                {
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_GROUP].AuxValue = rdfe[StringTable.StringTable.GetString2(29934)];
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_GROUP].Value = rdfe[SpConstString.SP_BILL_ROWS_ITEM_GROUP];
                                }
                                EnterDataGrid[StringTable.StringTable.GetString2(29954), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(29954)];
                                if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM))
                                {
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM].AuxValue = rdfe[StringTable.StringTable.GetString2(29984)];
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM].Value = rdfe[SpConstString.SP_BILL_ROWS_ITEM];
                                }
                                if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM_UNIT))
                                {
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_UNIT].AuxValue = rdfe[StringTable.StringTable.GetString2(30034)];
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_UNIT].Value = rdfe[SpConstString.SP_BILL_ROWS_ITEM_UNIT];
                                }
                                if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM_SIZE))
                                {
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_SIZE].AuxValue = rdfe[StringTable.StringTable.GetString2(30084)];
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_SIZE].Value = rdfe[SpConstString.SP_BILL_ROWS_ITEM_SIZE];
                                }
                                if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM_COLOR))
                                {
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_COLOR].AuxValue = rdfe[StringTable.StringTable.GetString2(30134)];
                                    FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_COLOR].Value = rdfe[SpConstString.SP_BILL_ROWS_ITEM_COLOR];
                                }
                                if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, StringTable.StringTable.GetString2(30160)))
                                {
                                    FnRow.Cells[StringTable.StringTable.GetString2(30160)].AuxValue = rdfe[StringTable.StringTable.GetString2(30184)];
                                    FnRow.Cells[StringTable.StringTable.GetString2(30160)].Value = rdfe[StringTable.StringTable.GetString2(30160)];
                                }
                                if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, StringTable.StringTable.GetString2(30210)))
                                {
                                    FnRow.Cells[StringTable.StringTable.GetString2(30210)].AuxValue = rdfe[StringTable.StringTable.GetString2(30234)];
                                    FnRow.Cells[StringTable.StringTable.GetString2(30210)].Value = rdfe[StringTable.StringTable.GetString2(30210)];
                                }
                                EnterDataGrid[StringTable.StringTable.GetString2(30260), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(30260)];
                                EnterDataGrid[StringTable.StringTable.GetString2(30284), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(30284)];
                                EnterDataGrid[StringTable.StringTable.GetString2(30314), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(30314)];
                                EnterDataGrid[StringTable.StringTable.GetString2(30330), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(30330)];
                                EnterDataGrid[StringTable.StringTable.GetString2(30344), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(30344)];
                                EnterDataGrid[StringTable.StringTable.GetString2(30360), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(30360)];
                                EnterDataGrid[StringTable.StringTable.GetString2(11838), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(11838)];
                                EnterDataGrid[StringTable.StringTable.GetString2(61976), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(61976)];
                                EnterDataGrid[StringTable.StringTable.GetString2(62002), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(62002)];
                                EnterDataGrid[StringTable.StringTable.GetString2(62028), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(62028)];
                                EnterDataGrid[StringTable.StringTable.GetString2(62054), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(62054)];
                                EnterDataGrid[StringTable.StringTable.GetString2(62080), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(62080)];
                                EnterDataGrid[StringTable.StringTable.GetString2(79206), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(79206)];
                                EnterDataGrid[StringTable.StringTable.GetString2(27494), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(27494)];
                                EnterDataGrid[StringTable.StringTable.GetString2(79680), FnRow.Index] = rdfe[_allPrice];
                                if (EnterDataGrid.Cols.KeyExists(StringTable.StringTable.GetString2(70448)))
                                    EnterDataGrid[StringTable.StringTable.GetString2(70448), FnRow.Index] = rdfe[StringTable.StringTable.GetString2(70448)];
                                // Adds the configured extra columns that exist in both the source
                                // table and the grid.
                                foreach (string sf in AddedExtraFields)
                                    if (rdfe.Table.Columns.IndexOf(sf) > -1 && EnterDataGrid.Cols.KeyExists(sf))
                                        EnterDataGrid[sf, FnRow.Index] = rdfe[sf];
                                // The bill-number cell takes the source row's reference column,
                                // linking the new row back to its origin.
                                EnterDataGrid[SpConstString.SP_CHEQUES_BILL_NUM, FnRow.Index] = rdfe[StringTable.StringTable.GetString2(13880)];
                                EnterDataGrid.InRecalcRow = false;
                                // CalcedFields is emptied before RecalcRow. The grid must have a
                                // column keyed SP_BILL_ROWS_COST_EPRIC, because its Tag is cast to
                                // XtrColInformations here.
                                EnterDataGrid.CalcedFields.Clear();
                                XtrGridTools.RecalcRow(FnRow.Index,
                                    (XtrColInformations)EnterDataGrid.Cols[SpConstString.SP_BILL_ROWS_COST_EPRIC].Tag, EnterDataGrid);
                            } 
                        }
                    }
                    else
                    {
                        // The second grid's query joins its ShowStatement, SaveinTable and
                        // MainField with this record's guide and AC30156 = 1, and the result is
                        // shown as a whole.
                        _temp = EnterDataGrid.ShowStatement + StringTable.StringTable.GetString2(18716) +
                            EnterDataGrid.SaveinTable + StringTable.StringTable.GetString2(8414) +
                            EnterDataGrid.MainField + StringTable.StringTable.GetString2(18708) +
                            m_DataFrm.CurrentGuide + " AND AC30156 = 1";
                        XtrGridTools.ShowGridData(EnterDataGrid, Functions.GetTable(_temp, DataAccessingType.Direct));
                    }
                    // Run for each grid that was found, to clear the show flags, renumber rows and
                    // let CheckNewRow handle the trailing new row.
                    EnterDataGrid.BreakForInternalTasks = false;
                    EnterDataGrid.InShow = false;
                    EnterDataGrid.SetRowsNumbers();
                    XtrGridTools.CheckNewRow(EnterDataGrid);
                    FrmAc3116.InShowData = false;
                    FrmAc3116.BreakLocalOperations = false;
                    // Raised once per filled grid, with that grid as sender.
                    Calculated.Invoke(EnterDataGrid, null);
                }
                // Runs only after both grids, with this record's guide; the target form's totals
                // are then recalculated.
                FrmAc3116.AffectDataImpoted(m_DataFrm.CurrentGuide, 1);
                FrmAc3116.RecalcTotals();
            });
                
        }
        /// <summary>
        /// Bond type opened by the payment button; set only through the constructor.
        /// </summary>
        private string m_paymentBond = "";

        /// <summary>
        /// Runs the import. It checks the BeforeImportData event, lets the user pick bills, checks
        /// AfterSelectImportData, fills the header controls from the first chosen bill, then writes
        /// the rows of each chosen bill into the target grids.
        /// </summary>
        private void ucImportDataClick(object c, EventArgs e)
        {
            // The first event value carries this record's guide under AC30106. A failed event
            // check on a form with events ends the import before the picker opens.
            List<TowStringsValue> EventValues = new List<TowStringsValue>();
            EventValues.Add(new TowStringsValue("AC30106", m_DataFrm.CurrentGuide));
            if (m_DataFrm.WithEvents && !Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.CheckForEvent(
                m_DataFrm.MyEvents[EventType.BeforeImportData], EventValues, m_DataFrm)) return;
            // KillFields is read here, which loads it on first use for this form.
            ListStringBooleanCardType Selected = new Dalratra.Forms.DataEntry.Tools.RelatedForm.FrmSetBondForBill(ShowOperationTools, m_CheckGroupPolicy)
                .SelectBill((Form)m_DataFrm, "", KillFields, IsOperationBill);
            TBReader SerialsReader = null;
            bool HasSerials = false;
            // Continues only when the picker is confirmed and returns at least one guide.
            if (!(Selected.Bool && Selected.Value != null && Selected.Value.Count > 0)) return;

            // The first chosen guide is added to the values the AfterSelectImportData event
            // receives.
            EventValues.Add(new TowStringsValue(StringTable.StringTable.GetString2(4373690), Selected.Value[0]));
            string _Kind = StringTable.StringTable.GetString2(4373718);
            if (m_DataFrm.WithEvents && !Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.CheckForEvent(
                m_DataFrm.MyEvents[EventType.AfterSelectImportData], EventValues, m_DataFrm)) return;
            TBReader _myReader;
            string _totalField = SpConstString.SP_BILL_ROWS_TOTAL;
            string _tulalPrice = SpConstString.SP_BILL_ROWS_PRICE;
            string _allPrice = StringTable.StringTable.GetString2(79680);
            // The picker's text, with a suffix added when it is not empty, is spliced into the
            // serials, header and row queries.
            string Statement = Selected.Text;
            if (!Functions.NoText(Statement)) Statement = Statement + StringTable.StringTable.GetString2(135730);

            // Operation bills use their own header and serials queries and kind filter, keyed on
            // the first chosen guide only.
            if (Selected.CardType == ICardType.AllOperationsBills)
            {
                _Kind = StringTable.StringTable.GetString2(4373734);
                _myReader = Functions.GetTBReader(StringTable.StringTable.GetString2(473008) + Selected.Value[0] + " AND AC30156 = 1",
                    DataAccessingType.Direct);
                SerialsReader = Functions.GetTBReader(StringTable.StringTable.GetString2(4373750) + Selected.Value[0] + " AND AC30156 = 1",
                    DataAccessingType.Direct);
                // HasSerials records whether any serial row exists; the per-row serial lookup
                // below is skipped when it is false.
                HasSerials = SerialsReader.Read();
            }
            else
            {
                SerialsReader = Functions.GetTBReader(StringTable.StringTable.GetString2(4373934) + Statement +
                    StringTable.StringTable.GetString2(4373970) + Statement +
                    StringTable.StringTable.GetString2(4374014) + Selected.Value[0] + " AND AC30156 = 1", DataAccessingType.Direct);
                HasSerials = SerialsReader.Read();
                // Same column choice as in the generate-bill handler: the alternate columns and a
                // LinkedBillStatement kind, or the standard total and price keys with the default
                // kind.
                if (!CheckBillType || DatabaseProperties.GeneralProperties.GetBoolean("OperationsSubtractAmounts"))
                {
                    _totalField = StringTable.StringTable.GetString2(1103464);
                    _tulalPrice = StringTable.StringTable.GetString2(1103490);
                    _allPrice = StringTable.StringTable.GetString2(4374126);
                    _Kind = "IN (" +
                        Dalratra.Forms.DataEntry.Warehouses.RelatedTools.BillStaticTools.LinkedBillStatement(CheckBillType, "") + ")";
                }
                else
                {
                    _totalField = SpConstString.SP_BILL_ROWS_TOTAL;
                    _tulalPrice = SpConstString.SP_BILL_ROWS_PRICE;
                }
                _myReader = Functions.GetTBReader(StringTable.StringTable.GetString2(19278) + Statement +
                    StringTable.StringTable.GetString2(204016) + Selected.Value[0] + " AND AC30156 = 1", DataAccessingType.Direct);
            }

            // The header is filled only when Bool2 is false, controls are registered and the first
            // chosen bill's header query returns a row; otherwise the rows are still imported.
            if (!Selected.Bool2 && m_Controls != null && _myReader.Read())
            {
                foreach (StringAndControl sc in m_Controls)
                {
                    // An empty field name lets each control read its own field from the reader; a
                    // combo uses its SaveInField.
                    if (sc.Value.Length < 1)
                    {
                        if (sc.Control is XtrDataDate)
                            ((XtrDataDate)sc.Control).SetValue(_myReader);
                        else if (sc.Control is XtrSearchData)
                            ((XtrSearchData)sc.Control).SetValue(_myReader);
                        else if (sc.Control is XtrDataNumber)
                            ((XtrDataNumber)sc.Control).SetValue(_myReader);
                        else if (sc.Control is XtrDataText)
                            ((XtrDataText)sc.Control).SetValue(_myReader);
                        else if (sc.Control is XtrDataCombo)
                            ((XtrDataCombo)sc.Control).SetValue(_myReader[((XtrDataCombo)sc.Control).SaveInField]);
                    } else
                    {
                        if (sc.Control is XtrDataDate)
                            ((XtrDataDate)sc.Control).Value = _myReader.GetDate(sc.Value);
                        else if (sc.Control is XtrSearchData)
                            ((XtrSearchData)sc.Control).Value = _myReader.GetString(sc.Value);
                        else if (sc.Control is XtrDataNumber)
                            ((XtrDataNumber)sc.Control).Value = _myReader.GetDouble(sc.Value);
                        else if (sc.Control is XtrDataText)
                            ((XtrDataText)sc.Control).Text = _myReader.GetString(sc.Value);
                        else if (sc.Control is XtrDataCombo)
                            ((XtrDataCombo)sc.Control).SetValue(_myReader[sc.Value]);
                    }
                    
                }
                // The rate is taken only when the header has an AC30401 column.
                if (_myReader.ColumnExsits("AC30401"))
                    m_DataFrm.LastRate = _myReader.GetDouble("AC30401");

                // Short and POS bill layouts also take discount and tax from the header; other
                // features leave them as they are.
                if(m_DataFrm is Dalratra.Forms.DataEntry.Warehouses.FrmBill)
                {
                    switch (((Dalratra.Forms.DataEntry.Warehouses.FrmBill)m_DataFrm).Features)
                    {
                        case iBillFeatures.Short:
                        case iBillFeatures.POS:
                            ((Dalratra.Forms.DataEntry.Warehouses.FrmBill)m_DataFrm).NmbDisc.Value = _myReader.GetDouble("AC30402");
                            ((Dalratra.Forms.DataEntry.Warehouses.FrmBill)m_DataFrm).NmbTax.Value = _myReader.GetDouble("AC30403");
                            break;
                    }
                }
            }
           
            // Only MyGrid is set here, but every grid that is processed has the flag cleared after
            // its fill.
            MyGrid.BreakForInternalTasks = true;
            // One counter runs across every chosen guide and grid. Example: guide A writes 3 rows,
            // so guide B's first row searches from index 3, skipping empty rows before it; a
            // second grid with 2 rows starts searching at 3 and adds new rows.
            int _rowsCount = 0;
            SpDetailsColCollection _SPJ4 = new SpDetailsColCollection(ICardType.NormalBills, m_DataFrm.Name);
            iGRow FnRow = null;
            Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid EnterDataGrid;
            string _temp;
            // One row query per chosen guide, built from the chosen total column, the statement
            // text, the kind filter and that guide.
            foreach (string Tp in Selected.Value)
            {
                _temp = StringTable.StringTable.GetString2(4374170) + _totalField +
                    StringTable.StringTable.GetString2(4374192) + _totalField +
                    StringTable.StringTable.GetString2(4374268) + Statement + _Kind +
                    " AND MD00001 = " + Tp + StringTable.StringTable.GetString2(7206);
                _myReader = Functions.GetTBReader(_temp, DataAccessingType.Direct);
                // Each target grid gets either all fetched rows (empty filter) or the subset the
                // reader returns for its filter text.
                foreach (StringAndControl sc in GetBondsButtons(Selected.CardType))
                {
                    EnterDataGrid = (Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid)sc.Control;
                    EnterDataGrid.InShow = true;
                    System.Data.DataTable tb = null;
                    // Statement info is written only when the picker returned text and the grid
                    // has the statement column.
                    bool ShowStatement = !Functions.NoText(Selected.Text) &&
                        EnterDataGrid.Cols.KeyExists(StringTable.StringTable.GetString2(80158));
                    if (Functions.NoText(sc.Value))
                        tb = _myReader.Data;
                    else tb = _myReader.GetTBReader(sc.Value).Data;
                    // A grid with no rows for this guide has its flags reset and is skipped;
                    // Calculated is still raised for the guide.
                    if (tb == null || tb.Rows.Count == 0)
                    {
                        EnterDataGrid.BreakForInternalTasks = false;
                        EnterDataGrid.InShow = false;
                        continue;
                    }
                    foreach (DataRow CurRow in tb.Rows)
                    {
                        if (Functions.CNumber(CurRow[_totalField]) > 0 || Functions.CNumber(CurRow[_tulalPrice]) > 0)
                        {
                            FnRow = FindEmptyRow(EnterDataGrid, _rowsCount);
                            _rowsCount++;
                            EnterDataGrid.InRecalcRow = true;
                            // Serials are attached only when the grid has the serial column, some
                            // serials exist and the row table has the key column. Example: 3
                            // matching serial rows give a Tag list of 3, a cell Value of 1 and an
                            // AuxValue of 3.
                            if (EnterDataGrid.Cols.KeyExists(StringTable.StringTable.GetString2(62152)) && HasSerials)
                            {
                                if (tb.Columns.IndexOf(StringTable.StringTable.GetString2(25688)) > -1)
                                {
                                    TBReader SerialsRows = SerialsReader.GetTBReader(StringTable.StringTable.GetString2(166876) +
                                        Functions.CString(CurRow[StringTable.StringTable.GetString2(25688)]) + " AND AC30156 = 1");
                                    if (SerialsRows.Count > 0)
                                    {
                                        List<Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails> Serials =
                                            new List<Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails>();
                                        while (SerialsRows.Read())
                                            Serials.Add(new Dalratra.Forms.DataEntry.Warehouses.RelatedTools.SerialDetails(
                                                SerialsRows[StringTable.StringTable.GetString2(939442)],
                                                SerialsRows[StringTable.StringTable.GetString2(30260)],
                                                SerialsRows[StringTable.StringTable.GetString2(30284)],
                                                SerialsRows[StringTable.StringTable.GetString2(13206)]));
                                        // The row Tag holds the SerialDetails list, so anything
                                        // else stored in that row's Tag is replaced.
                                        FnRow.Tag = Serials;
                                        FnRow.Cells[StringTable.StringTable.GetString2(62152)].Value = 1;
                                        FnRow.Cells[StringTable.StringTable.GetString2(62152)].AuxValue = Serials.Count;
                                    }
                                }
                            }
                            FnRow.Cells["Income"].AuxValue = CurRow[StringTable.StringTable.GetString2(29888)];
                            FnRow.Cells["Income"].Value = CurRow["Income"];
                            EnterDataGrid[SpConstString.SP_BILL_ROWS_TOTAL, FnRow.Index] = CurRow[_totalField];
                            EnterDataGrid[SpConstString.SP_BILL_ROWS_PRICE, FnRow.Index] = CurRow[_tulalPrice];
                            if (EnterDataGrid.Cols.KeyExists(SpConstString.SP_BILL_ROWS_PRICE)) EnterDataGrid[SpConstString.SP_BILL_ROWS_PRICE, FnRow.Index] = CurRow[_tulalPrice];
                            FnRow.Cells[StringTable.StringTable.GetString2(26258)].AuxValue = CurRow[StringTable.StringTable.GetString2(29902)];
                            FnRow.Cells[StringTable.StringTable.GetString2(26258)].Value = CurRow[StringTable.StringTable.GetString2(26258)];
                            if (m_importPrices)
                            {
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_COST_EPRIC, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_COST_EPRIC];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_CPRICE_TOT, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_CPRICE_TOT];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_DISC, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_DISC];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_DISC_RAT, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_DISC_RAT];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_PROFITS_T, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_PROFITS_T];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_W_DISCOWP, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_W_DISCOWP];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_PROFITS_P, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_PROFITS_P];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_PRICE_WTAX, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_PRICE_WTAX];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_PRICE_TOTAL, FnRow.Index] = CurRow[StringTable.StringTable.GetString2(4374348)];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_PROFITS_TOT, FnRow.Index] = CurRow[StringTable.StringTable.GetString2(4374390)];
                                EnterDataGrid[SpConstString.SP_BILL_ROWS_CPRICE_INC, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_CPRICE_INC];
                            }
                            else EnterDataGrid.SetCellValueChanged(FnRow.Index, "Income");

                            if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM_GROUP))
                            {
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_GROUP].AuxValue = CurRow[StringTable.StringTable.GetString2(29934)];
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_GROUP].Value = CurRow[SpConstString.SP_BILL_ROWS_ITEM_GROUP];
                            }
                            EnterDataGrid[SpConstString.SP_BILL_ROWS_ITEM_GROUP_N, FnRow.Index] = CurRow[SpConstString.SP_BILL_ROWS_ITEM_GROUP_N];
                            EnterDataGrid[StringTable.StringTable.GetString2(29954), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(29954)];
                            if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM))
                            {
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM].AuxValue = CurRow[StringTable.StringTable.GetString2(29984)];
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM].Value = CurRow[SpConstString.SP_BILL_ROWS_ITEM];
                            }
                            if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM_UNIT))
                            {
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_UNIT].AuxValue = CurRow[StringTable.StringTable.GetString2(30034)];
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_UNIT].Value = CurRow[SpConstString.SP_BILL_ROWS_ITEM_UNIT];
                            }
                            if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM_SIZE))
                            {
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_SIZE].AuxValue = CurRow[StringTable.StringTable.GetString2(30084)];
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_SIZE].Value = CurRow[SpConstString.SP_BILL_ROWS_ITEM_SIZE];
                            }
                            if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, SpConstString.SP_BILL_ROWS_ITEM_COLOR))
                            {
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_COLOR].AuxValue = CurRow[StringTable.StringTable.GetString2(30134)];
                                FnRow.Cells[SpConstString.SP_BILL_ROWS_ITEM_COLOR].Value = CurRow[SpConstString.SP_BILL_ROWS_ITEM_COLOR];
                            }
                            if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, StringTable.StringTable.GetString2(30160)))
                            {
                                FnRow.Cells[StringTable.StringTable.GetString2(30160)].AuxValue = CurRow[StringTable.StringTable.GetString2(30184)];
                                FnRow.Cells[StringTable.StringTable.GetString2(30160)].Value = CurRow[StringTable.StringTable.GetString2(30160)];
                            }
                            if (_SPJ4.FieldsAllowed(SpConstString.SP_BILL_ROWS_ISVALUE_TAX, StringTable.StringTable.GetString2(30210)))
                            {
                                FnRow.Cells[StringTable.StringTable.GetString2(30210)].AuxValue = CurRow[StringTable.StringTable.GetString2(30234)];
                                FnRow.Cells[StringTable.StringTable.GetString2(30210)].Value = CurRow[StringTable.StringTable.GetString2(30210)];
                            }
                            EnterDataGrid[StringTable.StringTable.GetString2(30260), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(30260)];
                            EnterDataGrid[StringTable.StringTable.GetString2(30284), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(30284)];
                            EnterDataGrid[StringTable.StringTable.GetString2(30314), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(30314)];
                            EnterDataGrid[StringTable.StringTable.GetString2(30330), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(30330)];
                            EnterDataGrid[StringTable.StringTable.GetString2(30344), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(30344)];
                            EnterDataGrid[StringTable.StringTable.GetString2(30360), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(30360)];
                            EnterDataGrid[StringTable.StringTable.GetString2(11838), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(11838)];
                            EnterDataGrid[StringTable.StringTable.GetString2(61976), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(61976)];
                            EnterDataGrid[StringTable.StringTable.GetString2(62002), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(62002)];
                            EnterDataGrid[StringTable.StringTable.GetString2(62028), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(62028)];
                            EnterDataGrid[StringTable.StringTable.GetString2(62054), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(62054)];
                            EnterDataGrid[StringTable.StringTable.GetString2(62080), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(62080)];
                            EnterDataGrid[StringTable.StringTable.GetString2(61930), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(61930)];
                            // This column is optional in the source table, unlike the columns
                            // written just before it.
                            if (tb.Columns.IndexOf(StringTable.StringTable.GetString2(79206)) > -1)
                                EnterDataGrid[StringTable.StringTable.GetString2(79206), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(79206)];
                            EnterDataGrid[StringTable.StringTable.GetString2(27494), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(27494)];
                            EnterDataGrid[StringTable.StringTable.GetString2(79680), FnRow.Index] = CurRow[_allPrice];
                            if (EnterDataGrid.Cols.KeyExists(StringTable.StringTable.GetString2(70448)))
                                EnterDataGrid[StringTable.StringTable.GetString2(70448), FnRow.Index] = CurRow[StringTable.StringTable.GetString2(70448)];

                            foreach (string sf in AddedExtraFields)
                                if (CurRow.Table.Columns.IndexOf(sf) > -1 && EnterDataGrid.Cols.KeyExists(sf))
                                    EnterDataGrid[sf, FnRow.Index] = CurRow[sf];

                            // Operation bills write their reference into one cell. Other bills
                            // write the bill-number cell when there is no statement text, or a
                            // statement info table when ShowStatement is true; with text but no
                            // statement column, neither is written.
                            switch (Selected.CardType)
                            {
                                case ICardType.AllOperationsBills:
                                    FnRow.Cells[StringTable.StringTable.GetString2(1397814)].AuxValue = CurRow[StringTable.StringTable.GetString2(30400)];
                                    FnRow.Cells[StringTable.StringTable.GetString2(1397814)].Value = CurRow[StringTable.StringTable.GetString2(13880)];
                                    break;
                                default:
                                    if (Functions.NoText(Selected.Text))
                                    {
                                        FnRow.Cells[SpConstString.SP_CHEQUES_BILL_NUM].AuxValue = CurRow[StringTable.StringTable.GetString2(30400)];
                                        FnRow.Cells[SpConstString.SP_CHEQUES_BILL_NUM].Value = CurRow[StringTable.StringTable.GetString2(13880)];
                                    } else if (ShowStatement)
                                    {
                                        // Info for this guide and the picker's text, stored as the
                                        // cell value next to a translated caption.
                                        yDataTable at = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.JSonClass.GetGeneralInfos
                                            (22, Tp, Selected.Text);
                                        FnRow.Cells[StringTable.StringTable.GetString2(80158)].AuxValue =
                                            Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(80194));
                                        FnRow.Cells[StringTable.StringTable.GetString2(80158)].Value = at;
                                    }
                                    break;
                            }
                            EnterDataGrid.InRecalcRow = false;
                            EnterDataGrid.CalcedFields.Clear();
                            // As in the generate-bill path, the grid needs an
                            // SP_BILL_ROWS_COST_EPRIC column whose Tag is an XtrColInformations.
                            XtrGridTools.RecalcRow(FnRow.Index,
                                (XtrColInformations)EnterDataGrid.Cols[SpConstString.SP_BILL_ROWS_COST_EPRIC].Tag, EnterDataGrid);
                        } 
                    }
                    EnterDataGrid.BreakForInternalTasks = false;
                    EnterDataGrid.InShow = false;
                    EnterDataGrid.SetRowsNumbers();
                    XtrGridTools.CheckNewRow(EnterDataGrid);
                }
                // Raised once per chosen guide after all its grids, with the whole selection as
                // sender.
                Calculated.Invoke(Selected.Value, null);
            }
            // Reported with the first chosen guide only, even when several were imported.
            m_DataFrm.AffectDataImpoted(Selected.Value[0], 1);
        }

        /// <summary>
        /// Scans from index j for the first row whose Income cell is empty and returns it, or
        /// appends a row when none is found. Example: 4 rows, row 3 empty, j = 1 returns row 3; j =
        /// 5 appends a new row.
        /// </summary>
        private iGRow FindEmptyRow(XtrEnterDataGrid Grd, int j)
        {
            while (j < Grd.Rows.Count)
            {
                if (Functions.NoText(Grd.Cells[j, "Income"].Value))
                    return Grd.Rows[j];
                j++;
            }
            return Grd.Rows.Add();
        }

        /// <summary>
        /// Empty means not loaded yet; the translated caption is fetched on first read and kept.
        /// </summary>
        private string m_importDataCaption = "";
        private string ImportDataCaption
        {
            get 
                {
                    if (m_importDataCaption.Length < 1) 
                        m_importDataCaption = ProgramLanguage.Term("RelatedDataFromInvoice");
                    return m_importDataCaption; 
                }
        }

        /// <summary>
        /// Cached like ImportDataCaption; used as the caption prefix when a guide has several
        /// related bills.
        /// </summary>
        private string m_importDataFromImageCaption = "";
        private string ImportDataFromImageCaption
        {
            get
            {
                if (m_importDataFromImageCaption.Length < 1)
                    m_importDataFromImageCaption = ProgramLanguage.Term("ImportDataFromImage");
                return m_importDataFromImageCaption;
            }
        }

        /// <summary>
        /// Built anew on each read: this record's guide first, then the current reader's values for
        /// each registered extra field, skipping empty ones. Example: guide G and extra fields F1 =
        /// X, F2 empty give [G, X].
        /// </summary>
        private List<string> ExtraGuideFields
        {
            get 
            {
                List<string> Flds = new List<string>();
                Flds.Add(m_DataFrm.CurrentGuide);
                if (m_ExtraGuideFields != null)
                {
                    foreach (string Fd in m_ExtraGuideFields)
                    {
                        if (!Classes.Functions.NoText(m_DataFrm.MyReader[Fd]))
                            Flds.Add(m_DataFrm.MyReader.GetString(Fd));
                    }
                }
                return Flds; 
            }
        }
        private List<string> m_ExtraGuideFields;
        /// <summary>
        /// Field names are read from the loaded record's reader in ExtraGuideFields, so each must
        /// be a column there; duplicates are kept.
        /// </summary>
        public void AddExtraGuideField(string Fd)
        {
            if (m_ExtraGuideFields == null) m_ExtraGuideFields = new List<string>();
            m_ExtraGuideFields.Add(Fd);
        }

        /// <summary>
        /// Three-state cache of whether the loaded reader has an AllowOperations column; NotSet
        /// until a reader and the generate-bill button both exist.
        /// </summary>
        private SpBoolean m_previewFieldsState = SpBoolean.NotSet;

        /// <summary>
        /// The decision is cached on first use. Forms without the column never touch the button.
        /// With the column, true shows the button; false hides it when the record's AllowOperations
        /// is true and shows it otherwise.
        /// </summary>
        private void previewFieldsState(bool changeAllFieldsState)
        {
            if (m_previewFieldsState == SpBoolean.NotSet)
            {
                // Leaves the state NotSet, so the column check runs again on the next call once a
                // reader and the button exist.
                if (m_DataFrm.MyReader == null || m_AddOnBillBtn == null) return;
                if (m_DataFrm.MyReader.ColumnExsits("AllowOperations")) m_previewFieldsState = SpBoolean.True;
                else m_previewFieldsState = SpBoolean.False;
            }
            if (m_previewFieldsState == SpBoolean.False) return;
            if (changeAllFieldsState)
            {
                m_AddOnBillBtn.Visible = true;
            }
            else m_AddOnBillBtn.Visible = !m_DataFrm.MyReader.GetBoolean("AllowOperations");
        }

        /// <summary>
        /// Rebuilds the drop-down after a record loads: removes earlier buttons, sets the
        /// generate-bill button, then adds a button for each AC301 row linked to each guide from
        /// ExtraGuideFields.
        /// </summary>
        void ucDataRecordLoaded(object sender, System.EventArgs e)
        {
            MyDrp.RemoveControls();
            previewFieldsState(false);
            TBReader _Rd301;
            // The caption is set again for every guide, so the last guide's row count decides it.
            // Example: guide G with 2 rows and X with 0 leaves the default caption.
            foreach (string btn in ExtraGuideFields)
            {
                _Rd301 = Classes.Functions.GetTBReader("SELECT * FROM AC301 WHERE AC30101 = " + btn +
                    StringTable.StringTable.GetString2(2094), DataAccessingType.Direct);
                while (_Rd301.Read())
                {
                    // ucRelatedBillClick later reads the clicked control's Tag as a card type and
                    // its Name as the record to open.
                    MyDrp.AddButton(
                        _Rd301.GetString("AC30106"), _Rd301.GetString("AC30107"),0,_Rd301.GetInt("AC30108")).Click += 
                            new EventHandler(ucRelatedBillClick);
                }

                // Zero rows keep the default caption, one row shows that row's AC30107 text, and
                // more show the image-import caption followed by the count.
                switch (_Rd301.Count)
                {
                    case 0:
                        MyDrp.Text = ImportDataCaption;
                        break;
                    case 1:
                        MyDrp.Text = Classes.Functions.CString(_Rd301.Rows[0]["AC30107"]);
                        break;
                    default:
                        MyDrp.Text = ImportDataFromImageCaption + StringTable.StringTable.GetString2(12032) +
                            _Rd301.Count.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the related bill with the card type read from the clicked button's Tag and the
        /// button's Name as the record.
        /// </summary>
        private void ucRelatedBillClick(object c, EventArgs e)
        {
            int CardType = Classes.Functions.CInt(((Control)c).Tag);
            // A type of zero or less opens nothing.
            if (CardType > 0)
            {
                DatabaseVoids.RunCommand((ICardType)CardType, "", ((Control)c).Name);
            }
        }
    }
}
