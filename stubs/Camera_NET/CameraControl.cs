// Stand-in for the Camera_NET DirectShow camera control (and the DirectShowLib device entry and area it uses). This
// machine has no camera: the device list is empty, a camera never starts (the source is never ready), and
// there is never a frame to take. The control itself shows its overlay on a black area.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using DirectShowLib;

namespace DirectShowLib
{
    /// <summary>A video input device of the system.</summary>
    public class DsDevice
    {
        public string Name { get; internal set; }
        public IMoniker Mon { get; internal set; }
        public string DevicePath { get; internal set; }
    }

    /// <summary>An area given as fractions (0..1) of a video frame's width and height.</summary>
    public class NormalizedRect
    {
        public float left;
        public float top;
        public float right;
        public float bottom;
        public NormalizedRect(float l, float t, float r, float b) { left = l; top = t; right = r; bottom = b; }
    }
}

namespace Camera_NET
{
    public class Resolution : IComparable<Resolution>
    {
        public Resolution(int width, int height) { Width = width; Height = height; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int CompareTo(Resolution other) { return other == null ? 1 : (Width * Height).CompareTo(other.Width * other.Height); }
        public override string ToString() { return Width + "x" + Height; }
    }

    public class ResolutionList : List<Resolution> { }

    /// <summary>The cameras of the system: none is found.</summary>
    public class CameraChoice
    {
        public List<DsDevice> Devices { get; } = new List<DsDevice>();
        public void UpdateDeviceList() { Devices.Clear(); }
        public void Update() { UpdateDeviceList(); }
    }

    /// <summary>An opened camera.</summary>
    public class Camera
    {
        /// <summary>The sizes the camera can give: none without a camera.</summary>
        public static ResolutionList GetResolutionList(IMoniker moniker) { return new ResolutionList(); }
        public override string ToString() { return "No camera"; }
    }

    public class CameraControl : UserControl
    {
        public CameraControl() { BackColor = Color.Black; ColorKey = Color.FromArgb(1, 1, 1); }
        public event EventHandler Captured;
        public bool m_bSourceReady;
        public bool m_bDeviceReady;
        public bool m_bRecording;
        public Camera Camera { get; private set; }
        public IMoniker Source { get; private set; }
        public Resolution Resolution { get; private set; } = new Resolution(0, 0);
        public Color ColorKey { get; set; }
        public string DirectShowLogFilepath { get; set; } = "";
        Bitmap overlay;
        public Bitmap OverlayBitmap { get { return overlay; } set { overlay = value; Invalidate(); } }

        /// <summary>Opens a camera at a resolution: without a camera the source never becomes ready.</summary>
        public void Start(IMoniker moniker, Resolution resolution)
        {
            CloseSource();
            Source = moniker;
            if (moniker == null) return;
            throw new InvalidOperationException("No camera device is available.");
        }
        public void CloseSource() { Camera = null; Source = null; m_bSourceReady = m_bDeviceReady = false; }
        /// <summary>The last frame: none without a camera.</summary>
        public Bitmap GetOutputBitmap() { return null; }
        /// <summary>Limits the overlay to an area of the source frame.</summary>
        public void BMaskArea(Rectangle area) { MaskArea = area; Invalidate(); }
        public Rectangle MaskArea { get; private set; }
        /// <summary>A point of the control as a fraction (0..1) of the shown frame.</summary>
        public PointF ToNormalizedPoint(PointF point)
        {
            return new PointF(ClientSize.Width == 0 ? 0 : point.X / ClientSize.Width, ClientSize.Height == 0 ? 0 : point.Y / ClientSize.Height);
        }
        public void ShowDeviceProperties(IntPtr owner) { }
        public void ShowFilterProperties(IntPtr owner) { }
        public static void ShowPinProperties(IMoniker moniker, IntPtr owner) { }
        protected virtual void OnCaptured(EventArgs e) { Captured?.Invoke(this, e); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (overlay != null) e.Graphics.DrawImage(overlay, ClientRectangle);
        }
    }
}
