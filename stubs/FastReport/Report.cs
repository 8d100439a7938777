// Stand-in for the FastReport .NET report engine: a Report holds a template (.frx, kept as loaded) and the
// data registered for it; it shows that data, page by page, in a PreviewControl or prints it. The template's
// bands and objects are not laid out: every registered table is printed as a titled table of its rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FastReport.Preview;
using FastReport.Utils;

namespace FastReport
{
    [Flags]
    public enum PreviewButtons { None = 0, Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32, Outline = 64, PageSetup = 128, Edit = 256, Watermark = 512, Navigator = 1024, Close = 2048, Design = 4096, CopyPage = 8192, DeletePage = 16384, All = 32767 }

    public class PrintSettings
    {
        /// <summary>Show the print dialog before printing.</summary>
        public bool ShowDialog { get; set; } = true;
        /// <summary>The printer's name; blank: the one the template names, else the default printer.</summary>
        public string Printer { get; set; } = "";
        public short Copies { get; set; } = 1;
    }

    public class Report : IDisposable
    {
        readonly List<DataTable> data = new List<DataTable>();
        XmlDocument template;

        public PrintSettings PrintSettings { get; } = new PrintSettings();
        /// <summary>The control the report is shown in by Show(); null: a window of its own.</summary>
        public PreviewControl Preview { get; set; }
        public string FileName { get; set; } = "";
        /// <summary>The report's name from the template (ReportInfo.Name), else the file's name.</summary>
        public string Name
        {
            get
            {
                XmlElement root = template?.DocumentElement;
                string n = root == null ? null : root.GetAttribute("ReportInfo.Name");
                return string.IsNullOrEmpty(n) ? Path.GetFileNameWithoutExtension(FileName) : n;
            }
        }
        public IList<DataTable> Tables { get { return data; } }

        public void Load(string fileName)
        {
            using (FileStream f = File.OpenRead(fileName)) Load(f);
            FileName = fileName;
        }
        public void Load(Stream stream)
        {
            XmlDocument d = new XmlDocument();
            d.Load(stream);
            if (d.DocumentElement == null || d.DocumentElement.Name != "Report") throw new FormatException("The file is not a report template.");
            template = d;
            if (string.IsNullOrEmpty(PrintSettings.Printer)) PrintSettings.Printer = d.DocumentElement.GetAttribute("PrintSettings.Printer");
        }
        public void Save(string fileName) { using (FileStream f = File.Create(fileName)) Save(f); FileName = fileName; }
        public void Save(Stream stream) { (template ?? Blank()).Save(stream); }

        static XmlDocument Blank() { XmlDocument d = new XmlDocument(); d.LoadXml("<Report ReportInfo.Name=\"Report\"/>"); return d; }

        /// <summary>Adds the tables of a data set to the report's data.</summary>
        public void RegisterData(DataSet data)
        {
            if (data == null) return;
            foreach (DataTable t in data.Tables) RegisterData(t, t.TableName);
        }
        public void RegisterData(DataTable table, string name)
        {
            data.RemoveAll(t => t.TableName == name);
            if (table.TableName != name && !string.IsNullOrEmpty(name)) { table = table.Copy(); table.TableName = name; }
            data.Add(table);
        }

        /// <summary>Shows the report in Preview, or in a window of its own.</summary>
        public void Show()
        {
            if (Preview != null) { Preview.Show(this); return; }
            using (Form f = new Form { Text = Name, Width = 900, Height = 700, StartPosition = FormStartPosition.CenterScreen })
            {
                PreviewControl p = new PreviewControl { Dock = DockStyle.Fill };
                f.Controls.Add(p);
                p.Show(this);
                f.ShowDialog();
            }
        }
        public bool Prepare() { return true; }
        /// <summary>The template is edited as text: no designer comes with this stand-in, so it shows the template.</summary>
        public void Design(bool modal) { Design(); }
        public void Design()
        {
            using (Form f = new Form { Text = Name, Width = 800, Height = 600 })
            {
                System.Windows.Forms.TextBox t = new System.Windows.Forms.TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = (template ?? Blank()).OuterXml };
                f.Controls.Add(t);
                f.ShowDialog();
            }
        }

        /// <summary>Prints the report on PrintSettings.Printer (with the print dialog first when ShowDialog).</summary>
        public void Print()
        {
            using (PrintDocument doc = PrintDocumentOf())
            {
                if (PrintSettings.ShowDialog)
                {
                    using (PrintDialog d = new PrintDialog { Document = doc, UseEXDialog = true })
                        if (d.ShowDialog() != DialogResult.OK) return;
                }
                doc.Print();
            }
        }

        internal PrintDocument PrintDocumentOf()
        {
            PrintDocument doc = new PrintDocument { DocumentName = Name };
            if (!string.IsNullOrEmpty(PrintSettings.Printer)) doc.PrinterSettings.PrinterName = PrintSettings.Printer;
            doc.PrinterSettings.Copies = PrintSettings.Copies;
            int page = 0;
            List<PageLayout.Page> pages = null;
            doc.PrintPage += (s, e) =>
            {
                if (pages == null) pages = PageLayout.Pages(this, e.MarginBounds.Size, SystemFonts.DefaultFont);
                if (pages.Count > 0) PageLayout.Draw(e.Graphics, pages[page], e.MarginBounds.Location, SystemFonts.DefaultFont);
                e.HasMorePages = ++page < pages.Count;
            };
            return doc;
        }

        public void Dispose() { }
    }

    /// <summary>Splits the report's tables into pages of text rows.</summary>
    static class PageLayout
    {
        internal class Page { public readonly List<string[]> Lines = new List<string[]>(); public readonly List<bool> Bold = new List<bool>(); }

        internal static List<Page> Pages(Report r, Size area, Font font)
        {
            int lineH = font.Height + 2, perPage = Math.Max(3, area.Height / lineH);
            List<Page> pages = new List<Page>();
            Page p = new Page();
            Action<string[], bool> add = (cells, bold) =>
            {
                if (p.Lines.Count >= perPage) { pages.Add(p); p = new Page(); }
                p.Lines.Add(cells);
                p.Bold.Add(bold);
            };
            add(new[] { r.Name }, true);
            foreach (DataTable t in r.Tables)
            {
                add(new[] { "" }, false);
                add(new[] { t.TableName }, true);
                string[] head = new string[t.Columns.Count];
                for (int i = 0; i < head.Length; i++) head[i] = t.Columns[i].Caption;
                add(head, true);
                foreach (DataRow row in t.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    string[] cells = new string[t.Columns.Count];
                    for (int i = 0; i < cells.Length; i++) cells[i] = Convert.ToString(row[i], CultureInfo.CurrentCulture);
                    add(cells, false);
                }
            }
            pages.Add(p);
            return pages;
        }

        internal static void Draw(Graphics g, Page page, Point at, Font font)
        {
            int lineH = font.Height + 2, colW = 120, y = at.Y;
            using (Font bold = new Font(font, FontStyle.Bold))
                for (int i = 0; i < page.Lines.Count; i++)
                {
                    string[] cells = page.Lines[i];
                    for (int c = 0; c < cells.Length; c++)
                    {
                        Rectangle r = new Rectangle(at.X + c * colW, y, cells.Length == 1 ? colW * 6 : colW - 4, lineH);
                        TextRenderer.DrawText(g, cells[c], page.Bold[i] ? bold : font, r, Color.Black, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    }
                    y += lineH;
                }
        }
    }
}

namespace FastReport.Utils
{
    public enum UIStyle { VisualStudio2005, Office2003, Office2007Blue, Office2007Silver, Office2007Black, VistaGlass, Office2010Black, VisualStudio2010, VisualStudio2012Light }
}

namespace FastReport.Preview
{
    /// <summary>Shows a report's pages one under another on a grey desk, with a print button.</summary>
    public class PreviewControl : UserControl
    {
        readonly ToolStrip bar = new ToolStrip { Dock = DockStyle.Top };
        readonly System.Windows.Forms.Panel desk = new System.Windows.Forms.Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
        Report report;

        public PreviewControl()
        {
            Controls.Add(desk);
            Controls.Add(bar);
            ToolStripButton print = new ToolStripButton("Print");
            print.Click += (s, e) => Print();
            bar.Items.Add(print);
        }
        public PreviewButtons ButtonsVisible { get; set; } = PreviewButtons.All;
        public UIStyle Style { get; set; }
        public Report Report { get { return report; } }

        internal void Show(Report r)
        {
            report = r;
            desk.Controls.Clear();
            Size pageSize = new Size(794, 1123);
            Rectangle margin = new Rectangle(40, 40, pageSize.Width - 80, pageSize.Height - 80);
            List<PageLayout.Page> pages = PageLayout.Pages(r, margin.Size, Font);
            int y = 10;
            foreach (PageLayout.Page p in pages)
            {
                PageLayout.Page page = p;
                PictureBox box = new PictureBox { BackColor = Color.White, Size = pageSize, Location = new Point(10, y) };
                box.Paint += (s, e) => PageLayout.Draw(e.Graphics, page, margin.Location, Font);
                desk.Controls.Add(box);
                y += pageSize.Height + 10;
            }
        }

        /// <summary>Prints the shown report; false when there is none or printing failed.</summary>
        public bool Print()
        {
            if (report == null) return false;
            try { report.Print(); return true; }
            catch (Exception) { return false; }
        }
    }
}
