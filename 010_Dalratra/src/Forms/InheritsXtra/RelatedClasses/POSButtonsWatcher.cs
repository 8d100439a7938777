/*
 * Builds the POS form's group and item button panels from database queries and routes clicks on
 * them back to the form. Every query is filtered by KeyItems, the section key read from the form's
 * KeysToSave "ID". MakeGroups fills the groups panel. Clicking a group stores its ID in LastGroup,
 * may narrow the groups panel to that group, and calls GenButtons to fill the items panel.
 * Clicking an item adds it to the form as a positive or negative line. A context menu on the items
 * panel opens an editor for the list of LastGroup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Classes;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses;

public class POSButtonsWatcher
{
	private bool WithPrices;

	public string LastGroup;

	private Forms.DataEntry.Warehouses.POS ParentForm;

	private string KeyItems;

	private Controls.VSControls.ObdavoContexMenuStrip GroupMnu;

	private XtrButtonsGroup VBtns;

	private XtrButtonsGroup VBtnsIt;

	public bool StopRightClickAction;

	public POSButtonsWatcher(Forms.DataEntry.Warehouses.POS ForFrm, string DefaultGroup, bool WithPrices)
	{
		this.WithPrices = false;
		LastGroup = "";
		KeyItems = "";
		StopRightClickAction = false;
		ParentForm = ForFrm;
		this.WithPrices = WithPrices;
		VBtns = ParentForm.GrGroups;
		VBtnsIt = ParentForm.GrItems;
		GroupMnu = new Controls.VSControls.ObdavoContexMenuStrip();
		GroupMnu.RightToLeft = Classes.ProgramProperties.RightToLeft;
		Controls.VSControls.ObdavoToolStripItem obdavoToolStripItem = GroupMnu.AddButton("Edit", Translator.Term("Edit"));
		obdavoToolStripItem.Image = Classes.ProgramResource.TextField;
		obdavoToolStripItem.Click += GroupMnu_Edit;
		VBtnsIt.ContextMenuStrip = GroupMnu;
		// KeyItems must be set before MakeGroups runs, since each group and item query filters on
		// it.
		KeyItems = ParentForm.KeysToSave["ID"];
		MakeGroups(DefaultGroup);
	}

	private void GroupMnu_Edit(object sender, EventArgs e)
	{
		// The initial empty LastGroup never opens the editor, so a group must have been clicked
		// first.
		if (LastGroup.Length > 5)
		{
			new Forms.DataEntry.Warehouses.POSItems.FrmEditPOSItemsList(KeyItems, LastGroup).ShowMeAsDialog();
		}
	}

	private void MakeGroups(string AutoOpen)
	{
		if (Classes.Statics.InDesignMode)
		{
			return;
		}
		string text = "SELECT  ID, ItemName, ItemName2, Tag FROM  [POSGroups] WHERE [IsAcrive] = 1  AND [POSSecID] = " + KeyItems + " ";
		// A non-empty AutoOpen restricts the list to that one group ID; the else branch only adds
		// a space.
		if (AutoOpen.Length > 0)
		{
			text = text + " AND [ID] = " + AutoOpen + " ";
		}
		else
		{
			text += " ";
		}
		text += " ORDER BY [Order1], [Order2] ";
		VBtns.Controls.Clear();
		// Second-language names are used only when the program runs in its second language and the
		// section's UseFirstLanguage flag is false.
		bool isSecondLang = Classes.ProgramLanguage.IsSecondLang && !Classes.Functions.GetBoolean("SELECT [UseFirstLanguage] FROM [POSSections] WHERE [ID] = " + KeyItems + " ", DataAccessingType.POSData);
		Classes.TBReader tBReader = Classes.Functions.GetTBReader(text, DataAccessingType.MainData);
		if (isSecondLang)
		{
			while (tBReader.Read())
			{
				// GroupBtn_Click reads the group ID back from the clicked button's Name. Tag holds
				// an OLE color value that is converted for the button's background.
				VBtns.AddButton(tBReader["ID"].CSString(), tBReader["ItemName2"].CSString(), ColorTranslator.FromOle(Convert.ToInt32(tBReader["Tag"]))).Click += GroupBtn_Click;
			}
		}
		else
		{
			while (tBReader.Read())
			{
				VBtns.AddButton(tBReader["ID"].CSString(), tBReader["ItemName"].CSString(), ColorTranslator.FromOle(Convert.ToInt32(tBReader["Tag"]))).Click += GroupBtn_Click;
			}
		}
		// When opened on one group, that group's items are shown straight away. An "All" button is
		// appended whose click calls MakeGroups("") to restore the full list.
		if (AutoOpen.Length > 0)
		{
			Color groupColor = Classes.Functions.GetGroupColor(AutoOpen, DataAccessingType.GeneralTypes);
			GenButtons(AutoOpen, groupColor);
			VBtns.AddButton("Seperator", Translator.Term("All"), groupColor).Click += AllBtn_Click;
		}
		ParentForm.SetNewCurCell();
	}

	private void AllBtn_Click(object sender, EventArgs e)
	{
		MakeGroups("");
	}

	private void GroupBtn_Click(object sender, EventArgs e)
	{
		LastGroup = ((Control)sender).Name;
		// If any item of this section links to the clicked group, the groups panel is narrowed to
		// it. GenButtons then runs in either case, using the clicked button's color.
		if (Classes.Functions.GetNumber("SELECT    PSII.ID FROM         [POSSecItems] AS PSI INNER JOIN    [POSSecItemsLinks] AS PSII ON PSI.ID = PSII.PosSiID WHERE     (PSI.POSSecID = " + KeyItems + ") AND PSII.[ItemGRefer]=" + LastGroup + " ", DataAccessingType.POSData) > 0.0)
		{
			MakeGroups(LastGroup);
		}
		GenButtons(LastGroup, ((Control)sender).BackColor);
	}

	private void GenButtons(string Tag, Color BcakColor)
	{
		if (Classes.Statics.InDesignMode)
		{
			return;
		}
		VBtnsIt.Controls.Clear();
		double maxItems = Classes.Functions.GetNumber("SELECT [MaxItems] FROM [POSSections] WHERE [ID] = " + KeyItems + " ", DataAccessingType.POSData);
		// MaxItems caps the number of item buttons, and the "0" format rounds it to a whole
		// number; for example, 24.0 gives TOP 24.
		string Query = "SELECT TOP " + maxItems.ToString("0") + " *  FROM    [POSItemsList] WHERE [IsActive]=1 AND [GroupID] = " + Tag + "  AND isnull(Deleted, 0)=0 ORDER BY  [Ordering], [Ordering2],[ItemName2] ";
		bool isSecondLang = Classes.ProgramLanguage.IsSecondLang && !Classes.Functions.GetBoolean("SELECT [UseFirstLanguage] FROM [POSSections] WHERE [ID] = " + KeyItems + " ", DataAccessingType.POSData);
		Classes.TBReader tBReader = Classes.Functions.GetTBReader(Query, DataAccessingType.POSData);
		if (isSecondLang)
		{
			while (tBReader.Read())
			{
				// When WithPrices is set, the label gets two spaces and the UnitPrice. An item
				// Color of 0 means the group's color is used instead of the item's own.
				VBtnsIt.AddButton(tBReader["ID"].CSString(), Classes.Functions.IsEmpty(tBReader["ItemName2"].CSString(), tBReader["ItemName"].CSString()) + (WithPrices ? ("  " + tBReader["UnitPrice"].CSString()) : ""), (Classes.Functions.CInt(tBReader["Color"]) == 0) ? BcakColor : ColorTranslator.FromOle(Classes.Functions.CInt(tBReader["Color"]))).MouseClick += ItemMouseClick;
			}
		}
		else
		{
			while (tBReader.Read())
			{
				VBtnsIt.AddButton(tBReader["ID"].CSString(), Classes.Functions.IsEmpty(tBReader["ItemName"].CSString(), tBReader["ItemName2"].CSString()) + (WithPrices ? ("  " + tBReader["UnitPrice"].CSString()) : ""), (Classes.Functions.CInt(tBReader["Color"]) == 0) ? BcakColor : ColorTranslator.FromOle(Classes.Functions.CInt(tBReader["Color"]))).MouseClick += ItemMouseClick;
			}
		}
		ParentForm.SetNewCurCell();
	}

	private void ItemMouseClick(object Sender, MouseEventArgs e)
	{
		string text = ((Control)Sender).Name;
		// A left click adds a quantity of 1 and any other button adds -1. StopRightClickAction
		// forces 1 for every button.
		ParentForm.AddItem(text, (StopRightClickAction || e.Button == MouseButtons.Left) ? 1 : (-1), true, -1);
	}
}
