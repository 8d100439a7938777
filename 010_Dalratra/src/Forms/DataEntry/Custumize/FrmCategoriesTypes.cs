/*
 * Maintains a tree of category types in a data-tree form: FormWillBeLoad configures the grid's
 * table, columns and the tree's add, edit and delete menu items, and FormLoaded then hooks the
 * menu-opening handler that enables edit and delete by the selected key. Each menu action prompts
 * or deletes through the shared Functions helpers, then calls ExportOffline to queue the same
 * change as an offline event, and finally reloads the tree. The selected tree row's key, read
 * through GetCurrentKey, is shared by all of them: it is the record to change or delete, or the
 * parent of a new record.
 */
namespace Dalratra.Forms.DataEntry.Custumize
{
    public class FrmCategoriesTypes : Dalratra.Forms.InheritsXtra.XtrDataTreeView
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes the form and binds the two load events; FormWillBeLoad must run before FormLoaded
        /// so the menu items exist when MenuOpening looks them up.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(672, 469);
            MinimumSize = new System.Drawing.Size(600, 450);
            Name = StringTable.StringTable.GetString2(1091662);
            Text = StringTable.StringTable.GetString2(272506);
            Word = StringTable.StringTable.GetString2(272506);
            FormWillBeLoad += new System.EventHandler(FrmCategoriesTypes_FormWillBeLoad);
            FormLoaded += new System.EventHandler(FrmCategoriesTypes_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ResumeLayout(false);
        }

        public FrmCategoriesTypes()
        {
            StringTable.StringTable.InitializeStrings();
            InitializeComponent();
            addContextMenus = false;
        }

        private void FrmCategoriesTypes_FormWillBeLoad(object sender, System.EventArgs e)
        {
            // The grid is set up here, before the form finishes loading, so columns and menu keys
            // are in place before any handler reads them.
            mainGrid.SaveinTable = StringTable.StringTable.GetString2(249468);
            mainGrid.MainField = StringTable.StringTable.GetString2(279892);
            CardType = ICardType.CategoriesTypes;
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(7012), Translator.Term(StringTable.StringTable.GetString2(13148)), 200, true);
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(19232), Translator.Term(StringTable.StringTable.GetString2(19254)), 200, false);
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(13206));
            mainGrid.AddNumber(StringTable.StringTable.GetString2(344794), Translator.Term(StringTable.StringTable.GetString2(4564)), false, "", "", StringTable.StringTable.GetString2(10162));
            mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(279892), StringTable.StringTable.GetString2(5798), true, ICardType.CategoriesTypes);
            // The keys passed to AddMenuItem are the same keys TreeGrid_MenuOpening uses to find
            // these items again.
            treeGrid.AddMenuItem(StringTable.StringTable.GetString2(1091702), Translator.Term(StringTable.StringTable.GetString2(126194)), (System.Drawing.Image)Dalratra.Classes.ProgramResource.CardAdd).Click += new System.EventHandler(AddItem_Click);
            treeGrid.AddMenuItem(StringTable.StringTable.GetString2(1091728), Translator.Term(StringTable.StringTable.GetString2(188664)), (System.Drawing.Image)Dalratra.Classes.ProgramResource.CardEdit).Click += new System.EventHandler(EditItem_Click);
            treeGrid.AddMenuItem(StringTable.StringTable.GetString2(1091756), Translator.Term(StringTable.StringTable.GetString2(115336)), (System.Drawing.Image)Dalratra.Classes.ProgramResource.CardDelete).Click += new System.EventHandler(DeleteItem_Click);
        }

        private void TreeGrid_MenuOpening(object sender, System.EventArgs e)
        {
            Dalratra.Controls.XtraControls.XtrPopup.XtrPopupItem editItem = treeGrid.MenuItems[StringTable.StringTable.GetString2(1091728)];
            // Edit and delete stay disabled unless the current key is longer than five characters,
            // so an empty key (length 0) leaves both off while add stays available.
            bool enabled = GetCurrentKey().Length > 5;
            treeGrid.MenuItems[StringTable.StringTable.GetString2(1091756)].Enabled = enabled;
            editItem.Enabled = enabled;
        }

        private void DeleteItem_Click(object sender, System.EventArgs e)
        {
            // Export and reload run only when DeleteThis reports a positive result; the key is
            // read again before LoadTree refreshes the rows.
            if (Dalratra.Classes.Functions.DeleteThis(67, GetCurrentKey()) > 0)
            {
                ExportOffline(GetCurrentKey(), "", "", Dalratra.Classes.Database.OfflineEventType.RecordDelete);
                treeGrid.LoadTree();
            }
        }

        private void EditItem_Click(object sender, System.EventArgs e)
        {
            // With no current row there is nothing to rename, so the prompt is skipped.
            if (treeGrid.CurRow != null)
            {
                // The prompt is prefilled with the first cell of the current row; an empty answer
                // leaves the record unchanged.
                StringAndBool input = Dalratra.Classes.Functions.InpuBox(StringTable.StringTable.GetString2(1091788), StringTable.StringTable.GetString2(7790), Dalratra.Classes.Functions.CString(treeGrid.Cells[treeGrid.CurRow.Index, 0].Value));
                if (input.StringValue.Length > 0)
                {
                    // Each apostrophe is doubled before the value is spliced into the command
                    // text, while ExportOffline and ReLoad get the unchanged input.
                    string safeValue = input.StringValue.Replace("'", "''");
                    Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[] { StringTable.StringTable.GetString2(1091830), safeValue, StringTable.StringTable.GetString2(137120), GetCurrentKey(), StringTable.StringTable.GetString2(1378) }));
                    ExportOffline(GetCurrentKey(), input.StringValue, input.StringValue, Dalratra.Classes.Database.OfflineEventType.RecordUpdate);
                    treeGrid.ReLoad(input.StringValue);
                }
            }
        }

        private void AddItem_Click(object sender, System.EventArgs e)
        {
            StringAndBool input = Dalratra.Classes.Functions.InpuBox(StringTable.StringTable.GetString2(1091788), StringTable.StringTable.GetString2(7790));
            if (input.StringValue.Length > 0)
            {
                // A fresh GUID string becomes the record id, and ReLoad uses it afterwards to
                // select the new node.
                string newId = System.Guid.NewGuid().ToString();
                string safeValue = input.StringValue.Replace("'", "''");
                // When the tree has rows, the current key is appended as an extra value, so the
                // new record goes under the selected node; an empty tree gets the shorter insert
                // without it.
                if (treeGrid.Rows.Count > 0)
                {
                    Dalratra.Classes.Functions.InsertValues(67, StringTable.StringTable.GetString2(1091894), string.Concat(new string[] { StringTable.StringTable.GetString2(1378), newId, StringTable.StringTable.GetString2(4972), safeValue, StringTable.StringTable.GetString2(4972), safeValue, StringTable.StringTable.GetString2(3056), GetCurrentKey(), StringTable.StringTable.GetString2(1378) }), true);
                }
                else
                {
                    Dalratra.Classes.Functions.InsertValues(67, StringTable.StringTable.GetString2(1091974), string.Concat(new string[] { StringTable.StringTable.GetString2(1378), newId, StringTable.StringTable.GetString2(4972), safeValue, StringTable.StringTable.GetString2(4972), safeValue, StringTable.StringTable.GetString2(1378) }), true);
                }
                ExportOffline(newId, input.StringValue, input.StringValue, Dalratra.Classes.Database.OfflineEventType.RecordInsert);
                treeGrid.ReLoad(newId);
            }
        }

        /// <summary>
        /// Builds a one-row table with the id and the name passed twice, then hands it to the
        /// offline exporter tagged with the event type, the id and the form's text.
        /// </summary>
        private void ExportOffline(string id, string name, string secondName, Dalratra.Classes.Database.OfflineEventType eventType)
        {
            Dalratra.Classes.yDataTable table = new Dalratra.Classes.yDataTable();
            table.Name = StringTable.StringTable.GetString2(762452);
            table[0, StringTable.StringTable.GetString2(6330)] = id;
            table[0, StringTable.StringTable.GetString2(7012)] = name;
            table[0, StringTable.StringTable.GetString2(19232)] = secondName;
            // The parent column gets the current key only for an insert into a non-empty tree
            // whose current key differs from the new id; for example, adding under a selected node
            // fills it, while any update or delete leaves it empty.
            table[0, StringTable.StringTable.GetString2(13880)] = !(eventType != Dalratra.Classes.Database.OfflineEventType.RecordInsert || treeGrid.Rows.Count <= 0 || Dalratra.Classes.Functions.IsEqualString(id, GetCurrentKey())) ? GetCurrentKey() : "";
            Dalratra.Classes.Database.OfflineStaticTools.ExportOfflineData(table, eventType, id, Text);
        }

        private void FrmCategoriesTypes_FormLoaded(object sender, System.EventArgs e)
        {
            // Subscribed only after loading, when the menu items from FormWillBeLoad already
            // exist.
            treeGrid.MenuOpening += new System.EventHandler(TreeGrid_MenuOpening);
        }
    }
}
