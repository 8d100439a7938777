/*
 * Wraps the control object held in m_objCClass, turning most of its integer result codes into
 * either a returned value or an exception whose text is looked up in StringTable by a numeric id.
 * A caller opens the device with Open, which retries the connection and records the serial number,
 * then uses the getters and setters, and ends with Close; Open and Close coordinate through
 * m_boolOpen. Listeners register through the Subscribe and Unsubscribe pairs, and the private
 * _Fired methods pack incoming values into a DeviceEventArgs and invoke the matching delegate
 * list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace CameraControl
{
    class CameraController
    {
        /// <summary>
        /// All device calls in this class go through this object; a returned 0 is treated as
        /// success and any other code as failure, except where the code is discarded.
        /// </summary>
        private LGIAiCamTD100ControlLib.IAiCamTD100ControlClass m_objCClass;
        /// <summary>
        /// Filled by the out parameter of each Connect attempt in Open, so it holds the value from
        /// the last attempt; SetImageFormat clears it to an empty string on failure.
        /// </summary>
        private string m_strSerialNumber;

        /// <summary>
        /// Private delegate fields rather than public events, so outside code can only add or
        /// remove handlers through the Subscribe and Unsubscribe methods, and only the _Fired
        /// methods invoke them.
        /// </summary>
        private event EventHandler evtDataReceived;
        private event EventHandler evtStatusReceived;
        private event EventHandler evtStateChanged;
        private event EventHandler evtCommandReceived;
        private event EventHandler evtImageCaptured;
        private event EventHandler evtEventTriggered;
        private event EventHandler evtDisconnected;

        /// <summary>
        /// Makes a second Open throw and lets Close do nothing when the device was never opened.
        /// </summary>
        private bool m_boolOpen = false;

        public string SerialNumber
        {
            get { return m_strSerialNumber; }
        }

        public int ReadParameter()
        {
            int intReturnValue;

            int intErrorCode = m_objCClass.GetAuthenticationMode(out intReturnValue);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565268));

            return intReturnValue;
        }

        /// <summary>
        /// Makes the same component call as SetOption but discards its result code, so a failing
        /// write raises nothing here.
        /// </summary>
        public void WriteParameter(int value)
        {
            m_objCClass.SetAuthenticationMode(value);
        }

        public int Language
        {
            get
            {
                int intReturnValue;

                int intErrorCode = m_objCClass.GetDisplayLanguage(out intReturnValue);
                if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565318));

                // Values of 256 and above are reported as 0; for example 300 reads as 0 and 12
                // reads as 12, while negative values pass through unchanged.
                return intReturnValue < 256 ? intReturnValue : 0;
            }
            set
            {
                // Negative values are dropped without error and the result code is discarded;
                // SetSpeed writes the same setting but throws on failure.
                if (value >= 0) m_objCClass.SetDisplayLanguage(value);
            }
        }

        /// <summary>
        /// Synchronized on an instance method locks on this object, so concurrent Subscribe and
        /// Unsubscribe calls cannot lose each other's read-modify-write of the delegate field;
        /// combining a null value leaves the list unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SubscribeDataReceived(EventHandler value)
        {
            evtDataReceived = (EventHandler)Delegate.Combine(evtDataReceived, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UnsubscribeDataReceived(EventHandler value)
        {
            // Delegate.Remove drops the last matching occurrence of value; an unregistered handler
            // leaves the list unchanged, and removing the only handler leaves the field null,
            // which the _Fired methods check for.
            evtDataReceived = (EventHandler)Delegate.Remove(evtDataReceived, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SubscribeStatusReceived(EventHandler value)
        {
            evtStatusReceived = (EventHandler)Delegate.Combine(evtStatusReceived, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UnsubscribeStatusReceived(EventHandler value)
        {
            evtStatusReceived = (EventHandler)Delegate.Remove(evtStatusReceived, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SubscribeStateChanged(EventHandler value)
        {
            evtStateChanged = (EventHandler)Delegate.Combine(evtStateChanged, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UnsubscribeStateChanged(EventHandler value)
        {
            evtStateChanged = (EventHandler)Delegate.Remove(evtStateChanged, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SubscribeCommandReceived(EventHandler value)
        {
            evtCommandReceived = (EventHandler)Delegate.Combine(evtCommandReceived, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UnsubscribeCommandReceived(EventHandler value)
        {
            evtCommandReceived = (EventHandler)Delegate.Remove(evtCommandReceived, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SubscribeImageCaptured(EventHandler value)
        {
            evtImageCaptured = (EventHandler)Delegate.Combine(evtImageCaptured, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UnsubscribeImageCaptured(EventHandler value)
        {
            evtImageCaptured = (EventHandler)Delegate.Remove(evtImageCaptured, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SubscribeEventTriggered(EventHandler value)
        {
            evtEventTriggered = (EventHandler)Delegate.Combine(evtEventTriggered, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UnsubscribeEventTriggered(EventHandler value)
        {
            evtEventTriggered = (EventHandler)Delegate.Remove(evtEventTriggered, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SubscribeDisconnected(EventHandler value)
        {
            evtDisconnected = (EventHandler)Delegate.Combine(evtDisconnected, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UnsubscribeDisconnected(EventHandler value)
        {
            evtDisconnected = (EventHandler)Delegate.Remove(evtDisconnected, value);
        }

        /// <summary>
        /// Throws if already open. Otherwise Connect is tried once; on failure it is tried again
        /// and then up to four more times in the loop, stopping at the first success, so at most
        /// six attempts are made. For example, if the first two fail and the third succeeds, the
        /// loop's first pass makes the third call and its second pass breaks.
        /// </summary>
        public void Open()
        {
            if (m_boolOpen) throw new System.Exception(StringTable.StringTable.GetString2(565360));

            int intErrorCode = m_objCClass.Connect(out m_strSerialNumber);
            // Stays 0 when the first Connect succeeds, so the check below only sees codes from the
            // retries.
            int intErrorCode1 = 0;
            if (intErrorCode != 0)
            {
                intErrorCode1 = m_objCClass.Connect(out m_strSerialNumber);
                for (int x = 0; x < 4; x++)
                {
                    if (intErrorCode1 == 0)
                    {
                        break;
                    }
                    else
                    {
                        intErrorCode1 = m_objCClass.Connect(out m_strSerialNumber);
                    }
                }
            }

            if (intErrorCode1 != 0)
            {
                // The message is built by FileScanner.Reference from the last retry's code;
                // m_boolOpen stays false, so Open may be called again.
                throw new Exception(FileScanner.Reference(ref intErrorCode1, FileScanner.ToStringCall));
            }

            m_boolOpen = true;
        }

        /// <summary>
        /// Copying the delegate into a local before the null check means a handler removed on
        /// another thread between check and call cannot cause a null invocation. The raw argument
        /// goes into Payload; other fields keep their defaults.
        /// </summary>
        private void evtDataReceived_Fired(object arg)
        {
            CameraControl.Events.DeviceEventArgs e = new CameraControl.Events.DeviceEventArgs();
            e.Payload = arg;
            EventHandler handler = evtDataReceived; if (handler != null) handler(this, e);
        }

        private void evtStatusReceived_Fired(object arg)
        {
            CameraControl.Events.DeviceEventArgs e = new CameraControl.Events.DeviceEventArgs();
            e.Value = arg;
            EventHandler handler = evtStatusReceived; if (handler != null) handler(this, e);
        }

        private void evtCommandReceived_Fired(object arg1, object arg2)
        {
            CameraControl.Events.DeviceEventArgs e = new CameraControl.Events.DeviceEventArgs();
            e.Param5 = arg1;
            e.Data = arg2;
            EventHandler handler = evtCommandReceived; if (handler != null) handler(this, e);
        }

        private void evtStateChanged_Fired(object arg1, int arg2, int arg3)
        {
            CameraControl.Events.DeviceEventArgs e = new CameraControl.Events.DeviceEventArgs();
            e.Source = arg1;
            // The int is cast to CaptureMode without validation, so a value with no named member
            // still passes through as an enum value.
            e.Mode = (CaptureModes.CaptureMode)arg2;
            e.CardIndex = arg3;
            EventHandler handler = evtStateChanged; if (handler != null) handler(this, e);
        }

        private void evtImageCaptured_Fired(int arg1, int arg2, int arg3, int arg4)
        {
            CameraControl.Events.DeviceEventArgs e = new CameraControl.Events.DeviceEventArgs();
            e.CardIndex = arg1;
            e.Mode = (CaptureModes.CaptureMode)arg2;
            e.Number = arg3;
            EventHandler handler = evtImageCaptured; if (handler != null) handler(this, e);
        }

        private void evtEventTriggered_Fired(int arg1, int arg2)
        {
            CameraControl.Events.DeviceEventArgs e = new CameraControl.Events.DeviceEventArgs();
            e.Trigger = (TriggerSources.TriggerSource)arg1;
            e.CardIndex = arg2;
            EventHandler handler = evtEventTriggered; if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Does nothing when not open; otherwise tells the component to stop, ignoring its result
        /// code, and clears the flag so Open can run again.
        /// </summary>
        public void Close()
        {
            if (!m_boolOpen) return;

            m_objCClass.Stop();
            m_boolOpen = false;
        }

        public void ResetDevice()
        {
            int intErrorCode = m_objCClass.StartDetection();
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565406));
        }

        public void SetOption(int fprType)
        {
            int intErrorCode = m_objCClass.SetAuthenticationMode(fprType);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565452));
        }

        /// <summary>
        /// On failure the serial number is cleared and the device closed before throwing, so Open
        /// must be called again before further use; the enum is passed as its integer value.
        /// </summary>
        public void SetImageFormat(ConnectionModes.ConnectionMode fprType)
        {
            int intErrorCode = m_objCClass.SetMatchMode((int)fprType);
            if (intErrorCode != 0)
            {
                m_strSerialNumber = string.Empty;
                Close();
                throw new System.Exception(StringTable.StringTable.GetString2(565490));
            }
        }

        public void SetColorMode(ColorModes.ColorMode fprType)
        {
            int intErrorCode = m_objCClass.SetDisplayMode((int)fprType);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565534));
        }

        public void Start()
        {
            int intErrorCode = m_objCClass.StopDetection();
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565566));
        }

        public void Stop()
        {
            int intErrorCode = m_objCClass.ClearEnrollData();
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565616));
        }

        public void SetZoom(int count)
        {
            int intErrorCode = m_objCClass.SetEnrollCount(count);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565534));
        }

        public void SetRegion(int redLed, int greenLed, int blueLed, int buzzer)
        {
            int intErrorCode = m_objCClass.SetLedStatus(redLed, greenLed, blueLed, buzzer);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565670));
        }

        /// <summary>
        /// Writes the same setting as the Language setter, but without its negative-value filter
        /// and with a failure check.
        /// </summary>
        public void SetSpeed(int language)
        {
            int intErrorCode = m_objCClass.SetDisplayLanguage(language);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565740));
        }

        public void SetPosition(int heightMin, int heightMax)
        {
            int intErrorCode = m_objCClass.SetDetectionStickRange(heightMin, heightMax);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565798));
        }

        public void SetOffset(int timeRange, int timeMax)
        {
            int intErrorCode = m_objCClass.SetDetectionTimeRange(timeRange, timeMax);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565872));
        }

        public void GetState(out int version)
        {
            int intErrorCode = m_objCClass.GetVersion(out version);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565920));
        }

        /// <summary>
        /// The component returns the image as an object that is cast to a byte array; a non-array
        /// value throws InvalidCastException, and null comes back as null.
        /// </summary>
        public void ReadImageData(out int enrollNo, out byte[] image)
        {
            object objImage;
            int intErrorCode = m_objCClass.GetUserImage(out enrollNo, out objImage);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(565968));

            image = (byte[])objImage;
        }

        public void GetDeviceInfo(int mode, out string displayMessage)
        {
            int intErrorCode = m_objCClass.GetDisplayMode(mode, out displayMessage);
            if (intErrorCode != 0) throw new System.Exception(StringTable.StringTable.GetString2(566026));
        }

        public void GetDeviceName(int mode, out string mac)
        {
            int intErrorCode = m_objCClass.GetMACAddress(mode, out mac);
            if (intErrorCode != 0)
            {
                throw new System.Exception(StringTable.StringTable.GetString2(566070));
            }
        }
    }
}
