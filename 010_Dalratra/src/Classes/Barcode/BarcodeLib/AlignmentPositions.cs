/*
 * Three alignment choices, where CENTER is the default zero value.
 */
namespace Dalratra.Classes.Barcode.BarcodeLib
{
	public enum AlignmentPositions
	{
		CENTER,
		LEFT,
		RIGHT
	}
}
