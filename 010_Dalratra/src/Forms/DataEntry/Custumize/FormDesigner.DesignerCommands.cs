/*
 * Handles the form designer's commands on the designed form `add`. It moves child controls between
 * containers, places a freshly drawn control, and keeps the designed form and the properties
 * window placed for right-to-left layouts. It also opens the properties, events and table-loader
 * windows, loads and saves the design, and forwards alignment and sizing buttons to `DesignTools`.
 * A toolbox button stores a control with `SetPendingControl`, and `AddDrawnControl` takes it once
 * drawing completes. Saving rebuilds `StringControls`, registers and de-duplicates control names,
 * and only then writes the design.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
namespace Dalratra.Forms.DataEntry.Custumize
{
    public partial class FormDesigner : XtrForm
    {
        /// <summary>
        /// Moves each child of `source` that the designer does not already hold into `target`. For
        /// a child it already holds, only that child's Location and Size are copied. Adding a
        /// control to another parent removes it from `source.Controls`, so the next child slides
        /// into index i. That is why i only advances in the else branch.
        /// </summary>
        private void CopyControls(Control source, Control target)
        {
            string boxName = "";
            int i = 0;
            Control remChild = null;
            while (i < source.Controls.Count)
            {
                remChild = FindDesignControl(source.Controls[i].Name);
                if (remChild == null)
                {
                    // The switch looks at the runtime type name. For the listed types, the current
                    // Visible value is kept in IsVisible before the control is forced visible
                    // below. For "Code", the combo's items are cleared instead.
                    boxName = source.Controls[i].GetType().Name;
                    switch (boxName)
                    {
                        case "Code":
                            ((Elegant.Ui.ComboBox)(object)source.Controls[i]).Items.Clear();
                            break;
                        case "SSN":
                        case "Barcode":
                            ((XtrDataText)(object)source.Controls[i]).IsVisible = source.Controls[i].Visible;
                            break;
                        case "YearGeorgian":
                            ((XtrToggleButton)(object)source.Controls[i]).IsVisible = source.Controls[i].Visible;
                            break;
                        case "Date":
                            ((XtrDataDate)(object)source.Controls[i]).IsVisible = source.Controls[i].Visible;
                            break;
                        case "Section":
                            ((XtrDataCombo)(object)source.Controls[i]).IsVisible = source.Controls[i].Visible;
                            break;
                        case "City":
                            ((XtrSearchData)(object)source.Controls[i]).IsVisible = source.Controls[i].Visible;
                            break;
                        default:
                            break;
                    }
                    // Hidden controls must still be shown on the design surface. Only the types
                    // handled above keep their earlier visibility in IsVisible.
                    source.Controls[i].Visible = true;
                    target.Controls.Add(source.Controls[i]);
                }
                else
                {
                    remChild.Location = source.Controls[i].Location;
                    remChild.Size = source.Controls[i].Size;
                    i++;
                }
            }
        }

        #region Add Control
        /// <summary>
        /// Takes the control stored by `SetPendingControl`, for example the `DesignTextBox` from
        /// `OnAddTextBoxClick`. It gives that control the drawn rectangle's position and size and
        /// the designer's RightToLeft setting, then registers it with `DesignTools` and focuses it.
        /// </summary>
        private void AddDrawnControl(DrawComplatedEventArgs e)
        {
            var c = GetPendingControl();
            c.Location = e.ChapeRectangle.Location;
            c.Size = e.ChapeRectangle.Size;
            c.RightToLeft = this.RightToLeft;
            DesignTools.AddControl(c);
            c.Focus();
            DsnAllTextBoxes();
        }
        #endregion

        private void OnResizeForm(object sender, EventArgs e)
        {
            PositionDesigner();
        }
        private void PositionDesigner()
        {
            // In right-to-left mode the designed form is pinned to the right with a 20-pixel
            // margin. For example, a Width of 1000 and an add.Width of 600 give x = 380. Otherwise
            // it sits at the origin.
            if (ProgramLanguage.IsRightToLeft != false)
                add.Location = new Point((this.Width - (add.Width + 20)), 0);
            else
                add.Location = new Point(0, 0);
        }
        private void OnActivateDesigner(object sender, EventArgs e)
        {
            Activate();
        }

        void OnArNameChanged(object sender, EventArgs e)
        {
            // An empty FormName is ignored, so the title is never blanked.
            if (FormName.Length > 0)
                add.Text = add.ArName = FormName;
        }

        void OnPropertiesClicked(object sender, EventArgs e)
        {
            ShowPropertiesForm();
        }
        void ShowPropertiesForm()
        {
            // A new properties window is built and wired up only when `Functions.NoText` holds for
            // the current one. Otherwise the existing window is just redrawn.
            if (Classes.Functions.NoText(PropertiesWindow))
            {
                PropertiesWindow = new PropertiesForm();
                PropertiesWindow.propertiesGrid.SetFormProperties(DesignTools);
                // The window is placed near the right edge for right-to-left layouts and at x = 20
                // otherwise. In both cases y = 100.
                PropertiesWindow.Location = new Point(
                    this.RightToLeft == System.Windows.Forms.RightToLeft.Yes ?
                    this.Width - (PropertiesWindow.Width + 20) : 20, 100);
                PropertiesWindow.ShowMe(this);
                PropertiesWindow.LoadConreols(add);
                PropertiesWindow.SelectedControlChanged += new EventHandler(OnSelectedControlChanged);
            }
            else
                PropertiesWindow.RedrawForm();
            // `DesignTools` and every group box's own designer are pointed at the same window.
            // Group box selections are cleared so that only one selection feeds the grid.
            DesignTools.PropertiesForm = PropertiesWindow;
            foreach (var con in groupBoxes)
            {
                con.ClearSelection();
                con.Dsnr.PropertiesForm = PropertiesWindow;
            }
        }

        void OnSelectedControlChanged(object sender, EventArgs e)
        {
            // A null sender is ignored so `SetSelControl` never receives null.
            if (sender != null)
                DesignTools.SetSelControl((Control)sender);
        }

        void ShowEventsForm()
        {
            // If redrawing the existing events window throws, the reference is dropped and the
            // loop runs the check again, so a new window can be created. Each success path leaves
            // through a break.
            while (true)
            {
                if (Classes.Functions.NoText(EventsWindow))
                {
                    EventsWindow = new EventsForms(DesignTools);
                    EventsWindow.propertiesGrid.SetFormEvents(DesignTools);
                    EventsWindow.ShowMe(this);
                    DesignTools.SetSelControl(add);
                    break;
                }
                else
                    try { EventsWindow.RedrawForm(); }
                    catch
                    {
                        EventsWindow = null;
                        continue;
                    }
                break;
            }
        }
        void OnDesignerLoad(object sender, EventArgs e)
        {
            // The global design-mode flag is set before anything is loaded.
            Statics.InDesignMode = true;
            add.ArName = add.Text = OpenPTemplate();
            EditCompChanged();
            // The handler is subscribed before `LoadDesign`, so tab controls created while loading
            // also get their context menu.
            CustomizeTools.TabControlAdded += new EventHandler(OnTabControlAdded);
            CustomizeTools.LoadDesign(add, DesignTools);
            // The events table name joins three stored strings around either `add.CurrentGuide` or
            // `add.Name`. `add.CurrentGuide` is used when the uppercased form name equals a stored
            // string.
            CustomizeTools.LoadEvents(Functions.GetTable(
                string.Concat(StringTable.StringTable.GetString2(750984),
                string.Equals(add.Name.ToUpper(), StringTable.StringTable.GetString2(921504)) ?
                add.CurrentGuide : add.Name,
                StringTable.StringTable.GetString2(1378)),
                DataAccessingType.MsSql), add);
        }

        void OnTabControlAdded(object sender, EventArgs e)
        {
            InitializeTabContextMenu((SpTabControl)sender, false);
        }
        void OnSaveDesign(object sender, EventArgs e)
        {
            // A new list on each save keeps names from earlier saves out of it. Names are
            // registered, duplicates are resolved, and the remaining ones are marked before the
            // design is written to DesignPath and saved externally under UserName.
            StringControls = new List<StringAndControl>();
            RegisterNamedControl(add);
            ResolveDuplicateNames(add);
            MarkDuplicateNames(add, new List<string>());
            CustomizeTools.SaveDesign(add, DesignPath);
            Dalratra.Classes.Database.ExternalValues.ExternalSaveFormDesign(DesignPath, UserName);
        }
        private Control GetPendingControl()
        {
            return pendingControl;
        }

        // The designed form's template title is not in the tree: the form keeps its current text.
        private string OpenPTemplate()
        {
            return add.Text;
        }

        // Does nothing: nothing shows what changes in the designer when the designed form is loaded.
        private void EditCompChanged()
        {
        }

        // Does nothing: nothing shows what is done to the text boxes after a drawn control is added.
        private void DsnAllTextBoxes()
        {
        }

        // Does nothing: nothing shows which controls a field drop makes editable or not.
        private void CanEdit(bool value)
        {
        }

        // Does nothing: nothing shows what a group box's own designer takes over when the box is clicked.
        private void GoToMainControl(ControlDesignTools dsnr)
        {
        }
        private void SetPendingControl(Control value)
        {
            pendingControl = value;
        }
        void OnAddTextBoxClick(object sender, EventArgs e)
        {
            // Drawing starts only while the button is checked. Unchecking it does nothing here.
            if (textBoxButton.Checked)
            {
                SetPendingControl(new Tools.DesignTextBox());
                DesignTools.StartDarwControl();
            }
        }
        void OnExtraTopChanged(object sender, EventArgs e)
        {
            // When the ribbon is expanded, drawing is offset by 80 pixels. When it is minimized,
            // there is no offset.
            DesignTools.ExtraTop = ribbon.Minimized ? 0 : 80;
        }
        void OnAlignLeftClick(object sender, EventArgs e)
        {
            DesignTools.AlignLeft();
        }

        void OnAlignBottomClick(object sender, EventArgs e)
        {
            DesignTools.AlignBottom();
        }

        void OnAlignRightClick(object sender, EventArgs e)
        {
            DesignTools.AlignRight();
        }

        void OnAlignTopClick(object sender, EventArgs e)
        {
            DesignTools.AlignTop();
        }

        void OnSetHeightDownClick(object sender, EventArgs e)
        {
            DesignTools.SetHeightDown();
        }

        void OnSetWidthDownClick(object sender, EventArgs e)
        {
            DesignTools.SetWidthDown();
        }

        void OnSetHeightUpClick(object sender, EventArgs e)
        {
            DesignTools.SetHeightUp();
        }

        void OnSetWidthUpClick(object sender, EventArgs e)
        {
            DesignTools.SetWidthUp();
        }

        void OnLoadTableClick(object sender, EventArgs e)
        {
            // Without a card type there is no source table to load, so only a message is shown.
            if (cardType == ICardType.None)
                Functions.MsgBox(StringTable.StringTable.GetString2(4340732));
            else
            {
                // The loader is created and wired once and reused on later clicks. That also keeps
                // the double-click handler on `add` from being subscribed more than once.
                if (Classes.Functions.NoText(tableLoader))
                {
                    tableLoader = new FrmTableLoader();
                    tableLoader.CurrentGuide = add.CurrentGuide;
                    tableLoader.FromTable = DatabaseValues.GetCardSourceTable(cardType);
                    tableLoader.Tv.ItemDrag += new ItemDragEventHandler(OnToolListItemDrag);
                    tableLoader.Tv.MouseDoubleClick += new MouseEventHandler(OnToolListMouseUp);
                    // The list gets one unnamed column, 25 pixels narrower than the list itself.
                    tableLoader.Tv.Columns.Add("", tableLoader.Tv.Width - 25);
                    tableLoader.Tv.VisualStylesMode = GetGridVisualStylesMode();
                    tableLoader.TableLoaded += new EventHandler(OnReportMenuClick);
                    tableLoader.ReloadFields(add);
                    add.MouseDoubleClick += new MouseEventHandler(OnToolboxMouseDown);
                }
                // If `ShowMe` throws, for example because the window is already shown, the loader
                // is made visible directly.
                try { tableLoader.ShowMe(this); }
                catch { tableLoader.Visible = true; }
            }
        }

        // The visual-styles state the table loader's list takes: the program's own (Application.VisualStyleState).
        private System.Windows.Forms.VisualStyles.VisualStyleState GetGridVisualStylesMode()
        {
            return Application.VisualStyleState;
        }
    }
}
