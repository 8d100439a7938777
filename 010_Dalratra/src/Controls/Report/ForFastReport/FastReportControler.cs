/*
 * Keeps the column layout of a grid printed through a fast report, and drives a toolbar that
 * lists, loads, prints, designs, creates and deletes saved report cards. FastGridColInfoCollection
 * holds shared header sizes, and each FastGridColInfo reads them back through its MyHr reference,
 * so every column has to be built with the collection it belongs to. FastPreviewControler wires
 * its buttons, the combo and the loader's Ready event in its constructor. Refresh fills the combo
 * from the database for the loader's FormType and selects the first entry. The combo's
 * SelectedIndexChanged handler then loads the chosen template into the FastPreviewLoader.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls.Report.ForFastReport
{
    

    public class FastGridColInfoCollection : List<FastGridColInfo>
    {
        public int HeaderRowsCount = 1;
        /// <summary>
        /// Full height of the header band; a column with a split header takes half of it, as
        /// HeaderHieght and HeaderTop on FastGridColInfo show.
        /// </summary>
        public float HeaderHieght = 20;
        public double MainHeaderHieght = 0;
        public int FindByChidlIndex(int Chx)
        {
            // Walks back from Chx to the nearest column whose Headers holds more than one entry
            // and returns -1 if none is found. Chx must be below Count, and a column whose
            // Headers is still null, as the constructor leaves it, is passed over.
            while (Chx > -1)
            {
                if (this[Chx].Headers != null && this[Chx].Headers.Count > 1) return Chx;
                Chx--;
            }
            return -1;
        }
        /// <summary>
        /// Compares case-insensitively through ToLower and returns the first match or -1; a null Ky
        /// or a column with a null Name throws.
        /// </summary>
        public int FindByName(string Ky)
        {
            Ky = Ky.ToLower();
            for (int c = 0; c < this.Count; c++)
            {
                if (this[c].Name.ToLower() == Ky) return c;
            }
            return -1;
        }
        /// <summary>
        /// Copies only the three header settings into ToIm, not the columns.
        /// </summary>
        public void CloneProperties(FastGridColInfoCollection ToIm)
        {
            ToIm.HeaderRowsCount = HeaderRowsCount;
            ToIm.HeaderHieght = HeaderHieght;
            ToIm.MainHeaderHieght = MainHeaderHieght;
        }
    }
    /// <summary>
    /// Being a struct, an item read from the collection is a copy, so changes made by SetWidth or
    /// SetLeft must be written back into the list to last.
    /// </summary>
    public struct FastGridColInfo
    {
        public FastGridColInfoCollection MyHr;
        public List<string> Headers;
        public bool ShareHeader;
        public string Name;
        public string Text;
        public string Format;
        public int Width;
        public int MainWidth;
        public double WidthRatio;
        public int Left;
        public int SpinCols;
        /// <summary>
        /// -1, set by the constructor, means no main column; any value above -1 makes IsSecondCell
        /// true.
        /// </summary>
        public int MainCol;
        public int Index;
        public double HeadWidth; public double HeadLeft;

        public bool IsSecondCell
        {
            get
            {
                return MainCol > -1;
            }
        }
        /// <summary>
        /// Second cells start halfway down the header band, so a HeaderHieght of 20 gives 10 here
        /// and 0 for other columns.
        /// </summary>
        public double HeaderTop
        {
            get
            {
                if (IsSecondCell)
                {
                    return MyHr.HeaderHieght / 2;
                }
                return 0;
            }
        }
        public double HeaderHieght
        {
            get
            {
                // Halved for second cells or when Headers has more than one entry, e.g. 20 becomes
                // 10. When MainCol is -1 and Headers is still null, reading Headers.Count throws.
                return MyHr.HeaderHieght / ((MainCol > -1 || Headers.Count > 1) ? 2 : 1);
            }
        }

        public FastGridColInfo(FastGridColInfoCollection _myHd, int _index, string _Name, string _Text, string _Format, int _MainWidth)
        {
            HeadWidth = 0; HeadLeft = 0;
            Index = _index;
            MyHr = _myHd;
            SpinCols = 0;
            MainCol = -1;
            Name = _Name;
            Text = _Text;
            Format = _Format;
            MainWidth = _MainWidth;
            WidthRatio = 0;
            Width = 0;
            Left = 0;
            // Headers starts null and has to be assigned before HeaderHieght is read on a column
            // that is not a second cell.
            Headers = null;
            ShareHeader = false;
        }
        public void SetWidth(int TotWdth, int PageWidth)
        {

            // WidthRatio records MainWidth against TotWdth, and Width rescales MainWidth to the
            // page. With Ratio as a plain quotient, MainWidth 100, TotWdth 400 and PageWidth 800
            // give Width 200, truncated by the int cast.
            WidthRatio = Functions.Ratio((double)MainWidth, (double)TotWdth);
            double toPage = Functions.Ratio((double)PageWidth, (double)TotWdth);
            Width = (int)(MainWidth * toPage);
        }
        public void SetLeft(int NwLft)
        {
            Left = NwLft;
        }
    }



    public class FastPreviewControler
    {
        XtrDataCombo cmb;
        FastPreviewLoader fv;
        /// <summary>
        /// Host form, looked up on first use by GetTheBaseForm and cached from then on.
        /// </summary>
        System.Windows.Forms.Form frm = null;
        string onID = "";
        public FastPreviewControler(ObdavoButton BtPrint, ObdavoButton BtNew, ObdavoButton BtLoad, ObdavoButton BtImport, ObdavoButton BtExport, ObdavoButton BtDelete, ObdavoButton BtDesign, ObdavoButton BtImportFromWeb, XtrDataCombo CmbPrint, FastPreviewLoader _fv)
        {
            fv = _fv;
            BtPrint.Image = ProgramIcons.BtPrint;
            BtNew.Image = ProgramIcons.BtNew;
            BtLoad.Image = ProgramIcons.BtReafresh;
            BtImport.Image = ProgramIcons.BtImport;
            BtExport.Image = ProgramIcons.BtSave;
            BtDelete.Image = ProgramIcons.BtDelete;
            BtDesign.Image = ProgramIcons.BTDesign;
            BtImportFromWeb.Image = Properties.Resources.Pic048;
            cmb = CmbPrint;
            cmb.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            BtDesign.Click += new EventHandler(BtDesign_Click);
            BtNew.Click += new EventHandler(BtNew_Click);
            BtDelete.Click += new EventHandler(BtDelete_Click);
            BtExport.Click += new EventHandler(BtExport_Click);
            BtImport.Click += new EventHandler(BtImport_Click);
            BtLoad.Click += new EventHandler(BtLoad_Click);
            BtPrint.Click += new EventHandler(BtPrint_Click);
            BtImportFromWeb.Click += new EventHandler(BtImportFromWeb_Click);
            // Reloads the card list each time the loader reports Ready.
            fv.Ready += new EventHandler(fv_Ready);
        }

        void fv_Ready(object sender, EventArgs e)
        {
            this.Refresh();
        }
        Form GetTheBaseForm
        {
            get
            {
                if (frm == null) frm = cmb.FindForm();
                // A FrmFastPreview is swapped for the form in its MyForm, so the cache holds that
                // wrapped form from then on.
                if (frm is FrmFastPreview) frm = ((FrmFastPreview)frm).MyForm;
                return frm;
            }
        }
        void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips loading while the combo is empty or no host form can be found.
            if (cmb.Items.Count < 1 || GetTheBaseForm == null) return;
            SelectedCard();
        }
        void SelectedCard()
        {
            // Loads only when an entry is selected; the combo handler and the Load button share
            // this path.
            if (cmb.SelectedIndex > -1)
            {
                fv.LoadTemplate(cmb.Value);
            }
        }
        void cmb_ItemChanged(object sender, EventArgs e)
        {
            cmb.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
        }

        void BtImportFromWeb_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        void BtPrint_Click(object sender, EventArgs e)
        {
            fv.PrintOut();
        }

        void BtLoad_Click(object sender, EventArgs e)
        {
            SelectedCard();
        }
        public void ShowPreview(XtrForm _frm, string _onID)
        {
        }
        public void Refresh()
        {
            // Nothing is queried while the loader has no FormType text, and the old items stay in
            // the combo.
            if (fv.FormType.NoText()) return;
            // A general boolean setting picks RnkFastReports or FastReports. BtDelete_Click makes
            // the same choice, so both read the same table.
            TBReader read = Functions.GetTBReader(DatabaseProperties.GeneralProperties.GetBoolean(global::StringTable.StringTable.GetString2(354174)) ? "SELECT ID,CardName FROM RnkFastReports where FormType=" + fv.FormType.ForSql() : "SELECT ID,CardName FROM FastReports where FormType=" + fv.FormType.ForSql(), DataAccessingType.Off);
            cmb.Items.Clear();
            while (read.Read()) cmb.AddItem(read[0], read.GetString("CardName"));
            // Selecting the first entry is what leads to the combo's handler loading that card.
            if (cmb.Items.Count > 0) cmb.SelectedIndex = 0;

        }

        void BtImport_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        void BtExport_Click(object sender, EventArgs e)
        {

        }

        void BtDelete_Click(object sender, EventArgs e)
        {
            // Deletes only after the user confirms, using the current combo value as the ID, and
            // then rebuilds the list.
            if (Dalratra.Classes.Functions.BooleanMessege(global::StringTable.StringTable.GetString2(137774)))
            {
                Dalratra.Classes.Functions.ExcuteThis((DatabaseProperties.GeneralProperties.GetBoolean(global::StringTable.StringTable.GetString2(354174)) ? "DELETE FROM RnkFastReports WHERE ID=" : "DELETE FROM FastReports WHERE ID=") + cmb.Value.ForSql());
                Refresh();
            }
        }

        void BtNew_Click(object sender, EventArgs e)
        {
            Dalratra.Controls.Report.DesignCard.FrmCardDesign frm = new Dalratra.Controls.Report.DesignCard.FrmCardDesign();
            frm.HeightPercentage = frm.WidthPercentage = 96;
            // The designer opens at 96 percent of the screen size, titled with the host form's
            // text plus the next card number, e.g. "Sales-3" when two cards are listed. A host
            // form that is neither a FinalReport nor an XtrForm fails the cast.
            if (GetTheBaseForm is Dalratra.Forms.Inherits.FinalReport)
                frm.ShowMeForXtr((Dalratra.Forms.Inherits.FinalReport)GetTheBaseForm, null, "", GetTheBaseForm.Text + '-' + (cmb.Items.Count + 1));
            else
                frm.ShowMeForXtr((XtrForm)GetTheBaseForm, null, "", GetTheBaseForm.Text + '-' + (cmb.Items.Count + 1));
            // Reloads the list so a newly saved card appears in the combo.
            Refresh();
        }

        void BtDesign_Click(object sender, EventArgs e)
        {
            // Opens the current document in the designer and reloads the list afterwards to pick
            // up any saved changes.
            fv.PreviewControl.DesignCurrentDocument();
            Refresh();
        }
    }
}
