/*
 * Declares the managed side of a COM iris library: one dual interface and pack-1 structs that must
 * match the native memory layout byte for byte. Images travel as a raw buffer plus width and
 * height. The conversion methods return that same triple, which the code, quality, matching and
 * ISO-record methods take as input. Object parameters are marshalled as VARIANTs and strings as
 * BSTRs. IntPtr fields carry bare addresses only.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace iDataIrisAxLib
{
    /// <summary>
    /// Pack = 1 removes padding, so this record is exactly 5 bytes (1 + 2 + 2); field order and
    /// types must not change.
    /// </summary>
    [Guid("31EFFF95-3BBC-4F02-A1CA-FAEE1E427EE2")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ISO2011_IRIS_QUALITY_RECORD
    {
        public byte QualityScore;
        public ushort QualityAlgorithmVendorID;
        public ushort QualityAlgorithmID;
    }

    /// <summary>
    /// Fields sit back to back: 15 bytes before QualityRecords, 31 between it and Image, plus two
    /// pointers, giving 62 bytes in a 64-bit process and 54 in a 32-bit one. Copying the struct
    /// copies the two addresses, never the memory behind them.
    /// </summary>
    [Guid("A06BFBA3-8DD1-422B-8298-8276854B8CEA")]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [ComConversionLoss]
    public struct ISO2011_IRIS_REPRESENTATION
    {
        /// <summary>
        /// ByValArray embeds these bytes inline, and a managed array shorter than 9 elements makes
        /// marshalling the struct fail.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] CaptureDateTime;
        public byte CaptureDeviceTechID;
        public ushort CaptureDeviceVendorID;
        public ushort CaptureDeviceTypeID;
        public byte NumberOfQualityBlocks;
        /// <summary>
        /// ComConversionLoss marks that the native element type behind this address is not
        /// expressed here, so reading what it points at needs a layout the caller supplies, for
        /// example through Marshal.PtrToStructure.
        /// </summary>
        [ComConversionLoss]
        public IntPtr QualityRecords;
        public byte EyeLabel;
        public byte ImageType;
        public byte ImageFormat;
        public byte ImageProperties;
        public ushort ImageWidth;
        public ushort ImageHeight;
        public byte BitDepth;
        public ushort ImageRange;
        public ushort EyeRollAngle;
        public ushort EyeRollAngleUncertainity;
        public ushort IrisCenterSmallX;
        public ushort IrisCenterLargeX;
        public ushort IrisCenterSmallY;
        public ushort IrisCenterLargeY;
        public ushort IrisDiameterSmall;
        public ushort IrisDiameterLarge;
        public uint ImageLength;
        /// <summary>
        /// Holds only an address, so whoever fills the struct must keep the buffer allocated and
        /// unmoved for as long as the native side may read it.
        /// </summary>
        [ComConversionLoss]
        public IntPtr Image;
    }

    /// <summary>
    /// Calls go through the vtable of this dual interface, so the methods must stay in this
    /// declared order, and DispId gives the same methods their IDispatch numbers. Without
    /// PreserveSig, a failing HRESULT is raised as a COMException, and each int result is the
    /// method's retval value, not a status code.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("42F121AA-093C-4B02-84AD-AF5F326367E9")]
    public interface IiDataIris
    {
        /// <summary>
        /// InternalCall means these methods have no managed body and the runtime routes each call
        /// to the COM object; the out BSTR is converted to a string and freed by the marshaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetVersion([In] int Type, [MarshalAs(UnmanagedType.BStr)] out string Version);

        /// <summary>
        /// The outputs follow the inputs. ImageInfo comes back as six packed ints, 24 bytes,
        /// through its out slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int CreateIrisCode([In] int ImageType, [In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, [MarshalAs(UnmanagedType.Struct)] out object IrisCode, [MarshalAs(UnmanagedType.Struct)] out object ProcessedImage, out int ImageQuality, out ImageInfo ImageInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int CreateLongIrisCode([In] int ImageType, [In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, [MarshalAs(UnmanagedType.Struct)] out object IrisCode, out ImageInfo ImageInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int CropIrisImage([In] int CropType, [In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, out int CropTopLeftX, out int CropTopLeftY, out int CroppedImageWidth, out int CroppedImageHeight, [MarshalAs(UnmanagedType.Struct)] out object CroppedIrisImage);

        /// <summary>
        /// Besides ImageQuality, fills an IrisImageQualityInfo of 23 QualityAttribute entries, 460
        /// bytes in all; GetImageQualityScore returns ImageQuality alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int GetImageQuality([In] int ImageType, [In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, out int ImageQuality, out IrisImageQualityInfo ImageQualityinfo);

        /// <summary>
        /// MatchedIndex is ref, so its value is marshalled both into and back out of the call, and
        /// ListSize is passed apart from the IrisCodeList VARIANT without being checked against it
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int MatchByLongIrisCode([In] int MatchingMode, [In][MarshalAs(UnmanagedType.Struct)] object LongIrisCode, [In][MarshalAs(UnmanagedType.Struct)] object IrisCodeList, [In] int ListSize, [In] float HDThreshold, [In][Out] ref int MatchedIndex, out float HammingDistance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int RectToPolar([In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, [In] int Occlusion, [In] int Boundary, [In] int Transform, [In] int FixedSize, out int PolarWidth, out int PolarHeight, [MarshalAs(UnmanagedType.Struct)] out object PolarImage);

        /// <summary>
        /// The IrisImage array goes as a C-style pointer, with SizeParamIndex = 0 naming NumImages
        /// as its count. Each element holds only a pixel address and dimensions, so every
        /// referenced buffer must stay valid until the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int SelectBestQualityImage([In] int NumImages, [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 256, SizeParamIndex = 0)] IrisImage[] IrisImages, out int BestImageIndex, out int BestImageQuality, [MarshalAs(UnmanagedType.Struct)] out object BestImageIrisCode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int SelectBestMatchableImage([In] int NumImages, [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 256, SizeParamIndex = 0)] IrisImage[] IrisImages, out int BestImageIndex, out int BestImageQuality, [MarshalAs(UnmanagedType.Struct)] out object BestImageIrisCode);

        /// <summary>
        /// The format-to-raw conversions share one shape: encoded bytes and their size go in, and a
        /// raw VARIANT plus RawWidth and RawHeight come out, ready for the image-taking methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        int Jpeg2kToRaw([In][MarshalAs(UnmanagedType.Struct)] object Jpeg2kImage, [In] int Jpeg2kSize, [MarshalAs(UnmanagedType.Struct)] out object RawImage, out int RawWidth, out int RawHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int RawToJpeg2k([In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [In] float Ratio, [MarshalAs(UnmanagedType.Struct)] out object Jpeg2kImage, out int Jpeg2kSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        int JpegToRaw([In][MarshalAs(UnmanagedType.Struct)] object JpegImage, [In] int JpegSize, [MarshalAs(UnmanagedType.Struct)] out object RawImage, out int RawWidth, out int RawHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        int RawToJpeg([In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [In] float CompressRatio, [MarshalAs(UnmanagedType.Struct)] out object JpegImage, out int JpegSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        int PngToRaw([In][MarshalAs(UnmanagedType.Struct)] object PngImage, [In] int PngSize, [MarshalAs(UnmanagedType.Struct)] out object RawImage, out int RawWidth, out int RawHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        int RawToPng([In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [MarshalAs(UnmanagedType.Struct)] out object PngImage, out int PngSize);

        /// <summary>
        /// Images are grouped into right, left and undefined eye, each group with its own count,
        /// quality VARIANT, size VARIANT and image VARIANT. The built record and its byte size come
        /// back as outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        int CreateISORecord([In] int CaptureDeviceID, [In] int ImageProperties, [In] int IrisDiameter, [In] int ImageFormat, [In] int RawImgWidth, [In] int RawImgHeight, [In] int NumSubtypes, [In] int ImgTransform, [In][MarshalAs(UnmanagedType.BStr)] string DeviceUID, [In] int NumRightImages, [In] int NumLeftImages, [In] int NumUndefImages, [In][MarshalAs(UnmanagedType.Struct)] object RightImgQuality, [In][MarshalAs(UnmanagedType.Struct)] object LeftImgQuality, [In][MarshalAs(UnmanagedType.Struct)] object UndefImgQuality, [In][MarshalAs(UnmanagedType.Struct)] object RightImgSize, [In][MarshalAs(UnmanagedType.Struct)] object RightIrisImages, [In][MarshalAs(UnmanagedType.Struct)] object LeftImgSize, [In][MarshalAs(UnmanagedType.Struct)] object LeftIrisImages, [In][MarshalAs(UnmanagedType.Struct)] object UndefImgSize, [In][MarshalAs(UnmanagedType.Struct)] object UndefIrisImages, [MarshalAs(UnmanagedType.Struct)] out object ISOIrisRecord, out int ISOIrisRecordSize);

        /// <summary>
        /// Takes the record size before the record, the reverse of GetISORecordVersionNumber and
        /// the 2011 methods, which take the record first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        int GetISORecordInfo([In] int ISOIrisRecordSize, [In][MarshalAs(UnmanagedType.Struct)] object ISOIrisRecord, out int CaptureDeviceID, out int ImageProperties, out int IrisDiameter, out int ImageFormat, out int RawImgWidth, out int RawImgHeight, out int NumSubtypes, out int NumRightImages, out int NumLeftImages, out int NumUndefImages, out int ImageTransform, [MarshalAs(UnmanagedType.BStr)] out string DeviceUID, out int IntensityDepth);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        int GetImageFromISORecord([In] int ISOIrisRecordSize, [In][MarshalAs(UnmanagedType.Struct)] object ISOIrisRecord, [In] int Subtype, [In] int ImageNumber, out int ImageQuality, out int ImageSize, [MarshalAs(UnmanagedType.Struct)] out object Image);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        int GetISORecordVersionNumber([In][MarshalAs(UnmanagedType.Struct)] object ISORecord, [In] int ISORecordSize, out uint VersionNumber);

        /// <summary>
        /// The ushort IrisRepresentationCount returned here is the same type as the
        /// IrisRepresentationNumber parameter of GetImageFromISORecord2011.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        int GetISORecordInfo2011([In][MarshalAs(UnmanagedType.Struct)] object ISOIrisRecord, [In] int ISOIrisRecordSize, out ushort IrisRepresentationCount, out byte CertificationScheme, out byte NumberOfEyeRepresented);

        /// <summary>
        /// The out representation contains a byte array and two IntPtr fields, so the marshaller
        /// copies it field by field, and nothing in this declaration frees the memory at
        /// QualityRecords or Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        int GetImageFromISORecord2011([In][MarshalAs(UnmanagedType.Struct)] object ISOIrisRecord, [In] int ISOIrisRecordSize, [In] ushort IrisRepresentationNumber, [In] uint IsDataValidationRequired, out ISO2011_IRIS_REPRESENTATION IrisRepresentation);

        /// <summary>
        /// Each array element is laid out at 62 bytes in a 64-bit process, and its CaptureDateTime
        /// must hold 9 bytes. Record size comes out before the record here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        int CreateISORecord2011([In] byte NumberOfEyeRepresented, [In] ushort IrisRepresentationCount, [In] byte CertificationScheme, [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 256, SizeParamIndex = 0)] ISO2011_IRIS_REPRESENTATION[] IrisRepresentations, out int ISOIrisRecordSize, [MarshalAs(UnmanagedType.Struct)] out object ISOIrisRecord);

        /// <summary>
        /// A probe image with its type and dimensions replaces the long code of
        /// MatchByLongIrisCode, and MatchedIndex is again both read and written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        int MatchByIrisImage([In] int MatchingMode, [In][MarshalAs(UnmanagedType.Struct)] object ProbeRawImage, [In] int ImageType, [In] int RawImageWidth, [In] int RawImageHeight, [In][MarshalAs(UnmanagedType.Struct)] object IrisCodeList, [In] int ListSize, [In] float HDThreshold, [In][Out] ref int MatchedIndex, out float HammingDistance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        int VerifyByLongIrisCode([In] int MatchingMode, [In][MarshalAs(UnmanagedType.Struct)] object LongIrisCode, [In][MarshalAs(UnmanagedType.Struct)] object ShortIrisCode, [In] float HDThreshold, out float HammingDistance);

        /// <summary>
        /// ImageType comes before the probe image here, while MatchByIrisImage puts it after.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        int VerifyByIrisImage([In] int MatchingMode, [In] int ImageType, [In][MarshalAs(UnmanagedType.Struct)] object ProbeRawImage, [In] int RawImageWidth, [In] int RawImageHeight, [In][MarshalAs(UnmanagedType.Struct)] object ShortIrisCode, [In] float HDThreshold, out float HammingDistance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        int RawToJpeg2kToSize([In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [In] int CompressionSize, [MarshalAs(UnmanagedType.Struct)] out object Jpeg2kImage, out int Jpeg2kSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        int GetContactLensInformation([In] int ImageType, [In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, out int ContactLensType, out int ContactLensScore);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        int BmpToRaw([In][MarshalAs(UnmanagedType.Struct)] object BmpImage, [In] int BmpSize, [MarshalAs(UnmanagedType.Struct)] out object RawImage, out int RawWidth, out int RawHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        int RawToBmp([In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [MarshalAs(UnmanagedType.Struct)] out object BmpImage, out int BmpSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        int GetImageQualityScore([In] int ImageType, [In][MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, out int ImageQuality);
    }

    /// <summary>
    /// Six packed ints give 24 bytes, with no padding either way since every field is 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("8CA31FFF-D539-48DE-B4EE-41B69A142093")]
    public struct ImageInfo
    {
        public int lIrisCenterX;
        public int lIrisCenterY;
        public int lPupilCenterX;
        public int lPupilCenterY;
        public int lIrisRadius;
        public int lPupilRadius;
    }

    /// <summary>
    /// A pointer plus two ints gives 16 bytes in a 64-bit process and 12 in a 32-bit one, and the
    /// struct never owns the pixel buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("D90513F0-5045-4E60-98E3-FAAC8C888243")]
    [ComConversionLoss]
    public struct IrisImage
    {
        [ComConversionLoss]
        public IntPtr pucIrisImage;
        public int lImageWidth;
        public int lImageHeight;
    }

    /// <summary>
    /// Holds 23 QualityAttribute fields back to back, 23 × 20 = 460 bytes, so inserting, removing
    /// or reordering one shifts every later field against the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("197B7328-00C9-4CE0-9D56-76F94CC8C3B7")]
    public struct IrisImageQualityInfo
    {
        public QualityAttribute IrisRadius;
        public QualityAttribute IrisFocus;
        public QualityAttribute IrisVisibility;
        public QualityAttribute ScleraIrisContrast;
        public QualityAttribute IrisPupilContrast;
        public QualityAttribute PupilIrisDiameterRatio;
        public QualityAttribute IrisTexture;
        public QualityAttribute EnrollBits;
        public QualityAttribute GLSV;
        public QualityAttribute SNR;
        public QualityAttribute HorizontalMarginScore;
        public QualityAttribute VerticalMarginScore;
        public QualityAttribute MotionBlur;
        public QualityAttribute Eyeness;
        public QualityAttribute EyeType;
        public QualityAttribute GazeAngle;
        public QualityAttribute GazeScore;
        public QualityAttribute Magnification;
        public QualityAttribute HeadRotationAngle;
        public QualityAttribute HeadRotationScore;
        public QualityAttribute InterlaceArtifact;
        public QualityAttribute ContactLensScore;
        public QualityAttribute PupilShape;
    }

    /// <summary>
    /// Pack = 1 keeps this at 4 + 4 + 8 + 4 = 20 bytes. Default packing would pad it to 24 to align
    /// the double, shifting every IrisImageQualityInfo entry after the first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [Guid("FE41DD51-1DD2-41BC-B656-DE4ACA9DDB55")]
    public struct QualityAttribute
    {
        public int x;
        public int y;
        public double value;
        public int error_code;
    }
}
