/*
 * Runs a session's steps one after another as external processes, passing each output line back to
 * the session and asking it which step comes next. The constructor starts step 1 at once. When a
 * process completes, ChangeState returns the next step: 0 finishes and resets the session, -1
 * starts nothing more, and any other value launches that step. A cancelled process cancels and
 * resets the session instead.
 */
using System;

namespace Zalnetra.ShellProcess
{
    class ShellJobController
    {
        private int currentStep = 1;
        private CommandLine.ToolSession session;
        private CommandProcess process;

        public ShellJobController(CommandLine.ToolSession commandLineSession)
        {
            currentStep = 1;
            session = commandLineSession;
            StartStep();
        }

        private void StartStep()
        {
            string fileName = "";
            string arguments = "";

            fileName = session.GetExecutable(currentStep);
            arguments = session.GetExecutableArguments(currentStep);

            // The full command line is logged through the session's error channel before launch.
            session.ReportError("EXEC: " + fileName + " " + arguments + Environment.NewLine);

            process = new CommandProcess(session.GetZalnetraGUI().GetMainForm());
            process.FileName = fileName;
            process.Arguments = arguments;
            process.WorkingDirectory = session.GetOutputFolder();
            // Standard output and error share one handler, so error lines are also logged and
            // parsed.
            process.OutputReceived += new ShellEventHandler(this.OnOutput);
            process.ErrorReceived += new ShellEventHandler(this.OnOutput);
            process.Completed += new EventHandler(this.OnCompleted);
            process.Cancelled += new EventHandler(this.OnCancelled);

            process.Start();
        }

        public void StopJob()
        {
            if (process != null) { process.Cancel(); }
        }

        public void SendInput(string input)
        {
            if (process != null)
            {
                process.WriteInput(input);
            }
        }

        public void ContinueFrom(int step)
        {
            // Uses the same result rules as OnCompleted, so a caller can resume or jump to a
            // chosen step after a -1 pause.
            currentStep = session.ChangeState(step);

            if (currentStep != -1)
            {
                if (currentStep == 0)
                {
                    CompleteJob();
                    return;
                }

                StartStep();
            }
        }

        private void OnOutput(object sender, ShellEventArgs e)
        {
            session.AppendLogLine(e.Line);
            // Passing the step number and executable lets the session tell which step produced the
            // line.
            session.ParseOutput(currentStep, process.FileName, e.Line);
        }

        private void OnCompleted(object sender, EventArgs e)
        {
            currentStep = session.ChangeState(currentStep);

            if (currentStep != -1)
            {
                if (currentStep == 0)
                {
                    CompleteJob();
                    return;
                }

                StartStep();
            }
        }

        private void OnCancelled(object sender, EventArgs e)
        {
            // No ChangeState call here, so no further step is launched after a cancel.
            currentStep = 0;
            session.Cancel();
            session.Reset();
        }

        private void CompleteJob()
        {
            currentStep = 0;
            session.Finish();
            session.Reset();
        }
    }
}
