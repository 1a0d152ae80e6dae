/*
 * Reports details of the running Windows version by calling RtlGetVersion, which fills an
 * _OSVERSIONINFOEXW structure and returns 0 on success. Every property makes its own native call
 * and keeps no shared state, so properties can be read in any order and each one reflects a fresh
 * query. When the call fails, each property falls back to a default: an empty string, 0, or the
 * workstation product type. VersionString gives the raw numbers with a product label, while
 * HumanReadableVersion maps known major and minor pairs to release names.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Welratra.Controller.Desktop.Utilities
{
	/// <summary>
	/// Class to determine OS Version. When Microsoft releases new versions of Windows we need this class and it's helpers as .NET
	/// does not have "good" library support for these operations. HumanReadableVersion and related was added to account for 
	/// Windows 8.1 versions not being supported by the current NT house
	/// </summary>
	internal static class OSVersionHelper
    {
		#region Internal Properties

		/// <summary>
		/// Gets the Version string.
		/// </summary>
		/// <returns>OS Version string</returns>
		internal static string VersionString
		{
			get
			{
				string versionString = string.Empty;

				NativeMethods._OSVERSIONINFOEXW osversionInfoEx = default(NativeMethods._OSVERSIONINFOEXW);
				// RtlGetVersion reads this size field to know which structure layout it was given,
				// so it must be set before the call. The same setup repeats in every property.
				osversionInfoEx.dwOSVersionInfoSize = (UInt32)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
				// Zero is the success status; any other result leaves versionString empty.
				if (NativeMethods.RtlGetVersion(ref osversionInfoEx) == 0)
				{
					var version = new StringBuilder();

					switch ((NativeMethods._NT_PRODUCT_TYPE)osversionInfoEx.wProductType)
					{
						// Unrecognised product types share the workstation label.
						case NativeMethods._NT_PRODUCT_TYPE.VER_NT_WORKSTATION :
						default :
                            version.Append("Microsoft Windows NT ");
							break;

						case NativeMethods._NT_PRODUCT_TYPE.VER_NT_SERVER :
                            version.Append("Microsoft Windows Server ");
							break;

						case NativeMethods._NT_PRODUCT_TYPE.VER_NT_DOMAIN_CONTROLLER :
                            version.Append("Microsoft Windows Domain Controller ");
							break;
					}

					// Example: product type workstation, version 10.0 build 19045, no service pack
					// string, and 64-bit Windows give "Microsoft Windows NT 10.0.19045 64-bit".
					version.Append(osversionInfoEx.dwMajorVersion);
					version.Append(".");
                    version.Append(osversionInfoEx.dwMinorVersion);
					version.Append(".");
                    version.Append(osversionInfoEx.dwBuildNumber);


					if (!string.IsNullOrEmpty(osversionInfoEx.szCSDVersion))
					{
						version.Append(" ");
						version.Append(osversionInfoEx.szCSDVersion);
					}

					// Environment.Is64BitOperatingSystem reports the bitness of Windows itself,
					// not of this process, so a 32-bit process on 64-bit Windows still gets "
					// 64-bit".
					bool is64BitRuntime = Environment.Is64BitOperatingSystem;
					version.Append(is64BitRuntime ? " 64-bit" : " 32-bit");

					versionString = version.ToString();
				}
				return versionString;
			}
		}

		/// <summary>
		/// Gets the Major Version.
		/// </summary>
		/// <returns>OS Version</returns>
		internal static uint MajorVersion
		{
			get
			{
				NativeMethods._OSVERSIONINFOEXW osversionInfoEx = default(NativeMethods._OSVERSIONINFOEXW);
				osversionInfoEx.dwOSVersionInfoSize = (UInt32)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
				if (NativeMethods.RtlGetVersion(ref osversionInfoEx) == 0)
				{
					return osversionInfoEx.dwMajorVersion;
				}
				// A failed call yields 0 rather than throwing.
				return 0;
			}
		}

		/// <summary>
		/// Gets the Minor Version.
		/// </summary>
		/// <returns>OS Version</returns>
		internal static uint MinorVersion
		{
			get
			{
				NativeMethods._OSVERSIONINFOEXW osversionInfoEx = default(NativeMethods._OSVERSIONINFOEXW);
				osversionInfoEx.dwOSVersionInfoSize = (UInt32)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
				if (NativeMethods.RtlGetVersion(ref osversionInfoEx) == 0)
				{
					return osversionInfoEx.dwMinorVersion;
				}
				return 0;
			}
		}

		/// <summary>
		/// Gets the service pack.
		/// </summary>
		/// <returns>OS service pack</returns>
		internal static string ServicePack
		{
			get
			{
				NativeMethods._OSVERSIONINFOEXW osversionInfoEx = default(NativeMethods._OSVERSIONINFOEXW);
				osversionInfoEx.dwOSVersionInfoSize = (UInt32)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
				if (NativeMethods.RtlGetVersion(ref osversionInfoEx) == 0)
				{
					return osversionInfoEx.szCSDVersion;
				}
				// On failure this returns an empty string, the same value a successful call gives
				// when the service pack field is empty.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the type of the product.
		/// </summary>
		/// <value>The type of the product.</value>
		internal static NativeMethods._NT_PRODUCT_TYPE ProductType
		{
			get
			{
				NativeMethods._OSVERSIONINFOEXW osversionInfoEx = default(NativeMethods._OSVERSIONINFOEXW);
				osversionInfoEx.dwOSVersionInfoSize = (UInt32)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
				if (NativeMethods.RtlGetVersion(ref osversionInfoEx) == 0)
				{
					return (NativeMethods._NT_PRODUCT_TYPE)osversionInfoEx.wProductType;
				}
				// A failed call also reports a workstation, so callers cannot tell a failure apart
				// from a real workstation result.
				return NativeMethods._NT_PRODUCT_TYPE.VER_NT_WORKSTATION;
			}
		}

		/// <summary>
		/// Gets the suit mask.
		/// </summary>
		/// <value>The suit mask.</value>
		internal static UInt16 SuiteMask
		{
			get
			{
				NativeMethods._OSVERSIONINFOEXW osversionInfoEx = default(NativeMethods._OSVERSIONINFOEXW);
				osversionInfoEx.dwOSVersionInfoSize = (UInt32)Marshal.SizeOf(typeof(NativeMethods._OSVERSIONINFOEXW));
				if (NativeMethods.RtlGetVersion(ref osversionInfoEx) == 0)
				{
					return osversionInfoEx.wSuiteMask;
				}
				return 0;
			}
		}

	    /// <summary>
	    /// Gets the human readable version.
	    /// </summary>
	    /// <returns>OS Version</returns>
	    internal static String HumanReadableVersion
	    {
	        get
			{ 
				String versionString = String.Empty;

				NativeMethods._OSVERSIONINFOEXW osversionInfoEx = default(NativeMethods._OSVERSIONINFOEXW);
                osversionInfoEx.dwOSVersionInfoSize = (UInt32) Marshal.SizeOf(typeof (NativeMethods._OSVERSIONINFOEXW));
                if (NativeMethods.RtlGetVersion(ref osversionInfoEx) == 0)
				{
					var version = new StringBuilder();

                    // Stays false for server and domain controller products and for versions not
                    // mapped below, which makes the block after the switch append the numeric
                    // version.
                    Boolean osVersionKnown = false;

				    switch ((NativeMethods._NT_PRODUCT_TYPE) osversionInfoEx.wProductType)
					{
							case NativeMethods._NT_PRODUCT_TYPE.VER_NT_WORKSTATION :
							default :
									// Unknown product types are named like a workstation.
									version.Append("Windows ");
									// Major 5 maps to XP and major 10 to 10, while major 6 is
									// split by minor version 0 to 3; any other pair leaves
									// osVersionKnown false.
									switch (osversionInfoEx.dwMajorVersion)
									{
											case 5 :
													version.Append("XP");
													osVersionKnown = true;
													break;

											case 6 :
													switch (osversionInfoEx.dwMinorVersion)
													{
															case 0 :
																	version.Append("Vista");
																	osVersionKnown = true;
																  break;

                                            case 1 :
                                                    version.Append("7");
                                                    osVersionKnown = true;
                                                  break;

                                            case 2 :
															version.Append("8");
                                                    osVersionKnown = true;
															break;

                                            case 3:
                                                version.Append("8.1");
                                                    osVersionKnown = true;
                                                break;
                                    }
													// Ends the major 6 case; a minor version outside 0
													// to 3 reaches this break with no name appended.
													break;

							case 10 :
                                    version.Append("10");
                                    osVersionKnown = true;
									break;
                    }

									// Example: workstation 6.1 with the service pack string
									// "Service Pack 1" on 64-bit Windows gives "Windows 7 Service
									// Pack 1 64-bit".
									if (!String.IsNullOrEmpty(osversionInfoEx.szCSDVersion))
									{
											version.Append(" ");
											version.Append(osversionInfoEx.szCSDVersion);
									}

									// The bitness suffix is added only in this workstation branch;
									// server and domain controller strings never get it.
									Boolean is64BitRuntime = Environment.Is64BitOperatingSystem;
							version.Append(is64BitRuntime ? " 64-bit" : " 32-bit");
							break;

							case NativeMethods._NT_PRODUCT_TYPE.VER_NT_SERVER :
									version.Append("Windows Server ");
									break;

							case NativeMethods._NT_PRODUCT_TYPE.VER_NT_DOMAIN_CONTROLLER :
									version.Append("Windows Domain Controller ");
									break;
					 }

					 // Appends major.minor.build and then the service pack string, each after a
					 // space; the service pack part is appended even when it is empty.
					 if (!osVersionKnown)
					 {
							version.Append(" ");
                            version.Append(osversionInfoEx.dwMajorVersion);
							version.Append(".");
                            version.Append(osversionInfoEx.dwMinorVersion);
							version.Append(".");
                            version.Append(osversionInfoEx.dwBuildNumber);
							version.Append(" ");
							version.Append(osversionInfoEx.szCSDVersion);
					 }

					 versionString = version.ToString();
				}
				// Empty when RtlGetVersion fails.
				return versionString;
			}
		}

		#endregion Internal Properties
	}
}
