/*
 * Declares managed views of a COM library's creatable classes, interfaces and structs, so .NET
 * code can create its helper objects, call them and pass streams, pictures and device addresses
 * across. Each creatable pair works the same way: an interface marked CoClass lets `new` on that
 * interface build the matching ...Class, whose extern virtual members get runtime-supplied bodies
 * that forward each call to the COM object. Interfaces marked IUnknown or dual are called through
 * vtable slots in declaration order, so reordering members shifts every call that follows.
 * IDispatch-only event interfaces are instead matched by DispId. None of the members sets
 * PreserveSig, so a failing HRESULT is thrown as an exception and a native retval becomes the
 * managed return value.
 */
namespace BTMShell
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// Has no named members, so values cross the COM boundary as the underlying 32-bit int and
    /// callers cast integers to and from this type.
    /// </summary>
    public enum BT_BPP_FORMAT
    {
    }

    /// <summary>
    /// Carried as an int like BT_BPP_FORMAT; a received value is whatever number the COM side sent,
    /// cast to this type.
    /// </summary>
    public enum BT_LR_BLUETOOTH_STATE
    {
    }

    /// <summary>
    /// Also carried as an int; HSStateChanged hands it over unchanged.
    /// </summary>
    public enum BT_LR_PROFILE_CLASS
    {
    }

    /// <summary>
    /// Shares its Guid with IBTFTPFolderCollection and adds nothing, so a cast to it asks the
    /// object for that interface. It has no CoClass attribute, so `new` cannot create it and it is
    /// only obtained as a return value, as from Ls and LsChild.
    /// </summary>
    [ComImport, Guid("D03A344F-C1A4-44BC-AE9C-ABAAA0D0C743")]
    public interface CBTFTPFolderCollection : IBTFTPFolderCollection
    {
    }

    /// <summary>
    /// Because of the CoClass attribute, `new CBTPhonebookRestoreStream()` creates
    /// CBTPhonebookRestoreStreamClass. Its Guid equals the one on IStream below, so the object is
    /// reached through that stream contract.
    /// </summary>
    [ComImport, CoClass(typeof(CBTPhonebookRestoreStreamClass)), Guid("0000000C-0000-0000-C000-000000000046")]
    public interface CBTPhonebookRestoreStream : IStream
    {
    }

    /// <summary>
    /// Each extern member implements the IStream member of the same name. A signature change in
    /// IStream must be repeated here, or the class no longer satisfies the interface.
    /// ClassInterface None means only the listed interfaces are exposed, with no extra class
    /// interface.
    /// </summary>
    [Guid("C065DD25-FAAA-4858-A87F-A23FB176A344")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CBTPhonebookRestoreStreamClass : IStream, CBTPhonebookRestoreStream
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoteSeek([In] _LARGE_INTEGER dlibMove, [In] uint dwOrigin, out _ULARGE_INTEGER plibNewPosition);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetSize([In] _ULARGE_INTEGER libNewSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoteCopyTo([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] _ULARGE_INTEGER cb, out _ULARGE_INTEGER pcbRead, out _ULARGE_INTEGER pcbWritten);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Commit([In] uint grfCommitFlags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Revert();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnlockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stat([Out] out tagSTATSTG pstatstg, [In] uint grfStatFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clone([Out, MarshalAs(UnmanagedType.Interface)] out IStream ppstm);
    }

    /// <summary>
    /// Same Guid as IBTRunDllHelper, so this is that contract plus creatability through
    /// CBTRunDllHelperClass.
    /// </summary>
    [ComImport, CoClass(typeof(CBTRunDllHelperClass)), Guid("85EF9722-B2A0-48C3-8A4E-2048CB9CD111")]
    public interface CBTRunDllHelper : IBTRunDllHelper
    {
    }

    /// <summary>
    /// FAggregatable and FCanCreate are type-library flags recorded as metadata; managed code
    /// creates the object with `new CBTRunDllHelper()`.
    /// </summary>
    [Guid("3E1B71FB-E22D-45E0-A441-801089CF8548")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FAggregatable), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CBTRunDllHelperClass : IBTRunDllHelper, CBTRunDllHelper
    {
        /// <summary>
        /// pAddress, like every object[] device address in this file, is marshalled by default as a
        /// SAFEARRAY of VARIANTs.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartVDPPlayer([In] object[] pAddress);
    }

    [ComImport, CoClass(typeof(CBTSyncHelperClass)), Guid("32FFBE3B-413C-4051-8683-16D8DCA52272")]
    public interface CBTSyncHelper : IBTSyncHelper
    {
    }

    [ClassInterface(ClassInterfaceType.None), Guid("F58BA41A-4E86-4005-8408-E57EE951C1E7")]
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FAggregatable)]
    public class CBTSyncHelperClass : IBTSyncHelper, CBTSyncHelper
    {
        /// <summary>
        /// name travels as a BSTR that the marshaler allocates for the call and frees afterwards,
        /// and a null string arrives as a null BSTR. The channel number is a single byte, 0 to 255.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartPBAPBackup([In, MarshalAs(UnmanagedType.BStr)] string name, [In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartBackup([In, MarshalAs(UnmanagedType.BStr)] string name, [In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartRestore([In, MarshalAs(UnmanagedType.BStr)] string name, [In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber);
        /// <summary>
        /// Unlike the three methods above it takes no name; instead it adds a second byte,
        /// supportedPbapStorages, after the channel number.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartPBAPBackupEx([In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber, [In] byte supportedPbapStorages);
    }

    [ComImport, CoClass(typeof(CBTThumbnailEncoderClass)), Guid("CB325A9E-C97C-4076-BD81-5678B0D55A1F")]
    public interface CBTThumbnailEncoder : IBTThumbnailEncoder
    {
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, Guid("373E6B91-19DC-409E-AFEA-AD5F4A8C3DF9"), ClassInterface(ClassInterfaceType.None)]
    public class CBTThumbnailEncoderClass : IBTThumbnailEncoder, CBTThumbnailEncoder
    {
        /// <summary>
        /// The picture goes in as an IPictureDisp and the encoded result comes back through the out
        /// stream; the reverse method below takes a stream and returns a picture.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ConvertBMPToJPEG([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp pPicture, [MarshalAs(UnmanagedType.Interface)] out IStream ppStream);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ConvertJPEGToBMP([In, MarshalAs(UnmanagedType.Interface)] IStream pStream, [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] out IPictureDisp ppPicture);
    }

    [ComImport, CoClass(typeof(CBTThumbnailGeneratorClass)), Guid("12C98A01-B30C-4068-B061-2733603F9939")]
    public interface CBTThumbnailGenerator : IBTThumbnailGenerator
    {
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, Guid("F4F97D11-3113-4C69-9569-F7B0BA494988"), ClassInterface(ClassInterfaceType.None)]
    public class CBTThumbnailGeneratorClass : IBTThumbnailGenerator, CBTThumbnailGenerator
    {
        /// <summary>
        /// Path is a BSTR, and width and height are 32-bit ints passed as given; the picture comes
        /// back through ppPicture.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetThumbnail([In, MarshalAs(UnmanagedType.BStr)] string bstrPath, [In] int lWidth, [In] int lHeight, [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] out IPictureDisp ppPicture);
    }

    /// <summary>
    /// Guid equals that of IShellPropSheetExt, so this interface is that contract, and `new`
    /// creates CPropertySheetExtensionClass.
    /// </summary>
    [ComImport, CoClass(typeof(CPropertySheetExtensionClass)), Guid("000214E9-0000-0000-C000-000000000046")]
    public interface CPropertySheetExtension : IShellPropSheetExt
    {
    }

    [Guid("9D843851-50AA-46EE-829A-784DEBA4716C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class CPropertySheetExtensionClass : IShellPropSheetExt, CPropertySheetExtension
    {
        /// <summary>
        /// pfnAddPage and lParam are raw addresses carried as 64-bit integers. ComAliasName only
        /// records the type-library name LONG_PTR and changes no marshalling; nothing here turns
        /// the address into a delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddPages([In, ComAliasName("BTMShell.LONG_PTR")] long pfnAddPage, [In, ComAliasName("BTMShell.LONG_PTR")] long lParam);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReplacePage([In] uint uPageID, [In, ComAliasName("BTMShell.LONG_PTR")] long pfnReplaceWith, [In, ComAliasName("BTMShell.LONG_PTR")] long lParam);
    }

    /// <summary>
    /// IUnknown-based, so its five methods take vtable slots in this exact order after the three
    /// IUnknown slots. ComConversionLoss marks that a parameter lost its typed form; here pstgmed
    /// is exposed as a raw IntPtr.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, ComConversionLoss, Guid("0000010F-0000-0000-C000-000000000046")]
    public interface IAdviseSink
    {
        /// <summary>
        /// pformatetc is passed by reference, so the callee receives the address of a structure
        /// laid out as tagFORMATETC below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteOnDataChange([In] ref tagFORMATETC pformatetc, [In, ComAliasName("BTMShell.wireASYNC_STGMEDIUM")] IntPtr pstgmed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteOnViewChange([In] uint dwAspect, [In] int lindex);
        /// <summary>
        /// IMoniker declares no methods, so the moniker arrives as an opaque reference that managed
        /// code can hold or pass on but not call into.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteOnRename([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmk);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteOnSave();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteOnClose();
    }

    /// <summary>
    /// Dual interface: vtable calls use declaration order after the three IUnknown and four
    /// IDispatch slots, while late-bound calls use the DispIds. The ids jump from 2 to 6 but the
    /// slots do not, so PrintImage is the third member slot.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("D75FFA4F-A00C-4985-AD7D-A6E7B0DE840D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IBTBPPClient
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect([In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disconnect();
        /// <summary>
        /// The stream returned is the native retval. imageSize is a uint, so the largest size it
        /// can state is 4294967295 bytes.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream PrintImage([In, MarshalAs(UnmanagedType.BStr)] string imageName, [In] uint imageSize);
        /// <summary>
        /// Same as PrintImage plus a BT_BPP_FORMAT, which is sent as its int value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream PrintFileWithFormat([In, MarshalAs(UnmanagedType.BStr)] string imageName, [In] uint imageSize, [In] BT_BPP_FORMAT format);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C072630E-3302-462D-8CC3-074A8607D373"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBTBPPHelper
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrintFile([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] object[] saDeviceAddress, [In] byte saChannelNumber);
        /// <summary>
        /// bDeleteAfterPrint is an int rather than a bool, so the COM side receives exactly the
        /// integer passed, such as 0 or 1.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrintFileEx([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] object[] saDeviceAddress, [In] byte saChannelNumber, [In] int bDeleteAfterPrint);
        /// <summary>
        /// Extends PrintFileEx with a trailing format argument; the parameter order of the shared
        /// arguments is unchanged.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrintFileExWithFormat([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] object[] saDeviceAddress, [In] byte saChannelNumber, [In] int bDeleteAfterPrint, [In] BT_BPP_FORMAT format);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("E0978E10-1D99-46E2-8677-6EC559CD178F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBTBackupClient
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect([In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disconnect();
        /// <summary>
        /// Takes no arguments and hands back an IStream.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream BackupPhonebook();
        /// <summary>
        /// RestoreSize is an unsigned 32-bit count given up front; the returned IStream is the
        /// object the call hands back.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream RestorePhonebook([In] uint RestoreSize);
    }

    /// <summary>
    /// IDispatch-only event interface: calls are dispatched by DispId, so member order here does
    /// not affect binding, unlike the dual interfaces.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("8038FCE5-5F70-457A-B3F2-F7C66B0EBC9A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBTBatteryStatusEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BatteryStatusDeviceChanged();
    }

    /// <summary>
    /// Dual interface with non-contiguous DispIds (1, 2, 5 to 15, then 0x11 to 0x13); vtable slots
    /// stay contiguous in declaration order, so inserting a member shifts every later call.
    /// </summary>
    [ComImport, Guid("3EB3EB09-6292-4655-AD76-F5411759CBBB"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IBTFTPClient
    {
        /// <summary>
        /// Besides the SAFEARRAY address and a single-byte byteSCN, it takes two unsigned 32-bit
        /// values, ulPSM and eTransport, passed through unchanged.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect([In] object[] saDeviceAddress, [In] byte byteSCN, [In] uint ulPSM, [In] uint eTransport);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void Disconnect();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void Cd([In, MarshalAs(UnmanagedType.BStr)] string path);
        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the marshaler.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Pwd();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void MkDir([In, MarshalAs(UnmanagedType.BStr)] string folderName);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Rm([In, MarshalAs(UnmanagedType.BStr)] string folderName);
        /// <summary>
        /// The returned collection derives from IEnumerable, so a caller can foreach over it
        /// through the marshalled GetEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CBTFTPFolderCollection Ls();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream DownloadFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// FileSize is an unsigned 64-bit value, so sizes past 4 GB fit, unlike the uint sizes in
        /// the print and backup interfaces.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream UploadFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] ulong FileSize);
        /// <summary>
        /// Destination comes first and source second, in both Copy and Rename; swapping the two
        /// arguments swaps which name is read and which is written.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, MarshalAs(UnmanagedType.BStr)] string dst, [In, MarshalAs(UnmanagedType.BStr)] string src);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void Rename([MarshalAs(UnmanagedType.BStr), In] string dst, [In, MarshalAs(UnmanagedType.BStr)] string src);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CancelReceiveData();
        /// <summary>
        /// A C# bool in a COM interface marshals as VARIANT_BOOL by default, so true goes out as -1
        /// and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void DisconnectEx([In] bool forced);
        /// <summary>
        /// Returns the listing as an IStream instead of the folder collection that Ls returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream LsInStream();
        /// <summary>
        /// Like Ls, but for the named child folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CBTFTPFolderCollection LsChild([In, MarshalAs(UnmanagedType.BStr)] string folderName);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IStream LsChildInStream([In, MarshalAs(UnmanagedType.BStr)] string folderName);
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("E00C65E2-38F7-4556-86C0-C87FF08580B5"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IBTFTPDevicePermission
    {
        /// <summary>
        /// Read-only: only a getter exists, and it returns the address as a SAFEARRAY converted to
        /// object[].
        /// </summary>
        [DispId(1)]
        object[] RemoteDeviceAddress { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// forAllConnnections is a bool and is sent as VARIANT_BOOL, -1 or 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void Accept([In] bool forAllConnnections);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void Reject();
    }

    [Guid("F7B23E73-393B-41C0-B196-9CC1727D55B6"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface IBTFTPDownloadStreamEvents
    {
        /// <summary>
        /// Both values are signed 32-bit ints.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnProgress([In] int Status, [In] int Size);
    }

    /// <summary>
    /// Parameters mirror OnProgress above. ComVisible(false) keeps the delegate out of what COM
    /// sees, so it is for managed handlers only.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBTFTPDownloadStreamEvents_OnProgressEventHandler([In] int Status, [In] int Size);
    /// <summary>
    /// FNonExtensible records that the dispatch interface has no members beyond these. Deriving
    /// from IEnumerable is what lets foreach work on the collections returned by Ls and LsChild.
    /// </summary>
    [Guid("D03A344F-C1A4-44BC-AE9C-ABAAA0D0C743"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IBTFTPFolderCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for an enumerator. The custom marshaler wraps the
        /// returned native enumerator as an IEnumerator, and `new` hides IEnumerable.GetEnumerator
        /// with this marshalled version.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so any value
        /// convertible to a VARIANT can be passed.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddItem([In, MarshalAs(UnmanagedType.Struct)] object Item);
        /// <summary>
        /// Same signature and marshalling as AddItem; only the DispId and vtable slot differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void AddItemNoAddRef([In, MarshalAs(UnmanagedType.Struct)] object Item);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Clear();
    }

    [Guid("8953FF1A-BC19-49B2-8461-1D8C9C548134"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface IBTLocalRadioEvents
    {
        /// <summary>
        /// The state arrives as the int the COM side sent, cast to BT_LR_BLUETOOTH_STATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void BluetoothStateChanged([In] BT_LR_BLUETOOTH_STATE eState);
        /// <summary>
        /// bAMPMode is an int, so the handler sees the raw integer rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void HSStateChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] BT_LR_PROFILE_CLASS eProfileClass, [In] int bAMPMode);
        /// <summary>
        /// The address arrives as a SAFEARRAY converted to object[]; bAdded is a raw int and
        /// bstrGuid a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void BluetoothDeviceChanged([In] object[] psaAddress, [In] int bAdded, [In, MarshalAs(UnmanagedType.BStr)] string bstrGuid);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BluetoothFoldersChanged();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("85EF9722-B2A0-48C3-8A4E-2048CB9CD111"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBTRunDllHelper
    {
        /// <summary>
        /// Single-method dual contract implemented by CBTRunDllHelperClass; its signature must stay
        /// identical there.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartVDPPlayer([In] object[] pAddress);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("32FFBE3B-413C-4051-8683-16D8DCA52272"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBTSyncHelper
    {
        /// <summary>
        /// CBTSyncHelperClass repeats these four members with matching DispIds, so edits must be
        /// made in both places.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartPBAPBackup([In, MarshalAs(UnmanagedType.BStr)] string name, [In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartBackup([In, MarshalAs(UnmanagedType.BStr)] string name, [In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartRestore([In, MarshalAs(UnmanagedType.BStr)] string name, [In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartPBAPBackupEx([In] object[] RemoteDeviceAddress, [In] byte remoteServiceChannelNumber, [In] byte supportedPbapStorages);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("CB325A9E-C97C-4076-BD81-5678B0D55A1F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBTThumbnailEncoder
    {
        /// <summary>
        /// CBTThumbnailEncoderClass implements these two methods; its declarations must match these
        /// exactly.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConvertBMPToJPEG([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp pPicture, [MarshalAs(UnmanagedType.Interface)] out IStream ppStream);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConvertJPEGToBMP([In, MarshalAs(UnmanagedType.Interface)] IStream pStream, [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] out IPictureDisp ppPicture);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("12C98A01-B30C-4068-B061-2733603F9939"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBTThumbnailGenerator
    {
        /// <summary>
        /// Implemented by CBTThumbnailGeneratorClass, which must keep the same signature.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetThumbnail([In, MarshalAs(UnmanagedType.BStr)] string bstrPath, [In] int lWidth, [In] int lHeight, [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] out IPictureDisp ppPicture);
    }

    /// <summary>
    /// Declares no methods, so it serves only as a typed handle for passing moniker references.
    /// </summary>
    [ComImport, Guid("0000000F-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMoniker
    {
    }

    /// <summary>
    /// IUnknown-based, with AddPages in the first slot after IUnknown and ReplacePage in the
    /// second.
    /// </summary>
    [ComImport, Guid("000214E9-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellPropSheetExt
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddPages([In, ComAliasName("BTMShell.LONG_PTR")] long pfnAddPage, [In, ComAliasName("BTMShell.LONG_PTR")] long lParam);
        /// <summary>
        /// uPageID is an unsigned 32-bit id; the replacement callback and its lParam are again raw
        /// 64-bit addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReplacePage([In] uint uPageID, [In, ComAliasName("BTMShell.LONG_PTR")] long pfnReplaceWith, [In, ComAliasName("BTMShell.LONG_PTR")] long lParam);
    }

    /// <summary>
    /// IUnknown-based stream contract, so the slots run RemoteRead, RemoteWrite, RemoteSeek,
    /// SetSize, RemoteCopyTo, Commit, Revert, LockRegion, UnlockRegion, Stat, Clone.
    /// CBTPhonebookRestoreStreamClass mirrors this order.
    /// </summary>
    [ComImport, Guid("0000000C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStream
    {
        /// <summary>
        /// pcbRead reports how many bytes were actually read, which can be fewer than cb near the
        /// end of the stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
        /// <summary>
        /// dwOrigin picks the base for dlibMove: 0 is the start, 1 the current position and 2 the
        /// end. For example, dlibMove -4 with origin 2 on a 100-byte stream sets plibNewPosition to
        /// 96.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteSeek([In] _LARGE_INTEGER dlibMove, [In] uint dwOrigin, out _ULARGE_INTEGER plibNewPosition);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSize([In] _ULARGE_INTEGER libNewSize);
        /// <summary>
        /// Copies up to cb bytes from the current position into pstm, reporting separately how many
        /// were read and how many were written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteCopyTo([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] _ULARGE_INTEGER cb, out _ULARGE_INTEGER pcbRead, out _ULARGE_INTEGER pcbWritten);
        /// <summary>
        /// A grfCommitFlags value of 0 asks for the default commit behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Commit([In] uint grfCommitFlags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Revert();
        /// <summary>
        /// Locks cb bytes starting at libOffset. A later UnlockRegion must pass the same offset,
        /// length and lock type to release that lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnlockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        /// <summary>
        /// A grfStatFlag of 0 fills pwcsName, while 1 leaves it null and skips the name allocation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Stat([Out] out tagSTATSTG pstatstg, [In] uint grfStatFlag);
        /// <summary>
        /// The clone reads the same bytes but has its own seek pointer, starting where this
        /// stream's pointer was.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clone([Out, MarshalAs(UnmanagedType.Interface)] out IStream ppstm);
    }

    /// <summary>
    /// The two halves combine into one 64-bit count as ((ulong)dwHighDateTime &lt;&lt; 32) |
    /// dwLowDateTime. For example, high 1 and low 5 give 4294967301, which DateTime.FromFileTimeUtc
    /// accepts as a long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct _FILETIME
    {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }

    /// <summary>
    /// Signed, because seek offsets can be negative; -10 with origin 1 moves back ten bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct _LARGE_INTEGER
    {
        public long QuadPart;
    }

    /// <summary>
    /// Unsigned 64-bit form used for positions, sizes and byte counts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct _ULARGE_INTEGER
    {
        public ulong QuadPart;
    }

    /// <summary>
    /// Pack=8 keeps natural alignment for every field here. On a 64-bit process ptd therefore sits
    /// at offset 8 after the 2-byte cfFormat, the three 32-bit fields follow at 16, 20 and 24, and
    /// the size rounds up to 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagFORMATETC
    {
        public ushort cfFormat;
        /// <summary>
        /// The target-device pointer stays a raw IntPtr; nothing it points to is copied or
        /// converted.
        /// </summary>
        [ComConversionLoss]
        public IntPtr ptd;
        public uint dwAspect;
        public int lindex;
        public uint tymed;
    }

    /// <summary>
    /// On a 64-bit process the layout is pwcsName at 0, type at 8, cbSize at 16 after 4 padding
    /// bytes, the three times at 24, 32 and 40, and the mode and lock fields at 48 and 52. clsid
    /// follows at 56, the last two uints at 72 and 76, and the total is 80 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagSTATSTG
    {
        /// <summary>
        /// Marshalled as a null-terminated UTF-16 string; on output the marshaler copies it into a
        /// managed string and frees the native buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwcsName;
        public uint type;
        /// <summary>
        /// Size of the stream in bytes as an unsigned 64-bit value.
        /// </summary>
        public _ULARGE_INTEGER cbSize;
        public _FILETIME mtime;
        public _FILETIME ctime;
        public _FILETIME atime;
        public uint grfMode;
        public uint grfLocksSupported;
        public Guid clsid;
        public uint grfStateBits;
        public uint reserved;
    }
}
