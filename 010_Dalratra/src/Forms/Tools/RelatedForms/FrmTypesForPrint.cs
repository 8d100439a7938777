/*
 * Lets the user edit a list of strings in a one-column grid, tied to a card type. ShowMe stores
 * the list and type, then opens the dialog. On load, the grid is sized and filled from that list.
 * On accept, the non-empty cells are collected upper-cased without repeats and replace the stored
 * value that ShowMe returns. Acceptance is cancelled when the grid check fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Tools.RelatedForms {
  public partial class FrmTypesForPrint : Dalratra.Controls.Forms.FormOKCancel {
    #region ================= Designer X DA BE INA KHOD BE SERT EDITE KON ==================

    private System.ComponentModel.IContainer components = null; 
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid xtrEnterDataGrid1;
    private iGCellStyle iGCellStyle1;
    private iGColHdrStyle iGColHdrStyle1;
    private iGCellStyle iGCellStyle2;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.xtrEnterDataGrid1 = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
      this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.Errp.BeginInit();
      this.xtrEnterDataGrid1.BeginInit();
      this.SuspendLayout();
      // 
      // xtrEnterDataGrid1
      // 
      this.xtrEnterDataGrid1.AfectRowSaveEvent = false;
      this.xtrEnterDataGrid1.AllowAddRows = true;
      this.xtrEnterDataGrid1.AllowDeleteRows = true;
      this.xtrEnterDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.xtrEnterDataGrid1.AutoLoadData = true;
      this.xtrEnterDataGrid1.AutoSaveData = true;
      this.xtrEnterDataGrid1.BackColor = System.Drawing.Color.White;
      this.xtrEnterDataGrid1.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.FixedSingle;
      this.xtrEnterDataGrid1.ClearOnNew = true;
      this.xtrEnterDataGrid1.CurrencyField = "";
      this.xtrEnterDataGrid1.DefaultCol.CellStyle = this.iGCellStyle1;
      this.xtrEnterDataGrid1.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
      this.xtrEnterDataGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.xtrEnterDataGrid1.Header.Height = 20;
      this.xtrEnterDataGrid1.IsNeeded = false;
      this.xtrEnterDataGrid1.Location = new System.Drawing.Point(6, 7);
      this.xtrEnterDataGrid1.MainField = "";
      this.xtrEnterDataGrid1.MinRowsCount = 20;
      this.xtrEnterDataGrid1.MultipleLang = "0-2-2-0-2-2-0-2";
      this.xtrEnterDataGrid1.NeedToSetChange = true;
      this.xtrEnterDataGrid1.ProcessCmdKeyForInputChars = false;
      this.xtrEnterDataGrid1.ReadOnly = false;
      this.xtrEnterDataGrid1.RecordGuideField = "";
      this.xtrEnterDataGrid1.RowTextCol.CellStyle = this.iGCellStyle2;
      this.xtrEnterDataGrid1.SaveinTable = "";
      this.xtrEnterDataGrid1.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
      this.xtrEnterDataGrid1.ShowDisabledFocus = false;
      this.xtrEnterDataGrid1.ShowNumbers = true;
      this.xtrEnterDataGrid1.Size = new System.Drawing.Size(313, 280);
      this.xtrEnterDataGrid1.TabIndex = 3;
      this.xtrEnterDataGrid1.TreeCol = null;
      this.xtrEnterDataGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
      this.xtrEnterDataGrid1.UseProgramStyle = true;
      this.xtrEnterDataGrid1.WindowKey = "";
      this.xtrEnterDataGrid1.Word = "";
      // 
      // FrmTypesForPrint
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(328, 336);
      this.Controls.Add(this.xtrEnterDataGrid1);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
      this.MultipleLang = "5909246-5909282";
      this.Text = "5909282";
      this.Word = "5909282";
      this.Controls.SetChildIndex(this.xtrEnterDataGrid1, 0);
      this.Errp.EndInit();
      this.xtrEnterDataGrid1.EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    // The form's texts by their string-table ids, as FrmShortCuts' Str reads them.
    private static string E(int id) {
      return global::StringTable.StringTable.GetString2(id);
    }

    public FrmTypesForPrint() {
      InitializeComponent();
      this.Accepted += new System.ComponentModel.CancelEventHandler(this.FrmCountryPic_Accepted);
      this.FormWillBeLoad += new EventHandler(this.FrmCountryPic_FormLoad);
      this.FormLoaded += new EventHandler(this.FrmTypesForPrint_FormLoaded);
    }

    void FrmTypesForPrint_FormLoaded(object sender, EventArgs e) {
      // Rows are at least 20 and never fewer than the items, e.g. 5 items give 20 rows and 35 give
      // 35, so every item gets a row.
      xtrEnterDataGrid1.Rows.Count = Math.Max(20, ((List<string>)ObjectValue.ObjectValue).Count);
      xtrEnterDataGrid1.SetRowsNumbers();
      // The list set by ShowMe must not be null, or this handler throws.
      List<string> Itmms = (List<string>)ObjectValue.ObjectValue;
      // The same text is both the column key and its caption, and every cell access below uses it
      // as the key.
      xtrEnterDataGrid1.AddSearchColumn(E(6924), E(6924), true, ForType);
      for (int i = 0; i < Itmms.Count; i++) {
        xtrEnterDataGrid1[E(6924), i] = Itmms[i];
      }
    }
      
    void FrmCountryPic_FormLoad(object sender, EventArgs e) {
    }

    void FrmCountryPic_Accepted(object sender, System.ComponentModel.CancelEventArgs e) {
      if (Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AllowToSaveGrid(xtrEnterDataGrid1)) {
        List<string> Itmms = new List<string>();
        for (int i = 0; i < xtrEnterDataGrid1.Rows.Count; i++) {
          // Upper-casing before the duplicate check merges "b" and "B" into a single "B".
          if (!Dalratra.Classes.Functions.NoText(xtrEnterDataGrid1[E(6924), i]))
            if (Itmms.IndexOf(xtrEnterDataGrid1.GetString(i, E(6924)).ToUpper()) < 0)
              Itmms.Add(xtrEnterDataGrid1.GetString(i, E(6924)).ToUpper());
        }
        ObjectValue = new BoolAndObject(true, Itmms);
      }
      else e.Cancel = true;
    }

    BoolAndObject ObjectValue;

    /// <summary>
    /// ShowMe sets this before the dialog opens, so the load handler sees the caller's type.
    /// </summary>
    ICardType ForType = ICardType.None;

    public BoolAndObject ShowMe(ICardType ForType, List<string> Itms) {
      ObjectValue = new BoolAndObject(true, Itms);
      this.ForType = ForType;
      this.ShowMeAsDialog();
      // Unless Accepted replaced it, this is the wrapper built above around the caller's own list.
      return this.ObjectValue;
    }
  }
}
