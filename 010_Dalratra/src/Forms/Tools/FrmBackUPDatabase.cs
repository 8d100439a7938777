/*
 * A dialog for taking a database backup. On load it proposes a backup name from the product name,
 * the open connection's database and the current time, and restores the saved target path and
 * checkbox state. Clicking a row in the server browser puts that row's key into the path field. OK
 * validates the inputs and runs the backup. On success it saves the settings, may back up more
 * items listed by a query, reports the result and closes; on failure it shows a message and stays
 * open.
 */
#region <==> Using Regions <==>
#endregion //NameSpace
using System;
using Dalratra.Classes;
namespace Dalratra.Forms.Tools
{
    #region <==> Class Region <==>
    #region <--- FrmBackUPDatabase --->

    /// <summary>
	/// Summary of Class FrmBackUPDatabase.
	/// </summary>
	public partial class FrmBackUPDatabase : Dalratra.Controls.Forms.XtrForm
	{


		#region <==> Form Methods <==>

		#region Constructor & Destructor

		/// <summary>
		/// Represents form constructor
		/// </summary>
		public FrmBackUPDatabase()
		{
			// Strings are loaded before InitializeComponent because the designer code reads every
			// caption, name and icon key through StringTable.GetString2.
			StringResources.StringTable.InitializeStrings();
			components = null;
			InitializeComponent();
		}
		#endregion

		#region Methods

		/// <summary>
		/// Copies the row selected in the server browser into the backup path
		/// </summary>
		void SetTheme()
		{
			// With no current row the path field keeps its value, so a click on empty grid space
			// changes nothing.
			if (igServersBrowser.CurRow != null)
				ServerName.Text = igServersBrowser.CurRow.Key;
		}
		#endregion

		#region <==> Control & Event Handlers <==>

		void DatabaseName_BrowseClicked(object sender, System.EventArgs e)
		{
        }

		void igServersBrowser_Click(object sender, System.EventArgs e)
		{
			SetTheme();
		}

		void BtOK_Click(object sender, System.EventArgs e)
		{
            // When DataNotReady reports true, nothing is backed up and the form stays open.
            if (DataNotReady())
                return;
            // Path and name are trimmed but the password is passed exactly as typed; a false
            // result falls to the else branch, which leaves the form open.
            if (Dalratra.Classes.Functions.TakeBackup(ServerName.Text.Trim(), DatabaseName.Text.Trim(), Pass.Text, AddDate.Checked))
            {
                // The path is remembered for the next opening only when this box is checked.
                if (CopyINdatabaseFile.Checked)
                {
                    DatabaseProperties.BackupPath = ServerName.Text.Trim();
                }
                // Load reads this same property back into AddDate, so the checkbox keeps its state
                // between openings.
                DatabaseProperties.CompressBackup = AddDate.Checked;
                if (ClearHistory.Checked)
                    try
                    {
                        // Each row this query returns is backed up into the same folder; any
                        // exception here shows the failure message and keeps the form open.
                        var LastID = Dalratra.Classes.Functions.GetTBReader(StringResources.StringTable.GetString2(1086270), DataAccessingType.Master);
                        while (LastID.Read())
                            Dalratra.Classes.Functions.QuiqeBackUP(LastID.GetString(StringResources.StringTable.GetString2(5286)), ServerName.Text.Trim());
                    }
                    catch (Exception)
                    { 
                        Dalratra.Classes.Functions.MsgBox(StringResources.StringTable.GetString2(1086380));
                        return;
                    }
                // Reached whether or not the history step ran, provided it threw nothing.
                Dalratra.Classes.Functions.MsgBox(StringResources.StringTable.GetString2(1086338));
                Close();
            }
            else
            {
                Dalratra.Classes.Functions.MsgBox(StringResources.StringTable.GetString2(1086380));
            }
        }

        void frmCalRessureSensor_Load(object sender, System.EventArgs e)
        {
            // The parts are joined with the same separator string, so each opening proposes a new
            // name that carries the current time.
            DatabaseName.Text = string.Concat(new string[]
            {
                System.Windows.Forms.Application.ProductName,
                StringResources.StringTable.GetString2(8192),
                Classes.Statics.DataConnection.Database,
                StringResources.StringTable.GetString2(8192),
                System.DateTime.Now.ToString(StringResources.StringTable.GetString2(1086612))
            });
            ServerName.Text = DatabaseProperties.BackupPath;
            AddDate.Checked = DatabaseProperties.CompressBackup;
            // The history option appears only when the count read from the main data is above
            // zero.
            ClearHistory.Visible = Dalratra.Classes.Functions.GetNumber(StringResources.StringTable.GetString2(1086650), DataAccessingType.Main) > 0;
        }
        #endregion

		#endregion
	}

	#endregion //FrmBackUPDatabase
	#endregion //Class
}
