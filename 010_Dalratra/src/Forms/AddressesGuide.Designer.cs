using System;
using System.Windows.Forms;


using Dalratra.Classes;
using Dalratra.Controls;
using System.Drawing;
using static Dalratra.Classes.FormOperations;

namespace Dalratra.Forms
{
    public class AddressesGuide : InheritsXtra.XtrDataTreeView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent ()
        {
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // AddressesGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 469);
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "AddressesGuide";
            this.Text = "FieldUID";
            this.Word = "FieldUID";
            this.Load += new EventHandler(AddressesGuide_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);

        }

        public AddressesGuide()
        {
            InitializeComponent();
            extraFilter = StringTable.StringTable.GetString2(49420);
            addContextMenus = false;
            FormWillBeLoad += new EventHandler(AddressesGuide_FormWillBeLoad);
        }

        private void AddressesGuide_FormWillBeLoad(object sender, EventArgs e)
        {
            mainGrid.SaveinTable = StringTable.StringTable.GetString2(1230650);
            mainGrid.MainField = StringTable.StringTable.GetString2(13880);
            CardType = ICardType.AddressesCards;
            mainGrid.AddNumber(StringTable.StringTable.GetString2(19160), Term(StringTable.StringTable.GetString2(19184)), false, "", "", StringTable.StringTable.GetString2(10162));
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(49420), Translator.Term(StringTable.StringTable.GetString2(85392)), 100, false, true);
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(7012), Translator.Term(StringTable.StringTable.GetString2(19210)), 100, true, true);
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(19232), Translator.Term(StringTable.StringTable.GetString2(19254)), 100, false, true);
            mainGrid.AddTextColumn(StringTable.StringTable.GetString2(13206), Translator.Term(StringTable.StringTable.GetString2(13206)), 100, false);
            mainGrid.AddSearchColumn(StringTable.StringTable.GetString2(13880), Translator.Term(StringTable.StringTable.GetString2(1156010)), false, ICardType.AddressesCards);
            treeGrid.AddMenuItem(StringTable.StringTable.GetString2(1091702), StringTable.StringTable.GetString2(126194), ProgramResource.CardAdd, true).Click += new EventHandler(AddAddress_Click);
            treeGrid.AddMenuItem(StringTable.StringTable.GetString2(1091756), StringTable.StringTable.GetString2(115336), ProgramResource.CardDelete, true).Click += new EventHandler(DeleteAddress_Click);
            StaticForms.RemoveIgnoredFields(this, "AddressesGuide");
        }

        private void AddAddress_Click(object sender, EventArgs e)
        {
            StringAndBool input = Functions.InpuBox(StringTable.StringTable.GetString2(1091788), StringTable.StringTable.GetString2(7790));
            if (input.StringValue.Length > 0)
            {
                string uid = Guid.NewGuid().ToString();
                Functions.InsertValues(30, StringTable.StringTable.GetString2(1230666), string.Concat(new string[] { "'", uid, StringTable.StringTable.GetString2(4972), input.StringValue.Replace("'", "''"), "'" }), true);
                treeGrid.ReLoad(uid);
            }
        }

        private void DeleteAddress_Click(object sender, EventArgs e)
        {
            if (Functions.DeleteThis(30, GetCurrentKey()) > 0) treeGrid.LoadTree();
        }

        private void AddressesGuide_Load(object sender, EventArgs e)
        {
            RunSearch("");
        }
    }
}
