/*
 * Serializes a table of ToolProfile objects, keyed by each profile's argument, to and from an XML
 * DeviceList file. XmlSerializer reads and writes the Devices property, which converts between the
 * table and Device elements in both directions.
 */
using System;
using System.Xml.Serialization;
using Zalnetra.XML.ElementTypes;
using Zalnetra.Settings;
using System.Collections;

namespace Zalnetra.XML.RootTypes
{
	[XmlRootAttribute("DeviceList")]
	public class DeviceList
	{
        private Hashtable devices;


        public DeviceList()
        {
            this.devices = new Hashtable();
        }

        /// <summary>
        /// Keeps the caller's table itself rather than a copy.
        /// </summary>
        public DeviceList(Hashtable devices)
        {
            this.devices = devices;
        }

        [XmlElement("device")]
        public Zalnetra.XML.ElementTypes.Device[] Devices
        {
            get
            {
                Zalnetra.XML.ElementTypes.Device[] devicesArr = new Zalnetra.XML.ElementTypes.Device[devices.Count];
                ToolProfile[] devicesObjs = new ToolProfile[devices.Count];

                // Array order follows the Hashtable's own enumeration, so the saved device order
                // is not the order of insertion.
                devices.Values.CopyTo(devicesObjs, 0);
                for (int i = 0; i < devices.Count; i++)
                {
                    devicesArr[i] = Zalnetra.XML.ElementTypes.Device.getXMLProfile(devicesObjs[i]);
                }

                return devicesArr;
            }
            set
            {
                // A null array leaves the current table untouched.
                if (value == null) return;
                Zalnetra.XML.ElementTypes.Device[] devicesArr = value;

                devices.Clear();
                foreach (Zalnetra.XML.ElementTypes.Device ele in devicesArr)
                {
                    ToolProfile device = ele.getDevice();
                    // Hashtable.Add throws on a repeated argument, so two devices with the same
                    // argument stop the load after the table has already been cleared.
                    devices.Add(device.GetArgument(), device);
                }
            }
        }

        public static void saveDeviceList(Hashtable devices, string applicationPath, string file)
        {

            System.Xml.Serialization.XmlSerializer settingsSaver = new
                System.Xml.Serialization.XmlSerializer(typeof(DeviceList));

            System.IO.TextWriter w = new System.IO.StreamWriter(System.IO.Path.Combine(applicationPath, file));

            settingsSaver.Serialize(w, new DeviceList(devices));
            w.Close();
        }

        public static Hashtable loadDeviceList(string applicationPath, string file)
        {

            DeviceList devList = null;

            System.Xml.Serialization.XmlSerializer settingsLoader = new
                System.Xml.Serialization.XmlSerializer(typeof(DeviceList));

            System.IO.TextReader w = new System.IO.StreamReader(System.IO.Path.Combine(applicationPath, file));

            try
            {
                // The finally block closes the reader even when deserialization throws, and the
                // exception still reaches the caller.
                devList = (DeviceList)settingsLoader.Deserialize(w);
            }
            finally
            {
                w.Close();
            }

            // The table returned is the one the Devices setter filled.
            return devList.getHashtable();
        }

        public Hashtable getHashtable()
        {
            return devices;
        }
	}
}
