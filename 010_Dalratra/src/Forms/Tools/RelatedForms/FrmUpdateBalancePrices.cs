/*
 * Copies product names and prices from the program's Firebird Products table into a GoodsLists
 * table on the SQL Server named in the path field, limited to the product groups checked in a
 * tree. On FormLoaded, AddSubItem builds the group tree from ProductGroups, the price-type combo
 * is filled, and LoadDefault restores the last saved settings. Saving first stores the settings in
 * PluginProperties. SaveData then uses SelectItems to write each group's checked flag back and
 * build a Gruppe filter. For each selected product that has a barcode, it inserts, renames or
 * reprices the GoodsLists row keyed by that barcode, according to the three check boxes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public class FrmUpdateBalancePrices : Dalratra.Controls.Forms.XtrForm
    {
        public FrmUpdateBalancePrices()
        {
            components = null;
            InitializeComponent();

            BtCancel.Icon = Classes.ProgramResource.BtCancel;
            BtSave2.Icon = Classes.ProgramResource.BtSave2;
            

            // This overrides the true that InitializeComponent sets, so the tree does not fill
            // itself; AddSubItem fills it on FormLoaded from gTable instead.
            CompleteTree1.AutoFillData = false;
            
        }
        private System.ComponentModel.IContainer components;
        private XtrButton BtSave2;
        private XtrButton BtCancel;
        private CompleteTree CompleteTree1;
        private Controls.EnterDataDalratra.XtrDataText Par1;
        private XtrButton BtFileSelect;
        private Controls.Ribbon.XtrCheckBox Chk1;
        private Controls.Ribbon.XtrCheckBox Chk2;
        private Controls.EnterDataDalratra.XtrDataCombo Par3;
        private Controls.Ribbon.XtrCheckBox Chk0;
        private Controls.EnterDataDalratra.XtrDataText Par2;
        private PictureBox Pic1;
        /// <summary>
        /// Rows of ProductGroups loaded on FormLoaded with Level shifted down by one and Checked
        /// set to 0. AddSubItem reads it to find each node's children.
        /// </summary>
        private DataTable gTable;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateBalancePrices));
            this.BtSave2 = new XtrButton();
            this.BtCancel = new XtrButton();
            this.CompleteTree1 = new CompleteTree();
            this.Par1 = new Controls.EnterDataDalratra.XtrDataText();
            this.BtFileSelect = new XtrButton();
            this.Chk1 = new Controls.Ribbon.XtrCheckBox();
            this.Chk2 = new Controls.Ribbon.XtrCheckBox();
            this.Par3 = new Controls.EnterDataDalratra.XtrDataCombo();
            this.Chk0 = new Controls.Ribbon.XtrCheckBox();
            this.Par2 = new Controls.EnterDataDalratra.XtrDataText();
            this.Pic1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtSave2
            // 
            this.BtSave2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtSave2.Id = "00000000-0000-0000-0000-000000000001";
            this.BtSave2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtSave2.Location = new System.Drawing.Point(613, 395);
            this.BtSave2.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtSave2.Name = "BtSave2";
            this.BtSave2.Size = new System.Drawing.Size(139, 30);
            this.BtSave2.TabIndex = 12;
            this.BtSave2.Text = "ذخيره و خروج";
            this.BtSave2.Word = "ذخيره و خروج";
            this.BtSave2.Click += new System.EventHandler(this.Command1_MouseClick);
            // 
            // BtCancel
            // 
            this.BtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtCancel.Id = "00000000-0000-0000-0000-000000000002";
            this.BtCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtCancel.Location = new System.Drawing.Point(465, 395);
            this.BtCancel.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.Size = new System.Drawing.Size(139, 30);
            this.BtCancel.TabIndex = 13;
            this.BtCancel.Text = "انصراف";
            this.BtCancel.Word = "انصراف";
            // 
            // CompleteTree1
            // 
            this.CompleteTree1.AutoCheck = true;
            this.CompleteTree1.AutoFillData = true;
            this.CompleteTree1.CardGuide = "Code";
            this.CompleteTree1.ExpandRoot = true;
            this.CompleteTree1.GrupBy = "";
            this.CompleteTree1.ImageIndex = 0;
            this.CompleteTree1.Location = new System.Drawing.Point(5, 5);
            this.CompleteTree1.MainField = "Id";
            this.CompleteTree1.Name = "CompleteTree1";
            this.CompleteTree1.SaveCardField = "";
            this.CompleteTree1.SaveInTable = "";
            this.CompleteTree1.SaveMainField = "";
            this.CompleteTree1.SaveMainGroupField = "";
            this.CompleteTree1.SelectedImageIndex = 0;
            this.CompleteTree1.Size = new System.Drawing.Size(258, 424);
            this.CompleteTree1.SlaveCardGuide = "";
            this.CompleteTree1.SlaveMainField = "";
            this.CompleteTree1.SlaveSaveCardField = "";
            this.CompleteTree1.SlaveSaveInTable = "";
            this.CompleteTree1.SlaveSaveMainField = "";
            this.CompleteTree1.Slavetable = "";
            this.CompleteTree1.SlaveTextField1 = "";
            this.CompleteTree1.SlaveTextField2 = "";
            this.CompleteTree1.TabIndex = 15;
            this.CompleteTree1.TableName = "ProductGroups";
            this.CompleteTree1.TextField1 = "";
            this.CompleteTree1.TextField2 = "";
            // 
            // Par1
            // 
            this.Par1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Par1.ClearOnNew = true;
            this.Par1.Id = "00000000-0000-0000-0000-000000000003";
            this.Par1.IsNeeded = false;
            this.Par1.IsUnique = false;
            this.Par1.LabelDisplayWord = "فایل";
            this.Par1.Location = new System.Drawing.Point(283, 9);
            this.Par1.MaxLength = 256;
            this.Par1.Name = "Par1";
            this.Par1.ReadOnly = true;
            this.Par1.RelatedLabel = null;
            this.Par1.ReserveWord = "";
            this.Par1.SaveInField = "";
            this.Par1.Size = new System.Drawing.Size(366, 21);
            this.Par1.TabIndex = 16;
            this.Par1.TextBoxWidth = 261;
            this.Par1.Word = "فایل";
            // 
            // BtFileSelect
            // 
            this.BtFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtFileSelect.Id = "00000000-0000-0000-0000-000000000004";
            this.BtFileSelect.Location = new System.Drawing.Point(654, 9);
            this.BtFileSelect.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtFileSelect.Name = "BtFileSelect";
            this.BtFileSelect.Size = new System.Drawing.Size(98, 21);
            this.BtFileSelect.TabIndex = 17;
            this.BtFileSelect.Text = "مرور";
            this.BtFileSelect.Word = "مرور";
            this.BtFileSelect.Click += new System.EventHandler(this.BtFileSelect_MouseClick);
            // 
            // Chk1
            // 
            this.Chk1.Id = "00000000-0000-0000-0000-000000000005";
            this.Chk1.Location = new System.Drawing.Point(283, 85);
            this.Chk1.Name = "Chk1";
            this.Chk1.Size = new System.Drawing.Size(336, 23);
            this.Chk1.TabIndex = 18;
            this.Chk1.Text = "به روز رسانی قیمت مانده ها با بارکد قیمت دار بارکد";
            this.Chk1.Word = "به روز رسانی قیمت مانده ها با بارکد قیمت دار بارکد";
            // 
            // Chk2
            // 
            this.Chk2.Id = "00000000-0000-0000-0000-000000000006";
            this.Chk2.Location = new System.Drawing.Point(283, 125);
            this.Chk2.Name = "Chk2";
            this.Chk2.Size = new System.Drawing.Size(336, 23);
            this.Chk2.TabIndex = 19;
            this.Chk2.Text = "به روز رسانی قیمت مانده ها با بارکد تولیدکننده";
            this.Chk2.Word = "به روز رسانی قیمت مانده ها با بارکد تولیدکننده";
            // 
            // Par3
            // 
            this.Par3.ClearOnNew = false;
            this.Par3.DefaultValue = null;
            this.Par3.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.Par3.FormattingEnabled = false;
            this.Par3.Id = "00000000-0000-0000-0000-000000000007";
            this.Par3.IsNeeded = false;
            this.Par3.LabelDisplayWord = "تعداد کاراکتر انتهایی  قیمت دار بودن بارکد";
            this.Par3.Location = new System.Drawing.Point(301, 163);
            this.Par3.Name = "Par3";
            this.Par3.SaveInField = "";
            this.Par3.Size = new System.Drawing.Size(260, 21);
            this.Par3.Sorted = false;
            this.Par3.TabIndex = 20;
            this.Par3.TextBoxWidth = 241;
            this.Par3.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.Par3.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            this.Par3.Word = "تعداد کاراکتر انتهایی  قیمت دار بودن بارکد";
            // 
            // Chk0
            // 
            this.Chk0.Id = "00000000-0000-0000-0000-000000000008";
            this.Chk0.Location = new System.Drawing.Point(283, 47);
            this.Chk0.Name = "Chk0";
            this.Chk0.Size = new System.Drawing.Size(336, 23);
            this.Chk0.TabIndex = 18;
            this.Chk0.Text = "به روز رسانی قیمت مانده ها با بارکد همه کالاها";
            this.Chk0.Word = "به روز رسانی قیمت مانده ها با بارکد همه کالاها";
            // 
            // Par2
            // 
            this.Par2.ClearOnNew = true;
            this.Par2.Id = "00000000-0000-0000-0000-000000000009";
            this.Par2.IsNeeded = false;
            this.Par2.IsUnique = false;
            this.Par2.LabelDisplayWord = "شروع پیشوند بارکد قیمت دار";
            this.Par2.Location = new System.Drawing.Point(283, 256);
            this.Par2.MaxLength = 256;
            this.Par2.Name = "Par2";
            this.Par2.RelatedLabel = null;
            this.Par2.ReserveWord = "";
            this.Par2.SaveInField = "";
            this.Par2.Size = new System.Drawing.Size(303, 21);
            this.Par2.TabIndex = 21;
            this.Par2.TextBoxWidth = 175;
            this.Par2.Word = "شروع پیشوند بارکد قیمت دار";
            // 
            // Pic1
            // 
            this.Pic1.Image = ((System.Drawing.Image)(resources.GetObject("Pic1.Image")));
            this.Pic1.Location = new System.Drawing.Point(578, 47);
            this.Pic1.Name = "Pic1";
            this.Pic1.Size = new System.Drawing.Size(171, 50);
            this.Pic1.TabIndex = 22;
            this.Pic1.TabStop = false;
            // 
            // FrmUpdateBalancePrices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 434);
            this.Controls.Add(this.Pic1);
            this.Controls.Add(this.Par2);
            this.Controls.Add(this.Par3);
            this.Controls.Add(this.Chk1);
            this.Controls.Add(this.Chk0);
            this.Controls.Add(this.Chk2);
            this.Controls.Add(this.BtFileSelect);
            this.Controls.Add(this.Par1);
            this.Controls.Add(this.CompleteTree1);
            this.Controls.Add(this.BtSave2);
            this.Controls.Add(this.BtCancel);
            this.Name = "FrmUpdateBalancePrices";
            this.Text = "FrmUpdateBalancePrices";
            this.Word = "به روز رسانی قیمت مانده ها";
            this.FormLoaded += new System.EventHandler(this.FrmUpdateBalancePrices_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The chosen path goes into the read-only Par1. SaveData uses that text as the SQL Server
        /// Data Source, so it must name a reachable server and not merely a file.
        /// </summary>
        private void BtFileSelect_MouseClick(object sender, EventArgs e)
        {
            var openFile = new System.Windows.Forms.OpenFileDialog();
            Classes.Voids.PrepareFileDialog(openFile, "همه فایل ها|*.*", "بارگذاری فایل قیمت مانده ها");
            if (openFile.ShowDialog() == DialogResult.OK)
                Par1.Text = openFile.FileName;
        }

        /// <summary>
        /// Adds tree nodes recursively. The root call, with a null parent, takes the rows at the
        /// lowest Level. Each later call checks its parent and takes rows whose Code starts with
        /// the parent's code and whose Level is one higher. For example, parent "01" at Level 0
        /// picks "0103" at Level 1. Each node gets Code as its key and "Name|Code" as its text,
        /// which GroupName depends on.
        /// </summary>
        private void AddSubItem(string level, TreeNode parent, bool check)
        {
            // The check value comes from the row's Checked column, which the FormLoaded query sets
            // to 0. Nodes therefore start unchecked until LoadDefault and the tree control change
            // them.
            if (parent != null) parent.Checked = check;
            var dv = new DataView(gTable);
            if (parent != null)
                dv.RowFilter = "Code like '" + EscapeSql(level) + "%' and Level=" + (Functions.CInt(gTable.Select("Code='" + EscapeSql(level) + "'")[0]["Level"]) + 1);
            else
                dv.RowFilter = "Level=" + Functions.CInt(gTable.Compute("Min(Level)", ""));
            foreach (DataRowView itemView in dv)
            {
                var itemRow = itemView.Row;
                if (parent != null)
                {
                    AddSubItem(Functions.CString(itemRow["Code"]), parent.Nodes.Add(Functions.CString(itemRow["Code"]), Functions.CString(itemRow["Name"]) + "|" 
                        + Functions.CString(itemRow["Code"]), 0), Functions.CBoolean(itemRow["Checked"]));
                }
                else
                    AddSubItem(Functions.CString(itemRow["Code"]), CompleteTree1.Nodes.Add(Functions.CString(itemRow["Code"]), Functions.CString(itemRow["Name"]) + "|"
                        + Functions.CString(itemRow["Code"]), 0), Functions.CBoolean(itemRow["Checked"]));
            }
        }

        /// <summary>
        /// Save-and-exit. An empty path shows an error and keeps the form open. Otherwise settings
        /// are saved only for paths of three or more characters. The data is then copied, and the
        /// form closes even if SaveData gave up because it could not connect.
        /// </summary>
        private void Command1_MouseClick(object sender, EventArgs e)
        {
            if (Functions.NoText(Par1.Text))
                ShowError(Par1);
            else
            {
                if (HaveParamater())
                    SaveDefault();

                SaveData();

                Close();
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL or RowFilter literal; for
        /// example, O'Neil becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the group name part of a node text built as "Name|Code".
        /// </summary>
        private static string GroupName(TreeNode node)
        {
            // Strips "|" plus the node key from the text. For example, the text "Dairy|0103" with
            // the key "0103" gives a length of 10 - 4 - 1 = 5, which yields "Dairy".
            return node.Text.Substring(0, node.Text.Length - node.Name.Length - 1);
        }

        private void SaveData()
        {
            // Records which login opened the connection: 0 for Windows integrated security and 1
            // for the SQL login fallback. Case 1 cuts names and the prefix to 30 characters.
            byte x = 0;
            var wh = "";
            SelectItems(null, ref wh);
            if (wh.Length > 0)
                wh = " and " + wh;
            // The "0=0" gives the optional " and ..." group filter something to attach to. When no
            // group is checked, wh stays empty and every product is read.
            var ss = Functions.GetTable("select Name,Barcode,Price,Gruppe from Products where 0=0" + wh, DataAccessingType.Firebird);
            var cnn = new SqlConnection("Data Source = " + Par1.Text + "; Integrated Security=True");
            var cmd = new SqlCommand { Connection = cnn };

            // With a prefix in Par2, the insert adds a ProducerBarcodeId column. k then carries
            // the escaped prefix plus "','" so that it drops in between BarcodeId and Good. For
            // example, Par2 "21" gives values('price','label','barcode','21','name').
            var m = Par2.Text.Length > 0 ? "(UnitPrice,LabelBarCode,BarcodeId,ProducerBarcodeId,Good)" : "(UnitPrice,LabelBarCode,BarcodeId,Good)";
            var k = Par2.Text.Length > 0 ? EscapeSql(Par2.Text) + "','" : "";
            try
            {
                cnn.Open();
            }
            catch
            {
                try
                {
                    // When the integrated-security connection fails, this retries with a SQL
                    // Server login. If that also fails, a message is shown and nothing is written.
                    cnn.ConnectionString = "Data Source = " + Par1.Text + "; User Id=<user>;Password=<password>";
                    cnn.Open();
                    x = 1;
                    m = Par2.Text.Length > 0 ? "(UnitPrice,LabelBarCode,BarcodeId,ProducerBarcodeId,Good)" : "(UnitPrice,LabelBarCode,BarcodeId,Good)";
                    k = Par2.Text.Length > 0 ? EscapeSql(Par2.Text) + "','" : "";
                }
                catch
                {
                    Functions.MsgBox("برقراری ارتباط با بانک اطلاعاتی میسر نمی باشد");
                    return;
                }
            }

            // The selected price type's value serves as the column name read from each product
            // row, so it must match a column returned by the Products query.
            var s = ((Dalratra.Controls.EnterDataDalratra.XtrComboboxItem)Par3.SelectedItem).Value.ToString();
            var o1 = Chk0.Checked;
            var n1 = Chk1.Checked;
            var m1 = Chk2.Checked;
            // Every inserted or updated GoodsLists row gets this LabelBarCode value.
            var v = DatabaseProperties.BalanceBarcodeStartWith;
            for (var i = 0; i < ss.Rows.Count; i++)
            {
                // Rows are matched and inserted by barcode, so products without one are skipped.
                if (Functions.NoText(ss.Rows[i]["Barcode"]))
                    continue;
                switch (x)
                {
                    case 0:
                        // Inserts only when no row with this BarcodeId exists, so repeated runs do
                        // not duplicate rows. Because this runs before the updates, a freshly
                        // inserted row is also updated in the same pass.
                        if (o1)
                        {
                            cmd.CommandText = "Select Count(*) from GoodsLists where BarcodeId='" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "'";
                            if (Functions.CInt(cmd.ExecuteScalar()) == 0)
                            {
                                cmd.CommandText = "Insert into GoodsLists" + m + " values('" + EscapeSql(Functions.CString(ss.Rows[i][s])) + "','" + EscapeSql(v) + "','" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "','" + k + EscapeSql(Functions.CString(ss.Rows[i]["Name"])) + "')";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        if (n1)
                        {
                            // A non-empty k means Par2 had text, so the producer barcode is
                            // updated along with the name.
                            if (k.Length > 0)
                            {
                                cmd.CommandText = "update GoodsLists set LabelBarCode='" + EscapeSql(v) + "',Good='" + EscapeSql(Functions.CString(ss.Rows[i]["Name"])) + "',ProducerBarcodeId='" + EscapeSql(Par2.Text) + "' where BarcodeId='" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "'";
                            }
                            else
                            {
                                cmd.CommandText = "update GoodsLists set LabelBarCode='" + EscapeSql(v) + "',Good='" + EscapeSql(Functions.CString(ss.Rows[i]["Name"])) + "' where BarcodeId='" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "'";
                            }
                            cmd.ExecuteNonQuery();
                        }
                        if (m1)
                        {
                            // UnitPrice is written as a quoted string taken from the chosen price
                            // column.
                            cmd.CommandText = "update GoodsLists set LabelBarCode='" + EscapeSql(v) + "',UnitPrice='" + EscapeSql(Functions.CString(ss.Rows[i][s])) + "' where BarcodeId='" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "'";
                            cmd.ExecuteNonQuery();
                        }
                        break;
                    case 1:
                        if (o1)
                        {
                            cmd.CommandText = "Select Count(*) from GoodsLists where BarcodeId='" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "'";
                            if (Functions.CInt(cmd.ExecuteScalar()) == 0)
                            {
                                // This branch is the same as case 0, except that name and prefix
                                // text are cut to 30 characters for the SQL-login connection.
                                cmd.CommandText = "Insert into GoodsLists" + m + " values('" + EscapeSql(Functions.CString(ss.Rows[i][s])) + "','" + EscapeSql(v) + "','" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "','" + Functions.LeftChars(k, 30) + EscapeSql(Functions.LeftChars(Functions.CString(ss.Rows[i]["Name"]), 30)) + "')";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        if (n1)
                        {
                            if (k.Length > 0)
                            {
                                cmd.CommandText = "update GoodsLists set LabelBarCode='" + EscapeSql(v) + "',Good='" + EscapeSql(Functions.LeftChars(Functions.CString(ss.Rows[i]["Name"]), 30)) + "',ProducerBarcodeId='" + EscapeSql(Functions.LeftChars(Par2.Text, 30)) + "' where BarcodeId='" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "'";
                            }
                            else
                            {
                                cmd.CommandText = "update GoodsLists set LabelBarCode='" + EscapeSql(v) + "',Good='" + EscapeSql(Functions.LeftChars(Functions.CString(ss.Rows[i]["Name"]), 30)) + "' where BarcodeId='" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "'";
                            }
                            cmd.ExecuteNonQuery();
                        }
                        if (m1)
                        {
                            cmd.CommandText = "update GoodsLists set LabelBarCode='" + EscapeSql(v) + "',UnitPrice='" + EscapeSql(Functions.CString(ss.Rows[i][s])) + "' where BarcodeId='" + EscapeSql(Functions.CString(ss.Rows[i]["Barcode"])) + "'";
                            cmd.ExecuteNonQuery();
                        }
                        break;
                }
            }
            cnn.Close();
        }

        /// <summary>
        /// Walks the tree depth first, starting from the roots when c is null. Each node's checked
        /// state is written back to ProductGroups by group name, so the selection is remembered.
        /// Each checked group adds "Gruppe='name'" to e, joined by " or ". Children are visited
        /// whether or not their parent is checked.
        /// </summary>
        private void SelectItems(TreeNode c, ref string e)
        {
            if (c == null)
            {
                foreach (TreeNode c1 in CompleteTree1.Nodes)
                {
                    SelectItems(c1, ref e);
                }
            }
            else
            {
                Functions.ExcuteThis(string.Concat(new object[] { "update ProductGroups set Checked=", Convert.ToByte(c.Checked)
                    , " where Name='", EscapeSql(GroupName(c)), "'" }));
                if (c.Checked)
                {
                    if (e.Length > 0)
                        e += " or ";
                    e += "Gruppe='" + EscapeSql(GroupName(c)) + "'";
                }
                foreach (TreeNode c1 in c.Nodes)
                {
                    SelectItems(c1, ref e);
                }
            }
        }

        /// <summary>
        /// Restores the settings saved by SaveDefault from the first PluginProperties row. It must
        /// run after Par3 is filled so that the stored index is valid.
        /// </summary>
        public void LoadDefault()
        {
            var TBR1 = Functions.GetTBReader("select * from PluginProperties", DataAccessingType.TablesTable);

            if (TBR1.Read())
            {
                Par1.Text = Functions.CString(TBR1["C1"]);
                Chk0.Checked = Functions.CBoolean(TBR1["N1"]);
                Chk1.Checked = Functions.CBoolean(TBR1["N2"]);
                Chk2.Checked = Functions.CBoolean(TBR1["N3"]);
                Par3.SelectedIndex = Functions.CInt(TBR1["N0"]);
                Par2.Text = Functions.CString(TBR1["C2"]);
            }
        }

        private bool HaveParamater()
        {
            return Par1.Text.Length >= 3 ? true : false;
        }

        /// <summary>
        /// Replaces all PluginProperties rows with one row holding, in order, Par1, Chk0, Chk1,
        /// Chk2, the Par3 index and Par2. LoadDefault reads these back from C1, N1, N2, N3, N0 and
        /// C2, so both methods must change together.
        /// </summary>
        public void SaveDefault()
        {
            Functions.ExcuteThis("delete from PluginProperties");

            Functions.InsertValues(53, "PluginProperties", "'" + EscapeSql(Par1.Text) + "',"
                                                            + Convert.ToByte(Chk0.Checked).ToString() + ","
                                                            + Convert.ToByte(Chk1.Checked).ToString() + ","
                                                            + Convert.ToByte(Chk2.Checked).ToString() + ","
                                                            + Par3.SelectedIndex.ToString() + ",'"
                                                            + EscapeSql(Par2.Text) + "'", true);
        }

        private void FrmUpdateBalancePrices_FormLoaded(object sender, EventArgs e)
        {
            // Level is lowered by one and Checked fixed at 0. Ordering by Level and Sort sets the
            // order in which AddSubItem adds sibling nodes.
            gTable = Functions.GetTable("Select Code,Name,Level-1 as Level,sort,0 as Checked From ProductGroups Order By Level,Sort", DataAccessingType.Firebird);
            AddSubItem("", null, true);
            foreach (DataRow TBR1 in DatabaseValues.PricesTable().Rows)
            {
                // Each price type is stored with NumberPrice as its value and Name as its text.
                // SaveData reads that value back as a column name.
                Par3.AddItem(TBR1["NumberPrice"], Functions.CString(TBR1["Name"]));
            }
            Par3.SelectedIndex = 0;
            Par3.DroppedDown = false;
            // Runs after the combo is filled and the first entry selected, so the saved index and
            // check boxes override those defaults.
            LoadDefault();
            CompleteTree1.ExpandChecked();
        }
    }
}
