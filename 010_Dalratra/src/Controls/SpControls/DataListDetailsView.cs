/*
 * A WinForms user control that stacks SpDetailsView rows as its child controls, tracks which row
 * is current, and loads and saves those rows against one database table keyed by MainField. Column
 * definitions live in Cols, and DataCols exposes their list. LoadData builds a select from the
 * stored columns and adds one row per record. SaveData deletes the stored rows for a key, then
 * inserts one record per row that has a filled Number, SearshData or Text value. Row events are
 * forwarded through ValueChanged, RowMouseDown and RowValueChanged, which the constructor binds to
 * empty handlers, so raising them does not depend on an outside subscriber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.SpControls
{
  /// <summary>
  /// SetRowValueChanged passes the row's Name and its index among the child controls; Clear passes
  /// an empty key and -1.
  /// </summary>
  public delegate void DvRowChangedEventHandler(string RowsKey, int Cll);
  public class DataListDetailsView : UserControl
  {
    public event EventHandler ValueChanged;
    private bool _IsNedded = false;
    public bool IsNedded
    {
      get
      {
        return _IsNedded;
      }
      set
      {
        _IsNedded = value;
      }
    }
    public event MouseEventHandler RowMouseDown;
    /// <summary>
    /// Every child control is cast to SpDetailsView, so the collection is expected to hold only
    /// rows; the result keeps the child order.
    /// </summary>
    public List<SpDetailsView> SelectedRows
    {
      get
      {
        List<SpDetailsView> result = new List<SpDetailsView>();
        foreach (var item in Controls)
        {
          var Row = (SpDetailsView)item;
          if (Row.IsSelected)
            result.Add(Row);
        }
        return result;
      }
    }
    /// <summary>
    /// -1 means no row has been made current yet; only SetCurrentRow and CurrentThisRow change it.
    /// </summary>
    private int _CurrentRowIndex = -1;
    public int CurrentRowIndex
    {
      get { return _CurrentRowIndex; }
    }
    private bool _ReadOnly = false;
    public bool ReadOnly
    {
      get { return _ReadOnly; }
      set { _ReadOnly = value; }
    }
    private string _QtyField = "";
    public string QtyField
    {
      get { return _QtyField; }
      set { _QtyField = value; }
    }
    /// <summary>
    /// The argument is a string, so Row matches it against row names and never reads it as an
    /// index.
    /// </summary>
    public bool RowExists(string Rw)
    {
      SpDetailsView FinedRow = Row(Rw);
      return !(FinedRow == null);
    }
    void SpDetailsView_KeyDown(object sender, KeyEventArgs e)
    {
    }
    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);
      Refresh();
    }
    protected override void OnLeave(EventArgs e)
    {
      base.OnLeave(e);
      Refresh();
    }
    /// <summary>
    /// The constructor marks the control selectable, so this focus call lets a click on empty space
    /// take the keyboard.
    /// </summary>
    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      this.Focus();
    }
    private bool _SelectableRow = true;
    public bool SelectableRow
    {
      get
      {
        return _SelectableRow;
      }
      set
      {
        _SelectableRow = value;
      }
    }
    public SpDetailsView AddRow()
    {
      return AddRow(false);
    }
    /// <summary>
    /// With ToEnd the row stays hidden while it is added and is sent to the back of the z-order
    /// before it is shown, which changes where Top docking places it; without ToEnd it becomes the
    /// current row when SelectableRow is true. The tick-count Name is the key that name lookup in
    /// Row compares against.
    /// </summary>
    public SpDetailsView AddRow(bool ToEnd)
    {
      SpDetailsView NwRow = new SpDetailsView(this);
      NwRow.Top = this.Height - 25;
      NwRow.Dock = DockStyle.Top;
      NwRow.Visible = !ToEnd;
      this.Controls.Add(NwRow);
      NwRow.ValueChanged += new EventHandler(SpDetailsView_ValueChanged);
      NwRow.MouseDown += new MouseEventHandler(DetailsViewRow_MouseDown);
      NwRow.KeyDown += new KeyEventHandler(SpDetailsView_KeyDown);
      if (ToEnd)
      {
        NwRow.SendToBack();
        NwRow.Visible = true;
      }
      RecalculatedNeccessary();
      if (this.SelectableRow && !ToEnd)
        SetCurrentRow(this.Controls.Count - 1);
      NwRow.Name = DateTime.Now.Ticks.ToString();
      return NwRow;
    }
    private string _ShowStatement = "";
    /// <summary>
    /// Built once and cached; later column changes do not rebuild it. Unnamed columns and computed
    /// ones (Function, NumberView, Formula) are left out, so Text A, Formula B and Number C on
    /// table T give "Select MnSubID , A, C From T".
    /// </summary>
    public string ShowStatement
    {
      get
      {
        if (SaveInTable.NoText())
          return "";
        if (_ShowStatement.NoText())
        {
          string xSelect = "";
          foreach (var item in DataCols)
          {
            if (!item.Name.NoText() && !(item.ColType == XtrColType.Function || item.ColType == XtrColType.NumberView || item.ColType == XtrColType.Formula))
              xSelect += ", " + item.Name;
          }
          _ShowStatement = "Select MnSubID " + xSelect + " From " + SaveInTable;
        }
        return _ShowStatement;
      }
    }
    /// <summary>
    /// Returns without clearing when the key or the statement is empty; otherwise the key is quoted
    /// after its apostrophes are doubled.
    /// </summary>
    public void LoadData(string MainGuide)
    {
      if (MainGuide.NoText() || ShowStatement.NoText())
        return;
      LoadData(Functions.GetTable(ShowStatement + " Where " + MainField + "='" + SqlText(MainGuide) + "'", DataAccessingType.OLEDB));
    }
    /// <summary>
    /// Clear follows ClearType, so in the values-only mode the old rows stay and each record adds a
    /// row after them. The record must have a column for every stored column name. ResitView runs
    /// once all of a row's values are set.
    /// </summary>
    public void LoadData(DataTable Tb)
    {
      Clear();
      foreach (DataRow RwData in Tb.Rows)
      {
        int RwIndex = this.AddRow().Index;
        foreach (var Cll in DataCols)
        {
          switch (Cll.ColType)
          {
            case XtrColType.Function:
            case XtrColType.NumberView:
            case XtrColType.Formula:
              break;
            default:
              this[RwIndex][Cll.Name] = RwData[Cll.Name];
              break;
          }
        }
        this[RwIndex].ResitView();
      }

    }
    /// <summary>
    /// The row is made current before the event is forwarded, so handlers already see the new
    /// CurrentRowIndex.
    /// </summary>
    void DetailsViewRow_MouseDown(object sender, MouseEventArgs e)
    {
      CurrentThisRow((SpDetailsView)sender);
      RowMouseDown((sender), e);
    }
    /// <summary>
    /// Selects only the child at RwThis and focuses each child in turn; the index is stored even if
    /// no child has it.
    /// </summary>
    private void SetCurrentRow(int RwThis)
    {
      for (int i = 0; i < this.Controls.Count; i++)
      {
        ((SpDetailsView)this.Controls[i]).IsSelected = (i == RwThis);
        this.Controls[i].Focus();

      }
      _CurrentRowIndex = RwThis;

    }
    /// <summary>
    /// Matches the row by reference; rows that are not Selectable leave the selection and current
    /// index unchanged.
    /// </summary>
    private void CurrentThisRow(SpDetailsView RwThis)
    {
      if (!RwThis.Selectable)
        return;
      bool RwIn = false;
      for (int i = 0; i < this.Controls.Count; i++)
      {
        RwIn = this.Controls[i] == RwThis;
        ((SpDetailsView)this.Controls[i]).IsSelected = RwIn;
        if (RwIn)
          _CurrentRowIndex = i;
        this.Controls[i].Focus();

      }
    }
    /// <summary>
    /// Scroll need is recomputed after forwarding because a value change may alter row heights.
    /// </summary>
    void SpDetailsView_ValueChanged(object sender, System.EventArgs e)
    {
      ValueChanged((sender), e);
      RecalculatedNeccessary();
    }
    private bool _ScrollNeeded = false;
    /// <summary>
    /// Sums child heights; for example four 25-pixel rows in a 90-pixel control give 100 &gt; 90,
    /// so the vertical scrollbar is shown.
    /// </summary>
    private void RecalculatedNeccessary()
    {
      int k = 0;
      foreach (Control ct in this.Controls)
        k += ct.Height;
      _ScrollNeeded = k > Height;
      ShowNeedded();
    }
    private void ShowNeedded()
    {
      this.VerticalScroll.Visible = _ScrollNeeded;
    }
    public event DvRowChangedEventHandler RowValueChanged;
    public DataListDetailsView()
    {
      _IsNedded = false;
      _CurrentRowIndex = -1;
      _ReadOnly = false;
      _QtyField = "";
      _SelectableRow = true;
      _ShowStatement = "";
      _ScrollNeeded = false;
      _Word = "";
      _SaveInTable = "";
      _MainField = "";
      _ClearType = CleatType.ClearItems;
      // These empty handlers make each later raise of the three events safe to call without a null
      // check.
      RowValueChanged = new DvRowChangedEventHandler(DataListDetailsView_RowValueChanged);
      RowMouseDown = new MouseEventHandler(DataListDetailsView_RowMouseDown);
      this.KeyDown += new KeyEventHandler(SpDetailsView_KeyDown);
      this.SetStyle(ControlStyles.Selectable, true);
      ViewText = new SpDetailTextCollection(this);
      myData = new yDataTable();
      Cols = new SpDetailsColCollection(this);
      ValueChanged = new EventHandler(DataListDetailsView_ValueChanged);
    }
    void DataListDetailsView_ValueChanged(object sender, EventArgs e)
    {
    }
    void DataListDetailsView_RowMouseDown(object sender, MouseEventArgs e)
    {
    }
    void DataListDetailsView_RowValueChanged(string RowsKey, int Cll)
    {
    }
    /// <summary>
    /// IndexOf gives -1 when SpV is not one of this control's rows.
    /// </summary>
    public void SetRowValueChanged(SpDetailsView SpV)
    {
      RowValueChanged((SpV.Name), this.Controls.IndexOf(SpV));
    }
    /// <summary>
    /// Copies the table settings, the column definitions with their property lists, the ViewText
    /// items and the myData columns; rows, ReadOnly, QtyField, Word and ClearType are not copied,
    /// and ShowStatement is rebuilt on demand.
    /// </summary>
    public DataListDetailsView Clone()
    {
      DataListDetailsView Cloned = new DataListDetailsView();
      Cloned.SaveInTable = this.SaveInTable;
      Cloned.MainField = this.MainField;
      foreach (var item in DataCols)
      {
        SpDetailsCol NwCol = new SpDetailsCol();
        NwCol.Text = item.Text;
        NwCol.Name = item.Name;
        NwCol.ColType = item.ColType;
        if (item.Properties != null)
        foreach (var itx in item.Properties.Items)
        {
          // The property list is created only when the source column has at least one property.
          if (NwCol.Properties == null)
            NwCol.Properties = new StringAndObjectCollection();
          StringAndObject Tx = new StringAndObject();
          Tx.Name = itx.Name;
          Tx.Value = itx.Value;
          Tx.ValueType = itx.ValueType;
          NwCol.Properties.Items.Add(Tx);
        }
        Cloned.DataCols.Add(NwCol);
      }
      foreach (var item in ViewText.Items)
        Cloned.ViewText.Items.Add(item.Clone());
      foreach (var item in myData.Cols)
        Cloned.myData.Cols.Add(item.Clone(Cloned.myData));
      return Cloned;
    }
    public yDataTable myData;
    public SpDetailTextCollection ViewText;
    public List<SpDetailsCol> DataCols
    {
      get { return Cols.DataCols; }

    }
    public SpDetailsColCollection Cols;
    public SpDetailsCol GetColumn(object Fw)
    {
      return Cols.GetColumn(Fw);
    }
    private string _Word = "";
    public string Word
    {
      get { return _Word; }
      set { _Word = value; }
    }
    private string _SaveInTable = "";
    public string SaveInTable
    {
      get { return _SaveInTable; }
      set { _SaveInTable = value; }
    }
    private string _MainField = "";
    public string MainField
    {
      get { return _MainField; }
      set { _MainField = value; }
    }
    public object this[int Rw, string Fw]
    {
      get { return this[Rw][Fw]; }
      set
      {
        this[Rw][Fw] = value;
        this[Rw].RefreshValue();
      }
    }
    public SpDetailsView this[object Rw]
    {
      get { return Row(Rw); }
    }
    /// <summary>
    /// An int is an index and throws once it reaches Count; any other value is trimmed and compared
    /// case-insensitively with row names, returning the first match. Null or empty input gives
    /// null.
    /// </summary>
    private SpDetailsView Row(object FindedRow)
    {
      if (FindedRow is int)
      {
        int Rw = Functions.CInt(FindedRow);
        if (Rw < this.Controls.Count)
          return (SpDetailsView)this.Controls[Rw];
        else
          throw new Exception("This Row not included in Array Controls From Row=" + FindedRow.ToString());
      }
      else
        if (!FindedRow.NoText())
      {
        string Key = FindedRow.ToString().Trim().ToUpper();
        foreach (var div in Controls)
        {
          if (((Control)div).Name.ToUpper() == Key)
            return (SpDetailsView)div;
        }
      }
      return null;
    }
    /// <summary>
    /// A missing row is added at the end without becoming current, and its Key is set from the
    /// requested value.
    /// </summary>
    public SpDetailsView FindOrAddRow(string Rw)
    {
      SpDetailsView Fd = this[Rw];
      if (Fd == null)
      {
        Fd = AddRow(true);
        Fd.Key = Rw;
      }
      return Fd;
    }
    private CleatType _ClearType = CleatType.ClearItems;
    public CleatType ClearType
    {
      get { return _ClearType; }
      set { _ClearType = value; }
    }
    /// <summary>
    /// RowValueChanged is raised with an empty key and -1 whichever ClearType is set.
    /// </summary>
    public void Clear()
    {
      switch (_ClearType)
      {
        case CleatType.ClearItems:
          this.Controls.Clear();
          break;
        default:
          ClearValues();
          break;
      }
      RowValueChanged("", -1);
    }
    /// <summary>
    /// Only Number and NumberView cells are reset to 0; text and search cells keep their values.
    /// </summary>
    private void ClearValues()
    {
      foreach (SpDetailsView FX in Controls)
      {
        foreach (var CL in Cols.DataCols)
        {
          switch (CL.ColType)
          {
            case XtrColType.Number:
            case XtrColType.NumberView:
              FX[CL] = 0;
              FX.ResitView();
              break;
          }
        }
      }
    }
    /// <summary>
    /// Doubles each apostrophe, so it's becomes it''s inside a quoted SQL literal.
    /// </summary>
    private static string SqlText(string Value)
    {
      return Value == null ? null : Value.Replace("'", "''");
    }
    /// <summary>
    /// Every stored row for MnID is deleted first, so rows removed from the control disappear from
    /// the table. Only filled Number, SearshData and Text cells are written; a row with Qty 3 and
    /// an empty Text note gives fields "MainField, Qty" and values "'id', 3". A row with nothing
    /// filled is not inserted.
    /// </summary>
    public void SaveData(string MnID)
    {
      if (SaveInTable.NoText() || MnID.NoText())
        return;
      Functions.ExcuteThis("Delete From " + SaveInTable + " Where " + MainField + " = '" + SqlText(MnID) + "'");
      foreach (SpDetailsView FX in Controls)
      {
        string Fld = MainField;
        string Vls = "'" + SqlText(MnID) + "'";
        int Cnn = 0;
        foreach (var Cll in Cols.DataCols)
        {
          switch (Cll.ColType)
          {
            case XtrColType.Number:
              if (!Functions.NoNumber(FX[Cll]))
              {
                Fld += ", " + Cll.Name;
                Vls += ", " + FX.GetDouble(Cll);
                Cnn++;
              }
              break;
            case XtrColType.SearshData:
              if (!Functions.NoText(FX[Cll]))
              {
                Fld += ", " + Cll.Name;
                Vls += ", '" + SqlText(FX.GetString(Cll)) + "'";
                Cnn++;
              }
              break;
            case XtrColType.Text:
              if (!Functions.NoText(FX[Cll]))
              {
                Fld += ", " + Cll.Name;
                Vls += ", '" + SqlText(FX.GetString(Cll)) + "'";
                Cnn++;
              }
              break;
          }
        }
        if (Cnn > 0)
          Functions.InsertValues(SaveInTable, Fld, Vls);
      }
    }
    /// <summary>
    /// Rows that fail ReadyToRecalc add nothing to the sum.
    /// </summary>
    public double GetTotal(string Fld)
    {
      double Rslt = 0;
      for (int i = 0; i < this.Controls.Count; i++)
      {
        if (ReadyToRecalc(i))
          Rslt += Dalratra.Classes.Functions.CNumber(this[i][Fld]);
      }
      return Rslt;
    }
    /// <summary>
    /// A row is ready when every IsNeeded column other than one named TOTAL (any case) has a value;
    /// number columns are tested with NoNumber and the rest with NoText.
    /// </summary>
    public bool ReadyToRecalc(int Rw)
    {
      foreach (var item in DataCols)
      {
        if (item.Name.ToUpper() != "TOTAL" && item.IsNeeded)
        {
          switch (item.ColType)
          {
            case XtrColType.Number:
            case XtrColType.NumberView:
              if (Functions.NoNumber(this[Rw][item.Name]))
                return false;
              break;
            default:
              if (Functions.NoText(this[Rw][item.Name]))
                return false;
              break;
          }
        }
      }
      return true;
    }
  }
}
