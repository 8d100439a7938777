/*
 * Shared integer constants: minimum caption height 18 and border thickness 1.
 */
namespace BSE.Windows.Forms
{
	public static class Constants
	{
		public const int CaptionMinHeight = 18;

		public const int BorderThickness = 1;
	}
}
