using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FlyClock.Tests
{
	// Runs a FlyClock as Program.Main does, on an STA thread. One thread serves all runs in turn, as
	// Mono's WinForms posts BackgroundWorker's reports to the first thread that ran a message loop.
	// The appreciation dialog, which opens at random, is closed as it shows unless KeepAdmire is set.
	internal sealed class ClockRun : IDisposable
	{
		public const string Show = "PowerPoint Slide Show - [a.pptx]";

		private static readonly BlockingCollection<Action> runs = StartThread();

		public FlyClock Clock;

		public volatile bool KeepAdmire;

		private readonly ManualResetEventSlim closed = new ManualResetEventSlim();

		private Exception error;

		private readonly List<Form> dialogs = new List<Form>();

		private static BlockingCollection<Action> StartThread()
		{
			BlockingCollection<Action> queue = new BlockingCollection<Action>();
			Thread thread = new Thread(() =>
			{
				foreach (Action run in queue.GetConsumingEnumerable())
				{
					run();
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			return queue;
		}

		// setup changes the settings, from their defaults unless reset is false.
		public ClockRun(Action<Properties.Settings> setup, bool reset = true)
		{
			if (reset)
			{
				Properties.Settings.Default.Reset();
			}
			setup?.Invoke(Properties.Settings.Default);
			ManualResetEventSlim shown = new ManualResetEventSlim();
			runs.Add(() =>
			{
				ThreadExceptionEventHandler failed = (s, e) => this.error = e.Exception;
				Application.ThreadException += failed;
				this.Clock = new FlyClock();
				this.Clock.Shown += (s, e) => shown.Set();
				System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
				closer.Tick += (s, e) =>
				{
					foreach (Admire admire in Application.OpenForms.OfType<Admire>().Where(f => !this.KeepAdmire).ToList())
					{
						admire.Close();
					}
				};
				closer.Start();
				Application.Run(this.Clock);
				closer.Dispose();
				Application.ThreadException -= failed;
				this.closed.Set();
			});
			Assert.True(shown.Wait(20000), "the clock did not show");
		}

		public string Text
		{
			get
			{
				return this.On(() => this.Clock.Controls[0].Text);
			}
		}

		public T On<T>(Func<T> f)
		{
			return (T)this.Clock.Invoke(f);
		}

		public void Do(Action a)
		{
			this.Clock.Invoke(a);
		}

		// A window of the presentation program: the clock knows it by its title alone.
		public Form Window(string title)
		{
			return this.On(() =>
			{
				Form window = new Form { Text = title, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(300, 300, 200, 100) };
				window.Show();
				return window;
			});
		}

		// Whether the right-click menu offers an item when it opens.
		public bool Offered(int item)
		{
			return this.On(() =>
			{
				this.Clock.ContextMenuStrip.Show(this.Clock, Point.Empty);
				bool enabled = this.Clock.ContextMenuStrip.Items[item].Enabled;
				this.Clock.ContextMenuStrip.Close();
				return enabled;
			});
		}

		// The modal dialog a menu item opens; the click is posted, as a user's is.
		public T Dialog<T>(int item) where T : Form
		{
			this.Clock.BeginInvoke(new Action(() => this.Clock.ContextMenuStrip.Items[item].PerformClick()));
			return this.Opened<T>();
		}

		public T Opened<T>() where T : Form
		{
			T dialog = null;
			Until(() => (dialog = this.On(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null);
			this.dialogs.Add(dialog);
			return dialog;
		}

		public static void Until(Func<bool> condition, int milliseconds = 8000)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out");
				Thread.Sleep(50);
			}
		}

		public static void Xdotool(string arguments)
		{
			Process.Start("xdotool", arguments).WaitForExit();
		}

		// Closes the clock as its close box would; the exit menu item would end the test process.
		public void Dispose()
		{
			BackgroundWorker watcher = (BackgroundWorker)typeof(FlyClock).GetField("DetectAPP", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Clock);
			Form[] others = this.On(() => Application.OpenForms.Cast<Form>().Where(f => f != this.Clock).Union(this.dialogs).ToArray());
			this.Do(() =>
			{
				watcher.CancelAsync();
				foreach (Form form in others)
				{
					form.Close();
				}
			});
			// A dialog's modal loop must end before the clock closes, or Application.Run goes on.
			Until(() => this.On(() => others.All(f => !f.Modal)));
			this.Clock.BeginInvoke(new Action(this.Clock.Close));
			Assert.True(this.closed.Wait(20000), "the clock did not close");
			Assert.Null(this.error);
		}
	}
}
