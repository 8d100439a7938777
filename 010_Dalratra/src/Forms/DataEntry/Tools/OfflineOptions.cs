/*
 * Lets the user edit offline-exchange settings in three grids (save targets, read sources and API
 * missions) and shows live status through a one-second UI timer. Grid columns are built on
 * FormWillBeLoad, rows are filled on FormLoaded, and all three grids are written back on Accepted,
 * so columns exist before any cell is addressed by key. Save and read rows are stored as numbered
 * RowNNNN subkeys through StaticClasses.Registry, while API missions go through OfflineTools.
 * Button clicks either flip a shared flag or queue a task code that the next timer tick carries
 * out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Tools
{
  public partial class OfflineOptions : FormOKCancel
  {
    /// <summary>
    /// FIFO queue of task codes run by doTask, one per timer tick; only code 1 has an action, and
    /// any other code is dropped without effect.
    /// </summary>
    List<int> TasksNo;
    /// <summary>
    /// Read once in the constructor, so later changes to LocationForSave are not seen by the file
    /// count.
    /// </summary>
    string NewFileLocation;
    System.Windows.Forms.Timer RefreshTimer;
    /// <summary>
    /// The WinForms timer raises Tick on the UI thread, so the handler can touch controls directly;
    /// it starts here and is stopped only in FormClosed.
    /// </summary>
    public OfflineOptions()
    {
      InitializeComponent();
      RefreshTimer=new System.Windows.Forms.Timer();
      RefreshTimer.Interval=1000;
      RefreshTimer.Tick+=RefreshTimer_Tick;
      RefreshTimer.Start();
      NewFileLocation=Dalratra.Classes.Database.OfflineStaticTools.LocationForSave;
      TasksNo=new List<int>();
    }

    void RefreshTimer_Tick(object sender,EventArgs e)
    {
      // Recomputed on every tick, so the button text follows AppIsRunning even when another part
      // of the program changes it.
      if (OfflineStaticTools.AppIsRunning)
        OfflineWindowsDesc.Text=Term("Badance_Aai_MTcs7H");
      else
        OfflineWindowsDesc.Text=Term("POfflineWodowsDesc");
      // Counts only top-level files, since GetFiles is not recursive, and a missing folder adds 0;
      // e.g. 3 files in NewFileLocation plus 2 in one extra location gives c=5.
      int c=0;
      if (Directory.Exists(NewFileLocation))
        c=Directory.GetFiles(NewFileLocation).Length;
      string files="";
      if (OfflineStaticTools.OfflineTools.WithExtraReading)
      {
        foreach (StringAndObjectCollection item in OfflineStaticTools.OfflineTools.ExtraReadingLocations)
        {
          files=item.GetString("OpFileLocation");
          if (Directory.Exists(files))
            c+=Directory.GetFiles(files).Length;
        }
      }
      // The hint is cleared and rebuilt on every tick, so stale counts disappear once the pending
      // items are gone.
      HintGeneral.Text="";
      if (c>0)
      {
        HintGeneral.Text="Heier_MC7a9gxrqA"+c.ToString();
      }
      c=(int)Functions.GetNumber("select count(*) from AppRemain",DataAccessingType.Dalratra);
      if (c>0)
      {
        // A space is added only when earlier text is present, so the hint never starts with a
        // separator.
        if (!Functions.NoText(HintGeneral.Text))
        {
          HintGeneral.Text+=" ";
        }
        HintGeneral.Text+="Hoitme_lgA8X_Tk"+c.ToString();
      }
      c=(int)Functions.GetNumber("select count(*) from ApiRemain",DataAccessingType.Dalratra);
      if (c>0)
      {
        if (!Functions.NoText(HintGeneral.Text))
        {
          HintGeneral.Text+=" ";
        }
        HintGeneral.Text+="Hoitme_lgA8X_Tk"+c.ToString();
      }
      // Re-enables the button that OfflineWindowsDesc_Click disabled, which limits the flag to one
      // flip per tick.
      OfflineWindowsDesc.Enabled=true;
      if (TasksNo.Count>0)
      {
        // Only the head task runs here, so several queued tasks are spread over consecutive ticks.
        doTask();
      }
    }

    void doTask()
    {
      if (TasksNo.Count==0) return;
      int t=TasksNo[0];

      // Task 1 clears the read files and then re-enables UploadFile, which UploadFile_Click
      // disabled when it queued the task.
      if (t==1)
      {
        OfflineStaticTools.ClearOfflineReadFiles();
        UploadFile.Enabled=true;
      }
      TasksNo.RemoveAt(0);
    }

    void OfflineWindowsDesc_Click(object sender,EventArgs e)
    {
      OfflineWindowsDesc.Enabled=false;
      // Only the flag is flipped here; the button text changes on the next tick.
      OfflineStaticTools.AppIsRunning=!OfflineStaticTools.AppIsRunning;
    }

    void UploadFile_Click(object sender,EventArgs e)
    {
      // Disabling the button keeps a second copy of task 1 out of the queue until doTask has run
      // it.
      TasksNo.Add(1);
      UploadFile.Enabled=false;
    }

    void OfflineOptions_FormClosed(object sender,System.Windows.Forms.FormClosedEventArgs e)
    {
      RefreshTimer.Stop();
    }

    void OfflineOptions_FormWillBeLoad(object sender,EventArgs e)
    {
      DoLoadGrids();
    }

    void DoLoadGrids()
    {
      // SaveOptionsGrid gets its columns first, then a combo column listing every card type, whose
      // number is used as the value and whose name as the text.
      FillMainGridCols(SaveOptionsGrid, true);
      List<TowStringsValue> types=new List<TowStringsValue>();
      foreach (IntAndString t in DatabaseValues.CardTypes())
      {
        types.Add(new TowStringsValue(t.IntValue.ToString(), t.StringValue));
      }
      XtrGridTools.AddComo(SaveOptionsGrid,"OpTypeCol","ScriptPraameter",150,types,false);
      FillMainGridCols(ReadOptionsGrid, false);

      // The API grid has its own columns, BillType, API_Params and Activate, whose keys
      // LoadAPIOptions and SaveAPIOptions use by name.
      APIOptionsGrid.AddSearchColumn("BillType", "BillType", true, ICardType.NormalBills);
      XtrGridTools.AddScriptCol(APIOptionsGrid, "API_Params", "APIParameter", "", 120, true, Dalratra.Classes.Database.OfflineStaticTools.OfflineTools.GeneralAPIParams);
      APIOptionsGrid.AddBoolean("Activate", "ActivateAPI");

      APIOptionsGrid.MinRowsCount=50;
    }

    /// <summary>
    /// تنظیم ستونهای گرید اصلی
    /// </summary>
    void FillMainGridCols(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid enterDataGrid,bool readonlybool)
    {
      // The flag picks the first column's key, "OpTargetFolder" for the save grid (true) or
      // "OpFileLocation" for the read grid (false), and SaveOptions and SaveReadOptions each read
      // their own key by name.
      XtrGridTools.AddFolderBrowser(enterDataGrid,readonlybool ? "OpTargetFolder" : "OpFileLocation","OpTargetFolder",200,true,true);
      enterDataGrid.AddSearchColumn("UsesOpACol","UsesOpACol",false,ICardType.UsersGroups);
      enterDataGrid.AddSearchColumn("BrCode","BrCode",false,ICardType.Branches);
      enterDataGrid.AddSearchColumn("PjCode","PjCode",false,ICardType.Projects);
      enterDataGrid.AddSearchColumn("CcTitle","CcCode",false,ICardType.CostCenters);
      enterDataGrid.MinRowsCount=100;
    }

    void OfflineOptions_FormLoaded(object sender,EventArgs e)
    {
      LoadFormData();
    }

    void LoadFormData()
    {
      // Each grid is prepared and given a new record before its rows are filled from stored
      // settings.
      ReadOptionsGrid.PrepareMe();
      ReadOptionsGrid.NewRecord();
      SaveOptionsGrid.PrepareMe();
      SaveOptionsGrid.NewRecord();
      APIOptionsGrid.PrepareMe();
      APIOptionsGrid.NewRecord();
      LoadSaveOptions();
      LoadReadOptions();
      LoadAPIOptions();
    }

    void OfflineOptions_Accepted(object sender,System.ComponentModel.CancelEventArgs e)
    {
      // The CancelEventArgs is never set, so accepting always proceeds after all three writes.
      SaveOptions();
      SaveReadOptions();
      SaveAPIOptions();
    }

    #region APIParams
    void LoadAPIOptions()
    {
      List<TowStringsIntBoolean> misstions=OfflineStaticTools.OfflineTools.GetAPIMissions();
      if (misstions.Count==0) return;
      // The grid grows to the mission count plus 25 when it has fewer than count+1 rows; e.g. 60
      // missions on a 50-row grid gives 85 rows.
      if (APIOptionsGrid.RowCount < misstions.Count+1) XtrGridTools.SetRowsCount(misstions.Count+25,APIOptionsGrid);
      int rowindex=0;
      foreach (TowStringsIntBoolean val in misstions)
      {
        APIOptionsGrid["BillType",rowindex]=val.Value1;
        APIOptionsGrid["API_Params",rowindex]=val.Value2;
        APIOptionsGrid["Activate",rowindex]=val.BoolValue;
        rowindex++;
      }
    }

    void SaveAPIOptions()
    {
      List<TowStringsIntBoolean> missions=new List<TowStringsIntBoolean>();
      for (int i=0; i<APIOptionsGrid.RowCount; i++)
      {
        // A row is kept only when both BillType and API_Params have text; Activate is converted
        // with CBoolean.
        if (Functions.Text(APIOptionsGrid["BillType",i]) && Functions.Text(APIOptionsGrid["API_Params",i]))
        {
          missions.Add(new TowStringsIntBoolean(Functions.CString(APIOptionsGrid["BillType",i]),
            Functions.CString(APIOptionsGrid["API_Params",i]),Functions.CBoolean(APIOptionsGrid["Activate",i]))
            );
        }
      }
      OfflineStaticTools.OfflineTools.SaveAPIMissions(missions, ICardType.NormalBills);
    }
    #endregion

    #region SavingParams
    /// <summary>
    /// بارگذاری پارامترهای ثبت فعالیت
    /// </summary>
    void LoadSaveOptions()
    {
      List<StringAndObjectCollection> missions=OfflineStaticTools.OfflineTools.LoadSavingMissions();
      // The grid is widened to the mission count plus 50 only when the missions outnumber its
      // rows.
      if (missions.Count > SaveOptionsGrid.RowCount) XtrGridTools.SetRowsCount(missions.Count + 50, SaveOptionsGrid);
      int i=0;
      foreach (StringAndObjectCollection item in missions)
      {
        // The row index advances only for missions that have items, so missions with null items
        // leave no blank rows; each item name is used as a column key.
        if (item.Items!=null)
        {
          foreach (StringAndObject strob in item.Items)
            SaveOptionsGrid[strob.Name,i]=strob.Value;
          i++;
        }
      }
    }

    void LoadReadOptions()
    {
      // Each child subkey of this folder fills one grid row, in enumeration order.
      string folder= Statics.AppDataFolder+@"\"+DatabaseProperties.DatabaseName+@"\"+OfflineStaticTools.DoubleFilesFolder;
      StaticClasses.TreeSubKey sub=StaticClasses.Registry.GetRegistryKey(folder);
      int i=0;
      if (sub!=null)
      {
        if (sub.TreeKeys!=null)
        {
          if (sub.TreeKeys.Count>ReadOptionsGrid.RowCount) XtrGridTools.SetRowsCount(sub.TreeKeys.Count+50,ReadOptionsGrid);
          foreach (StaticClasses.TreeSubKey item in sub.TreeKeys)
          {
            foreach (StaticClasses.RegValue item2 in item)
            {
              // Values of the row key are copied only when a column with that name exists, while
              // values in its nested subkeys are copied without that check.
              if (ReadOptionsGrid.Cols.KeyExists(item2.KeyName)) ReadOptionsGrid[item2.KeyName,i]=((StaticClasses.RegValue)item2).KeyValue;
            }
            if (item.TreeKeys!=null)
            {
              foreach (StaticClasses.TreeSubKey item3 in item.TreeKeys)
              {
                foreach (StaticClasses.RegValue item2 in item3)
                  ReadOptionsGrid[item2.KeyName,i]=((StaticClasses.RegValue)item2).KeyValue;
              }
            }
            i++;
          }
        }
      }
    }

    void SaveOptions()
    {
      // Ready rows get consecutive names regardless of grid position; e.g. ready rows at indexes 0
      // and 3 are saved as Row0001 and Row0002.
      string regfolder = Statics.AppDataFolder
        + @"\" + Dalratra.Classes.ProgramProperties.ProgamName
        + @"\" + DatabaseProperties.DatabaseName
        + @"\" + OfflineStaticTools.AppDataFolderName;
      string reg = "";
      StaticClasses.Registry.SaveRegistryKey(regfolder);
      int regcount=0;
      for (int i=0; i<SaveOptionsGrid.RowCount; i++)
      {
        if (XtrGridTools.RowIsreadyForSave(i,SaveOptionsGrid))
        {
          regcount++;
          reg=regfolder+@"\"+"Row"+regcount.ToString("0000");
          StaticClasses.Registry.SaveKeyValue(reg,"OpTargetFolder",Functions.CString(SaveOptionsGrid["OpTargetFolder",i]));
          // Columns from index 2 onward are written under their column key only when they have
          // text; the folder value is written explicitly above.
          for (int j=2; j<SaveOptionsGrid.ColCount; j++)
          {
            if (!Functions.NoText(SaveOptionsGrid[j,i]))
            {
              StaticClasses.Registry.SaveKeyValue(reg+@"\",SaveOptionsGrid.Cols[j].Key,Functions.CString(SaveOptionsGrid[j,i]));
            }
          }
        }
      }
    }

    void SaveReadOptions()
    {
      string regfolder= Statics.AppDataFolder+@"\"+DatabaseProperties.DatabaseName+@"\"+OfflineStaticTools.DoubleFilesFolder;
      string reg="";
      StaticClasses.Registry.SaveRegistryKey(regfolder);
      int regcount=0;
      for (int i=0; i<ReadOptionsGrid.RowCount; i++)
      {
        if (XtrGridTools.RowIsreadyForSave(i, ReadOptionsGrid))
        {
          regcount++;
          reg=regfolder+@"\"+"Row"+regcount.ToString("0000");
          StaticClasses.Registry.SaveKeyValue(reg,"OpFileLocation",Functions.CString(ReadOptionsGrid["OpFileLocation",i]));
          // Each saved read row also stores a value from Functions.GetPass for the current
          // connection string and database name.
          StaticClasses.Registry.SaveKeyValue(reg,"LoginPasswoed",Functions.GetPass(Dalratra.Classes.Statics.DataConnection.ConnectionString,DatabaseProperties.DatabaseName));
          for (int j=2; j<ReadOptionsGrid.ColCount; j++)
          {
            if (!Functions.NoText(ReadOptionsGrid[j,i]))
            {
              StaticClasses.Registry.SaveKeyValue(reg+@"\",ReadOptionsGrid.Cols[j].Key,Functions.CString(ReadOptionsGrid[j,i]));
            }
          }
        }
      }
    }
    #endregion

    void APIUpload_Click(object sender,EventArgs e)
    {
      string regfolder=Statics.AppDataFolder+@"\"+DatabaseProperties.DatabaseName+@"\"+OfflineStaticTools.AppDataFolderName;
      string reg="";
      StaticClasses.Registry.SaveRegistryKey(regfolder);
      int regcount=0;
      // The loop returns after the first row that is ready and has Activate set, so at most one
      // entry, Row0001, is written.
      for (int i=0; i<APIOptionsGrid.RowCount; i++)
      {
        if (XtrGridTools.RowIsreadyForSave(i, APIOptionsGrid) && Functions.CBoolean(APIOptionsGrid["Activate",i]))
        {
          regcount++;
          reg=regfolder+@"\"+"Row"+regcount.ToString("0000");
          StaticClasses.Registry.SaveKeyValue(reg,"LoginName","ApiLogin");
          StaticClasses.Registry.SaveKeyValue(reg,"LoginType","Api");
          StaticClasses.Registry.SaveKeyValue(reg,"LoginPasswoed",Functions.GetPass(Dalratra.Classes.Statics.DataConnection.ConnectionString,DatabaseProperties.DatabaseName));
          return;
        }
      }
    }

  }
}
