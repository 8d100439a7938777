using System;
using Elegant.Ui;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Properties;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls.EnterDataXtra
{
    public class SecurityComboBox : Elegant.Ui.ComboBox
    {
        private DataForm DFrm;
        public bool IsVisible = true;

        public SecurityComboBox()
        {
            ThemesEnabled = false;
            SelectedIndexChanged+=new EventHandler(SecurityComboBox_SelectedIndexChanged);
            Width = 23;
            Name = "IIComboBox1";
            ThemesEnabled = false;
        }

        void SecurityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DFrm != null) { DFrm.CurrentSecurity = (byte)(SelectedIndex + 1); }
        }

        public void PrepareMe()
        {
            try
            {
                DFrm = (DataForm)this.FindForm();
            }
            catch { }
            if (DFrm != null) { DFrm.MySecurityControl = this; }
            Name = Translator.Term("IIComboBox1");
            Text = "";
            DrawItem = DrawMode.Normal;
            CaptionField = "Text";
            ImageField = "Image";
            ShowImages = false;
            Size = new System.Drawing.Size(16, 16);
            if (!PermissionsStaticTools.PrepareCombo(this, DFrm))
            {
                AddThis(StringTable.StringTable.GetString2(179600), StringTable.StringTable.GetString2(31510), Resources.I1);
                AddThis(StringTable.StringTable.GetString2(6034), StringTable.StringTable.GetString2(74660), Resources.I2);
                AddThis(StringTable.StringTable.GetString2(179610), StringTable.StringTable.GetString2(74550), Resources.I3);
                AddThis(StringTable.StringTable.GetString2(179626), StringTable.StringTable.GetString2(74440), Resources.I4);
            }
            SelectedIndex = 0;
        }

        public int Value
        {
            get
            {
                return this.SelectedIndex + 1;
            }
        }

        public void AddThis(string Txt, string Vlu, System.Drawing.Image Img)
        {
            Elegant.Ui.Samples.ControlsSample.Theme xx =
                new Elegant.Ui.Samples.ControlsSample.Theme(Translator.Term(Txt),
                    Vlu, Img);
            this.ListItems.Add(xx);
        }

    }
}
