/*
 * Provides a BSE captioned panel that adapts to the program's language and theme. Word and
 * AutoSetDock are set first. PrepareMe then applies text direction, optional docking, the
 * translated caption and the theme's caption colors, and passes each child control on for language
 * preparation. The constructor sets default caption colors, and PrepareMe later overrides some of
 * them.
 */
using BSE.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.KnownColorSelectorClasses;

namespace Dalratra.Controls.CYDETOR.CompatibleWithProgram
{
	public class XtrTabPanel : Panel
	{
		bool _autoSetDock;
		string _word;

		/// <summary>
		/// Set <code>Dock</code> Auto (<code>Right</code> For LTR, <code>Left</code> For RTL) When <code>ProgramLanguage.IsRightToLeft</code>
		/// </summary>
		public bool AutoSetDock { get { return _autoSetDock; } set { _autoSetDock = value; } }
		
		/// <summary>
		/// Set <code>Panel Caption</code> By <code>Translator.Term(Word)</code>
		/// </summary>
		public string Word { get { return _word; } set { _word = value; Text = _word; } }

		public void PrepareMe()
		{
			if (Dalratra.Classes.ProgramLanguage.IsRightToLeft)
			{
				if (_autoSetDock) Dock = System.Windows.Forms.DockStyle.Left;
				RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			}
			else
			{
				if (_autoSetDock) Dock = System.Windows.Forms.DockStyle.Right;
				RightToLeft = System.Windows.Forms.RightToLeft.No;
			}

			// Word's setter shows the raw word, so the translated caption only appears once this
			// runs.
			Text = Translator.Term(_word);
			// The selected caption starts like the normal one. Themes below that set only
			// CaptionGradientEnd keep the earlier selected end color, and themes not listed change
			// neither end color.
			CustomColors.CaptionSelectedGradientBegin = CustomColors.CaptionGradientBegin;

			switch (Dalratra.Classes.ProgramProperties.SelectedTheme)
			{
				case SelectedTheme.Office2010Black:
					CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
					CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.White;
					break;

				case SelectedTheme.Office2007Black:
					CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
					CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.White;
					break;

				case SelectedTheme.Office2010Blue:
					CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
					break;

				case SelectedTheme.Office2007Blue:
					CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(143, 191, 219, 255);
					break;

				case SelectedTheme.Office2010TP:
					CustomColors.CaptionGradientEnd = System.Drawing.Color.Blue;
					break;

				case SelectedTheme.Office2007Silver:
					CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
					CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.White;
					break;

				case SelectedTheme.Office2010Silver:
					CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(163, 177, 206, 255);
					CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.White;
					break;

				case SelectedTheme.Windows7:
					CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(219, 220, 231, 245);
					break;
			}

			// Only direct children are enumerated here, and each is handed with this panel to
			// Voids.PrepareForLanguage.
			foreach (System.Windows.Forms.Control c in this.Controls) Dalratra.Classes.Voids.PrepareForLanguage(c, this);
		}

		public XtrTabPanel()
		{
			// With these defaults, PrepareMe docks the panel and translates an empty word unless
			// the caller changes them first.
			_autoSetDock = true;
			_word = "";

			InitializeComponent();
		}

		private void InitializeComponent()
		{
			SuspendLayout();

			ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
			CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
			CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
			CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
			CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
			CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
			CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
			CustomColors.CaptionText = System.Drawing.Color.Black;
			CustomColors.CollapsedCaptionText = System.Drawing.Color.Black;
			CustomColors.ContentGradientBegin = System.Drawing.Color.Black;
			CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
			CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(184, 184, 184, 255);
			PanelStyle = PanelStyle.Office2007;
			ShowExpandIcon = true;
			ShowXPanderPanelProfessionalStyle = true;

			ResumeLayout(false);
		}
	}
}
