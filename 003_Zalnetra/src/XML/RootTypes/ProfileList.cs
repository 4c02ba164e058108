using System;
using System.Collections;
using System.Collections.Generic;

namespace Zalnetra.XML.RootTypes
{
    /// <summary>
    /// Root Node is "ProfileList"
    /// This XMLClass represents a list of Profile XML Elements
    /// </summary>
    [System.Xml.Serialization.XmlRoot("ProfileList")]
    public class ProfileList
    {
        /// <summary>
        /// Keyed by ConversionSettings.GetName(), with ConversionSettings values. The XML form is
        /// built from this table and written back into it.
        /// </summary>
        private System.Collections.Hashtable profiles;

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor.
        /// </summary>
        public ProfileList() { profiles = new Hashtable(); }
        /// <summary>
        /// Keeps the given table itself rather than a copy, so later changes to it show up when
        /// serializing.
        /// </summary>
        public ProfileList(System.Collections.Hashtable profiles) { this.profiles = profiles; }

        /// <summary>
        /// Sets/Gets the Profiles array of XML-Native XMLElementProfile variables (XML Serializable)
        /// To set this, use an array of XMLElementProfiles
        /// To get this, you'll get an array of XMLElementProfiles
        /// To use as a Hashtable, use getHashtable().
        /// </summary>
        [System.Xml.Serialization.XmlElement("profile")]
        public Zalnetra.XML.ElementTypes.Profile[] Profiles
        {
            get
            {
                Zalnetra.XML.ElementTypes.Profile[] profiles = new Zalnetra.XML.ElementTypes.Profile[this.profiles.Count];
                Zalnetra.Conversion.Video.ConversionSettings[] ok = new Zalnetra.Conversion.Video.ConversionSettings[this.profiles.Count];

                // CopyTo throws InvalidCastException if any value is not a ConversionSettings. The
                // order follows Hashtable enumeration, so profiles are written in no fixed order.
                this.profiles.Values.CopyTo(ok, 0);

                for (int i = 0; i < this.profiles.Count; i++)
                {
                    profiles[i] = Zalnetra.XML.ElementTypes.Profile.getXMLProfile(ok[i]);
                }

                return profiles;
            }
            set
            {
                if (value == null)
                    return;
                Zalnetra.XML.ElementTypes.Profile[] profiles = (Zalnetra.XML.ElementTypes.Profile[])value;
                // Replaces the whole table. Add throws ArgumentException when two profiles share a
                // name, which leaves the table partly filled.
                this.profiles.Clear();
                foreach (Zalnetra.XML.ElementTypes.Profile k in profiles)
                {                    
                    Zalnetra.Conversion.Video.ConversionSettings r = k.getProfile();
                    this.profiles.Add(r.GetName(), r);
                }
            }
        }

        /// <summary>
        /// Static method to serialize the ProfileList class into an XML file, given a Hashtable
        /// </summary>
        /// <param name="profiles">Hashtable of Profiles to be saved as an XML File</param>
        /// <param name="applicationPath">Path of application</param>
        /// <param name="file">name of file (name.xml)</param>
        public static void saveProfileList(Hashtable profiles, string applicationPath, string file)
        {
            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(Zalnetra.XML.RootTypes.ProfileList));

            System.IO.TextWriter w = new System.IO.StreamWriter(System.IO.Path.Combine(applicationPath, file));
            s.Serialize(w, new ProfileList(profiles));
            w.Close();
        }

        /// <summary>
        /// Gets the Hashtable of an XML File that has the node "ProfileList"
        /// </summary>
        /// <param name="file">An XML File</param>
        /// <returns>Hashtable of Profile.cs</returns>
        public static Hashtable loadProfileList(string applicationPath, string file)
        {
            Zalnetra.XML.RootTypes.ProfileList ok = null;

            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(Zalnetra.XML.RootTypes.ProfileList));
            // A missing file throws here, before the try, so no reader is left open.
            System.IO.TextReader r = new System.IO.StreamReader(System.IO.Path.Combine(applicationPath, file));
            try
            {
                ok = (Zalnetra.XML.RootTypes.ProfileList)s.Deserialize(r);
            }
            finally
            {
                r.Close();
            }

            return ok.getHashtable();
        }

        /// <summary>
        /// Retrieves the collection of Profiles for this Profile List as a Hashtable
        /// </summary>
        /// <returns></returns>
        public System.Collections.Hashtable getHashtable()
        {
            // Returns the live table, not a copy, so changes made by the caller change this list.
            return this.profiles;
        }
    }
}
