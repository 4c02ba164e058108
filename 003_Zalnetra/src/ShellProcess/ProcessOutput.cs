namespace Zalnetra.ShellProcess
{
    public delegate void ShellEventHandler(object sender, ShellEventArgs e);
}
