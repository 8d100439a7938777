/*
 * A modal dialog that shows a yDataTable in an editable grid and returns the table after the
 * dialog closes. ShowMe stores the table, hooks the Accepted and FormLoaded events, and shows the
 * form as a dialog. Once the form is loaded, WhenVisible builds one grid column per table column,
 * chosen by column type, and copies the row values into the grid. On acceptance, SaveData writes
 * the non-empty grid cells into a clone of the table and numbers any blank "codbed" cells. The
 * returned table has NeedToSave true only when SaveData ran; otherwise ShowMe returns the table it
 * was given, with NeedToSave set to false.
 */
using System;
using System.Collections.Generic;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class FrmGetTable : FormOKCancel
    {
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid xtrEnterDataGrid;
        private TenTec.Windows.iGridLib.iGCellStyle iCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iCellStyle2;
        private yDataTable NewData;
        /// <summary>
        /// Stays null unless the three-argument ShowMe supplies it; WhenVisible reads it.
        /// </summary>
        private List<CustomFieldFunction> _imageFunctions;
        /// <summary>
        /// Set by WhenVisible when a column named "codbed" exists, in any letter case; SaveData
        /// then numbers the blank cells in that column.
        /// </summary>
        private bool IsCodBed = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtrEnterDataGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrEnterDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // xtrEnterDataGrid
            //             
            this.xtrEnterDataGrid.AfectRowSaveEvent = false;
            this.xtrEnterDataGrid.AllowAddRows = true;
            this.xtrEnterDataGrid.AllowDeleteRows = true;
            this.xtrEnterDataGrid.AllowUserToSortData = true;
            this.xtrEnterDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrEnterDataGrid.AutoLoadData = true;
            this.xtrEnterDataGrid.AutoSaveData = true;
            this.xtrEnterDataGrid.BackColor = System.Drawing.SystemColors.Control;
            this.xtrEnterDataGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Double;
            this.xtrEnterDataGrid.ClearOnNew = true;
            this.xtrEnterDataGrid.CurrencyField = "";
            this.xtrEnterDataGrid.DefaultCol.CellStyle = this.iCellStyle1;
            this.xtrEnterDataGrid.DefaultCol.ColHdrStyle = this.iColHdrStyle1;
            this.xtrEnterDataGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid.Header.Height = 20;
            this.xtrEnterDataGrid.IsNeeded = true;
            this.xtrEnterDataGrid.Location = new System.Drawing.Point(7, 7);
            this.xtrEnterDataGrid.MainField = "";
            this.xtrEnterDataGrid.MinRowsCount = 0;
            this.xtrEnterDataGrid.Name = "xtrEnterDataGrid";
            this.xtrEnterDataGrid.NeedToSetChange = true;
            this.xtrEnterDataGrid.NormalInformats = false;
            this.xtrEnterDataGrid.NormalRowHeight = false;
            this.xtrEnterDataGrid.RecordGuideField = "";
            this.xtrEnterDataGrid.RowTextCol.CellStyle = this.iCellStyle2;
            this.xtrEnterDataGrid.SaveinTable = "";
            this.xtrEnterDataGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.xtrEnterDataGrid.ShowHLines = false;
            this.xtrEnterDataGrid.ShowNumbers = true;
            this.xtrEnterDataGrid.Size = new System.Drawing.Size(570, 307);
            this.xtrEnterDataGrid.SumChecker = 3;
            this.xtrEnterDataGrid.SysCurText = null;
            this.xtrEnterDataGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.xtrEnterDataGrid.UseProgramStyle = true;
            this.xtrEnterDataGrid.WindowKey = "";
            this.xtrEnterDataGrid.Word = "";
            // 
            // FrmGetTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.xtrEnterDataGrid);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.Name = "FrmGetTable";
            this.Text = "FrmGetTable";
            this.Controls.SetChildIndex(this.xtrEnterDataGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrEnterDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public FrmGetTable():base()
        {
            components = null;
            xDelic = 0;
            IsCodBed = false;
            canRepositionButtons = true;

            // 
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
        }
                      
               
        /// <summary>
        /// Stores the function list before delegating, because WhenVisible runs during
        /// ShowMeAsDialog and needs the list already set.
        /// </summary>
        public yDataTable ShowMe(string Txt, yDataTable OldData,List<CustomFieldFunction> _fnctns)
        {
            _imageFunctions = _fnctns;
            return ShowMe(Txt,OldData);
        }

        public yDataTable ShowMe(string Txt,yDataTable OldData)
        {
            NewData = OldData;
            NewData.NeedToSave = false;
            Text = Txt;
            Accepted += new System.ComponentModel.CancelEventHandler(FrmGetTable_Accepted);
            FormWillBeLoad += new EventHandler(FrmGetTable_FormWillBeLoad);
            FormLoaded += new EventHandler(FrmGetTable_FormLoaded);
            // Blocks until the dialog closes, so NewData is read only after SaveData has run or
            // the dialog was cancelled.
            ShowMeAsDialog();
            return NewData;
        }

        void FrmGetTable_FormLoaded(object c,EventArgs e)
        {
            WhenVisible();
        }

        void FrmGetTable_FormWillBeLoad(object c,EventArgs e)
        {
        }

        void FrmGetTable_Accepted(object c, System.ComponentModel.CancelEventArgs e)
        {
            SaveData();
        }       

        /// <summary>
        /// Holds the last code handed out. WhenVisible raises it to the largest existing codbed
        /// value, so new codes continue after that value.
        /// </summary>
        private int xDelic = 0;
        private int NewCode()
        {
            xDelic++;
            return xDelic;
        }

        private void SaveData()
        {
            NewData = NewData.Clone();
            // Grid row r is written into row r of the table, so grid rows and table rows must stay
            // aligned by index.
            for (int r = 0; r < xtrEnterDataGrid.Rows.Count; r++)
            {
                if (XtrGridTools.IsNotEmptyRow(r, xtrEnterDataGrid))
                {
                    // Example: if the existing codbed values are 3 and 7, xDelic is 7, and two new
                    // rows with a blank codbed get 8 and 9.
                    if (IsCodBed)
                        if (Functions.NoNumber(xtrEnterDataGrid["codbed", r]))
                            xtrEnterDataGrid["codbed", r] = NewCode();

                    // Column 0 is skipped. Cells with no text are not written, so the clone keeps
                    // its existing value for those cells.
                    for (int c = 1; c < xtrEnterDataGrid.Cols.Count; c++)
                    {                       
                        if (!Functions.NoText(xtrEnterDataGrid[c,r]))
                            NewData[r][Functions.CString(xtrEnterDataGrid.Cols[c].Name)] = xtrEnterDataGrid[c,r];
                    }
                }
            }

            NewData.NeedToSave = true;
        }

        private void WhenVisible()
        {
            // Makes the grid keep one row more than the data holds. For example, 4 data rows give
            // at least 5 grid rows, which leaves an empty row for a new entry.
            xtrEnterDataGrid.MinRowsCount = NewData.RowsCount+1;
            xtrEnterDataGrid.NewRecord();

            TenTec.Windows.iGridLib.iGCol Col = null;
            foreach (yDataColumn yCol in NewData.Cols)
            {

                // Number, search and date columns are added by yCol.Key, while image and text
                // columns are added by yCol.Name. The values below are copied by yCol.Name.
                switch (yCol.Type)
                {
                    case OptionType.Number:
                        Col = xtrEnterDataGrid.AddNumber(yCol.Key, yCol.Text, yCol.IsNeeded,
                                   "", "", DatabaseProperties.ValuesFormat);
                        break;
                    case OptionType.DataSearch:
                        Col = xtrEnterDataGrid.AddSearchColumn(yCol.Key, yCol.Text, yCol.IsNeeded, yCol.CardType, 125, "");
                        break;
                    case OptionType.Date:
                        Col = xtrEnterDataGrid.AddDateColumn(yCol.Key, yCol.Text, 125, yCol.IsNeeded, DatabaseProperties.ShortDateFormat);
                        break;
                    case OptionType.Image:
                        Col = XtrGridTools.AddImageCol(xtrEnterDataGrid, yCol.Name, yCol.Text,false);
                        break;
                    default:
                        Col = xtrEnterDataGrid.AddTextColumn(yCol.Name,yCol.Text,125,yCol.IsNeeded);
                        break;

                }
                // The codbed column cannot be sorted, so the codes stay in row order.
                if (yCol.Name.ToLower() == "codbed")
                {
                    Col.AllowSorting = TenTec.Windows.iGridLib.iGBool.False;
                    Col.Dynamic = false;

                    IsCodBed = true;
                }
                

                for (int r = 0; r < NewData.RowsCount; r++)
                    xtrEnterDataGrid[yCol.Name,r] = yCol[r];
            }

            if (IsCodBed)
            {
                // Finds the highest codbed already in the data so that NewCode does not repeat an
                // existing code.
                for (int r = 0; r < NewData.RowsCount; r++)
                    if (xDelic < Functions.CInt(NewData[r]["codbed"]))
                        xDelic = Functions.CInt(NewData[r]["codbed"]);
            }

            // A value builder is created only when custom image functions were passed in.
            if (_imageFunctions != null && _imageFunctions.Count > 0)
            { 
                GridCustomValueBuilder gcv = new GridCustomValueBuilder(this,new List<TowStringsValue>(),xtrEnterDataGrid,_imageFunctions,"");
            }
        }
    }
}
