/*
 * Asks for a code. OK or Enter runs button1_Click, which stores the typed text (unchecked,
 * possibly empty) with today's date and saves the settings at once; Cancel or Escape closes
 * without storing anything.
 */
using System;
using System.Windows.Forms;

namespace FlyClock
{
	public class Admire : Form
	{
		public Admire()
		{
			this.InitializeComponent();
		}

		// The code is kept with the day it was given; FlyClock.showAdmiredialog checks it.
		private void button1_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.AdmireCode = this.textBox1.Text;
			Properties.Settings.Default.AdmireDate = DateTime.Now.ToString("yyyy-MM-dd");
			Properties.Settings.Default.Save();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(296, 40);
			this.label1.TabIndex = 0;
			this.label1.Text = "如果 FlyClock 对您有帮助，欢迎赞赏作者。\r\n请输入赞赏码：";
			this.textBox1.Location = new System.Drawing.Point(12, 56);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(296, 21);
			this.textBox1.TabIndex = 1;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(152, 88);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "确定";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(233, 88);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 3;
			this.button2.Text = "取消";
			base.AcceptButton = this.button1;
			base.CancelButton = this.button2;
			base.ClientSize = new System.Drawing.Size(320, 123);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.button2);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Admire";
			base.ShowInTaskbar = false;
			this.Text = "赞赏";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
	}
}
