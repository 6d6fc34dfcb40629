/*
 * Shows a caller-supplied string in a borderless window, in a read-only rich text box, and returns
 * OK from the button or Cancel from the top-right picture box. The constructor only stores the
 * text; the Load handler copies it into the box, so it shows once the form loads. Setting
 * DialogResult closes the form when it was opened with ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;
using POSBANK.CustomControl.Buttons;

namespace ZENMETOR.Util;

public class F_BAS_MESSAGE_TEXTAREA : POSForm
{
	private readonly string text;

	private System.ComponentModel.IContainer components;

	private POSPanel pnlCenter;

	private POSPanel posPanel9;

	private POSPanel posPanel8;

	private POSPanel posPanel4;

	private POSPanel posPanel5;

	private POSPanel posPanel6;

	private POSPanel posPanel7;

	private POSPanel pnlCenterTop;

	private POSPanel posPanel3;

	private POSPanel posPanel2;

	private POSPanel posPanel1;

	private PictureBox pictureBox2;

	private RichTextBox richTextBox1;

	private PBBImgButton btnOK;

	public F_BAS_MESSAGE_TEXTAREA(string _text)
	{
		InitializeComponent();
		// Kept here until Load runs; InitializeComponent has already cleared the box to an empty
		// string.
		text = _text;
	}

	private void btnOK_Click(object sender, System.EventArgs e)
	{
		base.DialogResult = DialogResult.OK;
	}

	private void F_BAS_MESSAGE_TEXTAREA_Load(object sender, System.EventArgs e)
	{
		richTextBox1.Text = text;
	}

	private void pictureBox2_Click(object sender, System.EventArgs e)
	{
		// The picture box is the only control that yields Cancel.
		base.DialogResult = DialogResult.Cancel;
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_BAS_MESSAGE_TEXTAREA));
		pnlCenter = new POSPanel();
		richTextBox1 = new RichTextBox();
		btnOK = new PBBImgButton();
		posPanel9 = new POSPanel();
		posPanel8 = new POSPanel();
		posPanel4 = new POSPanel();
		posPanel5 = new POSPanel();
		posPanel6 = new POSPanel();
		posPanel7 = new POSPanel();
		pnlCenterTop = new POSPanel();
		posPanel3 = new POSPanel();
		posPanel2 = new POSPanel();
		posPanel1 = new POSPanel();
		pictureBox2 = new PictureBox();
		pnlCenter.SuspendLayout();
		posPanel4.SuspendLayout();
		pnlCenterTop.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
		SuspendLayout();
		pnlCenter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		pnlCenter.BackColor = Color.White;
		pnlCenter.ColumnsPerRow = 0;
		pnlCenter.Controls.Add(richTextBox1);
		pnlCenter.Controls.Add(btnOK);
		pnlCenter.Controls.Add(posPanel9);
		pnlCenter.Controls.Add(posPanel8);
		pnlCenter.Controls.Add(posPanel4);
		pnlCenter.Controls.Add(pnlCenterTop);
		pnlCenter.Export = false;
		pnlCenter.Location = new Point(4, 43);
		pnlCenter.Name = "pnlCenter";
		pnlCenter.Row = 0;
		pnlCenter.Size = new Size(727, 688);
		pnlCenter.TabIndex = 200;
		pnlCenter.WidthPercent = 0;
		richTextBox1.Font = new Font("Arial", 10f);
		richTextBox1.Location = new Point(17, 17);
		richTextBox1.Name = "richTextBox1";
		richTextBox1.ReadOnly = true;
		richTextBox1.Size = new Size(693, 592);
		richTextBox1.TabIndex = 232;
		richTextBox1.Text = "";
		btnOK.BackColor = Color.Transparent;
		btnOK.BackgroundImage = R_Resource._1btnON_116x58;
		btnOK.BackgroundImageLayout = ImageLayout.Stretch;
		btnOK.DisableForeColor = Color.White;
		btnOK.DisableImage = R_Resource._1btnOFF_116x58;
		btnOK.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		btnOK.ForeColor = Color.FromArgb(83, 83, 83);
		btnOK.LanguageID = "5110";
		btnOK.Location = new Point(282, 615);
		btnOK.MouseDownForeColor = Color.White;
		btnOK.MouseDownImage = R_Resource._1btnCLICK_116x58;
		btnOK.Name = "btnOK";
		btnOK.Size = new Size(152, 50);
		btnOK.TabIndex = 231;
		btnOK.Tag = "";
		btnOK.Text = "OK";
		btnOK.TextAlign = ContentAlignment.MiddleCenter;
		btnOK.Click += btnOK_Click;
		posPanel9.BackgroundImage = (Image)resources.GetObject("posPanel9.BackgroundImage");
		posPanel9.ColumnsPerRow = 0;
		posPanel9.Dock = DockStyle.Right;
		posPanel9.Export = false;
		posPanel9.Location = new Point(710, 17);
		posPanel9.Name = "posPanel9";
		posPanel9.Row = 0;
		posPanel9.Size = new Size(17, 654);
		posPanel9.TabIndex = 3;
		posPanel9.WidthPercent = 0;
		posPanel8.BackgroundImage = (Image)resources.GetObject("posPanel8.BackgroundImage");
		posPanel8.ColumnsPerRow = 0;
		posPanel8.Dock = DockStyle.Left;
		posPanel8.Export = false;
		posPanel8.Location = new Point(0, 17);
		posPanel8.Name = "posPanel8";
		posPanel8.Row = 0;
		posPanel8.Size = new Size(17, 654);
		posPanel8.TabIndex = 2;
		posPanel8.WidthPercent = 0;
		posPanel4.ColumnsPerRow = 0;
		posPanel4.Controls.Add(posPanel5);
		posPanel4.Controls.Add(posPanel6);
		posPanel4.Controls.Add(posPanel7);
		posPanel4.Dock = DockStyle.Bottom;
		posPanel4.Export = false;
		posPanel4.Location = new Point(0, 671);
		posPanel4.Name = "posPanel4";
		posPanel4.Row = 0;
		posPanel4.Size = new Size(727, 17);
		posPanel4.TabIndex = 1;
		posPanel4.WidthPercent = 0;
		posPanel5.BackgroundImage = (Image)resources.GetObject("posPanel5.BackgroundImage");
		posPanel5.BackgroundImageLayout = ImageLayout.Stretch;
		posPanel5.ColumnsPerRow = 0;
		posPanel5.Dock = DockStyle.Top;
		posPanel5.Export = false;
		posPanel5.Location = new Point(17, 0);
		posPanel5.Name = "posPanel5";
		posPanel5.Row = 0;
		posPanel5.Size = new Size(693, 17);
		posPanel5.TabIndex = 3;
		posPanel5.WidthPercent = 0;
		posPanel6.BackgroundImage = (Image)resources.GetObject("posPanel6.BackgroundImage");
		posPanel6.ColumnsPerRow = 0;
		posPanel6.Dock = DockStyle.Right;
		posPanel6.Export = false;
		posPanel6.Location = new Point(710, 0);
		posPanel6.Name = "posPanel6";
		posPanel6.Row = 0;
		posPanel6.Size = new Size(17, 17);
		posPanel6.TabIndex = 1;
		posPanel6.WidthPercent = 0;
		posPanel7.BackgroundImage = (Image)resources.GetObject("posPanel7.BackgroundImage");
		posPanel7.ColumnsPerRow = 0;
		posPanel7.Dock = DockStyle.Left;
		posPanel7.Export = false;
		posPanel7.Location = new Point(0, 0);
		posPanel7.Name = "posPanel7";
		posPanel7.Row = 0;
		posPanel7.Size = new Size(17, 17);
		posPanel7.TabIndex = 0;
		posPanel7.WidthPercent = 0;
		pnlCenterTop.ColumnsPerRow = 0;
		pnlCenterTop.Controls.Add(posPanel3);
		pnlCenterTop.Controls.Add(posPanel2);
		pnlCenterTop.Controls.Add(posPanel1);
		pnlCenterTop.Dock = DockStyle.Top;
		pnlCenterTop.Export = false;
		pnlCenterTop.Location = new Point(0, 0);
		pnlCenterTop.Name = "pnlCenterTop";
		pnlCenterTop.Row = 0;
		pnlCenterTop.Size = new Size(727, 17);
		pnlCenterTop.TabIndex = 0;
		pnlCenterTop.WidthPercent = 0;
		posPanel3.BackgroundImage = (Image)resources.GetObject("posPanel3.BackgroundImage");
		posPanel3.BackgroundImageLayout = ImageLayout.Stretch;
		posPanel3.ColumnsPerRow = 0;
		posPanel3.Dock = DockStyle.Top;
		posPanel3.Export = false;
		posPanel3.Location = new Point(17, 0);
		posPanel3.Name = "posPanel3";
		posPanel3.Row = 0;
		posPanel3.Size = new Size(693, 17);
		posPanel3.TabIndex = 3;
		posPanel3.WidthPercent = 0;
		posPanel2.BackgroundImage = (Image)resources.GetObject("posPanel2.BackgroundImage");
		posPanel2.ColumnsPerRow = 0;
		posPanel2.Dock = DockStyle.Right;
		posPanel2.Export = false;
		posPanel2.Location = new Point(710, 0);
		posPanel2.Name = "posPanel2";
		posPanel2.Row = 0;
		posPanel2.Size = new Size(17, 17);
		posPanel2.TabIndex = 1;
		posPanel2.WidthPercent = 0;
		posPanel1.BackgroundImage = (Image)resources.GetObject("posPanel1.BackgroundImage");
		posPanel1.ColumnsPerRow = 0;
		posPanel1.Dock = DockStyle.Left;
		posPanel1.Export = false;
		posPanel1.Location = new Point(0, 0);
		posPanel1.Name = "posPanel1";
		posPanel1.Row = 0;
		posPanel1.Size = new Size(17, 17);
		posPanel1.TabIndex = 0;
		posPanel1.WidthPercent = 0;
		pictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		pictureBox2.BackColor = Color.Transparent;
		pictureBox2.BackgroundImage = (Image)resources.GetObject("pictureBox2.BackgroundImage");
		pictureBox2.BackgroundImageLayout = ImageLayout.Center;
		pictureBox2.Location = new Point(685, 2);
		pictureBox2.Name = "pictureBox2";
		pictureBox2.Size = new Size(49, 42);
		pictureBox2.TabIndex = 202;
		pictureBox2.TabStop = false;
		pictureBox2.Click += pictureBox2_Click;
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.FromArgb(83, 83, 83);
		ClientSize = new Size(736, 737);
		ControlBox = false;
		Controls.Add(pictureBox2);
		Controls.Add(pnlCenter);
		Font = new Font("Arial", 9f);
		FormBorderStyle = FormBorderStyle.None;
		Margin = new Padding(3, 4, 3, 4);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "F_BAS_MESSAGE_TEXTAREA";
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Load += F_BAS_MESSAGE_TEXTAREA_Load;
		pnlCenter.ResumeLayout(false);
		posPanel4.ResumeLayout(false);
		pnlCenterTop.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
		ResumeLayout(false);
	}
}
