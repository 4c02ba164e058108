namespace Zalnetra.Settings
{
    public class ToolProfile
    {
        private string arg;
        private string name;
        private string profile;

        public ToolProfile()
        {
        }

        public ToolProfile(string arg, string name, string profile)
        {
            this.arg = arg;
            this.name = name;
            this.profile = profile;
        }

        public string GetArgument()
        {
            return arg;
        }

        public string GetName()
        {
            return name;
        }

        public string GetProfile()
        {
            return profile;
        }

        public void SetName(string name)
        {
            this.name = name;
        }

        public void SetProfile(string profile)
        {
            this.profile = profile;
        }
    }
}
