/*
 * Declares the user-scoped settings the clock reads and writes, each a typed property over the
 * ApplicationSettingsBase indexer, with its default given as text in an attribute. One shared
 * instance, Default, is used by every form and by the tests. The Settings form edits it in a
 * PropertyGrid and then saves or reloads it, and Admire saves into it. Before each save the
 * SettingsSaving handler copies every value into PropertyValues. Counts of seconds are kept as
 * strings, while switches, colours, opacity, position and font use their own types.
 */
namespace FlyClock.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that reads and writes through it take a lock; the
		/// tests also reset, reload and read it from their own thread while the clock's thread uses
		/// it.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public Settings()
		{
			// Hooked in the constructor, so every instance, Default included, runs the handler on
			// each Save.
			this.SettingsSaving += new global::System.Configuration.SettingsSavingEventHandler(this.Settings_SettingsSaving);
		}

		// Mono saves a value still at its default as an empty one; set each as it reads, so it is saved.
		private void Settings_SettingsSaving(object sender, global::System.ComponentModel.CancelEventArgs e)
		{
			// Reading through the indexer loads a value that was never set from its default
			// attribute. Assigning PropertyValue directly does not go through the indexer, so a
			// save raises no PropertyChanged for the Settings form.
			foreach (global::System.Configuration.SettingsProperty property in this.Properties)
			{
				object value = this[property.Name];
				this.PropertyValues[property.Name].PropertyValue = value;
			}
		}

		/// <summary>
		/// Returns the same instance each time, so a Reload or Reset on it is seen by every form.
		/// </summary>
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		/// <summary>
		/// Two title forms joined by "|". The tests count down windows titled "PowerPoint Slide
		/// Show - [a.pptx]" and "PowerPoint 幻灯片放映 - [a.pptx]", and the problem report lists this
		/// text.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("PowerPoint幻灯片放映|PowerPointSlideShow")]
		public string Pre_PPT_Show_fix
		{
			get
			{
				return ((string)(this["Pre_PPT_Show_fix"]));
			}
			set
			{
				this["Pre_PPT_Show_fix"] = value;
			}
		}

		/// <summary>
		/// In the tests, a window titled "a.pptx - PowerPoint" that is shown alone starts no count.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("-PowerPoint|-MicrosoftPowerPoint")]
		public string Last_PPT_File_fix
		{
			get
			{
				return ((string)(this["Last_PPT_File_fix"]));
			}
			set
			{
				this["Last_PPT_File_fix"] = value;
			}
		}

		/// <summary>
		/// The count used when SPFiles has no entry for the file. 600 shows as "10:00"; 3725, which
		/// is over an hour, shows as "01:02:05".
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("480")]
		public string TotalSeconds
		{
			get
			{
				return ((string)(this["TotalSeconds"]));
			}
			set
			{
				this["TotalSeconds"] = value;
			}
		}

		/// <summary>
		/// Per-file counts. With "b.pptx|30*a.pptx|120", a show of a.pptx counts from 120; an entry
		/// of 0 turns that file's count off. The time editor rewrites only the entry of the file
		/// shown and keeps the others.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string SPFiles
		{
			get
			{
				return ((string)(this["SPFiles"]));
			}
			set
			{
				this["SPFiles"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10")]
		public string NoStopSeconds
		{
			get
			{
				return ((string)(this["NoStopSeconds"]));
			}
			set
			{
				this["NoStopSeconds"] = value;
			}
		}

		/// <summary>
		/// When the tip sound plays. The tests hear it before overtime with 2 of a 3-second total,
		/// and within the first seconds with 599 of 600.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("60")]
		public string tipSecond
		{
			get
			{
				return ((string)(this["tipSecond"]));
			}
			set
			{
				this["tipSecond"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string TipMusic
		{
			get
			{
				return ((string)(this["TipMusic"]));
			}
			set
			{
				this["TipMusic"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string StopMusic
		{
			get
			{
				return ((string)(this["StopMusic"]));
			}
			set
			{
				this["StopMusic"] = value;
			}
		}

		/// <summary>
		/// Put before the overtime text, as in "-00:01" once a count passes zero.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("-")]
		public string TimeoutSymbol
		{
			get
			{
				return ((string)(this["TimeoutSymbol"]));
			}
			set
			{
				this["TimeoutSymbol"] = value;
			}
		}

		/// <summary>
		/// With show_MainWin_Start set, the tests see the clock hidden within 5 seconds of a show
		/// starting when this is 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10")]
		public string hide_MainWin_Start_sec
		{
			get
			{
				return ((string)(this["hide_MainWin_Start_sec"]));
			}
			set
			{
				this["hide_MainWin_Start_sec"] = value;
			}
		}

		/// <summary>
		/// With show_MainWin_End set, these three bring a hidden clock back near the end. With a
		/// 12-second count and 8, 4 and 2 here, the tests see the clock hide and then show again
		/// while 3 to 6 seconds remain.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("60")]
		public string show_MainWin_end_TotalSec
		{
			get
			{
				return ((string)(this["show_MainWin_end_TotalSec"]));
			}
			set
			{
				this["show_MainWin_end_TotalSec"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("20")]
		public string show_MainWin_end_SpSec
		{
			get
			{
				return ((string)(this["show_MainWin_end_SpSec"]));
			}
			set
			{
				this["show_MainWin_end_SpSec"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public string show_MainWin_end_showSec
		{
			get
			{
				return ((string)(this["show_MainWin_end_showSec"]));
			}
			set
			{
				this["show_MainWin_end_showSec"] = value;
			}
		}

		/// <summary>
		/// Browsable(false) keeps this and AdmireCode out of the Settings form's PropertyGrid;
		/// Admire writes the date as yyyy-MM-dd.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string AdmireDate
		{
			get
			{
				return ((string)(this["AdmireDate"]));
			}
			set
			{
				this["AdmireDate"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public string AdmireCode
		{
			get
			{
				return ((string)(this["AdmireCode"]));
			}
			set
			{
				this["AdmireCode"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool EnableTipMusic
		{
			get
			{
				return ((bool)(this["EnableTipMusic"]));
			}
			set
			{
				this["EnableTipMusic"] = value;
			}
		}

		/// <summary>
		/// The tests clear this so that only the tip sound plays.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool EnableStopMusic
		{
			get
			{
				return ((bool)(this["EnableStopMusic"]));
			}
			set
			{
				this["EnableStopMusic"] = value;
			}
		}

		/// <summary>
		/// When true, the clock shows the time of day as HH:mm:ss in place of a count.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool displaytime
		{
			get
			{
				return ((bool)(this["displaytime"]));
			}
			set
			{
				this["displaytime"] = value;
			}
		}

		/// <summary>
		/// The tests see the clock hide once this is set during a show.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool Hide_MainWin_Allways
		{
			get
			{
				return ((bool)(this["Hide_MainWin_Allways"]));
			}
			set
			{
				this["Hide_MainWin_Allways"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool show_MainWin_Start
		{
			get
			{
				return ((bool)(this["show_MainWin_Start"]));
			}
			set
			{
				this["show_MainWin_Start"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool show_MainWin_End
		{
			get
			{
				return ((bool)(this["show_MainWin_End"]));
			}
			set
			{
				this["show_MainWin_End"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool isBKTrans
		{
			get
			{
				return ((bool)(this["isBKTrans"]));
			}
			set
			{
				this["isBKTrans"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("White")]
		public global::System.Drawing.Color FrontColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["FrontColor"]));
			}
			set
			{
				this["FrontColor"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Black")]
		public global::System.Drawing.Color BackColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["BackColor"]));
			}
			set
			{
				this["BackColor"] = value;
			}
		}

		/// <summary>
		/// This pair replaces FrontColor and BackColor in overtime, where the tests see a Red
		/// background.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("White")]
		public global::System.Drawing.Color AlertFrontColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["AlertFrontColor"]));
			}
			set
			{
				this["AlertFrontColor"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Red")]
		public global::System.Drawing.Color AlertBackColor
		{
			get
			{
				return ((global::System.Drawing.Color)(this["AlertBackColor"]));
			}
			set
			{
				this["AlertBackColor"] = value;
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0.9")]
		public double FormOpacity
		{
			get
			{
				return ((double)(this["FormOpacity"]));
			}
			set
			{
				this["FormOpacity"] = value;
			}
		}

		/// <summary>
		/// What overtime does to the show. 0 leaves its window open, 1 closes that window, and 2
		/// covers the primary screen with BlackScreen until a click, after which the window is
		/// closed.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int endPPTStyle
		{
			get
			{
				return ((int)(this["endPPTStyle"]));
			}
			set
			{
				this["endPPTStyle"] = value;
			}
		}

		/// <summary>
		/// Where the clock starts. A point off the screen starts it at 10,10 instead, and dragging
		/// the clock stores the new point for the next start.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10, 10")]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Drawing.Point winPos
		{
			get
			{
				return ((global::System.Drawing.Point)(this["winPos"]));
			}
			set
			{
				this["winPos"] = value;
			}
		}

		/// <summary>
		/// Parsed from "Arial, 42pt, style=Bold" by the Font type converter.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Arial, 42pt, style=Bold")]
		public global::System.Drawing.Font showFont
		{
			get
			{
				return ((global::System.Drawing.Font)(this["showFont"]));
			}
			set
			{
				this["showFont"] = value;
			}
		}
	}
}
