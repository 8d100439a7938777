namespace Dalratra.Controls.EnterData
{
   partial class EnterImageData
   {
      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterImageData));
         this.contextMenu = new Dalratra.Controls.VSControls.ObdavoContexMenuStrip();
         this.deleteMenuItem = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
         this.viewMenuItem = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
         this.setDefaultMenuItem = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
         this.clearDefaultMenuItem = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
         this.saveAsMenuItem = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
         this.captureMenuItem = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
         this.contextMenu.SuspendLayout();
         ( (System.ComponentModel.ISupportInitialize)( this ) ).BeginInit();
         this.SuspendLayout();
         // 
         // contextMenu
         // 
         this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteMenuItem,
            this.viewMenuItem,
            this.saveAsMenuItem,
            this.setDefaultMenuItem,
            this.clearDefaultMenuItem,
            this.captureMenuItem});
         this.contextMenu.Name = "ObdavoContexMenuStrip1";
         this.contextMenu.Size = new System.Drawing.Size( 181, 92 );
         // 
         // deleteMenuItem
         // 
         this.deleteMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject("rTD9rS54VVA.Image") ) );
         this.deleteMenuItem.Name = "obdavoToolStripItem1";
         this.deleteMenuItem.Word = "DeletePicture";
         this.deleteMenuItem.Size = new System.Drawing.Size( 180, 22 );
         this.deleteMenuItem.Text = "DeletePicture";
         // 
         // viewMenuItem
         // 
         this.viewMenuItem.Name = "obdavoToolStripItem1";
         this.viewMenuItem.Word = "Duplicate";
         this.viewMenuItem.Size = new System.Drawing.Size( 180, 22 );
         this.viewMenuItem.Text = "Duplicate";
         // 
         // setDefaultMenuItem
         // 
         this.setDefaultMenuItem.Name = "obdavoToolStripItem2";
         this.setDefaultMenuItem.Word = "Copy";
         this.setDefaultMenuItem.Size = new System.Drawing.Size( 180, 22 );
         this.setDefaultMenuItem.Text = "Copy";
         // 
         // clearDefaultMenuItem
         // 
         this.clearDefaultMenuItem.Name = "obdavoToolStripItem3";
         this.clearDefaultMenuItem.Word = "Paste";
         this.clearDefaultMenuItem.Size = new System.Drawing.Size( 180, 22 );
         this.clearDefaultMenuItem.Text = "Paste";
         // 
         // saveAsMenuItem
         // 
         this.saveAsMenuItem.Name = "obdavoToolStripItem4";
         this.saveAsMenuItem.Word = "Browse";
         this.saveAsMenuItem.Size = new System.Drawing.Size( 180, 22 );
         this.saveAsMenuItem.Text = "Browse";
         // 
         // captureMenuItem
         // 
         this.captureMenuItem.Name = "obdavoToolStripItem1";
         this.captureMenuItem.Word = "Scan";
         this.captureMenuItem.Size = new System.Drawing.Size( 180, 22 );
         this.captureMenuItem.Text = "Scan";
         // 
         // EnterImageData
         // 
         this.ContextMenuStrip = this.contextMenu;
         this.contextMenu.ResumeLayout( false );
         ( (System.ComponentModel.ISupportInitialize)( this ) ).EndInit();
         this.ResumeLayout( false );

      }

      #endregion

      private Dalratra.Controls.VSControls.ObdavoContexMenuStrip contextMenu;
      private Dalratra.Controls.VSControls.ObdavoToolStripItem deleteMenuItem;
      private Dalratra.Controls.VSControls.ObdavoToolStripItem viewMenuItem;
      private Dalratra.Controls.VSControls.ObdavoToolStripItem setDefaultMenuItem;
      private Dalratra.Controls.VSControls.ObdavoToolStripItem clearDefaultMenuItem;
      private Dalratra.Controls.VSControls.ObdavoToolStripItem saveAsMenuItem;
      private Dalratra.Controls.VSControls.ObdavoToolStripItem captureMenuItem;
   }
}
