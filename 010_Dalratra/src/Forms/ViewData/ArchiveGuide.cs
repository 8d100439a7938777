/*
 * Tree-view form for archive types. The constructor subscribes two handlers.
 * ArchiveGuide_FormWillBeLoad binds mainGrid to ARCHIVE_VIEW, defines its columns and adds four
 * context-menu items to treeGrid. ArchiveGuide_FormLoaded then hooks MenuOpening, which enables or
 * disables the edit and delete items for the current node. The click handlers add, rename or
 * delete nodes through Functions and reload the tree afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms; 
using Dalratra.Classes;
using Dalratra.Controls.XtraControls; 
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.InheritsXtra;

namespace Dalratra.Forms.ViewData
{
    public partial class ArchiveGuide : XtrDataTreeView
    {
        public ArchiveGuide()
        {
            InitializeComponent(); 
            addContextMenus = false;
            FormWillBeLoad += new EventHandler(ArchiveGuide_FormWillBeLoad);
            FormLoaded += new EventHandler(ArchiveGuide_FormLoaded);
        }

        void ArchiveGuide_FormLoaded(object c, System.EventArgs e)
        {
            // The MenuOpening handler looks items up in MenuItems by the keys added in
            // ArchiveGuide_FormWillBeLoad, so those items must exist before the menu opens.
            this.treeGrid.MenuOpening += new System.EventHandler(ArchiveGuide_MenuOpening);
        }
        #region Element definitions
        void ArchiveGuide_FormWillBeLoad(object c, System.EventArgs e)
        {
            mainGrid.SaveinTable = "ARCHIVE_VIEW";
            mainGrid.MainField = "ARCHIVE_TYPE";
            /* Definitions for data node*/
            CardType = ICardType.ArchiveTypes; 
            mainGrid.AddNumber("#res-19160", "#res-150778", false, "", "", "#res-10162");
            mainGrid.AddDateColumn("#res-86222", "#res-31606", 100, true, DatabaseProperties.DateFormat);
            mainGrid.AddTextColumn("#res-7012", Translator.Term("#res-13148"), 200, true);
            mainGrid.AddTextColumn("#res-13206");
            // The search column is on ARCHIVE_TYPE, the same field set as MainField above.
            mainGrid.AddSearchColumn("ARCHIVE_TYPE", "#res-6924", true, ICardType.ArchiveTypes);  
            /* New card option*/
            this.treeGrid.AddMenuItem("#res-1091702", "#res-126194", ProgramResource.CardAdd, true).Click += new System.EventHandler(this.NewNode_Click);
            /* Edit or modify*/ 
            this.treeGrid.AddMenuItem("#res-1091728", "#res-188664", ProgramResource.CardEdit, true).Click += new System.EventHandler(this.EditNode_Click);
             
            this.treeGrid.AddMenuItem("#res-1091756", "#res-115336", ProgramResource.CardDelete, true).Click += new System.EventHandler(this.DeleteNode_Click);
            /*Configure Templates*/
            this.treeGrid.AddMenuItem("#res-1569864", "#res-1384480", true).Click += new System.EventHandler(this.ConfigureTemplates_Click);
        }

        void ConfigureTemplates_Click(object c, System.EventArgs e)
        {
            // With no current node, the handler returns before the template dialog opens.
            if (Functions.NoText(GetCurrentKey())) return;
            List<ArchiveTemplatesValue> lstRespuesta = new ArchiveTemplates().ShowMe(GetCurrentKey());
        }

        void DeleteNode_Click(object c, System.EventArgs e)
        {
            // The tree reloads only when DeleteThis returns a positive count. A zero result leaves
            // the tree as it is.
            if (Functions.DeleteThis(84, GetCurrentKey()) > 0) this.treeGrid.LoadTree();
        }

        void EditNode_Click(object c, System.EventArgs e)
        {
            if (this.treeGrid.CurCell != null)
            {
                // The input box is prefilled with the text in column 0 of the current cell's row.
                StringAndBool data = Functions.InpuBox("#res-1091788", "#res-7790",
                    Functions.CString(this.treeGrid.Cells[this.treeGrid.CurCell.RowIndex, 0].Value));
                // An empty answer changes nothing.
                if (data.StringValue.Length > 0)
                {
                    // Single quotes are doubled so the name stays inside the SQL string literal;
                    // for example O'Hara becomes O''Hara.
                    Functions.ExcuteThis("UPDATE ARCHIVE_GUIDE SET NODENAME = '" + data.StringValue.Replace("'", "''") + "' WHERE ID_NODENAME = " + GetCurrentKey() + "#res-1378");
                    this.treeGrid.ReLoad(data.StringValue);
                }
            }
        }

        void NewNode_Click(object c, System.EventArgs e)
        {
            StringAndBool data = Functions.InpuBox("#res-1091788", "#res-7790");
            if (data.StringValue.Length > 0)
            {
                // The new node's key is a fresh GUID string. It is inserted together with the
                // quote-escaped name, then passed to ReLoad.
                string IDSaved = Guid.NewGuid().ToString();
                /* insert in to the Field table*/
                Functions.InsertValues(84, "#res-1091974",
                        "#res-1378" + IDSaved + "#res-4972" + 
                        data.StringValue.Replace("'", "''") + "#res-4972" + data.StringValue.Replace("'", "''") + "#res-1378", true);
                /*reload the Tree*/
                this.treeGrid.ReLoad(IDSaved);
            }
        }

        void ArchiveGuide_MenuOpening(object c, System.EventArgs e)
        {
            /* If there is no selected item in the tree. Disable these two Actions */
            Dalratra.Controls.XtraControls.XtrPopup.XtrPopupItem menuEdit = this.treeGrid.MenuItems["#res-1091728"];
            // A key longer than 5 characters counts as a selected node. A GUID key from
            // NewNode_Click has 36 characters and passes, while an empty key disables delete and
            // edit.
            bool allowSetSelected = GetCurrentKey().Length > 5;
            this.treeGrid.MenuItems["#res-1091756"].Enabled = allowSetSelected;
            menuEdit.Enabled = allowSetSelected;
        } 
        #endregion
    }
}
