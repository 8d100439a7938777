/*
 * Drives a modem on a serial port at 9600 baud, 8 data bits, no parity and one stop bit, and turns
 * its text output into caller-ID events. The port's DataReceived handler reads the raw text on a
 * worker thread and hands it to the UI thread with BeginInvoke. OnLineReceived parses each line as
 * key=value, fills one reused PhoneInfoEventArg and raises IncomingCall or CallRecived. Every
 * parsed line restarts a 15-second timer, and when it fires the device is initialised again. The
 * flag _cw allows only one IncomingCall until the 2-second timer started by OpenDevice clears it.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Dalratra.Classes;
namespace Dalratra.Controls.Forms.FormRelatedControls
{
    public delegate void CallRecivedEventHandler(PhoneInfoEventArg e);
    public class PhoneControl : Control
    {
        public SerialPort Port;
        public event EventHandler IncomingCall;
        public event CallRecivedEventHandler CallRecived;
        public void Close()
        {
            // Each step has its own try, so a failure in one still lets the later steps run.
            try { _tmr.Stop(); }
            catch { }
            try { Port.Close(); }
            catch { }
            try { Port = null; }
            catch { }
        }
        public bool DeviceReady { get { return Port.IsOpen; } }
        public PhoneControl( string Prt )
        {
            _buffText = string.Empty;
            _tmrT = null;
            _eLast = null;
            _cw = false;
            // A 1x1 size keeps the control practically invisible on a form.
            Size = new System.Drawing.Size( 1, 1 );
            Port = new SerialPort( Prt, 9600, Parity.None, 8, StopBits.One );
            Port.DataReceived += new SerialDataReceivedEventHandler( Port_DataReceived );
            
            try
            {
                OpenDevice();
            }
            catch (Exception)
            {
                Port.Close();
            }
        }
        private void OpenDevice()
        {
            try
            {
                // Closing first lets this method reinitialise a port that is already open.
                Port.Close();
                Port.Open();
                Port.Write( "ATZ\r\n" );
                Port.Write( "AT+COLP=1\r\n" );
                Port.Write( "AT+CLI=1\r\n" );
                Port.Write( "AT+CLIP=1\r\n" );
                Port.Write( "AT+MCID=1\r\n" );
                Port.Write( "AT+CCWA=1\r\n" );
                Port.Write( "AT+GCAP=1\r\n" );
                if (_tmrT == null)
                {
                    _tmrT = new Timer();
                    _tmrT.Interval = 2000;
                    _tmrT.Tick += new EventHandler( _tmrT_Tick );
                }
                // Starts the 2-second window after which _cw is cleared and IncomingCall can fire
                // again.
                _tmrT.Start();
            }
            catch
            {
            }
        }
        private void _tmrT_Tick( object sender, EventArgs e )
        {
            _tmrT.Stop();
            _cw = false;
        }
        private void Port_DataReceived( object sender, SerialDataReceivedEventArgs e )
        {
            try
            {
                // The short pause gives more of a burst time to arrive, so ReadExisting returns
                // fuller text.
                System.Threading.Thread.Sleep( 50 );
                string bText = Port.ReadExisting();
                // BeginInvoke needs the control's handle, and parsing then runs on the UI thread
                // where the events are raised.
                BeginInvoke( new LineReceivedHandler( OnLineReceived ), new object[] { bText } );
            }
            catch { }
        }
        /// <summary>
        /// Starts the 15-second idle timer, or restarts it; any line that is parsed calls this.
        /// </summary>
        private void _tmrT_ta()
        {
            if (_tmr == null)
            {
                _tmr = new Timer();
                _tmr.Interval = 15000;
                _tmr.Tick += new EventHandler( _tmr_Tick );
            }
            _tmr.Stop();
            _tmr.Start();
        }
        private void _tmr_Tick( object sender, EventArgs e )
        {
            _tmr.Stop();
            OpenDevice();
        }
        private delegate void LineReceivedHandler( string text );
        private void OnLineReceived(string text )
        {
            string[] _lines = text.Split( new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries );
            // Text that holds several lines is handled one line at a time by recursion; a single
            // line or a fragment goes on below.
            if (_lines.Length > 1)
            {
                foreach (string _line in _lines)
                    OnLineReceived( _line );
                return;
            }
            _buffText = text.Trim();
            string[] _Vls = _buffText.Split( '=' );
            if (_Vls.Length > 0)
            {
                // One event object is created lazily and reused for later calls, so fields not
                // overwritten keep earlier values.
                if( _eLast == null )
                {
                    _eLast = new PhoneInfoEventArg();
                    _eLast.Text = ToString();
                }
                _tmrT_ta();
                switch (_Vls[ 0 ].Trim().ToUpper())
                {
                    case "RING":
                        if( !_cw )
                            if( IncomingCall != null )
                            {
                                _cw = true;
                                IncomingCall( this, null );
                            }
                        break;
                    case "NO CARRIER":
                        // Clear resets only the number and call time; month, day, hour and minute
                        // stay as they were.
                        _eLast.Clear();
                        if( !_cw )
                            if( IncomingCall != null )
                            {
                                _cw = true;
                                IncomingCall( this, null );
                            }
                        break;
                    case "+COLP":
                        if( _Vls.Length > 1 && _Vls[ 1 ].Length >= 4 )
                        {
                            // The first four characters are read as two-digit pairs; for example
                            // "0315" gives month 3 and day 15.
                            _eLast.OnMonth = Functions.String2Int( _Vls[ 1 ].Substring( 0, 2 ) );
                            _eLast.OnDay = Functions.String2Int( _Vls[ 1 ].Substring( 2, 2 ) );
                        }
                        break;
                    case "DATE":
                        if( _Vls.Length > 1 && _Vls[ 1 ].Length >= 4 )
                        {
                            // Same layout as above; "1430" gives hour 14 and minute 30.
                            _eLast.OnHour = Functions.String2Int( _Vls[ 1 ].Substring( 0, 2 ) );
                            _eLast.OnMinute = Functions.String2Int( _Vls[ 1 ].Substring( 2, 2 ) );
                        }
                        break;
                    case "+CLIP":
                        _eLast.PhoneNumber = _Vls[ 1 ];
                        // Uses the current year. If no date lines have arrived yet, month and day
                        // are still 0, the DateTime constructor throws, and the call is still
                        // reported without a prepared call time.
                        try { _eLast.PrepareDate(); }
                        catch (ArgumentOutOfRangeException) { }
                        if( CallRecived != null )
                            CallRecived( _eLast );
                        // Reinitialising after a reported call also restarts the 2-second timer
                        // that clears _cw.
                        OpenDevice();
                        break;
                    default:
                    break;
                }
            }
        }
        private string _buffText;
        private Timer _tmr;
        private Timer _tmrT;
        private PhoneInfoEventArg _eLast;
        private bool _cw;
    }
}
