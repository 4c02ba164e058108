using System;
using Zalnetra.Conversion.Video;
using Zalnetra.ShellProcess;

namespace Zalnetra.Conversion.Video
{
    /// <summary>
    ///  This class stores information for Conversion to be executed
    /// </summary>
    public class ConversionJob
    {
        private string title;
        private string device;
        private string profile;
        private string file;
        private string output;

        /// <summary>
        ///  Creates a new instance of a Conversion Object.  
        /// </summary>
        /// <param name="file">Full Path to the Media</param>
        /// <param name="device">Device String for Mencoder and Ffmpeg</param>
        /// <param name="profile">Profile String for Mencoder and Ffmpeg</param>
        public ConversionJob(string file, string device, string profile)
        {

            this.title = FileSystemHelper.GetBaseName(file);
            this.device = device;
            this.profile = profile;
            this.file = file;
            this.output = "";

        }

        /// <summary>
        ///  Creates a new instance of a Conversion Object.  
        /// </summary>
        /// <param name="file">Full Path To Media</param>
        /// <param name="device">Device String for Mencoder and Ffmpeg</param>
        /// <param name="profile">Profile String for Mencoder and Ffmpeg</param>
        /// <param name="title">Title for Conversion</param>
        public ConversionJob(string file, string device, string profile, string title, string output)
        {

            this.title = title;
            this.device = device;
            this.profile = profile;
            this.file = file;
            this.output = output;

        }

        /// <summary>
        ///  Gets the title of the video.
        /// </summary>
        /// <returns></returns>
        public string GetTitle()
        {
            return title;
        }

        /// <summary>
        ///  Gets the selected device
        /// </summary>
        /// <returns></returns>
        public string GetDevice()
        {
            return device;
        }

        /// <summary>
        ///  Gets the string for the selected profile
        /// </summary>
        /// <returns></returns>
        public string GetProfile()
        {
            return profile;
        }

        /// <summary>
        ///  Gets the full path to the initial media file to be converted.
        /// </summary>
        /// <returns></returns>
        public string GetFile()
        {
            return file;
        }

        public string GetOutput()
        {
            return output;
        }


        /// <summary>
        ///  Changes the title of the selected video
        /// </summary>
        /// <param name="title"></param>
        public void SetTitle(string title)
        {
            this.title = title;
        }

        /// <summary>
        ///  Changes the device of the selected video.
        /// </summary>
        /// <param name="device"></param>
        public void SetDevice(string device)
        {
            this.device = device;
        }

        /// <summary>
        ///  Changes the profile of the selected video.
        /// </summary>
        /// <param name="profile"></param>
        public void SetProfile(string profile)
        {
            this.profile = profile;
        }

	
    }
}
