namespace Zalnetra.ShellProcess
{
    public delegate void ShellEventHandler(object sender, ShellEventArgs e);

    /// <summary>
    /// One line of a process's output.
    /// </summary>
    public class ShellEventArgs : System.EventArgs
    {
        public string Line;

        public ShellEventArgs(string line)
        {
            Line = line;
        }
    }
}
