/*
 * Serializes a ToolProfile to XML as arg, name and profile attributes, and rebuilds one from them;
 * the public parameterless constructor lets XmlSerializer create instances.
 */
using System.Xml.Serialization;
using Zalnetra.Settings;

namespace Zalnetra.XML.ElementTypes
{
	public class Device
	{
        [XmlAttribute("arg")]
        public string arg;

        [XmlAttribute("name")]
        public string name;

        [XmlAttribute("profile")]
        public string profile;

        public Device()
        {

        }

        public static Device getXMLProfile(ToolProfile device)
        {
            Device d = new Device();

            d.arg = device.GetArgument();
            d.name = device.GetName();
            d.profile = device.GetProfile();

            return d;
        }

        /// <summary>
        /// Each call builds a new ToolProfile from the current field values.
        /// </summary>
        public ToolProfile getDevice()
        {
            ToolProfile d = new ToolProfile(arg, name, profile);

            return d;
        }
	}
}
