using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dalratra
{
    /// <summary>
    /// Machine-level helpers: window capture, screen area, the OS bitness, a hidden command line,
    /// and the mouse-button presses that the resize boxes send.
    /// </summary>
    public static class SystemTools
    {
        private const int MOUSEEVENTF_LEFTDOWN = 0x02;
        private const int MOUSEEVENTF_LEFTUP = 0x04;
        private const int MOUSEEVENTF_RIGHTUP = 0x10;

        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, IntPtr dwExtraInfo);

        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        /// <summary>The working area of the primary screen (the taskbar left out).</summary>
        public static Rectangle GetScreenSize()
        {
            return Screen.PrimaryScreen.WorkingArea;
        }

        /// <summary>An image of the window behind the handle, or null when no control owns it.</summary>
        public static Image CaptureWindow(IntPtr handle)
        {
            Control control = Control.FromHandle(handle);
            if (control == null || control.Width <= 0 || control.Height <= 0) return null;
            Bitmap image = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(image, new Rectangle(Point.Empty, control.Size));
            return image;
        }

        /// <summary>The window's image drawn at the given size (Functions.DrawToImage), or null when no control owns it.</summary>
        public static Image CaptureWindow(IntPtr handle, Size size)
        {
            Image image = CaptureWindow(handle);
            if (image == null || size.Width <= 0 || size.Height <= 0) return image;
            Bitmap scaled = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(scaled)) g.DrawImage(image, new Rectangle(Point.Empty, size));
            image.Dispose();
            return scaled;
        }

        /// <summary>Runs the command line through cmd without a window and does not wait.</summary>
        public static void RunCmd(string command)
        {
            ProcessStartInfo info = new ProcessStartInfo("cmd.exe", "/c " + command);
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            Process.Start(info);
        }

        public static void LeftDown()
        {
            SendMouse(MOUSEEVENTF_LEFTDOWN);
        }

        public static void LeftUp()
        {
            SendMouse(MOUSEEVENTF_LEFTUP);
        }

        public static void RightUp()
        {
            SendMouse(MOUSEEVENTF_RIGHTUP);
        }

        /// <summary>Where user32 is missing (not Windows) no mouse event is sent.</summary>
        private static void SendMouse(int flags)
        {
            try
            {
                Point p = Cursor.Position;
                mouse_event(flags, p.X, p.Y, 0, IntPtr.Zero);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
