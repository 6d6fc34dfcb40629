/*
 * Shows a top-most, borderless wait window that callers show around long work and hide afterwards.
 * Each FN_Show overload resets the bar to zero, sets the title text and font, then shows,
 * activates and pumps messages so the window paints before the caller's work holds up the UI
 * thread. The same instance can be shown again and again, because FN_Close only hides it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util;

public class F_BAS_WAIT_PROGRESS : Form
{
	private System.ComponentModel.IContainer components;

	private Label lbTitle;

	private Label lbTime;

	private Label label1;

	private ProgressBar progressBar1;

	// Shared by every FN_Show, so showing a reused form again makes no new font.
	private static readonly Font WaitFont = new Font("Tahoma", 27.75f, FontStyle.Bold, GraphicsUnit.Point, 0);

	private static readonly Font TitleFont = new Font("Tahoma", 14.75f, FontStyle.Bold);

	public int UpdateProgressBar
	{
		set
		{
			// Values above 100 are dropped, so 150 leaves the bar where it was.
			if (value <= 100)
			{
				// A caller on another thread has the write run on the UI thread through Invoke,
				// which waits until it is done.
				if (InvokeRequired)
				{
					Invoke((MethodInvoker)delegate
					{
						progressBar1.Value = value;
					});
				}
				else
				{
					progressBar1.Value = value;
				}
			}
		}
	}

	public F_BAS_WAIT_PROGRESS()
	{
		InitializeComponent();
		Control.CheckForIllegalCrossThreadCalls = false;
		// The banner keeps its designer text unless the app type is Retail.
		if (clsConfig.appType == clsConfig.AppType.Retail)
		{
			label1.Text = "POPs Retail";
		}
	}

	public void FN_Show()
	{
		progressBar1.Value = 0;
		lbTitle.Text = "PLEASE WAIT";
		lbTitle.Font = WaitFont;
		Show();
		Activate();
		// DoEvents lets the form paint before control returns to the caller.
		Application.DoEvents();
	}

	public void FN_Show(int Timeout)
	{
		progressBar1.Value = 0;
		lbTitle.Text = "PLEASE WAIT";
		lbTitle.Font = WaitFont;
		Show();
		Activate();
		Application.DoEvents();
		lbTime.Visible = true;
		Application.DoEvents();
	}

	public void FN_Show(int Timeout, string Title, Font f)
	{
		progressBar1.Value = 0;
		lbTitle.Text = Title;
		lbTitle.Font = f;
		Show();
		Activate();
		Application.DoEvents();
		// The call blocks for Timeout seconds after the form is painted, so 3 waits 3000 ms before
		// returning.
		System.Threading.Thread.Sleep(Timeout * 1000);
	}

	public void FN_Show(string Title)
	{
		progressBar1.Value = 0;
		lbTitle.Text = Title;
		lbTitle.Font = TitleFont;
		Show();
		Activate();
		Application.DoEvents();
	}

	public void FN_Show(string Title, Font f)
	{
		progressBar1.Value = 0;
		lbTitle.Text = Title;
		lbTitle.Font = f;
		Show();
		Activate();
		Application.DoEvents();
	}

	public void FN_Close()
	{
		// Hides the label that FN_Show(int) made visible. Hide, not Close: closing a modeless form
		// disposes it, and the next FN_Show would throw.
		lbTime.Visible = false;
		Hide();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_BAS_WAIT_PROGRESS));
		lbTitle = new Label();
		lbTime = new Label();
		label1 = new Label();
		progressBar1 = new ProgressBar();
		SuspendLayout();
		lbTitle.BackColor = Color.Transparent;
		lbTitle.Font = new Font("Tahoma", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lbTitle.ForeColor = Color.Navy;
		lbTitle.Location = new Point(37, 133);
		lbTitle.Name = "lbTitle";
		lbTitle.Size = new Size(600, 81);
		lbTitle.TabIndex = 4;
		lbTitle.Text = "PLEASE WAIT";
		lbTitle.TextAlign = ContentAlignment.MiddleCenter;
		lbTitle.UseWaitCursor = true;
		lbTime.BackColor = Color.Transparent;
		lbTime.Font = new Font("Arial", 24f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lbTime.ForeColor = Color.Navy;
		lbTime.Location = new Point(37, 214);
		lbTime.Name = "lbTime";
		lbTime.Size = new Size(600, 50);
		lbTime.TabIndex = 5;
		lbTime.TextAlign = ContentAlignment.MiddleCenter;
		lbTime.UseWaitCursor = true;
		label1.BackColor = Color.Transparent;
		label1.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
		label1.ForeColor = Color.White;
		label1.Location = new Point(67, 5);
		label1.Name = "label1";
		label1.Size = new Size(546, 36);
		label1.TabIndex = 6;
		label1.Text = "POPs Restaurant";
		label1.TextAlign = ContentAlignment.MiddleCenter;
		label1.UseWaitCursor = true;
		progressBar1.Location = new Point(71, 250);
		progressBar1.Name = "progressBar1";
		progressBar1.Size = new Size(542, 23);
		progressBar1.TabIndex = 7;
		progressBar1.UseWaitCursor = true;
		AutoScaleMode = AutoScaleMode.None;
		BackColor = Color.White;
		BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
		BackgroundImageLayout = ImageLayout.None;
		ClientSize = new Size(677, 325);
		ControlBox = false;
		Controls.Add(progressBar1);
		Controls.Add(label1);
		Controls.Add(lbTime);
		Controls.Add(lbTitle);
		FormBorderStyle = FormBorderStyle.None;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "F_BAS_WAIT_PROGRESS";
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		TopMost = true;
		UseWaitCursor = true;
		ResumeLayout(false);
	}
}
