using System.IO;
using System;
using System.Windows.Forms;

using Zalnetra.ShellProcess;
using Zalnetra.Win32;

namespace Zalnetra.Conversion.Video.EncoderFlows.PSP
{
    /// <summary>
    /// A five-state flow: 1 probes the input with VideoInfo, 2 runs the prepass, 3 and 4 are the
    /// two encode passes, and 5 makes the thumbnail. ChangeState returns 0 when the flow is done
    /// and -1 when it has failed.
    /// </summary>
    class DevicesConfFlow : EncoderFlow
    {
        /// <summary>
        /// The same title is passed to both encode passes.
        /// </summary>
        private const string _pass1Title = "PSP 2-Pass - FFmpeg VI";

        /// <summary>
        /// All the state information for the video conversion.
        /// </summary>
        private ConversionSession _session = null;

        /// <summary>
        /// Contains all the commands for running FFmpeg.
        /// </summary>
        private EncodingContext _commands;

        /// <summary>
        /// Overwrites the Constructor.  This sets up the video conversion session
        /// for the FFmpeg commands and the conversion state information.
        /// </summary>
        /// <param name="session">The current conversion to utilize in this flow.</param>
        public DevicesConfFlow(ConversionSession session)
            : base()
        {
            _session = session;
            // All per-state arguments and output parsing go through this context, built from the
            // same session.
            _commands = new EncodingContext(session);
        }
        
        public override string getExecutable(int state)
        {
            return ExecutableState(state);
        }

        public override string getExecutableArguements(int state)
        {
            return ExecutableArgs(state);
        }

        /// <summary>
        /// Changes the state of the project based on the results of the last run
        /// of FFmpeg.
        /// </summary>
        /// <param name="state">The integer based state value.</param>
        /// <returns>Returns the next state value.</returns>
        public override int ChangeState(int state)
        {
            switch (state)
            {
                case 1:
                    // Without video info, the later states have nothing to work from. The flow is
                    // marked failed and -1 is returned, and ConversionProcess neither starts
                    // another process nor finishes on that value.
                    if (!_commands.HasVideoInfo())
                    {
                        _commands.SetFailed(true);
                        return -1;
                    }
                    //Go to next state.
                    return 2;

                case 2:

                    return 3;

                case 3:
                    // An error code above zero after pass 1 returns 0, which ConversionProcess
                    // handles as completion. Pass 2 and the thumbnail are skipped.
                    if (_commands.GetErrorCode() > 0)
                    {
                        return 0;
                    }
                    else
                    {
                        // Status text and pass number are set before returning 4, so they already
                        // show pass 2 when its process starts.
                        _session.setStatusText("Converting (Pass 2) " + _session.getQueueItem().GetTitle());
                        _session.setPass("2");
                        return 4;
                    }
            

                case 4:
                    return 5;

                case 5:
                    //No more states remain.
                    //Return back to the non-state.
                    return 0;

                // An unknown state comes back unchanged. ConversionProcess would then start that
                // same state again.
                default:
                    //Always return the default.
                    return state;
            }
        }


        /// <summary>
        /// Looks up the video console command based on the input state.
        /// </summary>
        /// <param name="state">The state to find the value for.</param>
        /// <returns>The command to send to the console process.</returns>
        private string ExecutableArgs(int state)
        {
            string ret = "";
            switch (state)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    ret = FFmpegCommandsState(state);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Lookups up the proper executable file for the state.
        /// </summary>
        /// <param name="state">The state to get the executable file for.</param>
        /// <returns>A string containting the path to the executable file.</returns>
        private string ExecutableState(int state)
        {
            string ret = "";
            switch (state)
            {
                case 1:
                    // ParseConsoleLine recognises this tool by the file name suffix
                    // "VideoInfo.exe", so the two must stay in step.
                    ret = Path.Combine(_session.getStartupPath(), "Tools", "VideoInfo", "VideoInfo.exe");
                    break;

                case 2:
                    ret = _commands.GetEncoderPath();
                    break;

                case 3:
                    ret = _commands.GetEncoderPath();
                    break;


                case 4:
                    ret = _commands.GetEncoderPath();
                    break;


                case 5:
                    ret = _commands.GetEncoderPath();
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Performs the logging for the state and captures the encoding rate.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="filename"></param>
        /// <param name="line"></param>
        public override void ParseConsoleLine(int state, string filename, string line)
        {
            //If this is videoinfo.exe, set the state manually.
            if (filename.EndsWith("VideoInfo.exe"))
                state = 1;

            switch (state)
            {
                case 1:
                    _commands.ParseVideoInfoLine(line);
                    break;

                case 2:
                    _commands.ParsePrepassLine(line);
                    break;

                case 3:
                    // The second argument tells ParseEncodeLine which pass the output belongs to.
                    _commands.ParseEncodeLine(line, 1);
                    break;

                case 4:
                    _commands.ParseEncodeLine(line, 2);
                    break;

                case 5:
                    _commands.ParseThumbnailLine(line);
                    break;
            }

            // Runs for every line, including lines from states outside 1 to 5.
            _commands.UpdateProgress();
        }

        /// <summary>
        /// Called when the encoding is canceled.
        /// Helps do a few custom cleanups for FFmpeg.
        /// </summary>
        public override void CanceledEncoding()
        {
            _commands.Cancel();
        }

        /// <summary>
        /// Called when the encoding is finished.
        /// This does a few custom tasks for FFmpeg encodings.
        /// </summary>
        public override void FinishedEncoding()
        {
            _commands.Finish();
        }

        /// <summary>
        /// Looks up the FFmpeg commands based on the input state.
        /// </summary>
        /// <param name="state">The state to find the value for.</param>
        /// <returns>The command to send to the console process.</returns>
        private string FFmpegCommandsState(int state)
        {
            switch (state)
            {
                case 1:
                    return _commands.GetVideoInfoArguments();

                case 2:
                    return _commands.GetPrepassArguments();

                case 3:
                    return _commands.GetEncodeArguments(_pass1Title, 1);

                case 4:
                    return _commands.GetEncodeArguments(_pass1Title, 2);

                case 5:
                    return _commands.GetThumbnailArguments("jpg");

                default:
                    return "";
            }
        }

    }
}
