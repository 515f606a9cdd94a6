using System;
using System.Windows.Forms;

namespace HSScoreKeeper
{
	/// <summary>
	/// Shows one page of the leader board rotation: the built LeaderBoard.html or an advertisement
	/// page named in the template.
	/// </summary>
	public class LeaderBoardForm : Form
	{
		private WebBrowser webBrowser;

		public LeaderBoardForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.webBrowser = new WebBrowser();
			this.SuspendLayout();
			//
			// webBrowser
			//
			this.webBrowser.Dock = DockStyle.Fill;
			this.webBrowser.Name = "webBrowser";
			//
			// LeaderBoardForm
			//
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.webBrowser);
			this.Name = "LeaderBoardForm";
			this.Text = "Leader Board";
			this.FormClosing += new FormClosingEventHandler(LeaderBoardForm_FormClosing);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the HTML file at path.
		/// </summary>
		public void Marquee(string path)
		{
			webBrowser.Navigate(path);
		}

		/// <summary>
		/// Closing only hides the form. PrintForm stops its timers once it is no longer Visible and
		/// shows the same instance again later.
		/// </summary>
		private void LeaderBoardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
		}
	}
}
