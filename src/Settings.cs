/*
 * Shows the shared settings instance in a PropertyGrid and passes each of its PropertyChanged
 * events to the changeCXY callback set by the caller; closing the form either saves or reloads
 * that instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FlyClock
{
	public class Settings : Form
	{
		public delegate void changeCXYD();

		/// <summary>
		/// Must be set before the first change or close, because both call it without a null check.
		/// </summary>
		public changeCXYD changeCXY;

		public Settings()
		{
			this.InitializeComponent();
			this.propertyGrid1.SelectedObject = Properties.Settings.Default;
			Properties.Settings.Default.PropertyChanged += new PropertyChangedEventHandler(this.Settings_PropertyChanged);
		}

		// Each value changed in the grid is shown on the clock at once.
		private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.changeCXY();
		}

		// OK keeps the values; any other close puts the saved ones back.
		private void Settings_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Default outlives the form, so the handler is removed here; otherwise it would keep
			// firing for a closed form.
			Properties.Settings.Default.PropertyChanged -= new PropertyChangedEventHandler(this.Settings_PropertyChanged);
			if (base.DialogResult == DialogResult.OK)
			{
				Properties.Settings.Default.Save();
				return;
			}
			Properties.Settings.Default.Reload();
			this.changeCXY();
		}

		private void InitializeComponent()
		{
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.TabIndex = 0;
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.panel1.Name = "panel1";
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Name = "button1";
			this.button1.TabIndex = 1;
			this.button1.Text = "确定";
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Name = "button2";
			this.button2.TabIndex = 2;
			this.button2.Text = "取消";
			base.AcceptButton = this.button1;
			base.CancelButton = this.button2;
			base.ClientSize = new System.Drawing.Size(360, 480);
			base.Controls.Add(this.propertyGrid1);
			base.Controls.Add(this.panel1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Settings";
			base.ShowInTaskbar = false;
			this.Text = "设置";
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Settings_FormClosed);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.FlowLayoutPanel panel1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
	}
}
