/*
 * Draws a restaurant floor plan as a picture box with one clickable TableSelector child per stored
 * table. LoadDesign picks the background image and then, when a background name is given, reads
 * that background's control rows. It turns each row of type 19 into a TableSelector whose
 * position, colour, caption and data come from property rows. Selection is read back by scanning
 * the child controls in their Controls order, and clicks on a table are forwarded through
 * SelectionChanged. Each TableSelector sets its own colour and opacity from a TableState.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry.Service.Components;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    /// <summary>
    /// Accepted is true only when a selected table was found; otherwise Values is null and Text is
    /// empty.
    /// </summary>
    public struct RestaurantTablesViewValue
    {
        public Boolean Accepted;
        public String Text;
        public StringAndObjectCollection Values;

        public RestaurantTablesViewValue(Boolean Acpt, StringAndObjectCollection Vlus,String txt)
        {
            Accepted = Acpt;
            Values = Vlus;
            Text = txt;
        }
    }

    public class RestaurantTablesView : PictureBox
    {
        /// <summary>
        /// Subscribing an empty handler keeps SelectionChanged non-null when a_ItemSelected raises
        /// it. A null ItemsFont leaves tables with their default font.
        /// </summary>
        public RestaurantTablesView()
        {
            this.ItemsFont = null;
            this.SelectionChanged += new EventHandler(RestaurantTablesView_SelectionChanged);
        }

        void RestaurantTablesView_SelectionChanged(object sender, EventArgs e)
        {
        }

        public Font ItemsFont { get; set; }
        private String gd;
        private int mainID;

        /// <summary>
        /// Returns the first selected table in Controls order, or null when nothing is selected.
        /// </summary>
        public Control CurrentItem
        {
            get
            {
                List<Control> _selectedTables = this.SelectedItems;
                if (_selectedTables.Count > 0)
                    return _selectedTables[0];
                else
                    return null;
            } 
        }

        /// <summary>
        /// Builds a new list on every read and skips children that are not TableSelectors.
        /// </summary>
        public List<Control> SelectedItems
        {
            get
            {
                List<Control> _selectedTables = new List<Control>();
                
                foreach (Control _c in this.Controls)
                    if (_c is TableSelector && ((TableSelector)_c).Selected)
                        _selectedTables.Add(_c);
                
                return _selectedTables;
            }
        }

        /// <summary>
        /// Stops at the first selected table, so with several selected only that one is reported.
        /// </summary>
        public RestaurantTablesViewValue Value
        {
            get
            {
                StringAndObjectCollection c = null;
                Boolean haschanges = false;
                String txt = "";
                foreach (Control _c in this.Controls)
                    if (_c is TableSelector && ((TableSelector)_c).Selected)
                    {
                        c = ((TableSelector)_c).Properties;
                        haschanges = true;
                        txt = _c.Text;
                        break;
                    }

                return new RestaurantTablesViewValue(haschanges, c, txt);
            }
        }

        /// <summary>
        /// A positive id takes the image from the POSBeans row with that ID, and otherwise a
        /// non-empty name selects a background image by Name; both use row [0]. New tables are
        /// added to any existing children.
        /// </summary>
        public void LoadDesign(String _gd, int _mainID)
        {
            gd = _gd;
            mainID = _mainID;


            if (mainID > 0)
                this.Image = Functions.GetImage(QuickTools3.GetTable(ReportsTool.POSBeans, "ID", mainID)[0].GetString("PicFilePath"));
            else if (!Functions.NoText(gd))
                this.Image = Functions.GetImage(QuickTools3.GetTable(ReportsTool.POSBackgroundImages, "Name", gd, 1, 1)[0].GetString("PicFilePath"));


            TBReader r = null, bReader = null;


            // With an empty name both readers stay null, the loop below never runs, and no tables
            // are created.
            if (!Functions.NoText(gd))
            { 
                r = Functions.GetTBReader(QuickTools3.GetSqlBiObjectsCall(ReportsTool.POSBGImagesObjectProperty, "BackgroundName", gd, "bbindex,ControlOrder",3), DataAccessingType.MicrosoftSqlOleDbProvider);
              bReader = Functions.GetTBReader(QuickTools3.GetSqlBiObjectsCall(ReportsTool.POSBeansObjectValue, "BackgroundsIndex", gd, 1, 3), DataAccessingType.MicrosoftSqlOleDbProvider);
            }


            while (r != null && r.Read())
            {
                Boolean hasdatatable = false;
                int tabsearch = 0;
                // Only control type 19 produces a table; rows of every other type are read and
                // skipped.
                switch (r.GetInt("ControlType"))
                {
                    case 19:
                        TableSelector a = new TableSelector(gd, r.GetInt("BGImagesObjectsProID"));
                        a.Properties = new StringAndObjectCollection();
                        foreach (System.Data.DataRow rr in bReader.GetTable("Beans", "BGImagesObjectsProID", r.GetInt("BGImagesObjectsProID")).Rows)
                        {
                            // The lookup index is shifted by one so that a name not in
                            // POSBeansProps maps to 0 and matches no case. For example, the name
                            // at index 0 becomes case 1 and sets Left.
                            String PropertyID = Functions.CString(rr["PropertyName"]).ToLower();
                            if (PropertyID != null)
                            {

                                switch (ReportsTool.POSBeansProps.TryGetValue(PropertyID, out int Propertyindex) ? Propertyindex + 1 : 0)
                                {
                                    // Position and size come from PropertyDefaultValue, while
                                    // colour, caption and data source come from PropertyValue.
                                    case 1: a.Left = Functions.CInt(rr["PropertyDefaultValue"]); continue;
                                    case 2: a.Top = Functions.CInt(rr["PropertyDefaultValue"]); continue;
                                    case 3: a.Width = Functions.CInt(rr["PropertyDefaultValue"]); continue;
                                    case 4: a.Height = Functions.CInt(rr["PropertyDefaultValue"]); continue;
                                    case 5: a.Color_Normal = Functions.CString(rr["PropertyValue"]); continue;
                                    case 6: if (!Functions.NoText(rr["PropertyValue"]) )a.SetText(Functions.CString(rr["PropertyValue"])); continue;
                                    case 7: hasdatatable = true;
                                            // The data-source id is taken from the property
                                            // row rr's value.
                                            tabsearch = Functions.CInt(rr["PropertyValue"]); continue;
                                }
                            }
                            // Reached only for names that match none of cases 1 to 7, because
                            // those cases continue the loop. The value is stored under the
                            // original-case name, falling back to the default when PropertyValue
                            // has no text.
                            a.Properties[Functions.CString(rr["PropertyName"])] = Functions.NoText(rr["PropertyValue"]) ? rr["PropertyDefaultValue"] : rr["PropertyValue"];
                        }

                        // A data source is loaded only when its property was seen with a positive
                        // id; an id of 0 leaves Data unset.
                        if (hasdatatable && tabsearch > 0)
                            a.Data = CustomizeTools.GetInfoTable(Functions.GetTable(ReportsTool.POSBGImagesDataSources, tabsearch, "SourceContent"));
                        else
                            hasdatatable = false;

                        if (ItemsFont != null)
                            a.Font = this.ItemsFont;
                        a.SelectedOpacity = 200;
                        a.AllowSelection = true;
                        a.ItemSelected += new EventHandler(a_ItemSelected);
                        this.Controls.Add(a);



                        break;
                }


            } 
        }

 
        /// <summary>
        /// Raised with the clicked table as sender, so handlers can tell which table was chosen.
        /// </summary>
        void a_ItemSelected(object sender, EventArgs e)
        {
            this.SelectionChanged(sender, e); ;
        }

        public event EventHandler SelectionChanged;
    }

    public partial class ItemSelector : GlassPanel
    {
        public yDataTable Data;

        public ItemSelector()
        {
            // Selection uses the hidden glass colour, so a selected item gets no separate
            // highlight colour.
            this.SelectGlassColor = HiddenGlassColor;
        }
    }

    public partial class TableSelector : ItemSelector
    {
        private TableState state;
        private FrmRestaurantTablesView _passtopopup;

        /// <summary>
        /// Creates the popup form on first use and reuses it afterwards.
        /// </summary>
        private FrmRestaurantTablesView PassToPopUp
        {
            get
            {
                if (_passtopopup == null) _passtopopup = new FrmRestaurantTablesView();
                return _passtopopup;
            }
        }

        private String Gd;
        private int MainID;

        public TableState CurrentState
        {
            get { return state; }
            // WithBill uses a colour from a TBReader Tag and falls back to red otherwise. The
            // three occupied states use opacity 250, while Normal and any other value show faint
            // green at 25.
            set
            {
                state = value;
                switch (state)
                {
                    case TableState.WithBill:
                        if(Tag is TBReader)
                            GetTableColor( (TBReader)Tag);
                        else
                            NormalGlassColor = Color.FromArgb(200, 0, 0);
 
                        Opacity = OpacityMouseEnter = OpacityNormalCase = 250;
                        break;
                    case TableState.WithBills:
                        NormalGlassColor = Color.FromArgb(250, 100, 100);
                        Opacity = OpacityMouseEnter = OpacityNormalCase = 250;
                        break;
                    case TableState.OnHold:
                        NormalGlassColor = Color.FromArgb(250, 250, 0);
                        Opacity = OpacityMouseEnter = OpacityNormalCase = 250;
                        break;
                    default:
                        NormalGlassColor = Color.FromArgb(0, 200, 0);
                        Opacity = OpacityMouseEnter = OpacityNormalCase = 25;
                        break;
                }
            }
        }

 

        /// <summary>
        /// Sets the field directly, bypassing the CurrentState setter, so no colour is applied and
        /// no click handler is attached.
        /// </summary>
        public TableSelector()
        {
            this.state = TableState.Normal;
        }

        /// <summary>
        /// Keeps the background name and control id that LoadDesign passed in; the state again
        /// starts as Normal without running the setter.
        /// </summary>
        public TableSelector(String _gd, int _mainID)
        {
            this.state = TableState.Normal;
            Gd = _gd;
            MainID = _mainID;
            this.MouseClick += new MouseEventHandler(TableSelector_MouseClick);
        }

        void TableSelector_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
