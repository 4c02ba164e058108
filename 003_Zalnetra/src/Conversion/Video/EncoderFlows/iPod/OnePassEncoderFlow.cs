/*
 * Runs an iPod conversion as a numbered state machine over external tools: state 1 runs
 * VideoInfo.exe, states 2 and 3 run the encoder as a prepass and an encode, state 4 muxes with
 * NicMP4Box.exe, and state 5 runs AddToItunes.exe. Each public override maps a state number to a
 * tool path, an argument string, a line parser or the next state. All of them work through the
 * single EncodingContext built from the session.
 */
using System.IO;
using Zalnetra.Conversion.Video.EncoderFlows;

namespace Zalnetra.Conversion.Video.EncoderFlows.iPod
{
    class OnePassEncoderFlow : EncoderFlow
    {
        private const string encodeMode = "iPod 1-Pass - FFmpeg VINB";
        private ConversionSession sess;
        private EncodingContext encoder;

        public OnePassEncoderFlow(ConversionSession session)
        {
            sess = session;
            // Parsed output, error codes and the failed flag all live in this one context, so what
            // one state records is still there when later states are built or checked.
            encoder = new EncodingContext(session);
        }

        public override string getExecutable(int state)
        {
            return GetStateExecutable(state);
        }

        public override string getExecutableArguements(int state)
        {
            return GetStateArguments(state);
        }

        public override int ChangeState(int state)
        {
            return NextState(state);
        }

        public override void ParseConsoleLine(int state, string filename, string line)
        {
            ParseLine(state, filename, line);
        }

        public override void CanceledEncoding()
        {
            encoder.Cancel();
        }

        public override void FinishedEncoding()
        {
            encoder.Finish();
        }

        /// <summary>
        /// States 2 and 3 share the encoder path and differ only in arguments. Any other state,
        /// such as 0 or -1, gives an empty string.
        /// </summary>
        private string GetStateExecutable(int s)
        {
            string temp = "";
            switch (s)
            {
                case 1:
                    temp = Path.Combine(sess.getStartupPath(), "Tools", "VideoInfo", "VideoInfo.exe");
                    break;
                case 2:
                    temp = encoder.GetEncoderPath();
                    break;
                case 3:
                    temp = encoder.GetEncoderPath();
                    break;
                case 4:
                    temp = Path.Combine(sess.getStartupPath(), "Tools", "NicMP4Box", "NicMP4Box.exe");
                    break;
                case 5:
                    temp = Path.Combine(sess.getStartupPath(), "Tools", "AddToItunes", "AddToItunes.exe");
                    break;
            }
            return temp;
        }


        /// <summary>
        /// Only states 1 to 5 reach BuildArguments; anything else gives an empty string, as
        /// GetStateExecutable does.
        /// </summary>
        private string GetStateArguments(int s)
        {
            string temp = "";
            switch (s)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    temp = BuildArguments(s);
                    break;
            }
            return temp;
        }


        /// <summary>
        /// Returns -1 when video info is missing, 0 when the flow ends (normally or with an error
        /// code set), or 2 to 5 for the next tool. Unknown states, including 0 and -1, come back
        /// unchanged.
        /// </summary>
        private int NextState(int s)
        {
            string tempFilename;
            switch (s)
            {
                case 1:
                    if (encoder.HasVideoInfo() == false)
                    {
                        encoder.SetFailed(true);
                        return -1;
                    }
                    else
                    {
                        return 2;
                    }
                case 2:
                    return 3;
                case 3:
                    // A positive error code from the encode ends the flow before any output check.
                    if (encoder.GetErrorCode() > 0)
                    {
                        return 0;
                    }
                    else
                    {
                        tempFilename = encoder.GetOutputFile();
                        // For an H.264 profile at a level other than "Level 1.3" with
                        // IsVideoVgaUuid true, the encode result is expected at the output name
                        // plus "-1", and state 4 must follow.
                        if (sess.getProfile().GetVideoCodec() == "H.264" && sess.getProfile().GetVideoLevel() != "Level 1.3" && sess.getProfile().IsVideoVgaUuid())
                        {
                            tempFilename = encoder.GetOutputFile() + "-1";
                        }

                        if (System.IO.File.Exists(tempFilename))
                        {
                            System.IO.FileInfo fInfo = new System.IO.FileInfo(tempFilename);
                            // Output under 1000 bytes counts as failed: an 800-byte file sets
                            // error 100001, and a missing file sets 100000. Either way the flow
                            // ends with 0.
                            if (fInfo.Length >= 1000)
                            {
                                if (sess.getProfile().GetVideoCodec() == "H.264" && sess.getProfile().GetVideoLevel() != "Level 1.3" && sess.getProfile().IsVideoVgaUuid())
                                {
                                    return 4;
                                }
                                if (sess.getAutoItunesAdd() == true)
                                {
                                    return 5;
                                }
                                return 0;
                            }
                            else
                            {
                                encoder.SetError(100001);
                                return 0;
                            }
                        }
                        else
                        {
                            encoder.SetError(100000);
                            return 0;
                        }
                    }
                case 4:
                    // The muxed output is checked only when auto-add is on. A missing file sets
                    // 300000, and one under 1000 bytes sets 300001.
                    if (sess.getAutoItunesAdd() == true)
                    {
                        if (System.IO.File.Exists(encoder.GetOutputFile()) == false)
                        {
                            encoder.SetError(300000);
                            return 0;
                        }
                        else
                        {
                            System.IO.FileInfo fInfo = new System.IO.FileInfo(encoder.GetOutputFile());
                            if (fInfo.Length < 1000)
                            {
                                encoder.SetError(300001);
                                return 0;
                            }
                            return 5;
                        }
                    }
                    return 0;
                case 5:
                    return 0;
                default:
                    return s;
            }
        }

        private string BuildArguments(int s)
        {
            switch (s)
            {
                case 1:
                    return encoder.GetVideoInfoArguments();
                case 2:
                    return encoder.GetPrepassArguments();
                case 3:
                    return encoder.GetEncodeArguments(encodeMode, 0);
                case 4:
                    return encoder.GetMuxArguments();
                case 5:
                    return encoder.GetAddToItunesArguments();
                default:
                    return "";
            }
        }

        /// <summary>
        /// The tool's file name overrides s for VideoInfo, NicMP4Box and AddToItunes; states 2 and
        /// 3 share the encoder and rely on s alone. UpdateProgress runs after every line, even one
        /// no parser took.
        /// </summary>
        private void ParseLine(int s, string fileName, string line)
        {
            if (fileName.EndsWith("VideoInfo.exe"))
	            s = 1;
	
	        if (fileName.EndsWith("NicMP4Box.exe"))
	            s = 4;
	
	        if (fileName.EndsWith("AddToItunes.exe")) 
	            s = 5;

            switch (s)
            {
                case 1:
                    encoder.ParseVideoInfoLine(line);
                    break;
                case 2:
                    encoder.ParsePrepassLine(line);
                    break;
                case 3:
                    encoder.ParseEncodeLine(line, 0);
                    break;
                case 4:
                    encoder.ParseMuxLine(line);
                    break;
                case 5:
                    encoder.ParseAddToItunesLine(line);
                    break;
            }
            encoder.UpdateProgress();
        }
    }
}
