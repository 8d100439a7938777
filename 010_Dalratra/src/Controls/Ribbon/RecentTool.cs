/*
 * Fills a ribbon recent-documents list from the rows Functions.RecentFiles returns, and opens the
 * chosen database when an item is clicked. Each shown entry is matched by index to a database and
 * user pair in recentDatabases, so both lists must grow together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;

namespace Dalratra.Controls.Ribbon
{
	using StringTable = global::StringTable.StringTable;
	public class RecentTool : RecentDocumentsControl
	{
		private List<TowStringsValue> recentDatabases;

		public void LoadRecents()
		{
			Text = Translator.Term(StringTable.GetString2(4298548));
			// Each row needs Text, _DB and _User columns; rows are appended, so a second call
			// lists entries again.
			foreach (DataRow item in Functions.RecentFiles().Rows)
			{
				AddRecentFile(Convert.ToString(item["Text"]), Convert.ToString(item["_DB"]), Convert.ToString(item["_User"]));
			}
		}

		public RecentTool()
		{
			recentDatabases = new List<TowStringsValue>();
			ItemClick += new EventHandler<RecentDocumentsControlItemClickEventArgs>(RecentTool_ItemClick);
		}

		private void RecentTool_ItemClick(object sender, RecentDocumentsControlItemClickEventArgs e)
		{
			// The clicked item's position picks its pair: Value1 is the database and Value2 the
			// user.
			DatabaseOperations.CheckAndOpen(recentDatabases[Items.IndexOf(e.Item)].Value1, recentDatabases[Items.IndexOf(e.Item)].Value2);
		}

		public void AddRecentFile(string ViewText, string DB, string ByUsr)
		{
			Items.Add(ViewText);
			recentDatabases.Add(new TowStringsValue(DB, ByUsr));
		}
	}
}
