/*
 * Keeps conversion jobs in an ordered list addressed by zero-based index. AddItem builds each job
 * and returns it to the caller, and UpdateItem changes device, profile and title on the stored job
 * in place. An index out of range throws from the ArrayList.
 */
using System.Collections;

namespace Zalnetra.Conversion.Video
{
	internal class ConversionQueue
	{
		/// <summary>
		/// Only AddItem inserts elements, so every entry is a ConversionJob and the casts below
		/// hold.
		/// </summary>
		private ArrayList _profiles;

		public ConversionQueue()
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

		public ConversionJob GetItem(int index)
		{
			return (ConversionJob)_profiles[index];
		}

		public ConversionJob AddItem(string file, string info, string contents)
		{
			ConversionJob profile = new ConversionJob(file, info, contents);
			_profiles.Add(profile);

			return profile;
		}

		public ConversionJob AddItem(string file, string info, string contents, string viewId, string templateType)
		{
			ConversionJob profile = new ConversionJob(file, info, contents, viewId, templateType);
			_profiles.Add(profile);
			
			return profile;
		}

		public void UpdateItem(int index, string device, string profile, string title)
		{
			ConversionJob job = (ConversionJob)_profiles[index];
			job.SetDevice(device);
			job.SetProfile(profile);
			job.SetTitle(title);
		}

		public void RemoveItem(int index)
		{
			_profiles.RemoveAt(index);
		}

		/// <summary>
		/// The index must be at least 1: at 0, RemoveAt succeeds but Insert(-1) then throws.
		/// </summary>
		public void MoveItemUp(int index)
		{
			ConversionJob profile = (ConversionJob)_profiles[index];
			_profiles.RemoveAt(index);
			_profiles.Insert(index - 1, profile);
		}

		/// <summary>
		/// The index must be below Count - 1: for the last item, Insert targets one past the
		/// shortened list and throws.
		/// </summary>
		public void MoveItemDown(int index)
		{
			ConversionJob profile = (ConversionJob)_profiles[index];
			_profiles.RemoveAt(index);
			_profiles.Insert(index + 1, profile);
		}
	}
}
