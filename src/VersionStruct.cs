/*
 * Declares two sequential-layout structures for exchanging version data with native code. Every
 * field is a fixed-length byte buffer stored inline in the structure, so native code sees plain
 * contiguous bytes.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace NSysSvcApi
{
    /// <summary>
    /// 版本结构。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct VERSION_INOFS
    {
        /// <summary>
        /// Fields are laid out in order: 10 + 8 + 17 + 5 bytes, 40 in total. CharSet has no effect
        /// because no field is a string or char.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public Byte[] ATBTVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] BSPVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public Byte[] CEOSVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] SDKVer;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct VERSION_INOFS_INTERNAL
    {
        /// <summary>
        /// Seven 48-byte inline buffers make 336 bytes; BuildTime starts at offset 240 and AKUVer
        /// at offset 288.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public Byte[] ProcessID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public Byte[] HWVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public Byte[] BOOTVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public Byte[] OSVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public Byte[] BuildDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public Byte[] BuildTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public Byte[] AKUVer;
    }
}
