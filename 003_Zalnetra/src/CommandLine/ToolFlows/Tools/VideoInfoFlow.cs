/*
 * Runs an external VideoInfo.exe on the session's file and reads its console output line by line,
 * filling the media fields from key=value lines. When the tool prints DONE, the values are logged,
 * unread ones are set to zero and the results go to the session's ShowDetailedMessage. Only state
 * 1 does anything; other states get empty strings or are returned unchanged. ChangeState(1)
 * succeeds only after DONE has been parsed; an earlier call sets a flag so that the DONE handler
 * calls RunProcess(1) once.
 */
using System;
using System.Text.RegularExpressions;

namespace Zalnetra.CommandLine.ToolFlows.Tools
{
    class VideoInfoFlow : ToolFlow
    {
        private ToolSession cliInfoSession;

        /// <summary>
        /// The cast in the constructor throws InvalidCastException if the session's tool item is
        /// not a FileToolItem.
        /// </summary>
        private Zalnetra.CommandLine.ToolItems.Tools.FileToolItem vinfo;

        /// <summary>
        /// Every field starts at -1 or "-1", meaning no line for it has arrived yet. A value of 0
        /// or "0" means the line came but could not be parsed, or the DONE step normalized it.
        /// </summary>
        private double duration;
        private int width;
        private int height;
        private double aspect;
        private double framerate;
        private string fileContainer;
        private string fileVideoCodec;
        private string fileAudioCodec;

        /// <summary>
        /// Becomes true only when the DONE line is parsed, and ChangeState(1) depends on it.
        /// </summary>
        private bool canExecute;
        /// <summary>
        /// Records that ChangeState(1) was called before DONE, so the DONE handler knows to call
        /// RunProcess(1).
        /// </summary>
        private bool increaseState = false;

        public VideoInfoFlow(ToolSession session)
        {
            this.cliInfoSession = session;
            this.vinfo = (Zalnetra.CommandLine.ToolItems.Tools.FileToolItem)session.GetToolItem();

            this.duration = -1.0;
            this.width = -1;
            this.height = -1;
            this.aspect = -1.0;
            this.framerate = -1.0;
            this.fileContainer = "-1";
            this.fileVideoCodec = "-1";
            this.fileAudioCodec = "-1";

            this.canExecute = false;
            this.increaseState = false;
        }

        /// <summary>
        /// State 1 gives the path Tools\VideoInfo\VideoInfo.exe under the application path; any
        /// other state gives an empty string.
        /// </summary>
        public override String getExecutable(int state)
        {
            String ok = "";

            switch (state)
            {
                case 1: //Examing one
                    ok = System.IO.Path.Combine(cliInfoSession.GetApplicationPath(), "Tools", "VideoInfo", "VideoInfo.exe");
                    break;
                default:
                    break;
            }

            return ok;

        }

        public override String getExecutableArguements(int state)
        {
            String ok = "";

            switch (state)
            {
                case 1: //Examing one
                    ok = this.getExecutableArguement(state);
                    break;
                default:
                    break;
            }

            return ok;
        }

        /// <summary>
        /// In state 1 this returns 0 once results are in and -1 before that, and in the second case
        /// it sets increaseState. Every other state is returned as passed.
        /// </summary>
        public override int ChangeState(int state)
        {
            int ok = state; //Start off with where we are

            switch (state)
            {
                case 1: //Examing one

                    ok = (this.canExecute == true) ? 0 : -1;

                    if (this.canExecute == false)
                        this.increaseState = true;

                    break;

                default:

                    break;
            }

            return ok;
        }

        public override void ParseConsoleLine(int state, String filename, String line)
        {
            // Output from the VideoInfo executable is always parsed as state 1, whatever state the
            // caller passes.
            if (filename.EndsWith("VideoInfo.exe"))
                state = 1;

            switch (state)
            {
                case 1: //Examing one
                    this.parseMatch(line);
                    break;
                default:
                    break;
            }
        }

        public override void Canceled()
        {
            this.HandleCanceled();
        }

        public override void Finished()
        {
            this.HandleFinished();
        }

        /// <summary>
        /// Cancel and finish both end up here, and nothing is done in either case.
        /// </summary>
        public void HandleCanceled()
        {

        }

        public void HandleFinished()
        {

        }

        private String getExecutableArguement(int state)
        {
            switch (state)
            {
                case 1: //Examing one
                    return this.passedArgs();
                default:
                    return "";
            }
        }

        private String passedArgs()
        {
            String args = "";

            // The path is wrapped in quotes so a path with spaces stays one argument, e.g. My
            // Videos\a.avi becomes "My Videos\a.avi" with the quotes included.
            args = "\"<%inputfile%>\"";
            args = args.Replace("<%inputfile%>", this.vinfo.GetFilePath());

            return args;
        }

        /// <summary>
        /// Each prefix test is separate, so a line is handled by every block whose prefix it starts
        /// with. The regex groups for a line that does not match are empty, so numeric parses throw
        /// and the catch logs a message and stores 0.
        /// </summary>
        private void parseMatch(String line)
        {
            Match optionMatch;
            if (line.StartsWith("Container"))
            {
                optionMatch = System.Text.RegularExpressions.Regex.Match(line, "Container=(\\w+)", RegexOptions.Compiled);

                try
                {
                    fileContainer = optionMatch.Groups[1].Value;
                }
                catch (Exception)
                {
                    this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Container could not be read");
                    fileContainer = "0";
                }
            }

            if (line.StartsWith("VideoCodecID="))
            {
                optionMatch = System.Text.RegularExpressions.Regex.Match(line, "VideoCodecID=(\\w+)", RegexOptions.Compiled);

                try
                {
                    fileVideoCodec = optionMatch.Groups[1].Value;
                }
                catch (Exception)
                {
                    this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Video Codec ID could not be read");
                    fileVideoCodec = "0";
                }
            }

            if (line.StartsWith("VideoDuration"))
            {
                optionMatch = System.Text.RegularExpressions.Regex.Match(line, "VideoDuration=(\\d+):(\\d+):(\\d+).(\\d+)", RegexOptions.Compiled);

                try
                {
                    // Hours, minutes and seconds become whole seconds, and the fourth group is not
                    // used. For example, 01:02:03.50 gives 3600 + 120 + 3 = 3723.
                    duration = double.Parse(optionMatch.Groups[1].Value) * 60 * 60 +
                               double.Parse(optionMatch.Groups[2].Value) * 60 +
                               double.Parse(optionMatch.Groups[3].Value);
                }
                catch (Exception)
                {
                    this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Video Duration could not be read");
                    duration = 0;
                }
            }

            if (line.StartsWith("VideoWidth"))
            {
                optionMatch = System.Text.RegularExpressions.Regex.Match(line, "VideoWidth=(\\d+)", RegexOptions.Compiled);

                try
                {
                    width = int.Parse(optionMatch.Groups[1].Value);
                }
                catch (Exception)
                {
                    this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Video Width could not be read");
                    width = 0;
                }
            }



            if (line.StartsWith("VideoHeight"))
            {
                optionMatch = System.Text.RegularExpressions.Regex.Match(line, "VideoHeight=(\\d+)", RegexOptions.Compiled);

                try
                {
                    height = int.Parse(optionMatch.Groups[1].Value);
                }
                catch (Exception)
                {
                    this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Video Height could not be read");
                    height = 0;
                }
            }


            if (line.StartsWith("VideoDisplayAspectRatio"))
            {
                optionMatch = System.Text.RegularExpressions.Regex.Match(line, "VideoDisplayAspectRatio=(\\d+).(\\d+)", RegexOptions.Compiled);

                try
                {
                    // The whole part is added to the digits after the separator scaled by
                    // ToFraction. For example, 1.777 gives 1 + ToFraction(777) = 1 + 0.777 =
                    // 1.777.
                    aspect = double.Parse(optionMatch.Groups[1].Value) +
                             this.ToFraction(double.Parse(optionMatch.Groups[2].Value));
                }
                catch (Exception)
                {
                    this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Video Display Aspect Ratio could not be read");
                    aspect = 0;
                }
            }

            if (line.StartsWith("VideoFrameRate"))
            {
                optionMatch = System.Text.RegularExpressions.Regex.Match(line, "VideoFrameRate=(\\d+).(\\d+)", RegexOptions.Compiled);

                try
                {
                    framerate = double.Parse(optionMatch.Groups[1].Value) +
                                this.ToFraction(double.Parse(optionMatch.Groups[2].Value));
                }
                catch (Exception)
                {
                    this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Video Framerate could not be read");
                    framerate = 0;
                }
            }

            if (line.StartsWith("AudioCodecID="))
            {
                optionMatch = System.Text.RegularExpressions.Regex.Match(line, "AudioCodecID=(\\w+)", RegexOptions.Compiled);

                try
                {
                    fileAudioCodec = optionMatch.Groups[1].Value;
                }
                catch (Exception)
                {
                    this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Audio Codec ID could not be read");
                    fileAudioCodec = "0";
                }
            }



            // The raw values are logged before normalization, so a field that never arrived shows
            // as -1 in the log and as 0 in the detailed message.
            if (line.StartsWith("DONE"))
            {
                this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Length: " + duration.ToString() + "s");
                this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Width: " + width.ToString() + " pixels");
                this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Height: " + height.ToString() + " pixels");
                this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Aspect Ratio: " + aspect.ToString());
                this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Framerate: " + framerate.ToString() + " fps");
                this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Container: " + fileContainer);
                this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Video Codec: " + fileVideoCodec);
                this.cliInfoSession.AppendLogLine("MSG - VideoInfo - Audio Codec: " + fileAudioCodec);

                if (duration == -1d)
                    duration = 0;

                if (width == -1)
                    width = 0;

                if (height == -1)
                    height = 0;

                if (aspect == -1d)
                    aspect = 0;

                if (framerate == -1d)
                    framerate = 0;

                if (fileContainer == "-1")
                    fileContainer = "0";

                if (fileVideoCodec == "-1")
                    fileVideoCodec = "0";

                if (fileAudioCodec == "-1")
                    fileAudioCodec = "0";

                // All values are passed as strings; the framerate is logged but is not part of
                // this call.
                this.cliInfoSession.ShowDetailedMessage(fileContainer, fileVideoCodec, fileAudioCodec,
                                    duration.ToString(),
                                    width.ToString(),
                                    height.ToString(),
                                    aspect.ToString());

                // Setting this only after reporting means a later ChangeState(1) returns 0 only
                // once the results have been shown.
                this.canExecute = true;


                // ChangeState(1) was called before the output finished, so the process for state 1
                // is started once from here and the flag is cleared so it does not start again.
                if (this.increaseState)
                {
                    this.cliInfoSession.AppendLogLine("MSG - Converter - Out of Order Execution Detected");
                    this.increaseState = false;
                    this.cliInfoSession.RunProcess(1);
                }
            }
        }

        /// <summary>
        /// Divides p by 10000, 1000, 100 and then 10, and returns the first quotient that is at
        /// least 0.10; if none is, it returns p/10. For example, 25 gives 0.0025, then 0.025, then
        /// 0.25, which is returned. An input of 0 gives 0, and 123456 gives 12.3456 at the first
        /// step.
        /// </summary>
        private double ToFraction(double p)
        {
            double result = 0.0;
            for (double i = 10000; i >= 10; i /= 10)
            {
                result = p / (double)i;
                if (result >= 0.10)
                    return result;
            }

            return result;
        }
    }
}
