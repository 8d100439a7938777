using System;
using System.Windows.Forms;
using System.Drawing;
using XPExplorerBar;
using TenTec.Windows.iGridLib;
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	/// <summary>
	/// Designer control for a data-entry text box. The caption is painted on the control itself and
	/// a child TextBox is docked to one side. The public fields only carry settings for the form
	/// builder.
	/// </summary>
	public class DesignTextBox : Control
	{
		/// <summary>A saved SizeLoc row: the box's size on its designer.</summary>
		public void AssignSize(Size s)
		{
			Size = s;
		}

		
		#region Fields

		///<summary>
		///This property is True if the TextBox is LanguageExceptions. Type: bool
		///</summary>
		public bool LanguageExceptions;
		
		///<summary>
		///This property is True if the TextBox is ClearOnNew. Type: bool
		///</summary>
		public bool ClearOnNew;
		
		///<summary>
		///This property is for DialogScript. Type: string
		///</summary>
		public string DialogScript;
		
		///<summary>
		///This property is for AutoComplate Statement. Type: string
		///</summary>
		public string AutoComplateStatement;
		
		///<summary>
		///This property is True if the TextBox is AllowUpdateData. Type: bool
		///</summary>
		public bool AllowUpdateData;
		
		///<summary>
		///This property is for view FindBox whenever change the value. Type: bool
		///</summary>
		public bool AutoFind;
		
		///<summary>
		///This property is the ValueEquation. Type: string
		///</summary>
		private string valueEquation;
		
		///<summary>
		///This property is the DBAController Format. Type: string
		///</summary>
		public string Format;
		
		///<summary>
		///This property is for ValueType. Type: ValueType
		///</summary>
		public ValueType ValueType;
		
		///<summary>
		///This property is for Save the Value to this Filed. Type: string
		///</summary>
		private string saveInField;
		
		///<summary>
		///This property is the Default Value. Type: string
		///</summary>
		private string defaultValue;
		
		///<summary>
		///This property is for TextLenght. Type: int.
		///</summary>
		public int TextLength;
		
		///<summary>
		///This property is for KeyValue01. Type: string
		///</summary>
		public string KeyValue01;
		
		///<summary>
		///This property is for Auto Value. Type: string
		///</summary>
		public string AutoValue;
		
		///<summary>
		///This property is True if the TextBox is Editable. Type: bool
		///</summary>
		public bool NotEditable;
		
		///<summary>
		///This property is True if the TextBox is IsVisible. Type: bool
		///</summary>
		public bool IsVisible;
		
		///<summary>
		///This property is True if the TextBox is Needed. Type: bool
		///</summary>
		public bool Needed;
		
		///<summary>
		///This property is True if the Duplication is Allowed. Type: bool
		///</summary>
		public bool DuplicateAllowed;
		
		///<summary>
		///This property is True if the allow minus in number. Type: bool
		///</summary>
		public bool AllowMinus;
		
		///<summary>
		///This property is English Caption.Type: string
		///</summary>
		public string EnCaption;
		
		///<summary>
		///This property is Double Byte Caption.Type: string
		///</summary>
		public string DblCaption;
		
		///<summary>
		///This property is ControlBox for MultiLine. Type: bool
		///</summary>
		public bool MultiLine { get => editControl.Multiline;
			set {
				// When the value changes, MultilineChanged runs ArrangeHeight as well. The
				// explicit call below also covers setting the same value again.
				editControl.Multiline = value;
				ArrangeHeight();
			}
		}
		
		private TextBox editControl;
		
		///<summary>
		///This property is ControlBox for String Format. Type: StringFormat
		///</summary>
		private StringFormat stringFormat;
		
		///<summary>
		///This section is 'LabelWidth' property of 'DesignTextBox'. Type: int
		///</summary>
		private int labelWidth;
		
		///<summary>
		///Pen of the designer border
		///</summary>
		private Pen borderPen;
		
		///<summary>
		///Caption text size
		///</summary>
		private System.Nullable<SizeF> textSize;
		
		///<summary>
		///This property is True if the control is right to left. Type: bool
		///</summary>
		private bool isRightToLeft;
		
		#endregion
		#region Proeprties
		
		///<summary>
		///Gets and Sets value of 'ValueEquation' property of 'DesignTextBox'. Type: string
		///</summary>
		public string ValueEquation {
			get { return valueEquation; }
			set { valueEquation = value; }
		}
		
		///<summary>
		///Gets and Sets value of 'DefaultValue' property of 'DesignTextBox'. Type: string
		///</summary>
		public string DefaultValue {
			get { return defaultValue; }
			set { defaultValue = value; }
		}
		
		///<summary>
		///Gets and Sets value of 'SaveInField' property of 'DesignTextBox'. Type: string
		///</summary>
		public string SaveInField {
			get { return saveInField; }
			set {
				saveInField = value;
				// The edit box shows the target field name, so the designer displays which field
				// the control saves to. This also raises TextChanged through
				// EditControl_TextChanged.
				editControl.Text = saveInField;
			}
		}
		
		///<summary>
		///This section is 'LabelWidth' property of 'DesignTextBox'. Type: int
		///</summary>
		public int LabelWidth {
			get { return labelWidth; }
			set {
				labelWidth = value;
				ArrangeSize();
			}
		}
		
		///<summary>
		///This property controls for Value. Type: string
		///</summary>
		public string Value {
			get { return editControl.Text; }
			set {
				editControl.Text = value;
			}
		}
		
		#endregion
		#region Private Methods
		
		///<summary>
		///This method arranges the width of the TextBox. Type: void
		///</summary>
		private void ArrangeSize()
		{
			// With a caption, the edit box gets the width left after labelWidth (250 - 75 = 175 by
			// default). If the control is not wider than labelWidth, the edit width is left as it
			// is. Without a caption, the edit box fills the control.
			if (Text.Length > 0) {
				if (Width > labelWidth) editControl.Width = Width - labelWidth;
			}
			else editControl.Width = Width;
		}
		
		///<summary>
		///This method fits the TextBox beside the caption. Type: void
		///</summary>
		private void ArrangeEditWidth()
		{
			// Uses the caption width, which TxtSize never lets fall below labelWidth, plus a 2 px
			// gap. Caption 60 wide, labelWidth 75, Width 250 gives 250 - 77 = 173. With no caption
			// only 2 px are taken off.
			editControl.Width = Width - (int)(TxtSize.Width + 2f);
		}
		
		///<summary>
		///This method limits the height for MultiLine. Type: void
		///</summary>
		private void ArrangeHeight()
		{
			// A height of 0 in MaximumSize and MinimumSize means no limit, so a multiline box
			// sizes freely. A single-line box is held at exactly 20 px. The 1000 px width cap
			// applies in both cases.
			int h = MultiLine ? 0 : 20;
			MaximumSize = new Size(1000, h);
			MinimumSize = new Size(0, h);
		}
		
		///<summary>
		///This property is the size of the caption text. Type: SizeF
		///</summary>
		public SizeF TxtSize {
			get {
				// An empty caption takes no space.
				if (Text.Length == 0) return new SizeF(0, 0);
				else {
					// Measured once and cached. DesignTextBox_TextChanged clears the cache.
					if (! textSize.HasValue) {
						textSize = CreateGraphics().MeasureString(Text, Font);
					}
					// The stored width is never below labelWidth; the height stays as measured.
					if (textSize.Value.Width < labelWidth) {
						textSize = new SizeF(labelWidth, textSize.Value.Height);
					}
					return (textSize.Value);
				}
			}
		}
		
		#endregion
		#region Events
		
		///<summary>
		///This event is to Paint the Controler. Type : Event of sender control
		///</summary>
		private void DesignTextBox_Paint(object c, PaintEventArgs e)
		{
			// Width - 1 and Height - 1 because DrawRectangle covers one pixel beyond its size,
			// which keeps the right and bottom edges visible.
			e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
			// Centers the caption vertically: Height 23 and text height 13 give 11.5 - 6.5 = 5.
			var y = Height / 2d;
			y -= (TxtSize.Height / 2f);

			// The layout rectangle spans the whole control. The docked edit box covers its side,
			// and stringFormat decides from which side the caption starts.
			e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), new Rectangle(0, (int) y, Width, Height), stringFormat);
		}
		
		///<summary>
		///Event handler for DesignTextBox's 'EditControl_TextChanged'. This event is to Check TextChange. Type : Event of sender control
		///</summary>
		private void EditControl_TextChanged(object c, EventArgs e)
		{
			// Re-raises the edit box change as this control's TextChanged, so outside listeners
			// see edits. This also runs DesignTextBox_TextChanged.
			this.OnTextChanged(e);
		}
		
		///<summary>
		///Event handler for DesignTextBox's 'DesignTextBox_RightToLeftChanged'. Type : Event of sender control
		///</summary>
		private void DesignTextBox_RightToLeftChanged(object c, EventArgs e)
		{
			// In right-to-left layout the caption is drawn from the right and the edit box moves
			// to the left, so the two stay on opposite sides.
			stringFormat.FormatFlags = RightToLeft == RightToLeft.Yes ? StringFormatFlags.DirectionRightToLeft : StringFormatFlags.NoClip;
			((Control) editControl).Dock = RightToLeft == RightToLeft.Yes ? DockStyle.Left : DockStyle.Right;
			
			isRightToLeft = RightToLeft == RightToLeft.Yes;
		}
		
		///<summary>
		///Event handler for DesignTextBox's 'DesignTextBox_ForeColorChanged'. This event is to Change TextBox ForeColor. Type : Event of sender control
		///</summary>
		private void DesignTextBox_ForeColorChanged(object c, EventArgs e)
		{
			editControl.ForeColor = ForeColor;
			Invalidate();
		}
		
		///<summary>
		///Event handler for DesignTextBox's 'DesignTextBox_FontChanged'. This event is to Change TextBox Font. Type : Event of sender control
		///</summary>
		private void DesignTextBox_FontChanged(object c, EventArgs e)
		{
			editControl.Font = Font;
			Invalidate();
			ArrangeEditWidth();
		}
		
		///<summary>
		///Event handler for DesignTextBox's 'DesignTextBox_TextChanged'. This event is to Change the caption. Type : Event of sender control
		///</summary>
		private void DesignTextBox_TextChanged(object c, EventArgs e)
		{
			// Drops the cached measure so TxtSize measures the new caption.
			textSize = default(SizeF?);
			Invalidate();
			ArrangeEditWidth();
		}
		
		///<summary>
		///Event handler for DesignTextBox's 'DesignTextBox_GotFocus'. This event is to Refresh TextBox. Type : Event of sender control
		///</summary>
		private void DesignTextBox_GotFocus(object c, EventArgs e)
		{
			editControl.Refresh();
		}
		
		///<summary>
		///This event is for Mouse Up. Type : Event of sender control
		///</summary>
		private void EditControl_MouseUp(object c, MouseEventArgs e)
		{
			// Forwards the child's mouse event so clicks on the edit box reach this control's
			// MouseUp handlers.
			OnMouseUp(e);
		}
		
		///<summary>
		///Event handler for DesignTextBox's 'DesignTextBox_Resize'. This event is to Change TextBox Size. Type : Event of sender control
		///</summary>
		private void DesignTextBox_Resize(object c, System.EventArgs e)
		{
			ArrangeSize();
		}
		
		///<summary>
		///This event is to arrange the height when MultiLine changes. Type : Event of sender control
		///</summary>
		private void EditControl_MultilineChanged(object c, System.EventArgs e)
		{
			Invalidate();
			ArrangeHeight();
		}
		
		///<summary>
		///This event is for Mouse Down. Type : Event of sender control
		///</summary>
		private void EditControl_MouseDown(object c, MouseEventArgs e)
		{
			OnMouseDown(e);
		}
		
		#endregion
		
		///<summary>
		///Class constructor of 'DesignTextBox'. This constructor initializes controls and properties.
		///</summary>
		public DesignTextBox()
		{
			this.LanguageExceptions = false;
			this.ClearOnNew = true;
			this.DialogScript = "";
			this.AutoComplateStatement = "";
			this.AllowUpdateData = true;
			this.AutoFind = false;
			this.valueEquation = "";
			this.Format = "";
			this.ValueType = ValueType.Text;
			this.saveInField = "";
			this.defaultValue = "";
			this.TextLength = 0;
			this.KeyValue01 = "";
			this.AutoValue = "";
			this.NotEditable = false;
			this.IsVisible = true;
			this.Needed = false;
			this.DuplicateAllowed = true;
			this.AllowMinus = false;
			this.EnCaption = "";
			this.DblCaption = "";
			this.editControl = new TextBox();
			this.stringFormat = new StringFormat();
			// Set before the ArrangeSize call below, which reads it.
			this.labelWidth = 75;
			this.borderPen = new Pen(Color.LightGray);
			this.isRightToLeft = false;
			// Set before Resize is subscribed, so ArrangeSize is called explicitly below.
			Size = new Size(250, 23);
			this.Paint += DesignTextBox_Paint;
			this.RightToLeftChanged += DesignTextBox_RightToLeftChanged;
			this.Resize += DesignTextBox_Resize;
			this.editControl.Location = new Point(0, 0);
			this.editControl.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(editControl);
			this.editControl.Dock = DockStyle.Right;
			// Subscribed before Multiline is set, so ArrangeHeight runs and lifts the height
			// limits for the default multiline box.
			this.editControl.MultilineChanged += EditControl_MultilineChanged;
			this.editControl.Multiline = true;
			this.editControl.TextChanged += EditControl_TextChanged;
			this.editControl.MouseDown += EditControl_MouseDown;
			this.editControl.MouseUp += EditControl_MouseUp;
			// The caption is still empty here, so the edit box takes the full 250 px width.
			ArrangeSize();
			this.GotFocus += DesignTextBox_GotFocus;
			// Caption, font and color handlers are attached last, so the setup above does not
			// trigger them.
			this.TextChanged += DesignTextBox_TextChanged;
			this.FontChanged += DesignTextBox_FontChanged;
			this.ForeColorChanged += DesignTextBox_ForeColorChanged;
		}
	}

}
