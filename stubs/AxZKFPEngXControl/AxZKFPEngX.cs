// Stand-in for the ZKTeco fingerprint engine ActiveX control (AxZKFPEngXControl.AxZKFPEngX). This machine
// has no sensor: the engine does not start (InitEngine answers 2, "no sensor"), no capture event is ever
// raised, and no template matches. The template cache the code fills is kept for real.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxZKFPEngXControl
{
    public class IZKFPEngXEvents_OnCaptureEvent { public IZKFPEngXEvents_OnCaptureEvent(bool actionResult, object aTemplate) { ActionResult = actionResult; ATemplate = aTemplate; } public bool ActionResult; public object ATemplate; }
    public class IZKFPEngXEvents_OnEnrollEvent { public IZKFPEngXEvents_OnEnrollEvent(bool actionResult, object aTemplate) { ActionResult = actionResult; ATemplate = aTemplate; } public bool ActionResult; public object ATemplate; }
    public class IZKFPEngXEvents_OnFeatureInfoEvent { public IZKFPEngXEvents_OnFeatureInfoEvent(int aQuality) { AQuality = aQuality; } public int AQuality; }
    public class IZKFPEngXEvents_OnImageReceivedEvent { public IZKFPEngXEvents_OnImageReceivedEvent(bool aImageValid) { AImageValid = aImageValid; } public bool AImageValid; }
    public delegate void IZKFPEngXEvents_OnCaptureEventHandler(object sender, IZKFPEngXEvents_OnCaptureEvent e);
    public delegate void IZKFPEngXEvents_OnEnrollEventHandler(object sender, IZKFPEngXEvents_OnEnrollEvent e);
    public delegate void IZKFPEngXEvents_OnFeatureInfoEventHandler(object sender, IZKFPEngXEvents_OnFeatureInfoEvent e);
    public delegate void IZKFPEngXEvents_OnImageReceivedEventHandler(object sender, IZKFPEngXEvents_OnImageReceivedEvent e);

    public class AxZKFPEngX : Control, ISupportInitialize
    {
        readonly Dictionary<int, Dictionary<int, object>> caches = new Dictionary<int, Dictionary<int, object>>();
        int nextCache = 1;

        public event IZKFPEngXEvents_OnCaptureEventHandler OnCapture;
        public event IZKFPEngXEvents_OnEnrollEventHandler OnEnroll;
        public event IZKFPEngXEvents_OnFeatureInfoEventHandler OnFeatureInfo;
        public event IZKFPEngXEvents_OnImageReceivedEventHandler OnImageReceived;

        /// <summary>The saved state of the ActiveX control; kept, not used.</summary>
        public AxHost.State OcxState { get; set; }
        /// <summary>The template of the last captured finger: none.</summary>
        public object FPEngine { get { return null; } }
        public void BeginInit() { }
        public void EndInit() { }

        public int GetSensorCount() { return 0; }
        /// <summary>0 when the engine starts; 2 when no sensor is connected (always, here).</summary>
        public int InitEngine() { return 2; }

        public int CreateFPCacheDB() { int h = nextCache++; caches[h] = new Dictionary<int, object>(); return h; }
        public int AddRegTemplateToFPCacheDB(int fpcHandle, int fpid, object regTemplate)
        {
            Dictionary<int, object> c;
            if (!caches.TryGetValue(fpcHandle, out c)) return 0;
            c[fpid] = regTemplate;
            return 1;
        }
        /// <summary>The id of the cached template that matches; -1: none (no matching engine without the sensor's SDK).</summary>
        public int IdentificationInFPCacheDB(int fpcHandle, object verTemplate, ref int score, ref int processedFPNumber)
        {
            Dictionary<int, object> c;
            processedFPNumber = caches.TryGetValue(fpcHandle, out c) ? c.Count : 0;
            score = 0;
            return -1;
        }
        public int GetTemplateID() { return CreateFPCacheDB(); }
        public void SetTemplateDB(int fpcHandle, int fpid, object regTemplate) { AddRegTemplateToFPCacheDB(fpcHandle, fpid, regTemplate); }
        public int IdentificationInDB(int fpcHandle, object verTemplate, ref int score, ref int processedFPNumber) { return IdentificationInFPCacheDB(fpcHandle, verTemplate, ref score, ref processedFPNumber); }
        /// <summary>Saves the last finger image: there is none, so nothing is written.</summary>
        public void SaveBitmap(string fileName) { }
    }
}
