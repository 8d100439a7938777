/*
 * Runs a daily document entry form built around an auto-saving grid, with an optional picture
 * panel that follows the current row. The constructor wires the grid, save-button and auto-save
 * events. Each row's key doubles as its image key: selecting a row loads its picture from a folder
 * of files or from the database, and setting a picture or saving a row writes it back the same
 * way. The isSettingImage flag is raised while the code itself loads a picture, so the image-set
 * event does not write it straight back. Showing the form limits the grid to the entry type in
 * OP_ID and sets the document date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class FrmDaylyDocumentary : Dalratra.Forms.InheritsDalratra.DataForm
    {
        // The entry type this form is opened on: DatabaseVoids sets it when it opens the form.
        public string OP_ID = "";

        #region Constructor
        public FrmDaylyDocumentary()
        {
            InitializeControls();
            // A null selectedDate makes OnShown fall back to today's date; ShowMe(DateTime?)
            // overwrites it before the form is shown.
            selectedDate = null;
            isSettingImage = false;
            ReindexRows = false;
            AutoSaveGrid.ActiveNewRowEvent = true;
            this.IsXtrDataEntry = false;


            actionButton.Image = Dalratra.Classes.ProgramResource.BtSave;
            // Grid rows are ordered by document number, then voucher code, then description.
            this.AutoSaveGrid.ColumnsSort = new string[] { FieldsDocumentary.Docno, FieldsVoucher.VoucherCode, FieldsDocumentary.Description };
            // The save button matters only while auto-save is off; OnAutoSaveChanged hides it
            // whenever the check box turns auto-save on.
            actionButton.Click += new EventHandler(OnSaveClick);
            autoSaveCheckBox.CheckedChanged += new EventHandler(OnAutoSaveChanged);
            AutoSaveGrid.BeforeDataPast += new EventHandler(OnBeforeDataPaste);
            AutoSaveGrid.AfterDataPast += new EventHandler(OnDataPasted);
            BtClose.Image = Dalratra.Classes.ProgramResource.BtAccept;
            this.Load += new EventHandler(UpdateNumberLabels);

            base.SaveInTable = FieldsDocumentary.TableNameDocumentary;
            // RowDeleted is attached by hand after ManualSetEvents is set, so deleting a row
            // recalculates the totals through OnRowDeleted.
            AutoSaveGrid.ManualSetEvents = true;
            this.AutoSaveGrid.RowDeleted += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.OnRowDeleted);
            CardSecurityType = global::CardSecurityType.Bond;


        }


        private void OnRowDeleted(object c, EventArgs e)
        {
            SetTotals();
        }
        /// <summary>
        /// Runs on Load. A number field and its label are only ever switched on here, never off, so
        /// if neither grid column is visible they keep their designer visibility. The third number
        /// is shown only when the first and second are both visible.
        /// </summary>
        private void UpdateNumberLabels(object c, EventArgs e)
        {
            SetPendingChange(false);
            if (AutoSaveGrid.Cols["FirstNumberColumnA"].Visible || AutoSaveGrid.Cols["FirstNumberColumnB"].Visible)
            {
                FirstNumberLabel.Visible = FirstNumber.Visible = true;
            }
            if (AutoSaveGrid.Cols["SecondNumberColumnA"].Visible || AutoSaveGrid.Cols["SecondNumberColumnB"].Visible)
            {
                SecondNumberLabel.Visible = SecondNumber.Visible = true;
            }
            ThirdNumberLabel.Visible = ThirdNumber.Visible = FirstNumber.Visible && SecondNumber.Visible;
        }

        #endregion


        #region Form Functions
        /// <summary>
        /// Shrinks the grid to leave 175 px on the right for a 140 by 175 image panel, placed 163
        /// px from the right edge and level with the grid top. A browse button of the same width
        /// sits 10 px below it. Both are anchored top-right so they stay beside the grid when the
        /// form resizes.
        /// </summary>
        private void BuildImageControls()
        {
            this.AutoSaveGrid.Width = this.Width - 175;

            this.AttachedImage = new Dalratra.Controls.EnterData.EnterImageData();
            this.AttachedImage.Size = new Size(140, 175);
            this.AttachedImage.Location = new Point(this.Width - 163, AutoSaveGrid.Top);
            AttachedImage.SaveInField = FieldsUser.NamePhoto;
            AttachedImage.Name = FieldsMiniXtraRef.NameImageRef;
            this.AttachedImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Pictures are kept as files only when the program key is set and general image
            // locations exist; otherwise ImageLocation keeps its default and pictures go to the
            // database.
            if (DataReader.GetBoolean(KeysProgram.XtraKeyImagesAnyway) && DatabaseProperties.GeneralImageLocations.Length > 0)
                this.AttachedImage.ImageLocation = DatabaseProperties.GeneralImageLocations;
            this.Controls.Add(this.AttachedImage);
            Dalratra.Controls.Ribbon.ObdavoButton ObdavoB01 = new Dalratra.Controls.Ribbon.ObdavoButton();
            ObdavoB01.Size = new Size(AttachedImage.Width, 25);
            ObdavoB01.Location = new Point(AttachedImage.Left, AttachedImage.Top + AttachedImage.Height + 10);
            ObdavoB01.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Controls.Add(ObdavoB01);
            AttachedImage.BrowseButton = ObdavoB01;
            AutoSaveGrid.CurrentCellChanged += new EventHandler(OnCurrentCellChanged);
            this.AutoSaveGrid.RowSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.OnRowSaved);
            AttachedImage.AfterImageSet += new EventHandler(OnImageSet);
            // The extra grid column reads file-based images when a folder is set, and the table's
            // image field otherwise, matching where SaveImageToRow writes.
            if (AttachedImage.ImageLocation.Length > 0) XtrGridTools.AddExtraCol((xGrid)AutoSaveGrid, FieldsMiniXtraRef.NameImageRef, FieldsUser.TypeInGridImages, AttachedImage.ImageLocation, FieldsUser.NamePhoto, ValueColType.Text);
            else XtrGridTools.AddExtraCol((xGrid)AutoSaveGrid, FieldsMiniXtraRef.NameImageRef, FieldsUser.TypeInGridImages, FieldsDocumentary.TableNameDocumentary, FieldsUser.NamePhoto, ValueColType.ImageField);
        }

        private void OnImageSet(object c, EventArgs e)
        {
            // While the code itself is loading a picture, the event is ignored, so browsing rows
            // never rewrites the stored image.
            if (isSettingImage) return;
            if (AutoSaveGrid.CurrentRow != null) SaveImageToRow(Functions.CString(AutoSaveGrid.CurrentRow.Key), AutoSaveGrid.CurrentRow.Index);
        }
        private void OnRowSaved(XtrEnterDataGrid c, RowEventArgs e)
        {
            String ColumnName = Functions.CString(AutoSaveGrid.Rows[e.RowIndex].Key);
            SaveImageToRow(ColumnName, e.RowIndex);
        }
        /// <summary>
        /// Keys of five characters or fewer are treated as rows not yet saved: a key like "AB12"
        /// skips both branches, so only UpdatePicture runs. A key like "DOC-00123" goes on. With no
        /// picture on the panel, the stored image is removed as a file, a miniImages row or a
        /// nulled Image column. With a picture, the image is written back to the same place.
        /// </summary>
        private void SaveImageToRow(String ImageLocation, int RowIndex)
        {
            if (ImageLocation.Length > 5 && AttachedImage.Image == null)
            {
                if (AttachedImage.ImageLocation.Length > 0)
                {
                    // The old file is deleted first, so a cleared picture leaves no stale file
                    // behind for that key.
                    if (File.Exists(AttachedImage.GetLocation(ImageLocation))) File.Delete(AttachedImage.GetLocation(ImageLocation));
                }
                else
                {
                    if (AttachedImage.SaveInField.ToUpper() == ValueColType.Image.ToString().ToUpper())
                        Functions.ExcuteThis("DELETE from miniImages where ImageCode='" + EscapeSql(ImageLocation) + "' Limit 1");
                    else Functions.ExcuteThis("UPDATE " + AttachedImage.SaveInField + " SET Image = NULL where DocNo='" + EscapeSql(ImageLocation) + "' Limit 1");
                }
            }
            else
                if (ImageLocation.Length > 5 && AttachedImage.Image != null)
            {
                if (AttachedImage.ImageLocation.Length > 0)
                {
                    if (File.Exists(AttachedImage.GetLocation(ImageLocation))) File.Delete(AttachedImage.GetLocation(ImageLocation));
                    if (AttachedImage.Image != null)
                    {
                        Bitmap CurrentImage = ((Bitmap)AttachedImage.Image);
                        // The picture is redrawn onto a new bitmap of the same size and pixel
                        // format that has been round-tripped through a PNG stream. The original is
                        // disposed afterwards, and the copy is saved and put back on the panel.
                        Bitmap TempBMP = new Bitmap(CurrentImage.Width, CurrentImage.Height, CurrentImage.PixelFormat);
                        MemoryStream TempMS = new System.IO.MemoryStream();
                        TempBMP.Save(TempMS, ImageFormat.Png);
                        TempBMP = (Bitmap)System.Drawing.Image.FromStream(TempMS);
                        Graphics DrawIt = Graphics.FromImage(TempBMP);
                        DrawIt.DrawImage(CurrentImage, new Point(0, 0));
                        DrawIt.Dispose();
                        CurrentImage.Dispose();
                        try
                        {
                            TempBMP.Save(AttachedImage.GetLocation(ImageLocation));
                        }
                        catch (Exception g)
                        {
                            Dalratra.Classes.DatabaseVoids.ShowError(g, "XrtImageSavingMiniRef");
                        }
                        // The flag is restored rather than cleared, so this assignment does not
                        // raise another save through OnImageSet.
                        bool wasSettingImage = isSettingImage;
                        isSettingImage = true;
                        AttachedImage.Image = TempBMP;
                        isSettingImage = wasSettingImage;
                    }
                }
                else
                {
                    if (AttachedImage.SaveInField.ToUpper() == ValueColType.Image.ToString().ToUpper())
                        Functions.ExcuteThis("UPDATE miniImages SET Image = '" + Functions.ConvertImageToString(AttachedImage.Image, true) + "' where ImageCode='" + EscapeSql(ImageLocation) + "' Limit 1");
                    else
                        Functions.ExcuteThis("UPDATE " + AttachedImage.SaveInField + " SET Image = '" + Functions.ConvertImageToString(AttachedImage.Image, true) + "' where DocNo='" + EscapeSql(ImageLocation) + "' Limit 1");
                }
            }
            UpdatePicture(RowIndex);
        }

        /// <summary>
        /// Doubles each single quote so a key such as A'B is written as A''B inside the quoted SQL
        /// literal; a null value is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private void OnCurrentCellChanged(object c, EventArgs e)
        {
            // The flag stays raised for the whole load, so the AfterImageSet events caused here
            // are ignored by OnImageSet.
            isSettingImage = true;
            if (AutoSaveGrid.CurrentRow != null)
            {
                String ImageLocation = Functions.CString(AutoSaveGrid.CurrentRow.Key);
                if (ImageLocation.Length > 5)
                {
                    if (AttachedImage.ImageLocation.Length > 3) AttachedImage.SetLocation(ImageLocation);
                    else
                        AttachedImage.Image = Functions.GetImage("select image from miniImages where ImageCode='" + EscapeSql(ImageLocation) + "' Limit 1");
                }
                else
                    AttachedImage.Image = null;
            }
            isSettingImage = false;
        }
        private void OnDataPasted(object c, EventArgs e)
        {
            // Each pasted row is checked, from LastTopPastRow up to but not including
            // LastEndPastRow.
            for (int i = XtrGridTools.LastTopPastRow; i < XtrGridTools.LastEndPastRow; i++)
            {
                AutoSaveGrid.CheckDataReady(i);
            }
        }
        private void OnBeforeDataPaste(object c, EventArgs e)
        {
            // Unchecking auto-save runs OnAutoSaveChanged, which turns off the grid's auto-save
            // and shows the save button, so pasted rows wait for an explicit SaveAll.
            autoSaveCheckBox.Checked = false;
        }
        private void OnAutoSaveChanged(object c, EventArgs e)
        {
            // The assignment sets the grid's auto-save and yields the same value, so the button is
            // visible exactly when auto-save is off.
            actionButton.Visible = !(AutoSaveGrid.AutoSave = autoSaveCheckBox.Checked);
        }

        private void OnSaveClick(object c, EventArgs e)
        {
            this.AutoSaveGrid.SaveAll();
        }

        public void ShowMe(DateTime? OnDate)
        {
            // The date is stored before the form is shown, because OnShown reads it to set
            // DocumentDate.
            selectedDate = OnDate;
            ShowMe();
        }

        private void OnShown(object c, EventArgs e)
        {
            this.Text = DatabaseValues.EntryName(this.OP_ID);
            // The entry-type filter is appended after CheckShowStatement has prepared the
            // statement, so the grid lists only rows whose IdEntry equals OP_ID.
            XtrGridTools.CheckShowStatement(AutoSaveGrid);
            AutoSaveGrid.ShowStatement = AutoSaveGrid.ShowStatement + " AND IdEntry = '" + this.OP_ID + "'";
            Dalratra.Controls.ControlsLibraries.AddAccountCurrencyGridLoc(this, AutoSaveGrid, FieldsVoucher.VoucherCode, "CurrencyCode", FieldsPlanCatalogue.AmountVchCU, this.lcDelegate, this.DocumentDate);
            DocumentDate.ValueChanged += new EventHandler(this.OnRefreshClicked);
            ReferenceSearch.ValueChanged += new EventHandler(this.OnRefreshClicked);
            // The date is assigned after the ValueChanged handlers are attached, so a change here
            // raises the refresh handler and loads the grid for that date.
            if (selectedDate == null) DocumentDate.Value = DateTime.Today;
            else
                DocumentDate.Value = selectedDate.Value;
        }

        private void OnRefreshClick(object c, EventArgs e)
        {
            // Controls are re-initialised before PrepareGrid rebuilds the grid.
            InitializeControls2();
            PrepareGrid();
        }
        #endregion
    }
}
