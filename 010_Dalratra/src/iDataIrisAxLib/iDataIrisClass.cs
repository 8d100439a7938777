/*
 * Exposes a native COM component to .NET as a class whose thirty methods have no managed body:
 * each extern, InternalCall method is routed by the runtime to the COM object created from the
 * class id on the attribute line. Callers pass image buffers, code lists and records as VARIANT
 * objects and counts, sizes and thresholds as plain ints and floats. Results come back through out
 * parameters, and the int return value is each call's own result. No member sets PreserveSig, so a
 * failing HRESULT from the component is raised as a COMException rather than returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace iDataIrisAxLib
{
    /// <summary>
    /// ComImport with this Guid makes new iDataIrisClass() create the COM object registered under
    /// that class id, so construction fails with a COMException if the component is not registered.
    /// ClassInterfaceType.None means no extra class interface is generated, and calls go through
    /// the two implemented interfaces. The DispId values identify members for late-bound dispatch,
    /// so renumbering them breaks such callers.
    /// </summary>
    [ComImport, Guid("47F41E02-8072-404C-92A0-F10033758D20"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class iDataIrisClass : iDataIris, IiDataIris
    {
        /// <summary>
        /// Version comes back as a BSTR that the marshaller turns into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int GetVersion([In] int Type, [MarshalAs(UnmanagedType.BStr)] out string Version);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so a managed array
        /// given as RawImage travels as a SAFEARRAY inside it. IrisCode and ProcessedImage come
        /// back as VARIANT contents the caller must cast. ImageInfo is a struct copied out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int CreateIrisCode([In] int ImageType, [In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, [MarshalAs(UnmanagedType.Struct)] out object IrisCode, [MarshalAs(UnmanagedType.Struct)] out object ProcessedImage, out int ImageQuality, out ImageInfo ImageInfo);

        /// <summary>
        /// Takes the same four inputs as CreateIrisCode but returns only the code and ImageInfo,
        /// with no processed image or quality score.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int CreateLongIrisCode([In] int ImageType, [In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, [MarshalAs(UnmanagedType.Struct)] out object IrisCode, out ImageInfo ImageInfo);

        /// <summary>
        /// The crop origin and size come back as separate out ints beside the cropped buffer, so a
        /// caller can place the crop within the original ImageWidth by ImageHeight frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int CropIrisImage([In] int CropType, [In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, out int CropTopLeftX, out int CropTopLeftY, out int CroppedImageWidth, out int CroppedImageHeight, [MarshalAs(UnmanagedType.Struct)] out object CroppedIrisImage);

        /// <summary>
        /// Returns a single score plus an IrisImageQualityInfo struct. GetImageQualityScore at the
        /// end of the class takes the same four inputs and returns only the score.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int GetImageQuality([In] int ImageType, [In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, out int ImageQuality, out IrisImageQualityInfo ImageQualityinfo);

        /// <summary>
        /// MatchedIndex is [In, Out] by ref, so the caller's value goes in and whatever the
        /// component writes is copied back; set it before the call. ListSize is passed separately
        /// from the IrisCodeList VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int MatchByLongIrisCode([In] int MatchingMode, [In, MarshalAs(UnmanagedType.Struct)] object LongIrisCode, [In, MarshalAs(UnmanagedType.Struct)] object IrisCodeList, [In] int ListSize, [In] float HDThreshold, [In, Out] ref int MatchedIndex, out float HammingDistance);

        /// <summary>
        /// Occlusion, Boundary, Transform and FixedSize are plain ints whose meaning is set by the
        /// component. PolarWidth and PolarHeight describe the returned PolarImage buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int RectToPolar([In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, [In] int Occlusion, [In] int Boundary, [In] int Transform, [In] int FixedSize, out int PolarWidth, out int PolarHeight, [MarshalAs(UnmanagedType.Struct)] out object PolarImage);

        /// <summary>
        /// IrisImages is marshaled as a C-style array of IrisImage structs whose element count is
        /// read from parameter 0, NumImages, so NumImages should equal the array length.
        /// BestImageIndex is a position in that array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int SelectBestQualityImage([In] int NumImages, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 256)] IrisImage[] IrisImages, out int BestImageIndex, out int BestImageQuality, [MarshalAs(UnmanagedType.Struct)] out object BestImageIrisCode);

        /// <summary>
        /// Shares its signature and marshaling with SelectBestQualityImage, including the rule that
        /// NumImages sizes the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int SelectBestMatchableImage([In] int NumImages, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 256)] IrisImage[] IrisImages, out int BestImageIndex, out int BestImageQuality, [MarshalAs(UnmanagedType.Struct)] out object BestImageIrisCode);

        /// <summary>
        /// The encoded input goes in as a VARIANT plus its byte count, and the decoded buffer and
        /// its dimensions come out. JpegToRaw, PngToRaw and BmpToRaw have the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int Jpeg2kToRaw([In, MarshalAs(UnmanagedType.Struct)] object Jpeg2kImage, [In] int Jpeg2kSize, [MarshalAs(UnmanagedType.Struct)] out object RawImage, out int RawWidth, out int RawHeight);

        /// <summary>
        /// Ratio is a float here, while RawToJpeg2kToSize takes an int CompressionSize instead.
        /// Jpeg2kSize reports the length of the encoded output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int RawToJpeg2k([In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [In] float Ratio, [MarshalAs(UnmanagedType.Struct)] out object Jpeg2kImage, out int Jpeg2kSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int JpegToRaw([In, MarshalAs(UnmanagedType.Struct)] object JpegImage, [In] int JpegSize, [MarshalAs(UnmanagedType.Struct)] out object RawImage, out int RawWidth, out int RawHeight);

        /// <summary>
        /// CompressRatio is a float, and JpegSize reports the length of the encoded output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern int RawToJpeg([In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [In] float CompressRatio, [MarshalAs(UnmanagedType.Struct)] out object JpegImage, out int JpegSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern int PngToRaw([In, MarshalAs(UnmanagedType.Struct)] object PngImage, [In] int PngSize, [MarshalAs(UnmanagedType.Struct)] out object RawImage, out int RawWidth, out int RawHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern int RawToPng([In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [MarshalAs(UnmanagedType.Struct)] out object PngImage, out int PngSize);

        /// <summary>
        /// Right, left and undefined images, sizes and qualities each travel as their own VARIANT,
        /// and their counts are passed as separate ints. DeviceUID goes in as a BSTR. The finished
        /// record and its length come back together.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern int CreateISORecord([In] int CaptureDeviceID, [In] int ImageProperties, [In] int IrisDiameter, [In] int ImageFormat, [In] int RawImgWidth, [In] int RawImgHeight, [In] int NumSubtypes, [In] int ImgTransform, [In, MarshalAs(UnmanagedType.BStr)] string DeviceUID, [In] int NumRightImages, [In] int NumLeftImages, [In] int NumUndefImages, [In, MarshalAs(UnmanagedType.Struct)] object RightImgQuality, [In, MarshalAs(UnmanagedType.Struct)] object LeftImgQuality, [In, MarshalAs(UnmanagedType.Struct)] object UndefImgQuality, [In, MarshalAs(UnmanagedType.Struct)] object RightImgSize, [In, MarshalAs(UnmanagedType.Struct)] object RightIrisImages, [In, MarshalAs(UnmanagedType.Struct)] object LeftImgSize, [In, MarshalAs(UnmanagedType.Struct)] object LeftIrisImages, [In, MarshalAs(UnmanagedType.Struct)] object UndefImgSize, [In, MarshalAs(UnmanagedType.Struct)] object UndefIrisImages, [MarshalAs(UnmanagedType.Struct)] out object ISOIrisRecord, out int ISOIrisRecordSize);

        /// <summary>
        /// The out fields mirror CreateISORecord's inputs, plus IntensityDepth. The record size
        /// comes before the record here, whereas GetISORecordVersionNumber and the 2011 readers
        /// take the record first, so positional arguments differ between these groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern int GetISORecordInfo([In] int ISOIrisRecordSize, [In, MarshalAs(UnmanagedType.Struct)] object ISOIrisRecord, out int CaptureDeviceID, out int ImageProperties, out int IrisDiameter, out int ImageFormat, out int RawImgWidth, out int RawImgHeight, out int NumSubtypes, out int NumRightImages, out int NumLeftImages, out int NumUndefImages, out int ImageTransform, [MarshalAs(UnmanagedType.BStr)] out string DeviceUID, out int IntensityDepth);

        /// <summary>
        /// Subtype and ImageNumber pick one image inside the record. Its quality, size and buffer
        /// come back through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern int GetImageFromISORecord([In] int ISOIrisRecordSize, [In, MarshalAs(UnmanagedType.Struct)] object ISOIrisRecord, [In] int Subtype, [In] int ImageNumber, out int ImageQuality, out int ImageSize, [MarshalAs(UnmanagedType.Struct)] out object Image);

        /// <summary>
        /// VersionNumber is an unsigned 32-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern int GetISORecordVersionNumber([In, MarshalAs(UnmanagedType.Struct)] object ISORecord, [In] int ISORecordSize, out uint VersionNumber);

        /// <summary>
        /// The counts come back as narrow unsigned types (ushort, byte), unlike the int counts of
        /// GetISORecordInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern int GetISORecordInfo2011([In, MarshalAs(UnmanagedType.Struct)] object ISOIrisRecord, [In] int ISOIrisRecordSize, out ushort IrisRepresentationCount, out byte CertificationScheme, out byte NumberOfEyeRepresented);

        /// <summary>
        /// IrisRepresentationNumber selects the representation copied into the out struct.
        /// IsDataValidationRequired is a uint flag, not a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern int GetImageFromISORecord2011([In, MarshalAs(UnmanagedType.Struct)] object ISOIrisRecord, [In] int ISOIrisRecordSize, [In] ushort IrisRepresentationNumber, [In] uint IsDataValidationRequired, out ISO2011_IRIS_REPRESENTATION IrisRepresentation);

        /// <summary>
        /// IrisRepresentations is sized from parameter 0, NumberOfEyeRepresented. The out size is
        /// listed before the record, the reverse of the other creators.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern int CreateISORecord2011([In] byte NumberOfEyeRepresented, [In] ushort IrisRepresentationCount, [In] byte CertificationScheme, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 256)] ISO2011_IRIS_REPRESENTATION[] IrisRepresentations, out int ISOIrisRecordSize, [MarshalAs(UnmanagedType.Struct)] out object ISOIrisRecord);

        /// <summary>
        /// Uses the same by-ref MatchedIndex contract as MatchByLongIrisCode. ImageType follows
        /// ProbeRawImage here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int MatchByIrisImage([In] int MatchingMode, [In, MarshalAs(UnmanagedType.Struct)] object ProbeRawImage, [In] int ImageType, [In] int RawImageWidth, [In] int RawImageHeight, [In, MarshalAs(UnmanagedType.Struct)] object IrisCodeList, [In] int ListSize, [In] float HDThreshold, [In, Out] ref int MatchedIndex, out float HammingDistance);

        /// <summary>
        /// A one-to-one comparison that returns only HammingDistance, with no index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern int VerifyByLongIrisCode([In] int MatchingMode, [In, MarshalAs(UnmanagedType.Struct)] object LongIrisCode, [In, MarshalAs(UnmanagedType.Struct)] object ShortIrisCode, [In] float HDThreshold, out float HammingDistance);

        /// <summary>
        /// ImageType comes before ProbeRawImage here, the reverse of MatchByIrisImage, so
        /// positional calls between the two are not interchangeable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern int VerifyByIrisImage([In] int MatchingMode, [In] int ImageType, [In, MarshalAs(UnmanagedType.Struct)] object ProbeRawImage, [In] int RawImageWidth, [In] int RawImageHeight, [In, MarshalAs(UnmanagedType.Struct)] object ShortIrisCode, [In] float HDThreshold, out float HammingDistance);

        /// <summary>
        /// Takes an int CompressionSize in place of the float ratio of RawToJpeg2k.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern int RawToJpeg2kToSize([In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [In] int CompressionSize, [MarshalAs(UnmanagedType.Struct)] out object Jpeg2kImage, out int Jpeg2kSize);

        /// <summary>
        /// Lens type and score come back as two separate out ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern int GetContactLensInformation([In] int ImageType, [In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, out int ContactLensType, out int ContactLensScore);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern int BmpToRaw([In, MarshalAs(UnmanagedType.Struct)] object BmpImage, [In] int BmpSize, [MarshalAs(UnmanagedType.Struct)] out object RawImage, out int RawWidth, out int RawHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern int RawToBmp([In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int RawWidth, [In] int RawHeight, [MarshalAs(UnmanagedType.Struct)] out object BmpImage, out int BmpSize);

        /// <summary>
        /// The score-only counterpart of GetImageQuality, with identical inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern int GetImageQualityScore([In] int ImageType, [In, MarshalAs(UnmanagedType.Struct)] object RawImage, [In] int ImageWidth, [In] int ImageHeight, out int ImageQuality);
    }
}
