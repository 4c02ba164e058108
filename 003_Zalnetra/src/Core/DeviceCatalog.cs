/*
 * Translates device identifiers between a mixed-case code, a lowercase key, a display name, a
 * per-device converter title and an encoding preset label, and builds the DeviceProfile object
 * used to convert for a chosen device. Six private arrays hold one row per device, aligned by
 * index. Each lookup scans one array with exact, case-sensitive string equality and reads another
 * array at the matching index. Manufacturer groups live in two further sets of arrays, one of
 * codes and one of display names, selected by a manufacturer string. All state is static and needs
 * no setup, so methods can be called in any order.
 */
using System;
using Zalnetra;
using Zalnetra.Conversion.Video.Devices.Apple;
using Zalnetra.Conversion.Video.Devices.Microsoft;
using Zalnetra.Conversion.Video.Devices.Sony;
using Zalnetra.Conversion.Video.Devices.Nintendo;
using Zalnetra.Conversion.Video.Devices.Nokia;
using Zalnetra.Conversion.Video.Devices.Rim;
using Zalnetra.Conversion.Video.Devices.HTC;
using Zalnetra.Conversion.Video.Devices.Motorola;
using Zalnetra.Conversion.Video.Devices.LG;
using Zalnetra.Conversion.Video;

namespace Zalnetra.Core
{
    /// <summary>
    /// Every table is a static field, so all callers share one catalog. A device's row is the same
    /// index in each of the six arrays under Profiles available, and that shared index is how every
    /// lookup moves from one form of a name to another.
    /// </summary>
    public static class DeviceCatalog
    {
        /// <summary>
        /// Returns the code array itself rather than a copy, so writing into the result changes
        /// what IsKnownDeviceCode, CreateDevice and every code lookup here see. Its order matches
        /// the display-name, lowercase-key, title and preset arrays.
        /// </summary>
        public static string[] GetDeviceCodes()
        {
            return Profiles_available;
        }

        /// <summary>
        /// Finds the index whose lowercase key equals p_sPath and returns the display name at that
        /// index; for example, "psp" sits at index 15 and yields "PSP (PlayStation Portable)". The
        /// match is exact and case-sensitive, so "PSP" finds nothing. With no match, or with null,
        /// the result is the empty string.
        /// </summary>
        public static string DisplayNameFromLowerCode(string p_sPath)
        {
            string l_sProfileName = "";
            // The loop bound comes from the names array while the comparison reads the keys array;
            // this works only while both arrays have the same length, which every edit to the
            // tables must keep.
            for (int c = 0; c < Profiles_availableProfileNames.Length; c++)
            {
                if (p_sPath == Profiles_availableProfilePaths[c])
                {
                    l_sProfileName = Profiles_availableProfileNames[c];
                    break;
                }
            }


            return l_sProfileName;
        }

        /// <summary>
        /// Scans the display names for an exact match and returns the code at the same index; for
        /// example, "Xbox 360" at index 19 gives "Xbox360". Unknown or null names give the empty
        /// string, so callers test for "" rather than null.
        /// </summary>
        public static string CodeFromDisplayName(string p_sName)
        {
            string l_sProfileName = "";
            for (int c = 0; c < Profiles_available.Length; c++)
            {
                if (p_sName == Profiles_availableProfileNames[c])
                {
                    l_sProfileName = Profiles_available[c];
                    break;
                }
            }

            return l_sProfileName;
        }

        /// <summary>
        /// Turns a code into its lowercase key; for example, "RIM-Curve8900" at index 26 gives
        /// "rim-curve8900". Unlike the name lookups, an unknown code does not give "", because the
        /// preset value below is returned instead.
        /// </summary>
        public static string LowerCodeFromCode(string p_sProfileID)
        {
            // This fallback equals the key at index 0, so an unknown or null code returns the same
            // value as "iPod_5G" does.
            string l_sProfilePath = "ipod_5g";
            for (int c = 0; c < Profiles_availableProfilePaths.Length; c++)
            {
                if (p_sProfileID == Profiles_available[c])
                {
                    l_sProfilePath = Profiles_availableProfilePaths[c];
                    break;
                }
            }

            return l_sProfilePath;
        }

        /// <summary>
        /// Uses the same fallback as LowerCodeFromCode but matches on the display name; for
        /// example, "Wii" at index 18 gives "wii". A name that differs in case or spacing, such as
        /// "Xbox360" instead of "Xbox 360", does not match and yields "ipod_5g".
        /// </summary>
        public static string LowerCodeFromDisplayName(string p_sName)
        {
            string l_sProfilePath = "ipod_5g";
            for (int c = 0; c < Profiles_availableProfilePaths.Length; c++)
            {
                if (p_sName == Profiles_availableProfileNames[c])
                {
                    l_sProfilePath = Profiles_availableProfilePaths[c];
                    break;
                }
            }

            return l_sProfilePath;
        }

        /// <summary>
        /// Maps a code to its display name through the shared index; for example, "PSPgo" at index
        /// 16 gives "PSPgo (PlayStation Portable Go)". No match, including a lowercase key such as
        /// "pspgo", gives the empty string.
        /// </summary>
        public static string DisplayNameFromCode(string p_sProfileID)
        {
            string l_sProfileName = "";
            for (int c = 0; c < Profiles_availableProfileNames.Length; c++)
            {
                if (p_sProfileID == Profiles_available[c])
                {
                    l_sProfileName = Profiles_availableProfileNames[c];
                    break;
                }
            }

            return l_sProfileName;
        }

        /// <summary>
        /// Returns the per-device title from Profiles_Names; for example, "Wii" at index 18 gives
        /// "Wii Video 9". Several devices share a title (indices 2 to 4 all give the iPod nano
        /// one), so a title cannot be mapped back to a single device. Unknown codes give the empty
        /// string.
        /// </summary>
        public static string ConverterTitleFromCode(string p_sProfileID)
        {
            string l_sTitle = "";
            for (int c = 0; c < Profiles_Names.Length; c++)
            {
                if (p_sProfileID == Profiles_available[c])
                {
                    l_sTitle = Profiles_Names[c];
                    break;
                }
            }

            return l_sTitle;
        }

        /// <summary>
        /// Finds the encoding preset label by display name; for example, "Xbox 360" at index 19
        /// gives "Xvid 720p 2048kbps Stereo/192kbps". The result is only a label string, and
        /// nothing here parses it. No match gives the empty string.
        /// </summary>
        public static string EncodingPresetFromDisplayName(string p_sName)
        {
            string l_sPreset = "";
            for (int c = 0; c < Profile_DefaultProfile.Length; c++)
            {
                if (p_sName == Profiles_availableProfileNames[c])
                {
                    l_sPreset = Profile_DefaultProfile[c];
                    break;
                }
            }

            return l_sPreset;
        }

        /// <summary>
        /// Chooses one manufacturer's display-name array by exact comparison with the manufacturer
        /// constants; for example, "RIM" gives the seven BlackBerry names. The returned array is
        /// the shared field itself, so writes to it change later results. Any other string,
        /// including "apple" in lowercase or null, leaves the result null, so callers must check
        /// for null before iterating.
        /// </summary>
        public static string[] DeviceNamesByManufacturer(string p_sPath)
        {
            string[] l_aDevices = null;

            if (p_sPath == AppleManufacturer)
            {
                l_aDevices = Apple_devices;
            }
            else if (p_sPath == HtcManufacturer)
            {
                l_aDevices = HTC_devices;
            }
            else if (p_sPath == LgManufacturer)
            {
                l_aDevices = LG_devices;
            }
            else if (p_sPath == MicrosoftManufacturer)
            {
                l_aDevices = Microsoft_devices;
            }
            else if (p_sPath == MotorolaManufacturer)
            {
                l_aDevices = Motorola_devices;
            }
            else if (p_sPath == NintendoManufacturer)
            {
                l_aDevices = Nintendo_devices;
            }
            else if (p_sPath == NokiaManufacturer)
            {
                l_aDevices = Nokia_devices;
            }
            else if (p_sPath == PalmManufacturer)
            {
                l_aDevices = Palm_devices;
            }
            else if (p_sPath == RimManufacturer)
            {
                l_aDevices = RIM_devices;
            }
            else if (p_sPath == SamsungManufacturer)
            {
                l_aDevices = Samsung_devices;
            }
            else if (p_sPath == SonyManufacturer)
            {
                l_aDevices = Sony_devices;
            }

            return l_aDevices;
        }

        /// <summary>
        /// Reports whether a code belongs to a brand, using the per-manufacturer code arrays. Those
        /// arrays hold mixed-case codes, not lowercase keys, so "PSP" with "Sony" returns true
        /// while "psp" with "Sony" returns false. An unknown brand returns false before any scan.
        /// </summary>
        public static bool IsDeviceCodeOfManufacturer(string p_sProfileID , string p_sBrand)
        {
            string[] l_aDevices = null;

            if (p_sBrand == AppleManufacturer)
            {
                l_aDevices = Apple_profilepaths;
            }
            else if (p_sBrand == HtcManufacturer)
            {
                l_aDevices = HTC_profilePaths;
            }
            else if (p_sBrand == LgManufacturer)
            {
                l_aDevices = LG_profilePaths;
            }
            else if (p_sBrand == MicrosoftManufacturer)
            {
                l_aDevices = Microsoft_profilepaths;
            }
            else if (p_sBrand == MotorolaManufacturer)
            {
                l_aDevices = Motorola_profilepaths;
            }
            else if (p_sBrand == NintendoManufacturer)
            {
                l_aDevices = Nintendo_profilepaths;
            }
            else if (p_sBrand == NokiaManufacturer)
            {
                l_aDevices = Nokia_profilepaths;
            }
            else if (p_sBrand == PalmManufacturer)
            {
                l_aDevices = Palm_profilepaths;
            }
            else if (p_sBrand == RimManufacturer)
            {
                l_aDevices = RIM_profilepaths;
            }
            else if (p_sBrand == SamsungManufacturer)
            {
                l_aDevices = Samsung_profilepaths;
            }
            else if (p_sBrand == SonyManufacturer)
            {
                l_aDevices = Sony_profilepaths;
            }

            // An unrecognised brand reaches this point with no array selected; returning here
            // keeps the loop below from reading Length on null.
            if (l_aDevices == null)
            {
                return false;
            }

            // Exact linear comparison over a short list; the largest list, Apple's, holds fifteen
            // codes.
            for (int c = 0; c < l_aDevices.Length; c++)
            {
                if (p_sProfileID == l_aDevices[c])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tests membership in the code array with exact, case-sensitive comparison; a lowercase
        /// key such as "ps3", a display name, or null returns false.
        /// </summary>
        public static bool IsKnownDeviceCode(string p_sProfileName)
        {
            for (int c = 0; c < Profiles_available.Length; c++)
            {
                if (p_sProfileName == Profiles_available[c])
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Finds the device's index in the code array, reads the converter code at that index, and
        /// returns a new DeviceProfile of the class wired to that converter code. Many devices
        /// share a converter code: for example, "NOK-N96" at index 32 maps to iPodNano_3G and gets
        /// an AppleLegacyDeviceProfile, and "PALM-Pre" at index 44 maps to iPhone_1G and gets an
        /// AppleIPodDevice. Each call builds a fresh instance.
        /// </summary>
        public static DeviceProfile CreateDevice(string p_sProfileName)
        {
            DeviceProfile l_OutputConverter = null;

            // The bound is the converter array's length while the comparison reads the code array,
            // so both arrays must stay the same length.
            for (int c = 0; c < Profiles_converterProfiles.Length; c++)
            {
                if (p_sProfileName == Profiles_available[c])
                {
                    // These tests are separate ifs, not an else-if chain; the converter codes they
                    // compare are distinct, so at most one of them assigns. Every value now in
                    // Profiles_converterProfiles has a branch here, so any known code yields an
                    // object. A converter code added to that array without a matching branch here
                    // leaves the result null.
                    if (Profiles_converterProfiles[c] == IPod5GCode)
                    {
                        l_OutputConverter = new AppleDeviceProfile();
                    }
                    if (Profiles_converterProfiles[c] == IPodNano3GCode)
                    {
                        l_OutputConverter = new AppleLegacyDeviceProfile();
                    }
                    if (Profiles_converterProfiles[c] == IPhone1GCode)
                    {
                        l_OutputConverter = new AppleIPodDevice();
                    }
                    if (Profiles_converterProfiles[c] == AppleTvCode)
                    {
                        l_OutputConverter = new AppleTvDevice();
                    }
                    if (Profiles_converterProfiles[c] == PspCode)
                    {
                        l_OutputConverter = new SonyDeviceProfile2();
                    }
                    if (Profiles_converterProfiles[c] == Ps3Code)
                    {
                        l_OutputConverter = new SonyDeviceProfile();
                    }
                    if (Profiles_converterProfiles[c] == WiiCode)
                    {
                        l_OutputConverter = new WiiDevice();
                    }
                    if (Profiles_converterProfiles[c] == Xbox360Code)
                    {
                        l_OutputConverter = new MicrosoftDeviceProfile();
                    }
                    if (Profiles_converterProfiles[c] == RimPearl8100Code)
                    {
                        l_OutputConverter = new RimDeviceProfile();
                    }
                    if (Profiles_converterProfiles[c] == RimCurve8300Code)
                    {
                        l_OutputConverter = new RimVideoDevice();
                    }
                    if (Profiles_converterProfiles[c] == RimCurve8900Code)
                    {
                        l_OutputConverter = new RimDevice2();
                    }
                    if (Profiles_converterProfiles[c] == RimBold9000Code)
                    {
                        l_OutputConverter = new RimDeviceProfile2();
                    }
                    if (Profiles_converterProfiles[c] == RimStorm9500Code)
                    {
                        l_OutputConverter = new RimDevice();
                    }
                    if (Profiles_converterProfiles[c] == NokN73Code)
                    {
                        l_OutputConverter = new NokiaBasicProfile();
                    }
                    if (Profiles_converterProfiles[c] == NokN95Code)
                    {
                        l_OutputConverter = new NokiaHighProfile();
                    }
                    if (Profiles_converterProfiles[c] == HtcDreamCode)
                    {
                        l_OutputConverter = new HtcDreamDevice();
                    }
                    if (Profiles_converterProfiles[c] == MotoRazrV3iCode)
                    {
                        l_OutputConverter = new MotorolaDevice();
                    }
                    if (Profiles_converterProfiles[c] == LgDareCode)
                    {
                        l_OutputConverter = new LgDareDevice();
                    }
                    if (Profiles_converterProfiles[c] == SeW580iCode)
                    {
                        l_OutputConverter = new SonyDevice();
                    }
                    // Stops at the first matching code; codes are distinct, so no later index
                    // could match anyway.
                    break;
                }
            }

            // Null here means p_sProfileName was not found in Profiles_available, including when a
            // lowercase key or a display name was passed instead of a code.
            return l_OutputConverter;
        }

        #region Profile Path Definitions
        /// <summary>
        /// Mixed-case device codes. Each one appears once in Profiles_available and once in exactly
        /// one manufacturer's code array. Their lowercase forms are the keys in
        /// Profiles_availableProfilePaths, but no code here derives one form from the other.
        /// </summary>
        public const string IPod5GCode = "iPod_5G";
        public const string IPodClassic6GCode = "iPodClassic_6G";
        public const string IPodNano3GCode = "iPodNano_3G";
        public const string IPodNano4GCode = "iPodNano_4G";
        public const string IPodNano5GCode = "iPodNano_5G";
        public const string IPodTouch1GCode = "iPodTouch_1G";
        public const string IPodTouch2GCode = "iPodTouch_2G";
        public const string IPodTouch3GCode = "iPodTouch_3G";
        public const string IPodTouch4GCode = "iPodTouch_4G";
        public const string IPhone1GCode = "iPhone_1G";
        public const string IPhone2GCode = "iPhone_2G";
        public const string IPhone3GCode = "iPhone_3G";
        public const string IPhone4GCode = "iPhone_4G";
        public const string IPad1GCode = "iPad_1G";
        public const string AppleTvCode = "AppleTV";
        public const string PspCode = "PSP";
        public const string PspGoCode = "PSPgo";
        public const string Ps3Code = "PS3";
        public const string WiiCode = "Wii";
        public const string Xbox360Code = "Xbox360";
        public const string Zune1GCode = "Zune_1G";
        public const string Zune2GCode = "Zune_2G";
        public const string ZuneHd1GCode = "ZuneHD_1G";
        public const string RimPearl8100Code = "RIM-Pearl8100";
        public const string RimPearl8200Code = "RIM-Pearl8200";
        public const string RimCurve8300Code = "RIM-Curve8300";
        public const string RimCurve8900Code = "RIM-Curve8900";
        public const string RimBold9000Code = "RIM-Bold9000";
        public const string RimStorm9500Code = "RIM-Storm9500";
        public const string RimTour9630Code = "RIM-Tour9630";
        public const string NokN73Code = "NOK-N73";
        public const string NokN95Code = "NOK-N95";
        public const string NokN96Code = "NOK-N96";
        public const string NokN97Code = "NOK-N97";
        public const string Nok5800Code = "NOK-5800";
        public const string HtcTouchDia1GCode = "HTC-TouchDia_1G";
        public const string HtcTouchDia2GCode = "HTC-TouchDia_2G";
        public const string HtcTouchPro1GCode = "HTC-TouchPro_1G";
        public const string HtcTouchPro2GCode = "HTC-TouchPro_2G";
        public const string HtcFuzeCode = "HTC-Fuze";
        public const string HtcTouchHdCode = "HTC-TouchHD";
        public const string HtcDreamCode = "HTC-Dream";
        public const string HtcG1Code = "HTC-G1";
        public const string HtcMagicCode = "HTC-Magic";
        public const string PalmPreCode = "PALM-Pre";
        public const string MotoRazrV3iCode = "MOTO-RazrV3i";
        public const string LgDareCode = "LG-Dare";
        public const string LgEnvTouchCode = "LG-EnVTouch";
        public const string SamInstinctCode = "SAM-Instinct";
        public const string SeW580iCode = "SE-W580i";






        /// <summary>
        /// Text shown for each device. A display name is paired with a code only by sharing an
        /// index in Profiles_availableProfileNames and Profiles_available, not by constant name, so
        /// array order alone sets the pairing.
        /// </summary>
        public const string IPod5GDisplayName = "iPod (5th Generation)";
        public const string IPodClassic6GDisplayName = "iPod Classic (6th Generation)";
        public const string IPodNano3GDisplayName = "iPod Nano (3rd Generation)";
        public const string IPodNano4GDisplayName = "iPod Nano (4th Generation)";
        public const string IPodNano5GDisplayName = "iPod Nano (5th Generation)";
        public const string IPodTouch1GDisplayName = "iPod Touch (1st Generation)";
        public const string IPodTouch2GDisplayName = "iPod Touch (2nd Generation)";
        public const string IPodTouch3GDisplayName = "iPod Touch (3rd Generation)";
        public const string IPodTouch4GDisplayName = "iPod Touch (4th Generation)";
        public const string IPhone2GDisplayName = "iPhone (2G)";
        public const string IPhone3GDisplayName = "iPhone 3G";
        public const string IPhone3GsDisplayName = "iPhone 3GS";
        public const string IPhone4DisplayName = "iPhone 4";
        public const string IPad1GDisplayName = "iPad (1st Generation)";
        public const string AppleTvDisplayName = "Apple TV";
        public const string PspDisplayName = "PSP (PlayStation Portable)";
        public const string PspGoDisplayName = "PSPgo (PlayStation Portable Go)";
        public const string Ps3DisplayName = "PS3 (PlayStation 3)";
        public const string WiiDisplayName = "Wii";
        public const string Xbox360DisplayName = "Xbox 360";
        public const string Zune1GDisplayName = "Zune (1st Generation)";
        public const string Zune2GDisplayName = "Zune (2nd Generation)";
        public const string ZuneHd1GDisplayName = "Zune HD (1st Generation)";
        public const string RimPearl8100DisplayName = "BlackBerry Pearl 8100";
        public const string RimPearl8200DisplayName = "BlackBerry Pearl 8200";
        public const string RimPearl8300DisplayName = "BlackBerry Pearl 8300";
        public const string RimCurve8900DisplayName = "BlackBerry Curve 8900";
        public const string RimBold9000DisplayName = "BlackBerry Bold 9000";
        public const string RimStorm9500DisplayName = "BlackBerry Storm 9500";
        public const string RimTour9630DisplayName = "BlackBerry Tour 9630";
        public const string NokN73DisplayName = "N73";
        public const string NokN95DisplayName = "N95";
        public const string NokN96DisplayName = "N96";
        public const string NokN97DisplayName = "N97";
        public const string Nok5800DisplayName = "Nokia 5800 XpressMusic";
        public const string HtcTouchDiamondDisplayName = "HTC Touch Diamond";
        public const string HtcTouchDiamond2DisplayName = "HTC Touch Diamond2";
        public const string HtcTouchProDisplayName = "HTC Touch Pro";
        public const string HtcTouchPro2DisplayName = "HTC Touch Pro2";
        public const string HtcFuzeDisplayName = "HTC Fuze";
        public const string HtcTouchHdDisplayName = "HTC Touch HD";
        public const string HtcDreamDisplayName = "HTC Dream";
        public const string HtcG1DisplayName = "T-Mobile G1";
        public const string HtcMagicDisplayName = "HTC Magic";
        public const string PalmPreDisplayName = "Palm Pre";
        public const string MotoRazrDisplayName = "Motorola RAZR";
        public const string LgDareDisplayName = "LG Dare";
        public const string LgEnvTouchDisplayName = "LG enV Touch";
        public const string SamInstinctDisplayName = "Samsung Instinct";
        public const string SeW580iDisplayName = "Sony Ericsson W580i";






        /// <summary>
        /// Manufacturer keys accepted by DeviceNamesByManufacturer and IsDeviceCodeOfManufacturer.
        /// Both methods compare exactly, so callers must pass these values exactly as written.
        /// </summary>
        public const string AppleManufacturer = "Apple";
        public const string HtcManufacturer = "HTC";
        public const string LgManufacturer = "LG";
        public const string MicrosoftManufacturer = "Microsoft";
        public const string MotorolaManufacturer = "Motorola";
        public const string NintendoManufacturer = "Nintendo";
        public const string NokiaManufacturer = "Nokia";
        public const string PalmManufacturer = "Palm";
        public const string RimManufacturer = "RIM";
        public const string SamsungManufacturer = "Samsung";
        public const string SonyManufacturer = "Sony";
        #endregion

        #region Profiles available
        /// <summary>
        /// Master list of codes; its order defines the row index used by every other array in this
        /// region. Adding a device means inserting an entry at the same position in all six arrays,
        /// and adding it to one manufacturer's code array and name array.
        /// </summary>
        private static string[] Profiles_available = new string[] {
            IPod5GCode,
            IPodClassic6GCode,
            IPodNano3GCode,
            IPodNano4GCode,
            IPodNano5GCode,
            IPodTouch1GCode,
            IPodTouch2GCode,
            IPodTouch3GCode,
            IPodTouch4GCode,
            IPhone1GCode,
            IPhone2GCode,
            IPhone3GCode,
            IPhone4GCode,
            IPad1GCode,
            AppleTvCode,
            PspCode,
            PspGoCode,
            Ps3Code,
            WiiCode,
            Xbox360Code,
            Zune1GCode,
            Zune2GCode,
            ZuneHd1GCode,
            RimPearl8100Code,
            RimPearl8200Code,
            RimCurve8300Code,
            RimCurve8900Code,
            RimBold9000Code,
            RimStorm9500Code,
            RimTour9630Code,
            NokN73Code,
            NokN95Code,
            NokN96Code,
            NokN97Code,
            Nok5800Code,
            HtcTouchDia1GCode,
            HtcTouchDia2GCode,
            HtcTouchPro1GCode,
            HtcTouchPro2GCode,
            HtcFuzeCode,
            HtcTouchHdCode,
            HtcDreamCode,
            HtcG1Code,
            HtcMagicCode,
            PalmPreCode,
            MotoRazrV3iCode,
            LgDareCode,
            LgEnvTouchCode,
            SamInstinctCode,
            SeW580iCode
        };

        /// <summary>
        /// Display names in code order. These are the match key for CodeFromDisplayName,
        /// LowerCodeFromDisplayName and EncodingPresetFromDisplayName, so each name must be unique
        /// for those lookups to reach the right row.
        /// </summary>
        private static string[] Profiles_availableProfileNames = new string[] {
            IPod5GDisplayName,
            IPodClassic6GDisplayName,
            IPodNano3GDisplayName,
            IPodNano4GDisplayName,
            IPodNano5GDisplayName,
            IPodTouch1GDisplayName,
            IPodTouch2GDisplayName,
            IPodTouch3GDisplayName,
            IPodTouch4GDisplayName,
            IPhone2GDisplayName,
            IPhone3GDisplayName,
            IPhone3GsDisplayName,
            IPhone4DisplayName,
            IPad1GDisplayName,
            AppleTvDisplayName,
            PspDisplayName,
            PspGoDisplayName,
            Ps3DisplayName,
            WiiDisplayName,
            Xbox360DisplayName,
            Zune1GDisplayName,
            Zune2GDisplayName,
            ZuneHd1GDisplayName,
            RimPearl8100DisplayName,
            RimPearl8200DisplayName,
            RimPearl8300DisplayName,
            RimCurve8900DisplayName,
            RimBold9000DisplayName,
            RimStorm9500DisplayName,
            RimTour9630DisplayName,
            NokN73DisplayName,
            NokN95DisplayName,
            NokN96DisplayName,
            NokN97DisplayName,
            Nok5800DisplayName,
            HtcTouchDiamondDisplayName,
            HtcTouchDiamond2DisplayName,
            HtcTouchProDisplayName,
            HtcTouchPro2DisplayName,
            HtcFuzeDisplayName,
            HtcTouchHdDisplayName,
            HtcDreamDisplayName,
            HtcG1DisplayName,
            HtcMagicDisplayName,
            PalmPreDisplayName,
            MotoRazrDisplayName,
            LgDareDisplayName,
            LgEnvTouchDisplayName,
            SamInstinctDisplayName,
            SeW580iDisplayName
        };

        /// <summary>
        /// For each row, the converter code whose branch in CreateDevice builds that device's
        /// DeviceProfile. Values repeat (indices 32 to 40 all use iPodNano_3G), and each value must
        /// be one that CreateDevice tests for.
        /// </summary>
        private static string[] Profiles_converterProfiles = new string[] {
            IPod5GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            IPhone1GCode,
            IPhone1GCode,
            IPhone1GCode,
            AppleTvCode,
            IPhone1GCode,
            IPhone1GCode,
            IPhone1GCode,
            AppleTvCode,
            AppleTvCode,
            AppleTvCode,
            PspCode,
            PspCode,
            Ps3Code,
            WiiCode,
            Xbox360Code,
            IPodNano3GCode,
            IPodNano3GCode,
            AppleTvCode,
            RimPearl8100Code,
            RimPearl8100Code,
            RimCurve8300Code,
            RimCurve8900Code,
            RimBold9000Code,
            RimStorm9500Code,
            RimCurve8900Code,
            NokN73Code,
            NokN95Code,
            IPodNano3GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            IPodNano3GCode,
            HtcDreamCode,
            HtcDreamCode,
            HtcDreamCode,
            IPhone1GCode,
            MotoRazrV3iCode,
            LgDareCode,
            IPodNano3GCode,
            LgDareCode,
            SeW580iCode
        };

        /// <summary>
        /// Lowercase keys in code order; the entry at index 0 equals the fallback returned by
        /// LowerCodeFromCode and LowerCodeFromDisplayName.
        /// </summary>
        private static string[] Profiles_availableProfilePaths = new string[] {
            "ipod_5g",
            "ipodclassic_6g",
            "ipodnano_3g",
            "ipodnano_4g",
            "ipodnano_5g",
            "ipodtouch_1g",
            "ipodtouch_2g",
            "ipodtouch_3g",
            "ipodtouch_4g",
            "iphone_1g",
            "iphone_2g",
            "iphone_3g",
            "iphone_4g",
            "ipad_1g",
            "appletv",
            "psp",
            "pspgo",
            "ps3",
            "wii",
            "xbox360",
            "zune_1g",
            "zune_2g",
            "zunehd_1g",
            "rim-pearl8100",
            "rim-pearl8200",
            "rim-curve8300",
            "rim-curve8900",
            "rim-bold9000",
            "rim-storm9500",
            "rim-tour9630",
            "nok-n73",
            "nok-n95",
            "nok-n96",
            "nok-n97",
            "nok-5800",
            "htc-touchdia_1g",
            "htc-touchdia_2g",
            "htc-touchpro_1g",
            "htc-touchpro_2g",
            "htc-fuze",
            "htc-touchhd",
            "htc-dream",
            "htc-g1",
            "htc-magic",
            "palm-pre",
            "moto-razrv3i",
            "lg-dare",
            "lg-envtouch",
            "sam-instinct",
            "se-w580i"
        };

        /// <summary>
        /// Per-device titles in code order, read only by ConverterTitleFromCode. Duplicates are
        /// allowed, since no method looks up a device by its title.
        /// </summary>
        private static string[] Profiles_Names = new string[] {
            "Zalnetra iPod Converter",
            "Zalnetra iPod classic Converter",
            "Zalnetra iPod nano Converter",
            "Zalnetra iPod nano Converter",
            "Zalnetra iPod nano Converter",
            "Zalnetra iPod touch Converter",
            "Zalnetra iPod touch Converter",
            "Zalnetra iPod touch Converter",
            "Zalnetra iPod touch Converter",
            "Zalnetra iPhone Converter",
            "Zalnetra iPhone 3G Converter",
            "Zalnetra iPhone 3GS Converter",
            "Zalnetra iPhone 4 Converter",
            "Zalnetra iPad Converter",
            "Zalnetra Apple TV Converter",
            "PSP Video 9",
            "PSPgo Video 9",
            "PS3 Video 9",
            "Wii Video 9",
            "Zalnetra Xbox 360 Converter",
            "Zalnetra Zune Converter",
            "Zalnetra Zune Converter",
            "Zalnetra Zune HD Converter",
            "Zalnetra BlackBerry Converter",
            "Zalnetra BlackBerry Pearl Converter",
            "Zalnetra BlackBerry Curve Converter",
            "Zalnetra BlackBerry Curve Converter",
            "Zalnetra BlackBerry Bold Converter",
            "Zalnetra BlackBerry Storm Converter",
            "Zalnetra BlackBerry Tour Converter",
            "Zalnetra Nokia Converter",
            "Zalnetra N95 Converter",
            "Zalnetra N96 Converter",
            "Zalnetra N97 Converter",
            "Zalnetra Nokia 5800 XpressMusic Converter",
            "Zalnetra HTC Touch Diamond Converter",
            "Zalnetra HTC Touch Diamond2 Converter",
            "Zalnetra HTC Touch Pro Converter",
            "Zalnetra HTC Touch Pro2 Converter",
            "Zalnetra HTC Fuze Converter",
            "Zalnetra HTC Converter",
            "Zalnetra Android Converter",
            "Zalnetra T-Mobile G1 Converter",
            "Zalnetra HTC Magic Converter",
            "Zalnetra Palm Pre Converter",
            "Zalnetra Motorola RAZR Converter",
            "Zalnetra LG Dare Converter",
            "Zalnetra LG enV Touch Converter",
            "Zalnetra Samsung Instinct Converter",
            "Zalnetra Sony Ericsson W580i Converter"
        };

        /// <summary>
        /// Per-device encoding preset labels in code order, read only by
        /// EncodingPresetFromDisplayName.
        /// </summary>
        private static string[] Profile_DefaultProfile = new string[] {
         "H.264 QVGA 768kbps Stereo/128kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 720p 2048kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 720p 2048kbps Stereo/128kbps",
         "H.264 720p 2048kbps Stereo/128kbps",
         "H.264 720p 2048kbps Stereo/128kbps",
         "MPEG-4 AVC 320x240 768kbps Stereo/128kbps",
         "MPEG-4 AVC 320x240 768kbps Stereo/128kbps",
         "Xvid 1080p 2048kbps Stereo/192kbps",
         "MJPEG 2048kbps Stereo/192kbps",
         "Xvid 720p 2048kbps Stereo/192kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "MPEG4 240x320 768kbps Stereo/128kbps",
         "MPEG4 240x320 768kbps Stereo/128kbps",
         "MPEG4 QVGA 768kbps Stereo/128kbps",
         "H.264 480x360 768kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 480x360 768kbps Stereo/128kbps",
         "H.264 480x360 768kbps Stereo/128kbps",
         "MPEG4 QVGA 512kbps Stereo/128kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "H.264 VGA 1024kbps Stereo/128kbps",
         "H.264 VGA 1024kbps Stereo/128kbps",
         "H.264 VGA 1024kbps Stereo/128kbps",
         "H.264 VGA 1024kbps Stereo/128kbps",
         "H.264 VGA 1024kbps Stereo/128kbps",
         "H.264 VGA 1024kbps Stereo/128kbps",
         "H.264 VGA 1024kbps Stereo/128kbps",
         "H.264 VGA 1024kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "H.264 480x320 768kbps Stereo/128kbps",
         "MPEG4 128x96 80kbps Stereo/48kbps",
         "MPEG4 QVGA 384kbps Stereo/128kbps",
         "H.264 QVGA 768kbps Stereo/128kbps",
         "MPEG4 QVGA 384kbps Stereo/128kbps",
         "MPEG4 176x144 128kbps Stereo/128kbps"
        };

        #endregion

        #region Devices available

        /// <summary>
        /// Per-manufacturer code lists read by IsDeviceCodeOfManufacturer. The entries are the
        /// mixed-case code constants, and every code in Profiles_available appears in exactly one
        /// of these lists.
        /// </summary>
        private static string[] Apple_profilepaths = new string[] {
            IPod5GCode,
            IPodClassic6GCode,
            IPodNano3GCode,
            IPodNano4GCode,
            IPodNano5GCode,
            IPodTouch1GCode,
            IPodTouch2GCode,
            IPodTouch3GCode,
            IPodTouch4GCode,
            IPhone1GCode,
            IPhone2GCode,
            IPhone3GCode,
            IPhone4GCode,
            IPad1GCode,
            AppleTvCode
        };

        private static string[] HTC_profilePaths = new string[] {
            HtcTouchDia1GCode,
            HtcTouchDia2GCode,
            HtcTouchPro1GCode,
            HtcTouchPro2GCode,
            HtcFuzeCode,
            HtcTouchHdCode,
            HtcDreamCode,
            HtcG1Code,
            HtcMagicCode
        };

        private static string[] LG_profilePaths = new string[] {
            LgDareCode,
            LgEnvTouchCode
        };

        
        /// <summary>
        /// Holds the Xbox 360 alongside the three Zune codes, so the Microsoft group covers both
        /// kinds of device.
        /// </summary>
        private static string[] Microsoft_profilepaths = new string[] {
            Zune1GCode,
            Zune2GCode,
            ZuneHd1GCode,
            Xbox360Code
        };
        
        
        private static string[] Motorola_profilepaths = new string[] {
            MotoRazrV3iCode
        };

        
        private static string[] Nintendo_profilepaths = new string[] {
            WiiCode
        };

        
        private static string[] Nokia_profilepaths = new string[] {
            NokN73Code,
            NokN95Code,
            NokN96Code,
            NokN97Code,
            Nok5800Code
        };

        
        private static string[] Palm_profilepaths = new string[] {
            PalmPreCode
        };

        
        private static string[] RIM_profilepaths = new string[] {
            RimPearl8100Code,
            RimPearl8200Code,
            RimCurve8300Code,
            RimCurve8900Code,
            RimBold9000Code,
            RimStorm9500Code,
            RimTour9630Code
        };

        
        private static string[] Samsung_profilepaths = new string[] {
            SamInstinctCode
        };

        
        /// <summary>
        /// Groups the three PlayStation codes with "SE-W580i", so a check against "Sony" accepts
        /// that phone as well.
        /// </summary>
        private static string[] Sony_profilepaths = new string[] {
            PspCode,
            PspGoCode,
            Ps3Code,
            SeW580iCode
        };






        /// <summary>
        /// Per-manufacturer display-name lists returned by DeviceNamesByManufacturer. Each list
        /// follows the same order as that manufacturer's code list above, though no method pairs
        /// the two lists by index.
        /// </summary>
        private static string[] Apple_devices = new string[] {
            IPod5GDisplayName,
            IPodClassic6GDisplayName,
            IPodNano3GDisplayName,
            IPodNano4GDisplayName,
            IPodNano5GDisplayName,
            IPodTouch1GDisplayName,
            IPodTouch2GDisplayName,
            IPodTouch3GDisplayName,
            IPodTouch4GDisplayName,
            IPhone2GDisplayName,
            IPhone3GDisplayName,
            IPhone3GsDisplayName,
            IPhone4DisplayName,
            IPad1GDisplayName,
            AppleTvDisplayName
        };

        private static string[] HTC_devices = new string[] {
            HtcTouchDiamondDisplayName,
            HtcTouchDiamond2DisplayName,
            HtcTouchProDisplayName,
            HtcTouchPro2DisplayName,
            HtcFuzeDisplayName,
            HtcTouchHdDisplayName,
            HtcDreamDisplayName,
            HtcG1DisplayName,
            HtcMagicDisplayName
        };

        private static string[] LG_devices = new string[] {
            LgDareDisplayName,
            LgEnvTouchDisplayName
        };
       
        
        private static string[] Microsoft_devices = new string[] {
            Zune1GDisplayName,
            Zune2GDisplayName,
            ZuneHd1GDisplayName,
            Xbox360DisplayName
        };
        
        
        private static string[] Motorola_devices = new string[] {
            MotoRazrDisplayName
        };
        
        
        private static string[] Nintendo_devices = new string[] {
            WiiDisplayName
        };
       
        
        private static string[] Nokia_devices = new string[] {
            NokN73DisplayName,
            NokN95DisplayName,
            NokN96DisplayName,
            NokN97DisplayName,
            Nok5800DisplayName
        };
        
        
        private static string[] Palm_devices = new string[] {
            PalmPreDisplayName
        };
        
        
        private static string[] RIM_devices = new string[] {
            RimPearl8100DisplayName,
            RimPearl8200DisplayName,
            RimPearl8300DisplayName,
            RimCurve8900DisplayName,
            RimBold9000DisplayName,
            RimStorm9500DisplayName,
            RimTour9630DisplayName
        };
        
        
        private static string[] Samsung_devices = new string[] {
            SamInstinctDisplayName
        };
        
        
        /// <summary>
        /// Sony's display names follow the same order as Sony_profilepaths, ending with the W580i
        /// phone after the three PlayStation entries.
        /// </summary>
        private static string[] Sony_devices = new string[] {
            PspDisplayName,
            PspGoDisplayName,
            Ps3DisplayName,
            SeW580iDisplayName
        };

        #endregion
    }
}
