/*
 * Holds one conversion job's settings as a flat set of private fields: name, encoder flow,
 * position and duration; video codec and rate control; frame geometry, crop and pad; extra
 * command-line strings; AviSynth options; rate limits; and audio settings. Values come in all at
 * once, either through the full constructor or through UpdateSettings, and go out through one
 * getter per field, with no setter for any single field. The parameterless constructor leaves
 * strings null, numbers zero and flags false until UpdateSettings fills them. Nothing is checked
 * or normalised on the way in. Three helpers derive yes/no answers from the stored crop, pad and
 * size numbers.
 */
namespace Zalnetra.Conversion.Video
{
    public class ConversionSettings
    {
        // Basic Input/Output Information.
        private string _name;
        private string _encoderFlow;
        private int _position;
        private int _duration;


        // Video Codec Settings.
        private string _vCodec;
        private string _vProfile;
        private string _vLevel;
        /// <summary>
        /// The encode mode is stored beside all three rate values below (bitrate, CRF, CQP); this
        /// class keeps every one of them and does not pick the one the mode calls for.
        /// </summary>
        private string _vEncodeMode;
        private int _vBitrate;
        /// <summary>
        /// CRF is kept as a double while CQP is an int, so a fractional CRF such as 23.5 survives
        /// here but a fractional CQP cannot be stored.
        /// </summary>
        private double _vCRF;
        private int _vCQP;

        /// <summary>
        /// Width and height of 0 together mean "no explicit size" to HasExplicitSize; any other
        /// pair counts as explicit.
        /// </summary>
        private int _vWidth;
        private int _vHeight;
        private string _vAspectRatio;
        private double _vFramerate;
        private bool _vResizeEnabled;
        /// <summary>
        /// Kept as text, in the WIDTHxHEIGHT form the device profiles offer (for example
        /// "320x240"); it is not parsed here.
        /// </summary>
        private string _vMaxRes;
        private bool _vMod16;
        private bool _vTotalPixels;
        private bool _vAutoFramerateEnabled;

        /// <summary>
        /// Crop amounts per edge; all four at 0 is what HasCropping treats as "no cropping", and
        /// any non-zero value, negative included, counts as cropping.
        /// </summary>
        private int _vCropTop;
        private int _vCropBottom;
        private int _vCropLeft;
        private int _vCropRight;

        /// <summary>
        /// Pad amounts per edge, read by HasPadding the same way as the crop fields.
        /// </summary>
        private int _vPadTop;
        private int _vPadBottom;
        private int _vPadLeft;
        private int _vPadRight;


        // CLI 
        private string _vCli;
        private string _vCli1;
        private string _vCli2;

        //AviSynth Settings.
        private bool _aviSynthEnabled;
        private bool _aviSynthAutoFps;
        private double _aviSynthManualFps;
        private bool _aviSynthConvertFps;
        private double _aviSynthAudioDelay;
        private bool _aviSynthSubtitles;

        /// <summary>
        /// Buffer size and minimum and maximum bitrate are stored independently, so nothing here
        /// makes sure the minimum is at most the maximum.
        /// </summary>
        private int _vBufferSize;
        private int _vMinBitrate;
        private int _vMaxBitrate;
        private int _vKeyframeInterval;
        private bool _vDeinterlace;
        private int _vThreads;

        private bool _vCABAC;
        private bool _vVGAUUID;

        // Audio Codec Settings.
        private string _aCodec;
        private string _aEncodeMode;
        private int _aBitrate;
        private int _aChannels;
        private int _aSampleRate;
        private int _aVolume;

        // Audio CLI
        private string _aCli;

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ConversionSettings()
        {

        }

        /// <summary>
        /// Copies each argument straight into its field with no validation; the videoAutoResise*
        /// parameters feed the resize fields (_vResizeEnabled, _vMaxRes, _vMod16, _vTotalPixels).
        /// </summary>
        public ConversionSettings(string name, 

            string encoderFlow, int position, int duration,
          
            string videoCodec, string videoProfile, string videoLevel, string videoEncodeMode, int videoBitrate, double videoCRF, int videoCQP, 
            int videoWidth, int videoHeight, string videoAspectRatio, double videoFramerate, 
            bool videoAutoResiseEnabled, string videoAutoResiseMaxRes, bool videoAutoResiseMod16, bool videoAutoResiseTotalPixels, bool videoAutoFramerateEnabled,
            int videoCropTop, int videoCropBottom, int videoCropLeft, int videoCropRight,

            int videoPadTop, int videoPadBottom, int videoPadLeft, int videoPadRight,   

            string videoCli, string videoCli1, string videoCli2, 

            bool videoAviSynthEnabled, bool videoAviSynthAutoFps, double videoAviSynthManualFps, bool videoAviSynthConvertFps, double videoAviSynthAudioDelay, bool videoAviSynthSubtitles,

            int videoBufferSize, int videoMinimumBitrate, int videoMaximumBitrate, int videoKeyframeInterval, bool videoDeinterlace, int videoThreads, 

            bool videoCABAC, bool videoVGAUUID,

            string audioCodec, string audioEncodeMode, int audioBitrate, int audioChannels, int audioSampleRate, int audioVolume, string audioCli)
        {
            // The name is set only by this constructor; UpdateSettings takes no name, so an object
            // built with the parameterless constructor keeps a null name.
            _name = name;
            _encoderFlow = encoderFlow;  
            _position = position;
            _duration = duration;
            
            _vCodec = videoCodec;
            _vProfile = videoProfile;
            _vLevel = videoLevel;
            _vEncodeMode = videoEncodeMode;
            _vBitrate = videoBitrate;
            _vCRF = videoCRF;
            _vCQP = videoCQP;

            _vWidth = videoWidth;              
            _vHeight = videoHeight;
            _vAspectRatio = videoAspectRatio;
            _vFramerate = videoFramerate;
            _vResizeEnabled = videoAutoResiseEnabled;
            _vMaxRes = videoAutoResiseMaxRes;
            _vMod16 = videoAutoResiseMod16;
            _vTotalPixels = videoAutoResiseTotalPixels;
            _vAutoFramerateEnabled = videoAutoFramerateEnabled;
            
            _vCropTop = videoCropTop;
            _vCropBottom = videoCropBottom;
            _vCropLeft = videoCropLeft;
            _vCropRight = videoCropRight;

            _vCropTop = videoCropTop;

            _vPadTop = videoPadTop;
            _vPadBottom = videoPadBottom;
            _vPadLeft = videoPadLeft;
            _vPadRight = videoPadRight;

            _vCli = videoCli;
            _vCli1 = videoCli1;
            _vCli2 = videoCli2;

            _aviSynthEnabled = videoAviSynthEnabled;
            _aviSynthAutoFps = videoAviSynthAutoFps;
            _aviSynthManualFps = videoAviSynthManualFps;
            _aviSynthConvertFps = videoAviSynthConvertFps;
            _aviSynthAudioDelay = videoAviSynthAudioDelay;
            _aviSynthSubtitles = videoAviSynthSubtitles;

            _vBufferSize = videoBufferSize;
            _vMinBitrate = videoMinimumBitrate;
            _vMaxBitrate = videoMaximumBitrate;
            _vKeyframeInterval = videoKeyframeInterval;
            _vDeinterlace = videoDeinterlace;
            _vThreads = videoThreads;

            _vCABAC = videoCABAC;
            _vVGAUUID = videoVGAUUID;

            _aCodec = audioCodec;
            _aEncodeMode = audioEncodeMode;
            _aBitrate = audioBitrate;
            _aChannels = audioChannels;
            _aSampleRate = audioSampleRate;
            _aVolume = audioVolume;

            _aCli = audioCli;            
        }

        /// <summary>
        /// Each getter returns its field as stored; string getters can return null on an object
        /// made by the parameterless constructor and never updated.
        /// </summary>
        public string GetName() { return _name; }
        public string GetEncoderFlow() { return _encoderFlow; }
        
        public string GetVideoCodec() { return _vCodec; }
        public string GetVideoProfile() { return _vProfile; }
        public string GetVideoLevel() { return _vLevel; }
        public string GetVideoEncodeMode() { return _vEncodeMode; }

        public string GetVideoAspectRatio() { return _vAspectRatio; }
        public string GetVideoAutoResizeMaxRes() { return _vMaxRes; }

        public string GetVideoCli() { return _vCli; }
        public string GetVideoCli1() { return _vCli1; }
        public string GetVideoCli2() { return _vCli2; }

        /// <summary>
        /// CRF, frame rate, manual AviSynth fps and audio delay are the double-valued settings; the
        /// rest are int, bool or string.
        /// </summary>
        public double GetVideoCrf() { return _vCRF; }
        public double GetVideoFramerate() { return _vFramerate; }
        public double GetVideoAviSynthManualFps() { return _aviSynthManualFps; }
        public double GetVideoAviSynthAudioDelay() { return _aviSynthAudioDelay; }

        public bool IsVideoAutoResizeEnabled() { return _vResizeEnabled; }
        public bool IsVideoAutoResizeMod16() { return _vMod16; }
        public bool IsVideoAutoResizeTotalPixels() { return _vTotalPixels; }
        public bool IsVideoAutoFramerateEnabled() { return _vAutoFramerateEnabled; }
        public bool IsVideoAviSynthEnabled() { return _aviSynthEnabled; }
        public bool IsVideoAviSynthAutoFps() { return _aviSynthAutoFps; }
        public bool IsVideoAviSynthConvertFps() { return _aviSynthConvertFps; }
        public bool IsVideoAviSynthSubtitles() { return _aviSynthSubtitles; }
        public bool IsVideoDeinterlace() { return _vDeinterlace; }
        public bool IsVideoCabac() { return _vCABAC; }
        public bool IsVideoVgaUuid() { return _vVGAUUID; }

        public int GetPosition() { return _position; }
        public int GetDuration() { return _duration; }
        public int GetVideoBitrate() { return _vBitrate; }
        public int GetVideoCqp() { return _vCQP; }
        public int GetVideoWidth() { return _vWidth;  }
        public int GetVideoHeight() { return _vHeight; }
                        
        public int GetVideoCropTop() { return _vCropTop; }
        public int GetVideoCropBottom() { return _vCropBottom; }
        public int GetVideoCropLeft() { return _vCropLeft; }
        public int GetVideoCropRight() { return _vCropRight; }
        
        public int GetVideoPadTop() { return _vPadTop; }
        
        public int GetVideoPadBottom() { return _vPadBottom; }
        public int GetVideoPadLeft() { return _vPadLeft; }
        public int GetVideoPadRight() { return _vPadRight; }

        public int GetVideoBufferSize() { return _vBufferSize; }
        public int GetVideoMinimumBitrate() { return _vMinBitrate; }
        public int GetVideoMaximumBitrate() { return _vMaxBitrate; }
        public int GetVideoKeyframeInterval() { return _vKeyframeInterval; }
        public int GetVideoThreads() { return _vThreads; }

        public string GetAudioCodec() { return _aCodec;    }
        public string GetAudioEncodeMode() { return _aEncodeMode;     }
        public string GetAudioCli() { return _aCli; }
        
        public int GetAudioBitrate() { return _aBitrate;  }
        public int GetAudioChannels() { return _aChannels;  }
        public int GetAudioSampleRate() { return _aSampleRate;     }
        public int GetAudioVolume() { return _aVolume;  }


        /// <summary>
        /// Takes the constructor's argument list minus the name and overwrites every other field,
        /// so a caller changing one setting must pass the current values for all the others or they
        /// are replaced.
        /// </summary>
        public void UpdateSettings(string encoderFlow,
           int position, int duration,

            string videoCodec, string videoProfile, string videoLevel, string videoEncodeMode, int videoBitrate, double videoCRF, int videoCQP,
            int videoWidth, int videoHeight, string videoAspectRatio, double videoFramerate,
            bool videoAutoResiseEnabled, string videoAutoResiseMaxRes, bool videoAutoResiseMod16, bool videoAutoResiseTotalPixels, bool videoAutoFramerateEnabled,
            int videoCropTop, int videoCropBottom, int videoCropLeft, int videoCropRight,

            int videoPadTop, int videoPadBottom, int videoPadLeft, int videoPadRight,

            string videoCli, string videoCli1, string videoCli2,

            bool videoAviSynthEnabled, bool videoAviSynthAutoFps, double videoAviSynthManualFps, bool videoAviSynthConvertFps, double videoAviSynthAudioDelay, bool videoAviSynthSubtitles,

            int videoBufferSize, int videoMinimumBitrate, int videoMaximumBitrate, int videoKeyframeInterval, bool videoDeinterlace, int videoThreads,

            bool videoCABAC, bool videoVGAUUID,

            string audioCodec, string audioEncodeMode, int audioBitrate, int audioChannels, int audioSampleRate, int audioVolume, string audioCli)
        {
            _encoderFlow = encoderFlow;
            _position = position;
            _duration = duration;

            _vCodec = videoCodec;
            _vProfile = videoProfile;
            _vLevel = videoLevel;
            _vEncodeMode = videoEncodeMode;
            _vBitrate = videoBitrate;
            _vCRF = videoCRF;
            _vCQP = videoCQP;

            _vWidth = videoWidth;
            _vHeight = videoHeight;
            _vAspectRatio = videoAspectRatio;
            _vFramerate = videoFramerate;
            _vResizeEnabled = videoAutoResiseEnabled;
            _vMaxRes = videoAutoResiseMaxRes;
            _vMod16 = videoAutoResiseMod16;
            _vTotalPixels = videoAutoResiseTotalPixels;
            _vAutoFramerateEnabled = videoAutoFramerateEnabled;

            _vCropTop = videoCropTop;
            _vCropBottom = videoCropBottom;
            _vCropLeft = videoCropLeft;
            _vCropRight = videoCropRight;
            _vCropTop = videoCropTop;

            _vPadTop = videoPadTop;
            _vPadBottom = videoPadBottom;
            _vPadLeft = videoPadLeft;
            _vPadRight = videoPadRight;

            _vCli = videoCli;
            _vCli1 = videoCli1;
            _vCli2 = videoCli2;

            _aviSynthEnabled = videoAviSynthEnabled;
            _aviSynthAutoFps = videoAviSynthAutoFps;
            _aviSynthManualFps = videoAviSynthManualFps;
            _aviSynthConvertFps = videoAviSynthConvertFps;
            _aviSynthAudioDelay = videoAviSynthAudioDelay;
            _aviSynthSubtitles = videoAviSynthSubtitles;

            _vBufferSize = videoBufferSize;
            _vMinBitrate = videoMinimumBitrate;
            _vMaxBitrate = videoMaximumBitrate;
            _vKeyframeInterval = videoKeyframeInterval;
            _vDeinterlace = videoDeinterlace;
            _vThreads = videoThreads;

            _vCABAC = videoCABAC;
            _vVGAUUID = videoVGAUUID;

            _aCodec = audioCodec;
            _aEncodeMode = audioEncodeMode;
            _aBitrate = audioBitrate;
            _aChannels = audioChannels;
            _aSampleRate = audioSampleRate;
            _aVolume = audioVolume;

            _aCli = audioCli;   
        }

        /// <summary>
        /// True as soon as any one edge is non-zero; for example top 8 with the other edges 0 gives
        /// true, and only all four at 0 gives false.
        /// </summary>
        public bool HasCropping()
        {
            if (_vCropTop == 0 && _vCropBottom == 0 && _vCropLeft == 0 && _vCropRight == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as HasCropping, applied to the four pad edges: one non-zero edge is enough for
        /// true.
        /// </summary>
        public bool HasPadding()
        {
            if (_vPadTop == 0 && _vPadBottom == 0 && _vPadLeft == 0 && _vPadRight == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when either dimension is non-zero, so width 320 with height 0 still returns true
        /// and callers cannot assume both are set.
        /// </summary>
        public bool HasExplicitSize()
        {
            if (_vWidth == 0 && _vHeight == 0)
            {
                return false;
            }

            return true;
        }
    }
}
