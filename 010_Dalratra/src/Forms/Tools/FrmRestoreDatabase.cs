/*
 * Restores a database from a file picked in the server browser, with the final step done by
 * Functions.RestoreDB. Picking a browser row fills the path and folder boxes and, for some rows,
 * shows sp_helpdb output in lblInfo. After the form is shown, a closed current database enables
 * the new-database group. On OK, a typed name either creates an empty database or attaches one
 * from the browsed location, and then Statics.DataConnection is pointed at it. Without a name, the
 * user's rights are checked and an optional backup is taken before the restore.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.ViewDataXtr;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.Dialogs;
using Dalratra.Controls.Ribbon;

#endregion


namespace Dalratra.Forms.Tools
{
	public class FrmRestoreDatabase : XtrForm
	{
		private System.ComponentModel.IContainer components;
		private ObdavoSplitContainer splitContainer;
		private ServerBrowser serverBrowser;
		private EnterTextData txtSelectedPath;
		private EnterTextData txtFolder;
		private ObdavoCancelButton btnCancel;
		private ObdavoOKButton btnOK;
		private Label lblInfo;
		private XtrCheckBox chkShowDeleted;
		private ObdavoButton btnBrowse;
		public XtrDataText LocationText;
		public XtrDataCombo CmbDBName;
		private ObdavoGroupBox grpNewDatabase;
		private bool databaseClosed;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRestoreDatabase));
			this.splitContainer = new ObdavoSplitContainer();
			this.serverBrowser = new ServerBrowser();
			this.grpNewDatabase = new ObdavoGroupBox();
			this.CmbDBName = new XtrDataCombo();
			this.btnBrowse = new ObdavoButton();
			this.LocationText = new XtrDataText();
			this.lblInfo = new Label();
			this.txtSelectedPath = new EnterTextData();
			this.txtFolder = new EnterTextData();
			this.btnCancel = new ObdavoCancelButton();
			this.btnOK = new ObdavoOKButton();
			this.chkShowDeleted = new XtrCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.serverBrowser)).BeginInit();
			this.grpNewDatabase.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer.Location = new System.Drawing.Point(12, 11);
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.serverBrowser);
			this.splitContainer.Panel1Word = "";
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.grpNewDatabase);
			this.splitContainer.Panel2.Controls.Add(this.lblInfo);
			this.splitContainer.Panel2.Controls.Add(this.txtSelectedPath);
			this.splitContainer.Panel2.Controls.Add(this.txtFolder);
			this.splitContainer.Panel2Word = "";
			this.splitContainer.Size = new System.Drawing.Size(815, 318);
			this.splitContainer.SplitterPosition = 333;
			this.splitContainer.TabIndex = 13;
			// 
			// serverBrowser
			// 
			this.serverBrowser.AutoFillColumnSize = true;
			this.serverBrowser.AutoLoadData = true;
			this.serverBrowser.DataSource = "";
			this.serverBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.serverBrowser.FieldsToFill = "";
			this.serverBrowser.Font = new System.Drawing.Font("Tahoma", 8.5F);
			this.serverBrowser.Location = new System.Drawing.Point(0, 0);
			this.serverBrowser.Name = "serverBrowser";
			this.serverBrowser.RecalcCol1 = false;
			this.serverBrowser.RowHieght = 16;
			this.serverBrowser.SelectedKey = "";
			this.serverBrowser.ShowFiles = true;
			this.serverBrowser.Size = new System.Drawing.Size(333, 318);
			this.serverBrowser.SmallLabel = true;
			this.serverBrowser.TabIndex = 0;
			this.serverBrowser.UseProgramStyle = true;
			this.serverBrowser.UseUltraColors = true;
			this.serverBrowser.Word = "";
			this.serverBrowser.CurCellChanged += new System.EventHandler(this.serverBrowser_CurrentCellChanged);
			// 
			// grpNewDatabase
			// 
			this.grpNewDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpNewDatabase.BackColor = System.Drawing.Color.Transparent;
			this.grpNewDatabase.Controls.Add(this.CmbDBName);
			this.grpNewDatabase.Controls.Add(this.btnBrowse);
			this.grpNewDatabase.Controls.Add(this.LocationText);
			this.grpNewDatabase.Location = new System.Drawing.Point(9, 73);
			this.grpNewDatabase.Name = "grpNewDatabase";
			this.grpNewDatabase.RelatedControl = null;
			this.grpNewDatabase.ReplasmentLabel = "";
			this.grpNewDatabase.Size = new System.Drawing.Size(460, 83);
			this.grpNewDatabase.TabIndex = 8;
			this.grpNewDatabase.TabStop = false;
			this.grpNewDatabase.Enabled = false;
			this.grpNewDatabase.Word = "";
			// 
			// CmbDBName
			// 
			this.CmbDBName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.CmbDBName.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.CmbDBName.Editable = false;
			this.CmbDBName.Font = null;
			this.CmbDBName.HelpText = "";
			this.CmbDBName.HelpVisible = false;
			this.CmbDBName.IsNeeded = false;
			this.CmbDBName.Location = new System.Drawing.Point(13, 18);
			this.CmbDBName.MinimumSize = new System.Drawing.Size(150, 21);
			this.CmbDBName.Name = "CmbDBName";
			this.CmbDBName.SaveInField = "";
			this.CmbDBName.Size = new System.Drawing.Size(270, 21);
			this.CmbDBName.Sorted = false;
			this.CmbDBName.TabIndex = 5;
			this.CmbDBName.TextEditorWidth = 140;
			this.CmbDBName.Word = "m404";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnBrowse.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnBrowse.Location = new System.Drawing.Point(364, 50);
			this.btnBrowse.MyCommand = "";
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(76, 21);
			this.btnBrowse.StartLocation = new System.Drawing.Point(0, 0);
			this.btnBrowse.TabIndex = 7;
			this.btnBrowse.Text = "m177";
			this.btnBrowse.Word = "m177";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// LocationText
			// 
			this.LocationText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.LocationText.IsNeeded = false;
			this.LocationText.IsUnique = false;
			this.LocationText.Location = new System.Drawing.Point(13, 50);
			this.LocationText.MaxLength = 256;
			this.LocationText.MinimumSize = new System.Drawing.Size(100, 21);
			this.LocationText.Name = "LocationText";
			this.LocationText.ReadOnly = true;
			this.LocationText.RelatedLabel = null;
			this.LocationText.SaveInField = "";
			this.LocationText.Size = new System.Drawing.Size(350, 21);
			this.LocationText.TabIndex = 6;
			this.LocationText.Word = "m195";
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfo.Location = new System.Drawing.Point(9, 159);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(457, 148);
			this.lblInfo.TabIndex = 4;
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtSelectedPath
			// 
			this.txtSelectedPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSelectedPath.CaptionLenght = 18;
			this.txtSelectedPath.CaptionWidth = 125;
			this.txtSelectedPath.IsNeeded = true;
			this.txtSelectedPath.IsUnique = false;
			this.txtSelectedPath.Location = new System.Drawing.Point(19, 49);
			this.txtSelectedPath.MaxLength = 256;
			this.txtSelectedPath.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtSelectedPath.MinLength = 0;
			this.txtSelectedPath.Name = "txtSelectedPath";
			this.txtSelectedPath.PassChar = '\0';
			this.txtSelectedPath.ReadOnly = true;
			this.txtSelectedPath.RelatedLabel = null;
			this.txtSelectedPath.SaveInField = "";
			this.txtSelectedPath.Size = new System.Drawing.Size(421, 21);
			this.txtSelectedPath.TabIndex = 2;
			this.txtSelectedPath.TextEditorWidth = 210;
			this.txtSelectedPath.Value = "";
			this.txtSelectedPath.Word = "m195";
			// 
			// txtFolder
			// 
			this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFolder.CaptionLenght = 18;
			this.txtFolder.CaptionWidth = 125;
			this.txtFolder.IsNeeded = true;
			this.txtFolder.IsUnique = false;
			this.txtFolder.Location = new System.Drawing.Point(19, 12);
			this.txtFolder.MaxLength = 256;
			this.txtFolder.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtFolder.MinLength = 0;
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.PassChar = '\0';
			this.txtFolder.ReadOnly = true;
			this.txtFolder.RelatedLabel = null;
			this.txtFolder.SaveInField = "";
			this.txtFolder.Size = new System.Drawing.Size(421, 21);
			this.txtFolder.TabIndex = 1;
			this.txtFolder.TextEditorWidth = 210;
			this.txtFolder.Value = "";
			this.txtFolder.Word = "m110";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(604, 339);
			this.btnCancel.MyCommand = "";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(108, 44);
			this.btnCancel.StartLocation = new System.Drawing.Point(0, 0);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "m12";
			this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCancel.Word = "m12";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(719, 339);
			this.btnOK.MyCommand = "";
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(108, 44);
			this.btnOK.StartLocation = new System.Drawing.Point(0, 0);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "m44";
			this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOK.Word = "m44";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// chkShowDeleted
			// 
			this.chkShowDeleted.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.chkShowDeleted.Location = new System.Drawing.Point(22, 339);
			this.chkShowDeleted.Name = "chkShowDeleted";
			this.chkShowDeleted.Size = new System.Drawing.Size(161, 23);
			this.chkShowDeleted.TabIndex = 14;
			this.chkShowDeleted.Text = "m594";
			this.chkShowDeleted.Word = "m594";
			this.chkShowDeleted.CheckedChanged += new System.EventHandler(this.chkShowDeleted_CheckedChanged);
			// 
			// FrmRestoreDatabase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(836, 393);
			this.Controls.Add(this.chkShowDeleted);
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("Tahoma", 8.5F);
			this.Name = "FrmRestoreDatabase";
			this.Text = "m1233";
			this.Word = "m1233";
			this.Load += new System.EventHandler(this.FrmRestoreDatabase_Load);
			this.Shown += new System.EventHandler(this.FrmRestoreDatabase_Shown);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.serverBrowser)).EndInit();
			this.grpNewDatabase.ResumeLayout(false);
			this.grpNewDatabase.PerformLayout();
			this.ResumeLayout(false);
		}
		
		public FrmRestoreDatabase()
		{
			InitializeComponent();
			databaseClosed = false;
		}
		
		/// <summary>
		/// Doubles single quotes so the value can sit inside a T-SQL string literal, e.g. a'b
		/// becomes a''b; null gives an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Doubles closing brackets so the value can sit inside a [bracketed] identifier, e.g. x]y
		/// becomes x]]y.
		/// </summary>
		private static string SqlName(string value)
		{
			return value == null ? "" : value.Replace("]", "]]");
		}
		
		void serverBrowser_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (serverBrowser.CurentRow != null)
			{
				txtSelectedPath.Text = serverBrowser.CurentRow.Key;
				// Only rows whose first cell has an image index above 1 fill the folder box and
				// query sp_helpdb; other rows clear the folder.
				if (serverBrowser.CurentRow.Cells[0].ImageIndex > 1)
				{
					txtFolder.Text = serverBrowser.CurentRow.Cells[0].Value.ToString();
					try
					{
						lblInfo.Text = "";
						// Column 1 of every returned row is appended to the label; any failure is
						// swallowed, leaving the label blank.
						using (SqlDataReader r = Functions.GetReader("sp_helpdb '" + SqlText(txtSelectedPath.Text) + "'", "0"))
						{
						while (r.Read())
						{
							lblInfo.Text = lblInfo.Text + Functions.CString(r[1]);
						}
						}
					}
					catch
					{
					}
				}
				else
				{
					txtFolder.Text = "";
				}
			}
			else
			{
				txtSelectedPath.Text = "";
			}
		}
		
		void FrmRestoreDatabase_Load(object sender, System.EventArgs e)
		{
		}
		
		private void CheckDBClosed()
		{
			// Only enables the group and makes the name required; nothing here disables it again.
			databaseClosed = DatabaseProperties.DatabaseClosed;
			if (databaseClosed)
			{
				grpNewDatabase.Enabled = true;
				CmbDBName.IsNeeded = true;
			}
		}
		
		void btnOK_Click(object sender, System.EventArgs e)
		{
			if (DataNotReady())
				return;
			string accountingDatabase = "";
			if (! Functions.NoText(CmbDBName.Value))
			{
				string selectedDatabase = CmbDBName.Value.ToLower();
				// The location counts only if it has a dot after its first character; otherwise a
				// new empty database is created instead of an attach.
				string newTableName = (LocationText.Text.IndexOf(".", 0) > 0) ? LocationText.Text : "";

				// A name already in sysdatabases is rejected before anything is created.
				if (Functions.GetNumber("select count(*) as n from master..sysdatabases where name = '" + SqlText(selectedDatabase) + "'", "0") > 0)
				{
					ShowError(CmbDBName);
					return;
				}
				if (Functions.NoText(newTableName))
					Functions.ExcuteThis("CREATE DATABASE [" + SqlName(selectedDatabase) + "]", "0");
				else
				{
					// The file path is the location plus a backslash plus the database name, e.g.
					// d:\a.b and acc give d:\a.b\acc.
					Functions.ExcuteThis(@"CREATE DATABASE [" + SqlName(selectedDatabase) + "] ON (NAME = [" + SqlName(selectedDatabase) + "_Data], FILENAME = '" + SqlText(newTableName) + @"\" + SqlText(selectedDatabase) + "') FOR ATTACH", "0");
				}
				// Replaces the shared connection with one to the new database, so later work uses
				// it.
				Statics.DataConnection = new SqlConnection(Functions.GetConnectionString(selectedDatabase));
				Statics.DataConnection.Open();

				accountingDatabase = Statics.DataConnection.Database;
			}
			else
			{
				if (Functions.BooleanMessegeYesNo("خيارات إضافية للإستعادة"))
					return;
				accountingDatabase = Statics.DataConnection.Database;
				// An empty result returns silently. Otherwise the restore goes on only if at least
				// one ___sys_sp__ object's name plus _can_enter is not in the returned list.
				string userCanNot = DatabaseOperations.UserCanNotEnter(accountingDatabase, "");
				if (userCanNot.Length > 0)
				{
					if (Functions.GetNumber("select count(*) as n from " + accountingDatabase + @"..sysobjects where [name]+'_can_enter' not in (" + userCanNot + ") and substring([name], 1,10) = '___sys_sp__'", "0") > 0)
					{
					}
					else
					{
						Functions.MsgBox("لا يمكنك تغيير قاعدة البيانات للنظام");
						return;
					}
				}
				else
					return;
				// A backup is taken only when a backup path is set. Its description is the machine
				// name, database name and current time, separated by CRLF.
				string backupPath = DatabaseProperties.BackupPath;
				if (backupPath.Length > 0)
				{
					string wsBackupPath = backupPath;
					string[] sqlUtils = new string[5];
					sqlUtils[0] = Environment.MachineName;
					sqlUtils[1] = "\r\n";
					sqlUtils[2] = Statics.DataConnection.Database;
					sqlUtils[3] = "\r\n";
					sqlUtils[4] = DateTime.Now.ToString();
					Functions.TakeBackup(wsBackupPath, string.Concat(sqlUtils), "", false);
					ShowStepTerm("! احتياطي 4");
					ShowStepTerm("! احتياطي 3");
					ShowStepTerm("! احتياطي 2");
				}
			}
			
			// The path is lowercased and a trailing backslash is dropped before the restore; the
			// form closes only if RestoreDB returns true.
			string dataFileAndFolder = txtSelectedPath.Text.ToLower();
			if (dataFileAndFolder.EndsWith(@"\"))
				dataFileAndFolder = dataFileAndFolder.Remove(dataFileAndFolder.Length - 1);

			lblInfo.TextAlign = ContentAlignment.MiddleCenter ;
			lblInfo.RightToLeft = ProgramProperties.RightToLeft;
			if (Functions.RestoreDB(dataFileAndFolder))
				this.Close();
		}
		
		private void ShowStepTerm(string term)
		{
			lblInfo.Text = Translator.Term(term);
			// Refresh repaints the label before the one-second blocking sleep, which would
			// otherwise hide the message.
			this.Refresh();
			System.Threading.Thread.Sleep(1000);
		}
		
		void FrmRestoreDatabase_Shown(object sender, System.EventArgs e)
		{
			// Top-left, left-to-right suits the sp_helpdb text; btnOK_Click switches back to
			// centered, program direction.
			lblInfo.TextAlign = ContentAlignment.TopLeft;
			lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			CheckDBClosed();
		}
		
		void chkShowDeleted_CheckedChanged(object sender, System.EventArgs e)
		{
			// When unchecked, the current database (DB_Name()) is filtered out of the list.
			serverBrowser.Reload(chkShowDeleted.Checked ? "" : "Where DBName != DB_Name()");
		}
		
		void btnBrowse_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialod f = new FolderBrowserDialod();
			string path = f.ShowBrowseDialog();
			// An empty result leaves the previous location unchanged.
			if (path.Length > 0)
				LocationText.Text = path;
		}
	}
}
