/*
 * Defines the contract for an external tool run in numbered states: each state gives an executable
 * and its arguments, parses console lines, and advances to a next state.
 */
namespace Zalnetra.CommandLine
{
    abstract class ToolFlow
    {
        public abstract string getExecutable(int state);
        public abstract string getExecutableArguements(int state);

        public abstract int ChangeState(int state);

        public abstract void ParseConsoleLine(int state, string filename, string line);

        public abstract void Canceled();
        public abstract void Finished();
    }
}
