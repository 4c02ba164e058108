/*
 * Holds the one general option, hiding to the system tray, which is false until set.
 */
namespace Zalnetra.Settings
{
	public class GeneralOptions
	{
		private bool hideToSystemTray;

		public bool GetHideToSystemTray()
		{
			return hideToSystemTray;
		}

		public void SetHideToSystemTray(bool value)
		{
			hideToSystemTray = value;
		}
	}
}
