/*
 * XML form of the user-interface settings, filled in from the store's UI settings in a single
 * pass.
 */
using Zalnetra.Settings;
using System.Xml.Serialization;

namespace Zalnetra.XML.ElementTypes
{
	public class UserInterface
	{
		[System.Xml.Serialization.XmlElement("FirstRun")]
		public bool firstRun;

		[System.Xml.Serialization.XmlElement("Title")]
		public string title;

		[System.Xml.Serialization.XmlElement("Device")]
		public string device;

		[System.Xml.Serialization.XmlElement("WindowState")]
		public Zalnetra.XML.ElementTypes.WindowState windowState;

		[System.Xml.Serialization.XmlElement("General")]
		public Zalnetra.XML.ElementTypes.General general;

		public UserInterface()
		{
		}

		/// <summary>
		/// Builds the nested WindowState and General elements from the same store; each XmlElement
		/// attribute fixes the element name, so the lowercase field names do not appear in the XML.
		/// </summary>
		public UserInterface(AppSettings store)
		{
			firstRun = store.GetUiSettings().GetFirstRun();
			title = store.GetUiSettings().GetTitle();
			device = store.GetUiSettings().GetDevice();
			windowState = new Zalnetra.XML.ElementTypes.WindowState(store);
			general = new General(store);
		}
	}
}
