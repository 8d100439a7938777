/*
 * Describes a service that loads itself from the database on first use, plus drawing helpers for
 * the service controls. ServieForLoad starts with only an ID and header text. The first call to
 * GetImage or Items runs Reset, which reads the service image, a reader of child rows and a view
 * of property values. Reset then builds one child ServieForLoad per row, with its layout, name,
 * text, extra properties and optional data table. PlanAdjusted pairs a service with an accepted
 * flag, and ServicesStaticTools clamps values and builds rounded-rectangle paths.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize.Tools;

namespace Dalratra.Forms.DataEntry.Service.Components
{
    public struct ServieForLoad
    {
        /// <summary>
        /// Data 
        /// </summary>
        public Dalratra.Classes.yDataTable Data;
        /// <summary>
        /// Whether the service has to be saved
        /// </summary>
        public bool NeedToSave;
        /// <summary>
        /// Info for usage
        /// </summary>
        public Dalratra.Classes.StringAndObjectCollection Properties;
        /// <summary>
        /// Distance from left-control
        /// </summary>
        public int Left;
        /// <summary>
        /// Distance from top-control
        /// </summary>
        public int Top;
        /// <summary>
        /// Width of the control
        /// </summary>
        public int Width;
        /// <summary>
        /// Height of the control
        /// </summary>
        public int Height;
        /// <summary>
        /// Sometimes it gets just this, and loads the rest from database
        /// </summary>
        public bool Loaded;
        /// <summary>
        /// The service-ID of the service
        /// </summary>
        public string ServiceID;
        /// <summary>
        /// Filled by Reset, not by the constructor, so it is read through GetImage, which loads it
        /// first.
        /// </summary>
        private System.Drawing.Image Image;

        /// <summary>
        /// Name to show in the tab
        /// </summary>
        public string Name;
        /// <summary>
        /// Header text of the control
        /// </summary>
        public string Text;
        /// <summary>
        /// Null until Reset runs; Reset creates it before reading rows, so after loading Items
        /// gives an empty list, not null, for a service without child rows.
        /// </summary>
        private List<ServieForLoad> ChildItems;
        /// <summary>
        /// Only the ID and header text come from the caller; every other field starts empty or
        /// zero, and Loaded is false so the first GetImage or Items call queries the database.
        /// </summary>
        public ServieForLoad(string Id, string Txt)
        {
            this.Data = null;
            this.Properties = new StringAndObjectCollection();

            this.ServiceID = Id;
            this.Image = null;
            this.Name = "";
            this.Loaded = false;
            this.NeedToSave = false;
            this.ChildItems = null;
            this.Text = Txt;

            this.Left = 0;
            this.Top = 0;
            this.Width = 0;
            this.Height = 0;
        }
        /// <summary>
        /// Get the image, has get the data !!
        /// </summary>
        public Image GetImage()
        {
            // The first call runs the load; later calls on the same instance return the stored
            // image without querying again.
            if (!Loaded) Reset("");
            return Image;
        }
        /// <summary>
        /// HasData picks the source for both the image and the child reader: the Resources tables
        /// when a saved row with Auto_ID 1 for this service has a LinkType_ID above zero, otherwise
        /// the Setting tables.
        /// </summary>
        private void Reset(string c)
        {
            if (ChildItems == null) ChildItems = new List<ServieForLoad>();

            // A non-numeric ServiceID makes HasData false without running the count query, so such
            // a service falls to the Setting.Services queries; e.g. ID 12 whose row has
            // LinkType_ID 3 gives true.
            bool HasData = Functions.IsNumber(ServiceID) && Functions.GetNumber("SELECT     Resources.ServiceRe_Image.LinkType_ID FROM Resources.ServiceRe_Image WHERE     (Resources.ServiceRe_Image.Service_ID = " + ServiceID + ") AND (Resources.ServiceRe_Image.Auto_ID = 1)", DataAccessingType.Scalar) > 0d;

            if (HasData) Image = Functions.GetImage("SELECT     Resources.ServiceRe_Image.Image FROM  Resources.ServiceRe_Image WHERE     (Resources.ServiceRe_Image.Service_ID = " + ServiceID + ") AND (Resources.ServiceRe_Image.Auto_ID = 1)");
            else Image = Dalratra.Classes.Functions.GetImage("SELECT     Setting.Services.Icon FROM Setting.Services WHERE     (Setting.Services.Auto_ID = " + ServiceID + ")");

            TBReader r = HasData ? Functions.GetTBReader("SELECT     * FROM         Resources.ServiceRe_Property WHERE     (Resources.ServiceRe_Property.Service_ID = " + ServiceID + ") AND (Resources.ServiceRe_Property.Auto_ID = 1)", DataAccessingType.OLE) :
                Functions.GetTBReader("SELECT     * FROM         Setting.Services WHERE     (Setting.Services.Auto_ID = " + ServiceID + ")", DataAccessingType.OLE);
            // This source is chosen by the numeric ID, not by HasData. IDs below 36 read
            // Resources.ServiceRe_PropertyValue ordered by Arrangment, and others read
            // Setting.Properties_Value ordered by ArrangmentOfDevelopers; e.g. ID 20 uses the
            // first and ID 36 the second.
            TBView v = ServiceID.ToDecimal() < 36 ? new TBView("SELECT     Setting.AutoNumbers.PropertyName, Resources.ServiceRe_PropertyValue.PropertyValue, Resources.ServiceRe_PropertyValue.Service_ID FROM   Resources.ServiceRe_PropertyValue INNER JOIN   Setting.AutoNumbers ON Resources.ServiceRe_PropertyValue.Property_ID = Setting.AutoNumbers.Auto_ID WHERE     (Resources.ServiceRe_PropertyValue.Service_ID = " + ServiceID + ") ORDER BY Setting.AutoNumbers.Arrangment") :
                new TBView("SELECT     Setting.AutoNumbers.PropertyName, Setting.Properties_Value.PropertyValue, Setting.Properties_Value.Service_ID FROM  Setting.Properties_Value INNER JOIN Setting.AutoNumbers ON Setting.Properties_Value.Property_ID = Setting.AutoNumbers.Auto_ID WHERE (Setting.Properties_Value.Service_ID = " + ServiceID + ") ORDER BY Setting.Properties_Value.ArrangmentOfDevelopers");

            bool HasTable = false;
            int TableId = 0;
            
            while (r.Read())
            {
                // Each reader row becomes one child; ControlName is its header text unless a
                // Header_Text property replaces it below.
                ServieForLoad Child = new ServieForLoad(r.GetString("Auto_ID"), r.GetString("ControlName"));
                // Cleared for every row so that a table flag seen for one child never carries over
                // to the next.
                HasTable = false;
                TableId = 0;
                Child.Properties = new StringAndObjectCollection();


                // Takes the view rows whose Service_ID equals this row's Auto_ID, in the view's
                // order, so when a layout name such as Left repeats, the last value wins.
                foreach (DataRow WithRow2 in v.GetData("Service_ID='" + r.GetString("Auto_ID") + "'").Rows)
                {
                    switch (Functions.CString(WithRow2["PropertyName"]))
                    {
                        case "Left":
                            Child.Left = Functions.CInt(WithRow2["PropertyValue"]);
                            // continue moves on to the next property row, so the names handled
                            // here fill struct fields and never reach Properties.
                            continue;

                        case "Top":
                            Child.Top = Functions.CInt(WithRow2["PropertyValue"]);
                            continue;

                        case "Width":
                            Child.Width = Functions.CInt(WithRow2["PropertyValue"]);
                            continue;

                        case "Height":
                            Child.Height = Functions.CInt(WithRow2["PropertyValue"]);
                            continue;

                        case "_content_Name":
                            Child.Name = Functions.CString(WithRow2["PropertyValue"]);
                            continue;

                        case "Header_Text":
                            Child.Text = Functions.CString(WithRow2["PropertyValue"]);
                            continue;

                        // Marks the child as table-backed; the table ID comes from the reader
                        // row's Auto_ID, not from the property's value.
                        case "IsWithTable":
                            HasTable = true;
                            TableId = Functions.CInt(r["Auto_ID"]);
                            continue;
                        default:
                            // Any other name is stored in Properties under that name with the
                            // row's raw value.
                            Child.Properties[Functions.CString(WithRow2["PropertyName"])] = Functions.NoText(WithRow2["PropertyValue"]) ? WithRow2["PropertyValue"] : WithRow2["PropertyValue"];
                            break;
                    }
                }

                // A table is loaded only when the flag was seen and the ID is positive; the
                // Resources table is keyed by that ID, while the Setting table is keyed by the
                // parent ServiceID.
                if (HasTable && TableId > 0)
                {
                    if (HasData)
                        Child.Data = CustomizeTools.GetInfoTable(Functions.GetTable("SELECT     * FROM         Resources.ServiceRe_DataTable WHERE     (Resources.ServiceRe_DataTable.Service_ID = " + TableId.ToString() + ")", DataAccessingType.Access));
                    else
                        Child.Data = CustomizeTools.GetInfoTable(Functions.GetTable("SELECT * FROM  Setting.Services_Data WHERE (Setting.Services_Data.Service_ID = " + ServiceID + ") ORDER BY Setting.Services_Data.ArrangmentOfDevelopers", DataAccessingType.Access));
                }
                else HasTable = false;

                if (ChildItems == null) ChildItems = new List<ServieForLoad>();
                ChildItems.Add(Child);
            }

            // Set only after the reader is exhausted; if a query throws first, Loaded stays false
            // and the next GetImage or Items call runs Reset again.
            Loaded = true;
        }
        /// <summary>
        /// The childs of the control
        /// </summary>
        public List<ServieForLoad> Items
        {
            get
            {
                // Reading Items runs the same load as GetImage, so either one fills both the image
                // and the children.
                if (!Loaded) Reset("");
                return ChildItems;
            }
        }
    }
    /// <summary>
    /// A service to laod
    /// </summary>
    public struct PlanAdjusted
    {
        /// <summary>
        /// The constructor sets it to false, and nothing in this struct sets it to true.
        /// </summary>
        public bool Accepted;
        public ServieForLoad MyService;
        public PlanAdjusted(ServieForLoad Srv)
        {
            this.Accepted = false;
            this.MyService = Srv;
        }
    }
    public static class ServicesStaticTools
    {
        /// <summary>
        /// Returns 0 if less than 0, and 255 if more than 255
        /// </summary>
        public static int Check(int Value)
        {
            // Clamps to 0–255; e.g. 300 gives 255, -4 gives 0, and 128 stays 128.
            if (Value > 255) return 255;
            else
                if (Value < 0) return 0; else return Value;
        }
        /// <summary>
        /// Creates rounded corners for the requested rectangle.
        /// </summary>
        public static GraphicsPath RoundCorners(RectangleF Rectangle)
        {
            // Default shape: radius 5 on all four corners.
            return RoundCorners(Rectangle, 5, Corner.All);
        }
        /// <summary>
        /// Creates rounded corners for the requested rectangle.
        /// </summary>
        /// <param name="Radius">the corner radius</param>
        /// <param name="Corners">Corners that have the radius</param>
        public static GraphicsPath RoundCorners(RectangleF Rectangle, int Radius, Corner Corners)
        {
            // Builds the outline clockwise from the top-left. Each selected corner is a quarter
            // arc inside a 2R square; each other corner is two straight segments that meet at the
            // square corner. Straight edges inset by R join the corners.
            GraphicsPath Path = new GraphicsPath();
            float X = Rectangle.Left;
            float Y = Rectangle.Top;
            float W = Rectangle.Width;
            float H = Rectangle.Height;
            int R = Radius;
            Path.StartFigure();
            //top left
            switch (Corners)
            {
                case Corner.All:
                case Corner.TopLeft:
                case Corner.AllLeft:
                    // The arc starts at 180° and sweeps 90°, running from the left edge at Y+R to
                    // the top edge at X+R; e.g. with X=0, Y=0 and R=5 it lies inside the 10x10
                    // square at the origin.
                    Path.AddArc(new RectangleF(X, Y, 2 * R, 2 * R), 180, 90);
                    break;
                default:
                    Path.AddLine(new PointF(X, Y + R), new PointF(X, Y));
                    Path.AddLine(new PointF(X, Y), new PointF(X + R, Y));
                    break;
            }
            //top rigth
            Path.AddLine(new PointF(X + R, Y), new PointF(X + W - R, Y));
            // AllRight rounds both right corners and AllBottom rounds both bottom corners, while a
            // single-corner value rounds only its own corner.
            switch (Corners)
            {
                case Corner.All:
                case Corner.TopRight:
                case Corner.AllRight:
                    Path.AddArc(new RectangleF(X + W - 2 * R, Y, 2 * R, 2 * R), 270, 90);
                    break;
                default:
                    Path.AddLine(new PointF(X + W - R, Y), new PointF(X + W, Y));
                    Path.AddLine(new PointF(X + W, Y), new PointF(X + W, Y + R));
                    break;
            }
            //Buttom right
            Path.AddLine(new PointF(X + W, Y + R), new PointF(X + W, Y + H - R));
            switch (Corners)
            {
                case Corner.All:
                case Corner.BottomRight:
                case Corner.AllRight:
                case Corner.AllBottom:
                    // The arc starts at 0° and sweeps 90°, turning from the right edge down to the
                    // bottom edge.
                    Path.AddArc(new RectangleF(X + W - 2 * R, Y + H - 2 * R, 2 * R, 2 * R), 0, 90);
                    break;
                default:
                    Path.AddLine(new PointF(X + W, Y + H - R), new PointF(X + W, Y + H));
                    Path.AddLine(new PointF(X + W, Y + H), new PointF(X + W - R, Y + H));
                    break;
            }
            //Bottom Left
            Path.AddLine(new PointF(X + W - R, Y + H), new PointF(X + R, Y + H));
            switch (Corners)
            {
                case Corner.All:
                case Corner.BottomLeft:
                case Corner.AllLeft:
                case Corner.AllBottom:
                    Path.AddArc(new RectangleF(X, Y + H - 2 * R, 2 * R, 2 * R), 90, 90);
                    break;
                default:
                    Path.AddLine(new PointF(X + R, Y + H), new PointF(X, Y + H));
                    Path.AddLine(new PointF(X, Y + H), new PointF(X, Y + H - R));
                    break;
            }
            //End figure
            Path.AddLine(new PointF(X, Y + H - R), new PointF(X, Y + R));
            Path.CloseFigure();
            return Path;
        }
    }
}
