/*
 * Runs a two-pass video conversion as a numbered state machine. For each state, getExecutable and
 * getExecutableArguements supply a command line, ParseConsoleLine takes that command's console
 * output, and ChangeState returns the state that follows. The states run in order: 1 probes the
 * input, 2 is a prepass, 3 and 4 are the two encoder passes, 5 is an optional mux, and 6 is an
 * optional final tool run. Parsed data, argument building and error codes all live in the shared
 * EncodingContext, while the session supplies the startup path, the profile, the status text and
 * the auto-add flag. The checks made after pass two and after the mux decide whether states 5 and
 * 6 run at all.
 */
using System.IO;

namespace Zalnetra.Conversion.Video.EncoderFlows.iPod
{
    internal class IPodTwoPassFlow : EncoderFlow
    {
        private ConversionSession _session;
        private const string FlowName = "iPod 2-Pass - FFmpeg VINB";
        private EncodingContext _context;
        private const string VideoFormatH264 = "H.264";

        private const string Level13 = "Level 1.3";

        public IPodTwoPassFlow(ConversionSession session)
        {
            _session = session;
            // The context is built from the same session object, so both read the same profile and
            // queue item.
            _context = new EncodingContext(session);
        }

        public override string getExecutable(int state)
        {
            return GetExecutableForState(state);
        }

        public override string getExecutableArguements(int state)
        {
            return GetArgumentsForState(state);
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
            _context.Cancel();
        }

        public override void FinishedEncoding()
        {
            _context.Finish();
        }

        private string GetExecutableForState(int state)
        {
            string result = "";

            switch (state)
            {
                // States 2, 3 and 4 all run the same encoder path, so only the state number tells
                // them apart, and ParseLine depends on that.
                case 1:
                    result = Path.Combine(_session.getStartupPath(), "Tools", "VideoInfo", "VideoInfo.exe");
                    break;
                case 2:
                    result = _context.GetEncoderPath();
                    break;
                // pass 1
                case 3:
                    result = _context.GetEncoderPath();
                    break;
                // pass 2
                case 4:
                    result = _context.GetEncoderPath();
                    break;
                case 5:
                    result = Path.Combine(_session.getStartupPath(), "Tools", "NicMP4Box", "NicMP4Box.exe");
                    break;
                case 6:
                    result = Path.Combine(_session.getStartupPath(), "Tools", "AddToItunes", "AddToItunes.exe");
                    break;
            }

            return result;
        }

        private string GetArgumentsForState(int state)
        {
            string result = "";

            switch (state)
            {
                // Any state outside 1 to 6 leaves the argument string empty.
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    result = BuildArguments(state);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns -1 only when the probe produced no video info. It returns 0 both after the last
        /// step and whenever an error code is found or set, and it returns an unknown state
        /// unchanged.
        /// </summary>
        private int NextState(int state)
        {
            switch (state)
            {
                case 1:
                    if (_context.HasVideoInfo() == false)
                    {
                        _context.SetFailed(true);
                        return -1;
                    }
                    return 2;
                case 2:
                    return 3;
                // pass 1
                case 3:
                    // An error code above zero from pass one ends the flow before pass two starts,
                    // while zero or a negative code continues.
                    if (_context.GetErrorCode() > 0)
                        return 0;
                    _session.setStatusText("Converting (Pass 2) " + _session.getQueueItem().GetTitle());
                    _session.setPass("2");
                    return 4;
                // pass 2
                case 4:
                    if (_context.GetErrorCode() > 0)
                        return 0;
                    string outputFile = _context.GetOutputFile();
                    // When the profile is H.264 with any level other than "Level 1.3" and the VGA
                    // UUID flag set, the file expected from pass two is the output name with "-1"
                    // appended. For example, for clip.mp4 the file checked is clip.mp4-1, and
                    // otherwise clip.mp4 itself is checked.
                    if (_session.getProfile().GetVideoCodec() == "H.264" && _session.getProfile().GetVideoLevel() != "Level 1.3" && _session.getProfile().IsVideoVgaUuid())
                    {
                        outputFile = _context.GetOutputFile() + "-1";
                    }
                    if (File.Exists(outputFile) == false)
                    {
                        _context.SetError(100000);
                        return 0;
                    }
                    FileInfo outputInfo = new FileInfo(outputFile);
                    // A file under 1000 bytes counts as a failed encode: a 999-byte file sets
                    // error 100001, while a 1000-byte file passes.
                    if (outputInfo.Length < 1000)
                    {
                        _context.SetError(100001);
                        return 0;
                    }
                    // Uses the same condition as above, so the "-1" file always goes through state
                    // 5 before state 6 can run.
                    if (_session.getProfile().GetVideoCodec() == "H.264" && _session.getProfile().GetVideoLevel() != "Level 1.3" && _session.getProfile().IsVideoVgaUuid())
                    {
                        return 5;
                    }
                    if (_session.getAutoItunesAdd() == true)
                    {
                        return 6;
                    }
                    return 0;
                case 5:
                    // The muxed output is checked only when state 6 follows. Without auto-add, the
                    // flow ends at 0 with no existence or size check on the muxed file.
                    if (_session.getAutoItunesAdd() == true)
                    {
                        if (File.Exists(_context.GetOutputFile()) == false)
                        {
                            _context.SetError(300000);
                            return 0;
                        }
                        FileInfo muxedInfo = new FileInfo(_context.GetOutputFile());
                        if (muxedInfo.Length < 1000)
                        {
                            _context.SetError(300001);
                            return 0;
                        }
                        return 6;
                    }
                    return 0;
                case 6:
                    return 0;
                default:
                    return state;
            }
        }

        private string BuildArguments(int state)
        {
            int step = state;
            switch (step)
            {
                case 1:
                    return _context.GetVideoInfoArguments();
                case 2:
                    return _context.GetPrepassArguments();
                case 3:
                    return _context.GetEncodeArguments(FlowName, 1);
                case 4:
                    return _context.GetEncodeArguments(FlowName, 2);
                case 5:
                    return _context.GetMuxArguments();
                case 6:
                    return _context.GetAddToItunesArguments();
                default:
                    return "";
            }
        }

        private void ParseLine(int state, string filename, string line)
        {
            // Only these three tools can be identified by executable name, and their lines are
            // routed by that name whatever state is passed. Encoder lines for states 2 to 4 all
            // come from one path, so they depend on the state argument.
            if (filename.EndsWith("VideoInfo.exe"))
            {
                state = 1;
            }
            if (filename.EndsWith("NicMP4Box.exe"))
            {
                state = 5;
            }
            if (filename.EndsWith("AddToItunes.exe"))
            {
                state = 6;
            }
            switch (state)
            {
                case 1:
                    _context.ParseVideoInfoLine(line);
                    break;
                case 2:
                    _context.ParsePrepassLine(line);
                    break;
                case 3:
                    _context.ParseEncodeLine(line, 1);
                    break;
                case 4:
                    _context.ParseEncodeLine(line, 2);
                    break;
                case 5:
                    _context.ParseMuxLine(line);
                    break;
                case 6:
                    _context.ParseAddToItunesLine(line);
                    break;
            }
            // Progress is updated after every line, including lines from a state that no parser
            // handles.
            _context.UpdateProgress();
        }
    }
}
