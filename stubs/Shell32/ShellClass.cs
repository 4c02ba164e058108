// Stand-in for the Windows shell's COM library (Shell32): only the folder picker that the
// programs call. BrowseForFolder shows WinForms' FolderBrowserDialog and returns the chosen
// folder, or null when the dialog is cancelled.
using System.Windows.Forms;

namespace Shell32
{
    public interface FolderItem
    {
        string Path { get; }
    }

    public interface Folder
    {
    }

    public interface Folder2 : Folder
    {
        FolderItem Self { get; }
    }

    public class ShellClass
    {
        public Folder BrowseForFolder(int Hwnd, string Title, int Options, object RootFolder)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                return new ChosenFolder(dialog.SelectedPath);
            }
        }

        private class ChosenFolder : Folder2, FolderItem
        {
            private readonly string path;

            public ChosenFolder(string path)
            {
                this.path = path;
            }

            public FolderItem Self
            {
                get { return this; }
            }

            public string Path
            {
                get { return path; }
            }
        }
    }
}
