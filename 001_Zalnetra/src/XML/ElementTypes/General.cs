/*
 * XML form of the general options; XmlSerializer uses the empty constructor, and the other
 * constructor copies the tray flag from the store.
 */
using System.Xml.Serialization;

using Zalnetra.Settings;

namespace Zalnetra.XML.ElementTypes
{
	public class General
	{
		[System.Xml.Serialization.XmlElement("HideToSystemTray")]
		public bool HideToSystemTray;

		public General()
		{
		}

		public General(AppSettings store)
		{
			HideToSystemTray = store.GetUiSettings().GetGeneralOptions().GetHideToSystemTray();
		}
	}
}
