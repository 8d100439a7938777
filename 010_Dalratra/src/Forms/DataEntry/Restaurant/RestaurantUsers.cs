/*
 * Shows a dialog that edits the user rows linked to one POS type in an editable grid, loading them
 * from the database when the form opens and writing them back when the dialog is accepted. ShowMe
 * stores the POS type id before the dialog opens, so LoadData and SaveData both read that field.
 * Before the grid fills, FormWillBeLoad adds the columns: a password column, a text column and two
 * search columns. Passwords are kept as plain text in each cell's AuxValue, while the visible
 * Value shows only a mask. SaveData inserts rows without a key under a new Guid and updates rows
 * that already have one.
 */
using System;
using System.Windows.Forms.VisualStyles;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Forms;
using System.Drawing;
using FastReport;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public class RestaurantUsers : FormOKCancel
    {
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid iGrid1;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1DefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGrid1DefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle iGrid1RowTextColCellStyle;
        /// <summary>
        /// Id of the POS type whose rows are edited. It is empty until ShowMe sets it; SaveData
        /// replaces an empty value with a database option, but LoadData does not.
        /// </summary>
        private string IDGifteePOSType = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.iGrid1 = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGrid1DefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGrid1DefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGrid1RowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGrid1)).BeginInit();
            this.SuspendLayout();
            //
            // iGrid1
            //
            this.iGrid1.AfectRowSaveEvent = false;
            this.iGrid1.AllowAddRows = true;
            this.iGrid1.AllowDeleteRows = true;
            this.iGrid1.AllowUserToSortData = true;
            this.iGrid1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iGrid1.AutoLoadData = true;
            this.iGrid1.AutoSaveData = true;
            this.iGrid1.AutoScrollMode = false;
            this.iGrid1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.iGrid1.BorderStyle = (TenTec.Windows.iGridLib.iGBorderStyle) (2);
            this.iGrid1.ClearOnNew = true;
            this.iGrid1.CurrencyField = "";
            this.iGrid1.DefaultCol.CellStyle = this.iGrid1DefaultCellStyle;
            this.iGrid1.DefaultCol.ColHdrStyle = this.iGrid1DefaultColHdrStyle;
            this.iGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.iGrid1.Header.Height = 19;
            this.iGrid1.IsNeeded = true;
            this.iGrid1.Location = new System.Drawing.Point(6, 6);
            this.iGrid1.MainField = "";
            this.iGrid1.MinRowsCount = 50;
            this.iGrid1.Name = StringTable.StringTable.GetString2(3506);
            this.iGrid1.NeedToSetChange = true;
            this.iGrid1.ProgramStyle = false;
            this.iGrid1.RecordGuideField = "";
            this.iGrid1.RowTextCol.CellStyle = this.iGrid1RowTextColCellStyle;
            this.iGrid1.SaveinTable = "";
            this.iGrid1.ShowCurrentRowIndex = false;
            this.iGrid1.ShowNumbers = true;
            this.iGrid1.Size = new System.Drawing.Size(350, 287);
            this.iGrid1.TabIndex = 3;
            this.iGrid1.TreeCol = null;
            this.iGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.iGrid1.UseProgramStyle = true;
            this.iGrid1.WindowKey = "";
            this.iGrid1.Word = "";
            //
            // RestaurantUsers
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 338);
            this.Controls.Add(this.iGrid1);
            this.Font = new System.Drawing.Font("Courier New", 8.5F);
            this.Name= "TourGifteePOSTable";
            this.Text= "TourGifteePOSTable";
            this.Word = "TourGifteePOSTable";
            this.FormWillBeLoad += new System.EventHandler(this.RestaurantUsers_FormWillBeLoad);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.RestaurantUsers_Accepted);
            this.FormLoaded += new System.EventHandler(this.RestaurantUsers_FormLoaded);
            this.Controls.SetChildIndex(this.iGrid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGrid1)).EndInit();
            this.ResumeLayout(false);
        }
        public RestaurantUsers()
        {
            components = null;
            IDGifteePOSType = "";
            InitializeComponent();
        }
        /// <summary>
        /// The id must be set before ShowMeAsDialog, because loading happens inside the dialog's
        /// FormLoaded event.
        /// </summary>
        public void ShowMe(string posTypeId)
        {
            IDGifteePOSType = posTypeId;
            ShowMeAsDialog();
        }
        /// <summary>
        /// Saving runs only on acceptance, so cancelling the dialog discards every grid edit.
        /// </summary>
        private void RestaurantUsers_Accepted(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Sets the grid to 50 rows before loading, so LoadData only has to grow the grid when
        /// there are more records than that.
        /// </summary>
        private void RestaurantUsers_FormLoaded(object sender, System.EventArgs e)
        {
            XtrGridTools.SetRowsCount(50, iGrid1);
            LoadData();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, so O'Brien
        /// becomes O''Brien. A null value stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void LoadData()
        {
            RestaurantTools.CheckRestaurantTools();
            // With no POS type id nothing is read, and the grid stays empty.
            if (Functions.NoText(IDGifteePOSType)) return;
            Dalratra.Classes.TBReader Works
                = Functions.GetTBReader(StringTable.StringTable.GetString2(959430) + SqlText(IDGifteePOSType) + StringTable.StringTable.GetString2(13414),
                    DataAccessingType.SimpleAccess);
            // Keeps one blank row after the loaded records. With 50 rows and 60 records, 60 > 49,
            // so the grid grows to 61 rows.
            if (Works.Count > iGrid1.Rows.Count - 1)
                XtrGridTools.SetRowsCount(Works.Count + 1, iGrid1);

            while (Works.Read())
            {
                // The record id becomes the row key. SaveData later uses this key to tell an
                // update from an insert.
                iGrid1.Rows[Works.CurrentRowIndex].Key = Works.GetString(StringTable.StringTable.GetString2(6330));
                iGrid1[StringTable.StringTable.GetString2(30210), Works.CurrentRowIndex] = Works[StringTable.StringTable.GetString2(30210)];
                iGrid1[StringTable.StringTable.GetString2(18236), Works.CurrentRowIndex] = Works[StringTable.StringTable.GetString2(959520)];
                iGrid1[StringTable.StringTable.GetString2(187588), Works.CurrentRowIndex] =
                    Works[StringTable.StringTable.GetString2(959546)];
                // The stored password is turned back into text using the row's id, the same value
                // that SaveData passes to GetPass as TourGifteeID.
                string pass = Functions.GetTextFromPass(Works.GetString(StringTable.StringTable.GetString2(959572)), Works.GetString(StringTable.StringTable.GetString2(6330)));
                iGrid1.Cells[Works.CurrentRowIndex, StringTable.StringTable.GetString2(50618)].Value = MaskPassword(pass);
                iGrid1.Cells[Works.CurrentRowIndex, StringTable.StringTable.GetString2(50618)].AuxValue = pass;
            }
        }

        private void SaveData()
        {
            RestaurantTools.CheckRestaurantTools();
            // If no id was given, the id is taken from a database option, so new rows still get a
            // POS type.
            if (Functions.NoText(IDGifteePOSType)) IDGifteePOSType = DatabaseProperties.GetXtrStrinOption(StringTable.StringTable.GetString2(959596), StringTable.StringTable.GetString2(144390));
            string TourGifteeID = "";
            for (int i = 0; i < iGrid1.Rows.Count; i++)
            {
                // Rows whose text column is empty are skipped entirely. This covers the blank rows
                // and also any row whose text was cleared.
                if (!Functions.NoText(iGrid1[StringTable.StringTable.GetString2(30210), i]))
                {
                    // No key means the row was added in this session, so it is inserted under a
                    // fresh Guid.
                    if (Functions.NoText(iGrid1.Rows[i].Key))
                    {
                        TourGifteeID = Guid.NewGuid().ToString();
                        string SaveValues = Dalratra.Classes.DatabaseValues.NewCostCenter(IDGifteePOSType, 1);
                        string FieldNames = StringTable.StringTable.GetString2(959644);
                        string DBName = StringTable.StringTable.GetString2(1378) + SqlText(TourGifteeID) + StringTable.StringTable.GetString2(3056) + SqlText(IDGifteePOSType) + StringTable.StringTable.GetString2(4972) + SaveValues + StringTable.StringTable.GetString2(4972) + SqlText(Functions.CString(iGrid1[StringTable.StringTable.GetString2(30210), i])) + StringTable.StringTable.GetString2(1378);
                        // Optional fields are added to both the field list and the value list only
                        // when they have a value, which keeps the two lists the same length.
                        if (!Functions.NoText(iGrid1[StringTable.StringTable.GetString2(18236), i]))
                        {
                            FieldNames += StringTable.StringTable.GetString2(959736);
                            DBName += StringTable.StringTable.GetString2(5020) + SqlText(Functions.CString(iGrid1[StringTable.StringTable.GetString2(18236), i])) + StringTable.StringTable.GetString2(1378);
                        }
                        if (!Functions.NoText(iGrid1.Cells[i, StringTable.StringTable.GetString2(50618)].AuxValue))
                        {
                            FieldNames += StringTable.StringTable.GetString2(959764);
                            DBName += StringTable.StringTable.GetString2(5010) + SqlText(Functions.GetPass(Functions.CString(iGrid1.Cells[i, StringTable.StringTable.GetString2(50618)].AuxValue), TourGifteeID)) + StringTable.StringTable.GetString2(1378);
                        }
                        if (!Functions.NoText(iGrid1[StringTable.StringTable.GetString2(187588), i]))
                        {
                            FieldNames += StringTable.StringTable.GetString2(959790);
                            DBName += StringTable.StringTable.GetString2(5020) + SqlText(Functions.CString(iGrid1[StringTable.StringTable.GetString2(187588), i])) + StringTable.StringTable.GetString2(1378);
                        }
                        // The new Guid is not written back to the row key, so the grid row stays
                        // keyless after the insert.
                        Functions.InsertValues(5, FieldNames, DBName);
                    }
                    else
                    {
                        // For an existing row, the update uses the key from LoadData. Any optional
                        // cell left empty is left out of the statement, so its stored value stays
                        // as it was.
                        TourGifteeID = iGrid1.Rows[i].Key;
                        string SaveValues = StringTable.StringTable.GetString2(959818) + SqlText(IDGifteePOSType) + StringTable.StringTable.GetString2(959892) + SqlText(Functions.CString(iGrid1[StringTable.StringTable.GetString2(30210), i])) + StringTable.StringTable.GetString2(1378);
                        if (!Functions.NoText(iGrid1[StringTable.StringTable.GetString2(18236), i]))
                            SaveValues += StringTable.StringTable.GetString2(959928) + SqlText(Functions.CString(iGrid1[StringTable.StringTable.GetString2(18236), i])) + StringTable.StringTable.GetString2(1378);
                        if (!Functions.NoText(iGrid1.Cells[i, StringTable.StringTable.GetString2(50618)].AuxValue))
                            SaveValues += StringTable.StringTable.GetString2(959960) + SqlText(Functions.GetPass(Functions.CString(iGrid1.Cells[i, StringTable.StringTable.GetString2(50618)].AuxValue), TourGifteeID)) + StringTable.StringTable.GetString2(1378);
                        if (!Functions.NoText(iGrid1[StringTable.StringTable.GetString2(187588), i]))
                            SaveValues += StringTable.StringTable.GetString2(959992) + SqlText(Functions.CString(iGrid1[StringTable.StringTable.GetString2(187588), i])) + StringTable.StringTable.GetString2(1378);
                        // The final fragment limits the update to the row's own id.
                        SaveValues += StringTable.StringTable.GetString2(150032) + SqlText(TourGifteeID) + StringTable.StringTable.GetString2(1378);
                        Functions.ExcuteThis(SaveValues);
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the grid loads, because LoadData and SaveData address these columns by key.
        /// </summary>
        private void RestaurantUsers_FormWillBeLoad(object sender, System.EventArgs e)
        {
            // Added first, ahead of the other columns. The cells cannot be selected, and the
            // password is entered through a separate dialog.
            TenTec.Windows.iGridLib.iGCol PasswordColumn = iGrid1.Cols.Add(StringTable.StringTable.GetString2(50618), Translator.Term(StringTable.StringTable.GetString2(50618)), 100);
            PasswordColumn.CellStyle.TypeFlags = (TenTec.Windows.iGridLib.iGCellTypeFlags)20;
            PasswordColumn.CellStyle.Selectable = TenTec.Windows.iGridLib.iGBool.False;
            iGrid1.EllipsisButtonClick += new TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler(iGrid1_EllipsisButtonClick);
            iGrid1.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(iGrid1_CellDoubleClick);
            this.iGrid1.AddTextColumn(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(112104), 150, true);
            this.iGrid1.AddSearchColumn(StringTable.StringTable.GetString2(18236), StringTable.StringTable.GetString2(18236), true, ICardType.Users);
            this.iGrid1.AddSearchColumn(StringTable.StringTable.GetString2(187588), StringTable.StringTable.GetString2(187588), false, ICardType.POSTypes);
        }
        /// <summary>
        /// Appends the table string until the mask is at least as long as the password. An empty
        /// password gives an empty mask.
        /// </summary>
        private string MaskPassword(string password)
        {
            string mask = "";
            while (mask.Length < password.Length) mask += StringTable.StringTable.GetString2(156900);
            return mask;
        }
        private void iGrid1_CellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
        {
            string CellType
                = iGrid1.Cols[e.ColIndex].Key.ToString();
            if (CellType == null) return;
            // Only double-clicks in the column with this key open the entry dialog; a click in any
            // other column returns at once.
            if (!CellType.Equals(StringTable.StringTable.GetString2(566732)))
                return;
            // The current plain text in AuxValue seeds the entry dialog. The cell changes only
            // when the dialog returns true, and then AuxValue gets the new text and Value gets its
            // mask.
            StringAndBool P = new EnterNumber().ShowMe(Functions.CString(iGrid1.Cells[e.RowIndex, StringTable.StringTable.GetString2(566732)].AuxValue), '*');
            if (P.BoolValue)
            {
                string Pass = MaskPassword(P.StringValue);
                iGrid1.Cells[e.RowIndex, StringTable.StringTable.GetString2(566732)].Value = Pass;
                iGrid1.Cells[e.RowIndex, StringTable.StringTable.GetString2(566732)].AuxValue = P.StringValue;
            }
        }

        private void iGrid1_EllipsisButtonClick(object sender, TenTec.Windows.iGridLib.iGEllipsisButtonClickEventArgs e)
        {
        }
    }
}
