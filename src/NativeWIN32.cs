/*
 * Declares user32 calls to walk the desktop's top-level windows, read their visibility and title
 * and send them messages, and winmm calls to drive sounds through MCI command strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace FlyClock
{
	public class NativeWIN32
	{
		public delegate bool EnumDesktopWindowsDelegate(IntPtr hWnd, uint lParam);

		/// <summary>
		/// The callback returns true to go on and false to stop the walk.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool EnumDesktopWindows(IntPtr hDesktop, EnumDesktopWindowsDelegate lpfn, IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

		[DllImport("user32.dll")]
		public static extern bool IsWindowVisible(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		/// <summary>
		/// Returns 0 on success or an MCI error code, which mciGetErrorString turns into text.
		/// </summary>
		[DllImport("winmm.dll")]
		public static extern int mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, IntPtr hwndCallback);

		[DllImport("winmm.dll")]
		public static extern bool mciGetErrorString(int fdwError, StringBuilder lpszErrorText, int cchErrorText);
	}
}
