/*
 * Lets the user pick an XML file, load it into a DataSet and show its rows in an editable grid
 * before importing. The constructor sets up the buttons and shows Import and Confirm only when the
 * passed ID converts to a positive number. Browsing calls LoadImportFile, and LoadImportRows runs
 * only if that load succeeds. RefreshImportButton re-checks Import visibility whenever the guide
 * text or the loaded data changes. OnFormShown builds the grid columns and wires the grid events,
 * including Delete to clear an issue cell and F7 to copy the value from the row above.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using TenTec.Windows;
using TenTec.Windows.iGridLib;
using System.Data.OleDb;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrGrid;


namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : XtrForm
    {
        
        DataSet dataSet = null ;
        DataSet targetDataSet = new DataSet();
        ICardType cardType;
        iGDropDownList TypeList = null, BillList = null;


        System.Data.DataTable accountTable = null, importedTable = null, ResultTable = null,
            primaryTable = null, errorTable2 = null, PrimaryTable = null, SecondaryTable = null,
            DetailTable = null, addressTable = null, SummaryTable2 = null, ImportTable11 = null,
            ImportTable12 = null, LineTable = null, ImportTable14 = null, SummaryTable = null,
            AddressTable = null, FilteredTable = null, ImportTable18 = null, ImportTable19 = null,
            ImportTable20 = null, ContactTable = null, mainTable = null, sourceTable = null,
            ValidationTable = null, ImportTable25 = null, summaryTable = null, ImportTable27 = null,
            warehouseTable = null, locationTable = null, errorTable = null, columnTable = null,
            resultTable = null, ImportTable33 = null, ImportTable34 = null, ImportTable35 = null;

        private System.ComponentModel.IContainer components = null;
        private XtrButton ImportButton;
        private new XtrButton CancelButton;
        private XtrDataText LeftDataText;
        private XtrDataText RightDataText;
        private XtrButton BrowseButton;
        private XtrButton ConfirmButton;
        private xGrid grid;
        private iGCellStyle cellStyle;
        private iGColHdrStyle columnHeaderStyle;
        private iGCellStyle altCellStyle;
        private ObdavoProgressBar loadingProgressBar;
        private StyledCheckBoxes optionsListView;

        public FrmImportData(string ForID)
        {
            InitializeComponent();

            CurrentGuide = ForID;

            CancelButton.Initialize(Classes.ProgramResource.BtCancel, Classes.StyleManager.ImageRight);
            ImportButton.Initialize(Classes.ProgramResource.BtSave2, Classes.StyleManager.ImageRight);
            ConfirmButton.Initialize(Classes.ProgramResource.BtImportStart, Classes.StyleManager.ImageRight);


            // An ID that CInt turns into 0 or less hides both Import and Confirm until a file is
            // loaded or the guide text changes.
            bool canImport = ForID.CInt() > 0;
            ImportButton.Visible = canImport;

            ConfirmButton.Visible = canImport;
        }

        private void OnBrowseClick(object c, EventArgs e)
        {

            OpenFileDialog Main = new OpenFileDialog();

            Voids.PrepareFileDialog(Main, "XML Data", ("XML Files"));
            if (Main.ShowDialog() == DialogResult.OK)
            {
                // LoadImportRows needs the DataSet filled by LoadImportFile, so it is skipped when
                // the file could not be read.
                if (LoadImportFile(Main.FileName))
                {
                    LoadImportRows();
                }
            }
        }

        private void RefreshImportButton()
        {
            // Both conditions must hold: the left text must convert to a positive number and a
            // file must be loaded, so either a failed load or an empty guide hides Import.
            ImportButton.Visible = (LeftDataText.Text.CInt() > 0 && dataSet != null);
        }

        private void OnGuideNameChanged(object c, EventArgs e)
        {
            RefreshImportButton();
        }

        private bool LoadImportFile(string c)
        {
            dataSet = Functions.ReadXMLFile(c);
            if (dataSet == null)
            {

                // dataSet is null at this point, so RefreshImportButton hides Import whatever the
                // guide text holds.
                ConfirmButton.Visible = false; RefreshImportButton(); return (false);
            }

            RefreshImportButton();
            ConfirmButton.Visible = true;
            // The loaded file's path is shown so the user can see which file the grid rows came
            // from.
            RightDataText.Text = c;
            return (true);
        }

       

        bool this[string OpName]
        {
            // The OpName argument is not read; the getter returns the checked state of the "Errors
            // In Excel" choice, which exists after OnFormShown adds it.
            get { return (optionsListView["Errors In Excel"].Checked); }
        }

        private void OnFormShown(object c, EventArgs e)
        {
            InitializeImportGrid();
            // Filtering is switched off after the columns are built, so the user cannot filter the
            // grid's rows.
            grid.EnableFilter = false;

            // The second argument, "Lst_Issue", matches the key of the issue column added in
            // InitializeImportGrid.
            optionsListView.AddChoice("Errors In Excel", "Lst_Issue", true);
        }

        // Set the format of the grid
        private void InitializeImportGrid()
        {
            // IsSel is the only column added as editable and tinted with the form colour, and
            // freezing one column keeps it in view when the grid scrolls sideways.
            iGCol c = grid.Cols.Add("IsSel", Translator.Term("IsSel"), 175);
            c.CellStyle.ReadOnly = iGBool.False;
            c.CellStyle.BackColor = Classes.ProgramProperties.StyleFormColor;
            grid.FrozenArea.ColCount = 1;

            grid.BeforeRowStateChanged += new iGBeforeRowStateChangedEventHandler(OnGridBeforeRowStateChanged);

            c = grid.Cols.Add("AcCode", Translator.Term("AcCode"), 175);
            c.CellStyle.ReadOnly = iGBool.True;
            grid.Cols["AcCode"].Tag = 0;

            c = grid.Cols.Add("Line", Translator.Term("Line"), 175);
            c.CellStyle.ReadOnly = iGBool.False;

            // This column's key is the one checked by the Delete handler, so renaming it breaks
            // that key handling.
            c = grid.Cols.Add("Lst_Issue", Translator.Term("Errors In Excel"), 175);
            c.CellStyle.ReadOnly = iGBool.False;
            grid.Cols["Lst_Issue"].Tag = 1;

            grid.AfterCommitEdit += new iGAfterCommitEditEventHandler(this.OnGridAfterCommitEdit);


            grid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(HandleEllipsisButtonClick);
            grid.KeyDown += new KeyEventHandler(HandleGridKeyDown);
        }

        private void HandleGridKeyDown(object c, KeyEventArgs e)
        {
            // Key Dowun Block
            switch (e.KeyCode)
            {
                case Keys.Delete:      // Sil gibi bir şey yapacak
                    if (grid.CurCell != null)
                        if (grid.CurCell.ColKey == "Lst_Issue")
                        {
                            // dx and gj are the same current cell, so the empty string goes into
                            // both its Value and its AuxValue.
                            iGCell dx = grid.CurCell;
                            iGCell gj = grid.CurCell;
                            string s = "";
                            gj.Value = s;
                            dx.AuxValue = s;
                        }
                    break;
                case Keys.F7:
                    // Columns are added in order IsSel, AcCode, Line, Lst_Issue, so index above 2
                    // limits F7 to Lst_Issue and any later column. RowIndex above 0 ensures there
                    // is a row above, and the Level check copies only between rows at the same
                    // tree depth.
                    if (grid.CurCell != null && grid.CurCell.ColIndex > 2)
                        if (grid.CurCell != null && grid.CurCell.RowIndex > 0)
                            if (grid.CurCell.Row.Level == grid.Rows[grid.CurCell.RowIndex - 1].Level)
                            {

                                // Example: F7 on row 4 of Lst_Issue copies row 3's Value and
                                // AuxValue into row 4, then moves the current cell to row 5.
                                grid.CurCell.Value = grid.Cells[grid.CurCell.RowIndex - 1, grid.CurCell.ColIndex].Value;
                                grid.CurCell.AuxValue = grid.Cells[grid.CurCell.RowIndex - 1, grid.CurCell.ColIndex].AuxValue;

                                // On the last row the value is still copied, but the cursor stays
                                // put because there is no next row to move to.
                                if (grid.CurCell.RowIndex < grid.Rows.Count - 1)
                                {
                                    // Every selected cell is cleared first, so only the new
                                    // current cell ends up selected.
                                    foreach (iGCell cell in grid.SelectedCells)
                                        cell.Selected = false;

                                    grid.CurCell = grid.Cells[grid.CurCell.RowIndex + 1, grid.CurCell.ColIndex];
                                    grid.CurCell.Selected = true;
                                }
                            }
                    break;
            }
        }
          
        private void HandleEllipsisButtonClick(object c, iGEllipsisButtonClickEventArgs e)
        {
            // The clicked row's index is passed on together with true.
            ShowRowDetails(e.RowIndex, true);
        }
    }
}
