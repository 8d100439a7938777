/*
 * Windows Forms control that hosts a FastReport preview, builds it in stages on a timer, and
 * loads, refreshes, prints or opens the designer for a report. A constructor starts a 200 ms
 * timer; the first tick creates and docks the preview and a later tick stops the timers and raises
 * Ready, so reports should be loaded after Ready. A report comes from a template via
 * LoadSpecifiedTemplate, or is generated from a grid view given to PrepareForReport and then built
 * by LoadGeneralTemplate; UpdateData registers fresh data on the current report, MyRep, which the
 * load, print, save and design methods share.
 */
using System;
using System.Drawing;
using System.IO;
using FastReport;
using FastReport.Preview;
using FastReport.Utils;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.ForFastReport
{
  public partial class FastPreview : System.Windows.Forms.Control
  {
    private FastReportTools FTool;
    private FastReport.Report MyRep;
    /// <summary>
    /// When set, LoadSpecifiedTemplate loads this stream instead of converting the template text.
    /// </summary>
    public Stream TempToLoad;
    /// <summary>
    /// No view or templates, Only print out
    /// </summary>
    public bool SilantMode;
    /// <summary>
    /// Grid view whose details supply report data; set by PrepareForReport, or by the first
    /// UpdateData call if still null.
    /// </summary>
    private Dalratra.Controls.ViewData.ObdavoReportGrid LoadedView;
    private string LoadGeneralRepName;
    private FastReport.Preview.PreviewControl preview1;
    /// <summary>
    /// Counts timer ticks: 0 builds the preview, any later tick raises Ready.
    /// </summary>
    private int startedLoadingCounter;
    private System.Windows.Forms.Timer timerForMakeReady;
    private System.Timers.Timer timerSilent;
    /// <summary>
    /// False on the silent path, where no preview control is built and Ready gets a null sender.
    /// </summary>
    private bool IsViewLoad;

    private FastReportTools FastTools
    {
      get
        {
          if (FTool == null)
            FTool = new FastReportTools();
          return FTool;
        }
    }

    public bool ShowSetup()
    {
      return true;
    }

    public void QuickPrint()
    {
      // Prints straight to the printer without the print dialog; needs a loaded report.
      MyRep.PrintSettings.ShowDialog = false;
      MyRep.Print();
    }

    public void Print()
    {
      MyRep.PrintSettings.ShowDialog = true;
      MyRep.Print();

    }
    public bool FirstLoad
    {
      get {return(MyRep==null);}
    }

    /// <summary>
    /// IsLocation true treats TempRp as a file path; otherwise TempToLoad is preferred and TempRp
    /// is treated as the report text itself. Any exception is swallowed, so a failed load leaves
    /// MyRep created but possibly empty.
    /// </summary>
    public void LoadSpecifiedTemplate(string TempRp,System.Data.DataSet Ds, bool IsLocation)
    {
		try
    {
      MyRep = new FastReport.Report();
      if (IsLocation)
        MyRep.Load(TempRp);
      else
      {
        if (TempToLoad!=null)
          MyRep.Load(TempToLoad);
        else
          MyRep.Load(Dalratra.Classes.Functions.GetStreamFromString(TempRp));
      }
      MyRep.RegisterData(Ds);
      MyRep.Preview = preview1;
      // In silent mode the report is bound to the preview but not shown.
      if (!SilantMode)
        MyRep.Show();
    }
    catch (Exception )
    {
    }
    }

    /// <summary>Prepares the loaded report (yFastCardViewLoader, after LoadSpecifiedTemplate).</summary>
    public void PrepareReport()
    {
      if (MyRep != null) MyRep.Prepare();
    }

    public void UpdateData(Dalratra.Classes.StringAndObjectCollection Ftr, Dalratra.Controls.ViewData.ObdavoReportGrid eTv )
    {
      if (LoadedView==null)
        LoadedView = eTv;
      // Rebuilds the data set from the view on each call and registers it on the current report,
      // so MyRep must already be loaded.
      System.Data.DataSet Ds = FastTools.GetReportData (LoadedView.Details);
      System.Data.DataTable dalratra = FastTools.GetTableFromList(Ftr);
      if (dalratra!=null)
        Ds.Tables.Add(dalratra);
      MyRep.RegisterData(Ds);

    }


    public void LoadGeneralTemplate(Dalratra.Classes.StringAndObjectCollection Ftr)
    {
      // Needs PrepareForReport to have supplied the view first.
      if (LoadedView==null)
        return ;

      System.Data.DataSet xDs = FastTools.GetReportData (LoadedView.Details);
      System.Data.DataTable dalratra = FastTools.GetTableFromList(Ftr);
      if (dalratra!=null)
      {
        // Parameters reach the generated design as the table Param.
        dalratra.TableName = "Param";
        xDs.Tables.Add(dalratra);
      }
      // The design is generated from the view's details and the name given to PrepareForReport.
      string Design = FastTools.GetFastDesign(LoadedView.Details,LoadGeneralRepName);
      MyRep = new FastReport.Report();
      MyRep.Load(Dalratra.Classes.Functions.GetStreamFromString(Design));
      MyRep.Preview = preview1;
      MyRep.RegisterData(xDs);
      MyRep.Show();
    }

    public void PrepareForReport(Dalratra.Controls.ViewData.ObdavoReportGrid eTv, string _RpName)
    {
      LoadedView = eTv;
      LoadGeneralRepName = _RpName;
    }

    public bool PrintOut()
    {
      return preview1.Print();
    }

    /// <summary>
    /// Checked on every tick; while false, the next tick stops the timers.
    /// </summary>
    private bool PreReady = true;

    public bool ReadyForLoad
    {
      get { return PreReady;}
      set 
        {
        // While preparation is under way the setter is ignored.
        if (isPrepearing)
          return;
        PreReady = value;
        }
    }
    public FastPreview()
    {
      FTool = null;
      MyRep = null;
      TempToLoad = null;
      SilantMode = false;
      LoadedView = null;
      LoadGeneralRepName = "";
      startedLoadingCounter = 0;
      PreReady = true;
      IsViewLoad = true;
      isPrepearing = false;
      if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
      {
      this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
      PrepareMe();
      }

    }

    /// <summary>
    /// SilentMode true uses a System.Timers timer and skips building the preview; otherwise the
    /// preview is built only once the program has loaded.
    /// </summary>
    public FastPreview(bool SilentMode)
    {
      FTool = null;
      MyRep = null;
      TempToLoad = null;
      SilantMode = false;
      LoadedView = null;
      LoadGeneralRepName = "";
      startedLoadingCounter = 0;
      PreReady = true;
      IsViewLoad = true;
      isPrepearing = false;
      if (SilentMode)
      {
        PrepareMeF();
      }
      else
        if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
        {

        this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
        PrepareMe();
        }
    }

    public void PrepareMe()
    {
      this.timerForMakeReady = new System.Windows.Forms.Timer();
      this.timerForMakeReady.Interval = 200;
      this.timerForMakeReady.Tick += new System.EventHandler(this.timerForMakeReady_Tick);
      this.timerForMakeReady.Enabled = true;
    }

    public void PrepareMeF()
    {
      IsViewLoad = false;
      this.timerSilent = new System.Timers.Timer();
      this.timerSilent.Interval = 200;
      this.timerSilent.Elapsed += new System.Timers.ElapsedEventHandler(this.timerSilent_Elapsed);
      this.timerSilent.Enabled = true;
    }

    private void timerSilent_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
      timerForMakeReady_Tick(null,null);
    }

    /// <summary>
    /// Acts only when PreReady is false: it sets it back and restarts the forms timer, and with the
    /// counter past 0 the next tick raises Ready again.
    /// </summary>
    public void MakeReadyForLoad()
    {
      if (PreReady) return;
      PreReady = true;
      this.timerForMakeReady.Enabled = true;
    }

    private void ReadyReadyRep()
    {
      // Maps the main form's style combo index to a preview style; -1 or any index above 7 falls
      // back to VisualStudio2005.
      switch (Launcher.ProgramEntry.MainForm.CmbStyle.SelectedIndex)
      {
        case 0: preview1.Style = FastReport.Utils.UIStyle.Office2007Black; break;
        case 1: preview1.Style = FastReport.Utils.UIStyle.VistaGlass; break;
        case 2: preview1.Style = FastReport.Utils.UIStyle.VisualStudio2010; break;
        case 3: preview1.Style = FastReport.Utils.UIStyle.Office2010Black; break;
        case 4: preview1.Style = FastReport.Utils.UIStyle.VisualStudio2012Light; break;
        case 5: preview1.Style = FastReport.Utils.UIStyle.Office2003; break;
        case 6: preview1.Style = FastReport.Utils.UIStyle.Office2007Blue; break;
        case 7: preview1.Style = FastReport.Utils.UIStyle.Office2007Silver; break;
        default: preview1.Style = FastReport.Utils.UIStyle.VisualStudio2005; break;
      }
      this.Invalidate();
    }

    private void QuitTimer(int c)
    {
      // Only code 0 is handled; it stops whichever of the two timers exists.
      switch (c)
      {
          case 0:
            if (this.timerForMakeReady!=null)
              this.timerForMakeReady.Enabled = false;
            if (timerSilent!=null)
              timerSilent.Enabled = false;
            break;

      }
    }
    private bool isPrepearing;
    private void timerForMakeReady_Tick(object sender, System.EventArgs e)
    {
      if (!PreReady)
      {
        QuitTimer(0);
        return;
      }
      switch (startedLoadingCounter)
      {
        case 0:
          // Keeps a second preview from being built if another tick arrives while the counter is
          // still 0.
          if (isPrepearing) return;
          isPrepearing = true;
          if (IsViewLoad)
          {
            preview1 = new FastReport.Preview.PreviewControl();
            this.preview1.Dock = System.Windows.Forms.DockStyle.Fill;
            ReadyReadyRep();
            this.preview1.ButtonsVisible = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Email | FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.Outline | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Edit | FastReport.PreviewButtons.Watermark | FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Design | FastReport.PreviewButtons.CopyPage | FastReport.PreviewButtons.DeletePage;
            this.preview1.Location = new Point(10,10);
            this.preview1.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.preview1_Paint);
            this.preview1.Load +=new EventHandler(preview1_Load);
            this.Controls.Add(preview1);
          }
          break;
        default:
          QuitTimer(0);
          // Raises Ready with the preview as sender; the silent path passes null event args.
          if (Ready != null) 
            Ready(this.preview1, e);
          break;
      }
      startedLoadingCounter = startedLoadingCounter + 1 ;
    }

    public event System.EventHandler Ready;

    public string DesignCurrentDocument()
    {
      Dalratra.Classes.Database.spFilesTools spFiles = new Dalratra.Classes.Database.spFilesTools();
      string TempFile = spFiles.GetAppTempPath() +"\\"+ spFiles.GetTempFileName(Dalratra.Classes.Database.spFileType.Text);
      if (MyRep==null) return "";
      // Saves the current report first so the returned path holds its state before the designer
      // opens.
      MyRep.Save(TempFile);
      MyRep.Design(true);
      MyRep.Show();
      return TempFile;

    }

    /// <summary>
    /// Saves the current report to a temp file and returns that file's bytes; needs a loaded
    /// report.
    /// </summary>
    public byte[] GetCurrenctDocument()
    {
      Dalratra.Classes.Database.spFilesTools spFiles = new Dalratra.Classes.Database.spFilesTools();
      string TempFile = spFiles.GetAppTempPath() +"\\"+ spFiles.GetTempFileName(Dalratra.Classes.Database.spFileType.Text);
      MyRep.Save(TempFile);
      return spFiles.FileToByteArrey(TempFile);

    }
    private void preview1_Load(object sender,EventArgs e)
    {
    }

    private void preview1_Paint(object sender, System.Windows.Forms.InvalidateEventArgs e)
    {
    }
  }
}
