/*
 * Collects report sections (title, page and column headers, data band, footers, a grid-backed
 * table source, constant and footer value lists, and extra sources) into one object and serializes
 * them as one layout string rooted at ToFastReportLayout. AddValue creates each band the first
 * time something is added to it, choosing the band by casting the FastCategoryObject value to
 * FastObjectType. ToString first runs a child-size check on each existing band, then writes the
 * data sources, the report properties and the bands in a fixed order. Any untitled category is
 * named from its TagName plus LocalCounter, one counter shared by every naming path, so the
 * generated names depend on the order of calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using static Dalratra.Controls.Report.ForFastReport.yFastStatics;
using static Dalratra.Classes.Functions;
using static Dalratra.Controls.Report.ForFastReport.ReportEditGroup;
namespace Dalratra.Controls.Report.ForFastReport
{
    public static class yFastStatics
    {
        /// <summary>
        /// Set to null by the static constructor below; nothing in this class assigns it otherwise.
        /// </summary>
        public static yFastClass LastLoadedClass;
        // The end of a filler band's name (yFastReportViewLoader); its text is not shown, so it holds its own name.
        public const string FastTag = "FastTag";
        static yFastStatics()
        {
           LastLoadedClass = null;
        }  
    }
    public class yFastClass
    {
        
        /// <summary>
        /// AddValue reads this only when it first creates ReportFooter, so it must be set before
        /// the first summary-band value is added; changing it later does not rebuild the footer.
        /// </summary>
        public FastFooterType FooterLoadtype;
        public yFastCategory ReportTitle;
        public yFastCategory ColumnHeader;
        public yFastCategory PageHeader;
        public yFastGrid TableDataSource;
        public yFastCategory ReportDataBand;
        public yFastCategory ReportFooter;
        public yFastCategory PageFooter;
        /// <summary>
        /// FooterData and ConstsData are each turned into a table data source on every
        /// serialization; while either is null, its section is left out.
        /// </summary>
        public StringAndObjectCollection FooterData;
        public StringAndObjectCollection ConstsData;
        /// <summary>
        /// Entries in this list are given a title if they lack one and are marked during ToString,
        /// so serializing changes them.
        /// </summary>
        public List<yFastCategory> ExtraDataSources;
        private TreePropertyCollection TpcReportProperties;
        /// <summary>
        /// Backing value for LocalCounter.
        /// </summary>
        private int next;
        
        public void LoadDataSourceGrid(xGrid _tv, String _src)
        {
            // Replaces any TableDataSource already built by AddValue, so controls added earlier
            // are dropped.
            TableDataSource = new yFastGrid(_tv, _src); 
        }
        void CheckAndLoad(yFastCategory c)
        {
            // Bands stay null until AddValue first targets them, so absent bands are skipped.
            if (c == null) return;
            c.CheckFoChildsSize();
        }

        /// <summary>
        /// Builds a new source each call with one Column child per item, titled by the item's Name;
        /// only the names are carried over, not the values. For items "A" and "B", the source gets
        /// two columns titled A and B, and its _datasource equals sourceName.
        /// </summary>
        private yFastCategory BuildValuesSource(String sourceName, StringAndObjectCollection values)
        {
            yFastCategory source = new yFastCategory(FastObjectType.TableDataSource);
            source[TitleWord] = sourceName;
            source[StringTable.StringTable.GetString2(751500)] = StringTable.StringTable.GetString2(751882);
            source[StringTable.StringTable.GetString2(751910)] = YesWord;
            source["_datasource"] = sourceName;
            yFastCategory column;
            foreach (StringAndObject value in values.Items)
            {
                column = new yFastCategory(FastObjectType.Column);
                column[TitleWord] = value.Name;
                column[StringTable.StringTable.GetString2(751500)] = StringTable.StringTable.GetString2(751520);
                source.AddControl(column);
            }
            return source;
        }

        /// <summary>
        /// Rebuilt on each read, so nothing set on the returned object outlives the call; its title
        /// is already set, so LoadCategory never spends a counter value on it.
        /// </summary>
        private yFastCategory ConstsDataSource
        {
            get
            {
                if (ConstsData == null) return null;
                return BuildValuesSource(StringTable.StringTable.GetString2(66344), ConstsData);
            }
        }

        private yFastCategory FooterDataSource
        {
            get
            {
                if (FooterData == null) return null;
                return BuildValuesSource(StringTable.StringTable.GetString2(141618), FooterData);
            }
        }
        
        /// <summary>
        /// A value with no case returns null, which LoadCategory turns into an empty string.
        /// </summary>
        private yFastCategory GetCategory(FastCategoryObject c)
        {
            switch (c)
            {
                case FastCategoryObject.FormReportConsts: return ConstsDataSource;
                case FastCategoryObject.FormReportFooter: return FooterDataSource;
                case FastCategoryObject.TableDataSource: return TableDataSource;
                case FastCategoryObject.PageFooter: return PageFooter;
                case FastCategoryObject.PageHeader: return PageHeader;
                case FastCategoryObject.ColumnHeaderBand: return ColumnHeader;
                case FastCategoryObject.ReportFooter: return ReportFooter;
                case FastCategoryObject.ReportTitle: return ReportTitle;
                case FastCategoryObject.DataBand: return ReportDataBand;
            }
            return null;
        }
        public void AddValue(FastCategoryObject IntoSection, yFastCategory Cr)
        {
            
            // The cast assumes matching members of the two enums share numeric values; a section
            // with no case below adds nothing, though a missing title is still assigned first.
            FastObjectType k = (FastObjectType)IntoSection;
            if (NoText(Cr[TitleWord]))
            { 
                // For example, if the counter stands at 2, the title becomes the TagName followed
                // by 3.
                Cr[TitleWord] = Cr.TagName + LocalCounter;
            }
            switch (k)
            {
                case  FastObjectType.TableDataSource:
                    if (TableDataSource == null) 
                    { 
                        // Unlike LoadDataSourceGrid, this grid is created from a title string
                        // only.
                        TableDataSource = new yFastGrid(ProgramLanguage.Term("Table Data Source"));
                    }
                    TableDataSource.AddControl(Cr);
                    break; // its in Table Data Source
                case FastObjectType.DataBand:
                    if (ReportDataBand == null)
                    { 
                        ReportDataBand = new yFastCategory(FastObjectType.DataBand);
                        // Only the data band also gets a tag; the other bands only get the
                        // NotToListai flag.
                        ReportDataBand[TagWord] = Metadata_BandWord;
                        ReportDataBand[NotToListai] = YesWord;
                    }
                    ReportDataBand.AddControl(Cr);
                    break;
                case FastObjectType.ReportTitleBand:
                    if (ReportTitle == null)
                    { 
                        ReportTitle = new yFastCategory(FastObjectType.ReportTitleBand);
                        ReportTitle[NotToListai] = YesWord;
                    }
                    ReportTitle.AddControl(Cr);
                    break;
                case FastObjectType.PageHeaderBand:
                    if (PageHeader == null)
                    { 
                        PageHeader = new yFastCategory(FastObjectType.PageHeaderBand);
                        PageHeader[NotToListai] = YesWord;
                    }
                    PageHeader.AddControl(Cr);
                    break;
                case FastObjectType.ColumnHeaderBand:
                    if (ColumnHeader == null)
                    { 
                        ColumnHeader = new yFastCategory(FastObjectType.ColumnHeaderBand);
                        ColumnHeader[NotToListai] = YesWord;
                    }
                    ColumnHeader.AddControl(Cr);
                    break;
                case FastObjectType.PageFooterBand:
                    if (PageFooter == null)
                    {  
                        PageFooter = new yFastCategory(FastObjectType.PageFooterBand);
                        PageFooter[NotToListai] = YesWord;
                    }
                    PageFooter.AddControl(Cr);
                    break;
                case FastObjectType.ReportSummaryBand:
                    if (ReportFooter == null)
                    {
                        // With CrossData the footer is built as a data band; any other footer type
                        // gives a summary band.
                        switch (FooterLoadtype)
                        {
                            case FastFooterType.CrossData:
                                ReportFooter = new yFastCategory(FastObjectType.DataBand);
                                ReportFooter[NotToListai] = YesWord;
                                break;
                            default:
                                ReportFooter = new yFastCategory(FastObjectType.ReportSummaryBand);
                                ReportFooter[NotToListai] = YesWord;
                                break;
                        }
                    }
                    ReportFooter.AddControl(Cr);
                    break; 
            }

        }
        /// <summary>
        /// Run before serialization; the consts, footer-values and extra sources are not checked
        /// here.
        /// </summary>
        void CheckAndLoadAll()
        {
            CheckAndLoad(ReportTitle);
            CheckAndLoad(PageHeader);
            CheckAndLoad(ColumnHeader);
            CheckAndLoad(ColumnHeader);
            CheckAndLoad(TableDataSource);
            CheckAndLoad(ReportDataBand);
            CheckAndLoad(ReportFooter);
            CheckAndLoad(PageFooter);
        }
        private String AllExtraDataSourcesToString()
        {
            String output = "";
            // A null list yields an empty string, so no extra sources are written.
            if (ExtraDataSources == null) return "";
            foreach (yFastCategory y in ExtraDataSources)
            {
                if (NoText(y[TitleWord]))
                { 
                    y[TitleWord] = y.TagName + LocalCounter;
                }
                // As in BuildValuesSource, the source's _datasource name mirrors its title.
                y["_datasource"] = y[TitleWord];
                y[StringTable.StringTable.GetString2(751910)] = YesWord;
                output += Environment.NewLine + y.GetXmlPath(6);
            }
            return output;
        }
        /// <summary>
        /// Declared with new, so it hides object.ToString: a call through an object-typed reference
        /// gets the base method, not this layout. Each call advances the counter for any untitled
        /// section or extra source and rebuilds the consts and footer sources. Titles it assigns to
        /// stored sections persist, so later calls reuse them.
        /// </summary>
        public new String ToString()
        {
            CheckAndLoadAll();
            String output =  "<ToFastReportLayout version=\"10\">"
                + LoadCategory(FastCategoryObject.FormReportConsts) + Environment.NewLine
                + LoadCategory(FastCategoryObject.TableDataSource) + Environment.NewLine
                + LoadCategory(FastCategoryObject.FormReportFooter)
                + AllExtraDataSourcesToString()
                + "<ReportProperties>" + GetReportProperties() + "</ReportProperties><ReportBands>"
                + LoadCategory(FastCategoryObject.ReportTitle)
                + LoadCategory(FastCategoryObject.PageHeader)
                + LoadCategory(FastCategoryObject.ColumnHeaderBand)
                + LoadCategory(FastCategoryObject.DataBand)
                + LoadCategory(FastCategoryObject.ReportFooter)
                + LoadCategory(FastCategoryObject.PageFooter)
                + "</ReportBands></ToFastReportLayout>";
            
            return output;
        }
        public yFastClass()
        {
           FooterLoadtype = FastFooterType.None;
           ReportTitle = null;
           ColumnHeader = null;
           PageHeader = null;
           TableDataSource = null;
           ReportDataBand = null;
           ReportFooter = null;
           PageFooter = null;
           ExtraDataSources = null;
           next = 0;
           TpcReportProperties = new TreePropertyCollection("");
        
           // The only property seeded at construction; callers add others through
           // ReportProperties.
           TpcReportProperties["pageoutbounds"] = 9;
        }
        /// <summary>
        /// Returns the live collection, so edits show up in the next ToString.
        /// </summary>
        public TreePropertyCollection ReportProperties
        {
            get
            {
                return TpcReportProperties;
            }
        }
        public String GetReportProperties()
        {
            String output = "";
            foreach (TreePropertyCollection t in TpcReportProperties.Items)
            {
                // Entries whose Value is empty are skipped; the written element is named by Name
                // and holds Text.
                if (!NoText(t.Value)) output += "<" + t.Name + ">"  + t.Text + StringTable.StringTable.GetString2(749806);
            }
            return output;
        }
        public int LocalCounter
        {
            get
            {
                // Pre-increment, so the first value handed out is 1; the counter is never reset,
                // so each name it produces is unique within one instance.
                ++next; return next;
            }
        }

        /// <summary>
        /// Gives an untitled section a counter-based title and returns it on a new line, or an
        /// empty string when the section does not exist.
        /// </summary>
        private String LoadCategory(FastCategoryObject c)
        {
            yFastCategory k = GetCategory(c);
            if (k != null)
            {
                if (NoText(k[TitleWord]))
                {
                    k[TitleWord] = k.TagName + LocalCounter;
                }
                
                return Environment.NewLine + k.GetXmlPath(6);
            }
            else return "";
        }
    }
}
