/*
 * Part of the FormDesigner form that builds a visual designer for data-entry cards and dialog
 * windows. The constructor sets default state, chooses the designer surface held in add, and puts
 * images on the ribbon buttons. SetupCardControls fills that surface with the default controls for
 * the card type and wires up ControlDesignTools for selecting and drawing. ShowMe instead loads an
 * existing form into the surface, copies its controls and settings, disposes it and opens the
 * designer as a dialog. Child controls inside groups forward their mouse clicks to DesignTools,
 * and FindDesignControl looks up controls by name in controlList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public partial class FormDesigner : XtrForm
    {
        /// <summary>
        /// Attaches the small images to the main ribbon buttons. designToggleButton is the one
        /// button that gets both a large and a small image. The paste button is enabled only when
        /// DatabaseVoids.CanPastControl says a control can be pasted.
        /// </summary>
        private void InitializeButtonImages()
        {
            SbAdd(importButton, Dalratra.Classes.ProgramResource.BtLoad, false);
            SbAdd(exportXmlButton, Dalratra.Classes.ProgramResource.BtSave, false);
            SbAdd(closeButton, Dalratra.Classes.ProgramResource.BtSave, false);
            SbAdd(propertiesButton, Dalratra.Classes.ProgramIcons.ToolsFileOptions, false);
            SbAdd(textBoxButton, Dalratra.Classes.ProgramResource.BtAddTextbox, false);
            SbAdd(tabButton, Dalratra.Classes.ProgramResource.TabControl, false);
            SbAdd(showDesignerButton, Dalratra.Classes.ProgramIcons.Events, false);
            SbAdd(deleteSelectionButton, Dalratra.Classes.ProgramIcons.BtDelete, false);
            SbAdd(applyDesignButton, Dalratra.Classes.ProgramIcons.Picture008, false);
            SbAdd(alignButton, Dalratra.Properties.Resources.Pic024, false);
            SbAdd(pasteButton, Dalratra.Properties.Resources.Pic025, false);
            pasteButton.Enabled = DatabaseVoids.CanPastControl;
            SbAdd(designToggleButton, Dalratra.Properties.Resources.Pic075, true);
            SbAdd(designToggleButton, Dalratra.Properties.Resources.Pic075, false);
        }

        // Gives a ribbon button its image: the large image when large is true, the small one otherwise (no piece declared it).
        private void SbAdd(Elegant.Ui.Button button, System.Drawing.Image image, bool large)
        {
            Elegant.Ui.ControlImage controlImage = new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, image);
            if (large) button.LargeImages.Images.Add(controlImage);
            else button.SmallImages.Images.Add(controlImage);
        }

        /// <summary>
        /// Returns the shared CustomizeTools.FieldsImgs list itself, not a new list for each call.
        /// </summary>
        private ImageList GetFieldsImages()
        {
            return CustomizeTools.FieldsImgs;
        }

        /// <summary>
        /// Fields are set first, and add defaults to an XtrDataEntryDesigner. A DialogWindow card
        /// type replaces it with a DialogWindowDesigner. This happens before add.CurrentGuide and
        /// the TextChanged handler are set, so both apply to the surface that is kept.
        /// </summary>
        public FormDesigner(ICardType ForCardType, string  CrdName)
        {
            ControlProperties = new List<ControlProperty>();
            cardType = ICardType.AgentsCards;
            add = new XtrDataEntryDesigner();
            isReady = true;
            FormName = "";
            UserName = "";
            DesignPath = "DESIGN_PATH";
            isDragging = false;
            groupBoxes = new List<DsnObdavoGroupBox>();
            nameCounter = 10;
            components = null;

            if (ForCardType == ICardType.DialogWindow)
                add = new DialogWindowDesigner();

            InitializeRibbon();
            InitializeButtonImages();

            // One assignment gives the card name to both the form's CurrentGuide and the
            // designer's CurrentGuide. cardType keeps its AgentsCards default until the next line.
            add.CurrentGuide = CurrentGuide = CrdName;
            cardType = ForCardType;
            
            SbAdd(textBoxButton, Dalratra.Classes.ProgramResource.BtAddTextbox, false);
            SbAdd(labelButton, Dalratra.Classes.ProgramResource.BtLabel, false);
            add.TextChanged += new EventHandler(SyncArName);

            // The two horizontal-align buttons swap their pictures by layout direction: with
            // right-to-left, alignLeftButton shows BtAlLeft, and with left-to-right it shows
            // BtAlRight.
            if (ProgramLanguage.IsRightToLeft)
            {
                alignLeftButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.BtAlLeft));
                alignRightButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.BtAlRight));
            }
            else
            {
                alignLeftButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.BtAlRight));
                alignRightButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.BtAlLeft));
            }
            alignTopButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.BtAlTop));
            alignBottomButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.BtAlBottom));
            
            heightUpButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.SizeHeightUp));
            heightDownButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.SizeHeightDown));
            widthUpButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.SizeWidthUp));
            widthDownButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage(XtrComponents.XtrRibbonBarGroup.ImageDir, Dalratra.Classes.ProgramResource.SizeWidthDown));
           
            SbAdd(loadTableButton, Dalratra.Classes.ProgramResource.ViewTable, false);
        }

        /// <summary>
        /// Runs when the designer surface's text changes. It copies the new text into add.ArName
        /// and into this form's caption, so the two stay the same as the surface.
        /// </summary>
        private void SyncArName(object sender, EventArgs e)
        {
            add.ArName = Text = add.Text;
        }

        /// <summary>
        /// Sets up a new card: only EntryBills and AgentsCards get default controls, and every
        /// other card type starts with an empty surface. The ControlDesignTools instance made here
        /// is the DesignTools that later mouse forwarding and selection rely on.
        /// </summary>
        private void SetupCardControls()
        {
            Control shownControl = null;
            string searchSource = DatabaseValues.DefaultSearchSource(cardType);
            // An empty default search source leaves add.SaveInTable as it was.
            if (searchSource.Length > 0) add.SaveInTable = searchSource;

            switch (cardType)
            {
                case ICardType.EntryBills:
                    XtrDataCombo TmpCombo = new XtrDataCombo();
                    TmpCombo.Name = DefualtControlName.CardTypeCallSite.ToString();
                    TmpCombo.Word = DefualtControlName.CardTypeCallSite.ToString();
                    TmpCombo.SaveInField = DefualtControlName.fldCallSite.ToString();
                    TmpCombo.Location = new System.Drawing.Point(30, 30);
                    TmpCombo.Size = new System.Drawing.Size(200, 21);
                    TmpCombo.ValueMemberType = XtrValueMemberType.Number;
                    TmpCombo.ValueType = XtrComboValueType.ValueMember;
                    add.Controls.Add(TmpCombo);
                    break;
                case ICardType.AgentsCards :
                    // An agents card saves under two keys: the main table ID as the name key, and
                    // an empty number key.
                    add.KeysToSave[Descriptions.KyWarName] = ( string) PubVar.MainTblID;
                    add.KeysToSave[Descriptions.KyWarNum] = "";

                    XtrSearchData TmpSearch = new XtrSearchData();
                    TmpSearch.Word = DefualtControlName.CardTypeWarName.ToString();
                    TmpSearch.Name = DefualtControlName.CardTypeWarName.ToString();
                    TmpSearch.Location = new System.Drawing.Point(50, 50);
                    TmpSearch.Size = new System.Drawing.Size(250, 21);
                    TmpSearch.Visible = true;
                    add.Controls.Add(TmpSearch);
                    shownControl = TmpSearch;
                    break;
            }

            // The surface gets its parent, its CardType and ShowMe(false) before
            // ControlDesignTools is built over it.
            add.Parent = this;
            add.CardType = cardType;
            add.ShowMe(false);

            DesignTools = new ControlDesignTools(add);
            DesignTools.PropertiesForm = PropertiesWindow;
            // ExtraTop is the ribbon height, the offset of the design area below the ribbon.
            DesignTools.ExtraTop = ribbon.Height;
            DesignTools.DrawComplated += AddDrawnControl;
            DesignTools.SelectionChanged += OnDesignSelectionChanged;
            
            PositionDesigner();
            // The search control is made visible again after PositionDesigner runs.
            if (shownControl != null) shownControl.Visible = true;
            Resize += new EventHandler(OnResizeForm);
            WindowState = FormWindowState.Maximized;
        }


        /// <summary>
        /// Runs when the DesignTools selection changes. It shows the properties for the new
        /// selection and clears the selection inside each designer group box, so only one selection
        /// is shown at a time.
        /// </summary>
        void OnDesignSelectionChanged(object sender, EventArgs e)
        {
            ShowDesignProperties(DesignTools);
            foreach (DsnObdavoGroupBox box in groupBoxes)
            {
                box.ClearSelection();
            }
        }

        /// <summary>
        /// selectionTool is stored even when no properties window is open. The grid is only filled
        /// and reloaded when PropertiesWindow exists.
        /// </summary>
        void ShowDesignProperties(ControlDesignTools con)
        {
            selectionTool = con;
            if ( PropertiesWindow != null)
            {
                PropertiesWindow.propertiesGrid.SetFormProperties(con);
                PropertiesWindow.Reload();
            }
        }

        void UnCheckAll()
        {
            foreach (Control ctrl in controlsGroup.Controls)
            {
                // Every control in controlsGroup that is not an XtrButton is cast to ObdavoToggleButton.
                // Any other control type there throws InvalidCastException.
                if (!(ctrl is Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton)) ((ObdavoToggleButton)ctrl).IsChecked = false;
            }
        }
        /// <summary>
        /// Loads an existing form ForFrm into the designer. Its settings, Tags and controls are
        /// copied into add, then ForFrm is disposed, so callers must not use it after this call.
        /// CanDelete becomes isReady, and DsnID becomes the designer's CurrentGuide.
        /// </summary>
        public void ShowMe(Dalratra.Controls.Forms.XtrForm ForFrm, bool CanDelete, string DsnID, string WTypeID)
        {
            UserName = WTypeID;//هام جدا
            if (cardType == ICardType.DesignForm)
            {
                add.Controls.Clear();
            }
            ForFrm.WindowState = FormWindowState.Normal;

            // The source form's current size becomes the smallest size allowed for both the source
            // form and the surface.
            ForFrm.MinimumSize = ForFrm.Size;
            isReady = CanDelete;
            controlList = new List<Control>();
            add.MinimumSize = ForFrm.MinimumSize;
            FormName = ForFrm.Text;
            add.Name = ForFrm.Name;

            try
            {
                // This block applies to every card type except DialogWindow: cardType becomes None
                // and the form type is copied first. After that ForFrm is cast to DataForm. If
                // ForFrm is not a DataForm, the cast throws and the empty catch leaves SaveInTable
                // and KeysToSave unchanged, while cardType stays None.
                if (cardType != ICardType.DialogWindow)
                {
                    cardType = ICardType.None;
                    add.MainFormType = ForFrm.GetType();
                    add.SaveInTable = ((DataForm)ForFrm).SaveInTable;
                    add.KeysToSave = ((DataForm)ForFrm).KeysToSave;
                }
            }
            catch { }

            DesignPath = add.Name + "DESIGN_SUFFIX";
            // Controls already on the surface go into controlList, which FindDesignControl
            // searches. Hidden XtrButtons are shown here so they can be designed.
            foreach (Control ctrl in add.Controls)
            {
                controlList.Add(ctrl);
                HookMouseDown(ctrl);

                if (ctrl is Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton)
                {
                    if (!ctrl.Visible) ctrl.Visible = true;
                }
            }

            // For each XtrButton on the source form whose Tag is not empty, the Tag is copied to
            // the surface control of the same name, when that control is found.
            foreach (Control ctrl in ForFrm.Controls)
            {
                if (ctrl is Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton)
                {
                    if (!Functions.NoText(ctrl.Tag))
                    {
                        Control t = Functions.FindControl(ctrl.Name, add);
                        if (!Functions.NoText(t)) t.Tag = ctrl.Tag;
                    }
                }
            }

            add.CurrentGuide = DsnID;

            CopyControls(ForFrm, add);
            // After CopyControls, every top-level surface control goes through HookMouseDown
            // again, so group children that were copied in also forward their clicks.
            foreach (Control ctrl in add.Controls) HookMouseDown(ctrl);

            add.Top = 0;

            ForFrm.Dispose();
            ShowMeAsDialog();            
        }
        
        
        /// <summary>
        /// Only controls whose runtime type name is exactly XtrDataGroup or DsnDivLine are handled,
        /// and only their direct children. Each child's MouseDown goes to ForwardMouseDown. An
        /// XtrDataText child also has its current Visible value recorded in IsVisible.
        /// </summary>
        void HookMouseDown(Control ctrl)
        {
            string MyName = ctrl.GetType().Name;
            if (MyName == "XtrDataGroup" || MyName == "DsnDivLine")
            {
                foreach (Control z in ctrl.Controls)
                {
                    z.MouseDown += new MouseEventHandler(ForwardMouseDown);
                    if (z is XtrDataText) ((XtrDataText)z).IsVisible = z.Visible;
                }
            }
        }



        /// <summary>
        /// Passes a child's click to DesignTools.AffectMouseDown, so clicking inside a group works
        /// through the designer. DesignTools must already be set by SetupCardControls when the
        /// click arrives.
        /// </summary>
        void ForwardMouseDown(object sender, MouseEventArgs e)
        {
            DesignTools.AffectMouseDown(sender, e);
        }

        /// <summary>
        /// Records the combo's current Visible value in IsVisible, as HookMouseDown does for
        /// XtrDataText children.
        /// </summary>
        void SetComboVisible(XtrDataCombo cm)
        {
            cm.IsVisible = cm.Visible;
        }

        /// <summary>
        /// True when FindDesignControl finds a control that Functions.NoText does not call empty. A
        /// name with no match gives null, which is passed to NoText.
        /// </summary>
        bool ControlHasText(string NameCot)
        {
            return !Functions.NoText(FindDesignControl(NameCot));
        }

        /// <summary>
        /// Trims the name being searched and each control's name, then compares them exactly, with
        /// case counted. It returns the first match in controlList, or null. For example, " txtName
        /// " matches a control named "txtName". A null name throws when Trim is called.
        /// </summary>
        Control FindDesignControl(string NameCot)
        {
            NameCot = NameCot.Trim();
            Control tmp = null ;
            foreach (Control ctrl in controlList)
            {
                if (ctrl.Name.Trim() == NameCot)
                    return ctrl;
            }
            return tmp;
        }
    }
}
