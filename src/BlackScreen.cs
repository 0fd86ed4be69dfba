/*
 * Borderless black form that its constructor sizes to the primary screen; its key and mouse
 * handlers call hideBS on fc, which whoever shows the form must set first.
 */
using System;
using System.Windows.Forms;

namespace FlyClock
{
	public class BlackScreen : Form
	{
		public FlyClock fc;

		public BlackScreen()
		{
			this.InitializeComponent();
			base.Bounds = Screen.PrimaryScreen.Bounds;
		}

		// A key or click on the black screen ends it, as one on the clock does.
		private void BlackScreen_KeyUp(object sender, KeyEventArgs e)
		{
			this.fc.hideBS();
		}

		private void BlackScreen_MouseUp(object sender, MouseEventArgs e)
		{
			this.fc.hideBS();
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			this.BackColor = System.Drawing.Color.Black;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "BlackScreen";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "BlackScreen";
			base.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BlackScreen_KeyUp);
			base.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BlackScreen_MouseUp);
			base.ResumeLayout(false);
		}
	}
}
