/*
 * Builds a data-entry form for absence-type rows of the HrCAbsences table on top of the base
 * data-entry form, and hooks its load and save events. The constructor lays out the controls
 * through PdxHcATextBoxMySql and gives most inputs a column name through SaveInField. The
 * two-argument ShowMe must run next: it reads the record into MainRow and stores its key, and both
 * WhenLoaded and Savify read the HrTaType column from MainRow. When HrTaType is 0, a
 * holiday-options panel takes the place of the description panel at the same spot, and saving then
 * requires its numeric fields to be filled in a fixed pattern.
 */
using System.Data;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using System.Drawing.Printing;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.VSControls;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Forms.DataEntry.HR;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.HrCompany
{
  /// <summary>
  /// Absence-type entry form; BtnNew, BtnInsert and the other buttons, Errp, KeysToSave,
  /// SaveInTable, ShowError and the FormWillBeLoad and BeforeDataSave events are used here but not
  /// declared in this class, so they come from FormDataEntryDalratra.
  /// </summary>
  public class HrCAbsenceTypes : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Container released in Dispose when it is non-null; the constructor starts it as null.
        /// </summary>
        private IContainer components;
        private XtrDataText HrCAtIdTExt;
        private XtrDataNumber HrCAtIdNumber;
        private XtrDataText HrCAtName;
        private XtrDataText HrCAtDesc;
        /// <summary>
        /// Group box that frames HrCAtDescTExt; the two names differ only in the case of "TExt", so
        /// check which one an edit touches.
        /// </summary>
        private ObdavoGroupBox HrCAtDescText;
        private DataScriptingText HrCAtDescTExt;
        /// <summary>
        /// Group box that frames HrCAtDesc2TExt; it follows the same naming trap as the pair above.
        /// </summary>
        private ObdavoGroupBox HrCAtDesc2Text;
        private DataScriptingText HrCAtDesc2TExt;
        private ObdavoSplitContainer obdavoSplitContainer1;
        private XtrDataRadio radioButton2;
        private XtrDataRadio radioButton1;
        private ObdavoLabel HrCAtColorLabel;
        private ObdavoGroupBox obdavoGroupBox1;
        private ObdavoGroupBox HrCAtHolidayOptsGB;
        private ObdavoLabel HrCAtHolidayOptsMultiLabel;
        private ObdavoLabel HrCAtHolidayOptsRepLabel;
        private XtrDataNumeric HrCAtHolidayOptsMulti;
        private XtrDataNumeric HrCAtHolidayOptsRep;
        private XtrDataNumeric HrCAtHalfAbsenceTimeObligatedEnd;
        private XtrDataNumeric HrCAtHalfAbsenceTimeObligatedStart;
        /// <summary>
        /// Reader left on the record being edited; it stays null until the two-argument ShowMe
        /// assigns and reads it, and WhenLoaded and Savify both take HrTaType from it.
        /// </summary>
        private TBReader MainRow;

      /// <summary>
      /// Releases the component container only on an explicit Dispose (disposing true), then lets
      /// the base form release its own resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      /// <summary>
      /// Creates, places and nests every control, then attaches the load and save handlers. Layout
      /// is suspended and the numeric inputs enter ISupportInitialize before any property is set,
      /// and everything is resumed only after all children are added, so properties such as Maximum
      /// and DefaultValue are applied as one batch instead of one at a time.
      /// </summary>
      private void PdxHcATextBoxMySql()
      {
          this.HrCAtIdTExt = new XtrDataText();
          this.HrCAtIdNumber = new XtrDataNumber();
          this.HrCAtName = new XtrDataText();
          this.HrCAtDesc = new XtrDataText();
          this.HrCAtDescText = new ObdavoGroupBox();
          this.HrCAtDescTExt = new DataScriptingText();
          this.HrCAtDesc2Text = new ObdavoGroupBox();
          this.HrCAtDesc2TExt = new DataScriptingText();
          this.obdavoSplitContainer1 = new ObdavoSplitContainer();
          this.radioButton2 = new XtrDataRadio();
          this.radioButton1 = new XtrDataRadio();
          this.HrCAtColorLabel = new ObdavoLabel();
          this.obdavoGroupBox1 = new ObdavoGroupBox();
          this.HrCAtHolidayOptsGB = new ObdavoGroupBox();
          this.HrCAtHolidayOptsRepLabel = new ObdavoLabel();
          this.HrCAtHolidayOptsMultiLabel = new ObdavoLabel();
          this.HrCAtHolidayOptsRep = new XtrDataNumeric();
          this.HrCAtHolidayOptsMulti = new XtrDataNumeric();
          this.HrCAtHalfAbsenceTimeObligatedEnd = new XtrDataNumeric();
          this.HrCAtHalfAbsenceTimeObligatedStart = new XtrDataNumeric();
          ((ISupportInitialize)(this.Errp)).BeginInit();
          // Suspension runs from inner containers out to the form; the matching ResumeLayout calls
          // near the end keep the same order.
          this.HrCAtDescText.SuspendLayout();
          this.HrCAtDesc2Text.SuspendLayout();
          obdavoSplitContainer1.Panel1.SuspendLayout();
          obdavoSplitContainer1.Panel2.SuspendLayout();
          obdavoSplitContainer1.SuspendLayout();
          this.obdavoGroupBox1.SuspendLayout();
          this.HrCAtHolidayOptsGB.SuspendLayout();
          ((ISupportInitialize)(this.HrCAtHolidayOptsRep)).BeginInit();
          ((ISupportInitialize)(this.HrCAtHolidayOptsMulti)).BeginInit();
          ((ISupportInitialize)(this.HrCAtHalfAbsenceTimeObligatedEnd)).BeginInit();
          ((ISupportInitialize)(this.HrCAtHalfAbsenceTimeObligatedStart)).BeginInit();
          this.SuspendLayout();
          // 
          // BtnClose
          // 
          this.BtnClose.Location = new System.Drawing.Point(560, 322);
          // 
          // BtnDelete
          // 
          this.BtnDelete.Location = new System.Drawing.Point(466, 322);
          // 
          // BtnUpdate
          // 
          this.BtnUpdate.Location = new System.Drawing.Point(372, 322);
          // 
          // BtnNew
          // 
          this.BtnNew.Location = new System.Drawing.Point(278, 322);
          // 
          // BtnInsert
          // 
          this.BtnInsert.Location = new System.Drawing.Point(184, 322);
          // 
          // BtnPrint
          // 
          this.BtnPrint.Location = new System.Drawing.Point(90, 322);
          // 
          // HrCAtIdTExt
          // 
          this.HrCAtIdTExt.CharsList = "";
          // The only input here marked both IsNeeded and IsUnique; its EquationDependonit names
          // [MainID], while the other text inputs name [L1id].
          this.HrCAtIdTExt.ClearOnNew = true;
          this.HrCAtIdTExt.EquationDependonit = "[MainID]";
          this.HrCAtIdTExt.IsNeeded = true;
          this.HrCAtIdTExt.IsUnique = true;
          this.HrCAtIdTExt.LinkedDatabase = Dalratra.Classes.DataLinks.MySql;
          this.HrCAtIdTExt.Location = new System.Drawing.Point(10, 40);
          this.HrCAtIdTExt.MaxLength = 256;
          this.HrCAtIdTExt.Name = "HrCAtIdTExt";
          this.HrCAtIdTExt.RelatedLabel = null;
          this.HrCAtIdTExt.ReserveWord = "";
          this.HrCAtIdTExt.Size = new System.Drawing.Size(414, 21);
          this.HrCAtIdTExt.TabIndex = 51;
          this.HrCAtIdTExt.ValueEquation = "";
          this.HrCAtIdTExt.Word = "Id";
          // 
          // HrCAtIdNumber
          // 
          this.HrCAtIdNumber.AllowNegative = true;
          this.HrCAtIdNumber.AllowPart = false;
          // Whole numbers only (AllowPart false), shown with format "0" and starting at Value 1;
          // it sits at y 9, above HrCAtIdTExt at y 40, and both share the Word "Id".
          this.HrCAtIdNumber.AutoNumber = true;
          this.HrCAtIdNumber.CharsList = "";
          this.HrCAtIdNumber.ClearOnNew = true;
          this.HrCAtIdNumber.DefaultValue = 0D;
          this.HrCAtIdNumber.EquationDependonit = "[L1id]";
          this.HrCAtIdNumber.FormatCostom = "0";
          this.HrCAtIdNumber.FormatType = IFormatetype.Custom;
          this.HrCAtIdNumber.IsNeeded = false;
          this.HrCAtIdNumber.IsUnique = false;
          this.HrCAtIdNumber.LinkedDatabase = Dalratra.Classes.DataLinks.MySql;
          this.HrCAtIdNumber.Location = new System.Drawing.Point(10, 9);
          this.HrCAtIdNumber.MaxLength = 256;
          this.HrCAtIdNumber.Name = "HrCAtIdNumber";
          this.HrCAtIdNumber.RelatedLabel = null;
          this.HrCAtIdNumber.ReserveWord = "";
          this.HrCAtIdNumber.Size = new System.Drawing.Size(225, 21);
          this.HrCAtIdNumber.TabIndex = 50;
          this.HrCAtIdNumber.Value = 1D;
          this.HrCAtIdNumber.ValueEquation = "";
          this.HrCAtIdNumber.Word = "Id";
          // 
          // HrCAtName
          // 
          this.HrCAtName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
          this.HrCAtName.CharsList = "";
          this.HrCAtName.ClearOnNew = true;
          this.HrCAtName.EquationDependonit = "[L1id]";
          this.HrCAtName.IsNeeded = false;
          this.HrCAtName.IsUnique = false;
          this.HrCAtName.LinkedDatabase = Dalratra.Classes.DataLinks.MySql;
          this.HrCAtName.Location = new System.Drawing.Point(10, 102);
          this.HrCAtName.MaxLength = 256;
          // Anchored left and right, so it widens with the form; MinimumSize stops it below 100 x
          // 21, and Multiline lets it use its 43-pixel height.
          this.HrCAtName.MinimumSize = new System.Drawing.Size(100, 21);
          this.HrCAtName.Multiline = true;
          this.HrCAtName.Name = "HrCAtName";
          this.HrCAtName.RelatedLabel = null;
          this.HrCAtName.ReserveWord = "";
          this.HrCAtName.SaveInField = "Ps_Name";
          this.HrCAtName.Size = new System.Drawing.Size(539, 43);
          this.HrCAtName.TabIndex = 53;
          this.HrCAtName.ValueEquation = "";
          this.HrCAtName.Word = "Ps_Name";
          // 
          // HrCAtDesc
          // 
          this.HrCAtDesc.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
          this.HrCAtDesc.CharsList = "";
          this.HrCAtDesc.ClearOnNew = true;
          this.HrCAtDesc.EquationDependonit = "[L1id]";
          this.HrCAtDesc.IsNeeded = false;
          this.HrCAtDesc.IsUnique = true;
          this.HrCAtDesc.LinkedDatabase = Dalratra.Classes.DataLinks.MySql;
          this.HrCAtDesc.Location = new System.Drawing.Point(10, 71);
          // MaximumSize equals Size, so even though it is anchored to the right this box never
          // grows past 338 wide; when the form narrows it can still shrink down to the 100-pixel
          // MinimumSize.
          this.HrCAtDesc.MaximumSize = new System.Drawing.Size(338, 21);
          this.HrCAtDesc.MaxLength = 256;
          this.HrCAtDesc.MinimumSize = new System.Drawing.Size(100, 21);
          this.HrCAtDesc.Name = "HrCAtDesc";
          this.HrCAtDesc.RelatedLabel = null;
          this.HrCAtDesc.ReserveWord = "";
          this.HrCAtDesc.Size = new System.Drawing.Size(338, 21);
          this.HrCAtDesc.TabIndex = 52;
          this.HrCAtDesc.ValueEquation = "";
          this.HrCAtDesc.Word = "At_Name";
          // 
          // HrCAtDescText
          // 
          this.HrCAtDescText.BackColor = System.Drawing.Color.Transparent;
          // Docked Fill inside the split container's Panel2, so its size follows that panel rather
          // than its own Location and Size.
          this.HrCAtDescText.Controls.Add(this.HrCAtDescTExt);
          this.HrCAtDescText.Dock = System.Windows.Forms.DockStyle.Fill;
          this.HrCAtDescText.Location = new System.Drawing.Point(0, 0);
          this.HrCAtDescText.Name = "HrCAtDescText";
          this.HrCAtDescText.RelatedControl = null;
          this.HrCAtDescText.ReplasmentLabel = "";
          this.HrCAtDescText.Size = new System.Drawing.Size(326, 126);
          this.HrCAtDescText.TabIndex = 81;
          this.HrCAtDescText.TabStop = false;
          this.HrCAtDescText.Text = "Ps_Full_Name";
          this.HrCAtDescText.Word = "Ps_Full_Name";
          // 
          // HrCAtDescTExt
          // 
          this.HrCAtDescTExt.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
                      | AnchorStyles.Right))));
          this.HrCAtDescTExt.AutoLoadFromSource = true;
          this.HrCAtDescTExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.HrCAtDescTExt.Font = new System.Drawing.Font("Courier New", 10F);
          // Placed at (3,17) with size 320 x 106 inside a 326 x 126 group: 3 + 320 + 3 = 326 and
          // 17 + 106 + 3 = 126, leaving room for the caption on top. The four-sided anchor keeps
          // those margins as the group resizes.
          this.HrCAtDescTExt.Location = new System.Drawing.Point(3, 17);
          this.HrCAtDescTExt.Name = "HrCAtDescTExt";
          this.HrCAtDescTExt.SaveInField = "Ps_Full_Name";
          this.HrCAtDescTExt.Size = new System.Drawing.Size(320, 106);
          this.HrCAtDescTExt.TabIndex = 7;
          this.HrCAtDescTExt.Text = "";
          this.HrCAtDescTExt.Value = "";
          // 
          // HrCAtDesc2Text
          // 
          this.HrCAtDesc2Text.BackColor = System.Drawing.Color.Transparent;
          this.HrCAtDesc2Text.Controls.Add(this.HrCAtDesc2TExt);
          this.HrCAtDesc2Text.Dock = System.Windows.Forms.DockStyle.Fill;
          this.HrCAtDesc2Text.Location = new System.Drawing.Point(0, 0);
          this.HrCAtDesc2Text.Name = "HrCAtDesc2Text";
          this.HrCAtDesc2Text.RelatedControl = null;
          this.HrCAtDesc2Text.ReplasmentLabel = "";
          this.HrCAtDesc2Text.Size = new System.Drawing.Size(302, 126);
          this.HrCAtDesc2Text.TabIndex = 80;
          this.HrCAtDesc2Text.TabStop = false;
          this.HrCAtDesc2Text.Text = "Description";
          this.HrCAtDesc2Text.Word = "Description";
          // 
          // HrCAtDesc2TExt
          // 
          this.HrCAtDesc2TExt.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
                      | AnchorStyles.Right))));
          this.HrCAtDesc2TExt.AutoLoadFromSource = true;
          this.HrCAtDesc2TExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.HrCAtDesc2TExt.Font = new System.Drawing.Font("Courier New", 10F);
          this.HrCAtDesc2TExt.Location = new System.Drawing.Point(3, 17);
          this.HrCAtDesc2TExt.Name = "HrCAtDesc2TExt";
          // Saves to "En_Full_Name", while the editor in the other panel saves to "Ps_Full_Name";
          // the group captions are "Description" and "Ps_Full_Name".
          this.HrCAtDesc2TExt.SaveInField = "En_Full_Name";
          this.HrCAtDesc2TExt.Size = new System.Drawing.Size(296, 106);
          this.HrCAtDesc2TExt.TabIndex = 6;
          this.HrCAtDesc2TExt.Text = "";
          this.HrCAtDesc2TExt.Value = "";
          // 
          // obdavoSplitContainer1
          // 
          this.obdavoSplitContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
                      | AnchorStyles.Right))));
          this.obdavoSplitContainer1.BackColor = System.Drawing.Color.Transparent;
          this.obdavoSplitContainer1.Location = new System.Drawing.Point(4, 37);
          this.obdavoSplitContainer1.Name = "obdavoSplitContainer1";
          // 
          // obdavoSplitContainer1.Panel1
          // 
          this.obdavoSplitContainer1.Panel1.Controls.Add(this.HrCAtDesc2Text);
          // Panel1 (left of the splitter) holds the "Description" group; Panel2 holds the
          // "Ps_Full_Name" group.
          this.obdavoSplitContainer1.Panel1Word = "";
          // 
          // obdavoSplitContainer1.Panel2
          // 
          this.obdavoSplitContainer1.Panel2.Controls.Add(this.HrCAtDescText);
          this.obdavoSplitContainer1.Panel2Word = "";
          this.obdavoSplitContainer1.Size = new System.Drawing.Size(632, 126);
          // Panel1 gets 302 pixels, matching the 302-wide HrCAtDesc2Text group. The 632-pixel
          // container then leaves 632 − 302 − 326 = 4 pixels for the splitter beside the 326-wide
          // HrCAtDescText group.
          this.obdavoSplitContainer1.SplitterDistance = 302;
          this.obdavoSplitContainer1.TabIndex = 82;
          // 
          // radioButton2
          // 
          this.radioButton2.AutoLoadFromRecord = true;
          this.radioButton2.AutoSaveFromRecord = true;
          // Pairs with radioButton1 below: both set SaveInField to "ValueType" and
          // EquationDependonit to "HrTaType", and they differ only by CheckedValue 1 versus 0.
          this.radioButton2.CheckedValue = 1;
          this.radioButton2.DefaultValue = true;
          this.radioButton2.EquationDependonit = "HrTaType";
          this.radioButton2.Location = new System.Drawing.Point(286, 16);
          this.radioButton2.MyControl = null;
          this.radioButton2.Name = "radioButton2";
          this.radioButton2.SaveInField = "ValueType";
          this.radioButton2.Size = new System.Drawing.Size(141, 19);
          this.radioButton2.TabIndex = 84;
          this.radioButton2.Text = "رخصة مرضية";
          this.radioButton2.Word = "رخصة مرضية";
          // 
          // radioButton1
          // 
          this.radioButton1.AutoLoadFromRecord = true;
          this.radioButton1.AutoSaveFromRecord = true;
          // This button starts checked, so CheckedValue 0 is the state shown at design time.
          this.radioButton1.Checked = true;
          this.radioButton1.CheckedValue = 0;
          this.radioButton1.DefaultValue = true;
          this.radioButton1.EquationDependonit = "HrTaType";
          this.radioButton1.Location = new System.Drawing.Point(123, 16);
          this.radioButton1.MyControl = null;
          this.radioButton1.Name = "radioButton1";
          this.radioButton1.SaveInField = "ValueType";
          this.radioButton1.Size = new System.Drawing.Size(141, 19);
          this.radioButton1.TabIndex = 83;
          this.radioButton1.Text = "رخصة أداء";
          this.radioButton1.Word = "رخصة أداء";
          // 
          // HrCAtColorLabel
          // 
          this.HrCAtColorLabel.Location = new System.Drawing.Point(13, 16);
          this.HrCAtColorLabel.Name = "HrCAtColorLabel";
          this.HrCAtColorLabel.Size = new System.Drawing.Size(90, 19);
          this.HrCAtColorLabel.TabIndex = 85;
          this.HrCAtColorLabel.Text = "نوع الرخصة";
          this.HrCAtColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.HrCAtColorLabel.Word = "نوع الرخصة";
          // 
          // obdavoGroupBox1
          // 
          this.obdavoGroupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
                      | AnchorStyles.Right))));
          this.obdavoGroupBox1.BackColor = System.Drawing.Color.Transparent;
          this.obdavoGroupBox1.Controls.Add(this.obdavoSplitContainer1);
          this.obdavoGroupBox1.Controls.Add(this.HrCAtColorLabel);
          this.obdavoGroupBox1.Controls.Add(this.radioButton1);
          this.obdavoGroupBox1.Controls.Add(this.radioButton2);
          // Occupies the same rectangle as HrCAtHolidayOptsGB, at (10,148) and 641 x 169. Its
          // bottom edge at 148 + 169 = 317 clears the button row at y 322. Because the radio
          // buttons are children of this group, hiding the group also hides them.
          this.obdavoGroupBox1.Location = new System.Drawing.Point(10, 148);
          this.obdavoGroupBox1.Name = "obdavoGroupBox1";
          this.obdavoGroupBox1.RelatedControl = null;
          this.obdavoGroupBox1.ReplasmentLabel = "";
          this.obdavoGroupBox1.Size = new System.Drawing.Size(641, 169);
          this.obdavoGroupBox1.TabIndex = 86;
          this.obdavoGroupBox1.TabStop = false;
          this.obdavoGroupBox1.Text = "Description";
          this.obdavoGroupBox1.Word = "Description";
          // 
          // HrCAtHolidayOptsGB
          // 
          this.HrCAtHolidayOptsGB.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
                      | AnchorStyles.Right))));
          this.HrCAtHolidayOptsGB.BackColor = System.Drawing.Color.Transparent;
          this.HrCAtHolidayOptsGB.Controls.Add(this.HrCAtHolidayOptsMultiLabel);
          this.HrCAtHolidayOptsGB.Controls.Add(this.HrCAtHolidayOptsRepLabel);
          this.HrCAtHolidayOptsGB.Controls.Add(this.HrCAtHolidayOptsRep);
          this.HrCAtHolidayOptsGB.Controls.Add(this.HrCAtHolidayOptsMulti);
          this.HrCAtHolidayOptsGB.Controls.Add(this.HrCAtHalfAbsenceTimeObligatedEnd);
          this.HrCAtHolidayOptsGB.Controls.Add(this.HrCAtHalfAbsenceTimeObligatedStart);
          this.HrCAtHolidayOptsGB.Location = new System.Drawing.Point(10, 148);
          this.HrCAtHolidayOptsGB.Name = "HrCAtHolidayOptsGB";
          this.HrCAtHolidayOptsGB.RelatedControl = null;
          this.HrCAtHolidayOptsGB.ReplasmentLabel = "";
          this.HrCAtHolidayOptsGB.Size = new System.Drawing.Size(641, 169);
          this.HrCAtHolidayOptsGB.TabIndex = 87;
          this.HrCAtHolidayOptsGB.TabStop = false;
          this.HrCAtHolidayOptsGB.Text = "Description";
          // Hidden at design time; WhenLoaded shows it, and hides obdavoGroupBox1, only when
          // HrTaType is 0.
          this.HrCAtHolidayOptsGB.Visible = false;
          this.HrCAtHolidayOptsGB.Word = "Description";
          // 
          // HrCAtHolidayOptsMultiLabel
          // 
          this.HrCAtHolidayOptsMultiLabel.Location = new System.Drawing.Point(188, 88);
          this.HrCAtHolidayOptsMultiLabel.Name = "HrCAtHolidayOptsMultiLabel";
          this.HrCAtHolidayOptsMultiLabel.Size = new System.Drawing.Size(226, 19);
          this.HrCAtHolidayOptsMultiLabel.TabIndex = 86;
          this.HrCAtHolidayOptsMultiLabel.Text = "(0 = بدون قاعدة عطلة)";
          this.HrCAtHolidayOptsMultiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.HrCAtHolidayOptsMultiLabel.Word = "(0 = بدون قاعدة عطلة)";
          // 
          // HrCAtHolidayOptsRepLabel
          // 
          this.HrCAtHolidayOptsRepLabel.Location = new System.Drawing.Point(188, 17);
          this.HrCAtHolidayOptsRepLabel.Name = "HrCAtHolidayOptsRepLabel";
          this.HrCAtHolidayOptsRepLabel.Size = new System.Drawing.Size(226, 19);
          this.HrCAtHolidayOptsRepLabel.TabIndex = 86;
          this.HrCAtHolidayOptsRepLabel.Text = "(0 = للأبد)";
          this.HrCAtHolidayOptsRepLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.HrCAtHolidayOptsRepLabel.Word = "(0 = للأبد)";
          // 
          // HrCAtHolidayOptsRep
          // 
          this.HrCAtHolidayOptsRep.AllowPart = false;
          // All four numeric inputs use DefaultValue 1. If a record is left at those values,
          // Savify's checks all pass: Start and Multi are non-zero, and Rep and End are both
          // non-zero.
          this.HrCAtHolidayOptsRep.DefaultValue = 1;
          this.HrCAtHolidayOptsRep.EquationDependonit = null;
          this.HrCAtHolidayOptsRep.LinkedDatabase = Dalratra.Classes.DataLinks.MySql;
          this.HrCAtHolidayOptsRep.Location = new System.Drawing.Point(330, 117);
          // The int-array decimal constructor takes the low, middle and high words plus a flags
          // word, so {31,0,0,0} is plain 31. This input and HrCAtHolidayOptsMulti accept up to 31,
          // and the two HalfAbsence inputs accept up to 12.
          this.HrCAtHolidayOptsRep.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
          this.HrCAtHolidayOptsRep.Name = "HrCAtHolidayOptsRep";
          this.HrCAtHolidayOptsRep.SaveInField = "AtLimtYearsNumber";
          this.HrCAtHolidayOptsRep.Size = new System.Drawing.Size(236, 21);
          this.HrCAtHolidayOptsRep.TabIndex = 0;
          this.HrCAtHolidayOptsRep.Word = "رخصة كل سنوات";
          // 
          // HrCAtHolidayOptsMulti
          // 
          this.HrCAtHolidayOptsMulti.AllowPart = false;
          this.HrCAtHolidayOptsMulti.DefaultValue = 1;
          this.HrCAtHolidayOptsMulti.EquationDependonit = null;
          this.HrCAtHolidayOptsMulti.LinkedDatabase = Dalratra.Classes.DataLinks.MySql;
          this.HrCAtHolidayOptsMulti.Location = new System.Drawing.Point(330, 54);
          this.HrCAtHolidayOptsMulti.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
          this.HrCAtHolidayOptsMulti.Name = "HrCAtHolidayOptsMulti";
          this.HrCAtHolidayOptsMulti.SaveInField = "AtObligedDaysLeaveWorkingNumber";
          this.HrCAtHolidayOptsMulti.Size = new System.Drawing.Size(236, 21);
          this.HrCAtHolidayOptsMulti.TabIndex = 0;
          this.HrCAtHolidayOptsMulti.Word = "رخصة كل سنوات";
          // 
          // HrCAtHalfAbsenceTimeObligatedEnd
          // 
          this.HrCAtHalfAbsenceTimeObligatedEnd.AllowPart = false;
          this.HrCAtHalfAbsenceTimeObligatedEnd.DefaultValue = 1;
          this.HrCAtHalfAbsenceTimeObligatedEnd.EquationDependonit = null;
          this.HrCAtHalfAbsenceTimeObligatedEnd.LinkedDatabase = Dalratra.Classes.DataLinks.MySql;
          this.HrCAtHalfAbsenceTimeObligatedEnd.Location = new System.Drawing.Point(28, 117);
          this.HrCAtHalfAbsenceTimeObligatedEnd.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
          this.HrCAtHalfAbsenceTimeObligatedEnd.Name = "HrCAtHalfAbsenceTimeObligatedEnd";
          this.HrCAtHalfAbsenceTimeObligatedEnd.SaveInField = "AtHalfAbsenceTimeObligatedEnd";
          this.HrCAtHalfAbsenceTimeObligatedEnd.Size = new System.Drawing.Size(236, 21);
          this.HrCAtHalfAbsenceTimeObligatedEnd.TabIndex = 0;
          this.HrCAtHalfAbsenceTimeObligatedEnd.Word = "أيام عمل لعطلة حتى";
          // 
          // HrCAtHalfAbsenceTimeObligatedStart
          // 
          this.HrCAtHalfAbsenceTimeObligatedStart.AllowPart = false;
          this.HrCAtHalfAbsenceTimeObligatedStart.DefaultValue = 1;
          this.HrCAtHalfAbsenceTimeObligatedStart.EquationDependonit = null;
          this.HrCAtHalfAbsenceTimeObligatedStart.LinkedDatabase = Dalratra.Classes.DataLinks.MySql;
          this.HrCAtHalfAbsenceTimeObligatedStart.Location = new System.Drawing.Point(28, 53);
          this.HrCAtHalfAbsenceTimeObligatedStart.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
          this.HrCAtHalfAbsenceTimeObligatedStart.Name = "HrCAtHalfAbsenceTimeObligatedStart";
          // The column name here has no "Start" suffix, unlike the "AtHalfAbsenceTimeObligatedEnd"
          // column of its pair.
          this.HrCAtHalfAbsenceTimeObligatedStart.SaveInField = "AtHalfAbsenceTimeObligated";
          this.HrCAtHalfAbsenceTimeObligatedStart.Size = new System.Drawing.Size(236, 21);
          this.HrCAtHalfAbsenceTimeObligatedStart.TabIndex = 0;
          this.HrCAtHalfAbsenceTimeObligatedStart.Word = "أيام عمل لعطلة حتى";
          // 
          // f_HrCAbsenceTypes
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          // The 656 x 352 client area fits the six base buttons on row y 322, at x 90 to 560 in
          // steps of 94.
          this.ClientSize = new System.Drawing.Size(656, 352);
          this.Controls.Add(this.HrCAtIdTExt);
          this.Controls.Add(this.HrCAtIdNumber);
          this.Controls.Add(this.HrCAtName);
          this.Controls.Add(this.HrCAtDesc);
          this.Controls.Add(this.HrCAtHolidayOptsGB);
          this.Controls.Add(this.obdavoGroupBox1);
          this.Name = "f_HrCAbsenceTypes";
          // The same table that ShowMe queries to fill MainRow.
          this.SaveInTable = "HrCAbsences";
          this.Text = "أنواع الرخص";
          this.Word = "أنواع الرخص";
          // WhenLoaded runs on FormWillBeLoad, and Savify runs on BeforeDataSave, where setting
          // Cancel stops the save.
          this.FormWillBeLoad += new EventHandler(WhenLoaded);
          this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(Savify);
          // SetChildIndex(…, 0) moves each control to the front, so every later call lands above
          // the earlier ones. The buttons end on top, and HrCAtHolidayOptsGB sits above
          // obdavoGroupBox1 where the two overlap.
          this.Controls.SetChildIndex(obdavoGroupBox1, 0);
          this.Controls.SetChildIndex(HrCAtHolidayOptsGB, 0);
          this.Controls.SetChildIndex(HrCAtDesc, 0);
          this.Controls.SetChildIndex(HrCAtName, 0);
          this.Controls.SetChildIndex(HrCAtIdNumber, 0);
          this.Controls.SetChildIndex(HrCAtIdTExt, 0);
          this.Controls.SetChildIndex(BtnPrint, 0);
          this.Controls.SetChildIndex(BtnClose, 0);
          this.Controls.SetChildIndex(BtnDelete, 0);
          this.Controls.SetChildIndex(BtnUpdate, 0);
          this.Controls.SetChildIndex(BtnNew, 0);
          this.Controls.SetChildIndex(BtnInsert, 0);
          ((ISupportInitialize)(this.Errp)).EndInit();
          // Layout resumes from the innermost containers outward. ResumeLayout(false) skips an
          // immediate pass, and PerformLayout on the two group boxes then applies the anchoring of
          // their children once.
          this.HrCAtDescText.ResumeLayout(false);
          this.HrCAtDesc2Text.ResumeLayout(false);
          obdavoSplitContainer1.Panel1.ResumeLayout(false);
          obdavoSplitContainer1.Panel2.ResumeLayout(false);
          obdavoSplitContainer1.ResumeLayout(false);
          this.obdavoGroupBox1.ResumeLayout(false);
          this.obdavoGroupBox1.PerformLayout();
          this.HrCAtHolidayOptsGB.ResumeLayout(false);
          this.HrCAtHolidayOptsGB.PerformLayout();
          ((ISupportInitialize)(this.HrCAtHolidayOptsRep)).EndInit();
          ((ISupportInitialize)(this.HrCAtHolidayOptsMulti)).EndInit();
          ((ISupportInitialize)(this.HrCAtHalfAbsenceTimeObligatedEnd)).EndInit();
          ((ISupportInitialize)(this.HrCAtHalfAbsenceTimeObligatedStart)).EndInit();
          // The final form-level pass runs after every child is in place, so anchors are computed
          // against the finished 656 x 352 layout.
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      /// <summary>
      /// MainRow starts as null, so a caller must use ShowMe(OnID, MainID) before the form loads,
      /// because WhenLoaded reads MainRow during FormWillBeLoad.
      /// </summary>
      public HrCAbsenceTypes()
          : base()
      {
          components = null;
          MainRow = null;
          PdxHcATextBoxMySql();
      }

      /// <summary>
      /// Loads the record to edit and then shows the form. Both ids are pasted into the SQL text
      /// without quotes, so they have to be numeric strings for the queries to parse.
      /// </summary>
      public void ShowMe(string OnID, string MainID)
      {
          // When Functions.NoText reports MainID as having no text, MainID is looked up as the
          // Ps_Code of the row whose Ps_No equals OnID. For example, OnID "7" selects Ps_Code
          // where Ps_No = 7, and that value becomes MainID.
          if (Functions.NoText(MainID)) MainID = Functions.GetString("Select Ps_Code From HrCAbsences Where " + "Ps_No = " + OnID + "", DataAccessingType.MySql);
          // The record is then chosen by Ps_No = MainID, so the code found above is used as a
          // Ps_No value.
          MainRow = Functions.GetTBReader("Select * From HrCAbsences Where Ps_No = " + MainID + "", DataAccessingType.MySqlReader);
          // Moves the reader onto the first row; a row has to exist, because later
          // GetInt("HrTaType") calls read from this position.
          MainRow.Read();
          // Stores the key under "Ps_Code" before the form opens, so the key is in place before
          // any save.
          KeysToSave["Ps_Code"] = MainID;
          // Hands over to the one-argument ShowMe overload with the original OnID.
          ShowMe(OnID);
      }

      /// <summary>
      /// Runs on FormWillBeLoad. It first gives both script editors the keyword list from
      /// HRStaticsTools.GetFunctions, then chooses which panel fills the shared rectangle from the
      /// loaded HrTaType.
      /// </summary>
      private void WhenLoaded(object c, EventArgs e)
      {
          HrCAtDescTExt.SetKeyWords(HRStaticsTools.GetFunctions());
          HrCAtDesc2TExt.SetKeyWords(HRStaticsTools.GetFunctions());
          // HrTaType comes from the record as it was loaded, not from the radio buttons, which
          // save to "ValueType".
          int Tyo = MainRow.GetInt("HrTaType");
          // A non-zero type returns early and keeps the design-time state: description group and
          // radio buttons visible, holiday options hidden.
          if (Tyo != 0) return;
          obdavoGroupBox1.Visible = false;
          HrCAtHolidayOptsGB.Visible = true;
      }

      /// <summary>
      /// Runs on BeforeDataSave and checks only records whose loaded HrTaType is 0; any other type
      /// saves without these checks. The first failing rule marks its input through ShowError and
      /// sets e.Cancel, so only one error is shown per attempt.
      /// </summary>
      private void Savify(object c, System.ComponentModel.CancelEventArgs e)
      {
          // The type is read from MainRow, which is not re-read while the form is open, so the
          // rules that apply are fixed when the record loads.
          if(MainRow.GetInt("HrTaType") == 0)
          {
              // Start is always required for type 0; a value of 0 cancels the save before any
              // other input is looked at.
              if (HrCAtHalfAbsenceTimeObligatedStart.Value == 0)
              {
                  ShowError(HrCAtHalfAbsenceTimeObligatedStart);
                  e.Cancel = true;
                  return;
              } else if (HrCAtHolidayOptsMulti.Value == 0)
              {
                  // Multi is checked only after Start has passed, so a record with both at 0
                  // reports only Start.
                  ShowError(HrCAtHolidayOptsMulti);
                  e.Cancel = true;
                  return;
              } else if ((HrCAtHolidayOptsRep.Value != 0) || (HrCAtHalfAbsenceTimeObligatedEnd.Value != 0))
              {
                  // Rep and End are checked as a pair. Both 0 skips this block and the save goes
                  // on, both non-zero passes, and exactly one non-zero fails on the zero one. For
                  // example, Start 3, Multi 2, Rep 5 and End 0 reaches this point, passes Rep, and
                  // then cancels on End.
                  if (HrCAtHolidayOptsRep.Value == 0)
                  {
                      ShowError(HrCAtHolidayOptsRep);
                      e.Cancel = true;
                      return;
                  } else if (HrCAtHalfAbsenceTimeObligatedEnd.Value == 0)
                  {
                      // Reached only when Rep is non-zero, so End at 0 is the only way left for
                      // the pair to fail.
                      ShowError(HrCAtHalfAbsenceTimeObligatedEnd);
                      e.Cancel = true;
                      return;
                  }else return;
              }else return;
          } else return;
      }
    }
}
