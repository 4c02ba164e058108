/*
 * Adds the session's tool item file to iTunes in a single external step. State 1 yields the
 * AddToItunes.exe path and an -add argument, the tool's console lines are scanned for failure, and
 * Finished reports the outcome. The item is read from the session once, at construction. The
 * failure flag set while parsing is acted on only when Finished is called, so lines must be parsed
 * before Finished.
 */
using System;
using System.Windows.Forms;
using Zalnetra.Core;
using Zalnetra.Settings;

namespace Zalnetra.CommandLine.ToolFlows.Tools
{
    class AddToItunesTool : ToolFlow
    {
        private ToolSession session;

        ToolItems.Tools.ToolItem item;
        bool itunesFailed;

        public AddToItunesTool(ToolSession session)
        {
            this.session = session;
            // The cast throws if the session's tool item is not this ToolItem type, so this tool
            // can only be built for such items.
            this.item = (ToolItems.Tools.ToolItem)session.GetToolItem();

            itunesFailed = false;
        }

        public override string getExecutable(int state)
        {
            return getToolFileExecutable(state);
        }

        public override string getExecutableArguements(int state)
        {
            return getToolFileExecutableArgument(state);
        }

        public override int ChangeState(int state)
        {
            return getNextState(state);
        }

        public override void ParseConsoleLine(int state, string filename, string line)
        {
            parseToolFileConsole(state, filename, line);
        }


        public override void Canceled()
        {
            OnCanceled();
        }

        public override void Finished()
        {
            OnFinished();
        }

        /// <summary>
        /// Only state 1 has an executable; any other state returns an empty string.
        /// </summary>
        private string getToolFileExecutable(int state)
        {
            string exePath = "";
            switch (state)
            {
                case 1:
                    // Resolves to Tools\AddToItunes\AddToItunes.exe under the session's
                    // application path.
                    exePath = System.IO.Path.Combine(session.GetApplicationPath(), "Tools", "AddToItunes", "AddToItunes.exe");
                    break;
            }

            return exePath;
        }

        private string getToolFileExecutableArgument(int state)
        {
            string exePath = "";
            switch (state)
            {
                case 1:
                    exePath = getStateOneArguements(state);
                    break;

            }

            return exePath;
        }


        /// <summary>
        /// State 1 advances to 0, which has no executable or arguments here; any other state is
        /// returned unchanged.
        /// </summary>
        private int getNextState(int state)
        {
            switch (state)
            {
                case 1:
                    return 0;
                default:
                    return state;

            }

        }

        private string getStateOneArguements(int state)
        {
            string arguments = "";
            switch (state)
            {
                case 1:
                    arguments = getStateOneFileInformation();
                    break;

            }

            return arguments;
        }

        private void parseToolFileConsole(int state, string filename, string line)
        {
            // Output from AddToItunes.exe is treated as state 1 whatever state the caller passed,
            // so its lines are still checked after the state has moved on.
            if (filename.EndsWith("AddToItunes.exe"))
                state = 1;


            switch (state)
            {
                case 1:
                    checkAddToItunesDataLine(line);
                    break;
            }
        }


        public void OnCanceled()
        {}

        public void OnFinished()
        {

            // Set by any console line starting with Failed and never cleared, so a single such
            // line is enough to show the dialog.
            if (itunesFailed)
            {
                string msg = "Your converted video could not be added to your iTunes Library.\n";
                msg += "Please see the Troubleshooting section in the Help menu for more details.\n";

                session.ShowDialog("Failed to Add Video to iTunes",
                                msg, "OK", "Exclamation");
            }


        }


        private string getStateOneFileInformation()
        {
            string file = "";
            file = "-add \"<%inputfile%>\"";
            // For an item file C:\Videos\a b.mp4 this yields -add "C:\Videos\a b.mp4"; the quotes
            // keep a path with spaces as one argument.
            file = file.Replace("<%inputfile%>", item.GetFile());
            return file;
        }


        private void checkAddToItunesDataLine(string line)
        {
            // The match is case-sensitive and only at the start of the line.
            if (line.StartsWith("Failed"))
                itunesFailed = true;
        }



    }
}
