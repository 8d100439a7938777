// The kinds of file an image box takes (EnterImageData.FileType: "0 for Image; 1 for PDF").
namespace Dalratra.Controls.EnterDataDalratra
{
    public static class IFileType
    {
        public const int Image = 0;
        public const int PicturesAndPDF = 1;
    }
}
