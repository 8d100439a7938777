/*
 * Customer receipt entry form built on a three-grid base form: the header grid saves to
 * CustomerRcpt keyed by Num, and the two detail grids save to CustomerRcptDetails and
 * CustomerRcptTaxDetail with rcptNum as their main field. Columns are added on Load, the date
 * picker is set to today on Shown, and each date change or header requery reloads the header grid
 * for the picked date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.DataEntry.Service.Inhirets;
using Dalratra.Properties;
using Dalratra.Controls.EnterData;


namespace Dalratra.Forms.DataEntry.Service
{
  public class CustomerRcpt :Frm3Grids
  {
    //---------------------------------------------------
    #region Private Fields
    //---------------------------------------------------
    private System.ComponentModel.IContainer components = null;
    private EnterDateData EnterDateData1;
    //---------------------------------------------------
    #endregion Private Fields
    //---------------------------------------------------
    #region Methods
    //---------------------------------------------------
    public CustomerRcpt()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Runs from Load, after the constructor's InitializeComponent has set each grid's table and
    /// key fields.
    /// </summary>
    private void AddColumns()
    {
      EGMain.AddAutoComlated("CustName", Translator.Term("CustName"), 150, true, "");
      EGMain.AddAutoComlated("rcptCurrCode", Translator.Term("rcptCurrCode"), 150, true, "");
      EGMain.AddAutoComlated("Stop", Translator.Term("Stoped"), 150, false, "");
      EGMain.AddAutoComlated("TypeNum", Translator.Term("TypeNum"), 150, false, "");
      EGMain.AddText("rcptNumber", Translator.Term("rcptNumber"), 125, false);
      EGMain.AddText("EntryDate");
      EGMain.AddText("EntryTime");
      EGrd2.AddText("SessionNumber");
      EGrd2.AddText("EntryTime");
      EGrd3.AddAutoComlated("rcptItemCode", Translator.Term("rcptItemCode"), 150, false, "");
      EGrd3.AddAutoComlated("rcptTaxCode", Translator.Term("rcptTaxCode"), 150, false, "");
      EGrd3.AddText("EntryTime");
    }
    private void CustomerRcpt_Load(object sender, EventArgs e)
    {
      AddColumns();
    }
    private void EnterDateData1_DataChanged(object sender, EventArgs e)
    {
      // The ProgramLoaded guard skips reloading until the program reports it has finished
      // starting.
      if (ProgramProperties.ProgramLoaded)
        EGMain.Load(EnterDateData1.DateValue);
    }
    private void CustomerRcpt_Shown(object sender, EventArgs e)
    {
      // Only sets the date; EGMain is loaded by the ValueChanged and Requery handlers.
      if (ProgramProperties.ProgramLoaded)
        EnterDateData1.Today();
    }
    /// <summary>
    /// Reloads with the picker's current date, so a requery keeps the same day.
    /// </summary>
    private void EGMain_Requery(object sender, EventArgs e)
    {
      if (ProgramProperties.ProgramLoaded)
        EGMain.Load(EnterDateData1.DateValue);
    }
    #endregion Methods
    #region Designer
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// ValueChanged is subscribed after Value is assigned, so the design-time dates here do not
    /// trigger a load.
    /// </summary>
    private void InitializeComponent()
    {
      this.EnterDateData1 = new EnterDateData();
      ((System.ComponentModel.ISupportInitialize)(this.EGMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.EGrd2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.EGrd3)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.obdavoPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
      this.SuspendLayout();
      // 
      // obdavoLabel2
      // 
      this.obdavoLabel2.Word = "TotalVals";
      // 
      // obdavoLabel3
      // 
      this.obdavoLabel3.Word = "MonthlyPurchaseValue";
      // 
      // EGMain
      // 
      this.EGMain.Header.Height = 20;
      this.EGMain.KeyField = "Num";
      this.EGMain.MainField = "Num";
      this.EGMain.SaveInTable = "CustomerRcpt";
      this.EGMain.Size = new System.Drawing.Size(686, 217);
      this.EGMain.BackColor = System.Drawing.SystemColors.Window;
      this.EGMain.Requery += new System.EventHandler(this.EGMain_Requery);
      // 
      // EGrd2
      // 
      this.EGrd2.Header.Height = 20;
      this.EGrd2.MainField = "rcptNum";
      this.EGrd2.SaveInTable = "CustomerRcptDetails";
      this.EGrd2.Size = new System.Drawing.Size(686, 83);
      this.EGrd2.BackColor = System.Drawing.SystemColors.Window;
      // 
      // EGrd3
      // 
      this.EGrd3.Header.Height = 20;
      this.EGrd3.MainField = "rcptNum";
      this.EGrd3.SaveInTable = "CustomerRcptTaxDetail";
      this.EGrd3.Size = new System.Drawing.Size(686, 71);
      this.EGrd3.BackColor = System.Drawing.SystemColors.Window;
      // 
      // splitContainer1
      // 
      this.splitContainer1.SplitterDistance = 230;
      // 
      // obdavoPanel1
      // 
      this.obdavoPanel1.Controls.Add(this.EnterDateData1);
      this.obdavoPanel1.Controls.SetChildIndex(this.splitContainer1, 0);
      this.obdavoPanel1.Controls.SetChildIndex(this.EnterDateData1, 0);
      // 
      // enterDateData1
      // 
      this.EnterDateData1.ClearOnNew = false;
      this.EnterDateData1.CustomFormat = "yyyy/MM/dd";
      this.EnterDateData1.DateValue = 40635d;
      this.EnterDateData1.DefaultDate = new DateTime(2012, 3, 14, 19, 3, 40, 836);
      this.EnterDateData1.DisplayDate = Elegant.Ui.DateTimePickerFormat.Custom;
      this.EnterDateData1.EditorTitle = "TransactionDate";
      this.EnterDateData1.FieldName = "rcptDate";
      this.EnterDateData1.Location = new System.Drawing.Point(13, 13);
      this.EnterDateData1.Name = "enterDateData1";
      this.EnterDateData1.ReadOnly = false;
      this.EnterDateData1.SaveInField = "";
      this.EnterDateData1.Size = new System.Drawing.Size(274, 21);
      this.EnterDateData1.TabIndex = 10;
      this.EnterDateData1.TitleWidth = 144;
      this.EnterDateData1.UseDefaultDate = false;
      this.EnterDateData1.Value = new DateTime(2011, 4, 4, 19, 3, 10, 853);
      this.EnterDateData1.Word = "TransactionDate";
      this.EnterDateData1.ValueChanged += new System.EventHandler(this.EnterDateData1_DataChanged);
      // 
      // CustomerRcpt
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(713, 477);
      this.Name = "CustomerRcpt";
      this.Text = "CustomerRcpt";
      this.Word = "CustomerRcpt";
      this.Load += new System.EventHandler(this.CustomerRcpt_Load);
      this.Shown += new System.EventHandler(this.CustomerRcpt_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.EGMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.EGrd2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.EGrd3)).EndInit();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.ResumeLayout(false);
      this.obdavoPanel1.ResumeLayout(false);
      this.obdavoPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion Designer
  }
}
