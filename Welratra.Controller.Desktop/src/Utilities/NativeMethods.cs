using System;
using System.Runtime.InteropServices;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// The Win32 calls the utilities make: the real OS version (OSVersionHelper), the UAC shield
    /// icon (UACShieldIcon) and screen-reader detection (AccessibilityHelper).
    /// </summary>
    internal static class NativeMethods
    {
        #region ntdll

        internal enum _NT_PRODUCT_TYPE : byte
        {
            VER_NT_WORKSTATION = 1,
            VER_NT_DOMAIN_CONTROLLER = 2,
            VER_NT_SERVER = 3
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct _OSVERSIONINFOEXW
        {
            public UInt32 dwOSVersionInfoSize;
            public UInt32 dwMajorVersion;
            public UInt32 dwMinorVersion;
            public UInt32 dwBuildNumber;
            public UInt32 dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public UInt16 wServicePackMajor;
            public UInt16 wServicePackMinor;
            public UInt16 wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        /// <summary>
        /// Returns an NTSTATUS; 0 is success.
        /// </summary>
        [DllImport("ntdll.dll")]
        internal static extern int RtlGetVersion(ref _OSVERSIONINFOEXW versionInfo);

        #endregion

        #region shell32 and user32

        internal enum SHSTOCKICONID : uint
        {
            SIID_SHIELD = 77
        }

        [Flags]
        internal enum SHGSI : uint
        {
            SHGSI_SMALLICON = 0x000000001,
            SHGSI_ICON = 0x000000100
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct SHSTOCKICONINFO
        {
            public UInt32 cbSize;
            public IntPtr hIcon;
            public Int32 iSysIconIndex;
            public Int32 iIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szPath;
        }

        /// <summary>
        /// Returns an HRESULT.
        /// </summary>
        [DllImport("shell32.dll")]
        internal static extern int SHGetStockIconInfo(SHSTOCKICONID siid, SHGSI uFlags, ref SHSTOCKICONINFO psii);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref bool pvParam, uint fWinIni);

        #endregion
    }
}
