namespace App.Alignment {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using TenTec.Windows.iGridLib;

	class AlignmentPicker : UserControl {
		private iGrid grid;
		private CheckBox topCenterCheckBox;
		private CheckBox topRightCheckBox;
		private CheckBox topLeftCheckBox;
		private CheckBox middleLeftCheckBox;
		private CheckBox middleCenterCheckBox;
		private CheckBox middleRightCheckBox;
		private CheckBox bottomRightCheckBox;
		private CheckBox bottomCenterCheckBox;
		private CheckBox bottomLeftCheckBox;

		public AlignmentPicker() {
			// Strings must be set up first, because InitializeComponent reads control names
			// through Localizer.GetString2.
			Localizer.InitializeStrings();
			InitializeComponent();
		}

		/// <summary>
		/// Call this before checking a box, so the single-selection rule holds.
		/// </summary>
		private void ClearChecks() {
			this.topCenterCheckBox.Checked = false;
			this.topRightCheckBox.Checked = false;
			this.topLeftCheckBox.Checked = false;
			this.middleLeftCheckBox.Checked = false;
			this.middleCenterCheckBox.Checked = false;
			this.middleRightCheckBox.Checked = false;
			this.bottomRightCheckBox.Checked = false;
			this.bottomCenterCheckBox.Checked = false;
			this.bottomLeftCheckBox.Checked = false;
			return;
		}

		/// <summary>
		/// The boxes have AutoCheck off, so clicking one does not toggle it by itself. This handler
		/// clears all nine and then checks the clicked one. That keeps at most one box checked,
		/// like a radio group.
		/// </summary>
		private void OnAlignmentClick(Object c, EventArgs e) {
			ClearChecks();
			((CheckBox)c).Checked = true;
			GridUpdater.Apply(grid, GridUpdater.Slot9);
		}

		private void OnPickerKeyDown(Object c, KeyEventArgs e) {
			// Every box and the control itself subscribe to this handler, so Escape is caught
			// whichever of them has focus.
			if (e.KeyCode == Keys.Escape)
				GridActionInvoker.Apply(grid, GridActionInvoker.Venue);
		}

		public ContentAlignment Value {
			get {
				// When no box is checked, this falls back to TopLeft, so the getter always returns
				// one of the nine values.
				if (this.topLeftCheckBox.Checked) return ContentAlignment.TopLeft;
				else if (this.topCenterCheckBox.Checked) return ContentAlignment.TopCenter;
				else if (this.topRightCheckBox.Checked) return ContentAlignment.TopRight;
				else if (this.middleLeftCheckBox.Checked) return ContentAlignment.MiddleLeft;
				else if (this.middleCenterCheckBox.Checked) return ContentAlignment.MiddleCenter;
				else if (this.middleRightCheckBox.Checked) return ContentAlignment.MiddleRight;
				else if (this.bottomLeftCheckBox.Checked) return ContentAlignment.BottomLeft;
				else if (this.bottomCenterCheckBox.Checked) return ContentAlignment.BottomCenter;
				else if (this.bottomRightCheckBox.Checked) return ContentAlignment.BottomRight;
				else return ContentAlignment.TopLeft;
			}
			set {
				// Clearing first means only the new value's box stays checked.
				this.ClearChecks();
				switch (value) {
					case ContentAlignment.TopLeft:
						this.topLeftCheckBox.Checked = true;
						break;
					case ContentAlignment.TopCenter:
						this.topCenterCheckBox.Checked = true;
						break;
					case ContentAlignment.TopRight:
						this.topRightCheckBox.Checked = true;
						break;
					case ContentAlignment.MiddleLeft:
						this.middleLeftCheckBox.Checked = true;
						break;
					case ContentAlignment.MiddleCenter:
						this.middleCenterCheckBox.Checked = true;
						break;
					case ContentAlignment.MiddleRight:
						this.middleRightCheckBox.Checked = true;
						break;
					case ContentAlignment.BottomLeft:
						this.bottomLeftCheckBox.Checked = true;
						break;
					case ContentAlignment.BottomCenter:
						this.bottomCenterCheckBox.Checked = true;
						break;
					// Any value not matched above, BottomRight included, ends up checking the
					// bottom-right box.
					default:
						this.bottomRightCheckBox.Checked = true;
						break;
				}
			}
		}

		public iGrid Grid {
			get { return this.grid; } //expose Grid
			set { this.grid = value; } //encapsulate the setting of Grid property
		}

		private void InitializeComponent() {
			this.topCenterCheckBox = new CheckBox();
			this.topRightCheckBox = new CheckBox();
			this.topLeftCheckBox = new CheckBox();
			this.middleLeftCheckBox = new CheckBox();
			this.middleCenterCheckBox = new CheckBox();
			this.middleRightCheckBox = new CheckBox();
			this.bottomRightCheckBox = new CheckBox();
			this.bottomCenterCheckBox = new CheckBox();
			this.bottomLeftCheckBox = new CheckBox();
			this.SuspendLayout();
			// 
			// topCenterCheckBox
			// 
			this.topCenterCheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.topCenterCheckBox.Appearance = Appearance.Button;
			this.topCenterCheckBox.AutoCheck = false;
			this.topCenterCheckBox.FlatStyle = FlatStyle.System;
			this.topCenterCheckBox.Location = new Point(32, 0);
			this.topCenterCheckBox.Name = Localizer.GetString2(1623796);
			this.topCenterCheckBox.Size = new Size(59, 25);
			this.topCenterCheckBox.TabIndex = 1;
			this.topCenterCheckBox.Click += new EventHandler(OnAlignmentClick);
			this.topCenterCheckBox.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			// 
			// topRightCheckBox
			// 
			this.topRightCheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
			this.topRightCheckBox.Appearance = Appearance.Button;
			this.topRightCheckBox.AutoCheck = false;
			this.topRightCheckBox.FlatStyle = FlatStyle.System;
			this.topRightCheckBox.Location = new Point(98, 0);
			this.topRightCheckBox.Name = Localizer.GetString2(1623836);
			this.topRightCheckBox.Size = new Size(24, 25);
			this.topRightCheckBox.TabIndex = 2;
			this.topRightCheckBox.Click += new EventHandler(OnAlignmentClick);
			this.topRightCheckBox.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			// 
			// topLeftCheckBox
			// 
			this.topLeftCheckBox.Appearance = Appearance.Button;
			this.topLeftCheckBox.AutoCheck = false;
			this.topLeftCheckBox.FlatStyle = FlatStyle.System;
			this.topLeftCheckBox.Location = new Point(0, 0);
			this.topLeftCheckBox.Name = Localizer.GetString2(1623874);
			this.topLeftCheckBox.Size = new Size(24, 25);
			this.topLeftCheckBox.TabIndex = 0;
			this.topLeftCheckBox.TextAlign = ContentAlignment.MiddleCenter;
			this.topLeftCheckBox.Click += new EventHandler(OnAlignmentClick);
			this.topLeftCheckBox.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			// 
			// middleLeftCheckBox
			// 
			this.middleLeftCheckBox.Appearance = Appearance.Button;
			this.middleLeftCheckBox.AutoCheck = false;
			this.middleLeftCheckBox.FlatStyle = FlatStyle.System;
			this.middleLeftCheckBox.Location = new Point(0, 32);
			this.middleLeftCheckBox.Name = Localizer.GetString2(1623910);
			this.middleLeftCheckBox.Size = new Size(24, 25);
			this.middleLeftCheckBox.TabIndex = 3;
			this.middleLeftCheckBox.Click += new EventHandler(OnAlignmentClick);
			this.middleLeftCheckBox.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			// 
			// middleCenterCheckBox
			// 
			this.middleCenterCheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.middleCenterCheckBox.Appearance = Appearance.Button;
			this.middleCenterCheckBox.AutoCheck = false;
			this.middleCenterCheckBox.FlatStyle = FlatStyle.System;
			this.middleCenterCheckBox.Location = new Point(32, 32);
			this.middleCenterCheckBox.Name = Localizer.GetString2(1623952);
			this.middleCenterCheckBox.Size = new Size(59, 25);
			this.middleCenterCheckBox.TabIndex = 4;
			this.middleCenterCheckBox.Click += new EventHandler(OnAlignmentClick);
			this.middleCenterCheckBox.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			// 
			// middleRightCheckBox
			// 
			this.middleRightCheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
			this.middleRightCheckBox.Appearance = Appearance.Button;
			this.middleRightCheckBox.AutoCheck = false;
			this.middleRightCheckBox.FlatStyle = FlatStyle.System;
			this.middleRightCheckBox.Location = new Point(98, 32);
			this.middleRightCheckBox.Name = Localizer.GetString2(1623998);
			this.middleRightCheckBox.Size = new Size(24, 25);
			this.middleRightCheckBox.TabIndex = 5;
			this.middleRightCheckBox.Click += new EventHandler(OnAlignmentClick);
			this.middleRightCheckBox.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			// 
			// bottomRightCheckBox
			// 
			this.bottomRightCheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
			this.bottomRightCheckBox.Appearance = Appearance.Button;
			this.bottomRightCheckBox.AutoCheck = false;
			this.bottomRightCheckBox.FlatStyle = FlatStyle.System;
			this.bottomRightCheckBox.Location = new Point(98, 64);
			this.bottomRightCheckBox.Name = Localizer.GetString2(1624042);
			this.bottomRightCheckBox.Size = new Size(24, 25);
			this.bottomRightCheckBox.TabIndex = 8;
			this.bottomRightCheckBox.Click += new EventHandler(OnAlignmentClick);
			this.bottomRightCheckBox.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			// 
			// bottomCenterCheckBox
			// 
			this.bottomCenterCheckBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.bottomCenterCheckBox.Appearance = Appearance.Button;
			this.bottomCenterCheckBox.AutoCheck = false;
			this.bottomCenterCheckBox.FlatStyle = FlatStyle.System;
			this.bottomCenterCheckBox.Location = new Point(32, 64);
			this.bottomCenterCheckBox.Name = Localizer.GetString2(1624086);
			this.bottomCenterCheckBox.Size = new Size(59, 25);
			this.bottomCenterCheckBox.TabIndex = 7;
			this.bottomCenterCheckBox.Click += new EventHandler(OnAlignmentClick);
			this.bottomCenterCheckBox.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			// 
			// bottomLeftCheckBox
			// 
			this.bottomLeftCheckBox.Appearance = Appearance.Button;
			this.bottomLeftCheckBox.AutoCheck = false;
			this.bottomLeftCheckBox.FlatStyle = FlatStyle.System;
			this.bottomLeftCheckBox.Location = new Point(0, 64);
			this.bottomLeftCheckBox.Name = Localizer.GetString2(1624132);
			this.bottomLeftCheckBox.Size = new Size(24, 25);
			this.bottomLeftCheckBox.TabIndex = 6;
			this.bottomLeftCheckBox.Click += new EventHandler(OnAlignmentClick);
			this.bottomLeftCheckBox.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			this.Controls.Add(this.topCenterCheckBox);
			this.Controls.Add(this.topRightCheckBox);
			this.Controls.Add(this.topLeftCheckBox);
			this.Controls.Add(this.middleLeftCheckBox);
			this.Controls.Add(this.middleCenterCheckBox);
			this.Controls.Add(this.middleRightCheckBox);
			this.Controls.Add(this.bottomRightCheckBox);
			this.Controls.Add(this.bottomCenterCheckBox);
			this.Controls.Add(this.bottomLeftCheckBox);
			this.Name = Localizer.GetString2(1624174);
			this.KeyDown += new KeyEventHandler(OnPickerKeyDown);
			this.Size = new Size(122, 89);
			this.ResumeLayout(false);
		}
	}
}
