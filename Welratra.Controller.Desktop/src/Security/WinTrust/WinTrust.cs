using System;
using System.Runtime.InteropServices;
using Welratra.Controller.Desktop.Utilities;

namespace Security.WinTrust
{
    internal static class WinTrust
    {
        private const string WINTRUST_ACTION_GENERIC_VERIFY_V2 = "{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}";

        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        // See http://social.msdn.microsoft.com/Forums/vstudio/en-US/70d50482-a85c-43bd-b70b-f176515c8eb2/
        //      how-to-call-wintrust-dll-winverifytrust-method-in-c
        [DllImport("wintrust.dll", ExactSpelling = true, SetLastError = false, CharSet = CharSet.Unicode)]
        private static extern WinVerifyTrustResult WinVerifyTrust(
            [In] IntPtr hwnd,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID,
            [In] WinTrustData pWVTData);

        /// <summary>
        /// Returns true only when WinVerifyTrust reports Success. Any other result, including an
        /// unsigned, expired, revoked or untrusted file, gives false.
        /// </summary>
        public static bool VerifyEmbeddedSignature(string fileName)
        {
            var wTrustData = new WinTrustData(fileName);

            var policyGUID = new Guid(WINTRUST_ACTION_GENERIC_VERIFY_V2);

            // INVALID_HANDLE_VALUE as the window handle together with UIChoice None means no
            // dialog is shown.
            var result = WinVerifyTrust(INVALID_HANDLE_VALUE, policyGUID, wTrustData);
            GC.KeepAlive(wTrustData);

            return (result == WinVerifyTrustResult.Success);
        }

        #region Native structs

        /// <summary>
        /// Field order and types must match the native WINTRUST_FILE_INFO layout, because the class
        /// is copied into unmanaged memory with StructureToPtr.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        class WinTrustFileInfo
        {
            #region Private Fields

            /// <summary>
            /// The native API reads this size first, so it must be the marshalled size of this
            /// class.
            /// </summary>
            private readonly UInt32 StructSize = (UInt32)Marshal.SizeOf(typeof(WinTrustFileInfo));

            private readonly IntPtr pszFilePath;

            private readonly IntPtr hFile = IntPtr.Zero;

            private readonly IntPtr pgKnownSubject = IntPtr.Zero;

            #endregion Private Fields

            #region Constructors & Destructors

            public WinTrustFileInfo(string _filePath)
            {
                pszFilePath = Marshal.StringToCoTaskMemAuto(_filePath);
            }

            /// <summary>
            /// The path buffer lives until this object is finalized, unless finalization is
            /// suppressed and the owner of the native copy frees it. The native copy in
            /// WinTrustData points at it, so it has to stay alive while the check runs.
            /// </summary>
            ~WinTrustFileInfo()
            {
                Marshal.FreeCoTaskMem(pszFilePath);
            }

            #endregion Constructors & Destructors
        }

        /// <summary>
        /// Passed by reference as WINTRUST_DATA, so the order of these fields cannot change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        class WinTrustData
        {
            #region Private Fields

            private readonly UInt32 StructSize = (UInt32)Marshal.SizeOf(typeof(WinTrustData));

            private readonly IntPtr PolicyCallbackData = IntPtr.Zero;

            private readonly IntPtr SIPClientData = IntPtr.Zero;

            private readonly WinTrustDataUIChoice UIChoice = WinTrustDataUIChoice.None;

            /// <summary>
            /// Left at its default of None, so only the ProvFlags choose revocation behaviour.
            /// </summary>
            private readonly WinTrustDataRevocationChecks RevocationChecks;

            private readonly WinTrustDataChoice UnionChoice = WinTrustDataChoice.File;

            private readonly IntPtr FileInfoPtr;

            /// <summary>
            /// Left as Ignore, so no state handle is returned and nothing needs closing after the
            /// call.
            /// </summary>
            private readonly WinTrustDataStateAction StateAction;

            private readonly IntPtr StateData = IntPtr.Zero;

            private readonly string URLReference;

            /// <summary>
            /// Revocation is checked along the whole chain except the root.
            /// </summary>
            private WinTrustDataProvFlags ProvFlags = WinTrustDataProvFlags.RevocationCheckChainExcludeRoot;

            private readonly WinTrustDataUIContext UIContext;

            #endregion Private Fields

            #region Constructors & Destructors

            public WinTrustData(string _fileName)
            {
                // The OS version must be above 6.1, or exactly 6.1 with a non-empty service pack
                // string, for the MD2/MD4 flag to be added.
                if (OSVersionHelper.MajorVersion > 6 || 
                    OSVersionHelper.MajorVersion == 6 && OSVersionHelper.MinorVersion > 1 ||
                    OSVersionHelper.MajorVersion == 6 && OSVersionHelper.MinorVersion == 1 
                      && !string.IsNullOrEmpty(OSVersionHelper.ServicePack))
                {
                    ProvFlags |= WinTrustDataProvFlags.DisableMD2andMD4;
                }

                var fileInfo = new WinTrustFileInfo(_fileName);
                // The file info is copied into CoTaskMem, and the native call reads it through
                // this pointer.
                FileInfoPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(WinTrustFileInfo)));
                // false means no old structure exists at this fresh allocation that would need
                // destroying first.
                Marshal.StructureToPtr(fileInfo, FileInfoPtr, false);
                // The path buffer is now owned by this object and freed in its finalizer.
                GC.SuppressFinalize(fileInfo);
            }

            ~WinTrustData()
            {
                Marshal.FreeCoTaskMem(Marshal.ReadIntPtr(FileInfoPtr,
                    Marshal.OffsetOf(typeof(WinTrustFileInfo), "pszFilePath").ToInt32()));
                Marshal.FreeCoTaskMem(FileInfoPtr);
            }

            #endregion Constructors & Destructors
        }

        private enum WinTrustDataChoice : uint
        {
            File = 1,
            Catalog,
            Blob,
            Signer,
            Certificate
        }

        [Flags]
        private enum WinTrustDataProvFlags : uint
        {
            UseIe4TrustFlag = 0x1,
            NoIe4ChainFlag = 0x2,
            NoPolicyUsageFlag = 0x4,
            RevocationCheckNone = 0x10,
            RevocationCheckEndCert = 0x20,
            RevocationCheckChain = 0x40,
            RevocationCheckChainExcludeRoot = 0x80,
            SaferFlag = 0x100,
            HashOnlyFlag = 0x200,
            UseDefaultOsverCheck = 0x400,
            LifetimeSigningFlag = 0x800,
            CacheOnlyUrlRetrieval = 0x1000,
            DisableMD2andMD4 = 0x2000    // Win7 SP1+: Disallows use of MD2 and MD4 hash algorithms
        }

        private enum WinTrustDataRevocationChecks : uint
        {
            None = 0x00000000,
            WholeChain = 0x00000001
        };

        private enum WinTrustDataStateAction : uint
        {
            Ignore = 0,
            Verify = 1,
            Close = 2,
            AutoCache = 3,
            AutoCacheFlush = 4
        }

        private enum WinTrustDataUIChoice : uint
        {
            All = 1,
            None = 2,
            NoBad = 3,
            NoGood = 4
        }

        private enum WinTrustDataUIContext : uint
        {
            Execute = 0,
            Install = 1
        }

        /// <summary>
        /// These values are HRESULT-style codes, which is why the enum is based on uint.
        /// </summary>
        private enum WinVerifyTrustResult : uint
        {
            Success = 0,
            ProviderUnknown = 0x800b0001,           // Trust provider is not recognized on this system
            ActionUnknown = 0x800b0002,             // Trust provider does not support the specified action
            SubjectFormUnknown = 0x800b0003,        // Trust provider does not support the form specified for the subject
            SubjectNotTrusted = 0x800b0004,         // Subject failed the specified verification action
            FileNotSigned = 0x800B0100,             // TRUST_E_NOSIGNATURE - File was not signed
            SubjectExplicitlyDistrusted = 0x800B0111, // Signer's certificate is in the Untrusted Publishers store
            SignatureOrFileCorrupt = 0x80096010,    // TRUST_E_BAD_DIGEST - file was probably corrupt
            SubjectCertExpired = 0x800B0101,        // CERT_E_EXPIRED - Signer's certificate was expired
            SubjectCertificateRevoked = 0x800B010C, // CERT_E_REVOKED Subject's certificate was revoked
            UntrustedRoot = 0x800B0109              // CERT_E_UNTRUSTEDROOT - A certification chain processed correctly, but terminated in a root certificate that is not trusted by the trust provider.
        }
        #endregion
    }
}
