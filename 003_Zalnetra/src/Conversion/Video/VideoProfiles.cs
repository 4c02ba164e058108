/*
 * Defines the video profile names as string constants, with Unrestricted alongside the named
 * profiles, so each name is spelled in one place.
 */
namespace Zalnetra.Conversion.Video
{
    public class VideoProfiles
    {
        public const string UnrestrictedProfile = "Unrestricted";
        public const string SimpleProfile = "Simple Profile";
        public const string BaselineProfile = "Baseline Profile";
        public const string MainProfile = "Main Profile";
        public const string HighProfile = "High Profile";
        public const string AdvancedSimpleProfile = "Advanced Simple Profile";
    }
}
