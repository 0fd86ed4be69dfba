/*
 * Checks the clock end to end through ClockRun. Each test sets settings from their defaults, opens
 * forms titled like presentation windows, clicks menu items by index or moves the real pointer
 * with xdotool, and polls the shown text or state with Until. Saved is the one shared settings
 * instance; ClockRun resets it, and what is saved to the file carries into later runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FlyClock.Tests
{
	public class FlyClockTests
	{
		private static Properties.Settings Saved
		{
			get
			{
				return Properties.Settings.Default;
			}
		}

		/// <summary>
		/// Reads only mm:ss, so "04:59" gives 299. A text with hours or a leading "-" throws, so
		/// this is used only on counts under an hour.
		/// </summary>
		private static int Seconds(string text)
		{
			return (int)TimeSpan.ParseExact(text, "mm\\:ss", null).TotalSeconds;
		}

		[Fact]
		public void StartShowsTheTotalTimeAtTheSavedPosition()
		{
			using (ClockRun run = new ClockRun(s => { s.winPos = new Point(200, 100); s.TotalSeconds = "3725"; }))
			{
				// 3725 seconds is 1 h 2 min 5 s. A count over an hour gains an hour field, whereas
				// 600 shows as "10:00".
				ClockRun.Until(() => run.Text == "01:02:05");
				Assert.Equal(new Point(200, 100), run.On(() => run.Clock.Location));
			}
		}

		[Fact]
		public void APositionOffTheScreenIsResetTo10()
		{
			using (ClockRun run = new ClockRun(s => s.winPos = new Point(5000, 5000)))
			{
				Assert.Equal(new Point(10, 10), run.On(() => run.Clock.Location));
			}
		}

		[Fact]
		public void AShowCountsDownAndAFileWindowAloneDoesNot()
		{
			using (ClockRun run = new ClockRun(s => s.TotalSeconds = "600"))
			{
				run.Window("a.pptx - PowerPoint");
				// Two seconds with only the file window leave the full count. The show window then
				// starts it, so 600 gives 09:58 after two seconds.
				Thread.Sleep(2000);
				Assert.Equal("10:00", run.Text);
				run.Window(ClockRun.Show);
				ClockRun.Until(() => run.Text == "09:58");
			}
		}

		[Fact]
		public void AFileCountsFromItsOwnTimeAndZeroTurnsItsCountOff()
		{
			using (ClockRun run = new ClockRun(s => s.SPFiles = "b.pptx|30*a.pptx|120"))
			{
				// The a.pptx entry replaces TotalSeconds and the b.pptx entry goes unused, so the
				// count starts at 120 and first shows 01:59.
				run.Window("PowerPoint 幻灯片放映 - [a.pptx]");
				ClockRun.Until(() => run.Text == "01:59");
				// A 0 entry turns the count off, so once the clock is hidden the text must stay
				// the same for 1.5 s.
				run.Do(() => { Saved.SPFiles = "a.pptx|0"; Saved.Hide_MainWin_Allways = true; });
				ClockRun.Until(() => !run.On(() => run.Clock.Visible));
				string text = run.Text;
				Thread.Sleep(1500);
				Assert.Equal(text, run.Text);
			}
		}

		[Fact]
		public void TipAndStopSoundThenOvertimeInAlertColoursAndTheShowIsClosed()
		{
			using (ClockRun run = new ClockRun(s => { s.TotalSeconds = "3"; s.tipSecond = "2"; }))
			{
				Form show = run.Window(ClockRun.Show);
				// A sound that plays is open under the clock's alias, so closing that alias succeeds.
				Func<bool> sounding = () => run.On(() => NativeWIN32.mciSendString("close myDivece", null, 0, IntPtr.Zero)) == 0;
				// With a total of 3 and a tip of 2, the first sound comes while time remains, so
				// the text has no "-". Closing the alias on each poll means the next wait sees
				// only a new sound, here the one at overtime.
				ClockRun.Until(sounding);
				Assert.NotEqual("-", run.Text.Substring(0, 1));
				ClockRun.Until(sounding);
				Assert.StartsWith("-00:0", run.Text);
				Assert.Equal(Color.Red, run.On(() => run.Clock.BackColor));
				// endPPTStyle 1 makes overtime close the show window, after which the clock shows
				// the full 00:03 again.
				run.Do(() => Saved.endPPTStyle = 1);
				ClockRun.Until(() => run.On(() => show.IsDisposed));
				ClockRun.Until(() => run.Text == "00:03");
			}
		}

		[Fact]
		public void AClosedShowStopsTheCountWhichResumesWhenTheFileReopensSoon()
		{
			using (ClockRun run = new ClockRun(s => { s.TotalSeconds = "600"; s.tipSecond = "599"; s.EnableStopMusic = false; }))
			{
				Form show = run.Window(ClockRun.Show);
				ClockRun.Until(() => run.Text == "09:58");
				run.Do(() => show.Close());
				ClockRun.Until(() => run.Text == "10:00");
				// The tip sound that played is closed with the show, so its alias is free again.
				Assert.Equal(263, run.On(() => NativeWIN32.mciSendString("close myDivece", null, 0, IntPtr.Zero)));
				// With no show, the full time stays. When the show reopens about 2 s later the
				// count goes on rather than restarting, so 600 minus the seconds already run lands
				// in 590 to 596.
				Thread.Sleep(2000);
				Assert.Equal("10:00", run.Text);
				run.Window(ClockRun.Show);
				ClockRun.Until(() => run.Text != "10:00");
				Assert.InRange(Seconds(run.Text), 590, 596);
			}
		}

		[Fact]
		public void DisplaytimeShowsTheTimeOfDay()
		{
			using (ClockRun run = new ClockRun(s => s.displaytime = true))
			{
				// The text is the time of day to the second, and it then moves on.
				ClockRun.Until(() => run.Text == DateTime.Now.ToString("HH:mm:ss"));
				string first = run.Text;
				ClockRun.Until(() => run.Text != first);
			}
		}

		[Fact]
		public void ShowMainWinStartHidesTheClockAfterTheShowStarts()
		{
			using (ClockRun run = new ClockRun(s => { s.show_MainWin_Start = true; s.hide_MainWin_Start_sec = "1"; }))
			{
				run.Window(ClockRun.Show);
				ClockRun.Until(() => !run.On(() => run.Clock.Visible), 5000);
			}
		}

		[Fact]
		public void ShowMainWinEndBringsTheClockBackBeforeTheEnd()
		{
			using (ClockRun run = new ClockRun(s =>
			{
				s.TotalSeconds = "12";
				s.show_MainWin_End = true;
				s.hide_MainWin_Start_sec = "1";
				s.show_MainWin_end_TotalSec = "8";
				s.show_MainWin_end_SpSec = "4";
				s.show_MainWin_end_showSec = "2";
			}))
			{
				// 12 s are counted with end settings of 8, 4 and 2. The clock hides after 1 s and
				// shows again while 3 to 6 seconds remain.
				run.Window(ClockRun.Show);
				ClockRun.Until(() => !run.On(() => run.Clock.Visible));
				ClockRun.Until(() => run.On(() => run.Clock.Visible));
				Assert.InRange(Seconds(run.Text), 3, 6);
			}
		}

		[Fact]
		public void DraggingMovesTheClockAndTheNextStartPutsItThere()
		{
			using (ClockRun run = new ClockRun(s => s.winPos = new Point(100, 100)))
			{
				// The drag starts at 130,120, inside the clock at 100,100, and ends 100 right and
				// 50 down, so the clock moves to 200,150.
				ClockRun.Xdotool("mousemove 130 120 mousedown 1 mousemove 180 150 mousemove 230 170 mouseup 1");
				ClockRun.Until(() => run.On(() => run.Clock.Location) == new Point(200, 150));
			}
			// Reload reads the stored file, which shows that the drag was saved; the next run,
			// without reset, starts at that point.
			Saved.Reload();
			Assert.Equal(new Point(200, 150), Saved.winPos);
			using (ClockRun run = new ClockRun(null, false))
			{
				Assert.Equal(new Point(200, 150), run.On(() => run.Clock.Location));
			}
		}

		[Fact]
		public void SettingsShowAChangeAtOnceOkKeepsItAndCancelPutsTheSavedValueBack()
		{
			using (ClockRun run = new ClockRun(null))
			{
				Settings settings = run.Dialog<Settings>(0);
				// Menu item 0 opens the settings form at the clock's bottom-left corner.
				Assert.Equal(run.On(() => new Point(run.Clock.Left, run.Clock.Bottom)), run.On(() => settings.Location));
				run.Do(() => Saved.TotalSeconds = "300");
				ClockRun.Until(() => run.Text == "05:00");
				// A change shows at once; OK saves 300, so Reload still finds it.
				run.Do(() => settings.AcceptButton.PerformClick());
				run.Do(() => Saved.Reload());
				Assert.Equal("300", Saved.TotalSeconds);
				settings = run.Dialog<Settings>(0);
				run.Do(() => Saved.TotalSeconds = "120");
				ClockRun.Until(() => run.Text == "02:00");
				// Cancel reloads the saved 300, and the clock redraws from 02:00 back to 05:00.
				run.Do(() => settings.CancelButton.PerformClick());
				ClockRun.Until(() => run.Text == "05:00");
				Assert.Equal("300", Saved.TotalSeconds);
			}
		}

		[Fact]
		public void TheTimeEditorStoresTheFileTimeAndTheCountRestartsFromIt()
		{
			using (ClockRun run = new ClockRun(s => s.SPFiles = "b.pptx|30*a.pptx|300"))
			{
				run.Window(ClockRun.Show);
				ClockRun.Until(() => run.Text == "04:59");
				// Item 3 is offered while a file with an SPFiles entry is counted; its editor
				// shows the file name and 300 s as 00:05:00.
				Assert.True(run.Offered(3));
				EditCountdownSec editor = run.Dialog<EditCountdownSec>(3);
				Assert.Equal("a.pptx", run.On(() => editor.Controls.OfType<Label>().First().Text));
				Assert.Equal(new TimeSpan(0, 5, 0), run.On(() => editor.dateTimePicker1.Value.TimeOfDay));
				run.Do(() =>
				{
					editor.dateTimePicker1.Value = new DateTime(2000, 1, 1, 0, 2, 0);
					editor.AcceptButton.PerformClick();
				});
				// Setting 00:02:00 rewrites only the a.pptx entry, to 120, and the count restarts
				// from it; the range 110 to 120 allows for polling delays.
				ClockRun.Until(() => Saved.SPFiles == "b.pptx|30*a.pptx|120");
				ClockRun.Until(() => Seconds(run.Text) <= 120);
				Assert.InRange(Seconds(run.Text), 110, 120);
			}
		}

		[Fact]
		public void AtOvertimeTheBlackScreenCoversTheScreenUntilAClickEndsTheShow()
		{
			using (ClockRun run = new ClockRun(s => { s.TotalSeconds = "1"; s.endPPTStyle = 2; }))
			{
				Form show = run.Window(ClockRun.Show);
				BlackScreen black = null;
				// With a 1-second count and endPPTStyle 2, overtime opens a BlackScreen over the
				// whole primary screen.
				ClockRun.Until(() => (black = run.On(() => Application.OpenForms.OfType<BlackScreen>().FirstOrDefault(f => f.Visible))) != null);
				Assert.Equal(Screen.PrimaryScreen.Bounds, run.On(() => black.Bounds));
				// The click at 1000,700 lands on the cover, which closes the show and hides the
				// cover; the clock then shows its full 00:01 again.
				ClockRun.Xdotool("mousemove 1000 700 click 1");
				ClockRun.Until(() => run.On(() => show.IsDisposed && !black.Visible));
				ClockRun.Until(() => run.Text == "00:01");
			}
		}

		[Fact]
		public void AboutShowsTheNameAndVersion()
		{
			using (ClockRun run = new ClockRun(null))
			{
				// Item 1 opens About, whose label must match the assembly version.
				About about = run.Dialog<About>(1);
				Assert.Equal("FlyClock " + typeof(FlyClock).Assembly.GetName().Version, run.On(() => about.Controls.OfType<Label>().First().Text));
				run.Do(() => about.AcceptButton.PerformClick());
			}
		}

		[Fact]
		public void TheProblemReportShowsWhatTheClockLooksFor()
		{
			using (ClockRun run = new ClockRun(null))
			{
				// Item 5 opens the problem report.
				ProblemRPT report = run.Dialog<ProblemRPT>(5);
				string text = run.On(() => report.Controls.OfType<TextBox>().First().Text);
				Assert.Contains(Saved.Pre_PPT_Show_fix, text);
				Assert.Contains(Saved.Last_PPT_File_fix, text);
			}
		}

		[Fact]
		public void ExitIsNotOfferedWhileAShowIsCounted()
		{
			using (ClockRun run = new ClockRun(null))
			{
				// Exit, item 7, is offered with no show. It is withheld once the default 480 s
				// count runs, shown as 07:59, and offered again after the show closes.
				Assert.True(run.Offered(7));
				Form show = run.Window(ClockRun.Show);
				ClockRun.Until(() => run.Text == "07:59");
				Assert.False(run.Offered(7));
				run.Do(() => show.Close());
				ClockRun.Until(() => run.Offered(7));
			}
		}

		[Fact]
		public void AnAppreciationCodeIsStoredWithTodayAndOneThatDoesNotFitIsCleared()
		{
			using (ClockRun run = new ClockRun(null))
			{
				// KeepAdmire stops ClockRun from closing the dialog as soon as it opens.
				run.KeepAdmire = true;
				MethodInfo check = typeof(FlyClock).GetMethod("showAdmiredialog", BindingFlags.NonPublic | BindingFlags.Instance);
				// The dialog opens at random; each check, as at start and exit, may open it.
				ClockRun.Until(() =>
				{
					run.Clock.BeginInvoke(new Action(() => check.Invoke(run.Clock, null)));
					return run.On(() => Application.OpenForms.OfType<Admire>().Any(f => f.Visible));
				});
				Admire admire = run.Opened<Admire>();
				run.Do(() =>
				{
					admire.Controls.OfType<TextBox>().First().Text = "abcd";
					admire.AcceptButton.PerformClick();
				});
				Assert.Equal("abcd", Saved.AdmireCode);
				Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Saved.AdmireDate);
				run.KeepAdmire = false;
			}
			// Once the clock has closed, the stored "abcd" reads back empty from the saved file.
			Saved.Reload();
			Assert.Equal("", Saved.AdmireCode);
		}
	}
}
