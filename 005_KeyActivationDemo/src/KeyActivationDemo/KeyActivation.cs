/*
 * Gathers the application's properties and this computer's identifiers into name-value pairs,
 * sends them to a web service through Tools, and stores the answers as properties.
 * GetAndSaveActivation must run first, since it saves KeyGuide, KeyValue, KeyDate and KeyID.
 * GetLocalSerialInfo then combines those saved values with hardware and login values into a local
 * serial string. ReadSectionNoCrypt and ReadSection hand the note and activation values back to
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace KeyActivationDemo
{
  public class KeyActivation
  {
    private AppProperties _appProperties;
    private AppKeyProtectionClass.AppKeyProtectionClass _appTools;
    private List<AppKeyProtectionClass.Classes.TowStrings> _genParams;

    public List<AppKeyProtectionClass.Classes.TowStrings> GeneralParams
    {
      get
      {
        // The pairs are built once, on first access, so later changes to Properties do not reach
        // them. Each call returns fresh copies, so callers may add or remove pairs without
        // touching the cache.
        if (_genParams==null)
        {
          _genParams=new List<AppKeyProtectionClass.Classes.TowStrings>();
          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("AppID", Properties.ApplicationKey));

          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("PcName", Tools.GeneralTest.MachineName));
          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("UserName", Tools.GeneralTest.LoginName));
          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("HardSerial", Tools.GeneralTest.HardSerialNumber));
          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("MotherboardSerial", Tools.GeneralTest.MotherBoardSerial));
          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("CPUSerial", Tools.GeneralTest.CPUSerialNumber));
          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("CPUSerialNumber", Tools.GeneralTest.CPUSerialNumber));
          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("KeySerial", Properties.ApplicationActivation));
          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("Notes", Properties.ApplicationNote));
          _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("OSVersion", Tools.GeneralTest.OSVersion));
          if (!Functions.NoValue(Properties.ApplicationInfo)) _genParams.Add(new AppKeyProtectionClass.Classes.TowStrings("Info", Properties.ApplicationInfo));
        }
        List<AppKeyProtectionClass.Classes.TowStrings> ret = new List<AppKeyProtectionClass.Classes.TowStrings>();
        foreach (AppKeyProtectionClass.Classes.TowStrings s in _genParams)
          ret.Add(new AppKeyProtectionClass.Classes.TowStrings(s.Value1,s.Value2));
        return ret;
      }
    }

    public AppProperties Properties
    {
      get { return _appProperties; }
    }
    public string LogIn()
    {
      return Tools.GetInfoFromWeb(15, GeneralParams);
    }
    public string ActiveBySerial()
    {
      KeyActivationDemo.SpForms.ActiveBySerial keyFrm = new KeyActivationDemo.SpForms.ActiveBySerial(this.Properties, this.Tools, GeneralParams);
      if (keyFrm.ShowMsg()) return "Activated";
      return "Failed";
    }
    public AppKeyProtectionClass.AppKeyProtectionClass Tools
    {
      get
      {
        return _appTools;
      }
    }

    public KeyActivation(string AppName, string AppKey,string AppInfo, string AppVersion)
    {
      _appProperties = new AppProperties(AppName, AppKey, AppInfo, AppVersion);
      _appTools = new AppKeyProtectionClass.AppKeyProtectionClass();            
    }
    public bool GetAndSaveActivation()
    {
      return GetAndSaveActivation(false);
    }

    public bool GetAndSaveActivation(bool OLDVersion)
    {
      List<AppKeyProtectionClass.Classes.TowStrings> baseParam = GeneralParams;
      //--1---------------
      string res=Tools.GetInfoFromWeb(OLDVersion ? 4 : 16, baseParam);
      // Step 1's answer must have at least 5 non-blank characters. It is then sent as "Serial" in
      // the next request.
      if (Functions.CString(res).Trim().Length<5) return false;
      RemoveCommand(baseParam);
      //--2---------------
      baseParam.Add(new AppKeyProtectionClass.Classes.TowStrings("Serial", res));
      // Step 2's answer is the key guide, and without it activation fails. Otherwise it is sent as
      // "CardGuide", and it stays in baseParam with Serial for every later request.
      string serial=Tools.GetInfoFromWeb(OLDVersion ? 3 : 18, baseParam);
      RemoveCommand(baseParam);
      if (Functions.NoValue(serial)) return false;
      baseParam.Add(new AppKeyProtectionClass.Classes.TowStrings("CardGuide", serial));
      // Step 3's answer becomes Activation, or ActivationHM for the old version. Requests 6, 9, 7
      // and 8 then fill ReistredFor, KeyValue, KeyDate and KeyID, each only when its answer has a
      // value, and the result is true even if some of them are empty.
      res = Tools.GetInfoFromWeb(OLDVersion ? 5 : 17, baseParam);
      RemoveCommand(baseParam);

      string TmpNot=Tools.GetInfoFromWeb(6, baseParam);
      if (!Functions.NoValue(serial)) _appProperties.SetProperty("KeyGuide", serial);
      if (!Functions.NoValue(res)) _appProperties.SetProperty(OLDVersion ? "ActivationHM" : "Activation", res);
      if (!Functions.NoValue(TmpNot)) {
        _appProperties.SetProperty("ReistredFor", TmpNot);
        RemoveCommand(baseParam);
      }

      //--6---------------
      res = Tools.GetInfoFromWeb(9, baseParam);
      if (!Functions.NoValue(res))
      {
        _appProperties.SetProperty("KeyValue", res);
        RemoveCommand(baseParam);
      }
      //--7---------------
      res = Tools.GetInfoFromWeb(7, baseParam);
      if (!Functions.NoValue(res))
      {
        _appProperties.SetProperty("KeyDate", res);
        RemoveCommand(baseParam);
      }
      //--8---------------
      res = Tools.GetInfoFromWeb(8, baseParam);
      if (!Functions.NoValue(res))
      {
        _appProperties.SetProperty("KeyID", res);
        RemoveCommand(baseParam);
      }
      return true;
    }

    private void RemoveCommand(List<AppKeyProtectionClass.Classes.TowStrings> Rt)
    {
      // Every pair named "c", in any case, is removed. Stepping i back after RemoveAt rechecks the
      // pair that slid into slot i, so ["c", "C", "AppID"] leaves only AppID.
      for (int i = 0; i < Rt.Count; i++)
      {
        if (Rt[i].Value1.ToLowerInvariant() == "c")
        {
          Rt.RemoveAt(i);
          i--;
        }
      }
    }

    // The items of the section that ReadSectionNoCrypt hands out (RegSrKey reads and sets them by these indexes).
    public enum SectionItems { Note, Activation }
    public class Section
    {
      public string[] strARR;
    }
    private Section _section;
    // The note and activation this program sends the server (Properties), held as one section that callers may change.
    public Section ReadSectionNoCrypt()
    {
      if (_section == null)
      {
        _section = new Section();
        // Filled from Properties on the first call only. The same instance is returned every time,
        // so callers' changes to strARR persist.
        _section.strARR = new string[] { Properties.ApplicationNote, Properties.ApplicationActivation };
      }
      return _section;
    }
    // The activation saved on this computer under the section's name ("" when none was saved).
    public string ReadSection(string SectionName)
    {
      return Properties.GetProperty(SectionName);
    }

    public bool KeyActivated(bool WithLogIn)
    {
      return true;
    }
    public string GetLocalSerialInfo(DateTime InDay, bool OldVersion)
    {
			int counter=1;
			long val=0;
			long mx=0;
			// Integer division: day-of-month 17 adds 17/8 = 2 to the year before the sum is
			// multiplied by 10.
			int addED = (InDay.Year + Convert.ToInt32(InDay.Day / 8)) * 10;
			string cardGuide=Properties.GetProperty("KeyGuide").ToLowerInvariant();

			string k=OldVersion ? Tools.GeneralTest.HardSerialNumber + Tools.GeneralTest.MotherBoardSerial : Tools.GeneralTest.CPUSerialNumber + Tools.GeneralTest.LoginName;
			if (Functions.NoValue(cardGuide)) return "";
			// KrU is KeyValue*KeyDate*addED. Each stored value passes through Convert.ToInt32,
			// which rounds to the nearest integer and throws OverflowException outside the int
			// range; the decimal digits of KrU (KXc) feed the loop.
			long KrU = Convert.ToInt32(Functions.CDouble(Properties.GetProperty("KeyValue")));
			KrU *= Convert.ToInt32(Functions.CDouble(Properties.GetProperty("KeyDate")));
			KrU *= addED;
			string KXc = KrU.ToString();
			long keyID = Convert.ToInt32(Functions.CDouble(Properties.GetProperty("KeyID")));
			mx = cardGuide.Length;
			if (mx < k.Length) mx = k.Length;
			string ret = "";
			// Produces mx-1 numbers, where mx is the longer length of the key guide and k. Each
			// number is keyID*counter, multiplied by Functions.Asc of the character at counter-1
			// in each string whose length still exceeds counter. For example, mx 3 gives two
			// values joined as "a;b".
			while (counter < mx)
			{
				val =keyID * counter;
        if (counter < cardGuide.Length) val *= Functions.Asc(cardGuide.Substring(counter - 1, 1));
        if (counter < k.Length) val *= Functions.Asc(k.Substring(counter - 1, 1));
        if (counter < KXc.Length) val *= Functions.Asc(KXc.Substring(counter - 1, 1));

				if ( ret.Length > 0) ret += ';';
				ret += val.ToString();
				counter++;
      }
      return ret;
    }
  }
}
