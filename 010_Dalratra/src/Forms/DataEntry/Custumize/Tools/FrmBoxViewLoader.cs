/*
 * Shows one coloured box per distinct Val1 row of a customizable query in a flow panel, and passes
 * the selected box's value back to the base loader. On each data reload, RepairTable adds the
 * current filter once and a sort clause to CustomizeScript, clears the box texts, and reads every
 * row. For each row, CoCoControl creates or reuses the box keyed by Val1 and gives it its first
 * non-empty head text and colour. CheckBoxView then hides boxes whose Val1 is absent from a reader
 * built from the filter. Property rows set box size and fill mode, and parameter or value requests
 * are answered from the selected box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;
using Orientation = Elegant.Ui.Orientation;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class FrmBoxViewLoader : MenuActionsFormLoader
    {
        private System.ComponentModel.IContainer components = null;
        // Column-name prefixes of the box rows and the parameter marks of a box's statement; their texts are not in the tree,
        // so each holds its own name.
        private const string HeadCol = "HeadCol";
        private const string ColorCol = "ColorCol";
        private const string UserCondPara = "UserCondPara";
        private const string UserNMParChar = "UserNMParChar";
        internal YxBoxFlowLayoutPanel BoxPanel;
        /// <summary>
        /// Stays true until the current filter has been added to CustomizeScript, so later reloads
        /// do not add it again.
        /// </summary>
        private bool tBackStart;
        private TBReader TBReader;
        /// <summary>
        /// Holds whether the last CheckBoxView ran with a non-empty filter, so the first empty
        /// filter after a filtered one still gets past the early exit.
        /// </summary>
        private bool mmmLoad;
        /// <summary>
        /// Built lazily by New_Val on the first text that needs substitution.
        /// </summary>
        private List<TowStringsAndInt> TowStingsIntList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            BoxPanel = new YxBoxFlowLayoutPanel();
            TbTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            SuspendLayout();
            // 
            // TabMain
            // 
            TabMain.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            TabMain.CustomColors.CaptionCloseIcon = Color.FromArgb(32, 74, 135);
            TabMain.CustomColors.CaptionExpandIcon = Color.FromArgb(32, 74, 135);
            TabMain.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            TabMain.CustomColors.CaptionGradientEnd = Color.FromArgb(186, 189, 182);
            TabMain.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            TabMain.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            TabMain.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            TabMain.CustomColors.CaptionText = Color.FromArgb(32, 74, 135);
            TabMain.CustomColors.CollapsedCaptionText = Color.FromArgb(32, 74, 135);
            TabMain.CustomColors.ContentGradientBegin = Color.FromArgb(186, 189, 182);
            TabMain.CustomColors.ContentGradientEnd = Color.FromArgb(252, 252, 252);
            TabMain.CustomColors.InnerBorderColor = Color.FromArgb(136, 138, 133);
            TabMain.Location = new Point(372, 148);
            TabMain.MinimumSize = new Size(27, 27);
            TabMain.Size = new Size(286, 632);
            // 
            // TbOptions
            // 
            TbOptions.CustomColors.BackColor = Color.FromArgb(186, 189, 182);
            TbOptions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            TbOptions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            TbOptions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            TbOptions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            TbOptions.CustomColors.CaptionCloseIcon = Color.FromArgb(32, 74, 135);
            TbOptions.CustomColors.CaptionExpandIcon = Color.FromArgb(32, 74, 135);
            TbOptions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            TbOptions.CustomColors.CaptionGradientEnd = Color.FromArgb(186, 189, 182);
            TbOptions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            TbOptions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            TbOptions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            TbOptions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            TbOptions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            TbOptions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            TbOptions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            TbOptions.CustomColors.CaptionSelectedText = Color.FromArgb(32, 74, 135);
            TbOptions.CustomColors.CaptionText = Color.FromArgb(32, 74, 135);
            TbOptions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            TbOptions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            TbOptions.CustomColors.InnerBorderColor = Color.FromArgb(136, 138, 133);
            TbOptions.Size = new Size(286, 577);
            // 
            // pnlBoxes
            // 
            BoxPanel.AutoScroll = true;
            BoxPanel.BackColor = Color.WhiteSmoke;
            BoxPanel.Dock = DockStyle.Fill;
            BoxPanel.Location = new Point(0, 148);
            BoxPanel.Name = "pnlBoxes";
            BoxPanel.Size = new Size(372, 632);
            BoxPanel.TabIndex = 1;
            // 
            // FrmBoxViewLoader
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            ClientSize = new Size(658, 780);
            Controls.Add(BoxPanel);
            Text = "گزارش پویشی";
            Controls.SetChildIndex(TabMain, 0);
            Controls.SetChildIndex(BoxPanel, 0);
            TbTools.ResumeLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ResumeLayout(false);

        }

        public FrmBoxViewLoader()
        {
            GC.Collect(3);
            GC.WaitForPendingFinalizers();

            components = null;
            mmmLoad = false;
            TBReader = null;
            tBackStart = true;

            InitializeComponent();
            // Handlers are attached after InitializeComponent, because they all use BoxPanel.
            PropertyLoad += new System.EventHandler(FrmBoxViewLoader_PropertyLoad);
            ParamsCalled += new StringAndBoolEventHandler(FrmBoxViewLoader_ParamsCalled);
            ValueCalled += new StringAndBoolEventHandler(FrmBoxViewLoader_ValueCalled);
            DataReload += new EventHandler(FrmBoxViewLoader_DataReload);
        }

        private void FrmBoxViewLoader_DataReload(object o, EventArgs a)
        {
            // RepairTable must run first: it sets the TBReader field, and CheckBoxView returns
            // early while that field is null.
            RepairTable();
            CheckBoxView();
        }

        private void CheckBoxView()
        {
            if (TBReader == null) return;
            SavedFilter = CurrentFilter = "";
            ApplyFilter(false);
            // CurrentFilter is read back after ApplyFilter, so the guide is whatever the base
            // class rebuilds from the cleared filters.
            string GuideVal = CurrentFilter;
            if (!mmmLoad && GuideVal.NoText()) return;
            mmmLoad = !GuideVal.NoText();
            TBReader tr = TBReader.GetTBReader(GuideVal);
            if (tr == null || tr.Count == 0)
            {
                return;
            }
            foreach (Control c in BoxPanel.Controls)
            {
                // Each box's Tag holds its Val1, so a box stays visible only if the filtered
                // reader has a row with that Val1.
                c.Visible = tr.RecordExists("Val1='" + c.Tag + "'");
            }
        }

        private void FrmBoxViewLoader_ValueCalled(ref StringAndBool c)
        {
            c.StringValue =(BoxPanel.Value);
        }

        private void FrmBoxViewLoader_ParamsCalled(ref StringAndBool c)
        {
            // Every mark is replaced by the selected value as a quoted SQL literal with single
            // quotes doubled; a null value gives ''. For example, O'Neil becomes 'O''Neil'.
            c.StringValue = c.StringValue.Replace(UserCondPara, 
                                        "'" + (BoxPanel.Value ?? "").Replace("'", "''") + "'");
        }
        public string SelectedGuide
        {
            get
            {
                return BoxPanel.Value;
            }
        }
        private void FrmBoxViewLoader_PropertyLoad(object sender, EventArgs e)
        {
            if (sender is TBReader)
            {
                TBReader tb = (TBReader)sender;
                // Val3 carries a property code and Val4 its number: PSB sets the box width, PSBH
                // the height, and UBT above zero turns on single fill colour. Any other code is
                // ignored.
                string s = tb.GetString("Val3").ChckDBNull();
                
                    switch (s)
                    {
                        case "PSB":
                            BoxPanel.BoxSize.Width = tb.GetInt("Val4");
                            break;
                        case "PSBH":
                            BoxPanel.BoxSize.Height = tb.GetInt("Val4");
                            break;
                        case "UBT":
                            BoxPanel.SingleFillColor=tb.GetInt("Val4") > 0;
                            break;
                    }
            }
        }

        private void RepairTable()
        {
            // A script shorter than 10 characters is taken as no script, and TBReader is left as
            // it was.
            if (CustomizeScript.Length < 10) return;
            if (tBackStart && !CurrentFilter.NoText())
            {
                tBackStart = false;

                // For example, "Select * from T" with filter "X=1" becomes "Select * from T Where
                // X=1", and then gains " Order By Val1" below.
                if (CustomizeScript.HasWhereCondition()) 
                    CustomizeScript = CustomizeScript + " and " + CurrentFilter;
                else 
                    CustomizeScript = CustomizeScript + " Where " + CurrentFilter;
            }
            // The check is case-insensitive and needs spaces around the words, so a script that
            // already sorts keeps its own order.
            if (CustomizeScript.ToLower().IndexOf(" order by ") < 0) CustomizeScript = CustomizeScript + " Order By Val1";

            // Texts are cleared before rereading, so a box whose row yields no head text is left
            // blank.
            foreach (Control c in BoxPanel.Controls)
            {
                c.Text = "";
            }
            TBReader = CustomizeScript.GetTBReader();
            while (TBReader.Read())
            {
                CoCoControl(TBReader);
            }
        }

        private void CoCoControl(TBReader TBReader)
        {
            bool Loaded = false;
            bool ColorLoaded = false;
            string StValue = TBReader.GetString("Val1").ChckDBNull();
            BoxViewControl bp = null;
            // Boxes are keyed by Val1, so a new box is added, with the Tip caption and its
            // double-click handler, only the first time a value appears.
            if (BoxPanel.ControlExists(StValue))
                bp = BoxPanel[StValue];
            else
            {
                bp = BoxPanel.AddBox(StValue, TBReader.GetString(Tip));
                bp.DoubleClick += new EventHandler(t_DoubleClick);
            }
            
            // Scans columns 1 to CardRowCount and takes the first non-empty head and colour
            // separately. For example, with HeadCol1 empty, HeadCol2 "A" and ColorCol1 set, the
            // colour comes at i=0 and the text at i=1, where the loop stops.
            int i = 0;
            for (; i < CardRowCount; i++)
            {
                if (!Loaded && !TBReader[HeadCol + (i + 1)].NoText())
                {
                    Loaded = true;
                    bp.AddText(New_Val(TBReader.GetString(HeadCol + (i + 1)), TBReader));
                }
                if (!ColorLoaded && !TBReader[ColorCol + (i + 1)].NoText())
                {
                    ColorLoaded = true;
                    // The colour column holds an ARGB integer.
                    bp.BoxColor = Color.FromArgb(TBReader.GetInt(ColorCol + ( i + 1)));
                }
                bp.Refresh();

                if (Loaded && ColorLoaded) break;
            }
            if(!ColorLoaded)bp.BoxColor = bp.DefaultColor;
        }

        private void t_DoubleClick(object sender, EventArgs e)
        {
            // Loads the record whose key is the box's Tag, which is its Val1.
            LoadValues(((Control)sender).Tag.ChckDBNull());
        }

        private string New_Val(string Value, TBReader TBReader)
        {
            // Only text containing the UserNMParChar mark is substituted; any other text is
            // returned as it is.
            if (Value.GetString().Trim().IndexOf(UserNMParChar) >= 0)
            {
                if (TowStingsIntList == null)
                {
                    TowStingsIntList = new List<TowStringsAndInt>();
                    TowStingsIntList.Add(new TowStringsAndInt("&UserName", "Val1", 0));
                    TowStingsIntList.Add(new TowStringsAndInt("&L_Date", " Val3 <> 'PSBH'",1));
                    TowStingsIntList.Add(new TowStringsAndInt("&Letter_A", " Val3 <> 'PSBH'", 1));

                }
                foreach (TowStringsAndInt tsi in TowStingsIntList)
                {
                    // Type 0 replaces the token with the row's Value2 column, as a quoted literal
                    // or Null when empty. Type 1 looks up a control named Value2 on this form and
                    // inserts its CrValue; if no such control is found, the token stays.
                    switch (tsi.Number)
                    {
                        case 0:
                            if (TBReader[tsi.Value2].NoText()) Value = Value.Replace(tsi.Value1, "Null");
                                else Value = Value.Replace(tsi.Value1, "'" + (TBReader.GetString(tsi.Value2) ?? "").Replace("'", "''") + "'");
                            break;
                        case 1:
                            Control ct = Functions.FindControl(tsi.Value2, this);
                            if (ct != null)
                            {
                                Value = Value.Replace(tsi.Value1, ct.CrValue(""));
                            }
                            break;

                    }

                }
                return Value.GetString();
            }
            return Value;
        }

        private string Tip
        {
            get
            {
                // This caption is passed to AddBox for each new box; card types not listed get the
                // last caption.
                switch (CardType)
                {
                    case ICardType.AgentsCards:
                        return "ماهیت";
                    case ICardType.Projects:
                        return "کد فعالیت";
                    case ICardType.Branches:
                        return "کد شعبه";
                    case ICardType.Items:
                        return "کالا";
                    case ICardType.ItemsGroups:
                        return "گروه کالا";
                    case ICardType.CostCenters:
                        return "مرکز هزینه";
                }
                return "تصویر کوچک";
            }
        }



        public void ShowMe(string Gd)
        {
            // The guide must be set before the base ShowMe runs.
            CurrentGuide = Gd;
            ShowMe();
        }

       
    }
}
