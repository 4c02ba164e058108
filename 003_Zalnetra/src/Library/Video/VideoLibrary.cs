/*
 * Keeps VideoFileInfo records in insertion order, addressed by zero-based index. AddItem creates
 * each record and returns it, and an index out of range throws from the ArrayList.
 */
using System.Collections;

namespace Zalnetra.Library.Video
{
	internal class VideoLibrary
	{
		private ArrayList _profiles;

		public VideoLibrary()
		{
			_profiles = new ArrayList();
		}

		public bool IsEmpty()
		{
			if(_profiles.Count > 0)
				return false;
			else
				return true;
		}

		public VideoFileInfo GetItem(int index)
		{
			return (VideoFileInfo)_profiles[index];
		}

		public VideoFileInfo AddItem(string file, string info, string contents)
		{
			VideoFileInfo profile = new VideoFileInfo(file, info, contents);
			_profiles.Add(profile);

			return profile;
		}

		public void RemoveItem(int index)
		{
			_profiles.RemoveAt(index);
		}

	}
}
