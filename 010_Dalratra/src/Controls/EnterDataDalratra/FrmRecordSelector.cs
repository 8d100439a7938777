/*
 * Lets the user pick one unit record for an item or variable ID. ShowMe reads the matching rows
 * from itmUnits or VariablesUnits. With several rows it fills ButtonsGroup with one button per row
 * and opens the form as a dialog, and Button_Click stores the clicked button's name as the result.
 * With at most one row it returns that row's ID, or nothing, without showing the form.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class FrmRecordSelector : Forms.XtrForm
    {
        /// <summary>
        /// Result of ShowMe, starting as an empty array; it stays empty when Functions.NoText(GID)
        /// is true or no row matches.
        /// </summary>
        string[] CurrIdentity = new string[0];
        object ClickitPriceType = null;

        public FrmRecordSelector()
        {
            InitializeComponent();
            ButtonsGroup.DefaultButtonSize = new System.Drawing.Size(120, 100);
        }

        public string[] ShowMe(ICardType Ctp, string GID, object _rtlOpj)
        {
            string LL = "";
            ClickitPriceType = _rtlOpj;
            if (!Functions.NoText(GID))
            {
                PriceType _PriceType = PriceType.None;
                if (ClickitPriceType is PriceType) _PriceType = (PriceType)ClickitPriceType;
                TBReader PBR = Functions.GetTBReader("SELECT * FROM " + (Ctp == ICardType.ItemUnits ? "itmUnits" : "VariablesUnits" ) + " WHERE " + (Ctp == ICardType.ItemUnits ? "iUItemZ" : "valUVariableID") + "='" + GID.Replace("'", "''") + "'");

                if (PBR.Count > 1)
                {
                    // Width starts at a margin of 8 and grows by each button's width plus 2;
                    // height adds only the button height plus 2 from the row where CurrentRowIndex
                    // is 0. For example, three 120 by 100 buttons give a form of 374 by 110.
                    int xStart = 8;
                    int xEnd = 8;
                    while (PBR.Read())
                    {
                        // The caption is the unit name. For variable units a second line holds the
                        // unit's value; otherwise, when a PriceType was passed, it holds the item
                        // price, both formatted with ValuesFormat.
                        LL = PBR.GetString(Ctp == ICardType.ItemUnits ? "iUName" : "valUValue");
                        if (Ctp == ICardType.VariableUnits)
                            LL += "\r\n" + PBR.GetDouble("valuValue").ToString(DatabaseProperties.ValuesFormat);
                        else if (_PriceType != PriceType.None)

                            LL += "\r\n" + DatabaseValues.ItemPrice(GID, Ctp == ICardType.ItemUnits ? PBR.GetInt("iUIDNO") : PBR.GetInt("valuIDNO"), _PriceType).ToString(DatabaseProperties.ValuesFormat);

                        Control button = ButtonsGroup.AddButton(PBR.GetString(Ctp == ICardType.ItemUnits ? "iUIDNO" : "valuIDNO"), LL, System.Drawing.Color.Empty);
                        button.Click += new EventHandler(Button_Click);
                        xStart += button.Width + 2;
                        if (PBR.CurrentRowIndex == 0)
                            xEnd += button.Height + 2;
                    }
                    this.Size = new System.Drawing.Size(xStart, xEnd);
                    // Scrolling is switched off because the form was just sized to the buttons'
                    // total width and one button's height.
                    ButtonsGroup.AutoScroll = false;
                    ShowMeAsDialog();
                }
                else
                    if (PBR.Read())
                    CurrIdentity = new string[] { PBR.GetString(Ctp == ICardType.ItemUnits ? "iUIDNO" : "valuIDNO") };
            }
            return CurrIdentity;
        }

        void Button_Click(object sender, EventArgs e)
        {
            // The clicked control's Name becomes the single selected ID, and closing the form ends
            // the dialog opened in ShowMe.
            CurrIdentity = new string[] { ((Control)sender).Name };
            this.Close();
        }

    }
}
