/*
 * Save format choices; UNSPECIFIED comes last, with value five rather than zero.
 */
namespace Dalratra.Classes.Barcode.BarcodeLib
{
	public enum SaveTypes
	{
		JPG,
		BMP,
		PNG,
		GIF,
		TIFF,
		UNSPECIFIED
	}
}
