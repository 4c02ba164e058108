using System;
using System.Xml.Serialization;
using Zalnetra.Conversion.Video;

namespace Zalnetra.XML.ElementTypes
{
	/// <summary>
	/// XML form of one conversion profile. Each public field becomes an attribute whose name is set
	/// by its XmlAttribute, so those names are the file format. Renaming one makes existing files
	/// load with that field at its default.
	/// </summary>
	public class Profile
	{

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor. Attributes missing from a file
		/// leave strings null, numbers 0 and flags false.
		/// </summary>
		public Profile()
		{
		}


        /// <summary>
        /// Gets and Sets the Profile Name
        /// </summary>
        [XmlAttribute("name")]
        public string name;
		
        /// <summary>
        /// Gets and Sets the Encoder for this File
        /// </summary>
        [XmlAttribute("encoder")]
        public string encoder;
		

        /// <summary>
        /// Gets and Sets the Position
        /// </summary>
        [XmlAttribute("position")]
        public int position;
		


        /// <summary>
        /// Gets and Sets the Duration
        /// </summary>
        [XmlAttribute("duration")]
        public int duration;
		

        /// <summary>
        /// Gets and Sets the results for the Video Codec
        /// </summary>
        [XmlAttribute("vcodec")]
        public string vcodec;
		
        /// <summary>
        /// Gets and Sets the selected Video Profile
        /// </summary>
        [XmlAttribute("vprofile")]
        public string vprofile;
		

        /// <summary>
        /// Gets and Sets the selected Video Level
        /// </summary>
        [XmlAttribute("vlevel")]
        public string vlevel;

        /// <summary>
        /// Gets and Sets the Mode Selected, i.e Constant Bitrate
        /// or Constant Quantizer
        /// </summary>
        [XmlAttribute("vmode")]
        public string vmode;
		

        /// <summary>
        /// Gets and Sets the Bitrate in kbit
        /// </summary>
        [XmlAttribute("vbitrate")]
        public int vbitrate;

        /// <summary>
        /// Gets and Sets CRF
        /// </summary>
        [XmlAttribute("vcrf")]
        public double vcrf;

        /// <summary>
        /// Gets and Sets the Constant Quantizer of this
        /// media file
        /// </summary>
        [XmlAttribute("vcqp")]
        public int vcqp;
		

        /// <summary>
        /// Gets and Sets the Width of Desired Media
        /// </summary>
        [XmlAttribute("vwidth")]
        public int vwidth;
			
		
        /// <summary>
        /// Gets and Sets the Height of Desired Media
        /// </summary>
        [XmlAttribute("vheight")]
        public int vheight;


        /// <summary>
        /// Gets and Sets the Aspect Ratio of Desired Media
        /// </summary>
        [XmlAttribute("vaspect")]
        public string vaspect;
		

        /// <summary>
        /// Gets and Sets the Framerate of Desired Media
        /// </summary>
        [XmlAttribute("vframerate")]
        public double vframerate;
		
		
        /// <summary>
        /// Gets and Sets the Enabled setting for Video AutoResizng
        /// </summary>
        [XmlAttribute("varenabled")]
        public bool varenabled;
		

        /// <summary>
        /// Gets and Sets the Max Resolution for Video Autoresizing
        /// </summary>
        [XmlAttribute("varmaxres")]
        public string varmaxres;
		
		
        /// <summary>
        /// Gets and Sets the setting for Video AutoResizng Mod16
        /// </summary>
        [XmlAttribute("varmod16")]
        public bool varmod16;
		
		
        /// <summary>
        /// Gets and Sets the setting for Video AutoResizng by Total Pixels
        /// </summary>
        [XmlAttribute("vartotal")]
        public bool vartotal;
		
		
        /// <summary>
        /// Gets and Sets the Enabled setting for Video Auto Framerate
        /// </summary>
        [XmlAttribute("vafenabled")]
        public bool vafenabled;
		

        /// <summary>
        /// Gets and Sets the Top Crop
        /// </summary>
        [XmlAttribute("vcroptop")]
        public int vcroptop;
		

        /// <summary>
        /// Gets and Sets the Bottom Crop
        /// </summary>
        [XmlAttribute("vcropbottom")]
        public int vcropbottom;
		

        /// <summary>
        /// Gets and Sets the Left Crop
        /// </summary>
        [XmlAttribute("vcropleft")]
        public int vcropleft;
		

        /// <summary>
        /// Gets and Sets the Right Crop
        /// </summary>
        [XmlAttribute("vcropright")]
        public int vcropright;
		

        /// <summary>
        /// Gets and Sets the Top Padding
        /// </summary>
        [XmlAttribute("vpadtop")]
        public int vpadtop;
		

        /// <summary>
        /// Gets and Sets the Bottom Padding
        /// </summary>
        [XmlAttribute("vpadbottom")]
        public int vpadbottom;
		

        /// <summary>
        /// Gets and Sets the Left Padding
        /// </summary>
        [XmlAttribute("vpadleft")]
        public int vpadleft;
		

        /// <summary>
        /// Gets and Sets the Right Padding
        /// </summary>
        [XmlAttribute("vpadright")]
        public int vpadright;
		

        /// <summary>
        /// Video Command Line Arguements
        /// </summary>
        [XmlAttribute("vcli")]
        public string vcli;

        /// <summary>
        /// Video Command Line Arguements (First Pass)
        /// </summary>
        [XmlAttribute("vcli1")]
        public string vcli1;
		

        /// <summary>
        /// Video Command Line Arguements (Second Pass)
        /// </summary>
        [XmlAttribute("vcli2")]
        public string vcli2;

        /// <summary>
        /// Gets and Sets the Enabled setting for AviSynth
        /// </summary>
        [XmlAttribute("vavsenabled")]
        public bool vavsenabled;
		

        /// <summary>
        /// Gets and Sets the AviSynth Auto Framerate setting
        /// </summary>
        [XmlAttribute("vavsautofps")]
        public bool vavsautofps;


        /// <summary>
        /// Gets and Sets the AviSynth Manual Framerate
        /// </summary>
        [XmlAttribute("vavsmanualfps")]
        public double vavsmanualfps;
		
		
        /// <summary>
        /// Gets and Sets the AviSynth Convert Framerate setting
        /// </summary>
        [XmlAttribute("vavsconvertfps")]
        public bool vavsconvertfps;


        /// <summary>
        /// Gets and Sets the AviSynth Audio Delay
        /// </summary>
        [XmlAttribute("vavsaudiodelay")]
        public double vavsaudiodelay;
		
		
        /// <summary>
        /// Gets and Sets the AviSynth Subtitles setting
        /// </summary>
        [XmlAttribute("vavssubtitles")]
        public bool vavssubtitles;

        /// <summary>
        /// Gets and Sets the Video Buffer Size
        /// </summary>
        [XmlAttribute("vbufsize")]
        public int vbufsize;
		
		
        /// <summary>
        /// Gets and Sets the Minimum Video Bitrate
        /// </summary>
        [XmlAttribute("vminrate")]
        public int vminrate;

        /// <summary>
        /// Gets and Sets the Maximum Video Bitrate
        /// </summary>
        [XmlAttribute("vmaxrate")]
        public int vmaxrate;
		

        /// <summary>
        /// Gets and Sets the Keyframe Interval
        /// </summary>
        [XmlAttribute("vkeyint")]
        public int vkeyint;
		

        /// <summary>
        /// Gets and Sets the Deinterlace setting
        /// </summary>
        [XmlAttribute("vdeinterlace")]
        public bool vdeinterlace;
		

        /// <summary>
        /// Gets and Sets the number of Encoding Threads
        /// </summary>
        [XmlAttribute("vthreads")]
        public int vthreads;
        
        
        /// <summary>
        /// Gets and Sets the CABAC setting
        /// </summary>
        [XmlAttribute("vcabac")]
        public bool vcabac;
        
        /// <summary>
        /// Gets and Sets the VGA UUID setting
        /// </summary>
        [XmlAttribute("vvgauuid")]
        public bool vvgauuid;
		
		
        /// <summary>
        /// Gets and Sets the results for the Audio Codec
        /// </summary>
        [XmlAttribute("acodec")]
        public string acodec;
		

        /// <summary>
        /// Gets and Sets the Mode Selected, i.e Constant Bitrate
        /// or Constant Quantizer
        /// </summary>
        [XmlAttribute("amode")]
        public string amode;
		

        /// <summary>
        /// Gets and Sets the Bitrate in kbit
        /// </summary>
        [XmlAttribute("abitrate")]
        public int abitrate;

        /// <summary>
        /// Gets and Sets the audio mode/number of channels
        /// </summary>
        [XmlAttribute("achannels")]
        public int achannels;
		
		
        /// <summary>
        /// Gets and Sets the sample rate of the audio stream
        /// </summary>
        [XmlAttribute("asamplerate")]
        public int asamplerate;
		
		
        /// <summary>
        /// Gets and Sets the volume setting for the audio stream
        /// </summary>
        [XmlAttribute("avol")]
        public int avol;
		

        /// <summary>
        /// Audio Command Line Arguements
        /// </summary>
        [XmlAttribute("acli")]
        public string acli;

        /// <summary>
        /// Turns live settings into the XML form. This is the reverse of getProfile. A new setting
        /// needs a field, an assignment here and an argument there, or it is lost on the round
        /// trip.
        /// </summary>
        public static Profile getXMLProfile(ConversionSettings profile)
        {
            Profile p = new Profile();

            p.name = profile.GetName();

            // The encoder attribute stores the encoder flow name, not a codec.
            p.encoder = profile.GetEncoderFlow();
            p.position = profile.GetPosition();
            p.duration = profile.GetDuration();

            p.vcodec = profile.GetVideoCodec();

            p.vprofile = profile.GetVideoProfile();
            p.vlevel = profile.GetVideoLevel();


            // All three rate values are stored whatever the mode, so the unused ones survive a
            // save and a load.
            p.vmode = profile.GetVideoEncodeMode();
            p.vbitrate = profile.GetVideoBitrate();
            p.vcrf = profile.GetVideoCrf();
            p.vcqp = profile.GetVideoCqp();
            p.vwidth = profile.GetVideoWidth();
            p.vheight = profile.GetVideoHeight();
            p.vaspect = profile.GetVideoAspectRatio();
            // Stored as a double and written by XmlSerializer in invariant culture, so a value
            // like 29.97 reads back the same on any locale.
            p.vframerate = profile.GetVideoFramerate();
            p.varenabled = profile.IsVideoAutoResizeEnabled();

            p.varmaxres = profile.GetVideoAutoResizeMaxRes();
            p.varmod16 = profile.IsVideoAutoResizeMod16();
            p.vartotal = profile.IsVideoAutoResizeTotalPixels();
            p.vafenabled = profile.IsVideoAutoFramerateEnabled();

            // Crop and padding follow the order top, bottom, left, right. getProfile passes them
            // back in that same order.
            p.vcroptop = profile.GetVideoCropTop();
            p.vcropbottom = profile.GetVideoCropBottom();
            p.vcropleft = profile.GetVideoCropLeft();
            p.vcropright = profile.GetVideoCropRight();
            p.vpadtop = profile.GetVideoPadTop();
            p.vpadbottom = profile.GetVideoPadBottom();
            p.vpadleft = profile.GetVideoPadLeft();
            p.vpadright = profile.GetVideoPadRight();

			
            // Single pass, first pass and second pass arguments are kept apart, so the two-pass
            // lines are stored even when a single-pass line is set.
            p.vcli = profile.GetVideoCli();
            p.vcli1 = profile.GetVideoCli1();
            p.vcli2 = profile.GetVideoCli2();

            p.vavsenabled = profile.IsVideoAviSynthEnabled();
            p.vavsautofps = profile.IsVideoAviSynthAutoFps();
            p.vavsmanualfps = profile.GetVideoAviSynthManualFps();
            p.vavsconvertfps = profile.IsVideoAviSynthConvertFps();
            p.vavsaudiodelay = profile.GetVideoAviSynthAudioDelay();
            p.vavssubtitles = profile.IsVideoAviSynthSubtitles();
			
            p.vbufsize = profile.GetVideoBufferSize();
            p.vminrate = profile.GetVideoMinimumBitrate();	
            p.vmaxrate = profile.GetVideoMaximumBitrate();	
            p.vkeyint = profile.GetVideoKeyframeInterval();	
            p.vdeinterlace = profile.IsVideoDeinterlace();
            p.vthreads = profile.GetVideoThreads();
            p.vcabac = profile.IsVideoCabac();
            p.vvgauuid = profile.IsVideoVgaUuid();
			
			
            p.acodec = profile.GetAudioCodec();
            p.amode = profile.GetAudioEncodeMode();
            p.abitrate = profile.GetAudioBitrate();
            p.achannels = profile.GetAudioChannels();
            p.asamplerate = profile.GetAudioSampleRate();
            p.avol = profile.GetAudioVolume();
            p.acli = profile.GetAudioCli();

            return p;
        }

        /*
		 * The get method stores all of the xml components into a new Profile Object
		 * which will be used to store the profile. And thus, this method helps
		 * store all of the profiles for a given device
		 */
        public ConversionSettings getProfile()
        {
            // Arguments are positional and must follow the ConversionSettings constructor order.
            // Crop and pad are eight ints in a row, and the auto resize flags are bools in a row,
            // so swapping two neighbours still compiles but silently swaps values on load.
            ConversionSettings p = new ConversionSettings(name, encoder, position, duration, vcodec, vprofile, vlevel, vmode, vbitrate, vcrf, vcqp, vwidth,
                vheight, vaspect, vframerate, varenabled, varmaxres, varmod16, vartotal, vafenabled, vcroptop, vcropbottom,
                vcropleft, vcropright, vpadtop, vpadbottom, vpadleft, vpadright, vcli, vcli1, vcli2, vavsenabled, vavsautofps,
                vavsmanualfps, vavsconvertfps, vavsaudiodelay, vavssubtitles, vbufsize, vminrate, vmaxrate, vkeyint, vdeinterlace,
                vthreads, vcabac, vvgauuid, acodec, amode, abitrate, achannels, asamplerate, avol, acli);

            // Every call builds a new ConversionSettings.
            return p;
        }
	}
}
