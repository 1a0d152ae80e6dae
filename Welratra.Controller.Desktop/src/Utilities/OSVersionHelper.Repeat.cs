/*
 * Reads the running Windows version through RtlGetVersion and exposes it as raw fields and two
 * formatted strings. Each property fills its own version structure and makes its own native call,
 * so no state is shared between properties and reading several of them queries the system several
 * times. When the call does not return STATUS_SUCCESS, each property falls back instead of
 * throwing: the strings become empty, the numbers zero, and the product type workstation.
 */
namespace Welratra.Controller.Desktop.Utilities
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Provides unified access to the version of the operating system.
    /// </summary>
    /// <remarks>
    /// <para>There is no way to use <see cref="Environment"/> to access the service
    /// pack information. The only way to get this, to my knowledge, is to use
    /// <c>RtlGetVersion()</c> via Platform Invoke.</para>
    /// </remarks>
    internal static class OSVersionHelper
    {
        /// <summary>
        /// Gets a string describing the version of the Windows operating system.
        /// </summary>
        /// <value>Returns a <see cref="string"/> value containing the version of the
        /// operating system currently running or an empty <see cref="string"/>
        /// if the version cannot be determined.</value>
        /// <remarks>
        /// If the underlying Win32 API call fails, this property will not throw an
        /// exception. This property simply returns <see cref="String.Empty"/>.
        /// </remarks>
        internal static string VersionString
        {
            get 
            {
                string version = String.Empty;
                NativeMethods._OSVERSIONINFOEXW osVersioninfo = new NativeMethods._OSVERSIONINFOEXW();

                // The size field must be set before the call so that RtlGetVersion knows it was
                // handed the extended structure; every property repeats this step.
                osVersioninfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
                if (NativeMethods.RtlGetVersion(ref osVersioninfo) == NativeMethods.STATUS_SUCCESS)
                {
                    StringBuilder versionBuilder = new StringBuilder();
                    // Product types outside the enum fall through to the default branch and are
                    // labelled as NT workstation.
                    switch((NativeMethods._NT_PRODUCT_TYPE)osVersioninfo.wProductType)
                    {
                        case NativeMethods._NT_PRODUCT_TYPE.VER_NT_SERVER:
                            versionBuilder.Append("Microsoft Windows Server ");
                            break;
                        case NativeMethods._NT_PRODUCT_TYPE.VER_NT_DOMAIN_CONTROLLER:
                            versionBuilder.Append("Microsoft Windows Domain Controller ");
                            break;
                        case NativeMethods._NT_PRODUCT_TYPE.VER_NT_WORKSTATION:
                        default:
                            versionBuilder.Append("Microsoft Windows NT ");
                            break;
                    }
                    // For example, a server reporting major 6, minor 3, build 9600 with no service
                    // pack yields "Microsoft Windows Server 6.3.9600".
                    versionBuilder.Append(osVersioninfo.dwMajorVersion);
                    versionBuilder.Append(".");
                    versionBuilder.Append(osVersioninfo.dwMinorVersion);
                    versionBuilder.Append(".");
                    versionBuilder.Append(osVersioninfo.dwBuildNumber);
                    // Service-pack text is appended after a space only when present, so an empty
                    // field leaves no trailing space.
                    if (!string.IsNullOrEmpty(osVersioninfo.szCSDVersion))
                    {
                        versionBuilder.Append(" ");
                        versionBuilder.Append(osVersioninfo.szCSDVersion);
                    }
                    version = versionBuilder.ToString();
                }
                return version;
            }
        }

        internal static uint MajorVersion
        {
            get
            {
                NativeMethods._OSVERSIONINFOEXW osVersioninfo = new NativeMethods._OSVERSIONINFOEXW();
                osVersioninfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
                if (NativeMethods.RtlGetVersion(ref osVersioninfo) == NativeMethods.STATUS_SUCCESS)
                {
                    return osVersioninfo.dwMajorVersion;
                }
                // Callers see 0 when the query fails, so a check such as MajorVersion >= 10
                // evaluates false in that case.
                return 0;
            }
        }

        internal static uint MinorVersion
        {
            get
            {
                NativeMethods._OSVERSIONINFOEXW osVersioninfo = new NativeMethods._OSVERSIONINFOEXW();
                osVersioninfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
                if (NativeMethods.RtlGetVersion(ref osVersioninfo) == NativeMethods.STATUS_SUCCESS)
                {
                    return osVersioninfo.dwMinorVersion;
                }
                return 0;
            }
        }

        internal static string ServicePack
        {
            get
            {
                NativeMethods._OSVERSIONINFOEXW osVersioninfo = new NativeMethods._OSVERSIONINFOEXW();

                osVersioninfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
                if (NativeMethods.RtlGetVersion(ref osVersioninfo) == NativeMethods.STATUS_SUCCESS)
                {
                    // The field is returned as marshalled, without the null-or-empty check that
                    // the formatted strings apply.
                    return osVersioninfo.szCSDVersion;
                }
                return string.Empty;
            }
        }

        internal static NativeMethods._NT_PRODUCT_TYPE ProductType
        {
            get
            {
                NativeMethods._OSVERSIONINFOEXW osVersioninfo = new NativeMethods._OSVERSIONINFOEXW();

                osVersioninfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
                if (NativeMethods.RtlGetVersion(ref osVersioninfo) == NativeMethods.STATUS_SUCCESS)
                {
                    // The enum cast does not validate, so an unknown product value is returned as
                    // is rather than mapped to workstation as the formatters do.
                    return (NativeMethods._NT_PRODUCT_TYPE) osVersioninfo.wProductType;
                }
                return NativeMethods._NT_PRODUCT_TYPE.VER_NT_WORKSTATION;
            }
        }

        internal static ushort SuiteMask
        {
            get
            {
                NativeMethods._OSVERSIONINFOEXW osVersioninfo = new NativeMethods._OSVERSIONINFOEXW();

                osVersioninfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
                if (NativeMethods.RtlGetVersion(ref osVersioninfo) == NativeMethods.STATUS_SUCCESS)
                {
                    // Suite flags are returned unchanged, and the zero returned on failure reads
                    // the same as a system reporting no suite flags.
                    return osVersioninfo.wSuiteMask;
                }
                return 0;
            }
        }

        internal static string HumanReadableVersion
        {
            get
            {
                string version = String.Empty;
                NativeMethods._OSVERSIONINFOEXW osVersioninfo = new NativeMethods._OSVERSIONINFOEXW();

                osVersioninfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
                if (NativeMethods.RtlGetVersion(ref osVersioninfo) == NativeMethods.STATUS_SUCCESS)
                {
                    StringBuilder versionBuilder = new StringBuilder();
                    // Records whether a marketing name was appended; while it stays false, the
                    // numeric version is appended after the switch.
                    var realMajorMinor = false;

                    // It would be SO nice to be able to use Environment.OSVersion
                    // Unfortunately this is broken in Win 8.1
                    switch ((NativeMethods._NT_PRODUCT_TYPE)osVersioninfo.wProductType)
                    {
                        case NativeMethods._NT_PRODUCT_TYPE.VER_NT_SERVER:
                            versionBuilder.Append("Windows Server ");
                            break;
                        case NativeMethods._NT_PRODUCT_TYPE.VER_NT_DOMAIN_CONTROLLER:
                            versionBuilder.Append("Windows Domain Controller ");
                            break;
                        case NativeMethods._NT_PRODUCT_TYPE.VER_NT_WORKSTATION:
                        default:
                            versionBuilder.Append("Windows ");
                            // Only workstation-type systems get a marketing name, the service pack
                            // and a bitness suffix, so major 6, minor 1 with "Service Pack 1" on a
                            // 64-bit OS gives "Windows 7 Service Pack 1 64-bit".
                            switch (osVersioninfo.dwMajorVersion)
                            {
                                case 5:
                                    versionBuilder.Append("XP");
                                    realMajorMinor = true;
                                    break;
                                // A major of 6 with a minor outside 0 to 3 appends no name and
                                // leaves realMajorMinor false, as does any major other than 5, 6
                                // or 10.
                                case 6:
                                    if (osVersioninfo.dwMinorVersion == 0)
                                    {
                                        versionBuilder.Append("Vista");
                                        realMajorMinor = true;
                                    }
                                    else if (osVersioninfo.dwMinorVersion == 1)
                                    {
                                        versionBuilder.Append("7");
                                        realMajorMinor = true;
                                    }
                                    else if (osVersioninfo.dwMinorVersion == 2)
                                    {
                                        versionBuilder.Append("8");
                                        realMajorMinor = true;
                                    }
                                    else if (osVersioninfo.dwMinorVersion == 3)
                                    {
                                        versionBuilder.Append("8.1");
                                        realMajorMinor = true;
                                    }
                                    break;
                                // Major 10 is named "10" whatever the minor version or build
                                // number.
                                case 10:
                                    versionBuilder.Append("10");
                                    realMajorMinor = true;
                                    break;
                            }
                            if (!string.IsNullOrEmpty(osVersioninfo.szCSDVersion))
                            {
                                versionBuilder.Append(" ");
                                versionBuilder.Append(osVersioninfo.szCSDVersion);
                            }

                            // Bitness comes from the operating system, not the process, so a
                            // 32-bit process on 64-bit Windows still reports 64-bit.
                            var is64Bit = Environment.Is64BitOperatingSystem;
                            versionBuilder.Append(is64Bit ? " 64-bit" : " 32-bit");
                            break;
                    }

                    // Server and domain-controller systems always reach this block, as do unnamed
                    // workstation versions. This block appends the service-pack text without the
                    // emptiness check used above, so a server at 10.0 build 17763 becomes "Windows
                    // Server " followed by " 10.0.17763 ".
                    if (!realMajorMinor)
                    {
                        versionBuilder.Append(" ");
                        versionBuilder.Append(osVersioninfo.dwMajorVersion);
                        versionBuilder.Append(".");
                        versionBuilder.Append(osVersioninfo.dwMinorVersion);
                        versionBuilder.Append(".");
                        versionBuilder.Append(osVersioninfo.dwBuildNumber);
                        versionBuilder.Append(" ");
                        versionBuilder.Append(osVersioninfo.szCSDVersion);
                    }

                    version = versionBuilder.ToString();
                }
                return version;
            }
        }
    }
}
