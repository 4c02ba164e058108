/*
 * Drives a four-step run of external tools for one PSP conversion, with states numbered 1 to 4.
 * The steps are a VideoInfo probe, an encoder prepass, a one-pass encode with the "PSP 1-Pass -
 * FFmpeg VI" preset, and a JPEG thumbnail. The caller passes the current state to getExecutable
 * and getExecutableArguements to launch a step, feeds each output line to ParseConsoleLine, and
 * asks ChangeState for the next state. Parsing, argument building and the failure and error state
 * all live in the EncodingContext built from the same session, and cancel and finish are forwarded
 * to it.
 */
using System.IO;
using System;

namespace Zalnetra.Conversion.Video.EncoderFlows.PSP
{
    class PspEncoderFlow
        : EncoderFlow
    {
        private const string PSP_1Pass = "PSP 1-Pass - FFmpeg VI";
        private Zalnetra.Conversion.Video.ConversionSession m_Session;
        private EncodingContext m_Parser;

        public PspEncoderFlow(Conversion.Video.ConversionSession session)
        {
            m_Session = session;
            m_Parser = new EncodingContext(session);
        }

        #region EncoderFlow Members

        public override string getExecutable(int state)
        {
            return getStringExe(state);
        }

        public override string getExecutableArguements(int state)
        {
            return getStringArgs(state);
        }

        public override int ChangeState(int state)
        {
            return getIntExit(state);
        }

        public override void ParseConsoleLine(int state, string filename, string line)
        {
            parseOutput(state
                            , filename
                            , line);
        }

        public override void CanceledEncoding()
        {
            m_Parser.Cancel();
        }
        public override void FinishedEncoding()
        {
            m_Parser.Finish();
        }

        #endregion

        #region Utilities

        /// <summary>
        /// State 1 runs VideoInfo.exe from Tools/VideoInfo under the session's startup path. States
        /// 2 to 4 all run the encoder path from the context, and any other state gives an empty
        /// string.
        /// </summary>
        private string getStringExe(int e)
        {
            string m_strReturn = "";
            switch (e)
            {
                case 1:
                    m_strReturn = Path.Combine(m_Session.getStartupPath(), "Tools", "VideoInfo", "VideoInfo.exe");
                    break;

                case 2:
                    m_strReturn = m_Parser.GetEncoderPath();
                    break;

                case 3:
                    m_strReturn = m_Parser.GetEncoderPath();
                    break;

                case 4:
                    m_strReturn = m_Parser.GetEncoderPath();
                    break;
            }
            return m_strReturn;
        }

        /// <summary>
        /// Only states 1 to 4 get arguments; any other state gets an empty string.
        /// </summary>
        private string getStringArgs(int e)
        {
            string m_strReturn = "";

            switch (e)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    m_strReturn = getArgs(e);
                    break;
            }
            
            return m_strReturn;
        }

        /// <summary>
        /// State 1 moves to 2 only if the probe produced video info; otherwise the context is
        /// marked failed and -1 is returned. State 2 moves to 3. State 3 moves to 4 unless the
        /// context reports an error code above 0, in which case 0 is returned and the thumbnail is
        /// skipped. State 4 returns 0, and any other state is returned unchanged.
        /// </summary>
        private int getIntExit(int e)
        {
            int m_intReturn = e;

            switch (m_intReturn)
            {
                case 1:
                    if (!m_Parser.HasVideoInfo())
                    {
                        m_Parser.SetFailed(true);
                        return -1;
                    }
                    return 2;

                case 2:
                    return 3;

                case 3:
                    if (m_Parser.GetErrorCode() > 0)
                    {
                        return 0;
                    }

                    return 4;

                case 4:
                    return 0;

                default:
                    return e;
            }
        }

        #endregion

        #region Argument AND Parser Calls

        private string getArgs(int e)
        {
            string m_strReturn = "";
            switch (e)
            {
                case 1:
                    m_strReturn = m_Parser.GetVideoInfoArguments();
                    break;

                case 2:
                    m_strReturn = m_Parser.GetPrepassArguments();
                    break;

                case 3:
                    // The index 0 here matches the 0 passed to ParseEncodeLine for state 3.
                    m_strReturn = m_Parser.GetEncodeArguments(PSP_1Pass, 0);
                    break;

                case 4:
                    m_strReturn = m_Parser.GetThumbnailArguments("jpg");
                    break;
            }
            return m_strReturn;
        }

        private void parseOutput(int e, string fn, string line)
        {
            // Lines from any file name ending in VideoInfo.exe are parsed as probe output whatever
            // state was passed; EndsWith here is case-sensitive and uses the current culture.
            if (fn.EndsWith("VideoInfo.exe"))
            {
                e = 1;
            }
            switch (e)
            {
                case 1:
                    m_Parser.ParseVideoInfoLine(line);
                    break;

                case 2:
                    m_Parser.ParsePrepassLine(line);
                    break;

                case 3:
                    m_Parser.ParseEncodeLine(line, 0);
                    break;

                case 4:
                    m_Parser.ParseThumbnailLine(line);
                    break;
            }
            // Progress is updated after every line, even for states that have no parser.
            m_Parser.UpdateProgress();
        }
        #endregion
    }


}
