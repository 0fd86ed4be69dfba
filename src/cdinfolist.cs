/*
 * A growable array of (mode, sec) steps with a read cursor, index. Add doubles the capacity when
 * the array is full, 8 to 16, and reset sets length and index to 0 without clearing or shrinking
 * the array.
 */
using System;

namespace FlyClock
{
	public struct cdinfo
	{
		// 0 fades the clock out, 1 shows it, once sec seconds have passed.
		public int mode;

		public int sec;
	}

	public class cdinfolist
	{
		public cdinfo[] m_cdinfolist = new cdinfo[8];

		public int length;

		public int index;

		public void Add(int mode, int sec)
		{
			if (this.length == this.m_cdinfolist.Length)
			{
				Array.Resize<cdinfo>(ref this.m_cdinfolist, this.length * 2);
			}
			this.m_cdinfolist[this.length].mode = mode;
			this.m_cdinfolist[this.length].sec = sec;
			this.length++;
		}

		public void reset()
		{
			this.length = 0;
			this.index = 0;
		}
	}
}
