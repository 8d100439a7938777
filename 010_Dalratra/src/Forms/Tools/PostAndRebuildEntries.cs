/*
 * A fixed-size dialog fills two checklists on load from the readers returned by
 * DatabaseValues.UserBonds and UserBills, adds two operation choices and a two-item combo. Its OK
 * handler can call Functions.QuiqeBackUP, then asks a yes/no question. On yes it logs event 12,
 * sends one statement per checked item in each checklist through Functions.ExcuteThis with the
 * combo value as a filter, and can run sp_updatestats. The form closes either way.
 */
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
namespace Dalratra.Forms.Tools
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Controls.Explorer;
    using Dalratra.Controls.Forms;
    using Dalratra.Controls.XtraControls.XtrRibbon;

    public class PostAndRebuildEntries : XtrForm
    {
        private IContainer components = null;
        private StyledCheckBoxes chkBonds;
        private XtrButton cmdOk;
        private XtrButton cmdCnacel;
        private StyledCheckBoxes chkRebulid;
        private StyledCheckBoxes styledCheckBoxes1;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel2;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel4;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel3;
        private XtrDataCombo XtrBranches;

        public PostAndRebuildEntries()
        {
            this.InitializeComponent();
            // Images are assigned after InitializeComponent because the buttons exist only from
            // then on.
            this.cmdCnacel.Image = ProgramResource.BtCancel;
            this.cmdOk.Image = ProgramResource.Icon001;
        }

        /// <summary>
        /// Wired to FormLoaded, so the checklists stay empty until that event fires; each item
        /// takes its Cod column as its name, starts checked, and gets display text from GetName
        /// over two columns.
        /// </summary>
        private void InitialForm(object c, EventArgs e)
        {
            TBReader reader = DatabaseValues.UserBonds();
            while (reader.Read())
            {
                this.chkRebulid.AddChoice(reader.GetString("Cod"), true, reader.GetName("Name", "Name2"));
            }
            // Only bills returned for PermissionsCommand.UpdatePosted are offered in chkBonds.
            reader = DatabaseValues.UserBills(PermissionsCommand.UpdatePosted);
            while (reader.Read())
            {
                this.chkBonds.AddChoice(reader.GetString("Cod"), true, reader.GetName("bonName", "bonName2"));
            }
            this.styledCheckBoxes1.AddChoice("reIndex", "ایندکس های جدول دریافتها ورود اطلاعات باسازی شود", true);
            this.styledCheckBoxes1.AddChoice("rePost", "ترازنامه باسازی شود و  اصلاح خطاها", false);
            this.XtrBranches.AddItem(0, "کالای فعلی");
            this.XtrBranches.AddItem(1, "از مجموع شعبات");
            // Index 0 is preselected so the combo has a value (0 or 1) to concatenate into the
            // statements before the user touches it.
            this.XtrBranches.SelectedIndex = 0;
        }

        private void cmdOo_Click(object c, EventArgs e)
        {
            // The backup runs before the confirmation, so it happens even when the user then
            // answers no.
            if (this.styledCheckBoxes1["reIndex"].Checked)
            {
                Functions.QuiqeBackUP(true);
            }
            if (Functions.BooleanMessegeYesNo("نسبت به اصلاح ترازنامه اطمیان دارید ؟"))
            {
                DatabaseVoids.AddEventToData(12, 0, "");
                foreach (ListViewItem item in this.chkBonds.CheckedItems)
                {
                    // Single quotes in the code are doubled, so a code O'B becomes 'O''B' in the
                    // literal.
                    Functions.ExcuteThis("SELECT * FROM bills WHERE bnBon = '" + item.Name.Replace("'", "''") + "' AND billType = " + this.XtrBranches.Value);
                }
                foreach (ListViewItem item2 in this.chkRebulid.CheckedItems)
                {
                    // The code "5" is filtered on tanAcNo against the combo value instead of on
                    // tanBon.
                    if (item2.Name.ToUpper() == "5")
                    {
                        Functions.ExcuteThis("SELECT * FROM Tankhah_Daryaft WHERE tanVazeiat = 2 AND tanAcNo = '" + this.XtrBranches.Value + "'");
                    }
                    else
                    {
                        Functions.ExcuteThis("SELECT * FROM Tankhah_Daryaft WHERE tanVazeiat = 2  AND tanBon = '" + item2.Name.Replace("'", "''") + "' AND billType = " + this.XtrBranches.Value);
                    }
                }
                if (this.styledCheckBoxes1["rePost"].Checked)
                {
                    // sp_updatestats is the SQL Server procedure that refreshes table statistics.
                    DatabaseVoids.RunCommand("EXEC sp_updatestats");
                }
            }
            // Reached whether or not the user confirmed, so the dialog always closes after one
            // click.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkBonds = new StyledCheckBoxes();
            this.cmdOk = new XtrButton();
            this.cmdCnacel = new XtrButton();
            this.chkRebulid = new StyledCheckBoxes();
            this.styledCheckBoxes1 = new StyledCheckBoxes();
            this.obdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoLabel4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoLabel3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.XtrBranches = new XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // chkBonds
            // 
            this.chkBonds.CheckBoxes = true;
            this.chkBonds.DefaultValue = new string[0];
            this.chkBonds.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.chkBonds.Location = new System.Drawing.Point(489, 29);
            this.chkBonds.Name = "chkBonds";
            this.chkBonds.RightToLeftLayout = true;
            this.chkBonds.SaveInField = "";
            this.chkBonds.Size = new System.Drawing.Size(234, 370);
            this.chkBonds.TabIndex = 5;
            this.chkBonds.UseCompatibleStateImage = false;
            this.chkBonds.Value = "";
            this.chkBonds.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.chkBonds.View = System.Windows.Forms.View.Details;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdOk.Location = new System.Drawing.Point(241, 318);
            this.cmdOk.MyCommand = FormCommand.None;
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(242, 30);
            this.cmdOk.TabIndex = 12;
            this.cmdOk.Text = "Post & Rebuild";
            this.cmdOk.Word = "Post & Rebuild";
            this.cmdOk.Click += new System.EventHandler(this.cmdOo_Click);
            // 
            // cmdCnacel
            // 
            this.cmdCnacel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCnacel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCnacel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCnacel.Location = new System.Drawing.Point(241, 360);
            this.cmdCnacel.MyCommand = FormCommand.CloseForm;
            this.cmdCnacel.Name = "cmdCnacel";
            this.cmdCnacel.Size = new System.Drawing.Size(242, 30);
            this.cmdCnacel.TabIndex = 13;
            this.cmdCnacel.Text = "Cancel";
            this.cmdCnacel.Word = "Cancel";
            // 
            // chkRebulid
            // 
            this.chkRebulid.CheckBoxes = true;
            this.chkRebulid.DefaultValue = new string[0];
            this.chkRebulid.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.chkRebulid.Location = new System.Drawing.Point(0, 29);
            this.chkRebulid.Name = "chkRebulid";
            this.chkRebulid.RightToLeftLayout = true;
            this.chkRebulid.SaveInField = "";
            this.chkRebulid.Size = new System.Drawing.Size(235, 370);
            this.chkRebulid.TabIndex = 20;
            this.chkRebulid.UseCompatibleStateImage = false;
            this.chkRebulid.Value = "";
            this.chkRebulid.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.chkRebulid.View = System.Windows.Forms.View.Details;
            // 
            // styledCheckBoxes1
            // 
            this.styledCheckBoxes1.CheckBoxes = true;
            this.styledCheckBoxes1.DefaultValue = new string[0];
            this.styledCheckBoxes1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.styledCheckBoxes1.Location = new System.Drawing.Point(241, 41);
            this.styledCheckBoxes1.Name = "styledCheckBoxes1";
            this.styledCheckBoxes1.RightToLeftLayout = true;
            this.styledCheckBoxes1.SaveInField = "";
            this.styledCheckBoxes1.Size = new System.Drawing.Size(242, 235);
            this.styledCheckBoxes1.TabIndex = 21;
            this.styledCheckBoxes1.UseCompatibleStateImage = false;
            this.styledCheckBoxes1.Value = "";
            this.styledCheckBoxes1.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.styledCheckBoxes1.View = System.Windows.Forms.View.Details;
            // 
            // obdavoLabel2
            // 
            this.obdavoLabel2.Location = new System.Drawing.Point(0, 1);
            this.obdavoLabel2.Name = "obdavoLabel2";
            this.obdavoLabel2.Size = new System.Drawing.Size(235, 25);
            this.obdavoLabel2.TabIndex = 22;
            this.obdavoLabel2.Text = "جداول و بانکها";
            this.obdavoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel2.Word = "جداول و بانکها";
            // 
            // obdavoLabel4
            // 
            this.obdavoLabel4.Location = new System.Drawing.Point(489, 1);
            this.obdavoLabel4.Name = "obdavoLabel4";
            this.obdavoLabel4.Size = new System.Drawing.Size(234, 25);
            this.obdavoLabel4.TabIndex = 23;
            this.obdavoLabel4.Text = "بانکها";
            this.obdavoLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel4.Word = "بانکها";
            // 
            // obdavoLabel3
            // 
            this.obdavoLabel3.Location = new System.Drawing.Point(241, 13);
            this.obdavoLabel3.Name = "obdavoLabel3";
            this.obdavoLabel3.Size = new System.Drawing.Size(242, 25);
            this.obdavoLabel3.TabIndex = 23;
            this.obdavoLabel3.Text = "عملیات";
            this.obdavoLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel3.Word = "عملیات";
            // 
            // XtrBranches
            // 
            this.XtrBranches.ClearOnNew = false;
            this.XtrBranches.DataValue = null;
            this.XtrBranches.DefaultValue = null;
            this.XtrBranches.DisplayMemberIsTerm = false;
            this.XtrBranches.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.XtrBranches.DropDownControl = null;
            this.XtrBranches.IsDefine = false;
            this.XtrBranches.IsFillOnPress = null;
            this.XtrBranches.IsNeeded = false;
            this.XtrBranches.Location = new System.Drawing.Point(241, 288);
            this.XtrBranches.Name = "XtrBranches";
            this.XtrBranches.OrderField = "orderfield";
            this.XtrBranches.ReserveWord = "";
            this.XtrBranches.SaveInField = "";
            this.XtrBranches.SearchCondition = "";
            this.XtrBranches.Size = new System.Drawing.Size(242, 21);
            this.XtrBranches.Sorted = false;
            this.XtrBranches.SourceStatement = "";
            this.XtrBranches.TabIndex = 24;
            this.XtrBranches.ValueMemberFieldName = 223;
            this.XtrBranches.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.XtrBranches.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.XtrBranches.Word = "";
            // 
            // PostAndRebuildEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 399);
            this.Controls.Add(this.XtrBranches);
            this.Controls.Add(this.obdavoLabel4);
            this.Controls.Add(this.obdavoLabel3);
            this.Controls.Add(this.obdavoLabel2);
            this.Controls.Add(this.cmdCnacel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.chkRebulid);
            this.Controls.Add(this.chkBonds);
            this.Controls.Add(this.styledCheckBoxes1);
            this.Font = new System.Drawing.Font("B Lotus", 8.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PostAndRebuildEntries";
            this.Text = "اصلاح ترازنامه و ایندکس های پایگاه داده";
            this.Word = "اصلاح ترازنامه و ایندکس های پایگاه داده";
            this.FormLoaded += new System.EventHandler(this.InitialForm);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
