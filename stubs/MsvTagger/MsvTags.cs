// Stand-in for MsvTagger, the library that reads and writes the title tag of PSP video
// files (MP_ROOT M4V#####.MP4 / MAQ#####.MP4). It hands on to TagLibSharp, which reads and
// writes the MP4 title tag.
using System;

namespace MsvTagger
{
    public class MsvTagNotFoundException : Exception
    {
        public MsvTagNotFoundException(string path)
            : base("No title tag in " + path)
        {
        }
    }

    public class MsvTags : IDisposable
    {
        private readonly string path;
        private readonly TagLib.File file;

        public MsvTags(string path)
        {
            this.path = path;
            file = TagLib.File.Create(path, "video/mp4", TagLib.ReadStyle.Average);
        }

        public string GetTagTitle()
        {
            if (string.IsNullOrEmpty(file.Tag.Title))
            {
                throw new MsvTagNotFoundException(path);
            }
            return file.Tag.Title;
        }

        public void SetTagTitle(string title)
        {
            file.Tag.Title = title;
            file.Save();
        }

        public void Dispose()
        {
            file.Dispose();
        }
    }
}
