/*
 * Read-only report dialog whose text is built once, when the form is created, from the assembly
 * version, the OS version and the current values of two window-title settings.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace FlyClock
{
	public class ProblemRPT : Form
	{
		public ProblemRPT()
		{
			this.InitializeComponent();
			// What a report needs to tell which windows the clock looks for, ready to copy.
			this.textBox1.Text = "FlyClock " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\r\n"
				+ "OS: " + Environment.OSVersion.ToString() + "\r\n"
				+ "Pre_PPT_Show_fix: " + Properties.Settings.Default.Pre_PPT_Show_fix + "\r\n"
				+ "Last_PPT_File_fix: " + Properties.Settings.Default.Last_PPT_File_fix;
		}

		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.textBox1.Location = new System.Drawing.Point(12, 12);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(376, 120);
			this.textBox1.TabIndex = 0;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(313, 142);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "关闭";
			base.CancelButton = this.button1;
			base.ClientSize = new System.Drawing.Size(400, 177);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.button1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ProblemRPT";
			base.ShowInTaskbar = false;
			this.Text = "问题报告";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
	}
}
