using System;
using System.Collections.Generic;

namespace FlyClock
{
	public class WndInfo
	{
		public string WTitle = "";

		public IntPtr Whnd = IntPtr.Zero;

		public int CountDownSec;

		// 1 a slide show window, 0 a window that edits the file.
		public int WType;
	}

	public class WndInfoList
	{
		// DetectAPP_DoWork fills pass on its thread; NormalList hands it over whole to the UI.
		private List<WndInfo> list = new List<WndInfo>();

		private List<WndInfo> pass = new List<WndInfo>();

		public IntPtr lastWhnd = IntPtr.Zero;

		public int Length
		{
			get
			{
				return this.list.Count;
			}
		}

		public void AddToList(string title, IntPtr hWnd, int countDownSec, int type, int index)
		{
			WndInfo info = new WndInfo();
			info.WTitle = title;
			info.Whnd = hWnd;
			info.CountDownSec = countDownSec;
			info.WType = type;
			this.pass.Insert(index, info);
		}

		public void NormalList(int count)
		{
			this.list = this.pass.GetRange(0, count);
			this.pass = new List<WndInfo>();
		}

		public WndInfo GetAt(int i)
		{
			return this.list[i];
		}

		public void SetAt(int i, WndInfo info)
		{
			this.list[i] = info;
		}

		public WndInfo GetSlidePPT()
		{
			WndInfo info = this.list.Find((WndInfo w) => w.WType == 1);
			return info ?? new WndInfo();
		}

		// 0 no window; 1 file windows only; 2 a show to count down; 3 a show whose count is off.
		public int PPTShowMode()
		{
			if (this.list.Count == 0)
			{
				return 0;
			}
			WndInfo info = this.GetSlidePPT();
			if (info.WType != 1)
			{
				return 1;
			}
			return (info.CountDownSec > 0) ? 2 : 3;
		}
	}
}
