/*
 * Shows a borderless, always-on-top countdown window that follows presentation windows found on
 * the desktop. A BackgroundWorker scans the visible top-level window titles every 100 ms and sorts
 * them into slideshow and open-file entries in wil. It turns the resulting mode, compared with
 * lastMode, into numeric progress codes, and DetectAPP_ProgressChanged handles those codes on the
 * UI thread. There it starts or stops timer1 (the per-second countdown) and timer3 (the show/hide
 * steps held in cil), and shows, fades or hides the window. Per-title countdown overrides live in
 * the SPFiles setting as "title|seconds" entries joined by commonData.ItemSpStr; resetWIL reads
 * them and the menu handlers write them.
 */
using FlyClock.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace FlyClock
{
	public class FlyClock : Form
	{
		/// <summary>
		/// True while a show/hide schedule built by code 5 is active; code 6 clears it, so mode 2
		/// requests the schedule only once per slideshow.
		/// </summary>
		private bool inWinCtrlProc;

		/// <summary>
		/// Mode seen on the previous scan, so only changes of mode report start or stop codes.
		/// </summary>
		private int lastMode;

		/// <summary>
		/// Seconds elapsed on the current countdown; timer1 increments it, and code 1 may seed it
		/// from PreTickCount to resume a countdown.
		/// </summary>
		private int tick;

		/// <summary>
		/// Title of the last slideshow whose countdown started; code 1 compares it to decide
		/// whether to resume.
		/// </summary>
		private string PrePPTName = "";

		/// <summary>
		/// tipPlay and stopPlay keep each sound to one play per countdown; code 1 resets both.
		/// </summary>
		private bool tipPlay;

		private bool stopPlay;

		//窗口跟随鼠标移动
		private Point offset;

		/// <summary>
		/// Handle of the slideshow window being timed; message 16 (WM_CLOSE) is sent to it on
		/// timeout or when the black screen is dismissed.
		/// </summary>
		private IntPtr curPPTShowHwnd;

		/// <summary>
		/// Countdown length in seconds, captured when the countdown starts.
		/// </summary>
		private int curPPTShowCDS;

		/// <summary>
		/// Shown at timeout when endPPTStyle is 2; the constructor gives it a reference back to
		/// this form.
		/// </summary>
		private BlackScreen bs;

		private bool bsShow;

		/// <summary>
		/// PreDataTime and PreTickCount record when the last countdown stopped and how far it had
		/// got, for the NoStopSeconds resume in code 1.
		/// </summary>
		private DateTime PreDataTime;

		private int PreTickCount;

		/// <summary>
		/// Windows detected on the latest scan, filled by DetectAPP_DoWork and read by the UI
		/// handlers.
		/// </summary>
		private WndInfoList wil;

		/// <summary>
		/// List of (mode, sec) steps walked by timer3_Tick: after waiting sec seconds, mode 0 hides
		/// the window and mode 1 shows it.
		/// </summary>
		private cdinfolist cil;

		/// <summary>
		/// Set while a modal dialog is open, so timer4 does not force TopMost over it.
		/// </summary>
		private bool isChildWndShow;

		public FlyClock()
		{
			this.InitializeComponent();
			this.wil = new WndInfoList();
			this.cil = new cdinfolist();
			this.bs = new BlackScreen();
			this.bs.fc = this;
		}

		/// <summary>
		/// Strips all whitespace from the title, then returns true if it starts with any
		/// '|'-separated entry of Pre_PPT_Show_fix. An empty entry, such as one left by a trailing
		/// '|', matches every title because IndexOf("") is 0.
		/// </summary>
		private bool isSlidShowing(string buf)
		{
			string[] array = Properties.Settings.Default.Pre_PPT_Show_fix.Split(new char[]
			{
				'|'
			});
			string text = Regex.Replace(buf, "\\s", "");
			for (int i = 0; i < array.Length; i++)
			{
				if (text.IndexOf(array[i]) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Matches when an entry of Last_PPT_File_fix occurs after position 0 of the
		/// whitespace-stripped title. A title that begins with the fragment does not count, and
		/// empty entries never match.
		/// </summary>
		private bool isPPTFile(string buf)
		{
			string[] array = Properties.Settings.Default.Last_PPT_File_fix.Split(new char[]
			{
				'|'
			});
			string text = Regex.Replace(buf, "\\s", "");
			for (int i = 0; i < array.Length; i++)
			{
				if (text.IndexOf(array[i]) > 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the text between the first '[' and the last character, assuming the title ends
		/// with ']': "Show [deck.pptx]" gives "deck.pptx". With no '[', IndexOf gives -1, num
		/// becomes 0 and the whole title minus its last character is returned.
		/// </summary>
		private string getPPTNameFromTitle(string buf)
		{
			string[] array = Properties.Settings.Default.Pre_PPT_Show_fix.Split(new char[]
			{
				'|'
			});
			string text = Regex.Replace(buf, "\\s", "");
			string result = "";
			for (int i = 0; i < array.Length; i++)
			{
				if (text.IndexOf(array[i]) == 0)
				{
					int num = buf.IndexOf('[', 0) + 1;
					int length = buf.Length;
					result = buf.Substring(num, length - num - 1);
				}
			}
			return result;
		}

		/// <summary>
		/// Cuts the title just after the later of the last ".ppt" or ".pptx". For "Deck.PPTX -
		/// Editor", ".ppt" ends at 8 and ".pptx" at 9, giving "Deck.PPTX". The search is lowercase
		/// but the original case is kept. With neither present, the ends are 3 and 4 and the first
		/// 4 characters are returned.
		/// </summary>
		private string getFileNameFromTitle(string buf)
		{
			string[] array = Properties.Settings.Default.Last_PPT_File_fix.Split(new char[]
			{
				'|'
			});
			string text = Regex.Replace(buf, "\\s", "");
			string result = "";
			for (int i = 0; i < array.Length; i++)
			{
				if (text.IndexOf(array[i]) > 0)
				{
					string lowerTitle = buf.ToLower();
					string ppt = ".ppt";
					string pptx = ".pptx";
					int pptEnd = lowerTitle.LastIndexOf(ppt) + ppt.Length;
					int pptxEnd = lowerTitle.LastIndexOf(pptx) + pptx.Length;
					int end = (pptEnd > pptxEnd) ? pptEnd : pptxEnd;
					result = buf.Substring(0, end);
				}
			}
			return result;
		}

		/// <summary>
		/// Fades over about 30 steps of 40 ms on the UI thread, calling DoEvents so the form keeps
		/// repainting. From opacity 0.9 each step removes 0.03, and the loop stops once opacity
		/// drops below 0.05. Callers restore Opacity before showing the form again.
		/// </summary>
		private void Hide_Main_Win()
		{
			if (!base.Visible)
			{
				return;
			}
			double opacity = this.Opacity;
			double step = opacity / 30.0;
			while (true)
			{
				opacity -= step;
				this.Opacity = opacity;
				if (opacity < 0.05)
				{
					break;
				}
				Thread.Sleep(40);
				Application.DoEvents();
			}
			base.Visible = false;
		}

		/// <summary>
		/// ReportProgress carries the code to DetectAPP_ProgressChanged on the UI thread. Codes: 0
		/// stop countdown, 1 start countdown, 2 refresh label, 3 fade out, 4 show idle label and
		/// window, 5 build show/hide schedule, 6 clear schedule and show window.
		/// </summary>
		private void reportMessage(int messID)
		{
			this.DetectAPP.ReportProgress(messID);
		}

		private void DetectAPP_DoWork(object sender, DoWorkEventArgs e)
		{
			// One buffer is reused by every callback; si counts the entries added in this pass and
			// becomes each entry's index.
			StringBuilder buffer = new StringBuilder(1024);
			do
			{
				int si = 0;
				// With IntPtr.Zero this enumerates the current desktop's top-level windows;
				// returning true from the callback continues the enumeration.
				NativeWIN32.EnumDesktopWindows(IntPtr.Zero, delegate(IntPtr hWnd, uint lparam)
				{
					if (NativeWIN32.GetWindowText(hWnd, buffer, 1024) > 0)
					{
						string text = buffer.ToString();
						if (NativeWIN32.IsWindowVisible(hWnd) && !string.IsNullOrEmpty(text))
						{
							if (isSlidShowing(text))
							{
								wil.AddToList(getPPTNameFromTitle(text), hWnd, getIntFromString(Properties.Settings.Default.TotalSeconds), 1, si++);
							}
							// A title that passes both tests is added twice, once with flag 1
							// (slideshow) and once with flag 0.
							if (isPPTFile(text))
							{
								wil.AddToList(getFileNameFromTitle(text), hWnd, getIntFromString(Properties.Settings.Default.TotalSeconds), 0, si++);
							}
						}
					}
					return true;
				}, IntPtr.Zero);
				wil.NormalList(si);
				// SPFiles overrides are applied after the list is normalised, so countdown values
				// reflect per-title settings before the mode is read.
				resetWIL();
				int mode = wil.PPTShowMode();
				if (mode == 0)
				{
					// Leaving mode 2 or 3 stops the countdown and clears the schedule before the
					// idle display is shown.
					if (lastMode == 2 || lastMode == 3)
					{
						this.reportMessage(0);
						this.reportMessage(6);
					}
					this.reportMessage(4);
					lastMode = 0;
				}
				if (mode == 1)
				{
					if (lastMode == 2 || lastMode == 3)
					{
						this.reportMessage(0);
						this.reportMessage(6);
					}
					this.reportMessage(4);
					lastMode = 1;
				}
				if (mode == 2)
				{
					// Entering mode 2 from an idle mode starts the countdown, then shows the
					// window.
					if (lastMode == 0 || lastMode == 1)
					{
						this.reportMessage(1);
						this.reportMessage(4);
					}
					if (lastMode == 3)
					{
						this.reportMessage(1);
						if (Properties.Settings.Default.Hide_MainWin_Allways)
						{
							this.reportMessage(4);
						}
					}
					// Still in mode 2 but on a different slideshow window: stop, clear and
					// restart, so the new window gets its own countdown.
					if (lastMode == 2 && wil.lastWhnd != wil.GetSlidePPT().Whnd)
					{
						this.reportMessage(0);
						this.reportMessage(6);
						this.reportMessage(1);
						if (Properties.Settings.Default.Hide_MainWin_Allways)
						{
							this.reportMessage(4);
						}
					}
					// inWinCtrlProc makes the schedule get built only once, not on every 100 ms
					// pass.
					if (!this.inWinCtrlProc)
					{
						this.reportMessage(5);
					}
					lastMode = 2;
					wil.lastWhnd = wil.GetSlidePPT().Whnd;
				}
				if (mode == 3)
				{
					if ((lastMode == 0 || lastMode == 1) && Properties.Settings.Default.Hide_MainWin_Allways)
					{
						this.reportMessage(3);
					}
					if (lastMode == 2)
					{
						this.reportMessage(0);
						this.reportMessage(6);
						if (Properties.Settings.Default.Hide_MainWin_Allways)
						{
							this.reportMessage(3);
						}
					}
					lastMode = 3;
				}
				// Cancellation is checked only after a full scan and sleep, so shutdown can lag by
				// one pass.
				Thread.Sleep(100);
			}
			while (!this.DetectAPP.CancellationPending);
			e.Cancel = true;
		}

		private void resetWIL()
		{
			for (int i = 0; i < wil.Length; i++)
			{
				// Each entry is "title|seconds". An entry of 2 characters or fewer ends the scan
				// of the remaining entries, and a later matching entry overwrites an earlier one.
				// The match is by substring: an entry matches when its title contains the window
				// title.
				string[] array = Properties.Settings.Default.SPFiles.Split(new string[]
				{
					commonData.ItemSpStr
				}, StringSplitOptions.RemoveEmptyEntries);
				for (int j = 0; j < array.Length; j++)
				{
					if (array[j].Length <= 2)
					{
						break;
					}
					string[] array2 = array[j].Split(new char[]
					{
						'|'
					});
					WndInfo at = wil.GetAt(i);
					string s = Regex.Replace(array2[1], "[^0-9]+", "");
					if (array2[0].IndexOf(at.WTitle) >= 0)
					{
						at.CountDownSec = int.Parse(s);
						wil.SetAt(i, at);
					}
				}
			}
		}

		/// <summary>
		/// Returns false only when an SPFiles entry whose title part contains the given title has
		/// seconds that parse to 0. A short entry of 2 characters or fewer stops the scan.
		/// </summary>
		private bool CanDoCountDown(string title)
		{
			string[] array = Properties.Settings.Default.SPFiles.Split(new string[]
			{
				commonData.ItemSpStr
			}, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i].Length <= 2)
				{
					break;
				}
				string[] array2 = array[i].Split(new char[]
				{
					'|'
				});
				if (array2[0].IndexOf(title) >= 0 && this.getIntFromString(array2[1]) == 0)
				{
					return false;
				}
			}
			return true;
		}

		private void DetectAPP_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The Enabled check stops repeated code 1 reports from restarting a running countdown.
			if (e.ProgressPercentage == 1 && !this.timer1.Enabled)
			{
				this.contextMenuStrip1.Items[2].Enabled = false;
				// Resume example: NoStopSeconds 60, the last stop at PreTickCount 120, and the
				// same title restarting 20 s later gives tick = 140, so the gap still counts.
				// Otherwise tick keeps the 0 that code 0 left.
				if (int.Parse(Properties.Settings.Default.NoStopSeconds) > 0)
				{
					if (wil.GetSlidePPT().WTitle == this.PrePPTName)
					{
						TimeSpan timeSpan = DateTime.Now - this.PreDataTime;
						if (timeSpan.TotalSeconds < int.Parse(Properties.Settings.Default.NoStopSeconds))
						{
							this.tick = this.PreTickCount + (int)timeSpan.TotalSeconds;
						}
					}
				}
				else
				{
					this.tick = 0;
				}
				this.initWinShow();
				this.timer1.Start();
				this.tipPlay = false;
				this.stopPlay = false;
				this.curPPTShowCDS = wil.GetSlidePPT().CountDownSec;
				this.curPPTShowHwnd = wil.GetSlidePPT().Whnd;
				base.TopMost = true;
				this.PrePPTName = wil.GetSlidePPT().WTitle;
			}
			//停计时器
			if (e.ProgressPercentage == 0)
			{
				//重置过 3 秒状态串
				if (this.timer3.Enabled)
				{
					this.timer3.Stop();
					this.cil.reset();
				}
				// 检测到结束播放状态时，恢复正常状态
				if (this.timer1.Enabled)
				{
					//设为初始状态
					this.initWinShow();
					this.contextMenuStrip1.Items[2].Enabled = true;
					this.timer1.Stop();
					this.PreDataTime = DateTime.Now;
					this.PreTickCount = this.tick;
					this.tick = 0;
					if (Properties.Settings.Default.EnableTipMusic || Properties.Settings.Default.EnableStopMusic)
					{
						NativeWIN32.mciSendString("close myDivece", null, 0, IntPtr.Zero);
					}
					base.TopMost = true;
				}
			}
			// 显示计时
			if (e.ProgressPercentage == 2)
			{
				if (!Properties.Settings.Default.displaytime)
				{
					WndInfo slidePPT = wil.GetSlidePPT();
					TimeSpan timeSpan2;
					if (slidePPT.CountDownSec > 0)
					{
						timeSpan2 = new TimeSpan(0, 0, slidePPT.CountDownSec);
					}
					else
					{
						timeSpan2 = new TimeSpan(0, 0, getIntFromString(Properties.Settings.Default.TotalSeconds));
					}
					// Label format: mm:ss under an hour, HH:mm:ss under a day, and otherwise
					// "D<days> HH:mm:ss", so 5400 shows as "01:30:00".
					if (slidePPT.CountDownSec < 3600)
					{
						this.label1.Text = timeSpan2.Minutes.ToString("D2") + ":" + timeSpan2.Seconds.ToString("D2");
					}
					else
					{
						if (slidePPT.CountDownSec < 86400)
						{
							this.label1.Text = timeSpan2.Hours.ToString("D2") + ":" + timeSpan2.Minutes.ToString("D2") + ":" + timeSpan2.Seconds.ToString("D2");
						}
						else
						{
							this.label1.Text = "D" + timeSpan2.Days.ToString("D1") + " " + timeSpan2.Hours.ToString("D2") + ":" + timeSpan2.Minutes.ToString("D2") + ":" + timeSpan2.Seconds.ToString("D2");
						}
					}
				}
				base.TopMost = true;
			}
			if (e.ProgressPercentage == 3)
			{
				this.Hide_Main_Win();
			}
			if (e.ProgressPercentage == 4)
			{
				// 显示计时动作
				if (!Properties.Settings.Default.displaytime)
				{
					int countDownSec;
					TimeSpan timeSpan3;
					// Shows the first detected window's countdown, or TotalSeconds when nothing
					// was detected.
					if (wil.Length > 0)
					{
						countDownSec = wil.GetAt(0).CountDownSec;
						timeSpan3 = new TimeSpan(0, 0, countDownSec);
					}
					else
					{
						timeSpan3 = new TimeSpan(0, 0, getIntFromString(Properties.Settings.Default.TotalSeconds));
						countDownSec = getIntFromString(Properties.Settings.Default.TotalSeconds);
					}
					if (countDownSec < 3600)
					{
						this.label1.Text = timeSpan3.Minutes.ToString("D2") + ":" + timeSpan3.Seconds.ToString("D2");
					}
					else
					{
						if (countDownSec < 86400)
						{
							this.label1.Text = timeSpan3.Hours.ToString("D2") + ":" + timeSpan3.Minutes.ToString("D2") + ":" + timeSpan3.Seconds.ToString("D2");
						}
						else
						{
							this.label1.Text = "D" + timeSpan3.Days.ToString("D1") + " " + timeSpan3.Hours.ToString("D2") + ":" + timeSpan3.Minutes.ToString("D2") + ":" + timeSpan3.Seconds.ToString("D2");
						}
					}
				}
				// Only a hidden window has its Opacity reset and is shown again, so a visible one
				// is left as it is.
				if (base.Visible)
				{
					return;
				}
				// 显示主窗口动作
				this.Opacity = Properties.Settings.Default.FormOpacity;
				base.Visible = true;
				base.TopMost = true;
			}
			if (e.ProgressPercentage == 5)
			{
				this.cil.reset();
				this.inWinCtrlProc = true;
				// Schedule example: startSec 5 adds (0,5), hiding the window after 5 s. With
				// CountDownSec 600 and totalSec 60, (1,535) shows it at 5+535 = 540 s, which is 60
				// s before the end.
				int startSec = getIntFromString(Properties.Settings.Default.hide_MainWin_Start_sec);
				if (Properties.Settings.Default.show_MainWin_Start)
				{
					this.cil.Add(0, startSec);
				}

				if (Properties.Settings.Default.show_MainWin_End)
				{
					int CountDownSec = wil.GetSlidePPT().CountDownSec;
					int totalSec = getIntFromString(Properties.Settings.Default.show_MainWin_end_TotalSec);
					int spSec = getIntFromString(Properties.Settings.Default.show_MainWin_end_SpSec);
					int showSec = getIntFromString(Properties.Settings.Default.show_MainWin_end_showSec);
					int sec = CountDownSec - totalSec - startSec;
					this.cil.Add(1, sec);
					// show_MainWin_end_SpSec must be nonzero, or this division throws. The loop
					// adds steps+1 alternating entries.
					int steps = totalSec / spSec;
					// With totalSec 60 and spSec 10, steps is 6, giving 7 alternating entries:
					// visible for showSec, then hidden for spSec-showSec. The last entry is forced
					// to mode 1 so the window ends up shown.
					for (int i = 0; i <= steps; i++)
					{
						if (i % 2 == 0)
						{
							this.cil.Add(0, showSec);
						}
						else
						{
							this.cil.Add(1, spSec - showSec);
						}
					}
					this.cil.m_cdinfolist[this.cil.length - 1].mode = 1;
				}
				// timer3 starts only if the first step has a positive wait; intervals are relative
				// to the previous step.
				if (this.cil.length > 0 && this.cil.m_cdinfolist[0].sec > 0)
				{
					this.cil.index = 0;
					this.timer3.Interval = this.cil.m_cdinfolist[0].sec * 1000;
					this.timer3.Start();
				}
			}
			if (e.ProgressPercentage == 6)
			{
				this.inWinCtrlProc = false;
				this.cil.reset();
				if (!base.Visible)
				{
					this.Opacity = Properties.Settings.Default.FormOpacity;
					base.Visible = true;
					base.TopMost = true;
				}
				this.initWinShow();
			}
		}

		/// <summary>
		/// Resets colours and the label to the idle state: the current time in clock mode,
		/// otherwise the first detected window's full countdown.
		/// </summary>
		private void initWinShow()
		{
			this.label1.ForeColor = Properties.Settings.Default.FrontColor;
			this.BackColor = Properties.Settings.Default.BackColor;
			if (Properties.Settings.Default.isBKTrans)
			{
				base.TransparencyKey = this.BackColor;
			}
			else
			{
				// Without background transparency, the key colour is the text colour with red
				// lowered by 5 when R is 21–254, and red 0 otherwise, so the key differs from the
				// text for most colours.
				int red = 0;
				if (this.label1.ForeColor.R > 20 && this.label1.ForeColor.R < 255)
				{
					red = this.label1.ForeColor.R - 5;
				}
				base.TransparencyKey = Color.FromArgb(red, this.label1.ForeColor.G, this.label1.ForeColor.B);
			}
			if (Properties.Settings.Default.displaytime)
			{
				this.label1.Text = DateTime.Now.ToString("HH:mm:ss");
				return;
			}
			if (wil.Length == 0)
			{
				return;
			}
			WndInfo at = wil.GetAt(0);
			TimeSpan timeSpan = new TimeSpan(0, 0, at.CountDownSec);
			if (at.CountDownSec < 3600)
			{
				this.label1.Text = timeSpan.Minutes.ToString("D2") + ":" + timeSpan.Seconds.ToString("D2");
				return;
			}
			if (at.CountDownSec < 86400)
			{
				this.label1.Text = timeSpan.Hours.ToString("D2") + ":" + timeSpan.Minutes.ToString("D2") + ":" + timeSpan.Seconds.ToString("D2");
				return;
			}
			this.label1.Text = "D" + timeSpan.Days.ToString("D1") + " " + timeSpan.Hours.ToString("D2") + ":" + timeSpan.Minutes.ToString("D2") + ":" + timeSpan.Seconds.ToString("D2");
		}

		/// <summary>
		/// Strips every non-digit before parsing, so "-30" gives 30 and "1.5" gives 15; a string
		/// with no digits makes int.Parse throw FormatException.
		/// </summary>
		private int getIntFromString(string str)
		{
			return int.Parse(Regex.Replace(str, "[^0-9]+", ""));
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			this.tick++;
			// The remaining seconds; a negative value means overtime.
			int remainSec = this.curPPTShowCDS - this.tick;
			if (remainSec >= 0)
			{
				TimeSpan timeSpan = new TimeSpan(0, 0, remainSec);
				if (remainSec < 3600)
				{
					this.label1.Text = timeSpan.Minutes.ToString("D2") + ":" + timeSpan.Seconds.ToString("D2");
				}
				else
				{
					if (remainSec < 86400)
					{
						this.label1.Text = timeSpan.Hours.ToString("D2") + ":" + timeSpan.Minutes.ToString("D2") + ":" + timeSpan.Seconds.ToString("D2");
					}
					else
					{
						this.label1.Text = "D" + timeSpan.Days.ToString("D1") + " " + timeSpan.Hours.ToString("D2") + ":" + timeSpan.Minutes.ToString("D2") + ":" + timeSpan.Seconds.ToString("D2");
					}
				}
				this.label1.ForeColor = Properties.Settings.Default.FrontColor;
				this.BackColor = Properties.Settings.Default.BackColor;
				// The tip sound plays only on the exact tick where the remaining time equals
				// tipSecond.
				if (remainSec == this.getIntFromString(Properties.Settings.Default.tipSecond) && !this.tipPlay)
				{
					this.tipPlay = true;
					string tipMusic = Properties.Settings.Default.TipMusic;
					if (Properties.Settings.Default.EnableTipMusic)
					{
						// A missing configured file falls back to a temp copy, which is extracted
						// once from the embedded resource.
						if (!File.Exists(tipMusic))
						{
							tipMusic = Path.GetTempPath() + "tipMusic.wav";
							if (!File.Exists(tipMusic))
							{
								Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("FlyClock.tipMusic.wav");
								byte[] array = new byte[manifestResourceStream.Length];
								manifestResourceStream.Read(array, 0, array.Length);
								FileStream fileStream = new FileStream(tipMusic, FileMode.OpenOrCreate, FileAccess.Write);
								fileStream.Write(array, 0, array.Length);
								fileStream.Flush();
								fileStream.Close();
							}
						}
						// Tip and stop sounds share the alias myDivece; closing it at zero
						// remaining lets the stop sound open it again.
						int mciError = NativeWIN32.mciSendString("open \"" + tipMusic + "\" alias myDivece", null, 0, IntPtr.Zero);
						if (mciError == 0)
						{
							NativeWIN32.mciSendString("play myDivece", null, 0, IntPtr.Zero);
						}
						else
						{
							StringBuilder stringBuilder = new StringBuilder(50);
							NativeWIN32.mciGetErrorString(mciError, stringBuilder, 50);
							MessageBox.Show(stringBuilder.ToString());
						}
					}
				}
				if (remainSec == 0 && this.tipPlay)
				{
					this.tipPlay = false;
					NativeWIN32.mciSendString("close myDivece", null, 0, IntPtr.Zero);
					return;
				}
			}
			else
			{
				// Overtime shows TimeoutSymbol plus the overrun as mm:ss. TimeSpan.Minutes wraps
				// at 60, so an overrun of 3725 s shows as 02:05.
				TimeSpan timeSpan2 = new TimeSpan(0, 0, -remainSec);
				this.label1.Text = Properties.Settings.Default.TimeoutSymbol + timeSpan2.Minutes.ToString("D2") + ":" + timeSpan2.Seconds.ToString("D2");
				this.label1.ForeColor = Properties.Settings.Default.AlertFrontColor;
				this.BackColor = Properties.Settings.Default.AlertBackColor;
				if (!this.stopPlay)
				{
					this.stopPlay = true;
					string stopMusic = Properties.Settings.Default.StopMusic;
					if (Properties.Settings.Default.EnableStopMusic)
					{
						if (!File.Exists(stopMusic))
						{
							stopMusic = Path.GetTempPath() + "StopMusic.wav";
							if (!File.Exists(stopMusic))
							{
								Stream manifestResourceStream2 = Assembly.GetExecutingAssembly().GetManifestResourceStream("FlyClock.StopMusic.wav");
								byte[] array2 = new byte[manifestResourceStream2.Length];
								manifestResourceStream2.Read(array2, 0, array2.Length);
								FileStream fileStream2 = new FileStream(stopMusic, FileMode.OpenOrCreate, FileAccess.Write);
								fileStream2.Write(array2, 0, array2.Length);
								fileStream2.Flush();
								fileStream2.Close();
							}
						}
						int mciError = NativeWIN32.mciSendString("open \"" + stopMusic + "\" alias myDivece", null, 0, IntPtr.Zero);
						if (mciError == 0)
						{
							NativeWIN32.mciSendString("play myDivece", null, 0, IntPtr.Zero);
						}
						else
						{
							StringBuilder stringBuilder2 = new StringBuilder(50);
							NativeWIN32.mciGetErrorString(mciError, stringBuilder2, 50);
							MessageBox.Show(stringBuilder2.ToString());
						}
					}
				}
				if (Properties.Settings.Default.endPPTStyle == 1)
				{
					// With style 1, message 16 (WM_CLOSE) goes to the slideshow window on every
					// overtime tick.
					NativeWIN32.SendMessage(this.curPPTShowHwnd, 16, 0, 0);
				}
				if (Properties.Settings.Default.endPPTStyle == 2 && !this.bsShow)
				{
					this.bsShow = true;
					this.bs.Show();
					// Setting TopMost true then false brings the black screen to the front without
					// keeping it pinned there.
					this.bs.TopMost = true;
					this.bs.TopMost = false;
				}
			}
		}

		private void Form1_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left != e.Button)
			{
				return;
			}
			// offset is the cursor's screen position minus the form's top-left corner;
			// Form1_MouseMove keeps that gap while dragging.
			Point point = base.PointToScreen(e.Location);
			this.offset = new Point(point.X - base.Left, point.Y - base.Top);
		}

		private void Form1_MouseMove(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left != e.Button)
			{
				return;
			}
			Point position = Control.MousePosition;
			base.Location = new Point(position.X - this.offset.X, position.Y - this.offset.Y);
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// The countdown-adjust item (index 3) is enabled only when a window was detected,
			// since its handler reads GetAt(0).
			if (wil.Length > 0)
			{
				this.contextMenuStrip1.Items[3].Enabled = true;
			}
			else
			{
				this.contextMenuStrip1.Items[3].Enabled = false;
			}
			switch (wil.PPTShowMode())
			{
			case 1:
				this.contextMenuStrip1.Items[7].Enabled = true;
				return;
			case 2:
				this.contextMenuStrip1.Items[7].Enabled = false;
				return;
			case 3:
				this.contextMenuStrip1.Items[7].Enabled = true;
				return;
			default:
				this.contextMenuStrip1.Items[7].Enabled = true;
				return;
			}
		}

		private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Close runs FormClosing (saving position, maybe showing a dialog); Environment.Exit
			// then ends the process whether or not the worker has stopped.
			this.DetectAPP.CancelAsync();
			base.Close();
			Environment.Exit(0);
		}

		private void label1_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left != e.Button)
			{
				return;
			}
			// Converts label coordinates to form client coordinates so Form1_MouseDown computes
			// the same screen point.
			Point point = base.PointToClient(this.label1.PointToScreen(e.Location));
			MouseEventArgs e2 = new MouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta);
			this.Form1_MouseDown(sender, e2);
		}

		private void label1_MouseMove(object sender, MouseEventArgs e)
		{
			this.Form1_MouseMove(sender, e);
		}

		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.isChildWndShow = true;
			Settings settings = new Settings();
			// The dialog's changeCXY event and an OK result both reapply the settings through
			// changeCXCY.
			settings.changeCXY += this.changeCXCY;
			settings.StartPosition = FormStartPosition.Manual;
			settings.Location = new Point(base.Location.X, base.Location.Y + base.Height);
			if (settings.ShowDialog(this) == DialogResult.OK)
			{
				this.changeCXCY();
			}
			this.isChildWndShow = false;
		}

		/// <summary>
		/// Reapplies settings after SPFiles overrides are reloaded. In mode 2 it fades out when
		/// Hide_MainWin_Allways is set and the countdown is 0, and otherwise restarts through stop,
		/// clear and start. Outside mode 2 it only shows the window. The codes are posted and run
		/// later on the UI thread, in order.
		/// </summary>
		private void changeCXCY()
		{
			this.resetWIL();
			if (wil.PPTShowMode() == 2)
			{
				if (Properties.Settings.Default.Hide_MainWin_Allways && wil.GetSlidePPT().CountDownSec == 0)
				{
					this.reportMessage(3);
					return;
				}
				this.reportMessage(0);
				this.reportMessage(6);
				this.reportMessage(1);
				return;
			}
			else
			{
				this.reportMessage(6);
			}
		}

		/// <summary>
		/// Adds the seconds to a fixed midnight, so 3725 gives "1时2分5秒"; values of 86400 or more
		/// wrap into the next day and lose whole days.
		/// </summary>
		public string getDTStrFromSeconds(string sc)
		{
			DateTime t = new DateTime(2000, 1, 1, 0, 0, 0);
			TimeSpan span = new TimeSpan(0, 0, Convert.ToInt32(sc));
			DateTime dateTime = t + span;
			return dateTime.Hour + "时" + dateTime.Minute + "分" + dateTime.Second + "秒";
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string wTitle = wil.GetAt(0).WTitle;
			string str = wil.GetAt(0).CountDownSec.ToString();
			EditCountdownSec editCountdownSec = new EditCountdownSec();
			editCountdownSec.setValues(wTitle, this.getDTStrFromSeconds(str));
			this.isChildWndShow = true;
			if (editCountdownSec.ShowDialog() == DialogResult.OK)
			{
				string[] array = Properties.Settings.Default.SPFiles.Split(new string[]
				{
					commonData.ItemSpStr
				}, StringSplitOptions.RemoveEmptyEntries);
				List<string> list = array.ToList();
				bool found = false;
				DateTime t = new DateTime(2000, 1, 1, 0, 0, 0);
				// Sets the picker's date to match t, so the difference is only the chosen time of
				// day; 00:10:30 is stored as "title|630".
				editCountdownSec.dateTimePicker1.Value = new DateTime(2000, 1, 1, editCountdownSec.dateTimePicker1.Value.Hour, editCountdownSec.dateTimePicker1.Value.Minute, editCountdownSec.dateTimePicker1.Value.Second);
				TimeSpan timeSpan = editCountdownSec.dateTimePicker1.Value - t;
				// Replaces the entry whose title exactly equals wTitle; otherwise a new entry is
				// appended. The list is then rejoined with ItemSpStr.
				for (int i = 0; i < array.Length; i++)
				{
					if (list[i].Split(new char[]
					{
						'|'
					})[0] == wTitle)
					{
						list[i] = wTitle + "|" + timeSpan.TotalSeconds.ToString();
						found = true;
						break;
					}
				}
				if (!found)
				{
					list.Add(wTitle + "|" + timeSpan.TotalSeconds.ToString());
				}
				string text = "";
				for (int j = 0; j < list.Count; j++)
				{
					text = text + list[j] + commonData.ItemSpStr;
				}
				if (text.Length > 0)
				{
					text = text.Substring(0, text.Length - commonData.ItemSpStr.Length);
				}
				Properties.Settings.Default.SPFiles = text;
				Properties.Settings.Default.Save();
				wil.GetAt(0).CountDownSec = this.getIntFromString(timeSpan.TotalSeconds.ToString());
				this.changeCXCY();
			}
			base.TopMost = true;
			this.isChildWndShow = false;
		}

		private void setDifferentCountdownSecToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string wTitle = wil.GetAt(0).WTitle;
			EditCountdownSec editCountdownSec = new EditCountdownSec();
			editCountdownSec.setValues(wTitle, this.getDTStrFromSeconds(wil.GetAt(0).CountDownSec.ToString()));
			this.isChildWndShow = true;
			if (editCountdownSec.ShowDialog() == DialogResult.OK)
			{
				this.isChildWndShow = false;
				// Removes every entry containing the title as a substring, then appends the bare
				// title with no "|seconds" part.
				if (Properties.Settings.Default.SPFiles.IndexOf(wTitle, 0) >= 0)
				{
					string[] array = Properties.Settings.Default.SPFiles.Split(new string[]
					{
						commonData.ItemSpStr
					}, StringSplitOptions.RemoveEmptyEntries);
					string text = "";
					for (int i = 0; i < array.Length; i++)
					{
						if (array[i].IndexOf(wTitle, 0) < 0)
						{
							text = text + array[i] + commonData.ItemSpStr;
						}
					}
					if (text.Length > 0)
					{
						text = text.Substring(0, text.Length - commonData.ItemSpStr.Length);
					}
					Properties.Settings.Default.SPFiles = text;
					Properties.Settings.Default.Save();
				}
				if (Properties.Settings.Default.SPFiles.Length > 0)
				{
					Properties.Settings.Default.SPFiles += commonData.ItemSpStr;
				}
				Properties.Settings.Default.SPFiles += wTitle;
				Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// In clock mode the label is refreshed every second, but only while no countdown is
		/// running.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			if (this.timer1.Enabled)
			{
				return;
			}
			if (Properties.Settings.Default.displaytime)
			{
				this.label1.ForeColor = Properties.Settings.Default.FrontColor;
				this.BackColor = Properties.Settings.Default.BackColor;
				this.label1.Text = DateTime.Now.ToString("HH:mm:ss");
			}
		}

		private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.StartPosition = FormStartPosition.Manual;
			about.Location = new Point(base.Location.X, base.Location.Y + base.Height);
			this.isChildWndShow = true;
			about.ShowDialog();
			this.isChildWndShow = false;
		}

		private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			this.contextMenuStrip1.Items[4].Enabled = false;
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			Properties.Settings.Default.winPos = base.Location;
			Properties.Settings.Default.Save();
			this.showAdmiredialog();
		}

		/// <summary>
		/// MD5 over the UTF-8 bytes; GetHashString renders the hash as 32 uppercase hex characters.
		/// </summary>
		public static byte[] GetHash(string inputString)
		{
			HashAlgorithm hashAlgorithm = MD5.Create();
			return hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(inputString));
		}

		public static string GetHashString(string inputString)
		{
			StringBuilder stringBuilder = new StringBuilder();
			byte[] hash = FlyClock.GetHash(inputString);
			byte[] array = hash;
			for (int i = 0; i < array.Length; i++)
			{
				byte b = array[i];
				stringBuilder.Append(b.ToString("X2"));
			}
			return stringBuilder.ToString();
		}

		private void showAdmiredialog()
		{
			string text = Properties.Settings.Default.AdmireDate;
			string s = "";
			string s2 = "";
			// A stored date must be exactly 10 characters (yyyy-MM-dd); otherwise today is used.
			// The day before and the day after are also hashed.
			if (text.Length == 10)
			{
				DateTime dateTime = Convert.ToDateTime(text);
				s = dateTime.AddDays(1.0).ToString("yyyy-MM-dd");
				s2 = dateTime.AddDays(-1.0).ToString("yyyy-MM-dd");
			}
			string admireCode = Properties.Settings.Default.AdmireCode;
			if (text.Length != 10)
			{
				text = DateTime.Now.ToString("yyyy-MM-dd");
				s = DateTime.Now.AddDays(1.0).ToString("yyyy-MM-dd");
				s2 = DateTime.Now.AddDays(-1.0).ToString("yyyy-MM-dd");
			}
			string hashString = FlyClock.GetHashString(text);
			string hashString2 = FlyClock.GetHashString(s);
			string hashString3 = FlyClock.GetHashString(s2);
			// Each digest keeps only its digits 1–9 and is padded with '0' or cut to exactly 4
			// characters before being compared with AdmireCode.
			string s3 = Regex.Replace(hashString, "[^1-9]+", "");
			string s4 = Regex.Replace(hashString2, "[^1-9]+", "");
			string s5 = Regex.Replace(hashString3, "[^1-9]+", "");
			if (s3.Length < 4)
			{
				s3 = s3.PadRight(4, '0');
			}
			if (s3.Length > 4)
			{
				s3 = s3.Substring(0, 4);
			}
			if (s4.Length < 4)
			{
				s4 = s4.PadRight(4, '0');
			}
			if (s4.Length > 4)
			{
				s4 = s4.Substring(0, 4);
			}
			if (s5.Length < 4)
			{
				s5 = s5.PadRight(4, '0');
			}
			if (s5.Length > 4)
			{
				s5 = s5.Substring(0, 4);
			}
			if (s3 == admireCode || s4 == admireCode || s5 == admireCode)
			{
				return;
			}
			Properties.Settings.Default.AdmireDate = "";
			Properties.Settings.Default.AdmireDate = "";
			Properties.Settings.Default.AdmireCode = "";
			Properties.Settings.Default.Save();
			// Next(0, 13) returns 0–12, and 5 of those 13 values (0, 3, 6, 9, 12) are divisible by
			// 3, so the dialog appears on about 38% of non-matching runs.
			if (new Random().Next(0, 13) % 3 == 0)
			{
				Admire admire = new Admire();
				admire.StartPosition = FormStartPosition.Manual;
				admire.Location = new Point(base.Location.X, base.Location.Y + base.Height);
				admire.ShowDialog();
			}
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			this.timer4.Start();
			try
			{
				// Only a configured path that is non-empty and missing is replaced with the temp
				// copy, and the new path is saved. Any exception here only shows a message box.
				if (!string.IsNullOrEmpty(Properties.Settings.Default.TipMusic) && !File.Exists(Properties.Settings.Default.TipMusic))
				{
					string tipMusic = Path.GetTempPath() + "tipMusic.wav";
					if (!File.Exists(tipMusic))
					{
						Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("FlyClock.tipMusic.wav");
						byte[] array = new byte[manifestResourceStream.Length];
						manifestResourceStream.Read(array, 0, array.Length);
						FileStream fileStream = new FileStream(tipMusic, FileMode.OpenOrCreate, FileAccess.Write);
						fileStream.Write(array, 0, array.Length);
						fileStream.Flush();
						fileStream.Close();
					}
					Properties.Settings.Default.TipMusic = tipMusic;
					Properties.Settings.Default.Save();
				}
				if (!string.IsNullOrEmpty(Properties.Settings.Default.StopMusic) && !File.Exists(Properties.Settings.Default.StopMusic))
				{
					string stopMusic = Path.GetTempPath() + "StopMusic.wav";
					if (!File.Exists(stopMusic))
					{
						Stream manifestResourceStream2 = Assembly.GetExecutingAssembly().GetManifestResourceStream("FlyClock.StopMusic.wav");
						byte[] array2 = new byte[manifestResourceStream2.Length];
						manifestResourceStream2.Read(array2, 0, array2.Length);
						FileStream fileStream2 = new FileStream(stopMusic, FileMode.OpenOrCreate, FileAccess.Write);
						fileStream2.Write(array2, 0, array2.Length);
						fileStream2.Flush();
						fileStream2.Close();
					}
					Properties.Settings.Default.StopMusic = stopMusic;
					Properties.Settings.Default.Save();
				}
			}
			catch
			{
				MessageBox.Show("music file error!");
			}
			Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
			Point winPos = Properties.Settings.Default.winPos;
			// A stored position beyond the primary working area (with 5 px slack) resets to 10.
			// With more than one screen, X is shifted right by the primary working-area width.
			if (winPos.X > workingArea.Width - 5)
			{
				winPos.X = 10;
			}
			if (winPos.Y > workingArea.Height - 5)
			{
				winPos.Y = 10;
			}
			if (Screen.AllScreens.Length > 1)
			{
				winPos.X += Screen.PrimaryScreen.WorkingArea.Width;
			}
			base.Location = winPos;
			this.label1.ForeColor = Properties.Settings.Default.FrontColor;
			this.BackColor = Properties.Settings.Default.BackColor;
			if (Properties.Settings.Default.isBKTrans)
			{
				base.TransparencyKey = this.BackColor;
			}
			// The worker starts last, after position and colours are set, so its first reports
			// reach a configured form.
			this.DetectAPP.RunWorkerAsync();
		}

		private void Form1_StyleChanged(object sender, EventArgs e)
		{
		}

		private void Form1_Resize(object sender, EventArgs e)
		{
		}

		private void Form1_SizeChanged(object sender, EventArgs e)
		{
		}

		private void label1_SizeChanged(object sender, EventArgs e)
		{
			// The form follows the auto-sized label, and is pulled left when it would extend past
			// the primary screen's right edge.
			base.Width = this.label1.Width;
			base.Height = this.label1.Height;
			if (Screen.PrimaryScreen.Bounds.Width - base.Width < base.Left)
			{
				base.Left = Screen.PrimaryScreen.Bounds.Width - base.Width;
			}
		}

		private void Form1_Shown(object sender, EventArgs e)
		{
			base.Width = this.label1.Width;
			base.Height = this.label1.Height;
			// Applies the starting state, then marks the dialog as a child window so timer4 does
			// not raise the form over it.
			this.changeCXCY();
			base.TopMost = true;
			this.isChildWndShow = true;
			this.showAdmiredialog();
			this.isChildWndShow = false;
			base.TopMost = true;
		}

		private void timer3_Tick(object sender, EventArgs e)
		{
			// Steps through cil one entry per tick. mode belongs to the entry whose wait just
			// ended, and the next positive wait re-arms the timer. A non-positive next wait ends
			// the walk and forces the window to show. After the last entry, cil is reset. Example
			// with (0,5),(1,535): the window hides after 5 s and shows after another 535 s.
			this.timer3.Stop();
			int mode = this.cil.m_cdinfolist[this.cil.index].mode;
			this.cil.index++;
			if (this.cil.index < this.cil.length)
			{
				int sec = this.cil.m_cdinfolist[this.cil.index].sec;
				if (sec > 0)
				{
					this.timer3.Interval = sec * 1000;
					this.timer3.Start();
				}
				else
				{
					mode = 1;
				}
			}
			else
			{
				this.cil.reset();
			}
			if (mode == 0)
			{
				this.Hide_Main_Win();
			}
			if (mode == 1)
			{
				this.Opacity = Properties.Settings.Default.FormOpacity;
				base.Visible = true;
				base.TopMost = true;
			}
		}

		private void 问题报告ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ProblemRPT problemRPT = new ProblemRPT();
			problemRPT.StartPosition = FormStartPosition.Manual;
			problemRPT.Location = new Point(base.Location.X, base.Location.Y + base.Height);
			this.isChildWndShow = true;
			problemRPT.ShowDialog();
			this.isChildWndShow = false;
		}

		private void timer4_Tick(object sender, EventArgs e)
		{
			// timer4 uses the default 100 ms interval and keeps the form topmost in modes 2 and 3
			// unless a dialog is open.
			int mode = wil.PPTShowMode();
			if (mode == 2 || mode == 3)
			{
				if (this.isChildWndShow)
				{
					return;
				}
				if (!base.TopMost)
				{
					base.TopMost = true;
				}
			}
		}

		private void FlyClock_KeyUp(object sender, KeyEventArgs e)
		{
			this.hideBS();
		}

		/// <summary>
		/// Runs only while the black screen is up: it closes the slideshow window, stops the
		/// countdown through code 0 and hides the black screen. KeyPreview lets key releases over
		/// child controls reach this form too.
		/// </summary>
		public void hideBS()
		{
			if (this.bs != null && !this.bs.IsDisposed && this.bsShow)
			{
				NativeWIN32.SendMessage(this.curPPTShowHwnd, 16, 0, 0);
				this.reportMessage(0);
				this.bs.Hide();
				this.bsShow = false;
			}
		}

		private void FlyClock_MouseUp(object sender, MouseEventArgs e)
		{
			this.hideBS();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The AddRange order fixes the Items[n] indices used elsewhere: 3 is the countdown-adjust
		/// item and 7 the exit item. The label's Font and the form's Opacity are bound to settings.
		/// timer1, timer2 and timer3 tick every 1000 ms, and timer2 starts enabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FlyClock));
			this.DetectAPP = new System.ComponentModel.BackgroundWorker();
			this.label1 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.问题报告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.timer3 = new System.Windows.Forms.Timer(this.components);
			this.timer4 = new System.Windows.Forms.Timer(this.components);
			this.contextMenuStrip1.SuspendLayout();
			base.SuspendLayout();
			this.DetectAPP.WorkerReportsProgress = true;
			this.DetectAPP.WorkerSupportsCancellation = true;
			this.DetectAPP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DetectAPP_DoWork);
			this.DetectAPP.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DetectAPP_ProgressChanged);
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::FlyClock.Properties.Settings.Default, "showFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = global::FlyClock.Properties.Settings.Default.showFont;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(242, 91);
			this.label1.TabIndex = 1;
			this.label1.Text = "08:00";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.SizeChanged += new System.EventHandler(this.label1_SizeChanged);
			this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
			this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.settingsToolStripMenuItem,
				this.关于ToolStripMenuItem,
				this.toolStripSeparator1,
				this.addToolStripMenuItem,
				this.toolStripSeparator2,
				this.问题报告ToolStripMenuItem,
				this.toolStripSeparator3,
				this.退出ToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(206, 132);
			this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.settingsToolStripMenuItem.Text = "设置";
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
			this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
			this.关于ToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.关于ToolStripMenuItem.Text = "关于";
			this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(202, 6);
			this.addToolStripMenuItem.Enabled = false;
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.addToolStripMenuItem.Text = "调整当前PPT的计时时间";
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(202, 6);
			this.问题报告ToolStripMenuItem.Name = "问题报告ToolStripMenuItem";
			this.问题报告ToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.问题报告ToolStripMenuItem.Text = "问题报告";
			this.问题报告ToolStripMenuItem.Click += new System.EventHandler(this.问题报告ToolStripMenuItem_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(202, 6);
			this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
			this.退出ToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.退出ToolStripMenuItem.Text = "退出";
			this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
			this.timer2.Enabled = true;
			this.timer2.Interval = 1000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			this.timer3.Interval = 1000;
			this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
			this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.MenuHighlight;
			base.ClientSize = new System.Drawing.Size(246, 86);
			base.ContextMenuStrip = this.contextMenuStrip1;
			base.ControlBox = false;
			base.Controls.Add(this.label1);
			base.DataBindings.Add(new System.Windows.Forms.Binding("Opacity", global::FlyClock.Properties.Settings.Default, "FormOpacity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ForeColor = System.Drawing.Color.White;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FlyClock";
			this.Opacity = global::FlyClock.Properties.Settings.Default.FormOpacity;
			base.ShowInTaskbar = false;
			this.Text = "FlyClock";
			base.TopMost = true;
			base.TransparencyKey = System.Drawing.Color.Magenta;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			base.Load += new System.EventHandler(this.Form1_Load);
			base.Shown += new System.EventHandler(this.Form1_Shown);
			base.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			base.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlyClock_KeyUp);
			base.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
			base.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
			base.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlyClock_MouseUp);
			base.Resize += new System.EventHandler(this.Form1_Resize);
			base.StyleChanged += new System.EventHandler(this.Form1_StyleChanged);
			this.contextMenuStrip1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private System.ComponentModel.BackgroundWorker DetectAPP;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Per-second countdown, active only between code 1 and code 0.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		/// <summary>
		/// Clock-mode refresh, always running.
		/// </summary>
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
		/// <summary>
		/// Show/hide schedule timer; its Interval is reset for each cil step.
		/// </summary>
		private System.Windows.Forms.Timer timer3;
		private System.Windows.Forms.ToolStripMenuItem 问题报告ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// TopMost keeper, started in Form1_Load.
		/// </summary>
		private System.Windows.Forms.Timer timer4;
		private System.ComponentModel.IContainer components;
	}
}
