using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.VSControls;

namespace Dalratra.Controls.EnterData
{
    /// <summary>
    ///     Enter data byte each control on setting its value
    /// </summary>
    public partial class EnterImageData : PictureBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public System.Windows.Forms.PictureBoxSizeMode SizeView { get; set; }
        public bool UseDirectlyOnGrid { get; set; }
        public bool UseWordAndExcel { get; set; }
        public bool ForeReadOnly { get; set; }
        public string MyName { get; set; }
        public int StopLocation { get; set; }
        public bool ThrowBackOnClose { get; set; }
        public int To { get; set; }
        public int Tw { get; set; }
        public bool UpdateSecurity { get; set; }
        public bool UseFastMode { get; set; }
        public bool WaterSign { get; set; }
        // The picture the box shows, and its background, under the names the forms use.
        public Image GetImage() { return Image; }
        public Bitmap Bitmap { get { return Image as Bitmap; } }
        public Image PreImage { get { return Image; } set { Image = value; } }
        public Image BackImg { get { return BackgroundImage; } set { BackgroundImage = value; } }
        // The picture the box shows.
        public System.Drawing.Image ImageObject { get { return Image; } }

        /// <summary>
        ///     FFormula value related to the value that will be assigned to this value
        /// </summary>
        public object RelatedValue;

        private int _fileType;
        private Control _relatedButton;
        private string _myFunction;
        /// <summary>
        ///     Is doublicate allowed in this control, should only be used when the value is unique and saving empty value is
        ///     blocked to void for primary key
        /// </summary>
        public bool AllowDoublicate;
        /// <summary>
        ///     Type of saving, 0: saving path with the help of DestinationColumn;
        /// </summary>
        public byte SaveType;
        private OpenFileDialog _openFileDialog;
        private ObdavoButton _browseButton;
        /// <summary>
        ///     If True Getting images from scanner
        /// </summary>
        public bool GetFromScanner;
        public string _imgLoc;
        public string Defaultlocation;
        private string _imageExtension;
        private string _saveInField;
        /// <summary>
        ///     If value is set when the source is grid sent to the "SetValue" void
        ///     it will be from grid and equal true
        /// </summary>
        public bool SourceIsGrid;
        public bool AutoSaveData;
        public bool AutoLoadData;
        private XtrEnterDataGrid _sourceGrid;
        /// <summary>
        ///     If True then it should download the image if its value is not empty
        /// </summary>
        public bool OnClickDownload;

        /// <summary>
        ///     Type of file associated with this image: 0 for Image; 1 for PDF
        /// </summary>
        public int FileType
        {
            get { return _fileType; }
            set
            {
                _fileType = value;
                // Only a non-zero type rebinds the button. The image browse handler is removed and
                // FileTools prepares the dialog and button, using the browse button when it is set
                // and otherwise the related button. Setting the type back to 0 does not reattach
                // the handler.
                if (_fileType > 0)
                {
                    _relatedButton.Click -= OnRelatedButtonClick;

                    Dalratra.Classes.Database.ExternalValues.FileTools.PrepareForFile(this, _openFileDialog, _browseButton ?? _relatedButton);
                }
            }
        }

        /// <summary>
        ///     FUNCTION is a special value that will be processed using the function kit to get the result as a value
        ///Functions can be mixed using |
        /// </summary>
        public string MyFunction
        {
            get { return _myFunction; }
            set { _myFunction = value; }
        }

        public void _tmpFrmToLoad_ValueChanged(object sender, EventArgs e)
        {
            if (Dalratra.Classes.Functions.NoText(MyFunction))
                return;
            // The picture is recomputed only when the sending control falls within the function's
            // range.
            if (ControlsLibraries.InRange((Control) sender, MyFunction))
                Image = Dalratra.Classes.Functions.GetImage(ControlsLibraries.GetNetStatement(MyFunction, FindForm()));
        }

        /// <summary>
        ///     All images are loaded to this location according to their ID if empty they will be loaded using the ID
        ///     Field Should Be Set as String
        /// </summary>
        public string ImageLocation
        {
            get { return _imgLoc; }
            set
            {
                _imgLoc = value;
                // The trailing backslash lets paths be built by plain concatenation, for example
                // "D:\Img" becomes "D:\Img\", then "D:\Img\17.JPG".
                if (!_imgLoc.EndsWith("\\"))
                    _imgLoc = string.Concat(_imgLoc, "\\");
            }
        }

        /// <summary>
        ///     Saving Field (which the image will be saves into) has many operations for it, same operations are used in
        ///     LockDataGrid
        ///     Note: operation => operation to create field, Formation =
        ///     ([CI] if ~Column=CI) MODIFY: new operation [This Modifies the fields with the names stated] e.g. [This].[CI]
        /// </summary>
        public string SaveInField
        {
            get { return _saveInField; }
            set { SetSaveInField(value); }
        }

        private void SetSaveInField(string c)
        {
            _saveInField = c;
            // Binding is deferred until the form has loaded, because the grid named in the field
            // is looked up among the form's controls. It happens only when the text holds
            // "[MODIFY:" and a "~" that is not the first character.
            if (c.IndexOf("[MODIFY:") >= 0 && c.IndexOf("~")>0)
            {
                Dalratra.Forms.DataEntry.Custumize.Tools.CustomizeTools._tmpFrmToLoad.FormLoaded += OnFormLoaded;
            }
        }

        private void OnGridActiveRowChanged(object c, EventArgs e)
        {
            // The picture is cleared first, so a missing active row, or a cell that holds neither
            // an Image nor bytes, shows empty instead of the previous row's picture.
            Image = null;
            if (_sourceGrid.ActiveRow == null)
                return;
            object f = _sourceGrid[_saveInField, _sourceGrid.ActiveRow.Index];
            // A grid cell may hold an Image or raw bytes. Any other type leaves the picture empty.
            if (f is Image)
                Image = (Image) f;
            else if (f is byte[])
                Image = Dalratra.Classes.Functions.CImage(f);
        }

        /// <summary>
        ///     Auto Saving field
        /// </summary>
        public string SaveTagField
        {
            get
            {
                // The field "Photo" gives "PhotoTag". With no field the result is an empty string.
                if (!Dalratra.Classes.Functions.NoText(_saveInField))
                    return string.Concat(_saveInField, "Tag");
                return "";
            }
        }

        /// <summary>
        ///     If your control contains a button then this event will be fired before pressing the button.
        ///     cancelling the event will cause to stop the default action which is by default opening a file.
        /// </summary>
        public event CancelEventHandler RelatedButtonClicked;

        /// <summary>
        ///     Reseting the related button
        /// </summary>
        /// <param name="nBt"></param>
        public void ResetButton(Elegant.Ui.Button nBt)
        {
            if (nBt != null)
            {
                AttachButton(nBt);
            }
        }

        private void AttachButton(Elegant.Ui.Button c)
        {
            _relatedButton = c;
            c.Click += OnRelatedButtonClick;
        }

        private void SetBrowseButton(ObdavoButton c)
        {
            if (c == null)
                return;
            _browseButton = c;
            _browseButton.Word = "Browse";
            AttachButton(c);
        }

        public string Word
        {
            get
            {
                if (_browseButton != null)
                    return _browseButton.Word;
                return "";
            }
            set
            {
                if (_browseButton != null)
                    _browseButton.Word = value;
            }
        }

        public Image ReBrowseImage()
        {
            // A cancelled dialog or an empty file name returns null without raising AfterImageSet.
            if (_openFileDialog.ShowDialog() != DialogResult.OK || _openFileDialog.FileName.Length <= 0)
                return null;
            try
            {
                ResetPicture(_openFileDialog.FileName);
                AfterImageSet.Invoke(this, null);
                return Image;
            }
            catch (Exception)
            {
                // AfterImageSet is still raised after an unreadable file, so listeners run on both
                // paths.
                Dalratra.Classes.Functions.MsgBox("Unreadable image, please try to upload another image");
                AfterImageSet.Invoke(this, null);
                return null;
            }
        }

        /// <summary>
        ///     After images are set
        /// </summary>
        public event EventHandler AfterImageSet;

        private void OnRelatedButtonClick(object c, EventArgs e)
        {
            var f = new CancelEventArgs();
            RelatedButtonClicked.Invoke(this, f);
            if (f.Cancel)
                return;
            // A default location takes precedence over browsing. If it is set but the file does
            // not exist, the click does nothing and no dialog opens.
            if (Defaultlocation.Length > 0)
            {
                if (File.Exists(Defaultlocation))
                {
                    SetImage(Image.FromFile(Defaultlocation));
                    AfterImageSet.Invoke(this, null);
                }
            }
            else
                ReBrowseImage();
        }

        /// <summary>
        ///     Resetting picture
        /// </summary>
        /// <param name="Loc"></param>
        public void ResetPicture(string Loc)
        {
            if (Loc.Length > 0 && File.Exists(Loc))
                using (FileStream fileStream = new FileStream(Loc, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The whole file is copied into memory and the file stream is closed when the
                    // block ends, so the file on disk is not held open while the picture is shown.
                    // FileShare.ReadWrite lets the file be read even while another process has it
                    // open for writing.
                    var array = new byte[fileStream.Length];
                    fileStream.Read(array, 0, (int)fileStream.Length);
                    var memoryStream = new MemoryStream(array);
                    {
                        Image = Image.FromStream(memoryStream);
                    }
                }
            else
                Image = null;
            // ValueChanged is raised whether the picture was loaded or cleared, so in grid mode an
            // empty or missing path also writes null back to the active row.
            ValueChanged.Invoke(this, null);
        }

        /// <summary>
        ///     Browse Button Which will show when he click on the image
        /// </summary>
        public ObdavoButton BrowseButton
        {
            get { return _browseButton; }
            set { SetBrowseButton(value); }
        }

        private void PrepareMenu()
        {
            Dalratra.Classes.DatabaseVoids.AddFormateToDialogs(_openFileDialog, "Image Files (*.jpg,*.png,*.gif,*.bmp)", Translator.Term("BROWSE IMAGE"));
            Dalratra.Classes.DatabaseVoids.AddFormateToDialogs(_openFileDialog, "*.pdf", Translator.Term("PDF FILE"));
            Dalratra.Classes.Voids.PrepareForLanguage(contextMenu);

            // A folder of 3 characters or fewer counts as no folder, for example "C:\" becomes "".
            // Elsewhere, a length over 3 selects folder mode.
            if (_imgLoc.Length > 3)
            {
                if (!_imgLoc.EndsWith("\\"))
                    _imgLoc = string.Concat(_imgLoc, "\\");
            }
            else
                _imgLoc = "";
            // The ".JPG" extension is only set here. If PrepareMenu never runs, the extension
            // stays empty.
            _imageExtension = ".JPG";
            contextMenu.PrepareMe();

            setDefaultMenuItem.Click += OnSetDefaultClick;
            clearDefaultMenuItem.Click += OnClearDefaultClick;
            saveAsMenuItem.Click += OnSaveAsClick;
            captureMenuItem.Click += OnCaptureClick;
        }

        private void OnCaptureClick(object c, EventArgs e)
        {
            var f = new SpImageCapture();
            Image g = f.GetImage();
            if (g != null)
                Image = g;
        }

        private void OnSaveAsClick(object c, EventArgs e)
        {
            if (Image == null)
                return;
            string f = Dalratra.Classes.Functions.GetSaveImageLocation();
            if (f.Length > 0)
                Image.Save(f);
        }

        private void OnFormLoaded(object c, EventArgs e)
        {
            // "[MODIFY:" and "]" are stripped and the rest is split on dots. The first part names
            // the grid control and the second the column. With fewer than two parts nothing is
            // bound.
            string[] f = SaveInField.Replace("[MODIFY:", "").Replace("]", "").Split(new[] {'.'});
            if (f.Length < 2)
                return;
            string g = f[0];
            Control i = Dalratra.Classes.Functions.FindControl(g, FindForm());
            if (i is XtrEnterDataGrid)
            {
                // From here the value comes from, and is written back to, the active grid row. The
                // auto save and load flags are cleared, and the column name replaces the full
                // MODIFY text.
                _sourceGrid = (XtrEnterDataGrid) i;
                SourceIsGrid = true;
                this.AutoSaveData = false;
                AutoLoadData = false;
                _saveInField = f[1];
				_sourceGrid.CurRowChanged += new System.EventHandler(OnGridActiveRowChanged);
			}
        }

        private void OnClearDefaultClick(object c, EventArgs e)
        {
            Defaultlocation = "";
        }

        private void OnSetDefaultClick(object c, EventArgs e)
        {
            if (_openFileDialog.ShowDialog() == DialogResult.OK && _openFileDialog.FileName.Length > 0) Defaultlocation = _openFileDialog.FileName;
        }

        

        /// <summary>
        ///     Creates a new EnterData, for images only.
        /// </summary>
        public EnterImageData()
        {
            RelatedValue = null;
            _fileType = 0;
            _relatedButton = null;
            _myFunction = "";
            AllowDoublicate = true;
            SaveType = 0;
            _openFileDialog = new OpenFileDialog();
            GetFromScanner = false;
            _imgLoc = "";
            Defaultlocation = "";
            _imageExtension = "";
            // Until SaveInField is assigned, values are read from the "Name" field.
            _saveInField = "Name";
            SourceIsGrid = false;
            AutoSaveData = true;
            AutoLoadData = true;
            _sourceGrid = null;
            OnClickDownload = false;
            LastActiveClass = null;
            Click += OnImageClick;
            BackColor = Color.Transparent;
            BorderStyle = BorderStyle.FixedSingle;
            InitializeComponent();

            deleteMenuItem.Click += OnDeleteClick;
            viewMenuItem.Click += OnViewClick;
            SizeMode = PictureBoxSizeMode.Zoom;
            AfterImageSet += OnAfterImageSet;
            // Dialog filters, menu language, the extension and the default, save-as and capture
            // handlers are only set up once the program is loaded.
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
            {
                PrepareMenu();
            }

            ValueChanged += OnValueChanged;
            RelatedButtonClicked += OnRelatedButtonClicked;
        }

        private void OnRelatedButtonClicked(object c, CancelEventArgs e)
        {
        }

        private void OnValueChanged(object c, EventArgs e)
        {
            // Write-back happens only in grid mode and only when a row is active.
            if (SourceIsGrid && _sourceGrid.ActiveRow != null)
            {
                _sourceGrid[_saveInField, _sourceGrid.ActiveRow.Index] = Image;
            }
        }

        private void OnAfterImageSet(object c, EventArgs e)
        {
        }

        private void OnViewClick(object c, EventArgs e)
        {
            var f = new ViewData.FrmShowPic();
            f.Pic.Image = Image;
            f.ShowMeAsDialog();
            this.ClosedEffect();
        }

        private void OnDeleteClick(object c, EventArgs e)
        {
            Image = null;
            RelatedValue = null;
            AfterImageSet.Invoke(this, null);
        }

        private void OnImageClick(object c, EventArgs e)
        {
            if (OnClickDownload && Image != null)
            {
                Dalratra.Forms.InheritsDalratra.DataForm f = (Dalratra.Forms.InheritsDalratra.DataForm) FindForm();
                // The full picture is fetched by the form's current guide on the first click only.
                // The flag is then cleared so later clicks keep the loaded picture.
                Image = Dalratra.Classes.Functions.GetImage("Select  [" + SaveInField + "], [" + f.SaveInTable + "].[" + f.GuideField + "]=" + f.CurrentGuide);
                OnClickDownload = false;
            }
        }

        /// <summary>
        ///     Assigns valu from the reader connection and assign it to this control
        /// </summary>
        /// <param name="Ord"></param>
        public void SetValue(Dalratra.Classes.TBReader Ord)
        {
            RelatedValue = null;
            if (FileType > 0)
            {
                Dalratra.Classes.Database.ExternalValues.FileTools.SetValueForImage(this, Ord[SaveInField]);
            }
            else if (SaveInField.Length > 0)
            {
                if (_imgLoc.Length > 3)
                    ResetPicture(string.Concat(_imgLoc, Ord.GetString(SaveInField), _imageExtension));
                else
                {
                    // An integer in the field marks a stored picture that has not been loaded. A
                    // value above 0 shows a placeholder and arms loading on the next click, while
                    // 0 or less clears the picture.
                    if (Ord[SaveInField] is int)
                        SetDownloadState(Dalratra.Classes.Functions.CInt(Ord[SaveInField]));
                    else
                        SetImage(Dalratra.Classes.Functions.CImage(Ord[SaveInField]));
                }
            }
            else if (MyFunction.Length > 7)
                SetImage(Dalratra.Classes.Functions.GetImageFromEuation(Ord, MyFunction, this));
        }

        private void SetDownloadState(int c)
        {
            if (c > 0)
            {
                OnClickDownload = true;
                Image = Dalratra.Properties.Resources.Pic044;
            }
            else
            {
                OnClickDownload = false;
                Image = null;
            }
        }

        /// <summary>
        ///     Value changed
        /// </summary>
        public event EventHandler ValueChanged;
        /// <summary>
        ///     If Any class want to raise this tag for its self only and inform others without mixing between each other.
        /// </summary>
        public object LastActiveClass;
        /// <summary>
        ///     Setting the value changed, used to announce others that something has changed
        /// </summary>
        /// <param name="sender">
        ///     If Any class want to raise this tag for its self only and inform others without mixing between
        ///     each other.
        /// </param>
        public void SetValueChanged(object sender)
        {
            // LastActiveClass holds the sender only while the handlers run, so a handler can tell
            // who raised the change. It is reset to null afterwards.
            LastActiveClass = sender;
            this.ValueChanged.Invoke(this, null);
            LastActiveClass = null;
        }

        /// <summary>
        /// SetImage clears RelatedValue and raises ValueChanged. SetValue(Image) below raises only
        /// AfterImageSet and leaves RelatedValue as it is.
        /// </summary>
        public void SetImage(Image Img)
        {
            RelatedValue = null;
            Image = Img;
            ValueChanged.Invoke(this, null);
            if(Img == null)
                OnClickDownload = false;
        }

        // The data kept with the picture (a file's bytes, a finger template from a device): SetValue(byte[]) keeps it,
        // Value/GetData read it (MatchingClass, MatchingBy*), ConvertedValue gives it or else the picture's bytes.
        public void SetValue(byte[] Data)
        {
            RelatedValue = Data;
        }
        public object Value { get { return RelatedValue; } }
        public object GetData() { return RelatedValue; }
        public object ConvertedValue
        {
            get { return RelatedValue ?? Dalratra.Classes.Functions.ImageToBytes(Image, true); }
        }
        /// <summary>The kept file's bytes as a picture (FastPreviewLoader), else the picture shown.</summary>
        public Image GetFileAsImage()
        {
            byte[] b = RelatedValue as byte[];
            if (b == null) return Image;
            try { return Image.FromStream(new MemoryStream(b)); }
            catch (ArgumentException) { return Image; }
        }
        // Called after the picture window closes (OnViewClick); nothing shows what effect it plays: does nothing.
        private void ClosedEffect()
        {
        }

        public void SetValue(Image Img)
        {
            Image = Img;
            AfterImageSet.Invoke(this, null);
        }

        public void SetLocation(string Gd)
        {
            Image = null;
            // The picture is cleared first, so a missing file leaves it empty.
            string c = GetLocation(Gd);
            if (File.Exists(c))
            {
                ResetPicture(c);
            }
        }

        public string GetLocation(string Gd)
        {
            return string.Concat(_imgLoc, Gd, _imageExtension);
        }

        public void SaveImage(string CId)
        {
            // Nothing is saved without a folder or a picture. The file name is folder, id and
            // extension, as in GetLocation.
            if (_imgLoc.Length > 0 && Image != null)
            {
                Image.Save(string.Concat(_imgLoc, CId, _imageExtension));
            }
        }
    }
}
