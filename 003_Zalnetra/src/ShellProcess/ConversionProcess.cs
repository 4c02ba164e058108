using System;
using System.Collections.Generic;

using Zalnetra.Conversion.Video;
using Zalnetra.Win32;

namespace Zalnetra.ShellProcess
{
    /// <summary>
    /// Drives a flow one state at a time, with each state running one console process. When a
    /// process exits, the session gives the next state. 0 finishes the conversion, -1 stops without
    /// finishing, and any other value starts the next process.
    /// </summary>
    internal class ConversionProcess
    {
        /// <summary>
        /// The current state the handler is in.
        /// </summary>
        private int _state;

        /// <summary>
        /// The current conversion session.
        /// </summary>
        private ConversionSession _session;

        /// <summary>
        /// The console process used to run the flow.
        /// </summary>
        private CommandProcess _consoleBase;

        /// <summary>
        /// Constructor.  Requires the Video Conversion Session for future reference.
        /// </summary>
        /// <param name="videoConversionSession"></param>
        public ConversionProcess(ConversionSession videoConversionSession)
        {
            // Flows begin at state 1, and the constructor launches that state's process at once.
            _state = 1;
            _session = videoConversionSession;
            _session.appendBoldLog("Starting Conversion");
            StartProcess();
        }

        /// <summary>
        /// Starts the process for the current state.
        /// </summary>
        private void StartProcess()
        {
            string exePath = "";
            string cliArgs = "";

            exePath = _session.getExecutable(_state);
            cliArgs = _session.getExecutableArguements(_state);

            _session.appendLog("EXEC: " + exePath + " " + cliArgs + Environment.NewLine);
            // A new process object is created for every state, and the handlers below are bound to
            // each new instance.
            _consoleBase = new CommandProcess(_session.getZalnetraGUI().GetMainForm());
            _consoleBase.FileName = exePath;
            _consoleBase.Arguments = cliArgs;
            _consoleBase.ShowWindow = _session.isViewReady();

            //Bind events...			
            _consoleBase.OutputReceived += new ShellEventHandler(Encoder_OutputParser);
            // Standard output and standard error go to the same parser, so flows see lines from
            // both streams.
            _consoleBase.ErrorReceived += new ShellEventHandler(Encoder_OutputParser);
            _consoleBase.Completed += new EventHandler(Encoder_ProcessExited);

            _consoleBase.Cancelled += new EventHandler(Encoder_ProcessCanceled);
            _consoleBase.Start();

        }

        /// <summary>
        /// Cancels the current CLI process.
        /// </summary>
        public void CancelConversion()
        {
            if (_consoleBase != null)
            {
                _consoleBase.Cancel();
            }
        }

        /// <summary>
        /// Sends text to the console process.
        /// </summary>
        /// <param name="text"></param>
        public void SendInput(string text)
        {
            if (_consoleBase != null)
            {
                _consoleBase.WriteInput(text);
            }
        }

        /// <summary>
        /// Moves the flow on from the given state.
        /// </summary>
        /// <param name="state"></param>
        public void AdvanceQueue(int state)
        {
            // Same transition as a normal process exit. -1 leaves the conversion where it is, with
            // no finish and no next process.
            _state = _session.ChangeState(state);
            if (_state != -1)
            {
                if (_state == 0)
                {
                    FinishConversion();
                }
                else
                {
                    StartProcess();
                }
            }
        }

        /// <summary>
        /// Called when the process sends output or error lines.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Encoder_OutputParser(object sender, ShellEventArgs e)
        {
            CommandProcess process = (CommandProcess)sender;

            _session.appendLogLine(e.Line);
            // The current state and the process file name are passed on, so a flow can tell which
            // executable produced the line.
            _session.ParseConsoleLine(_state, process.FileName, e.Line);

        }

        /// <summary>
        /// Called when the encoding gets canceled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Encoder_ProcessCanceled(object sender, EventArgs e)
        {
            // Cancelling never calls ChangeState, and resetting to 0 leaves no state to advance
            // from.
            _state = 0;
            _session.CanceledEncoding();
            _session.appendBoldLog("Conversion Canceled");
            _session.resetDisplay();
            _session.startNextConversion();
            _session.setNotifyText("Converter Queue Empty");
        }
        /// <summary>
        /// Called when the encoder sends a normal exited event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Encoder_ProcessExited(object sender, EventArgs e)
        {
            // On -1, no process is running and FinishConversion is not called, so the queue does
            // not move on from here.
            _state = _session.ChangeState(_state);
            if (_state != -1)
            {
                if (_state == 0)
                {
                    FinishConversion();
                }
                else
                {
                    StartProcess();
                }
            }
        }

        /// <summary>
        /// Completes the current conversion and moves on in the queue.
        /// </summary>
        private void FinishConversion()
        {
            // The state is reset before the flow's FinishedEncoding runs and the next queued
            // conversion starts.
            _state = 0;
            _session.FinishedEncoding();
            _session.clearProgress();
            _session.appendBoldLog("Conversion Complete");
            _session.resetDisplay();
            _session.startNextConversion();
            if (_session.hasPendingConversion()) _session.setNotifyText("Converter Queue Empty");
            if (_session.hasPendingConversion() && _session.isShutdownEnabled())
                SystemShutdown.ShutdownComputer();
        }

    }
}
