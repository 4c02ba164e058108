/*
 * Stores a window's position and size as four integers, each zero until set; values are not
 * checked, so negative or zero sizes are kept as given.
 */
namespace Zalnetra.Settings
{
	public class WindowBounds
	{
		private int top;
		private int left;
		private int width;
		private int height;

		public int GetTop()
		{
			return top;
		}

		public int GetLeft()
		{
			return left;
		}

		public int GetWidth()
		{
			return width;
		}

		public int GetHeight()
		{
			return height;
		}

		public void SetTop(int value)
		{
			top = value;
		}

		public void SetLeft(int value)
		{
			left = value;
		}

		public void SetWidth(int value)
		{
			width = value;
		}

		public void SetHeight(int value)
		{
			height = value;
		}
	}
}
