/*
 * Sets up a user-group administration form. The constructor marks the form as not initialized and
 * builds its layout. The menu-tree builder fills a two-level tree of groups and their entries,
 * then attaches the delete handler. Every node key, caption source and column key is read from the
 * string table by numeric id through one helper. Two edit handlers, one for each authorization
 * grid, cap committed numbers in four chosen columns at 100 and leave all other columns unchanged.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

using Dalratra.Forms;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterData.ViewData.Tree;

using Dalratra.Classes;
using Xtra.Clients;

namespace Dalratra.Forms.DataEntry.Tools
{
	/// <summary>
	/// Maintenance of groups of users
	/// </summary> 
	public partial class UsersGroupsAdministrationOLD : FormDataEntry
	{
		#region Heading
		/// <summary>
		/// Constructor. Setup form.
		/// </summary>
		public UsersGroupsAdministrationOLD()
		{
			// The flag is cleared before BuildLayout runs, so anything it triggers that reads the
			// flag sees the form as not yet initialized.
			isInitialized = false;
			components = null;
			BuildLayout();
		}

		/// <summary>
		/// Ignores both arguments and does nothing, so any event wired to it has no effect.
		/// </summary>
		private void HandleEmptyEvent(object c, System.EventArgs e)
		{

		}
		
		#endregion


		#region Foundation methods
		/// <summary>
		/// Builds the tree of user groups.
		/// </summary>
		private void BuildMenuTree()
		{
			// Define groups
			menuTree.AddNode(LookupText(538454), Translator.Term(LookupText(538474)), LookupText(538496));
			// Each node gets a key, a translated caption and a third string. Top-level nodes pass
			// one value as that string. Child nodes pass another value plus the parent's key as a
			// fourth argument. Every parent key matches a top-level node added earlier, so this
			// order keeps each group ahead of its entries.
			menuTree.AddNode(LookupText(263558), Translator.Term(LookupText(316842)), LookupText(538506), LookupText(538454));
			menuTree.AddNode(LookupText(538524), Translator.Term(LookupText(538564)), LookupText(538506), LookupText(538454));
			menuTree.AddNode(LookupText(538588), Translator.Term(LookupText(538618)), LookupText(538506), LookupText(538454));
			// Here the caption is translated from the same id as the key, unlike most nodes, which
			// take their caption from a separate id.
			menuTree.AddNode(LookupText(538632), Translator.Term(LookupText(538632)), LookupText(538496));
			menuTree.AddNode(LookupText(280554), Translator.Term(LookupText(280578)), LookupText(538506), LookupText(538632));
			menuTree.AddNode(LookupText(538648), Translator.Term(LookupText(538678)), LookupText(538506), LookupText(538632));
			menuTree.AddNode(LookupText(538710), Translator.Term(LookupText(538710)), LookupText(538496));
			menuTree.AddNode(LookupText(541068), Translator.Term(LookupText(541124)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(283380), Translator.Term(LookupText(283874)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(538730), Translator.Term(LookupText(538752)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(263454), Translator.Term(LookupText(538776)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(134690), Translator.Term(LookupText(302)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(538822), Translator.Term(LookupText(538860)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(540460), Translator.Term(LookupText(540490)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(539942), Translator.Term(LookupText(539978)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(540382), Translator.Term(LookupText(540420)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(186104), Translator.Term(LookupText(186140)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(538900), Translator.Term(LookupText(538922)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(538962), Translator.Term(LookupText(538984)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(540856), Translator.Term(LookupText(540900)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(540948), Translator.Term(LookupText(540988)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(1262), Translator.Term(LookupText(541032)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(539146), Translator.Term(LookupText(539178)), LookupText(538506), LookupText(538710));
			menuTree.AddNode(LookupText(539384), Translator.Term(LookupText(539400)), LookupText(538496));
			menuTree.AddNode(LookupText(539428), Translator.Term(LookupText(539458)), LookupText(538506), LookupText(539384));
			menuTree.AddNode(LookupText(344950), Translator.Term(LookupText(343928)), LookupText(538506), LookupText(539384));
			menuTree.AddNode(LookupText(539496), Translator.Term(LookupText(539522)), LookupText(538506), LookupText(539384));
			menuTree.AddNode(LookupText(539550), Translator.Term(LookupText(539586)), LookupText(538506), LookupText(539384));
			menuTree.AddNode(LookupText(343660), Translator.Term(LookupText(343792)), LookupText(538506), LookupText(539384));
			menuTree.AddNode(LookupText(539626), Translator.Term(LookupText(184332)), LookupText(538506), LookupText(539384));
			menuTree.AddNode(LookupText(346166), Translator.Term(LookupText(345048)), LookupText(538506), LookupText(539384));
			menuTree.AddNode(LookupText(539654), Translator.Term(LookupText(280524)), LookupText(538506), LookupText(539384));
			menuTree.AddNode(LookupText(150072), Translator.Term(LookupText(150106)), LookupText(538506), LookupText(539384));

			// These two nodes get their captions from ProgramLanguage.Term rather than
			// Translator.Term, unlike every other node in the tree.
			menuTree.AddNode(LookupText(68612), ProgramLanguage.Term(LookupText(68612)), LookupText(538496));
			menuTree.AddNode(LookupText(539682), ProgramLanguage.Term(LookupText(539746)), LookupText(538506), LookupText(68612));

			menuTree.AddNode(LookupText(30750), Translator.Term(LookupText(30750)), LookupText(538496));
			menuTree.AddNode(LookupText(25128), Translator.Term(LookupText(540280)), LookupText(538506), LookupText(30750));
			menuTree.AddNode(LookupText(25080), Translator.Term(LookupText(540330)), LookupText(538506), LookupText(30750));

			menuTree.AddNode(LookupText(376252), Translator.Term(LookupText(376252)), LookupText(538496));
			menuTree.AddNode(LookupText(189576), Translator.Term(LookupText(189604)), LookupText(538506), LookupText(376252));
			menuTree.AddNode(LookupText(21694), Translator.Term(LookupText(194918)), LookupText(538506), LookupText(376252));
			// This is the same key and caption as an entry in the group keyed by id 539384, now
			// placed under a second parent.
			menuTree.AddNode(LookupText(539654), Translator.Term(LookupText(280524)), LookupText(538506), LookupText(376252));

			menuTree.AddNode(LookupText(540802), Translator.Term(LookupText(378464)), LookupText(538496));
			menuTree.AddNode(LookupText(154754), Translator.Term(LookupText(49890)), LookupText(538506), LookupText(540802));
			// The caption id here equals the key id of the group added above, so this entry's
			// caption is translated from that same text.
			menuTree.AddNode(LookupText(376146), Translator.Term(LookupText(376252)), LookupText(538506), LookupText(540802));
			menuTree.AddNode(LookupText(366204), Translator.Term(LookupText(366286)), LookupText(538506), LookupText(540802));
			menuTree.AddNode(LookupText(370928), Translator.Term(LookupText(371010)), LookupText(538506), LookupText(540802));
			menuTree.AddNode(LookupText(118364), Translator.Term(LookupText(372260)), LookupText(538506), LookupText(540802));
			menuTree.AddNode(LookupText(373606), Translator.Term(LookupText(373700)), LookupText(538506), LookupText(540802));

			// Each call to BuildMenuTree adds another subscription, so calling it twice would run
			// HandleBeforeDataDelete twice per delete.
			BeforeDataDelete += new System.ComponentModel.CancelEventHandler(HandleBeforeDataDelete);
		}

		/// <summary>
		/// Resolves a numeric id to text through StringTable.GetString2. Node keys, parent
		/// references and column keys all pass through here, so a child links to its group only
		/// when both ids yield the same string.
		/// </summary>
		private static string LookupText(int id)
		{
			return StringTable.StringTable.GetString2(id);
		}

		#endregion


		#region Functions

		/// <summary>
		/// Runs after an edit is committed in a primary-grid cell and limits that one cell in
		/// place.
		/// </summary>
		private void ClampPrimaryGridValue(object c, iGAfterCommitEditEventArgs e)
		{
			string key = adminAuthGrid.Cols[e.ColIndex].Key;
			// The null check comes first so that columns without a key are skipped. The key is
			// then compared with four string-table entries, each looked up again on every edit.
			if (key != null && (key == LookupText(535684) || key == LookupText(535800) || key == LookupText(536410) || key == LookupText(536534)))
			{
				// Functions.CNumber turns the cell value into a number. A value of 150 is written
				// back as 100, while 100, 42 or a negative value stay as entered, so only the
				// upper end is limited.
				if (Functions.CNumber(adminAuthGrid[e.ColIndex, e.RowIndex]) > 100)
					adminAuthGrid[e.ColIndex, e.RowIndex] = 100;
			}
		}

		/// <summary>
		/// Applies the same cap as the primary-grid handler to the secondary grid. Changing the
		/// column list or the limit in one handler needs the same change in the other.
		/// </summary>
		private void ClampSecondaryGridValue(object c, iGAfterCommitEditEventArgs e)
		{
			string key = secondaryAuthGrid.Cols[e.ColIndex].Key;
			if (key != null && (key == LookupText(535684) || key == LookupText(535800) || key == LookupText(536410) || key == LookupText(536534)))
			{
				if (Functions.CNumber(secondaryAuthGrid[e.ColIndex, e.RowIndex]) > 100)
					secondaryAuthGrid[e.ColIndex, e.RowIndex] = 100;
			}
		}

		#endregion
	}
}
