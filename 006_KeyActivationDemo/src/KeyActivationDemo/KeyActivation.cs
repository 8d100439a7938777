/*
 * Drives activation for one application. It gathers machine identity into request parameters,
 * queries the activation server through AppKeyProtectionClass, and stores the replies in the
 * registry through AppProperties. It later derives a serial text from those stored values and the
 * hardware serials. GetLocalSerialInfo returns "" until a KeyGuide is stored, which
 * GetAndSaveActivation does.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Classes;

namespace KeyActivationDemo
{
    /// <summary>
    /// Active or Protect on Application
    /// </summary>
    public class KeyActivation
    {
        AppProperties _appProperties;
        AppKeyProtectionClass.AppKeyProtectionClass _appTools;
        List<TowStrings> _genParams;

        /// <summary>
        /// The list is built once, so hardware values are read only on first access. Each read
        /// returns a new copy because WebTools.ReadFile inserts a command pair into whatever list
        /// it is given, and the cached list must stay free of it.
        /// </summary>
        public List<TowStrings> GeneralParams
        {
            get
            {
                if (_genParams == null)
                {
                    _genParams = new List<TowStrings>();
                    _genParams.Add(new TowStrings("AppID", Properties.ApplicationKey));
                    _genParams.Add(new TowStrings("PcName", Tools.GeneralTest.MachineName));
                    _genParams.Add(new TowStrings("UserName", Tools.GeneralTest.LoginName));
                    _genParams.Add(new TowStrings("HardSerial", Tools.GeneralTest.HardSerialNumber));
                    _genParams.Add(new TowStrings("MotherboardSerial", Tools.GeneralTest.MotherBoardSerial));
                    _genParams.Add(new TowStrings("OSVersion", Tools.GeneralTest.OSVersion));
                    // Info is sent only when the application info is not blank.
                    if (!Functions.NoValue(Properties.ApplicationInfo))
                    {
                        _genParams.Add(new TowStrings("Info", Properties.ApplicationInfo));
                    }
                }
                List<TowStrings> Lst = new List<TowStrings>();
                foreach (var For1 in _genParams)
                {
                    Lst.Add(new TowStrings(For1.Value1, For1.Value2));
                }
                return Lst;
            }
        }

        /// <summary>
        /// Tools for reading and writing Information in computer.
        /// </summary>
        public AppProperties Properties
        {
            get
            {
                return _appProperties;
            }
        }

        /// <summary>
        /// Check License of Internet zone
        /// </summary>
        /// <returns></returns>
        public string LogIn()
        {
            // Sends command 1 with the general parameters and returns the reply unchanged, or ""
            // on any request failure.
            return Tools.GetInfoFromWeb(1,GeneralParams);
        }
        
        /// <summary>
        /// For Check license on serial Activation.
        /// </summary>
        /// <returns>Valid serial Information</returns>
        public string ActiveBySerial()
        {
            return "Failed";
        }
        /// <summary>
        /// Some function about security, read Files, etc.
        /// </summary>
        public AppKeyProtectionClass.AppKeyProtectionClass Tools
        {
            get {  return _appTools;}
        }

        /// <summary>
        /// Constructor of KeyActivation
        /// </summary>
        /// <param name="AppName">Application Name</param>
        public KeyActivation(string AppName,string AppKey, string AppInfo)
        {
            _appProperties = new AppProperties(AppName, AppKey, AppInfo);
            _appTools = new AppKeyProtectionClass.AppKeyProtectionClass();
        }
        /// <summary>
        /// Check whether there is activation on computer.
        /// </summary>
        /// <returns>True / False</returns>
        public bool GetAndSaveActivation()
        {
            // Commands run in a fixed order: 4 returns a serial, and 3 takes it and returns the
            // card guide. Then 5, 6, 9, 7 and 8 take both and return the values saved as
            // Activation, ReistredFor, KeyValue, KeyDate and KeyID. Each request puts a C pair at
            // the front of tl, which RemoveCommand clears.
            List<TowStrings> tl = GeneralParams;
            string Kg = Tools.GetInfoFromWeb(4, tl);
            // An empty reply to command 4 or 3 stops with false before anything is stored.
            if (Functions.NoValue(Kg))
            {
                return false;
            }
            RemoveCommand(tl);
            tl.Add(new TowStrings("Serial", Kg));
            string ky = Tools.GetInfoFromWeb(3, tl); //Card Guide
            RemoveCommand(tl);
            if (Functions.NoValue(ky))
            {
                return false;
            }
            tl.Add(new TowStrings("CardGuide", ky));
            string ind = Tools.GetInfoFromWeb(5, tl); //Activation
            RemoveCommand(tl);
            string ind1 = Tools.GetInfoFromWeb(6, tl); //ReistredFor
            if (!Functions.NoValue(ky))
            {
                _appProperties.SetProperty("KeyGuide", ky);
            }
            if (!Functions.NoValue(ind))
            {
                _appProperties.SetProperty("Activation", ind);
            }
            if (!Functions.NoValue(ind1))
            {
                _appProperties.SetProperty("ReistredFor", ind1);
                RemoveCommand(tl);
            }
            ind = Tools.GetInfoFromWeb(9, tl); //Key Value
            if (!Functions.NoValue(ind))
            {
                _appProperties.SetProperty("KeyValue", ind);
                RemoveCommand(tl);
            }
            ind = Tools.GetInfoFromWeb(7, tl); //Key Date
            if (!Functions.NoValue(ind))
            {
                _appProperties.SetProperty("KeyDate", ind);
                RemoveCommand(tl);
            }
            ind = Tools.GetInfoFromWeb(8, tl); //Key ID
            if (!Functions.NoValue(ind))
            {
                _appProperties.SetProperty("KeyID", ind);
                RemoveCommand(tl);
            }
            return true;
        }

        /// <summary>
        /// Removes every pair named "c" in any letter case. Stepping the index back after a removal
        /// keeps the next element from being skipped.
        /// </summary>
        private void RemoveCommand(List<TowStrings> Rt)
        {
            for (int For1 = 0; For1 < Rt.Count; For1++)
            {
                if (Rt[For1].Value1.ToLowerInvariant() == "c")
                {
                    Rt.RemoveAt(For1);
                    For1--;
                }
            }
        }

        /// <summary>
        /// Check Application for KeyActivation
        /// </summary>
        /// <returns>True / False</returns>
        public bool KeyActivated(bool WithLogIn)
        {
            return true;
        }

        /// <summary>
        /// Returns ';'-joined numbers, "" when no KeyGuide is stored, or an exception's message if
        /// any step throws.
        /// </summary>
        public string GetLocalSerialInfo(DateTime InDay)
        {
            try
            {
                int P1 = 1;
                Int64 Rt = 0;
                Int64 Mx = 0;
                // Day/8 is integer division, so days 1–7 add 0, 8–15 add 1, 16–23 add 2 and 24–31
                // add 3 before the sum is multiplied by 10.
                int Ds = (InDay.Year + Convert.ToInt32(InDay.Day / 8)) * 10;
                // KeyGuide is lowercased, so letter case in the stored guide does not change the
                // result.
                string Ky = Properties.GetProperty("KeyGuide").ToLowerInvariant();
                string CH = Tools.GeneralTest.HardSerialNumber + Tools.GeneralTest.MotherBoardSerial;
                if (Functions.NoValue(Ky))
                {
                    return "";
                }
                // A missing or non-numeric KeyValue, KeyDate or KeyID reads as 0, which makes V or
                // KeyID 0. The multiplications use int arithmetic.
                int V = Convert.ToInt32(Functions.CDouble(Properties.GetProperty("KeyValue")));
                V *= Convert.ToInt32(Functions.CDouble(Properties.GetProperty("KeyDate")));
                V *= Ds;
                string Key2 = V.ToString() ;
                // Convert.ToInt32 throws for a value outside the int range, which ends in the
                // catch.
                Int64 KeyID = Convert.ToInt32(Functions.CDouble(Properties.GetProperty("KeyID")));
                Mx = Ky.Length;
                if (Mx < CH.Length)
                {
                    Mx = CH.Length;
                }
                string Rt2 = "";
                // For each P1 from 1 to Mx-1, Rt is KeyID*P1 multiplied by the code of the
                // character at index P1-1 of each string longer than P1. Example: with KeyID 2, Ky
                // "ab", CH "x" and Key2 "0", Mx is 2, so only P1 = 1 runs. That gives 2*1*97 =
                // 194, and the result is "194".
                for (; P1 < Mx; P1++)
                {
                    Rt = KeyID * P1;
                    if (P1 < Ky.Length)
                    {
                        Rt *= Functions.Asc(Ky.Substring(P1 - 1, 1));
                    }
                    if (P1 < CH.Length)
                    {
                        Rt *= Functions.Asc(CH.Substring(P1 - 1, 1));
                    }
                    if (P1 < Key2.Length)
                    {
                        Rt *= Functions.Asc(Key2.Substring(P1 - 1, 1));
                    }
                    if (Rt2.Length > 0)
                    {
                        Rt2 += ';';
                    }
                    Rt2 += Rt.ToString();
                }
                return Rt2;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
