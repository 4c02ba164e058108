/*
 * Connects one command-line tool run to the program's conversion controller and main controller.
 * The constructor stores both controllers and the tool item, asks ToolFlowFactory for a flow
 * matching the item's name, and creates a ShellJobController only once a flow exists; both of them
 * receive this session. Calls about the executable, its arguments, output parsing, state,
 * cancelling and finishing are passed to the flow. Starting, stopping and sending input go to the
 * job controller, while logging, dialogs and paths go to the two controllers.
 */
using Zalnetra.CommandLine.ToolFlows.Tools;
using Zalnetra.CommandLine.ToolFlows;
using Zalnetra.Core;
using Zalnetra.ShellProcess;
using Zalnetra.Settings;

namespace Zalnetra.CommandLine
{
    class ToolSession 
    {
        private Zalnetra.Core.ConversionController zalnetraGUI;
        private Zalnetra.Core.MainController zalnetra;
        private CommandLineItem toolItem;
        private ShellJobController consoleProcess;
        private ToolFlow tool;

        public ToolSession(Zalnetra.Core.ConversionController zalnetraGUI, Zalnetra.Core.MainController zalnetra, CommandLineItem toolItem)
        {
            this.zalnetraGUI = zalnetraGUI;
            this.zalnetra = zalnetra;
            this.toolItem = toolItem;

            // With no tool item the session keeps only its controllers, and members that forward
            // to the flow or the job controller need both of those to have been created.
            if (toolItem == null)
                return;
           

            tool = ToolFlowFactory.Create(toolItem.getName(), this);
            if (tool == null)
                return;

            // Reached only when the factory returned a flow, so a job controller never exists
            // without one.
            consoleProcess = new ShellJobController(this);


        }

        public ConversionController GetZalnetraGUI()
        {
            return zalnetraGUI;
        }

        public void AppendLog(string message)
        {
            zalnetraGUI.AppendLog(message);
        }

        public void AppendLogLine(string message)
        {
            zalnetraGUI.AppendLogLine(message);
        }

        public void ReportError(string message)
        {
            zalnetraGUI.AppendBoldLog(message);
        }

        /// <summary>
        /// Writes the same bold log line as ReportError, so the two calls produce identical output.
        /// </summary>
        public void ReportMessage(string message)
        {
            zalnetraGUI.AppendBoldLog(message);
        }

        public void ShowDialog(string title, string message, string okButton, string icon)
        {
            zalnetraGUI.ShowMessage(title, message, okButton, icon);
        }


        /// <summary>
        /// The flow picks the program for the given state number; GetExecutableArguments asks it
        /// for that state's arguments in the same way.
        /// </summary>
        public string GetExecutable(int state)
        {
            return tool.getExecutable(state);
        }

        public string GetExecutableArguments(int state)
        {
            return tool.getExecutableArguements(state);
        }

        public void Reset()
        {}

        public bool IsViewReady()
        {
            return zalnetra.IsViewReady();
        }

        public string GetOutputFolder()
        {
            return zalnetra.GetOutputFolder();
        }

        public CommandLineItem GetToolItem()
        {
            return toolItem;
        }

        public void ParseOutput(int state, string filename, string line)
        {
            tool.ParseConsoleLine(state, filename, line);
        }

        /// <summary>
        /// Returns whatever next state the flow computes from the given one.
        /// </summary>
        public int ChangeState(int state)
        {
            return tool.ChangeState(state);
        }

        /// <summary>
        /// The job controller resumes from the given value.
        /// </summary>
        public void RunProcess(int eChange)
        {
            consoleProcess.ContinueFrom(eChange);
        }

        public void StopProcess()
        {
            consoleProcess.StopJob();
        }

        public void Cancel()
        {
            tool.Canceled();
        }

        public void Finish()
        {
            tool.Finished();
        }

        public void SendInput(string statusMessage)
        {
            consoleProcess.SendInput(statusMessage);
        }

        public string GetApplicationPath()
        {
            return zalnetraGUI.GetStartupPath();
        }

        public void ShowDetailedMessage(string filename, string videoType, string audioType, string videoBitrate, string videoWidth, string videoHeight, string audioBitrate)
        {
            zalnetraGUI.NavigateWizard(filename, videoType, audioType, videoBitrate, videoWidth, videoHeight, audioBitrate);
        }




    }

}
