namespace Dalratra.Controls.Report.DesignCard.GridProperties {
    partial class ObdavoBorders {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObdavoBorders));
            this.TogUp = new Elegant.Ui.ToggleButton();
            this.TogDown = new Elegant.Ui.ToggleButton();
            this.TogRight = new Elegant.Ui.ToggleButton();
            this.TogLeft = new Elegant.Ui.ToggleButton();
            this.MyBorders = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.SuspendLayout();
            // 
            // TogUp
            // 
            this.TogUp.Id = "ObdavoBorders.TogUp";
            this.TogUp.Location = new System.Drawing.Point(19, 0);
            this.TogUp.Name = "TogUp";
            this.TogUp.Size = new System.Drawing.Size(66, 19);
            Elegant.Ui.ControlImage[] TogUpimages = new Elegant.Ui.ControlImage[] {
        new Elegant.Ui.ControlImage("Pressed", ((System.Drawing.Image)(resources.GetObject("TogUp.Images.Set2"))))};
            this.TogUp.SmallImages.Images.AddRange(TogUpimages);
            this.TogUp.TabIndex = 0;
            // 
            // TogDown
            // 
            this.TogDown.Id = "ObdavoBorders.TogDown";
            this.TogDown.Location = new System.Drawing.Point(19, 85);
            this.TogDown.Name = "TogDown";
            this.TogDown.Size = new System.Drawing.Size(66, 19);
            Elegant.Ui.ControlImage[] TogDownimages = new Elegant.Ui.ControlImage[] {
        new Elegant.Ui.ControlImage("Pressed", ((System.Drawing.Image)(resources.GetObject("TogDown.Images.Set3"))))};
            this.TogDown.SmallImages.Images.AddRange(TogDownimages);
            this.TogDown.TabIndex = 1;
            // 
            // TogRight
            // 
            this.TogRight.Id = "ObdavoBorders.TogRight";
            this.TogRight.Location = new System.Drawing.Point(85, 19);
            this.TogRight.Name = "TogRight";
            this.TogRight.Size = new System.Drawing.Size(19, 66);
            Elegant.Ui.ControlImage[] TogRightimages = new Elegant.Ui.ControlImage[] {
        new Elegant.Ui.ControlImage("Pressed", ((System.Drawing.Image)(resources.GetObject("TogRight.Images.Set4"))))};
            this.TogRight.SmallImages.Images.AddRange(TogRightimages);
            this.TogRight.TabIndex = 2;
            // 
            // TogLeft
            // 
            this.TogLeft.Id = "ObdavoBorders.TogLeft";
            this.TogLeft.Location = new System.Drawing.Point(0, 19);
            this.TogLeft.Name = "TogLeft";
            this.TogLeft.Size = new System.Drawing.Size(19, 66);
            Elegant.Ui.ControlImage[] TogLeftimages = new Elegant.Ui.ControlImage[] {
        new Elegant.Ui.ControlImage("Pressed", ((System.Drawing.Image)(resources.GetObject("TogLeft.Images.Set5"))))};
            this.TogLeft.SmallImages.Images.AddRange(TogLeftimages);
            this.TogLeft.TabIndex = 2;
            // 
            // MyBorders
            // 
            this.MyBorders.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.MyBorders.Id = "ObdavoBorders.MyBorders";
            this.MyBorders.Location = new System.Drawing.Point(23, 23);
            this.MyBorders.MyCommand = "";
            this.MyBorders.Name = "MyBorders";
            this.MyBorders.Size = new System.Drawing.Size(58, 58);
            Elegant.Ui.ControlImage[] MyBordersimages = new Elegant.Ui.ControlImage[] {
        new Elegant.Ui.ControlImage("Pressed", ((System.Drawing.Image)(resources.GetObject("MyBorders.Images.Image"))))};
            this.MyBorders.SmallImages.Images.AddRange(MyBordersimages);
            this.MyBorders.StartLocation = new System.Drawing.Point(0, 0);
            this.MyBorders.TabIndex = 3;
            this.MyBorders.Word = "";
            // 
            // ObdavoBorders
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.MyBorders);
            this.Controls.Add(this.TogLeft);
            this.Controls.Add(this.TogRight);
            this.Controls.Add(this.TogDown);
            this.Controls.Add(this.TogUp);
            this.Name = "ObdavoBorders";
            this.Size = new System.Drawing.Size(104, 104);
            this.ResumeLayout(false);

        }

        #endregion

        private Elegant.Ui.ToggleButton TogUp;
        private Elegant.Ui.ToggleButton TogDown;
        private Elegant.Ui.ToggleButton TogRight;
        private Elegant.Ui.ToggleButton TogLeft;
        private Ribbon.ObdavoButton MyBorders;

    }
}
