/*
 * Shows a colour chooser panel with four parts: a top button showing the current colour, a hue
 * grid, a strip of custom colours, and a bottom button that opens the system colour dialog. The
 * hue grid, the custom strip and the dialog all end in the Value setter. That setter stores the
 * colour, refreshes the top button's swatch, repaints, and raises valueChanged unless
 * suppressValueChanged is set. Colours picked as custom in the dialog are kept in
 * customColorValues and pushed back into the strip. Painting draws the border, the header bands
 * and the labels in the gaps between the child controls.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.KnownColorSelectorClasses;
using Dalratra;
using Dalratra.Controls.DalratraControls.KnownColorSelectorClasses;


namespace ColorPicker
{
	[DefaultEvent("ValueChanged")]
	
	internal class ColorSwatchPicker : Control
	{
	    /// <summary>
	    /// Custom colours in ColorDialog's integer form. The array starts empty, is replaced each
	    /// time the dialog is accepted, and is then mirrored into customColorSelector.
	    /// </summary>
	    private int[] customColorValues;
	    private Button moreColorsButton;
	    private Button standardColorsButton;
	    private HueSelector hueSelector;
	    private CustomColors customColorSelector;


	    /// <summary>
	    /// Backing delegate for the value-changed notification. The constructor adds
	    /// RedrawOnValueChanged to it, so it holds that handler from construction on.
	    /// </summary>
	    private EventHandler valueChanged;
	    /// <summary>
	    /// Synchronized locks on the instance, so concurrent adds and removes cannot lose a handler
	    /// during the read-combine-write.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	    [System.Runtime.CompilerServices.SpecialName]
	    public void AddValueChanged(EventHandler handler)
	    {
	        valueChanged = (EventHandler)Delegate.Combine(valueChanged, handler);
	    }

	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	    [System.Runtime.CompilerServices.SpecialName]
	    public void RemoveValueChanged(EventHandler handler)
	    {
	        valueChanged = (EventHandler)Delegate.Remove(valueChanged, handler);
	    }


	    public string titleText, detailText;
	    private Color currentColor;
		/// <summary>
		/// When true, assignments to Value still store the colour and repaint but raise no
		/// valueChanged. This lets callers set the colour without triggering listeners.
		/// </summary>
		public bool suppressValueChanged;
	    /// <summary>
	    /// Call this after a language change. The title and detail texts are drawn by the Paint
	    /// handler, so Invalidate is needed for them to show.
	    /// </summary>
	    public void ApplyTranslations()
		{
	        moreColorsButton.Text = Translator.Term("More Colors");
	        moreColorsButton.ForeColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
	        standardColorsButton.Text = Translator.Term("Standard Colors");
	        standardColorsButton.ForeColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
	        titleText = Translator.Term("Theme Colors");
	        detailText = Translator.Term("Standard Colors");
	        Invalidate();
	    }

	    public Color Value
	    {
	        get
	        {
	            return currentColor;
	        }


	        set
	        {
	            currentColor = value;
	            // Rebuilds the 20x12 swatch on the top button so it tracks the new colour.
	            moreColorsButton.Image = Dalratra.Classes.Functions.ImageFromColor(currentColor, 20, 12);
	            Invalidate();
	            if (!suppressValueChanged)
	                valueChanged?.Invoke(this, null);
	        }
	    }
	    public ColorSwatchPicker()
		{
	        customColorValues = new int[0];
	        moreColorsButton = new Button();
	        standardColorsButton = new Button();
	        hueSelector = new HueSelector();
	        customColorSelector = new CustomColors();
	        titleText = "Theme Colors";
	        detailText = "Standard Colors";
	        currentColor = Color.Empty;
	        suppressValueChanged = false;
	        // The fixed layout assumes this height of 280. The top button covers y 0–22, the title
	        // band y 22–41, the hue grid from 42, the lower band 199–218, the custom strip from
	        // 219, and the bottom button the last 23 rows.
	        this.Size = new Size(182, 280);
	        this.MinimumSize = new Size(182, 280);
	        this.Paint += this.ColorSwatchPicker_Paint;
	        // Subscribes the control's own repaint handler, so Invalidate is requested before any
	        // handler added later through AddValueChanged runs.
	        valueChanged = (EventHandler)Delegate.Combine(valueChanged, new EventHandler(this.RedrawOnValueChanged));
	        Controls.Add(moreColorsButton);
	        Controls.Add(hueSelector);
	        Controls.Add(customColorSelector);
	        Controls.Add(standardColorsButton);
	        this.Font = new Font("Tahoma", 8f);

	        moreColorsButton.Text = "More Colors";
	        moreColorsButton.Dock = DockStyle.Top;
	        moreColorsButton.Height = 23;
	        moreColorsButton.FlatStyle = FlatStyle.Flat;
	        moreColorsButton.TextAlign = ContentAlignment.TopCenter;
	        moreColorsButton.Image = Dalratra.Classes.Functions.ImageFromColor(currentColor, 20, 12);
	        moreColorsButton.ImageAlign = ContentAlignment.TopLeft;
	        moreColorsButton.TextImageRelation = TextImageRelation.ImageBeforeText;
	        moreColorsButton.TextAlign = ContentAlignment.TopLeft;
	        moreColorsButton.Click += this.MoreColorsButton_Click;
	        // Starts at y 42, just under the title divider at 41. Since 42 + 156 = 198, row 199 is
	        // left for the lower band's divider.
	        hueSelector.Location = new Point(1, 42);
	        hueSelector.Width = 180;
	        hueSelector.Height = 156;
	        hueSelector.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	        hueSelector.AddValueChanged(new System.EventHandler(this.HueSelector_ColorSelected));
	        // Since 219 + 38 = 257, which equals 280 − 23, the strip ends exactly where the
	        // bottom-docked button begins.
	        customColorSelector.Location = new Point(3, 219);
	        customColorSelector.Width = 178;
	        customColorSelector.Height = 38;
	        customColorSelector.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	        customColorSelector.ValueChanged += new System.EventHandler(this.CustomColorSelector_ValueChanged);

	        standardColorsButton.Text = "Standard Colors";
	        standardColorsButton.Dock = DockStyle.Bottom;
	        standardColorsButton.Height = 23;
	        standardColorsButton.FlatStyle = FlatStyle.Flat;
	        standardColorsButton.Image = Dalratra.Classes.ProgramResource.ColorHS;
	        standardColorsButton.ImageAlign = ContentAlignment.TopLeft;
	        standardColorsButton.TextAlign = ContentAlignment.TopLeft;
	        standardColorsButton.TextImageRelation = TextImageRelation.ImageBeforeText;
	        standardColorsButton.Click += this.StandardColorsButton_Click;
	    }

	    private void CustomColorSelector_ValueChanged(object sender, EventArgs e)
		{
	        this.Value = customColorSelector.Value;
	    }

	    private void HueSelector_ColorSelected(object sender, EventArgs e)
		{
	        this.Value = hueSelector.Value;
	    }

	    private void MoreColorsButton_Click(object sender, EventArgs e)
		{
	        // Raises the notification without changing the colour, so listeners see the current
	        // Value again. The sender passed on is the button, not this control.
	        valueChanged(sender, e);
	    }

	    private void RedrawOnValueChanged(object sender, EventArgs e)
		{
	        Invalidate();
	    }
        private void ResetCustomColors()
        {
            customColorSelector.ResetColors(customColorValues);
        }

		private void StandardColorsButton_Click(object sender, EventArgs e)
		{
		    ColorDialog dialog = new ColorDialog();
		    dialog.CustomColors = customColorValues;
		    dialog.FullOpen = true;
		    // Any result other than Cancel counts as acceptance. The custom colours are stored and
		    // the strip refreshed before Value is set, so listeners already see the updated strip.
		    if (dialog.ShowDialog() != DialogResult.Cancel)
		    {
		        customColorValues = dialog.CustomColors;
		        ResetCustomColors();
		        this.Value = dialog.Color;
		    }
	        // Repaints even when the dialog was cancelled.
	        Invalidate();
	    }

	    private void ColorSwatchPicker_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(new Pen(Brushes.Black), 0, 0, this.Width - 1, this.Height - 1);
			// The gradient bands use program style settings, so they are drawn only once
			// ProgramLoaded is true. Before that, only lines and text appear.
			if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
				e.Graphics.FillRectangle(new LinearGradientBrush(new Point(0, 0), new Point(0, 21), Dalratra.Classes.ProgramProperties.StyleFormColor, this.currentColor), 1, 22, this.Width - 2, 20);
			StringFormat sf = new StringFormat();
		    // Right-to-left languages put the labels against the far edge.
		    if (Dalratra.Classes.ProgramLanguage.IsRightToLeft) sf.Alignment = StringAlignment.Far;
		    else sf.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(titleText, this.Font, Brushes.Black, new Rectangle(1, 25, this.Width - 2, 21), sf);
			e.Graphics.DrawLine(new Pen(Brushes.Black), 1, 41, this.Width - 2, 41);
			if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
				e.Graphics.FillRectangle(new LinearGradientBrush(new Point(0, 199), new Point(0, 221), Dalratra.Classes.ProgramProperties.StyleFormColor, this.currentColor), 1, 199, this.Width - 2, 20);
			e.Graphics.DrawLine(new Pen(Brushes.Black), 1, 199, this.Width - 2, 199);
			e.Graphics.DrawString(detailText, this.Font, Brushes.Black, new Rectangle(1, 202, this.Width - 2, 21), sf);
			e.Graphics.DrawLine(new Pen(Brushes.Black), 1, 218, this.Width - 2, 218);
		}
	}
}
