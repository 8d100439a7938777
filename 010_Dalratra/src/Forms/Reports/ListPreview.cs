/*
 * Shows a DataTable in a grid whose columns come from a list of ValueCol entries, then either
 * displays it modally (LoadMe) or prints it at once through a CardPrenter (QPrint). Both paths go
 * through FillGrid, which builds the columns, copies the cell values, and stores the key in MyKey.
 * BtView_Click later reads MyKey to pick the print card. So a fill must happen before the Display
 * button is useful. The row count is shown in TBox1 after each fill.
 */
using Elegant.Ui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Properties;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.Reports
{
    public class ListPreview : XtrForm
    {
        private IContainer components;
        private XtrButton BtCancel;
        private XtrEnterDataGrid ListGrid;
        private iGCellStyle GridCellStyle;
        private iGColHdrStyle GridColHdrStyle;
        private iGCellStyle GridRowTextCellStyle;
        private XtrButton BtView;
        private Elegant.Ui.TextBox TBox1;
        private Dalratra.Controls.Ribbon.ObdavoLabel ObdavoLabel2;
        /// <summary>
        /// Print-card key set by FillGrid; stays empty until a fill has run.
        /// </summary>
        public string MyKey;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

            }
            base.Dispose(disposing);

        }

        private void InitializeComponent()
        {
            ListGrid = new XtrEnterDataGrid();
            GridCellStyle = new iGCellStyle(true);
            GridColHdrStyle = new iGColHdrStyle(true);
            GridRowTextCellStyle = new iGCellStyle(true);
            BtCancel = new XtrButton();
            BtView = new XtrButton();
            ObdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            TBox1 = new Elegant.Ui.TextBox();
            ((ISupportInitialize)Errp).BeginInit();
            ((ISupportInitialize)ListGrid).BeginInit();
            SuspendLayout();

            ListGrid.AfectRowSaveEvent = false;
            ListGrid.AllowAddRows = true;
            ListGrid.AllowDeleteRows = true;
            ListGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListGrid.AutoLoadData = true;
            ListGrid.AutoSaveData = true;
            ListGrid.BackColor = System.Drawing.ColorTranslator.FromHtml("#f3f8ff");
            ListGrid.BorderStyle = iGBorderStyle.Sunken;
            ListGrid.ClearOnNew = true;
            ListGrid.CurrencyField = "";
            ListGrid.DefaultCol.CellStyle = GridCellStyle;
            ListGrid.DefaultCol.ColHdrStyle = GridColHdrStyle;
            ListGrid.Font = new Font("Tahoma", 8.5f);
            ListGrid.ForeColor = System.Drawing.ColorTranslator.FromHtml("#2863ad");
            ListGrid.Header.Height = 20;
            ListGrid.IsNeeded = true;
            ListGrid.Location = new Point(3, 3);
            ListGrid.MainField = "";
            ListGrid.MinRowsCount = 0;
            ListGrid.Name = "ListGrid";
            ListGrid.NeedToSetChange = true;
            ListGrid.ReadOnly = false;
            ListGrid.ReadOnlyCell = false;
            ListGrid.RecordGuideField = "";
            ListGrid.RowTextCol.CellStyle = GridRowTextCellStyle;
            ListGrid.SaveinTable = "";
            ListGrid.SelectionMode = iGSelectionMode.MultiExtended;
            ListGrid.ShowControlsInAllCells = false;
            ListGrid.ShowNumbers = true;
            ListGrid.Size = new Size(543, 486);
            ListGrid.SOnRowChange = true;
            ListGrid.TabIndex = 0;
            ListGrid.TableSource = null;
            ListGrid.TreeLines.Color = System.Drawing.ColorTranslator.FromHtml("#2863ad");
            ListGrid.UseProgramStyle = true;
            ListGrid.WindowKey = "";
            ListGrid.Word = "";
            BtCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtCancel.Id = "Exit";
            BtCancel.ImageAlign = ContentAlignment.MiddleLeft;
            BtCancel.Location = new Point(549, 442);
            BtCancel.MyCommand = FormCommand.None;
            BtCancel.Name = "BtCancel";
            BtCancel.Size = new Size(113, 41);
            BtCancel.TabIndex = 1;
            BtCancel.Text = "Vazgeç";
            BtCancel.Word = "Vazgeç";
            BtCancel.Click += BtCancel_Click;
            BtView.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtView.Id = "Print";
            BtView.ImageAlign = ContentAlignment.TopCenter;
            BtView.Location = new Point(552, 58);
            BtView.MyCommand = FormCommand.None;
            BtView.Name = "BtView";
            BtView.Size = new Size(113, 82);
            BtView.TabIndex = 1;
            BtView.Text = "Display";
            BtView.TextImageRelation = TextImageRelation.ImageAboveText;
            BtView.Word = "Display";
            BtView.Click += BtView_Click;
            ObdavoLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ObdavoLabel2.Id = "LabelCount";
            ObdavoLabel2.Location = new Point(553, 4);
            ObdavoLabel2.Name = "ObdavoLabel2";
            ObdavoLabel2.Size = new Size(112, 23);
            ObdavoLabel2.TabIndex = 2;
            ObdavoLabel2.Text = "Clear";
            ObdavoLabel2.TextAlign = ContentAlignment.MiddleCenter;
            ObdavoLabel2.Word = "Clear";
            TBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            TBox1.Id = "TextCount";
            TBox1.Location = new Point(553, 31);
            TBox1.Name = "TBox1";
            TBox1.ReadOnly = true;
            TBox1.Size = new Size(109, 21);
            TBox1.TabIndex = 3;
            TBox1.Text = "0";
            TBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            TBox1.TextEditorWidth = 103;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(671, 492);
            Controls.Add(TBox1);
            Controls.Add(ObdavoLabel2);
            Controls.Add(BtView);
            Controls.Add(BtCancel);
            Controls.Add(ListGrid);
            Name = "ListPreview";
            Text = "Avaliable";
            Word = "Avaliable";
            Load += ListPreview_Load;
            FormLoaded += ListPreview_FormLoaded;
            ((ISupportInitialize)Errp).EndInit();
            ((ISupportInitialize)ListGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public ListPreview()
        {
            components = null;
            MyKey = "";
            InitializeComponent();
            // Images are assigned after InitializeComponent because the buttons only exist once it
            // has run.
            BtCancel.Image = Resources.Cancel;
            BtCancel.NormalImage = Resources.Cancel;
            BtView.Image = Resources.Preview;
            BtView.NormalImage = Resources.Preview;
        }

        /// <summary>
        /// Prints without showing the form: fills the grid, copies it into a card with a custom
        /// paper size and zero margins, then sends it to the printer configured for Ky.
        /// </summary>
        public void QPrint(DataTable LoadData, List<ValueCol> Cols, string Ky)
        {
            ListGrid.LoadStyle();
            FillGrid(LoadData, Cols, Ky);
            Elegant.Ui.TextBox i = TBox1;

            int num = ListGrid.Rows.Count;
            i.Text = num.ToString();
            CardPrenter cardPrenter = new CardPrenter();
            ObdavoPaperSize paperSize = new ObdavoPaperSize();
            paperSize.Kind = PaperKind.Custom;
            cardPrenter.card1.PaperSize = paperSize;
            cardPrenter.card1.Margins.Top = 0;
            cardPrenter.card1.Margins.Bottom = 0;
            cardPrenter.card1.Margins.Left = 0;
            cardPrenter.card1.Margins.Right = 0;
            cardPrenter.LoadFromGrid(ListGrid);

            cardPrenter.IsOldForm = true;
            cardPrenter.CardGuide = Ky;
            // Takes the highest CardID stored for this key with Type 0; single quotes in the key
            // are doubled so it stays one SQL string literal.
            cardPrenter.CardID = (int)Dalratra.Classes.Functions.GetNumber("Select Max(CardID) from PrintCards where CardGuide='" + (cardPrenter.CardGuide ?? "").Replace("'", "''") + "' and `Type`=0", DataAccessingType.Server);
            cardPrenter.prn.SoftPrinterCode = DatabaseProperties.GetPrinterNameForType(Ky);
            // With no printer code for this key nothing is printed, only a message is shown.
            if (Functions.NoText(cardPrenter.prn.SoftPrinterCode))
            {
                Functions.MsgBox("Falsch In der Menüanordnung wurde für diese Karte kein aktiver Drucker erkannt. Bitte überprüfen Sie die Einstellungen im Systemmenü.");
            }
            else
            {
                try
                {
                    // Any exception from printing is caught and reported with the same no-printer
                    // message.
                    cardPrenter.Print();
                }
                catch
                {
                    Functions.MsgBox("Falsch In der Menüanordnung wurde für diese Karte kein aktiver Drucker erkannt. Bitte überprüfen Sie die Einstellungen im Systemmenü.");
                }
            }
        }

        /// <summary>
        /// Fills the grid, shows the row count, and blocks until the dialog closes.
        /// </summary>
        public void LoadMe(DataTable LoadData, List<ValueCol> Cols, string Ky)
        {
            FillGrid(LoadData, Cols, Ky);
            ListGrid.LoadStyle();
            Elegant.Ui.TextBox i = TBox1;
            int value = ListGrid.Rows.Count;
            i.Text = value.ToString();
            ShowDialog();
        }

        /// <summary>
        /// Adds one 150-wide column per ValueCol, in list order, and copies the matching data
        /// column into it row by row; the grid row count is set first so every cell index exists.
        /// </summary>
        private void FillGrid(DataTable data, List<ValueCol> cols, string key)
        {
            MyKey = key;
            PrepareForm();
            ListGrid.Rows.Count = data.Rows.Count;
            // flag limits row keys to the first column's pass, and flag2 limits row tags to the
            // first pass that actually walks the rows.
            bool flag = true;
            bool flag2 = true;
            for (int i = 0; i < cols.Count; i++)
            {
                iGCol col = ListGrid.Cols.Add(cols[i].ColName, Translator.Term(cols[i].ColText), 150);
                string text = Functions.CString(cols[i].Fotmat);
                // A non-empty format means values are stored as formatted strings, and only when
                // the data has that column.
                if (text.Length > 0)
                {
                    if (data.Columns.IndexOf(cols[i].ColName) >= 0)
                    {
                        int num = 0;
                        while (num < data.Rows.Count)
                        {
                            if (flag2) 
                                ListGrid.Rows[num].Tag = data.Rows[num];
                           
                            if (flag) 
                                ListGrid.Rows[num].Key = Functions.CString(data.Rows[num][" ₺"]);
                           
                            ListGrid.Cells[num, cols[i].ColName].Value = Functions.CString(data.Rows[num][cols[i].ColName], text);
                            num++;
                        }
                        // Tags are cleared to be written only once here, so a formatted column
                        // missing from the data leaves them for a later column.
                        flag2 = false;
                    }
                }
                else
                {
                    int num = 0;
                    while (num < data.Rows.Count)
                    {
                        if (flag2)
                            ListGrid.Rows[num].Tag = data.Rows[num];
                       
                        if (flag)
                            ListGrid.Rows[num].Key = Functions.CString(data.Rows[num][" ₺"]);
                       
                        // A plain column missing from the data still walks the rows, so it can set
                        // tags and keys, but its cells stay empty.
                        if (data.Columns.IndexOf(cols[i].ColName) > -1)
                            ListGrid.Cells[num, cols[i].ColName].Value = data.Rows[num][cols[i].ColName];
                       
                        num++;
                    }
                    flag2 = false;
                }

                // Cleared after the first column even if that column was skipped. For example,
                // with cols [A formatted and absent, B plain], no row gets a key, and rows get
                // their tags while B is processed.
                flag = false;
            }

            // The whole source table is kept on the grid as well as each row on its row's Tag.
            ListGrid.Tag = data;
        }

        private void ListPreview_FormLoaded(object sender, EventArgs e)
        {
        }

        private void BtView_Click(object sender, EventArgs e)
        {
            // With FastReport active, the grid becomes the report source. Otherwise the print-card
            // form opens with its new, delete, design and report controls hidden and loads the
            // card stored under MyKey.
            if (DatabaseProperties.ActiveFastReport)
            {
                FrmFastPreview frmFastPreview = new FrmFastPreview(this);
                frmFastPreview.LoadSourceFromGrid(ListGrid);
                frmFastPreview.ShowPreview();
            }
            else
            {
                FrmPrintCard frmPrintCard = new FrmPrintCard();
                frmPrintCard.BtNew.Visible = false;
                frmPrintCard.BtDelete.Visible = false;
                frmPrintCard.TsReport.Visible = false;
                frmPrintCard.FrmTypeID = "CLISTPREVIEW";
                frmPrintCard.BTDesign.Visible = false;
                frmPrintCard.SetSourceForm(this);
                frmPrintCard.LoadFrom(MyKey);
                frmPrintCard.ShowMe(null, "CLISTPREVIEW", ListGrid);
            }
        }

        private void ListPreview_Load(object sender, EventArgs e)
        {
        }

        private void BtCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
