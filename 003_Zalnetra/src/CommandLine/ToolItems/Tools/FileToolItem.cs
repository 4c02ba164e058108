using Zalnetra.CommandLine;

namespace Zalnetra.CommandLine.ToolItems.Tools
{
    class FileToolItem : CommandLineItem
    {
        private string name;
        private string file;

        public FileToolItem(string name, string file)
        {
            this.name = name;
            this.file = file;
        }

        public override string getName()
        {
            return this.name;
        }

        public string GetFilePath()
        {
            return this.file;
        }

        public override void setName(string value)
        {
            this.name = value;
        }

        public void SetFilePath(string value)
        {
            this.file = value;
        }
    }
}
