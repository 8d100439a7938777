/*
 * A ListView shown as a plain checkbox list whose items are keyed by Name and whose checked state
 * is loaded and saved in one of three ways chosen by ValueType: as one comma-joined string in a
 * single field, as one 0/1 column per item, or as rows in a separate table. Database work goes
 * through bracketed command strings handed to Functions.ExcuteThis and Functions.GetTBReader, with
 * table and column names read from MyProperties. Reordering items by dragging must be turned on
 * with PrepameForDragging. After that, MouseDown records the pressed item, MouseMove sets the
 * insertion-line indexes and repaints, WndProc draws the line after every paint, and MouseUp moves
 * the item and clears that state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalratra.Classes;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Data.SqlClient;
using Dalratra.Controls.SpControls;

namespace Dalratra.Controls.Explorer
{
  public partial class StyledCheckBoxes : System.Windows.Forms.ListView
  {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object DatabaseField { get; set; }
        public bool AllowChecking { get; set; }
        public bool AllowSelectedAllName { get; set; }
        public bool AutoCheck { get; set; }
        public bool AutoScroll { get; set; }
        public bool ChangeOnMouseDown { get; set; }
        public int ItemHeight { get; set; }
        public bool NoneSelected { get; set; }
        public bool OrderByText { get; set; }
        public bool ReadOnly { get; set; }
        public bool ReloadItemsAfterCheck { get; set; }
        public bool ReportViewer { get; set; }
        public bool Revised { get; set; }
        public bool SaveEnabled { get; set; }
        public bool SaveInCaptionEquation { get; set; }
        public bool TreatAllRowsAsAny { get; set; }
        public bool TreeMode { get; set; }
        public bool UseCompatibleStateImage { get; set; }
        public bool UseRightStyle { get; set; }

    /// <summary>
    /// Keyed settings that SaveTableData and GetStringTable read: "NameCodeTable" (table),
    /// "GuideColumn" (record key column) and "MasterColumnCondition" (an optional TowStringsValue
    /// of column and value).
    /// </summary>
    public StringAndObjectCollection MyProperties;

    public new bool Visible
    {
      get { return base.Visible; }
      set { base.Visible = value; }
    }

    public StyledCheckBoxes()
      : base()
    {
      // -1 means no insertion line; WndProc draws only for indexes inside the item range.
      _lineBefore = -1;
      _lineAfter = -1;
      _draggedItem = null;
      _valueField = "";
      _tableQuery = "";
      _defaultValue = new string[0];
      _valueType = IValueType.String;

      MyProperties = new StringAndObjectCollection();
      // A single unnamed column, together with Details view and no header, makes each item show as
      // one checkbox row.
      Columns.Add("", 250, HorizontalAlignment.Left);
      View = System.Windows.Forms.View.Details;
      CheckBoxes = true;
      HeaderStyle = ColumnHeaderStyle.None;
      FullRowSelect = true;

      // Colours, right-to-left layout and general tools are applied here only once
      // ProgramProperties.ProgramLoaded is true; otherwise PrepareMe has to be called later.
      if (ProgramProperties.ProgramLoaded)
        this.PrepareMe();

      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    }
    /// <summary>
    /// Must be called once to enable drag reordering; each further call attaches the three handlers
    /// again.
    /// </summary>
    public void PrepameForDragging()
    {
      this.MouseDown += new MouseEventHandler(StyledCheckBoxes_MouseDown);
      this.MouseMove += new MouseEventHandler(_listView1_MouseMove);
      this.MouseUp += new MouseEventHandler(_listView1_MouseUp);
    }
    void _listView1_MouseUp(object c, MouseEventArgs e)
    {
      if (_draggedItem == null)
        return;

      try
      {
        int x = e.Y;
        Rectangle r = this.Items[this.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire);
        // Clamps the pointer to the last row's bottom edge, so a drop below all items still
        // targets the last item. For example, last row Y=80 and Height=17 give 96; a release at
        // e.Y=150 becomes y=96.
        int y = Math.Min(x, r.Y + r.Height - 1);
        // Get the item where the mouse button was released
        ListViewItem tO = this.GetItemAt(0, y);
        if (tO == null)
          return;
        // Check if we are showing the insertion line in the top or the
        // bottom half of the item
        Rectangle bounds = tO.GetBounds(ItemBoundsPortion.Entire);
        bool insertBefore;
        // Uses the unclamped e.Y, so a drop below the last row falls in its "bottom half" and the
        // item is appended after it.
        if (e.Y < bounds.Top + (bounds.Height / 2))
          insertBefore = true; // the top half
        else
          insertBefore = false; // the bottom half
        // Move the dragged item if it has been dropped on to a different
        // place in the list view
        if (_draggedItem != tO)
        {
          if (insertBefore)
          {
            // Removing first shifts later indexes, so tO.Index is read afterwards. Dragging item 1
            // onto the top half of item 3 makes the target index 2, and the item lands at 2,
            // directly above the target.
            this.Items.Remove(_draggedItem);
            this.Items.Insert(tO.Index, _draggedItem);
          }
          else
          {
            this.Items.Remove(_draggedItem);
            this.Items.Insert(tO.Index + 1, _draggedItem);
          }
        }
        // Clearing both markers and repainting erases the insertion line.
        _lineAfter = _lineBefore = -1;
        this.Invalidate();
      }
      finally
      {
        // Runs on the early return too, so a release outside any row still ends the drag.
        _draggedItem = null;
        this.Cursor = Cursors.Default;
      }
    }
    void _listView1_MouseMove(object c, MouseEventArgs e)
    {
      if (_draggedItem == null)
        return;

      this.Cursor = Cursors.Hand;

      int x = e.Y;
      Rectangle r = this.Items[this.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire);
      int y = Math.Min(x, r.Y + r.Height - 1);

      // Get the item where the mouse is currently being dragged to and 
      // cancel if there is none
      ListViewItem oItem = this.GetItemAt(0, y);
      if (oItem == null) return;

      // Check if we are showing the insertion line in the top or the
      // bottom half of the item
      Rectangle bounds = oItem.GetBounds(ItemBoundsPortion.Entire);
      if (e.Y < bounds.Top + (bounds.Height / 2))
      {
        // Only one marker is set at a time; the other is -1, so a single line is drawn.
        _lineBefore = oItem.Index;
        _lineAfter = -1;
      }
      else
      {
        _lineBefore = -1;
        _lineAfter = oItem.Index;
      }
      this.Invalidate();
    }

    /// <summary>
    /// A press on empty space stores null, which makes MouseMove and MouseUp do nothing.
    /// </summary>
    void StyledCheckBoxes_MouseDown(object sender, MouseEventArgs e)
    {
      _draggedItem = this.GetItemAt(e.X, e.Y);
    }

    private int _lineBefore;
    private int _lineAfter;
    private ListViewItem _draggedItem;
    public int LineBefore
    {
      get { return _lineBefore; }
      set { _lineBefore = value; }
    }
    public int LineAfter
    {
      get { return _lineAfter; }
      set { _lineAfter = value; }
    }
    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);
      // 15 is the Win32 WM_PAINT message. The line is drawn after the base paint so it sits on top
      // of the items, and it is redrawn on every paint because nothing keeps it.
      if (m.Msg == 15)
      {
        Rectangle bounds;
        if (_lineBefore >= 0 && _lineBefore < this.Items.Count)
        {
          bounds = this.Items[_lineBefore].GetBounds(ItemBoundsPortion.Entire);
          DrawInsertLine(bounds.Left, bounds.Right, bounds.Top);
        }
        if (_lineAfter >= 0 && _lineAfter < this.Items.Count)
        {
          bounds = this.Items[_lineAfter].GetBounds(ItemBoundsPortion.Entire);
          DrawInsertLine(bounds.Left, bounds.Right, bounds.Bottom);
        }
      }
    }
    private void DrawInsertLine(int x1, int x2, int y)
    {
      Graphics g = this.CreateGraphics();
      try
      {
        g.DrawLine(Pens.Blue, x1, y, x2 - 1, y);
        // Small filled triangles at both ends of the line, 4 pixels above and below it: the left
        // one points right and the right one points left.
        Point[] arrow = { new Point(x1, y - 4), new Point(x1 + 7, y), new Point(x1, y + 4) };
        g.FillPolygon(Brushes.Blue, arrow);
        arrow = new Point[] { new Point(x2, y - 4), new Point(x2 - 8, y), new Point(x2, y + 4) };
        g.FillPolygon(Brushes.Blue, arrow);
      }
      finally
      {
        if (g != null)
          g.Dispose();
      }
    }

    public void PrepareMe()
    {
      this.BackColor = ProgramProperties.StyleFormColor;
      if (ProgramLanguage.IsRightToLeft)
        this.RightToLeft = RightToLeft.Yes;

      ControlsLibraries.AddGeneralTools(this);
    }

    private string _valueField;
    public string SaveInField { get { return _valueField; } set { _valueField = value; } }


    /// <summary>
    /// Replaces the table rows for one record: first one "Deleteother" command for MainGuide, then
    /// one Insert per checked item. With table T, key column G, SaveInField F and item "a", the
    /// insert is "[table=T,Columns=G,F,Action=Insert,[M,Guide=a]]". The values MainGuide, item Name
    /// and the optional master value line up with the columns G, F and the master column.
    /// </summary>
    public void SaveTableData(string MainGuide)
    {
      string _nd = MyProperties.GetString("NameCodeTable");
      string _ky = MyProperties.GetString("GuideColumn");
      object _mc = MyProperties["MasterColumnCondition"];
      bool _masterCondition = false;
      TowStringsValue _masterColumn = new TowStringsValue("", "");
      // The master condition applies only when the property holds a TowStringsValue: Value1 is the
      // column name and Value2 its value.
      if (_mc is TowStringsValue)
      {
        _masterColumn = (TowStringsValue)_mc;
        _masterCondition = true;
      }
      string Ds = "[Table=" + _nd + ",Column=" + _ky + ",Action=Deleteother," + MainGuide;
      if (_masterCondition)
        Ds += ",Column=" + _masterColumn.Value1 + "," + _masterColumn.Value2;
      Ds += "]";
      Functions.ExcuteThis(Ds);

      string Columns;
      string UninqueCode;
      foreach (ListViewItem rw in this.CheckedItems)
      {
        Columns = _ky + "," + SaveInField;
        UninqueCode = "[" + MainGuide + ",Guide=" + rw.Name;
        if (_masterCondition)
        {
          Columns += "," + _masterColumn.Value1;
          UninqueCode += "," + _masterColumn.Value2;
        }
        UninqueCode += "]";
        string strSelect = "[table=" + _nd + ",Columns=" + Columns + ",Action=Insert," + UninqueCode + "]";
        Functions.ExcuteThis(strSelect);
      }
    }

    public ListViewItem this[int Index]
    {
      get { return this.Items[Index]; }
      set { this.Items[Index] = value; }
    }

    /// <summary>
    /// String mode splits the field into checks through Value. ItemsValues mode reads one column
    /// per item, named by the item's Name. Table mode does nothing for this reader type.
    /// </summary>
    public void LoadData(System.Data.SqlClient.SqlDataReader Dr)
    {
      if (this.ValueType == IValueType.String)
        this.Value = Dr[this.SaveInField].ToString();
      else if (this.ValueType == IValueType.ItemsValues)
      {

        foreach (ListViewItem li in this.Items)
        {
          li.Checked = Convert.ToBoolean(Dr[li.Name]);
        }
      }
      else if (this.ValueType == IValueType.Table)
      {
      }
    }
    /// <summary>
    /// Same as the SqlDataReader overload, except that Table mode clears every check and then
    /// re-checks the items whose keys come back from GetStringTable's query.
    /// </summary>
    public void LoadData(TBReader Dr)
    {
      if (this.ValueType == IValueType.String)
        this.Value = Dr.GetString(this.SaveInField);
      else if (this.ValueType == IValueType.ItemsValues)
      {
        foreach (ListViewItem li in this.Items)
        {
          li.Checked = Dr.GetBoolean(li.Name);
        }
      }
      else if (this.ValueType == IValueType.Table)
      {
        foreach (ListViewItem item in this.CheckedItems)
          item.Checked = false;

        TBReader reader = Dalratra.Classes.Functions.GetTBReader(this.GetStringTable());
        while (reader.Read())
        {
          // The first column is matched against item keys; rows with keys not in the list are
          // ignored.
          int index = this.Items.IndexOfKey(reader.GetString(0));
          if (index > -1)
            this.Items[index].Checked = true;
        }
      }
    }
    /// <summary>
    /// Caches the query prefix "[Columns=F,table=T" once it has been built. The cache is reset to
    /// empty whenever the table, the key column or a DataForm parent is missing.
    /// </summary>
    private string _tableQuery;
    /// <summary>
    /// Returns "" when a setting or the parent form's CurrentGuide is missing. Otherwise, with key
    /// column G, guide 12 and master (M,v), it returns
    /// "[Columns=F,table=T,condition=G,Guide=12,Column=M,v,".
    /// </summary>
    private string GetStringTable()
    {

      string _nd = "";
      if (Functions.NoText(_tableQuery))
      {
        _nd = MyProperties.GetString("NameCodeTable");
        if (Functions.NoText(_nd))
          return "";

        _tableQuery = "[Columns=" + SaveInField + ",table=" + _nd;
        _nd = MyProperties.GetString("GuideColumn");
        if (Functions.NoText(_nd))
        {
          _tableQuery = "";
          return "";
        }
        if (!(this.Parent is Dalratra.Forms.InheritsDalratra.DataForm))
        {
          _tableQuery = "";
          return "";
        }
      }
      string _str1 = _tableQuery;
      _nd = MyProperties.GetString("GuideColumn");
      _str1 += ",condition=" + _nd + ",";
      _nd = ((Dalratra.Forms.InheritsDalratra.DataForm)this.Parent).CurrentGuide;
      if (Functions.NoText(_nd))
        return "";
      else
      {
        _str1 += "Guide=" + _nd + ",";
        object _mc = MyProperties["MasterColumnCondition"];
        if (_mc is TowStringsValue)
        {
          TowStringsValue masterColumn = (TowStringsValue)_mc;
          _str1 += "Column=" + masterColumn.Value1 + "," + masterColumn.Value2 + ",";
        }
        return _str1;
      }
    }

    /// <summary>
    /// Returns null for an unknown key instead of throwing; assignments through this setter are
    /// discarded.
    /// </summary>
    public ListViewItem this[string LKey]
    {
      get
      {
        if (this.Items.IndexOfKey(LKey) > -1)
          return this.Items[LKey];
        else
          return null;
      }
      set
      {
      }
    }

    /// <summary>
    /// Empty pieces are skipped, so "a,,b" adds the items a and b, each captioned with its key and
    /// unchecked.
    /// </summary>
    public void AddChoices(string Fields)
    {
      string[] items = Fields.Split(new char[] { ',' });
      foreach (string item in items)
        if (item.Length > 0)
          this.AddChoice(item, "", false);
    }

    public ListViewItem AddChoice(string Ky, string term, bool cheched)
    {
      return AddChoice(Ky, term, cheched, SpBoolean.NotSet);
    }


    /// <summary>
    /// An empty term falls back to the key, and the caption goes through Translator.Term. A set
    /// _forceValue replaces the plain checked flag.
    /// </summary>
    public ListViewItem AddChoice(string Ky, string term, bool cheched, SpBoolean _forceValue)
    {
      if (term.Length == 0)
        term = Ky;
      SpListViewItem lv = new SpListViewItem(this);
      lv.Name = Ky;
      lv.Text = lv.Term = Translator.Term(term);
      if (_forceValue != SpBoolean.NotSet)
        lv.ForceValue = _forceValue;
      else
        lv.Checked = cheched;
      this.Items.Add(lv);
      return lv;
    }

    /// <summary>
    /// Unlike the overload above, the caption is used as given, without translation; note the
    /// different argument order.
    /// </summary>
    public ListViewItem AddChoice(string Ky, bool cheched, string Txt)
    {
      if (Txt.Length == 0)
        Txt = Ky;
      SpListViewItem lv = new SpListViewItem(this);
      lv.Name = Ky;
      lv.Text = lv.Term = Txt;
      lv.Checked = cheched;
      this.Items.Add(lv);
      return lv;
    }


    /// <summary>
    /// Appends this control's fields and values to comma lists being built for an insert. In String
    /// mode, with checked items a and c, Flds gets SaveInField and Vls gets "[a,c],". In
    /// ItemsValues mode, starting from "X" and "1" with a checked and b unchecked, the lists become
    /// "X,a,b" and "1,1,0".
    /// </summary>
    public void SetInsertParameters(ref string Flds, ref string Vls)
    {
      if (ValueType == IValueType.String)
      {
        string Ky = "";
        foreach (ListViewItem rw in this.CheckedItems)
        {
          if (Ky.Length > 0)
            Ky += ",";
          Ky += rw.Name;
        }
        if (Flds.Length > 0 && !Flds.EndsWith(","))
          Flds += ",";
        if (Vls.Length > 0 && !Vls.EndsWith(","))
          Vls += ",";
        Flds += this.SaveInField;
        Vls += "[" + Ky + "],";
      }
      else if (ValueType == IValueType.ItemsValues)
      {
        foreach (ListViewItem item in this.Items)
        {
          if (Flds.Length > 0 && !Flds.EndsWith(","))
            Flds += ",";
          if (Vls.Length > 0 && !Vls.EndsWith(","))
            Vls += ",";
          Flds += item.Name;
          Vls += (item.Checked) ? 1 : 0;
        }
      }
      else if (ValueType == IValueType.Table)
      {
      }
    }

    /// <summary>
    /// String mode gives "column=F,[a,c]". ItemsValues mode gives "Column=a,1,Column=b,0". Table
    /// mode writes at once through SaveTableData and returns "".
    /// </summary>
    public string UpdateString(string MainGuide)
    {
      string Ky = "";
      if (ValueType == IValueType.String)
      {

        foreach (ListViewItem rw in this.CheckedItems)
        {
          if (Ky.Length > 0)
            Ky += ",";
          Ky += rw.Name;
        }
        Ky = "column=" + SaveInField + ",[" + Ky + "]";
      }
      else if (ValueType == IValueType.ItemsValues)
      {
        foreach (ListViewItem item in this.Items)
        {
          if (Ky.Length > 0)
            Ky += ",";
          Ky += "Column=" + item.Name + "," + ((item.Checked) ? 1 : 0);
        }
      }
      else if (ValueType == IValueType.Table)
      {
        this.SaveTableData(MainGuide);
      }
      return Ky;
    }

    private string[] _defaultValue;
    public string[] DefaultValue
    {
      get { return _defaultValue; }
      set { _defaultValue = value; }
    }
    /// <summary>
    /// The getter joins the checked keys whatever ValueType is, for example "a,c". The setter acts
    /// only in String mode, where each item's check comes from Functions.InRange of its Name
    /// against the comma-split parts.
    /// </summary>
    public string Value
    {
      get
      {
        string Ky = "";
        foreach (ListViewItem rw in this.CheckedItems)
        {
          if (Ky.Length > 0)
            Ky += ",";
          Ky += rw.Name;
        }
        return Ky;
      }
      set
      {
        if (ValueType == IValueType.String)
        {
          string[] items = value.Split(new char[] { ',' });
          foreach (ListViewItem rw in this.Items)
            rw.Checked = Dalratra.Classes.Functions.InRange(rw.Name, items);
        }
      }
    }

    /// <summary>
    /// Defaults to String in the constructor. It selects the branch taken by LoadData,
    /// SetInsertParameters, UpdateString and the Value setter.
    /// </summary>
    private IValueType _valueType;
    public IValueType ValueType
    {
      get { return _valueType; }
      set { _valueType = value; }

    }
  }
}
