/*
 * XML form of the window bounds, with the four integers written as Top, Left, Width and Height
 * elements.
 */
using Zalnetra.Settings;
using System.Xml.Serialization;

namespace Zalnetra.XML.ElementTypes
{
	public class WindowState
	{
		[System.Xml.Serialization.XmlElement("Top")]
		public int Top;

		[System.Xml.Serialization.XmlElement("Left")]
		public int Left;

		[System.Xml.Serialization.XmlElement("Width")]
		public int Width;

		[System.Xml.Serialization.XmlElement("Height")]
		public int Height;

		public WindowState()
		{
		}

		/// <summary>
		/// Copies each value from the store's window bounds when constructed; later changes to
		/// those bounds do not reach this object.
		/// </summary>
		public WindowState(AppSettings store)
		{
			Top = store.GetUiSettings().GetWindowBounds().GetTop();
			Left = store.GetUiSettings().GetWindowBounds().GetLeft();
			Width = store.GetUiSettings().GetWindowBounds().GetWidth();
			Height = store.GetUiSettings().GetWindowBounds().GetHeight();
		}
	}
}
