/*
 * Four enumerations, each with two values: caption style, color scheme, hover state and panel
 * style.
 */
namespace BSE.Windows.Forms
{
	public enum CaptionStyle
	{
		Normal,
		Flat
	}

	public enum ColorScheme
	{
		Professional,
		Custom
	}

	public enum HoverState
	{
		None,
		Hover
	}

	public enum PanelStyle
	{
		Default,
		Office2007
	}
}
