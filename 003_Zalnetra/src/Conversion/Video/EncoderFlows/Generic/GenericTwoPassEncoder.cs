/*
 * Runs a conversion in four numbered states: a VideoInfo probe, a prepass, then a first and a
 * second encoder pass. The caller asks for a state's executable and arguments, passes each console
 * line back through ParseConsoleLine, and calls ChangeState to get the next state. Command
 * building, parsing and results all go through the EncodingContext built from the session. Only
 * states 1 to 4 have commands, and any other state gives empty strings.
 */
using System.IO;
using System;

namespace Zalnetra.Conversion.Video.EncoderFlows.Generic
{
	/// <summary>
	/// Generic Two-Pass EncoderFlow for FFmpeg.
	/// </summary>
	internal class GenericTwoPassEncoder : EncoderFlow
	{	
		/// <summary>
		/// Passed as the first argument to GetEncodeArguments for both encode passes, which differ
		/// only by the pass number 1 or 2.
		/// </summary>
		private const string _kStateVideoInfo = "Generic 2-Pass - FFmpeg VI";
		private ConversionSession m_Session;
		private EncodingContext m_EncoderData;

		public GenericTwoPassEncoder(ConversionSession session) : base()
		{
			m_Session = session;
			m_EncoderData = new EncodingContext(session);
		}

		#region OverRide Methods
		public override string getExecutable(int state)
		{
			return getGenericExecutable(state);
		}

		public override string getExecutableArguements(int state)
		{
			return getGenericArguements(state);
		}

		public override int ChangeState(int state)
		{
			return getNextState(state);
		}

		public override void ParseConsoleLine(int state, string filename, string line)
		{
			parseConsoleLine(state, filename, line);
		}
	
		public override void CanceledEncoding()
		{
			m_EncoderData.Cancel();
		}

		public override void FinishedEncoding()
		{
			m_EncoderData.Finish();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// State 1 runs VideoInfo.exe from the Tools folder under the startup path. States 2 to 4
		/// all run the encoder path from the context.
		/// </summary>
		private string getGenericExecutable(int state)
		{
			string ret = "";
			switch(state)
			{
				case 1:
					ret = Path.Combine(m_Session.getStartupPath(), "Tools", "VideoInfo", "VideoInfo.exe");
					break;

				case 2:
					ret = m_EncoderData.GetEncoderPath();
					break;

				case 3:
					ret = m_EncoderData.GetEncoderPath();
					break;

				case 4:
					ret = m_EncoderData.GetEncoderPath();
					break;
			}

			return ret;
		}

		private string getGenericArguements(int state)
		{
			string ret = "";
			switch(state)
			{
				case 1: case 2: case 3: case 4:
					ret = getGenericXmlArguements(state);
					break;
			}
			return ret;
		}


		/// <summary>
		/// The normal order is 1, 2, 3, 4, then 0. A missing VideoInfo result marks the context
		/// failed and returns -1. A positive error code after the first pass returns 0, which skips
		/// pass 2. Unknown states are returned unchanged.
		/// </summary>
		private int getNextState(int state)
		{
			int ret = state;

			switch(state)
			{
				case 1: //Check If VideoInfo Did what it needed to do
					if(!m_EncoderData.HasVideoInfo())
					{
						m_EncoderData.SetFailed(true);
						return -1;
					}
					else
						return 2;
				case 2:
					return 3;

				case 3:
					if(m_EncoderData.GetErrorCode() > 0)
						return 0;
					else
					{
						//Change The Pass to 2 now
						m_Session.setStatusText("Converting (Pass 2) " + m_Session.getQueueItem().GetTitle());
						m_Session.setPass("2");
						return 4;
					}

				case 4:
					return 0;

				default:
					return state;
			}
		}

		private string getGenericXmlArguements(int state)
		{
			int tag = state;

			switch(tag)
			{
				case 1:
					return m_EncoderData.GetVideoInfoArguments();
				case 2:
					return m_EncoderData.GetPrepassArguments();

				case 3:
					return m_EncoderData.GetEncodeArguments(_kStateVideoInfo, 1);

				case 4:
					return m_EncoderData.GetEncodeArguments(_kStateVideoInfo, 2);
	
				default:
					return "";
			}
		}

		private void parseConsoleLine(int state, string basicfile, string line)
		{
			// Output from VideoInfo.exe is always parsed as state 1, whatever state the caller
			// passed.
			if(basicfile.EndsWith("VideoInfo.exe"))
				state = 1;
	
			switch(state)
			{
				case 1:
					m_EncoderData.ParseVideoInfoLine(line);
					break;

				case 2:
					m_EncoderData.ParsePrepassLine(line);
					break;

				case 3:
					m_EncoderData.ParseEncodeLine(line, 1);
					break;

				case 4:
					m_EncoderData.ParseEncodeLine(line, 2);
					break;
			}
			// Progress is refreshed after every line, including lines from states that have no
			// parser.
			m_EncoderData.UpdateProgress();
		}
		#endregion
	}
}
