/*
 * Groups the user-interface settings: first-run flag, title, device, window bounds and general
 * options, each given a non-null starting value.
 */
namespace Zalnetra.Settings
{
	public class UiSettings
	{
		private bool firstRun;
		public string Title;
		public string Device;
		private WindowBounds bounds;
		private Zalnetra.Settings.GeneralOptions general;

		public UiSettings()
		{
			firstRun = false;
			Title = "";
			Device = "";
			bounds = new WindowBounds();
			general = new GeneralOptions();
		}

		public bool GetFirstRun()
		{
			return firstRun;
		}

		public string GetTitle()
		{
			return Title;
		}

		public string GetDevice()
		{
			return Device;
		}

		/// <summary>
		/// There is no setter for the bounds or the general options, so callers change them in
		/// place through the returned object.
		/// </summary>
		public WindowBounds GetWindowBounds()
		{
			return bounds;
		}

		public Zalnetra.Settings.GeneralOptions GetGeneralOptions()
		{
			return general;
		}

		public void SetFirstRun(bool value)
		{
			firstRun = value;
		}

		public void SetTitle(string value)
		{
			Title = value;
		}

		public void SetDevice(string value)
		{
			Device = value;
		}
	}
}
