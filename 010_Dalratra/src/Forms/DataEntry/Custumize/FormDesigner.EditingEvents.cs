/*
 * Handles the designer's editing events. These cover picking tools from the tool list and ribbon
 * buttons, drag cursor state, group boxes inside tab controls, clearing selections across group
 * boxes, deleting, pasting copied controls, naming controls when the design is applied, and XML
 * export. Tool buttons create a new control, set it as the pending control and then start drawing
 * through DesignTools. Tab controls get their TabAdded handler and the shared tab context menu at
 * that point. Each group box a tab adds is wired to shared handlers and recorded in groupBoxes,
 * which the mouse and selection handlers later walk. AssignFieldNamesRecursive walks the control
 * tree under add and advances the nameCounter field as it renames.
 */
using Dalratra.Controls.Customize;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Custumize{
    using StringTable = global::StringTable.StringTable;
    public partial class FormDesigner:Dalratra.Controls.Forms.XtrForm{
        #region "private void ConfigureTextBoxItem(DesignTextBox c,ListViewItem e)"
        /// <summary>
        /// Copies the list item's Name into SaveInField and its Text into the caption. The Tag is
        /// cast to ValueType, so the cast fails unless the Tag holds one. The box gets a fixed 250
        /// by 21 size.
        /// </summary>
        private void ConfigureTextBoxItem(Dalratra.Forms.DataEntry.Custumize.Tools.DesignTextBox c,System.Windows.Forms.ListViewItem e){
            c.SaveInField=e.Name;
            c.Text=e.Text;
            c.ValueType=(ValueType)e.Tag;
            c.Size=new System.Drawing.Size(250,21);
        }
        #endregion
        #region "private void ApplyDynamicToolItem(SpDinamicTool c,ListViewItem e)"
        private void ApplyDynamicToolItem(Dalratra.Forms.DataEntry.Custumize.Tools.SpDinamicTool c,System.Windows.Forms.ListViewItem e){
        }
        #endregion
        #region "private void ConfigureCheckBoxItem(DesignCheckBox c,ListViewItem e)"
        /// <summary>
        /// The chained assignment gives the item's Name to both LatinCaption and SaveInField, and
        /// the box gets a fixed 150 by 21 size.
        /// </summary>
        private void ConfigureCheckBoxItem(Dalratra.Forms.DataEntry.Custumize.Tools.DesignCheckBox c,System.Windows.Forms.ListViewItem e){
            c.LatinCaption=c.SaveInField=e.Name;
            c.Text=e.Text;
            c.Size=new System.Drawing.Size(150,21);
        }
        #endregion
        #region "private bool IsDragging"
        /// <summary>
        /// The setter switches the cursor on both the design surface add and the table loader's
        /// tree view, so the hand cursor shows over both while a tool item is dragged.
        /// </summary>
        private bool IsDragging{
            get{return isDragging;}
            set{
                isDragging=value;
                System.Windows.Forms.Cursor cursor=isDragging?System.Windows.Forms.Cursors.Hand:System.Windows.Forms.Cursors.Default;
                add.Cursor=cursor;
                tableLoader.Tv.Cursor=cursor;
            }
        }
        #endregion
        #region "private void OnToolListMouseUp(object c,MouseEventArgs e)"
        /// <summary>
        /// Pairs with OnToolListItemDrag: releasing the mouse on the tool list ends the drag state
        /// and restores the default cursor.
        /// </summary>
        private void OnToolListMouseUp(object c,System.Windows.Forms.MouseEventArgs e){
            IsDragging=false;
        }
        #endregion
        #region "private void OnToolListItemDrag(object c,ItemDragEventArgs e)"
        private void OnToolListItemDrag(object c,System.Windows.Forms.ItemDragEventArgs e){
            IsDragging=true;
        }
        #endregion
        #region "private void OnDesignerFormClosed(object c,FormClosedEventArgs e)"
        /// <summary>
        /// Resets the shared Statics.InDesignMode flag to false once the designer window has
        /// closed.
        /// </summary>
        private void OnDesignerFormClosed(object c,System.Windows.Forms.FormClosedEventArgs e){
            Dalratra.Classes.Statics.InDesignMode=false;
        }
        #endregion
        #region "private void OnDesignerShown(object c,EventArgs e)"
        private void OnDesignerShown(object c,System.EventArgs e){
            ShowEventsForm();
        }
        #endregion
        #region "private void OnLabelButtonClick(object c,EventArgs e)"
        /// <summary>
        /// Acts only when the click leaves the label button checked. A fresh DesignLabel is set as
        /// the pending control before StartDarwControl is called.
        /// </summary>
        private void OnLabelButtonClick(object c,System.EventArgs e){
            if(labelButton.IsChecked){
                SetPendingControl(new Dalratra.Forms.DataEntry.Custumize.Tools.DesignLabel());
                DesignTools.StartDarwControl();
            }
        }
        #endregion
        #region "private void OnTabButtonClick(object c,EventArgs e)"
        private void OnTabButtonClick(object c,System.EventArgs e){
            // The same pending control is fetched back through GetPendingControl. IsNew is set and
            // the tab menu is wired before StartDarwControl is called.
            if(tabButton.IsChecked){
                SetPendingControl(new Dalratra.Controls.Customize.SpTabControl());
                ((Dalratra.Controls.Customize.SpTabControl)GetPendingControl()).IsNew=true;
                InitializeTabContextMenu((Dalratra.Controls.Customize.SpTabControl)GetPendingControl(),true);
                DesignTools.StartDarwControl();
            }
        }
        #endregion
        #region "private void InitializeTabContextMenu(SpTabControl c,bool e)"
        /// <summary>
        /// Marks the tab control as in design and hooks TabAdded to WireGroupBoxEvents, so each
        /// group box the tab adds later receives the designer handlers.
        /// </summary>
        private void InitializeTabContextMenu(Dalratra.Controls.Customize.SpTabControl c,bool e){
            c.InDesign=true;
            c.TabAdded+=new Dalratra.Controls.Customize.GroupAddedEventHandler(WireGroupBoxEvents);
            // The menu is built once, on the first tab control set up. Later calls reuse the same
            // instance, and its single button leads to OnTabContextMenuItemClick.
            if (tabContextMenu==null){
                tabContextMenu=new Dalratra.Controls.VSControls.ObdavoContexMenuStrip();
                tabContextMenu.AddButton(StringTable.GetString2(4341002),StringTable.GetString2(4341014))
                        .Click+=new EventHandler(OnTabContextMenuItemClick);
                tabContextMenu.PrepareMe();
            }
        }
        #endregion
        #region "private void OnTabContextMenuItemClick(object c,EventArgs e)"
        private void OnTabContextMenuItemClick(object c,System.EventArgs e){
            // SourceControl is the control on which the menu was opened. A toggle button is
            // reordered directly, while a group box is mapped to its RelatedControl, which is cast
            // to SpToggleButton. Any other control does nothing.
            Control activeChild=(Control)tabContextMenu.SourceControl;
            if (activeChild is SpToggleButton){
                ReorderGroupControls((SpToggleButton)activeChild);
            }else if (activeChild is DsnObdavoGroupBox){
                ReorderGroupControls((SpToggleButton)((DsnObdavoGroupBox)activeChild).RelatedControl);
            }
        }
        #endregion
        #region "private void ReorderGroupControls(SpToggleButton c)"
        /// <summary>
        /// Moves the toggle button two places back in its parent's Controls collection and the
        /// control after it one place back. It then moves the button's MyControl one place back in
        /// the grandparent. Example: a button at index 4 goes to 2 and the next control goes to 3;
        /// if MyControl sits at 5 in the grandparent, it moves to 4. Indices below 2 return early,
        /// so index-2 cannot go negative.
        /// </summary>
        private void ReorderGroupControls(Dalratra.Controls.Customize.SpToggleButton c){
            int index=c.Parent.Controls.IndexOf(c);
            if (index < 2){return;}
            // The next control is found by tab order before any child index changes.
            Control nextControl=c.Parent.GetNextControl(c,true);
            c.Parent.Controls.SetChildIndex(c,index-2);
            if (nextControl != null){c.Parent.Controls.SetChildIndex(nextControl,index-1);}
            index=c.Parent.Parent.Controls.IndexOf(c.MyControl);
            c.Parent.Parent.Controls.SetChildIndex(c.MyControl,index-1);
        }
        #endregion
        #region "private void WireGroupBoxEvents(ObdavoGroupBox c)"
        /// <summary>
        /// Runs for each group box a tab control adds. It subscribes click, selection, enter and
        /// mouse-down handlers, records the box in groupBoxes so other handlers can clear its
        /// selection, and gives it the shared tab context menu. The argument is cast through object
        /// to DsnObdavoGroupBox, so it must be that derived type.
        /// </summary>
        private void WireGroupBoxEvents(Dalratra.Controls.Ribbon.ObdavoGroupBox c){
            c.MouseClick+=new System.Windows.Forms.MouseEventHandler(OnToolboxMouseDown);
            ((Dalratra.Controls.Customize.DsnObdavoGroupBox)(object)c).ControlsSelected+=new EventHandler(OnGroupControlsSelected);
            groupBoxes.Add((Dalratra.Controls.Customize.DsnObdavoGroupBox)(object)c);
            c.Enter+=new System.EventHandler(OnGroupBoxClick);
            c.MouseDown+=new System.Windows.Forms.MouseEventHandler(OnGroupBoxMouseDown);
            c.ContextMenuStrip=tabContextMenu;
        }
        #endregion
        #region "private void OnGroupBoxMouseDown(object c,MouseEventArgs e)"
        /// <summary>
        /// Sends focus to the box's Dsnr through GoToMainControl, then clears the selection in
        /// every recorded group box, including the one that was pressed.
        /// </summary>
        private void OnGroupBoxMouseDown(object c,System.Windows.Forms.MouseEventArgs e){
            Dalratra.Controls.Customize.DsnObdavoGroupBox p=(Dalratra.Controls.Customize.DsnObdavoGroupBox)c;
            GoToMainControl(p.Dsnr);
            foreach (DsnObdavoGroupBox item in groupBoxes){
                item.ClearSelection();
            }
        }
        #endregion
        #region "private void OnGroupBoxClick(object c,EventArgs e)"
        /// <summary>
        /// Enter also fires when a child of the box gains focus. GoToMainControl runs only when the
        /// box itself holds focus.
        /// </summary>
        private void OnGroupBoxClick(object c,System.EventArgs e){
            Dalratra.Controls.Customize.DsnObdavoGroupBox p=(Dalratra.Controls.Customize.DsnObdavoGroupBox)c;
            if(p.Focused){
                GoToMainControl(p.Dsnr);
            }
        }
        #endregion
        #region "private void OnGroupControlsSelected(object c,EventArgs e)"
        /// <summary>
        /// The sender here is a List of the selected controls, not a box. When the list has items
        /// and the first item's parent passes NoText, every group box whose name differs from that
        /// parent's name, ignoring case, is cleared, so the selection stays within one group.
        /// DesignTools selection is cleaned in all cases, including null or empty lists.
        /// </summary>
        private void OnGroupControlsSelected(object c,EventArgs e){
            if (c != null && ((System.Collections.Generic.List<Control>)c).Count > 0 &&
                    !Dalratra.Classes.Functions.NoText(((System.Collections.Generic.List<System.Windows.Forms.Control>)c)[0].Parent)){
                string tabName=
                        ((System.Collections.Generic.List<System.Windows.Forms.Control>)c)[0].Parent.Name.ToUpper();
                foreach (DsnObdavoGroupBox p in groupBoxes){
                    if (p.Name.ToUpper() != tabName){p.ClearSelection();}
                }
            }
            DesignTools.CleanSellection();
        }
        #endregion
        #region "private void OnDeleteSelectionClick(object c,EventArgs e)"
        /// <summary>
        /// Does nothing until a selection tool exists. After deleting, the properties window
        /// reloads the controls of add.
        /// </summary>
        private void OnDeleteSelectionClick(object c,System.EventArgs e){
            if (selectionTool != null){
                selectionTool.DeleteSelection();
                RefreshPropertiesForm();
            }
        }
        #endregion
        #region "private void RefreshPropertiesForm()"
        private void RefreshPropertiesForm(){
            if (PropertiesWindow != null){PropertiesWindow.LoadConreols(add);}
        }
        #endregion
        #region "private void OnApplyDesignClick(object c,EventArgs e)"
        /// <summary>
        /// Renames the controls under add, then confirms with a message box.
        /// </summary>
        private void OnApplyDesignClick(object c,System.EventArgs e){
            AssignFieldNamesRecursive(add);
            Dalratra.Classes.Functions.MsgBox(StringTable.GetString2(93550));
        }
        #endregion
        #region "private void AssignFieldNamesRecursive(Control c)"
        /// <summary>
        /// Controls whose type name matches one of five StringTable names are treated as field
        /// controls: they are named from their SaveInField and not descended into. The grid type
        /// names each of its Items from the prefix and nameCounter. Any other control has each of
        /// its children processed in turn.
        /// </summary>
        private void AssignFieldNamesRecursive(System.Windows.Forms.Control c){
            string mStrName="";
            string typeName=c.GetType().Name;
            if (typeName == StringTable.GetString2(920980) ||
                    typeName == StringTable.GetString2(920950) ||
                    typeName == StringTable.GetString2(4340616) ||
                    typeName == StringTable.GetString2(920802) ||
                    typeName == StringTable.GetString2(920770)){
                mStrName=GetControlSaveInField(c);
                // A name equal to SaveInField, ignoring case, gets a suffix appended. A name
                // starting with the generated prefix takes SaveInField plus the suffix when
                // SaveInField is non-empty, and otherwise a new numbered name. Any other name
                // stays unchanged.
                if (c.Name.ToUpper() == mStrName.ToUpper()){
                    c.Name=mStrName + StringTable.GetString2(549516);
                }else if (c.Name.StartsWith(StringTable.GetString2(195136))){
                    if (mStrName.Length > 0){
                        c.Name=mStrName + StringTable.GetString2(549516);
                    }else{
                        // nameCounter is a field and is not reset here, so numbers keep growing
                        // across repeated applies. With the counter at 3, two such fields receive
                        // numbers 3 and 4.
                        c.Name=StringTable.GetString2(195136)+nameCounter.ToString(StringTable.GetString2(3008));
                        nameCounter++;
                    }
                }
                return;
            }
            if (typeName == StringTable.GetString2(921068)){
                foreach (System.Windows.Forms.Control x in ((Dalratra.Forms.DataEntry.Custumize.Tools.DesignGridBox)c).Items){
                    x.Name=StringTable.GetString2(195136)+nameCounter.ToString(StringTable.GetString2(3008));
                    nameCounter++;
                }
                return;
            }
            foreach(Control q in c.Controls){
                AssignFieldNamesRecursive(q);
            }
        }
        #endregion
        #region "private string GetControlSaveInField(Control c)"
        /// <summary>
        /// Picks the image box or check box SaveInField by type name. Any other type falls through
        /// to the DesignTextBox cast, which throws if c is not one.
        /// </summary>
        private string GetControlSaveInField(System.Windows.Forms.Control c){
            string n=c.GetType().Name;
            if (n == StringTable.GetString2(920802)){
                return ((Dalratra.Forms.DataEntry.Custumize.Tools.DesignImageBox)c).SaveInField;
            }
            if (n == StringTable.GetString2(920770)){
                return ((Dalratra.Forms.DataEntry.Custumize.Tools.DesignCheckBox)c).SaveInField;
            }
            return ((Dalratra.Forms.DataEntry.Custumize.Tools.DesignTextBox)c).SaveInField;
        }
        #endregion
        #region "private void OnPasteButtonClick(object c,EventArgs e)"
        private void OnPasteButtonClick(object c,System.EventArgs e){
            AlignCopiedControls();
        }
        #endregion
        #region "private void AlignCopiedControls()"
        /// <summary>
        /// Returns unless a selection tool exists and, going by NoText, has selected controls. Each
        /// copied control is moved into the first selected control, with Left and Top clamped so
        /// its right and bottom edges fit inside. Example: with target width 300 and a copy 100
        /// wide at Left 250, the limit is 200, so Left becomes 200. Only the far edges are clamped;
        /// negative positions stay as they are.
        /// </summary>
        private void AlignCopiedControls(){
            if(Functions.NoText(selectionTool)||Functions.NoText(selectionTool.SelectedControls)){return;}
            foreach (Control selCtr in Dalratra.Classes.DatabaseVoids.CoppedControls){
                if(selCtr.Left>selectionTool.SelectedControls[0].Width-selCtr.Width){
                    selCtr.Left=selectionTool.SelectedControls[0].Width-selCtr.Width;
                }
                if (selCtr.Top>selectionTool.SelectedControls[0].Height-selCtr.Height){
                    selCtr.Top=selectionTool.SelectedControls[0].Height-selCtr.Height;
                }
                selectionTool.SelectedControls[0].Controls.Add(selCtr);
            }
        }
        #endregion
        #region "private void OnAlignButtonClick(object c,EventArgs e)"
        /// <summary>
        /// Runs the same placement as paste, moving the copied controls into the first selected
        /// control.
        /// </summary>
        private void OnAlignButtonClick(object c,System.EventArgs e){
            AlignCopiedControls();
        }
        #endregion
        #region "private void OnExportXmlClick(object c,EventArgs e)"
        /// <summary>
        /// Runs only when cardType is None. Once the user picks a file, the design at DesignPath is
        /// exported there, a message is shown and the designer closes. Cancelling the dialog leaves
        /// the designer open.
        /// </summary>
        private void OnExportXmlClick(object c,System.EventArgs e){
            if (cardType != ICardType.None){return;}
            SaveFileDialog dlgo=new System.Windows.Forms.SaveFileDialog();
            Dalratra.Classes.Voids.PrepareFileDialog(dlgo,StringTable.GetString2(761742),StringTable.GetString2(13764));
            if (dlgo.ShowDialog() == System.Windows.Forms.DialogResult.OK){
                Dalratra.Classes.Functions.ExportThisToXML(Dalratra.Classes.Functions.GetExportedDataOfDesign(DesignPath),
                        dlgo.FileName,UserName+StringTable.GetString2(4275920),"","",true);
                Dalratra.Classes.Functions.MsgBox(StringTable.GetString2(93550));
                Close();
            }
        }
        #endregion
    }
}
