/*
 * Places design elements on the card canvas for one control node, and keeps the data combo in step
 * with the canvas. LayoutCardItem looks at the node's MyType and adds the matching element. Most
 * types get a caption label in column X1 and a data box in column X2 on row I, using the shared
 * Design font and color. The canvas add and remove handlers call RefreshCardLayout. It rebuilds
 * comboData from ownerFormName and then runs UpdateControlCaption on each canvas control in order.
 */
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class FrmCardDesign : Forms.XtrForm
    {
        void LayoutCardItem(myTVNode Main)
        {
            // These are the default positions: the label column at 50, the data column at 155, and
            // row 50. The checks below pull them back in when the canvas is too small.
            int X1 = 50;
            int X2 = 155;
            int I = 50;
            // A canvas narrower than 160 can't hold the data column, so the columns move to 0 and
            // half the width. For example, a width of 120 gives X1=0 and X2=60.
            if (X2 > cardCanvas.Width - 5)
            {
                X1 = 0;
                X2 = cardCanvas.Width / 2;
            }
            // A canvas shorter than 56 can't hold row 50, so the row moves to the top edge.
            if (I > cardCanvas.Height - 5)
            {
                I = 0;
            }
            // For right-to-left forms the two columns swap, so the label sits to the right of its
            // data box. For example, 50/155 becomes X1=155 and X2=50.
            if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                int Tmp = X2;
                X2 = X1;
                X1 = Tmp;
            }

            // A MyType that no case matches adds nothing to the canvas.
            switch (Main.MyType)
            {
                case ControlType.Button:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    cardCanvas.AddDataBox(Main.RatedControl, Main.Text, Main.DataSource, "", DataType.Text, Design.nFont, Design.nColor, X2, I, 100, 25);
                    break;

                case ControlType.ToggleButton:
                    // A toggle button has no separate label, and its MainKey is bound to the
                    // node's DataSource.
                    cardCanvas.AddToggleButton(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25).MainKey = Main.DataSource;
                    break;

                case ControlType.CheckBox:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    // The check control goes 20 pixels before the label's left edge and 4 pixels
                    // lower. With X1=50 and I=50, it lands at (30,54).
                    cardCanvas.AddCheckControl(X1 - 20, I + 4, Main.DataSource);
                    break;

                case ControlType.Image:
                    // The image is 256 by 256 and uses a fixed top of 50 instead of row I.
                    cardCanvas.AddImage(X1, 50, 256, 256, Main.DataSource);
                    break;

                case ControlType.EnterData:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    cardCanvas.AddDataBox(Main.RatedControl, Main.Text, Main.DataSource, "", DataType.Text, Design.nFont, Design.nColor, X2, I, 100, 25);
                    break;

                case ControlType.EnterNumber:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    // The node's own Format is the default. Once a rated control is set, the
                    // format taken from that control replaces it.
                    string nF = Main.Format;
                    if (Main.RatedControl != null) nF = Classes.Functions.ControlFormat(Main.RatedControl);
                    cardCanvas.AddDataBox(Main.RatedControl, Main.Text, Main.DataSource, nF, DataType.Number, Design.nFont, Design.nColor, X2, I, 100, 25);
                    break;

                case ControlType.EnterDate:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    cardCanvas.AddDataBox(Main.RatedControl, Main.Text, Main.DataSource, ".DDMMYYYY", DataType.Date, Design.nFont, Design.nColor, X2, I, 100, 25);
                    break;

                case ControlType.EnterTime:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    cardCanvas.AddDataBox(Main.RatedControl, Main.Text, Main.DataSource, DatabaseProperties.TimeFormat, DataType.Date, Design.nFont, Design.nColor, X2, I, 100, 25);
                    break;

                case ControlType.EnterBySearch:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    cardCanvas.AddDataBox(Main.RatedControl, Main.Text, Main.DataSource, "", DataType.Text, Design.nFont, Design.nColor, X2, I, 100, 25);
                    break;

                case ControlType.EnterComboData:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    cardCanvas.AddDataBox(Main.RatedControl, Main.Text, Main.DataSource, "", DataType.Text, Design.nFont, Design.nColor, X2, I, 100, 25);
                    break;

                case ControlType.Grid:
                    // This cast needs RatedControl to be an xGrid. Any other type throws
                    // InvalidCastException, and a null passes through as null. The XtrGrid case
                    // below uses the same cast.
                    cardCanvas.AddGridBox((Dalratra.Controls.XtraControls.XtrGrid.xGrid)Main.RatedControl, X1, I, 200, 200);
                    break;

                case ControlType.SpDetailsView:
                    cardCanvas.AddSpDetailsView((Dalratra.Controls.SpControls.DataListDetailsView)Main.RatedControl, X1, I, 200, 200);
                    break;

                case ControlType.XtrGrid:
                    cardCanvas.AddGridBox((Dalratra.Controls.XtraControls.XtrGrid.xGrid)Main.RatedControl, X1, I, 200, 200);
                    break;

                case ControlType.Informations:
                    // DataSource holds a code string. Codes "0", "1", "2", "7" and "8" pick the
                    // SYSTEM, SITE, BRANCH, DATE and TIME info items. Each is centered
                    // horizontally through GetCenterX and is 150 wide.
                    switch (Main.DataSource)
                    {
                        case "0":
                            //System
                            cardCanvas.AddInfo(Enums.CustomAttributes.Informations.SYSTEM, Design.nFont, Design.nColor, GetCenterX(), I, 150, 25);
                            break;

                        case "1":
                            //Site
                            cardCanvas.AddInfo(Enums.CustomAttributes.Informations.SITE, Design.nFont, Design.nColor, GetCenterX(), I, 150, 25);
                            break;

                        case "2":
                            //Branch
                            cardCanvas.AddInfo(Enums.CustomAttributes.Informations.BRANCH, Design.nFont, Design.nColor, GetCenterX(), I, 150, 25);
                            break;

                        case "7":
                            //Print Date
                            cardCanvas.AddInfo(Enums.CustomAttributes.Informations.DATE, Design.nFont, Design.nColor, GetCenterX(), I, 150, 25);
                            break;

                        case "8":
                            //Print Time
                            cardCanvas.AddInfo(Enums.CustomAttributes.Informations.TIME, Design.nFont, Design.nColor, GetCenterX(), I, 150, 25);
                            break;

                        default:
                            // If the value matches this string-table entry, a USER item is added.
                            // Any other unmatched code adds nothing.
                            if (Main.DataSource == StringTable.StringTable.GetString2(196684))
                                cardCanvas.AddInfo(Enums.CustomAttributes.Informations.USER, Design.nFont, Design.nColor, GetCenterX(), I, 150, 25);
                            break;
                    }

                    break;

                case ControlType.Equation:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    // The box caption comes from DisplayCalcStatement instead of Main.Text. The
                    // stored DataSource is passed through cls_Security.Decrypt before it becomes
                    // the box's source.
                    cardCanvas.AddDataBox(Main.RatedControl, Classes.Functions.DisplayCalcStatement(Main.DataSource, Main.RatedControl), cls_Security.Decrypt("database", Main.DataSource), StringTable.StringTable.GetString2(10162), DataType.Number, Design.nFont, Design.nColor, X2, I, 100, 25);
                    break;

                case ControlType.FromFunction:
                    cardCanvas.AddLabel(Main.Text, Design.nFont, Design.nColor, X1, I, 100, 25);
                    // This type uses DataType.FromFunction with the database values format, and
                    // its DataSource is decrypted the same way as in Equation.
                    cardCanvas.AddDataBox(Main.RatedControl, Main.Text, cls_Security.Decrypt("database", Main.DataSource), DatabaseProperties.ValuesFormat, DataType.FromFunction, Design.nFont, Design.nColor, X2, I, 100, 25);
                    break;
            }
        }

        private void OnControlAdded(object sender, ControlEventArgs e)
        {
            // Every added control triggers a full rebuild of the combo list, not an incremental
            // update.
            RefreshCardLayout();
        }

        private void OnControlRemoved(object sender, ControlEventArgs e)
        {
            RefreshCardLayout();
        }

        void RefreshCardLayout()
        {
            // Clearing first stops entries from piling up across repeated add and remove events.
            // The owner form name then always comes first in the list.
            comboData.Items.Clear();
            comboData.Items.Add(ownerFormName);

            // The controls are walked by index in their current canvas order, so any entries added
            // during the walk follow that order.
            for (int I = 0; I < cardCanvas.Controls.Count; I++)
            {
                UpdateControlCaption(cardCanvas.Controls[I]);
            }
        }
    }
}
