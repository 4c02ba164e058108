/*
 * Runs a three-step conversion driven by integer states. State 1 runs the VideoInfo tool from the
 * application's Tools folder on the source, state 2 runs the encoder for a prepass, and state 3
 * runs the encoder for the final encode. For each state the executable, the arguments and the
 * console parsing all come from one EncodingContext built from the session. ChangeState gives the
 * next state, and cancel and finish are handed to the same context.
 */
using System;
using System.IO;

namespace Zalnetra.Conversion.Video.EncoderFlows.Generic
{
    class GenericOnePassFlow : EncoderFlow
    {
        private const string VVSO_GENERIC = "Generic 1-Pass - FFmpeg VI";

        private ConversionSession Session;
        /// <summary>
        /// Shared by all three states: state 1 output is parsed into it, ChangeState checks
        /// HasVideoInfo on it, and states 2 and 3 take their encoder path and arguments from it.
        /// </summary>
        private EncodingContext VideoInfo;

        public GenericOnePassFlow(ConversionSession session)
        {
            Session = session;
            VideoInfo = new EncodingContext(session);
        }

        public override string getExecutable(int state)
        {            
            return getExecutableActual(state);
        }
        public override string getExecutableArguements(int state)
        {            
            return getExecutableArguementsActual(state);
        }

        public override int ChangeState(int state)
        {     
            return ChangeStateActual(state);   
        }
        public override void ParseConsoleLine(int state, string filename, string line)
        {
            ParseConsoleLineActual(state, filename, line);
        }

        public override void CanceledEncoding()
        {
            VideoInfo.Cancel();
        }
        public override void FinishedEncoding()
        {           
            VideoInfo.Finish();
        }

        /// <summary>
        /// States outside 1 to 3, including 0 for finished, give an empty path.
        /// </summary>
        private string getExecutableActual(int state)
        {
            string executable = "";

            switch (state)
            {
                case 1:
                    {
                        executable = Path.Combine(Session.getStartupPath(), "Tools", "VideoInfo", "VideoInfo.exe");
                        break;
                    }
                case 2:
                    {
                        executable = VideoInfo.GetEncoderPath();
                        break;
                    }
                case 3:
                    {
                        executable = VideoInfo.GetEncoderPath();
                        break;
                    }
            }
            return executable;
        }
        private string getExecutableArguementsActual(int state)
        {
            string commands = "";

            switch (state)
            {
                case 1:
                case 2:
                case 3:
                    {
                        commands = GetCommand(state);
                        break;
                    }
            }
            return commands;
        }

        /// <summary>
        /// States run 1, 2, 3 and then 0; state 1 advances only when the probe produced video info,
        /// and otherwise the context is marked failed.
        /// </summary>
        private int ChangeStateActual(int state)
        {
            switch (state)
            {
                case 1:	// Extracting
                    {
                        if (!VideoInfo.HasVideoInfo())
                        {
                            VideoInfo.SetFailed(true);
                            return -1;  // return negative state to prevent state changing
                        }                        
                        return 2;
                    }
                case 2: // VideoStream Completed -> convert
                    {
                        return 3;
                    }
                case 3: // Audio Stream Completed -> finish
                    {
                        return 0;
                    }
                // Unknown states, including 0 and negatives, map to themselves.
                default:
                    {
                        return state;
                    }
            }
        }
        private string GetCommand(int state)
        {
            switch (state)
            {
                case 1:
                    {
                        return VideoInfo.GetVideoInfoArguments();                    
                    }
                case 2:
                    {
                        return VideoInfo.GetPrepassArguments();
                    }
                case 3:
                    {
                        return VideoInfo.GetEncodeArguments(VVSO_GENERIC, 0);
                    }
            }
            return "";
        }

        /// <summary>
        /// Output from VideoInfo.exe is parsed as state 1 whatever state is passed, so probe lines
        /// never reach the prepass or encode parser.
        /// </summary>
        private void ParseConsoleLineActual(int state, string filename, string line)
        {
            if (filename.EndsWith("VideoInfo.exe"))
            {
                state = 1;
            }

            switch (state)
            {
                case 1: // VideoInfo - VideoInfo.exe
                    {
                        VideoInfo.ParseVideoInfoLine(line);
                        break;
                    }
                case 2:  // -  FFmpeg.exe - Convert VideoStream
                    {
                        VideoInfo.ParsePrepassLine(line);
                        break;
                    }
                case 3: // -  FFmpeg.exe - Convert AudioStream
                    {
                        VideoInfo.ParseEncodeLine(line, 0);
                        break;
                    }
            }

            // Progress is refreshed after every line, including lines from states that have no
            // parser.
            VideoInfo.UpdateProgress();
        }
    }

}
