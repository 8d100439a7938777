/*
 * Adds a side navigation bar of toggle-button pages to a bill form and fills those pages with the
 * bill itself, two payment grids, and running totals of what has been paid and what remains.
 * Records flagged as having an account also get an extra page of order fields with a currency
 * split. The constructor builds the layout at once and hooks the form's events. GridReady adds
 * read-only columns to the item grid and starts watching record loads, and the first
 * TotalsRecalced after each load runs CustomData, which fills those columns and recomputes the
 * totals. Successful inserts and updates run SaveData over the bond grid, while the rate,
 * currency-total and default-total fields recompute one another under the xRecalingTotals guard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Elegant.Ui;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Properties;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
  public class OrderBillTools
  {
    #region Fields

    /// <summary>
    /// The host bill form; every control built here is added to it or to one of its pages, and its
    /// events drive all later work.
    /// </summary>
    private FrmBill xFMyOrd;
    /// <summary>
    /// Read by CreationDesignerForm to choose whether the stage search box takes TxNote2's place
    /// (true) or TxNote3's place (false).
    /// </summary>
    private bool xwithTax = false;
    /// <summary>
    /// Set by DataRecordLoaded and cleared by the next TotalsRecalced, so CustomData runs once per
    /// loaded record, after the form has recalculated its totals.
    /// </summary>
    private bool xAfterRecordLoad = false;
    private ObdavoNavigationBar xnbrRelatedTools;
    /// <summary>
    /// The bill page: it holds the form's SpBill and is the page whose button starts checked.
    /// </summary>
    private ObdavoGroupBox xgbxRelated1 = null;
    /// <summary>
    /// Page holding the pay-stage grid and the suffix-2 saved and remaining fields.
    /// </summary>
    private ObdavoGroupBox xgbxRelated2 = null;
    /// <summary>
    /// Page holding the currency-rate grid and the suffix-1 saved and remaining fields.
    /// </summary>
    private ObdavoGroupBox xgbxRelated3 = null;
    /// <summary>
    /// Set only when getOrderBillTableView builds a grid for the EntryBondsNM table; SaveData walks
    /// its rows.
    /// </summary>
    private XtrEnterDataGrid xStches = null;
    private XtrEnterDataGrid xCurrencieRate = null;
    private XtrEnterDataGrid xPayStages = null;
    /// <summary>
    /// Suffix-1 fields show the sum of xCurrencieRate rows, and suffix-2 fields show the sum of
    /// xPayStages rows; CustomData sets all four.
    /// </summary>
    private XtrDataNumber xSavedPayment1 = null;
    private XtrDataNumber xSavedPayment2 = null;
    private XtrDataNumber xRemalablePayment1 = null;
    private XtrDataNumber xRemalablePayment2 = null;
    /// <summary>
    /// Re-entry guard shared by getOrderBillSplitData and xTotalCurrencyValueChange; while it is
    /// true, value changes those methods cause themselves are ignored.
    /// </summary>
    private bool xRecalingTotals = false;
    /// <summary>
    /// These four fields stay null unless CreationDesignerForm ran because the loaded record had
    /// OrdHasAccount set.
    /// </summary>
    private XtrSearchData xCurrencyRate;
    private XtrDataNumber xTotalCurrency;
    private XtrDataNumber xRate;
    private XtrDataNumber xTotalDefaultCurrency;
    /// <summary>
    /// Names of the item-grid columns added by addGridNumberColumn; CustomData copies exactly these
    /// columns from the database for each row.
    /// </summary>
    private List<string> xCurrColumns;

    #endregion Fields

    #region Constructions

    public OrderBillTools(FrmBill _frm, bool _wthTax)
    {
      xwithTax = _wthTax;
      xFMyOrd = _frm;
      // The layout is built from the form's reader at construction, so whether the account page
      // exists is decided once, from that reader.
      mainShowData(xFMyOrd.Reader);
      xFMyOrd.FormLoaded += new EventHandler(xFMyOrd_FormLoaded);
      xFMyOrd.GridReady += new EventHandler(xFMyOrd_GridReady);
      xFMyOrd.TotalsRecalced += new EventHandler(xFMyOrd_TotalsRecalced);
    }

    #endregion Constructions

    #region Evente Handles

    private void xFMyOrd_TotalsRecalced(object c, EventArgs e)
    {
      // CustomData reads NmbNetTotal, so it waits for the form's totals event after a load instead
      // of running on the load itself.
      if (xAfterRecordLoad)
      {
        CustomData();
        xAfterRecordLoad = false;
      }
    }

    private void xFMyOrd_GridReady(object c, EventArgs e)
    {
      mainPrepareGridColumns();
    }

    private void xFMyOrd_FormLoaded(object c, EventArgs e)
    {
      // Prepares the navigation bar once the form has finished loading.
      mainPrepareData();
    }

    #endregion Evente Handles

    #region General

    private void mainPrepareData()
    {
      xnbrRelatedTools.PrepareThis();
    }

    private void mainArrangeBill()
    {
      // SpBill is anchored only to the top, so it is sized by hand: 5 px from the left, 10 px
      // narrower and 30 px shorter than the bill page, e.g. 845 x 314 for the initial 855 x 344
      // page.
      xFMyOrd.SpBill.Left = 5;
      xFMyOrd.SpBill.Size = new Size(xgbxRelated1.Width - 10, xgbxRelated1.Height - 30);
    }

    /// <summary>
    /// The getter reads the bill page, xgbxRelated1. The setter
    /// resizes the pages and the item grid's third ancestor, so they all keep one height.
    /// </summary>
    public int Height
    {
      get
      {
        return xgbxRelated1.Height;
      }
      set
      {
        ObdavoGroupBox g = xgbxRelated2;
        ObdavoGroupBox y = xgbxRelated3;
        Control h = xFMyOrd.GridItems.Parent.Parent.Parent;
        
        xgbxRelated1.Height = value;
        h.Height = value;
        y.Height = value;
        g.Height = value;
      }
    }

    private void mainShowData(TBReader t)
    {
      // The form gets a fixed size here; the bar and pages below use absolute positions inside it.
      xFMyOrd.Size = new Size(1000, 650);
      //
      xnbrRelatedTools = new ObdavoNavigationBar();
      xnbrRelatedTools.Location = new Point(10, 167);
      xnbrRelatedTools.Size = new Size(115, 300);
      xFMyOrd.Controls.Add(xnbrRelatedTools);

      xnbrRelatedTools.BringToFront();
      xnbrRelatedTools.Controls.Add(new Separator());
      // The first toggle button opens the bill page and starts checked; the later pages come from
      // getOrderBillTitleGroupbox and start hidden.
      ObdavoToggleButton k = new ObdavoToggleButton();
      k.LargeImage = Resources.Pic106;
      k.Image = Resources.Pic106;
      xgbxRelated1 = new ObdavoGroupBox();
      xgbxRelated1.Word = k.Word = DataProcessing.BillAccBnd;
      k.Checked = true;
      k.MyGroupBox = xgbxRelated1;
      xgbxRelated1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
      xgbxRelated1.Size = new Size(855, 344);
      xgbxRelated1.Location = new Point(125, 167);
      xnbrRelatedTools.Controls.Add(k);
      xFMyOrd.Controls.Add(xgbxRelated1);
      xnbrRelatedTools.Controls.Add(new Separator());
      // Moves the form's SpBill into the bill page at (5, 20); mainArrangeBill then sets its size.
      xgbxRelated1.Controls.Add(xFMyOrd.SpBill);
      xFMyOrd.SpBill.Anchor = AnchorStyles.Top;
      xFMyOrd.SpBill.Location = new Point(5, 20);
      xgbxRelated2 = getOrderBillTitleGroupbox(xnbrRelatedTools, DataProcessing.PayAmounts, null);
      xgbxRelated3 = getOrderBillTitleGroupbox(xnbrRelatedTools, DataProcessing.ReceiptsAmounts, null);
      // The pay-stage grid goes on page 2 and the currency-rate grid on page 3;
      // getOrderBillTableView builds the columns of both.
      xPayStages = getOrderBillTableView(xgbxRelated2, DataProcessing.PayStagesTable);
      xCurrencieRate = getOrderBillTableView(xgbxRelated3, DataProcessing.CurrencieRateTable);
      // The field names are empty, so getOrderBillLabelView names these controls from page and
      // caption. Both rows take y from page 2's height; every page is created 344 high, so y is
      // 309 on each. Saved fields sit at x=10 and remaining fields at x=270.
      xSavedPayment1 = (XtrDataNumber)getOrderBillLabelView(xgbxRelated3, OptionType.Number, "", DataProcessing.PayAmounts, 10, xgbxRelated2.Height - 35, 250, 21);
      xSavedPayment1.ReadOnly = true;
      xSavedPayment2 = (XtrDataNumber)getOrderBillLabelView(xgbxRelated2, OptionType.Number, "", DataProcessing.PayAmounts, 10, xgbxRelated2.Height - 35, 250, 21);
      xSavedPayment2.ReadOnly = true;
      xRemalablePayment1 = (XtrDataNumber)getOrderBillLabelView(xgbxRelated3, OptionType.Number, "", DataProcessing.RemAmount, 270, xgbxRelated2.Height - 35, 250, 21);
      xRemalablePayment1.ReadOnly = true;
      xRemalablePayment2 = (XtrDataNumber)getOrderBillLabelView(xgbxRelated2, OptionType.Number, "", DataProcessing.RemAmount, 270, xgbxRelated2.Height - 35, 250, 21);
      xRemalablePayment2.ReadOnly = true;
      Control[] objs = new Control[]
      {
        xSavedPayment2,
        xRemalablePayment2,
        xRemalablePayment1,
        xSavedPayment1
      };
      // Bottom-left anchoring keeps the four totals along the bottom edge when the pages grow.
      foreach (Control cnt in objs)
        cnt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      //
      if (t.GetBoolean(DataProcessing.OrdHasAccount))
        CreationDesignerForm();
      mainArrangeBill();
      xFMyOrd.Resize += new EventHandler(xFMyOrd_Resize);
      xgbxRelated1.BringToFront();
      // Both a successful update and a successful insert end in SaveData.
      xFMyOrd.DataUpdateSuccessfully += new EventHandler(xFMyOrd_DataUpdateSuccessfully);
      xFMyOrd.DataInsertedSuccessfully += new EventHandler(xFMyOrd_DataInsertedSuccessfully);
      // Item grid rows are keyed by Code, and CustomData looks up each row's database values by
      // that key.
      xFMyOrd.GridItems.RecordGuideField = DataProcessing.Code;
      xFMyOrd.GridItems.AfectRowSaveEvent = true;
      xFMyOrd.Controls.Remove(xFMyOrd.SrhProductAc);
      //
      getOrderBillLabelView(xgbxRelated2, OptionType.DataSearch, DataProcessing.PayCash, DataProcessing.EntryPayAccount, 570, 310, 240, 20, ICardType.NormalAccounts);
    }

    private void mainPrepareGridColumns()
    {
      // Each name passed here is also added to xCurrColumns, so these five columns are the ones
      // CustomData fills for every row.
      addGridNumberColumn("Stage1", DataProcessing.FirstStageAmount, DatabaseProperties.ValuesFormat);
      addGridNumberColumn("Stage2", DataProcessing.SecondStageAmount, DatabaseProperties.ValuesFormat);
      addGridNumberColumn(DataProcessing.StringNewLine, DataProcessing.NewLineAmount, DatabaseProperties.ValuesFormat);
      addGridNumberColumn(DataProcessing.Quantity, DataProcessing.Quantity, DatabaseProperties.QuantityFormat);
      addGridNumberColumn(DataProcessing.StringLastLine, DataProcessing.RemAmount, DatabaseProperties.QuantityFormat);
      // DataRecordLoaded is hooked only after the columns exist, so no load can flag CustomData
      // before the columns it writes are present.
      xFMyOrd.DataRecordLoaded += new EventHandler(xFMyOrd_DataRecordLoaded);
    }

    private void xFMyOrd_DataRecordLoaded(object c, EventArgs e)
    {
      xAfterRecordLoad = true;
    }

    private void CustomData()
    {
      DataTable t = null;
      //
      TBReader x = Functions.GetTBReader(DataProcessing.MasterElectedGuide + xFMyOrd.CurrentGuide.CString().Replace("'", "''") + DataProcessing.EndGuide, DataAccessingType.AccountingData);
      //
      int i = 0;
      //
      for (i = 0; i < xFMyOrd.GridItems.Rows.Count; i++)
      {
        // Rows with an empty key, such as blank trailing rows, are skipped.
        if (xFMyOrd.GridItems.Rows[i].Key.NoText() == false)
        {
          // Looks up a table filtered by the row key; only its first row is copied, and a null or
          // empty result leaves the grid row unchanged.
          t = x.GetTable(DataProcessing.WareHouseAtpAndSarhsat + xFMyOrd.GridItems.Rows[i].Key.Replace("'", "''") + DataProcessing.EndApostrophe);
          //
          if (t != null && t.Rows.Count > 0)
            foreach (string g in xCurrColumns)
              xFMyOrd.GridItems[g, i] = t.Rows[0][g];
        }
      }
      //
      double total1 = 0.0D;
      double total2 = 0.0D;
      //
      for (i = 0; i < xCurrencieRate.Rows.Count; i++)
        if (xCurrencieRate[DataProcessing.Amount, i].CNumber() > 0.0D)
          total1 += xFMyOrd.CardCurrency.Value.IsEqualString(xCurrencieRate[DataProcessing.CUR, i]) ? xCurrencieRate[DataProcessing.AmountCurrency, i].CNumber() : Functions.Ratio(xCurrencieRate[DataProcessing.Amount, i], DatabaseValues.CurrencyRate(xCurrencieRate[DataProcessing.CUR, i].CString(), "", (int)xCurrencieRate[DataProcessing.DueDate, i].CDate().GetDateValue()));
      //
      for (i = 0; i < xPayStages.Rows.Count; i++)
        if (xPayStages[DataProcessing.Amount, i].CNumber() > 0.0D)
          total2 += xFMyOrd.CardCurrency.Value.IsEqualString(xPayStages[DataProcessing.CUR, i]) ? xPayStages[DataProcessing.AmountCurrency, i].CNumber() : Functions.Ratio(xPayStages[DataProcessing.Amount, i], xFMyOrd.NmbRate.Value);
      //
      xSavedPayment1.Value = total1;
      xSavedPayment2.Value = total2;
      // Refreshes the rate from the account-page totals; it returns at once when that page was not
      // built.
      getOrderBillSplitData();
      // Remaining is net total minus saved, e.g. 1000 - 400 = 600; it goes negative when saved
      // exceeds the net total.
      xRemalablePayment1.Value = xFMyOrd.NmbNetTotal.Value - xSavedPayment1.Value;
      xRemalablePayment2.Value = xFMyOrd.NmbNetTotal.Value - xSavedPayment2.Value;
    }

    private void addGridNumberColumn(string _colNM, string _caption, string _format)
    {
      // Created on first use, so the first column added also creates the list.
      if (xCurrColumns == null)
        xCurrColumns = new List<string>();
      //
      xCurrColumns.Add(_colNM);
      // Each column is 100 px wide and has disabled cells, so the user cannot edit them;
      // CustomData writes their values.
      xFMyOrd.GridItems.AddNumberView(_colNM, _caption, 100, DataProcessing.PriceAfterCurExclTax, "", _format, "", null, false, true).CellStyle.Enabled = iGBool.False;
    }

    private void xFMyOrd_DataInsertedSuccessfully(object c, EventArgs e)
    {
      SaveData();
    }

    private void xFMyOrd_DataUpdateSuccessfully(object c, EventArgs e)
    {
      SaveData();
    }

    private void SaveData()
    {
      string g = "";
      //
      for (int i = 0; i < xStches.Rows.Count; i++)
      {
        g = xStches.Rows[i].Key.CString();
        if (g.Length > 0)
        {
          // The statement is InsertBillWithAcc, then 1 or 0 from the EntryID checkbox
          // (Convert.ToByte(true) is 1), then Values, then the row key with quotes doubled.
          Functions.ExcuteThis
          (
            DataProcessing.InsertBillWithAcc +
            Convert.ToByte(xStches[DataProcessing.EntryID, i].CBoolean()).ToString() +
            DataProcessing.Values +
            g.Replace("'", "''") +
            DataProcessing.EndApostrophe
          );
        }
      }
    }

    #endregion General

    #region Data Editing

    /// <summary>
    /// Creates a toggle button and its page together. Every page gets the same bounds as the bill
    /// page, so all pages stack in one place. A caller may pass its own XtrRelatedWindow as the
    /// page.
    /// </summary>
    private ObdavoGroupBox getOrderBillTitleGroupbox(ObdavoNavigationBar _nv, string _wrd, XtrRelatedWindow _usedwin)
    {
      _nv.BringToFront();
      ObdavoToggleButton k = new ObdavoToggleButton();
      k.LargeImage = Resources.Pic106;
      k.Image = Resources.Pic106;
      // The page is held in a local, so the xgbxRelated1 field keeps the bill page.
      ObdavoGroupBox gb = _usedwin ?? new ObdavoGroupBox();
      gb.Word = k.Word = _wrd;
      // Hidden at first so that only the bill page shows when the form opens.
      gb.Visible = false;
      k.MyGroupBox = gb;
      gb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
      gb.Size = new Size(855, 344);
      gb.Location = new Point(125, 167);
      // The button goes in before its separator, so the buttons appear in the bar in the order of
      // these calls.
      _nv.Controls.Add(k);
      _nv.Controls.Add(new Separator());
      xFMyOrd.Controls.Add(gb);
      //
      return gb;
    }

    private XtrEnterDataGrid getOrderBillTableView(ObdavoGroupBox _gb, string _tab)
    {
      XtrEnterDataGrid g = new XtrEnterDataGrid();
      _gb.Controls.Add(g);
      g.Dock = DockStyle.Fill;
      g.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      g.Location = new Point(5, 20);
      g.Size = new Size(_gb.Width - 11, _gb.Height - 60);
      // The grid loads its own data but does not save on its own; it keeps at least 100 rows.
      g.AutoLoadData = true;
      g.AutoSaveData = false;
      g.IsNeeded = false;
      g.MinRowsCount = 100;
      g.AfectRowSaveEvent = true;
      g.RecordGuideField = DataProcessing.Code;
      // The table name is upper-cased before the comparison; only a bonds grid gets the EntryID
      // checkbox column and becomes xStches.
      if (_tab.ToUpper() == DataProcessing.EntryBondsNM)
      {
        g.AddBoolean(DataProcessing.EntryID, DataProcessing.EntryIDCaption).Width = 150;
        xStches = g;
      }
      g.Name = DataProcessing.GridPrefix + _tab;
      // Every column except the cost-center search is disabled. CustomData relies on DueDate, CUR,
      // AmountCurrency and Amount.
      g.AddDateColumn(DataProcessing.DueDate, DataProcessing.DueDateCaption, 100, true, DatabaseProperties.ShortDateFormat).CellStyle.Enabled = iGBool.False;
      g.AddSearchColumn(DataProcessing.BondsObj, DataProcessing.BondsCode, true, ICardType.EntryBonds).CellStyle.Enabled = iGBool.False;
      g.AddSearchColumn(DataProcessing.AcObj, DataProcessing.AccCode, true, ICardType.NormalAccounts).CellStyle.Enabled = iGBool.False;
      g.AddNumber(DataProcessing.AmountCurrency, DataProcessing.PayAmounts, true, "", "", DatabaseProperties.ValuesFormat).CellStyle.Enabled = iGBool.False;
      g.AddSearchColumn(DataProcessing.Pp, DataProcessing.CC, false, ICardType.CostCenters);
      g.AddTextColumn(DataProcessing.TxNote).CellStyle.Enabled = iGBool.False;
      g.AddSearchColumn(DataProcessing.CUR, DataProcessing.CurName, true, ICardType.Currency).CellStyle.Enabled = iGBool.False;
      g.AddNumber(DataProcessing.Rate, DataProcessing.RateCaption, true, "", "", DatabaseProperties.ValuesFormat).CellStyle.Enabled = iGBool.False;
      g.AddNumber(DataProcessing.Amount, DataProcessing.ForeignAmount, true, "", "", DatabaseProperties.ValuesFormat).CellStyle.Enabled = iGBool.False;
      // The same table name sets both the grid's name and its save table.
      g.SaveinTable = _tab;
      g.MainField = DataProcessing.CardCode;
      return g;
    }

    private void CreationDesignerForm()
    {
      xFMyOrd.SrhCurrentStage.Visible = true;
      // The stage search box takes the information box's width and the place of a note box, which
      // moves to (10, 20) and is hidden.
      xFMyOrd.SrhCurrentStage.Width = xFMyOrd.SrhInformation.Width;
      if (xwithTax)
      {
        xFMyOrd.SrhCurrentStage.Location = xFMyOrd.TxNote2.Location;
        xFMyOrd.TxNote2.Location = new Point(10, 20);
        xFMyOrd.TxNote2.Visible = false;
      }
      else
      {
        xFMyOrd.SrhCurrentStage.Location = xFMyOrd.TxNote3.Location;
        xFMyOrd.TxNote3.Location = new Point(10, 20);
        xFMyOrd.TxNote3.Visible = false;
      }
      //
      XtrRelatedWindow orderBillWnd = (XtrRelatedWindow)getOrderBillTitleGroupbox(xnbrRelatedTools, DataProcessing.ReceiptsSaved, new XtrRelatedWindow());
      orderBillWnd.SaveInTable = DataProcessing.AcExistBound;
      // Added to the form's ExtraControlsForSave, with AcExistBound as its save table.
      xFMyOrd.ExtraControlsForSave.Add(orderBillWnd);
      //
      getOrderBillLabelView(orderBillWnd, OptionType.Text, DataProcessing.OrdText1, DataProcessing.OrdText1Caption, 10, 20, 240, 20);
      getOrderBillLabelView(orderBillWnd, OptionType.Text, DataProcessing.OrdText2, DataProcessing.OrdText2Caption, 290, 20, 240, 20);
      getOrderBillLabelView(orderBillWnd, OptionType.Date, DataProcessing.OrdDate1, DataProcessing.OrdDate1Caption, 570, 20, 240, 20);
      //
      getOrderBillLabelView(orderBillWnd, OptionType.Date, DataProcessing.DateFrom, DataProcessing.Date21, 10, 50, 240, 20);
      getOrderBillLabelView(orderBillWnd, OptionType.Text, DataProcessing.Office, DataProcessing.OfficeCaption, 290, 50, 240, 20);
      getOrderBillLabelView(orderBillWnd, OptionType.Date, DataProcessing.Date22, DataProcessing.Date23, 570, 50, 240, 20);
      //
      getOrderBillLabelView(orderBillWnd, OptionType.Text, DataProcessing.OrdAgent1, DataProcessing.OrdAgent1Caption, 10, 80, 350, 20, ICardType.AgentsCards, DataProcessing.AgentsTable, DataProcessing.AgentsKey);
      getOrderBillLabelView(orderBillWnd, OptionType.Text, DataProcessing.OrdAgent2, DataProcessing.OrdAgent2Caption, 400, 80, 350, 20, ICardType.AgentsCards, DataProcessing.AgentsTable, DataProcessing.AgentsKey);
      //
      getOrderBillLabelView(orderBillWnd, OptionType.Text, DataProcessing.OrdAgent3, DataProcessing.OrdAgent3Caption, 10, 110, 350, 20, ICardType.AgentsCards, DataProcessing.AgentsTable, DataProcessing.AgentsKey);
      getOrderBillLabelView(orderBillWnd, OptionType.Text, DataProcessing.OrdAgent4, DataProcessing.OrdAgent4Caption, 400, 110, 350, 20, ICardType.AgentsCards, DataProcessing.AgentsTable, DataProcessing.AgentsKey);
      //
      getOrderBillLabelView(orderBillWnd, OptionType.DataSearch, DataProcessing.OrdAccount, DataProcessing.OrdAccountCaption, 400, 140, 350, 20, ICardType.NormalAccounts);
      getOrderBillLabelView(orderBillWnd, OptionType.Text, DataProcessing.OrdAgent5, DataProcessing.OrdAgent5Caption, 10, 140, 350, 20, ICardType.AgentsCards, DataProcessing.AgentsTable, DataProcessing.AgentsKey);
      //
      getOrderBillLabelView(orderBillWnd, OptionType.DataSearch, DataProcessing.OrdCategory1, DataProcessing.OrdCategory1Caption, 10, 170, 240, 20, ICardType.Category, DataProcessing.CategoryTable, DataProcessing.OrdCategory1Key);
      getOrderBillLabelView(orderBillWnd, OptionType.DataSearch, DataProcessing.OrdCategory2, DataProcessing.OrdCategory2Caption, 290, 170, 240, 20, ICardType.Category, DataProcessing.CategoryTable, DataProcessing.OrdCategory2Key);
      getOrderBillLabelView(orderBillWnd, OptionType.DataSearch, DataProcessing.OrdCategory3, DataProcessing.OrdCategory3Caption, 570, 170, 240, 20, ICardType.Category, DataProcessing.CategoryTable, DataProcessing.OrdCategory3Key);
      //
      getOrderBillLabelView(orderBillWnd, OptionType.Date, DataProcessing.OrdDate4, DataProcessing.OrdDate4Caption, 10, 200, 240, 20);
      getOrderBillLabelView(orderBillWnd, OptionType.DataSearch, DataProcessing.OrdCategory4, DataProcessing.OrdCategory4Caption, 290, 200, 240, 20, ICardType.Category, DataProcessing.CategoryTable, DataProcessing.OrdCategory4Key);
      getOrderBillLabelView(orderBillWnd, OptionType.DataSearch, DataProcessing.OrdCategory5, DataProcessing.OrdCategory5Caption, 570, 200, 240, 20, ICardType.Category, DataProcessing.CategoryTable, DataProcessing.OrdCategory5Key);
      //
      getOrderBillLabelView(orderBillWnd, OptionType.Number, DataProcessing.OrdNumber1, DataProcessing.OrdNumber1Caption, 10, 230, 240, 20);
      getOrderBillLabelView(orderBillWnd, OptionType.Number, DataProcessing.OrdNumber2, DataProcessing.OrdNumber2Caption, 290, 230, 240, 20);
      getOrderBillLabelView(orderBillWnd, OptionType.Text, DataProcessing.OrdText4, DataProcessing.OrdText4Caption, 570, 230, 240, 20);
      //
      xTotalCurrency = (XtrDataNumber)getOrderBillLabelView(orderBillWnd, OptionType.Number, DataProcessing.TotalCurrency, DataProcessing.TotalCurrencyCaption, 10, 260, 240, 20);
      xCurrencyRate = (XtrSearchData)getOrderBillLabelView(orderBillWnd, OptionType.DataSearch, DataProcessing.CurrencyField, DataProcessing.CurName, 290, 260, 240, 20, ICardType.Currency);
      // xRate has an empty field name, so its SaveInField stays empty and its Name is derived from
      // the page name and caption.
      xRate = (XtrDataNumber)getOrderBillLabelView(orderBillWnd, OptionType.Number, "", DataProcessing.RateCaption, 570, 260, 240, 20);
      xTotalDefaultCurrency = (XtrDataNumber)getOrderBillLabelView(orderBillWnd, OptionType.Number, DataProcessing.TotalDefaultCurrency, DataProcessing.TotalDefaultCurrencyCaption, 10, 290, 240, 20);
      //
      xTotalCurrency.ValueChanged += new EventHandler(xTotalCurrency_ValueChanged);
      xTotalDefaultCurrency.ValueChanged += new EventHandler(xTotalDefaultCurrency_ValueChanged);
      xRate.ValueChanged += new EventHandler(xRate_ValueChanged);
      getOrderBillLabelView(orderBillWnd, OptionType.Boolean, DataProcessing.OrdFlag, DataProcessing.OrdFlagCaption, 290, 290, 240, 20);
      //
      CurrencyRateLocker _chgRate = new CurrencyRateLocker(xRate, xCurrencyRate, null);
    }

    private void getOrderBillSplitData()
    {
      // Returns when the account page was not built, or while a recalculation is already in
      // progress.
      if (xRecalingTotals || xRate == null || xTotalDefaultCurrency == null)
        return;
      //
      xRecalingTotals = true;
      // Rate comes from the default total and the currency total through Functions.Ratio. Setting
      // xRate fires xRate_ValueChanged, which sees the flag and returns, so the default total is
      // not rebuilt from the new rate.
      xRate.Value = Functions.Ratio(xTotalDefaultCurrency.Value, xTotalCurrency.Value);
      xRecalingTotals = false;
    }

    private Control getOrderBillLabelView(Control c, OptionType tp, string f, string nw, int x, int y, int w, int h)
    {
      // Uses ICardType.None and no table or column, so the search gets no filter.
      return getOrderBillLabelView(c, tp, f, nw, x, y, w, h, ICardType.None);
    }

    private Control getOrderBillLabelView(Control c, OptionType tp, string f, string nw, int x, int y, int w, int h, ICardType _tType, string _tb = "", string _col = "")
    {
      Control rsl = null;
      //
      switch (tp)
      {
        case OptionType.Boolean:
          rsl = new EnterCheckBoxData();
          ((EnterCheckBoxData)rsl).SaveInField = f;
          ((EnterCheckBoxData)rsl).Word = nw;
          break;
        case OptionType.DataSearch:
          // s collects an optional search filter from the table and key column.
          string s = "";
          if (_tb.NoText() == false || _col.NoText() == false)
          {
            // Looks up the key for the column; when one exists, s becomes table + Dot + key +
            // EndApostrophe.
            s = DatabaseProperties.GeneralProperties.GetKey(_col);
            if (s.NoText() == false) s = _tb + DataProcessing.Dot + s + DataProcessing.EndApostrophe;
          }
          if (_tType == ICardType.Category)
          {
            // Category filters get an And prefix and are appended to the combo's query after
            // FromWord and the table; the combo stores string values.
            if (s.NoText() == false) s = DataProcessing.And + s;
            rsl = new XtrDataCombo();
            ThreeStringsValues _vls = Functions.GetSearchInformation(_tType);
            ((XtrDataCombo)rsl).ValueMemberType = XtrValueMemberType.String;
            ((XtrDataCombo)rsl).SaveInField = f;
            ((XtrDataCombo)rsl).LoadFromTable(DataProcessing.SelectDistinct + _vls.Value2 + DataProcessing.CommaBetter + _vls.Value1.Replace(DataProcessing.CommaBetter, DataProcessing.CommaEndLine) + DataProcessing.FromWord + _vls.Value3 + s, _vls.Value2, DataProcessing.ComboDisplay);
            ((XtrDataCombo)rsl).DisplayMember = DataProcessing.ComboDisplay;
            ((XtrDataCombo)rsl).ValueMember = _vls.Value2;
            ((XtrDataCombo)rsl).ValueType = XtrComboValueType.ValueMember;
            ((XtrDataCombo)rsl).Word = nw;
            ((XtrDataCombo)rsl).Tag = DataProcessing.DefaultTag;
          }
          else
          {
            // Any other card type gets a search box, filtered by s without the And prefix.
            rsl = new XtrSearchData();
            ((XtrSearchData)rsl).SaveInField = f;
            ((XtrSearchData)rsl).Word = nw;
            ((XtrSearchData)rsl).SearchAutoType = _tType;
            ((XtrSearchData)rsl).Tag = DataProcessing.DefaultTag;
            ((XtrSearchData)rsl).SearchCondition = s;
          }
          break;
        case OptionType.Number:
          rsl = new XtrDataNumber();
          ((XtrDataNumber)rsl).SaveInField = f;
          ((XtrDataNumber)rsl).Word = nw;
          ((XtrDataNumber)rsl).Tag = DataProcessing.DefaultTag;
          break;
        case OptionType.Date:
          rsl = new XtrDataDate();
          ((XtrDataDate)rsl).SaveInField = f;
          ((XtrDataDate)rsl).Word = nw;
          ((XtrDataDate)rsl).AllowNullValues = true;
          ((XtrDataDate)rsl).Tag = DataProcessing.DefaultTag;
          break;
        case OptionType.Text:
          rsl = new XtrDataText();
          ((XtrDataText)rsl).SaveInField = f;
          ((XtrDataText)rsl).Word = nw;
          ((XtrDataText)rsl).Tag = DataProcessing.DefaultTag;
          break;
      }
      // Every call in this class passes one of the five types above; any other type would leave
      // rsl null at this point.
      rsl.Location = new Point(x, y);
      rsl.Size = new Size(w, h);
      // Unnamed controls get a name from ShareDetail, the parent's name and the caption with three
      // substrings replaced. SaveInField was already set from the empty f, so it stays empty.
      if (f.NoText()) f = DataProcessing.ShareDetail + c.Name + nw.Replace(DataProcessing.HyphenChar, DataProcessing.NameReplacement).Replace(DataProcessing.DeterminingA, DataProcessing.NameReplacement).Replace(DataProcessing.RentEntered, DataProcessing.NameReplacement);
      rsl.Name = DataProcessing.ControlPrefix + f;
      c.Controls.Add(rsl);
      return rsl;
    }

    private void xFMyOrd_Resize(object c, EventArgs e)
    {
      // Keeps SpBill fitted to the bill page after each resize.
      mainArrangeBill();
    }

    private void xTotalDefaultCurrency_ValueChanged(object c, EventArgs e)
    {
      // Values shown while a record loads do not recompute the rate.
      if (xFMyOrd.InShowData) return;
      //
      getOrderBillSplitData();
    }

    private void xTotalCurrency_ValueChanged(object c, EventArgs e)
    {
      xTotalCurrencyValueChange();
    }

    private void xRate_ValueChanged(object c, EventArgs e)
    {
      xTotalCurrencyValueChange();
    }

    private void xTotalCurrencyValueChange()
    {
      // Skipped while a record is being shown, or when the change came from getOrderBillSplitData.
      if (xFMyOrd.InShowData == true || (xRecalingTotals == true)) return;
      //
      xRecalingTotals = true;
      // Default total is currency total times rate, e.g. 200 x 3.75 = 750. Setting it fires
      // xTotalDefaultCurrency_ValueChanged, whose getOrderBillSplitData call returns because of
      // the flag.
      xTotalDefaultCurrency.Value = xTotalCurrency.Value * xRate.Value;
      xRecalingTotals = false;
    }

    #endregion Data Editing
  }
}
