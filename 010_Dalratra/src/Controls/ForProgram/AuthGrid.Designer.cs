namespace Dalratra.Controls.ForProgram
{
    partial class AuthGrid
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthGrid));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "No_Entry.png");
            this.imageList1.Images.SetKeyName(1, "calendar_1.ico");
            this.imageList1.Images.SetKeyName(2, "Plus2.png");
            this.imageList1.Images.SetKeyName(3, "gritty2-full_003.ico");
            this.imageList1.Images.SetKeyName(4, "Key.png");
            // 
            // AuthGrid
            // 
            this.Header.Height = 20;
            this.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
