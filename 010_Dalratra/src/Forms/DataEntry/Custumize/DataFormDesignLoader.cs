/*
 * Hosts a customizable data-entry form whose fields are described by property tables of
 * PropertyName/PropertyValue rows. ShowMe or QuickAccess sets the card type and form name,
 * registers this loader with CustomizeTools and wires a right-to-left handler; QuickAccess also
 * prepares the controls and runs that handler at once. PrepareControlsFields fills the
 * control-to-field map that the string indexer reads, and FormProperty looks up single properties
 * through a cache tied to one table. The right-to-left handler re-applies each registered
 * control's direction, locks the form size and sorts the before-save controls once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using Dalratra.Classes;
using System.Linq;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using System.Data.OleDb;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using System.Drawing.Printing;
using System.Management;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public class DataFormDesignLoader : FormDataEntryDalratra
    {

        public ICardType CardType;
        public DataTable PropertiesTbl;
        /// <summary>
        /// Cache for FormProperty, valid only for the table held in SavePropreryTable; only found
        /// names are stored, so a missing name queries the table again on every call.
        /// </summary>
        private List<TowStringsValue> SaveProprery;
        private DataTable SavePropreryTable;
        /// <summary>
        /// Filled by PrepareControlsFields: Value1 is the control name passed to FindControl,
        /// Value2 the field name the indexer matches.
        /// </summary>
        private List<TowStringsValue> ControlNames;
        public List<TowStringsValue> BeforeSaveControls;
        /// <summary>
        /// Set by the first SortByNeed so later calls leave BeforeSaveControls untouched.
        /// </summary>
        private bool FastControls;
        public bool AutoSaveData;
        public List<SqlDataReader> MySetup;
        public StringsAndControlCollection ControlsToRefresh;
        private System.ComponentModel.IContainer components;
        public Dalratra.Controls.EnterDataXtra.SecurityComboBox CmbSecurity;
        private System.Windows.Forms.Panel GroupPanel;

        /// <summary>
        /// This procedure sorts the before-save controls by the depth of their path
        /// </summary>
        public void SortByNeed()
        {
            if (FastControls) return;

            if (BeforeSaveControls != null) {
                // Each pass moves the entry with the most backslashes among slots 0..F into slot
                // F, giving ascending depth; e.g. counts [2,0,1] become [1,0,2] after F=2 and
                // [0,1,2] after F=1.
                for (int F = BeforeSaveControls.Count - 1; F >= 0; F--)
                    for (int S = F - 1; S >= 0; S--)
                        if (BeforeSaveControls[F].Value2.CharCount("\\") < BeforeSaveControls[S].Value2.CharCount("\\"))
                        {
                            TowStringsValue TemDT = BeforeSaveControls[F];
                            BeforeSaveControls[F] = BeforeSaveControls[S];
                            BeforeSaveControls[S] = TemDT;
                        }
            }


            FastControls = true;
        }


        /// <summary>
        /// This procedure prepares the controls to fill their values
        /// </summary>
        public void PrepareControlsFields(DataTable PrDt)
        {
            // Replaces the previous map rather than merging; rows keep table order, so the indexer
            // uses the first row naming a field.
            ControlNames.Clear();

            foreach (DataRow Dr in PrDt.Rows)
                ControlNames.Add(new TowStringsValue(Functions.CString(Dr["PropertyName"]), Functions.CString(Dr["PropertyValue"])));
        }

     
        public DataFormDesignLoader()
        {
            CardType =  ICardType.AgentsCards;
            SaveProprery = new List<TowStringsValue>();
            ControlNames  = new List<TowStringsValue>();
            BeforeSaveControls = new List<TowStringsValue>();
            FastControls = false;
            AutoSaveData = false;
            MySetup = new List<SqlDataReader>();
            ControlsToRefresh = new StringsAndControlCollection();
            components = null;

            InitializeComponent();

            GroupPanel.Visible = false;

        }


        public void QuickAccess(ICardType Ctp, string CardKey, string OnCradKey)
        {
            Voids.QueckFindOn = true;
            CardType = Ctp;
            this.Name = CardKey;
            HidePreviewForPrint = true;
            CustomizeTools.SetLoaderForm(this);
            this.RightToLeftChanged += new EventHandler(DataFormDesignLoader_RightToLeftChanged);
            CurrentGuide = OnCradKey;
            PrepareControls(this);
            // Called directly so the refresh, size lock and one-time sort happen now instead of
            // waiting for a direction change.
            DataFormDesignLoader_RightToLeftChanged(this, null);
            DataEntryMethods.CheckDataFormMethods(this);
            OnFormShown(this);
        }


        public void ShowMe(ICardType Ctp, string CardKey, string OnKey, string ExtraCndt)
        {
            Voids.QueckFindOn = true;
            CardType = Ctp;
            this.Name = CardKey;
            CustomizeTools.SetLoaderForm(this);
            if (!ExtraCndt.NoText())
            {
                BtnNew.Enabled = false;
                // Example: DataCondition "A=1" with ExtraCndt "B=2" becomes "A=1 And B=2 "; New is
                // disabled whenever an extra condition is given.
                if (DataCondition.NoText()) DataCondition = ExtraCndt; else DataCondition += " And " + ExtraCndt + " ";
            }
            this.RightToLeftChanged += new EventHandler(DataFormDesignLoader_RightToLeftChanged);

            ShowMe(OnKey);
        }


        void DataFormDesignLoader_RightToLeftChanged(object sender, EventArgs e)
        {
            foreach (StringAndControl Prp in ControlsToRefresh.Items)
            {
                Control Control2Refresh = (Control)Prp.Control;
                RightToLeft RTL = Control2Refresh.RightToLeft;
                // Setting No and then the saved value gives the control two direction changes; a
                // control already at No sees none.
                Control2Refresh.RightToLeft = RightToLeft.No;
                Control2Refresh.RightToLeft = RTL;
            }

            // Equal minimum and maximum sizes stop the user from resizing the form away from its
            // current size.
            this.MinimumSize = this.MaximumSize = this.Size;
              
                SortByNeed();
        }


        /// <summary>
        /// This function retrieves the desire property value from property tabele
        /// </summary>
        /// <param name="PrName">the desire property name</param>
        /// <param name="PrDt">the property table which slice to use</param>
        /// <returns>a string with the property value</returns>
        public string FormProperty(string PrName, DataTable PrDt)
        {
            string FindNmae = PrName.Trim();

            // The cache holds values from one table only, so it starts over when another table is passed.
            if (!ReferenceEquals(PrDt, SavePropreryTable))
            {
                SaveProprery.Clear();
                SavePropreryTable = PrDt;
            }

            //First lets see if our data already exists
            foreach (var CP in SaveProprery)
            {
                // Within the current table the cache is keyed by the trimmed name.
                if (CP.Value1.Trim() == FindNmae) return CP.Value2;
            }

            DataView Dv = new DataView(PrDt);
            // Single quotes are doubled for the filter syntax, so a'b becomes 'a''b'; the
            // untrimmed name is used here.
            Dv.RowFilter = "PropertyName = '" + PrName.Replace("'", "''") + "' ";
            DataTable MyDt = Dv.ToTable();

            if (MyDt.Rows.Count > 0)
            {
                // Only the first matching row counts; the name is cached untrimmed but compared
                // trimmed.
                SaveProprery.Add(new TowStringsValue(PrName, MyDt.Rows[0]["PropertyValue"].CString()));
                return MyDt.Rows[0]["PropertyValue"].CString();
            }
            else return "";
        }


        public object this[string FldName]
        {
            get
            {
                string FldNm = FldName.Trim();

                foreach (var Prp in ControlNames)
                {
                    // The first pair whose field name matches wins; an unknown field gives an
                    // empty string rather than null.
                    if (Prp.Value2.Trim() == FldNm) return CustomizeTools.ControlValue(Functions.FindControl(Prp.Value1, this));
                }

                return "";
            }
        }


        private void DataFormDesignLoader_FormLoaded(object sender, EventArgs e) {}


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The SetChildIndex(…, 0) calls run in order, so CmbSecurity, set last, ends up at the
        /// front of the z-order ahead of the buttons; Errp stays between BeginInit and EndInit
        /// while the layout is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.CmbSecurity = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.GroupPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // CmbSecurity
            // 
            this.CmbSecurity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbSecurity.AllowAdd = false;
            this.CmbSecurity.AllowEdit = false;
            this.CmbSecurity.FilterControl = null;
            this.CmbSecurity.FilterCondition = "";
            this.CmbSecurity.FormattingEnabled = false;
            this.CmbSecurity.GuideField = "";
            this.CmbSecurity.ItemHeight = 23;
            this.CmbSecurity.KeyField = "";
            this.CmbSecurity.LinkField = "";
            this.CmbSecurity.Location = new System.Drawing.Point(10, 9);
            this.CmbSecurity.Name = "CmbSecurity";
            this.CmbSecurity.Size = new System.Drawing.Size(261, 21);
            this.CmbSecurity.Sorted = false;
            this.CmbSecurity.SecurityLevel = 18;
            this.CmbSecurity.ShowAll = false;
            this.CmbSecurity.TabIndex = 131;
            // 
            // GroupPanel
            // 
            this.GroupPanel.Location = new System.Drawing.Point(10, 36);
            this.GroupPanel.Name = "GroupPanel";
            this.GroupPanel.Size = new System.Drawing.Size(261, 100);
            this.GroupPanel.TabIndex = 132;
            // 
            // DataFormDesignLoader
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 317);
            this.Controls.Add(this.CmbSecurity);
            this.Controls.Add(this.GroupPanel);
            this.MaximizeBox = false;
            this.Name = "DataFormDesignLoader";
            this.Text = "DataFormDesignLoader";
            this.FormLoaded += new System.EventHandler(this.DataFormDesignLoader_FormLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.CmbSecurity, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
