/*
 * Modal dialog with a title label and an hours:minutes:seconds picker; setValues fills both, and
 * the caller reads dateTimePicker1.Value once OK closes it.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FlyClock
{
	public class EditCountdownSec : Form
	{
		public EditCountdownSec()
		{
			this.InitializeComponent();
		}

		// time is the "H时M分S秒" text of FlyClock.getDTStrFromSeconds.
		public void setValues(string title, string time)
		{
			this.label1.Text = title;
			// Splitting on runs of non-digits turns "0时5分0秒" into "0", "5", "0" and a trailing
			// empty part, read as 00:05:00; the date carries nothing, so the hours must be 0–23
			// and the minutes and seconds 0–59.
			string[] array = Regex.Split(time, "[^0-9]+");
			this.dateTimePicker1.Value = new DateTime(2000, 1, 1, int.Parse(array[0]), int.Parse(array[1]), int.Parse(array[2]));
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.label1.AutoEllipsis = true;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 20);
			this.label1.TabIndex = 0;
			this.dateTimePicker1.CustomFormat = "HH:mm:ss";
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(12, 40);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.ShowUpDown = true;
			this.dateTimePicker1.Size = new System.Drawing.Size(256, 21);
			this.dateTimePicker1.TabIndex = 1;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(112, 76);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "确定";
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(193, 76);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 3;
			this.button2.Text = "取消";
			base.AcceptButton = this.button1;
			base.CancelButton = this.button2;
			base.ClientSize = new System.Drawing.Size(280, 111);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.dateTimePicker1);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.button2);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "EditCountdownSec";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "调整当前PPT的计时时间";
			base.ResumeLayout(false);
		}

		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
	}
}
