/*
 * Holds a name and a file path for one command-line tool entry. The name fulfils the base class's
 * abstract accessors, and the file has its own getter and setter. Both values can be replaced
 * after construction.
 */
namespace Zalnetra.CommandLine.ToolItems.Tools
{
    internal class ToolItem : CommandLineItem
    {
        private string _name;

        private string _file;

        public ToolItem(string name, string file)
        {
            _name = name;
            _file = file;
        }

        public override string getName()
        {
            return _name;
        }

        public string GetFile()
        {
            return _file;
        }

        public override void setName(string value)
        {
            _name = value;
        }

        public void SetFile(string file)
        {
            _file = file;
        }
    }
}
