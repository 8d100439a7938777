/*
 * Shows a modal dialog that previews a camera through ctlCapture and hands back a still image when
 * the user accepts. On load the device list is filled and the first device is selected;
 * DeviceChanged then starts it through capture() and fills the resolution list, and changing the
 * resolution restarts the same device. Dragging with the left mouse button on the preview builds
 * recSubArea in normalized 0..1 coordinates. Releasing widens that area to the video's aspect
 * ratio and masks the camera to it, and a double-click or the cancel button restores the full
 * frame. Every step redraws the overlay through CreateCapturedImage, which draws only while
 * ctlCapture.m_bRecording is true. The Accepted handler stores ctlCapture.GetOutputBitmap() in
 * m_image, which GetImage returns once the dialog ends.
 */
using System;
using Dalratra.Controls.Forms;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Camera_NET;
using DirectShowLib;
using Dalratra.Classes;

namespace Dalratra.Controls.SpControls
{
    /// <summary>
    /// Summary description for SpImageCapture.
    /// </summary>
    public class SpImageCapture : FormOKCancel
    {
        /// <summary>
        /// Result of the dialog, assigned only in the Accepted handler; it stays null if there was
        /// no source or the bitmap could not be read.
        /// </summary>
        private Image m_image;

        //部分拍摄区域
        private NormalizedRect recSubArea = new NormalizedRect(0, 0, 0, 0);
        /// <summary>
        /// Set on a left mouse-down and cleared on mouse-up, so it is true while a drag is in
        /// progress; the overlay outline is drawn only while it is set.
        /// </summary>
        private bool bSubFinished = false;
        /// <summary>
        /// True once a valid sub-area has been applied. While set, new drags are ignored, the
        /// cancel button is shown and the zoom text is drawn; RefreshSubArea clears it.
        /// </summary>
        private bool m_bShowSubFinished = false;

        //界面放大倍数
        private double fScale = 1;
        /// <summary>
        /// Device order in Capturers.Devices matches the order of cboDevice items (see
        /// fillDeviceList), and DeviceChanged relies on that to map a combo index to a moniker.
        /// </summary>
        CameraChoice Capturers = new CameraChoice();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CamraCapture ctlCapture;
        private ObdavoLabel lblDevice;
        private XtrDataCombo cboDevice;
        private ObdavoLabel lblResolution;
        private XtrDataCombo cboResolution;
        private XtrButton btnCapStop;
        /// <summary>
        /// Hidden until a sub-area is applied; a click restores the full frame.
        /// </summary>
        private System.Windows.Forms.Button btnCancelSub;
        private XtrButton btnSetting;
        private XtrButton btnFilterSetting;
        private XtrButton btnInfo;

        public SpImageCapture()
        {
            // Must come before InitializeComponent, which takes control names and texts from
            // StringTable.GetString2.
            StringTable.StringTable.InitializeStrings();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public Image GetImage()
        {
            // Blocks until the dialog closes, then returns whatever the Accepted handler stored.
            ShowMeAsDialog();
            return m_image;
        }

        #region Load
        private void loadForm(object sender, EventArgs e)
        {
            fillDeviceList();
            // DeviceChanged is wired to this combo's SelectedIndexChanged, so choosing index 0 is
            // what starts the first device. With no devices nothing starts and the resolution list
            // stays empty.
            if (cboDevice.Items.Count > 0) { cboDevice.SelectedIndex = 0; }
            setResolutionListIndex();
            cboResolution.ReadOnly = false;
            cboDevice.ReadOnly = false;
            ctlCapture.m_bRecording = false;
        }

        private void SpMapLocateForm_Closed(object sender, FormClosedEventArgs e)
        {
            // Releases the camera source whenever the form closes, whether it was accepted or
            // cancelled.
            ctlCapture.CloseSource();
        }
        #endregion

        #region UI logic
        private void UpdateInterface()
        {
            btnCapStop.Enabled = ctlCapture.m_bDeviceReady;
        }
        #endregion


        #region Start capture
        /// <summary>
        /// r is null when called from DeviceChanged. Start errors are shown to the user and not
        /// rethrown, and the m_bSourceReady check then leaves the form unchanged.
        /// </summary>
        private void capture(System.Runtime.InteropServices.ComTypes.IMoniker c, Resolution r)
        {
            try
            {
                ctlCapture.Start(c, r);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "启动拍摄遇到问题。");
            }
            if (!ctlCapture.m_bSourceReady) return;
            ctlCapture.m_bRecording = false;
            // Each capture event then redraws the overlay and repositions the cancel button.
            ctlCapture.Captured += new EventHandler(BhandleCaptured);
            CreateCapturedImage();
            UpdateInterface();
        }
        #endregion

        #region button click
        /// <summary>
        /// Opens the device property page for the running source and does nothing if no source is
        /// ready.
        /// </summary>
        private void btnCapStop_Click(object sender, EventArgs e)
        {
            if (ctlCapture.m_bSourceReady)
            {
                ctlCapture.ShowDeviceProperties(Handle);
            }
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            if (ctlCapture.m_bSourceReady)
            {
                MessageBox.Show(ctlCapture.Camera.ToString());
            }
        }

        private void BtnSetting_Click_1(object sender, EventArgs e)
        {
            if (!ctlCapture.m_bSourceReady) return;
            CamraCapture.ShowPinProperties(ctlCapture.Source, Handle);
        }

        private void btnFilterSetting_Click(object sender, EventArgs e)
        {
            if (ctlCapture.m_bSourceReady)
            {
                ctlCapture.ShowFilterProperties(Handle);
            }
        }

        private void ResolutionChanged(object sender, EventArgs e)
        {
            if (!ctlCapture.m_bSourceReady) return;

            // Index 0 of the combo maps to rl[0] because setResolutionListIndex filled the combo
            // in list order.
            int i = cboResolution.SelectedIndex;
            if (i < 0) return;
            ResolutionList rl = Camera.GetResolutionList(ctlCapture.Source);
            if (rl == null) return;
            if (!(i < rl.Count)) return;
            // When setResolutionListIndex selects the current resolution, this handler also fires;
            // this check keeps that from restarting the camera.
            if (0 == rl[i].CompareTo(ctlCapture.Resolution)) return;

            // Show new preferences
            capture(ctlCapture.Source, rl[i]);

        }
        #endregion

        #region Fill Combo

        private void fillDeviceList()
        {
            cboDevice.Items.Clear();
            Capturers.Update();
            foreach (DsDevice d in Capturers.Devices)
            {
                cboDevice.Items.Add(d.Name);
            }
        }

        private void setResolutionListIndex()
        {
            // Clearing first leaves the list empty when no source is ready or the camera reports
            // no resolutions.
            cboResolution.Items.Clear();
            if (!ctlCapture.m_bSourceReady) return;

            ResolutionList rl = Camera.GetResolutionList(ctlCapture.Source);
            if (rl == null) return;
            int r = -1;
            for (int i = 0; i < rl.Count; i++)
            {
                cboResolution.Items.Add(rl[i].ToString());
                // Marks the entry that equals the active resolution; if several match, the last
                // one wins, and if none match, nothing is selected.
                if (0 == rl[i].CompareTo(ctlCapture.Resolution))
                {
                    r = i;
                }
            }
            if (r >= 0)
            {
                cboResolution.SelectedIndex = r;
            }
        }
        #endregion


        #region Capture allerlei functies

        private void CreateCapturedImage()
        {
            // Without this flag set, the overlay bitmap is never replaced.
            if (!ctlCapture.m_bRecording) return;
            ctlCapture.OverlayBitmap = CaculateWatermarkedBitmap(false);
        }

        private void RefreshImageSubArea()
        {
            if (m_bShowSubFinished)
            {
                // ClientRectangle minus Size gives the negative border width. With a 1-pixel
                // border on each side and Left = 255, (498 - 500) / 2 = -1, so the button sits at
                // 258, just inside the preview's top-left corner; the top uses the same rule plus
                // 40.
                btnCancelSub.Left = ctlCapture.Left + (ctlCapture.ClientRectangle.Width - ctlCapture.Size.Width) / 2 + 4;
                btnCancelSub.Top = ctlCapture.Top + (ctlCapture.ClientRectangle.Height - ctlCapture.Size.Height) / 2 + 40;
                btnCancelSub.Visible = true;
            }
            else
            {
                btnCancelSub.Visible = false;
            }
        }

        /// <summary>
        /// Builds the overlay at the control's size, not the video resolution, and returns null if
        /// the control has no area. Only the low-quality path is used in this class.
        /// </summary>
        private Bitmap CaculateWatermarkedBitmap(bool bHighQuality)
        {
            int iWidth = ctlCapture.Width;
            int iHeight = ctlCapture.Height;
            if (iWidth <= 0 || iHeight <= 0) return null;
            Bitmap bitmap = new Bitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(bitmap);

            if (bHighQuality)
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }
            else
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }

            // Everything not drawn afterwards keeps the control's key colour.
            g.Clear(ctlCapture.ColorKey);

            // A blue outline means the area passes only the basic checks, and a green one means it
            // also meets the 10% minimum. For example, (0.2, 0.1, 0.6, 0.5) on a 500x500 control
            // gives Rectangle(100, 50, 200, 200), and each side extends 5 pixels past the corners.
            if (bSubFinished && IsPartialSubAreaValid())
            {
                Color mycolor = Color.Blue;
                if (IsSubAreaValid())
                {
                    mycolor = Color.Green;
                }
                Pen pen = new Pen(mycolor, 2);
                Rectangle r = new Rectangle((int)(recSubArea.left * iWidth), (int)(recSubArea.top * iHeight), (int)((recSubArea.right - recSubArea.left) * iWidth), (int)((recSubArea.bottom - recSubArea.top) * iHeight));
                g.DrawLine(pen, r.Left - 5, r.Top, r.Right + 5, r.Top);
                g.DrawLine(pen, r.Left - 5, r.Bottom, r.Right + 5, r.Bottom);
                g.DrawLine(pen, r.Left, r.Top - 5, r.Left, r.Bottom + 5);
                g.DrawLine(pen, r.Right, r.Top - 5, r.Right, r.Bottom + 5);
                pen.Dispose();
            }

            if (m_bShowSubFinished)
            {
                Font myfont = new Font(StringTable.StringTable.GetString2(1246), (float)16);
                SolidBrush mybrush = new SolidBrush((Color.Blue));
                // Shows the zoom factor rounded to one decimal, framed by two fixed texts from the
                // string table.
                g.DrawString(StringTable.StringTable.GetString2(563148) + Math.Round(fScale, 1).ToString(StringTable.StringTable.GetString2(563164)) + StringTable.StringTable.GetString2(168786), myfont, mybrush, 4, 4);
                myfont.Dispose();
                mybrush.Dispose();

            }
            Font mfont = new Font(StringTable.StringTable.GetString2(1246), (float)16);
            SolidBrush mbrush = new SolidBrush((Color.Yellow));
            // Drawn on every overlay, 30 pixels above the bottom edge.
            g.DrawString(StringTable.StringTable.GetString2(563174), mfont, mbrush, 4, iHeight - 30);
            g.Dispose();

            return bitmap;
        }

        private void BhandleMouseDown(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //判断是否为左键
            if (e.Button != MouseButtons.Left) return;
            if (!ctlCapture.m_bSourceReady) return;
            if (m_bShowSubFinished) return;
            PointF ptClient = ctlCapture.ToNormalizedPoint(new PointF(e.X, e.Y));
            // Starts a zero-size area at the pressed point; it fails IsPartialSubAreaValid, so no
            // outline appears until the mouse moves.
            recSubArea = new NormalizedRect(ptClient.X, ptClient.Y, ptClient.X, ptClient.Y);
            bSubFinished = true;
            CreateCapturedImage();
            return;
        }

        private void BhandleMouseUp(object sender, MouseEventArgs e)
        {
            if (m_bShowSubFinished) return;
            if (!bSubFinished) return;

            // Areas that are too small or inverted (dragged up or left) are dropped and the
            // outline is cleared.
            if (!IsSubAreaValid())
            {
                bSubFinished = false;
                CreateCapturedImage();
                return;
            }

            //SubFinished, process
            int iWidth, iHeight;
            iWidth = ctlCapture.Resolution.Width;
            iHeight = ctlCapture.Resolution.Height;

            double fSubWidth, fSubHeight, fRatio, fSubRatio;
            fSubWidth = iWidth * (recSubArea.right - recSubArea.left);
            fSubHeight = iHeight * (recSubArea.bottom - recSubArea.top);
            fRatio = (double)iWidth / (double)iHeight;
            fSubRatio = fSubWidth / fSubHeight;
            // Expands the narrower side, centred, to the video aspect ratio. For 640x480 and
            // (0.25, 0.25, 0.5, 0.75): sub-size 160x240, 1.333 >= 0.667, new width 320, 0.125
            // added per side gives left 0.125 and right 0.625, and fScale = 480 / 240 = 2.
            if (fRatio >= fSubRatio)
            {
                double fNewWidth = fSubHeight * fRatio;
                recSubArea.left = recSubArea.left - (float)((fNewWidth - fSubWidth) / 2 / iWidth);
                recSubArea.right = recSubArea.right + (float)((fNewWidth - fSubWidth) / 2 / iWidth);
                fScale = iHeight / fSubHeight;
            }
            else
            {
                double fNewHeight = fSubWidth / fRatio;
                recSubArea.top = recSubArea.top - (float)((fNewHeight - fSubHeight) / 2 / iHeight);
                recSubArea.bottom = recSubArea.bottom + (float)((fNewHeight - fSubHeight) / 2 / iHeight);
                fScale = iWidth / fSubWidth;
            }

            // Converts to video pixels using Resolution, unlike the overlay, which uses control
            // pixels. The example above gives (80, 120, 320, 240).
            Rectangle r = new Rectangle((int)(recSubArea.left * iWidth), (int)(recSubArea.top * iHeight), (int)((recSubArea.right - recSubArea.left) * iWidth), (int)((recSubArea.bottom - recSubArea.top) * iHeight));
            ctlCapture.BMaskArea(r);
            m_bShowSubFinished = true;
            bSubFinished = false;

            CreateCapturedImage();
            RefreshImageSubArea();

        }

        private void BhandleMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (!ctlCapture.m_bSourceReady) return;
            if (m_bShowSubFinished) return;
            if (!bSubFinished) return;
            PointF ptClient = ctlCapture.ToNormalizedPoint(new PointF(e.X, e.Y));
            // Only the far corner follows the mouse, and the mouse-down point stays as the anchor.
            recSubArea.right = ptClient.X;
            recSubArea.bottom = ptClient.Y;
            CreateCapturedImage();
        }

        bool IsPartialSubAreaValid()
        {
            // Rejects zero or near-zero extents, inverted corners, and anything outside the 0..1
            // frame.
            if (Math.Abs(recSubArea.right - recSubArea.left) < 1.4e-44f || Math.Abs(recSubArea.bottom - recSubArea.top) < 1.4e-44f) { return false; }
            if (recSubArea.left >= recSubArea.right || recSubArea.top >= recSubArea.bottom) { return false; }
            if (recSubArea.left < 0.0 || recSubArea.top < 0.0 || recSubArea.right > 1.0 || recSubArea.bottom > 1.0) { return false; }
            return true;
        }

        bool IsSubAreaValid()
        {
            if (!IsPartialSubAreaValid())
            {
                return false;
            }
            //部分区域长宽限制，10%
            if (Math.Abs(recSubArea.right - recSubArea.left) < 0.1f || Math.Abs(recSubArea.bottom - recSubArea.top) < 0.1f) { return false; }
            return true;
        }

        /// <summary>
        /// Wired to MouseDoubleClick, so a double-click on the preview restores the full frame.
        /// </summary>
        private void mouseMoveOnPicBox(object sender, MouseEventArgs e)
        {
            RefreshSubArea();
        }

        private void BtnStartSub_Click1(object sender, EventArgs e)
        {
            RefreshSubArea();
        }

        private void RefreshSubArea()
        {
            // Masks the whole frame in video pixels, undoing BMaskArea from BhandleMouseUp.
            ctlCapture.BMaskArea(new Rectangle(0, 0, ctlCapture.Resolution.Width, ctlCapture.Resolution.Height));
            m_bShowSubFinished = false;
            fScale = 1;
            CreateCapturedImage();
            RefreshImageSubArea();
            // Cleared so that the mouse-up following a double-click returns early instead of
            // processing the press as a new area.
            bSubFinished = false;
        }

        #endregion
        #region event handler

        private void DeviceChanged(object sender, EventArgs e)
        {
            if (cboDevice.SelectedIndex < 0)
            {
                ctlCapture.CloseSource();
            }
            else
            {
                // Passing null lets Start pick the resolution; the resolution combo is then
                // refilled to show it.
                capture(Capturers.Devices[cboDevice.SelectedIndex].Mon, null);
            }

            setResolutionListIndex();
        }

        private void BhandleCaptured(object sender, EventArgs e)
        {
            CreateCapturedImage();
            RefreshImageSubArea();
        }

        /// <summary>
        /// Wired to Accepted. Without a ready source or a readable bitmap it returns and m_image
        /// stays null; otherwise it stores the bitmap and closes the form.
        /// </summary>
        private void SpImageCapture_FormClosing(object sender, CancelEventArgs e)
        {
            if (!ctlCapture.m_bSourceReady) return;

            Bitmap bitmap = null;
            try
            {
                bitmap = ctlCapture.GetOutputBitmap();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "无法将捕获图像输出到图像编辑器");
            }
            if (bitmap == null) return;
            m_image = bitmap;
            this.Close();
        }

        #endregion event handler

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// All four mouse handlers are attached to ctlCapture here, with the double-click going to
        /// the reset, and the form's Accepted event is attached to the image handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCapture = new CamraCapture();
            this.lblDevice = new ObdavoLabel();
            this.cboDevice = new XtrDataCombo();
            this.lblResolution = new ObdavoLabel();
            this.cboResolution = new XtrDataCombo();
            this.btnCapStop = new XtrButton();
            this.btnCancelSub = new System.Windows.Forms.Button();
            this.btnSetting = new XtrButton();
            this.btnFilterSetting = new XtrButton();
            this.btnInfo = new XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlCapture
            // 
            this.ctlCapture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlCapture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlCapture.DirectShowLogFilepath = "";
            this.ctlCapture.Location = new System.Drawing.Point(255, 9);
            this.ctlCapture.Name = StringTable.StringTable.GetString2(563320);
            this.ctlCapture.Size = new System.Drawing.Size(500, 500);
            this.ctlCapture.TabIndex = 3;
            this.ctlCapture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BhandleMouseMove);
            this.ctlCapture.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mouseMoveOnPicBox);
            this.ctlCapture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BhandleMouseDown);
            this.ctlCapture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BhandleMouseUp);
            // 
            // lblDevice
            // 
            this.lblDevice.Guid = StringTable.StringTable.GetString2(563350);
            this.lblDevice.Location = new System.Drawing.Point(8, 9);
            this.lblDevice.Name = StringTable.StringTable.GetString2(3590);
            this.lblDevice.Size = new System.Drawing.Size(240, 13);
            this.lblDevice.TabIndex = 4;
            this.lblDevice.Text = StringTable.StringTable.GetString2(455614);
            this.lblDevice.Word = StringTable.StringTable.GetString2(455614);
            // 
            // cboDevice
            // 
            this.cboDevice.ClearOnNew = false;
            this.cboDevice.DataValue = "";
            this.cboDevice.DefaultValue = null;
            this.cboDevice.DisplayMemberIsTerm = false;
            this.cboDevice.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboDevice.FillOnEnter = false;
            this.cboDevice.FilterControl = null;
            this.cboDevice.FilterField = "";
            this.cboDevice.FilterIsNeeded = false;
            this.cboDevice.Guid = StringTable.StringTable.GetString2(563426);
            this.cboDevice.IsNeeded = false;
            this.cboDevice.Location = new System.Drawing.Point(8, 26);
            this.cboDevice.Name = StringTable.StringTable.GetString2(563502);
            this.cboDevice.OrderField = StringTable.StringTable.GetString2(5704);
            this.cboDevice.ReserveWord = "";
            this.cboDevice.SaveInField = "";
            this.cboDevice.SearchCondition = "";
            this.cboDevice.Size = new System.Drawing.Size(239, 21);
            this.cboDevice.Sorted = false;
            this.cboDevice.SourceStatement = "";
            this.cboDevice.TabIndex = 5;
            this.cboDevice.TextBoxWidth = 220;
            this.cboDevice.ValueMemberType = XtrValueMemberType.String;
            this.cboDevice.ValueType = XtrComboValueType.Text;
            this.cboDevice.Word = "";
            this.cboDevice.SelectedIndexChanged += new System.EventHandler(this.DeviceChanged);
            // 
            // lblResolution
            // 
            this.lblResolution.Guid = StringTable.StringTable.GetString2(563542);
            this.lblResolution.Location = new System.Drawing.Point(8, 52);
            this.lblResolution.Name = StringTable.StringTable.GetString2(44392);
            this.lblResolution.Size = new System.Drawing.Size(240, 13);
            this.lblResolution.TabIndex = 4;
            this.lblResolution.Text = StringTable.StringTable.GetString2(563618);
            this.lblResolution.Word = StringTable.StringTable.GetString2(563618);
            // 
            // cboResolution
            // 
            this.cboResolution.ClearOnNew = false;
            this.cboResolution.DataValue = "";
            this.cboResolution.DefaultValue = null;
            this.cboResolution.DisplayMemberIsTerm = false;
            this.cboResolution.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboResolution.FillOnEnter = false;
            this.cboResolution.FilterControl = null;
            this.cboResolution.FilterField = "";
            this.cboResolution.FilterIsNeeded = false;
            this.cboResolution.Guid = StringTable.StringTable.GetString2(563642);
            this.cboResolution.IsNeeded = false;
            this.cboResolution.Location = new System.Drawing.Point(8, 69);
            this.cboResolution.Name = StringTable.StringTable.GetString2(563718);
            this.cboResolution.OrderField = StringTable.StringTable.GetString2(5704);
            this.cboResolution.ReserveWord = "";
            this.cboResolution.SaveInField = "";
            this.cboResolution.SearchCondition = "";
            this.cboResolution.Size = new System.Drawing.Size(239, 21);
            this.cboResolution.Sorted = false;
            this.cboResolution.SourceStatement = "";
            this.cboResolution.TabIndex = 5;
            this.cboResolution.TextBoxWidth = 220;
            this.cboResolution.ValueMemberType = XtrValueMemberType.String;
            this.cboResolution.ValueType = XtrComboValueType.Text;
            this.cboResolution.Word = "";
            this.cboResolution.SelectedIndexChanged += new System.EventHandler(this.ResolutionChanged);
            // 
            // btnCapStop
            // 
            this.btnCapStop.Guid = StringTable.StringTable.GetString2(563766);
            this.btnCapStop.Location = new System.Drawing.Point(8, 211);
            this.btnCapStop.MyCommand = FormCommand.None;
            this.btnCapStop.Name = StringTable.StringTable.GetString2(563842);
            this.btnCapStop.Size = new System.Drawing.Size(239, 23);
            this.btnCapStop.TabIndex = 6;
            this.btnCapStop.Text = StringTable.StringTable.GetString2(563890);
            this.btnCapStop.Word = StringTable.StringTable.GetString2(563890);
            this.btnCapStop.Click += new System.EventHandler(this.btnCapStop_Click);
            // 
            // btnCancelSub
            // 
            this.btnCancelSub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelSub.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelSub.Location = new System.Drawing.Point(267, 21);
            this.btnCancelSub.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelSub.Name = StringTable.StringTable.GetString2(563928);
            this.btnCancelSub.Size = new System.Drawing.Size(113, 26);
            this.btnCancelSub.TabIndex = 7;
            this.btnCancelSub.Text = StringTable.StringTable.GetString2(563956);
            this.btnCancelSub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelSub.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelSub.UseVisualStyleBackColor = true;
            this.btnCancelSub.Visible = false;
            this.btnCancelSub.Click += new System.EventHandler(this.BtnStartSub_Click1);
            // 
            // btnSetting
            // 
            this.btnSetting.Guid = StringTable.StringTable.GetString2(563980);
            this.btnSetting.Location = new System.Drawing.Point(8, 103);
            this.btnSetting.MyCommand = FormCommand.None;
            this.btnSetting.Name = StringTable.StringTable.GetString2(564056);
            this.btnSetting.Size = new System.Drawing.Size(239, 23);
            this.btnSetting.TabIndex = 6;
            this.btnSetting.Text = StringTable.StringTable.GetString2(564100);
            this.btnSetting.Word = StringTable.StringTable.GetString2(564100);
            this.btnSetting.Click += new System.EventHandler(this.BtnSetting_Click_1);
            // 
            // btnFilterSetting
            // 
            this.btnFilterSetting.Guid = StringTable.StringTable.GetString2(564134);
            this.btnFilterSetting.Location = new System.Drawing.Point(8, 139);
            this.btnFilterSetting.MyCommand = FormCommand.None;
            this.btnFilterSetting.Name = StringTable.StringTable.GetString2(564210);
            this.btnFilterSetting.Size = new System.Drawing.Size(239, 23);
            this.btnFilterSetting.TabIndex = 6;
            this.btnFilterSetting.Text = StringTable.StringTable.GetString2(564260);
            this.btnFilterSetting.Word = StringTable.StringTable.GetString2(564260);
            this.btnFilterSetting.Click += new System.EventHandler(this.btnFilterSetting_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Guid = StringTable.StringTable.GetString2(564308);
            this.btnInfo.Location = new System.Drawing.Point(8, 175);
            this.btnInfo.MyCommand = FormCommand.None;
            this.btnInfo.Name = StringTable.StringTable.GetString2(564384);
            this.btnInfo.Size = new System.Drawing.Size(239, 23);
            this.btnInfo.TabIndex = 6;
            this.btnInfo.Text = StringTable.StringTable.GetString2(564412);
            this.btnInfo.Word = StringTable.StringTable.GetString2(564412);
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // SpImageCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 556);
            this.Controls.Add(this.btnCancelSub);
            this.Controls.Add(this.btnFilterSetting);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnCapStop);
            this.Controls.Add(this.cboResolution);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.cboDevice);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.ctlCapture);
            this.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(3868), 8.5F);
            this.Name = StringTable.StringTable.GetString2(564454);
            this.Text = StringTable.StringTable.GetString2(564486);
            this.Word = StringTable.StringTable.GetString2(564486);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SpMapLocateForm_Closed);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.SpImageCapture_FormClosing);
            this.FormLoaded += new System.EventHandler(this.loadForm);
            this.Controls.SetChildIndex(this.ctlCapture, 0);
            this.Controls.SetChildIndex(this.lblDevice, 0);
            this.Controls.SetChildIndex(this.cboDevice, 0);
            this.Controls.SetChildIndex(this.lblResolution, 0);
            this.Controls.SetChildIndex(this.cboResolution, 0);
            this.Controls.SetChildIndex(this.btnCapStop, 0);
            this.Controls.SetChildIndex(this.btnSetting, 0);
            this.Controls.SetChildIndex(this.btnInfo, 0);
            this.Controls.SetChildIndex(this.btnFilterSetting, 0);
            this.Controls.SetChildIndex(this.btnCancelSub, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
