/*
 * Abstract base that makes each command-line entry expose a name that can be read and replaced.
 */
namespace Zalnetra.CommandLine
{
    internal abstract class CommandLineItem
    {
        public abstract string getName();
        public abstract void setName(string value);
    }
}
