using Elegant.Ui;
using System.Windows.Forms;
using Dalratra.Classes;
using Control = System.Windows.Forms.Control;

namespace Dalratra.Controls.Ribbon
{
  public class ObdavoApplicationMenu : ApplicationMenu
  {
    
    // Not in the tree; PrepareMe hands it two translated terms, and nothing shows what the menu keeps them for: does nothing.
    public void AddLanguageReference(string Term)
    {
    }

    public void PrepareMe()
    {
      this.AddLanguageReference(Translator.Term("Hilfe"));
      this.AddLanguageReference(Translator.Term("Datums-Rechner"));
      foreach (Elegant.Ui.ControlBase c in this.Controls)
      {

        Voids.PrepareForLanguage(c);
      }
    }

    public void ResitAth()
    {
      
      foreach (Control c in Launcher.ProgramEntry.MainForm.AppMenu.Controls)
      {
        LoadAth(c);
      }
    }


    static bool OperationIsAllowed(ObdavoButton c)
    {
      // Commands that are not operations need no permission check and always count as allowed.
      if (c.CommandType == CommandType.Operation )
        return DatabaseValues.OperationIsAllowed(c.MyCommand);
      else return true;
    }

    public static bool LoadAth(Control Ctr)
    {
      bool? Own = null;
      // A control without a tag, or with a tag not listed here, keeps its current visibility, and
      // that is what gets returned; Control.Visible reads false while a parent is hidden, so the
      // others return the visibility set for them here.
      switch(Ctr.Tag == null?"":Ctr.Tag.ToString())
      {
        case "Btn":
          Own = OperationIsAllowed((ObdavoButton )Ctr);
          ((ObdavoButton)Ctr).SetVsble(Own.Value);
          break;
        case "SubMenu":
          var HasSubItem = false;
          foreach (Control subCtr in Ctr.Controls)
          {
            // No early exit: every child is evaluated so each one's visibility is updated. A
            // submenu with no children ends up hidden.
            if (LoadAth(subCtr)) HasSubItem = true;
          }
          Own = Ctr.Visible = HasSubItem;
          break;
        case "PopMenu":
          // A missing popup menu or popup tag counts as an empty tag, so that drop-down keeps its
          // visibility.
          switch ((((ObdavoRibbonDropDown)Ctr).PopupMenu == null? "" : ((ObdavoRibbonDropDown)Ctr).PopupMenu.Tag == null ? "" : ((ObdavoRibbonDropDown)Ctr).PopupMenu.Tag.ToString()))
          {
            case "AMRRPP":
              Own = Ctr.Visible = LoadAthRightPane((ObdavoApplicationMenuRightPanePopupMenu)((ObdavoRibbonDropDown)Ctr).PopupMenu);
              break;
            case "AMP":
              Own = Ctr.Visible = LoadAthApplicationMenu((ObdavoApplicationMenu)((ObdavoRibbonDropDown)Ctr).PopupMenu);
              break;

          }
          
          break;

      }

      return Own ?? Ctr.Visible;
    }


    static bool LoadAthRightPane(ObdavoApplicationMenuRightPanePopupMenu c)
    {
      var HasSubItem = false;
      foreach (Control subCtr in c.Controls)
      {
        if (LoadAth(subCtr)) HasSubItem = true;
      }
      return HasSubItem;
    }

    static bool LoadAthApplicationMenu(ObdavoApplicationMenu c)
    {
      var HasSubItem = false;
      foreach (Control subCtr in c.Controls)
      {
        if (LoadAth(subCtr)) HasSubItem = true;
      }
      return HasSubItem;
    }

    public ObdavoApplicationMenu()
      : base()
    { }
  }
}
