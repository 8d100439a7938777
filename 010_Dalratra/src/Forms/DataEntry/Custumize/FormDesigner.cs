/*
 * Builds a ribbon-driven form designer. It keeps a flat list of per-control property records,
 * which a two-key indexer reads and writes. It also checks the controls placed on the design
 * surface. Recursive walks of the control tree flag repeated control names and repeated bound
 * field names, marking them with an error and a translated tooltip, while ResolveDuplicateNames
 * renames sibling clashes until a full pass finds none. New controls get a numbered default name
 * and default text, and copying hands the current selection to a shared routine whose result
 * enables or disables paste.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public partial class FormDesigner : XtrForm
    {
        /// <summary>
        /// Flat store of property records, one per control-name and property-name pair as long as
        /// all writes go through the indexer; lookups are linear scans.
        /// </summary>
        public List<ControlProperty> ControlProperties = new List<ControlProperty>();

        private ControlDesignTools DesignTools;
        private FrmTableLoader tableLoader;
        private PropertiesForm PropertiesWindow;
        private EventsForms EventsWindow;
        private ICardType cardType = ICardType.AgentsCards;
        /// <summary>
        /// Designer surface whose ShowError marks offending controls and whose child count seeds
        /// default names for new controls.
        /// </summary>
        private XtrDataEntryDesigner add = new XtrDataEntryDesigner();
        private bool isReady = true;
        private string FormName = "";
        private string UserName = "";
        private List<Control> controlList;
        private string DesignPath = "";
        private Control pendingControl;
        private bool isDragging = false;
        private Dalratra.Controls.VSControls.ObdavoContexMenuStrip tabContextMenu;
        private List<Dalratra.Controls.Customize.DsnObdavoGroupBox> groupBoxes = new List<Dalratra.Controls.Customize.DsnObdavoGroupBox>();
        private ControlDesignTools selectionTool;
        private int nameCounter = 10;
        private IContainer components = null;
        private ObdavoRibbon ribbon;
        private ObdavoRibbonTabPage homeTabPage;
        private Elegant.Ui.FormFrameSkinner frameSkinner;
        private ObdavoApplicationMenu applicationMenu;
        private ObdavoButton exportXmlButton;
        private ObdavoButton importButton;
        private ObdavoToggleButton textBoxButton;
        private ObdavoRibbonTabPage secondTabPage;
        private ObdavoRibbonGroup controlsGroup;
        private ObdavoRibbonGroup layoutGroup;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton closeButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton propertiesButton;
        private ObdavoRibbonGroup editGroup;
        private Dalratra.Controls.Ribbon.ObdavoTranparentPanel layoutPanel;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton alignRightButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton widthUpButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton widthDownButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton heightUpButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton heightDownButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton alignBottomButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton alignTopButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton alignLeftButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton loadTableButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton showDesignerButton;
        private ObdavoToggleButton labelButton;
        private ObdavoToggleButton tabButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton deleteSelectionButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton applyDesignButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton alignButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton pasteButton;
        private ObdavoToggleButton designToggleButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton prepareFieldsButton;

        public ObdavoButton AddButtonToMenu(String BtID, String Trm, Image SmallImage, Image LargeImage)
        {
            // Word keeps the untranslated key while Text shows the translated term, so the button
            // holds both forms.
            ObdavoButton bt = new ObdavoButton();
                      bt.Word= Trm;
            bt.Text = (Dalratra.Classes.ProgramLanguage.Term(Trm)); 
            bt.LargeImage =  (LargeImage);
            bt.SmallImage =  (SmallImage);
            applicationMenu.Items.Add(bt);
            return bt;
        }
        
        /// <summary>
        /// Two-key lookup into ControlProperties; OpType is used only when a new record has to be
        /// added.
        /// </summary>
        public object this[String CrName, String PrName, OptionType OpType, Object DefVal]
        {
            get
            {
                // Prefixing with an empty string turns a null name into an empty one, so null and
                // empty keys match each other.
                CrName = ""+CrName;
                PrName = ""+PrName;
                foreach (ControlProperty P in ControlProperties)
                {
                    if (""+P.ControlName == CrName && ""+P.PropertyName == PrName)
                        return P.Value;
                }

                // A miss returns DefVal without storing it, so reading never grows the list.
                return DefVal;
            }

            set
            {
                CrName = "" + CrName;
                PrName = "" + PrName;
                for (int i = 0; i < ControlProperties.Count; i++)
                {
                    if ("" + ControlProperties[i].ControlName == CrName && "" + ControlProperties[i].PropertyName == PrName)
                    {
                        // An existing record is replaced rather than edited and keeps its original
                        // PropertyType, so a different OpType passed here is ignored; e.g. a
                        // record stored as one type and set again with another keeps the first
                        // type.
                        ControlProperties[i] = new ControlProperty(ControlProperties[i].PropertyType, ControlProperties[i].ControlName, ControlProperties[i].PropertyName, value);
                        return;
                    }
                }

                // Only reached when no record matched, so each set adds at most one record.
                ControlProperties.Add(new ControlProperty(OpType, CrName, PrName, value));
            }
        }

        List<StringAndControl> StringControls;
    
        /// <summary>
        /// Walks the tree depth first with nm collecting every non-empty name seen so far, so a
        /// child is flagged if its name appeared anywhere earlier in the walk, not just among its
        /// siblings.
        /// </summary>
        void MarkDuplicateNames(Control c, List<String> nm)
        {
            if (c is DesignGridBox)
                return;

            String s = "" + c.Name;

            if (s.Length > 0) nm.Add(s);

            foreach (Control C in c.Controls)
            {
                // The child's name is tested before the recursive call adds it, so a control never
                // matches itself; the container c is marked along with the child.
                if (nm.IndexOf(C.Name) > -1)
                {
                    add.ShowError(C);
                    add.ShowError(c);
                    ShowTip(C, Dalratra.Classes.ProgramLanguage.Term("el nombre está repetido"));
                    ShowTip(c, Dalratra.Classes.ProgramLanguage.Term("el nombre está repetido"));
                }


                MarkDuplicateNames(C, nm);
            }
 

        }

        /// <summary>
        /// Registers controls bound to a field in StringControls and flags two controls bound to
        /// the same field; StringControls has no initializer and must be assigned before this is
        /// called.
        /// </summary>
        void RegisterNamedControl(Control c)
        {
            if (c is DesignGridBox)
                return;
            
            String s = "";

            if (c is DesignTextBox)
            {
                s = ((DesignTextBox)c).SaveInField;
            }
            else
                if (c is DesignImageBox)
                {
                    s = ((DesignImageBox)c).SaveInField;
                }
                else
                    if (c is DesignCheckBox)
                    {
                        s = ((DesignCheckBox)c).SaveInField;
                    }
            // Only the three bound control types can yield a non-empty field name; any other
            // control falls through to the else branch and is searched for bound children.
            if  (s.Length>0)
            { 
                s = "" + s;
                Control C=null;

                foreach (StringAndControl a in StringControls)
                {
                    // The scan does not stop at the first hit, so the last registered control with
                    // this field is the one flagged.
                    if (a.Value == s) C = (Control)a.Control; 
                }

                 if (C!=null)
                 {
                     add.ShowError(C);
                     add.ShowError(c);
                     ShowTip(C, Dalratra.Classes.ProgramLanguage.Term("el campo se repite"));
                     ShowTip(c, Dalratra.Classes.ProgramLanguage.Term("el campo se repite"));
                 }

                // The control is registered even when it was a repeat, so a third use of the field
                // is flagged against it.
                StringAndControl ob = new StringAndControl();
                ob.Value = s;
                ob.Control = c;
                StringControls.Add(ob);
            }
            else
            foreach (Control C in c.Controls)
            {
                RegisterNamedControl(C);
         
            }
        }
        

        /// <summary>
        /// Makes sibling names unique at each level, then recurses into every non-grid child; grid
        /// boxes are skipped and their names are not collected.
        /// </summary>
        void ResolveDuplicateNames(Control control )
        {
            List<String> names = new List<string>();

            bool restart = true;

            while (restart)
            {
                restart = false;

                names.Clear();

                String name  = "";

                // loop thru each control in this control
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    Control ctrlCurrent = control.Controls[i];

                    if (ctrlCurrent is DesignGridBox)
                    {
                    }
                    else
                    {
                        name = "" + ctrlCurrent.Name;

                        if (names.IndexOf(name) > -1)
                        {
                            // The new name uses the child's index; e.g. siblings "A","A" turn the
                            // second into "Name 1".
                            ctrlCurrent.Name = "Name " + i;
                            // The rename changed nothing because the clashing name already was
                            // "Name i", so the control FindControl returns for that name is
                            // renamed from the index of the first occurrence instead; e.g. "Name
                            // 1","Name 1" gives "Name 0", and the scan restarts.
                            if ("" + ctrlCurrent.Name == name)
                            {
                                Control c = Dalratra.Classes.Functions.FindControl(ctrlCurrent.Name, control);

                                // If the found control is a grid box, no rename or restart happens
                                // for this clash and the loop moves on.
                                if (c is DesignGridBox)
                                    continue;
                                
                                if (c != null)
                                    c.Name = "Name " + names.IndexOf(name);

                                // A restart clears the collected names and rescans from the first
                                // child, because an earlier sibling's name may have changed.
                                restart = true;
                                break;
                            }
                        }
                        else
                        {
                            names.Add(name);
                        }

                        ResolveDuplicateNames(ctrlCurrent);
                    }
                }
            }
        }

        String GetNewCardName()
        {
            // With a current guide, a stored name keyed by that guide is read directly; IsEmpty
            // picks between it and the default name for the card type.
            if (CurrentGuide.Length > 0) return Classes.Functions.IsEmpty(Classes.Functions.GetString("Guia" + CurrentGuide + "Nombre", DataAccessingType.Direct), CustomizeTools.NewCardName(cardType));
            else return CustomizeTools.NewCardName(cardType);

        }

        Control CreateDesignControl()
        {
            Control c = GetPendingControl();
            // Default names count the designer's existing children, e.g. three children give "Name
            // 3"; a clash with an existing name is left for the duplicate checks.
            c.Name = "Name " + add.Controls.Count;
    
            if (c is DesignTextBox) c.Text = Translator.Term("text");
            else if (c is DesignLabel) c.Text = Translator.Term("Texto");
        
            return c;
        }

        public FormDesigner()
        {
            InitializeRibbon();
            InitializeButtonImages();
            // Location setting is cancelled on the surface, and card type changes are routed to
            // SyncArName.
            add.CancelSetLocation = true;
            add.CardTypeChanged += new EventHandler(SyncArName);

            // In right-to-left layouts the left and right align buttons show their own images;
            // otherwise the two images are swapped between them.
            if (Dalratra.Classes.ProgramLanguage.IsRightToLeft)
            {
                alignLeftButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.BtAlLeft));
                alignRightButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.BtAlRight));
            }
            else
            {
                alignLeftButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.BtAlRight));
                alignRightButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.BtAlLeft));
            }
            alignTopButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.BtAlTop));
            alignBottomButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.BtAlBottom));
            heightUpButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.SizeHeightUp));
            heightDownButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.SizeHeightDown));
            widthUpButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.SizeWidthUp));
            widthDownButton.SmallImages.Images.Add(new Elegant.Ui.ControlImage("", Dalratra.Classes.ProgramResource.SizeWidthDown));
            loadTableButton.LargeImage = Dalratra.Classes.ProgramResource.ViewTable;
        }
 
   

        void CopySelectedControls()
        {
            List<Control> sl = new List<Control>();

            // Nothing is copied when the selection tool or its selection fails the NoText check,
            // and the paste button keeps its previous state.
            if (Classes.Functions.NoText(selectionTool) || Classes.Functions.NoText(selectionTool.SelectedControls)) return;

            foreach (Control CrH in selectionTool.SelectedControls)
                sl.Add(CrH);

            // The copy routine's boolean result decides whether paste becomes available.
            pasteButton.Enabled = Dalratra.Classes.DatabaseVoids.CopyControls(sl);
        }
    }
}
