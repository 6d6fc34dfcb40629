/*
 * A modal input dialog that collects one line of text through a text box and an on-screen
 * keyboard, then hands it back in InputText with DialogResult OK. The constructor fills the box,
 * an optional length limit and two labels whose text comes from message codes, and stores the
 * validation mode. The OK button and the Enter key both run ValidateEntry, which sets the shared
 * result flag; only a true flag copies the text and closes the form. In "Email" mode a failed
 * pattern check shows a message box and keeps the dialog open with the text intact.
 */
using System;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public class F_BAS_EMAIL : POSForm
    {
        /// <summary>
        /// Stays null unless a validated entry closes the form, so callers should read it only
        /// after DialogResult.OK.
        /// </summary>
        public string InputText;
        /// <summary>
        /// Written by ValidateEntry and read right after it, so it holds only the outcome of the
        /// latest check.
        /// </summary>
        private bool result = false;
        private System.ComponentModel.IContainer components;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnOK;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnCancel;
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
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblText;
        private POSMaskEdit txtInput;
        private ZENMETOR.Util.BASE.PBVirtualKeyboard pbVirtualKeyboard1;
        public System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// The parameterless constructor keeps "Email", so that form always runs the address check.
        /// </summary>
        private string TextType = "Email";

        public F_BAS_EMAIL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A Length that is null, 0 or negative keeps the designer MaxLength; 50 gives MaxLength
        /// 50. A null lblTag keeps the designer tag "6045" and text "Email".
        /// </summary>
        public F_BAS_EMAIL(string Text, string Type, int? lblTag, int lblTitleTag, int? Length = 0)
        {
            InitializeComponent();

            txtInput.Text = Text;
            if (Length != null && Length > 0) txtInput.MaxLength = (int)Length;
            if (lblTag != null)
            {
                lblText.Tag = lblTag.Value;
                lblText.Text = clsConfig.getmsg(lblTag.Value.ToString());
            }
            lblTitle.Tag = lblTitleTag;
            lblTitle.Text = clsConfig.getmsg(lblTitleTag);

            this.TextType = Type;
        }

        private void F_BAS_EMAIL_Load(object sender, EventArgs e)
        {
            // The keyboard is started with this form before the text box takes focus.
            pbVirtualKeyboard1.StartHook(this);
            txtInput.Focus();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus is set again here because a focus call during Load can be lost before the form
            // is visible.
            this.txtInput.Focus();
        }

        private void F_BAS_EMAIL_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape fire on the form only if key events
            // reach it before the focused text box consumes them.
            if (e.KeyCode == Keys.Enter)
            {
                ValidateEntry();
                if (result)
                {
                    // On a failed check Handled stays false and the form stays open.
                    e.Handled = true;
                    InputText = txtInput.Text;
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.Cancel;
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ValidateEntry();
            if (result)
            {
                InputText = txtInput.Text;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// "Text" and any other value accept the input unchecked, including an empty string.
        /// </summary>
        private void ValidateEntry()
        {
            switch (TextType)
            {
                case "Email":
                    result = IsValidEmail();
                    break;
                case "Text":
                    result = true;
                    break;
                default:
                    result = true;
                    break;
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private bool IsValidEmail()
        {
            bool returnValue;

            System.Text.RegularExpressions.Regex emailRegex = new System.Text.RegularExpressions.Regex(@"^(([^<>()\[\]\\.,;:\s@']+(\.[^<>()\[\]\\.,;:\s@']+)*)|('.+'))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");

            if (!emailRegex.IsMatch(txtInput.Text))
            {

                // ShowDialog blocks until the message is dismissed, then false keeps this dialog
                // open.
                using (F_BAS_MESSAGE fdlg = new F_BAS_MESSAGE("", clsConfig.getmsg("5854")))
                {
                    fdlg.ShowDialog();
                    returnValue = false;
                }
            }
            else
            {
                returnValue = true;
            }
            return returnValue;
        }

        private void F_BAS_EMAIL_Shown(object sender, EventArgs e)
        {
            // Set after the first display so the dialog stays above other windows.
            this.TopMost = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_BAS_EMAIL));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlCenter = new POSPanel();
            this.pbVirtualKeyboard1 = new ZENMETOR.Util.BASE.PBVirtualKeyboard();
            this.txtInput = new POSMaskEdit();
            this.lblText = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.posPanel9 = new POSPanel();
            this.posPanel8 = new POSPanel();
            this.btnCancel = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.posPanel4 = new POSPanel();
            this.posPanel5 = new POSPanel();
            this.posPanel6 = new POSPanel();
            this.posPanel7 = new POSPanel();
            this.btnOK = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pnlCenterTop = new POSPanel();
            this.posPanel3 = new POSPanel();
            this.posPanel2 = new POSPanel();
            this.posPanel1 = new POSPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlCenter.SuspendLayout();
            this.posPanel4.SuspendLayout();
            this.pnlCenterTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = R_Resource.Dot;
            this.pictureBox1.Location = new System.Drawing.Point(4, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 118;
            this.pictureBox1.TabStop = false;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlCenter.BackColor = System.Drawing.Color.White;
            this.pnlCenter.ColumnsPerRow = 0;
            this.pnlCenter.Controls.Add(this.pbVirtualKeyboard1);
            this.pnlCenter.Controls.Add(this.txtInput);
            this.pnlCenter.Controls.Add(this.lblText);
            this.pnlCenter.Controls.Add(this.label2);
            this.pnlCenter.Controls.Add(this.label1);
            this.pnlCenter.Controls.Add(this.posPanel9);
            this.pnlCenter.Controls.Add(this.posPanel8);
            this.pnlCenter.Controls.Add(this.btnCancel);
            this.pnlCenter.Controls.Add(this.posPanel4);
            this.pnlCenter.Controls.Add(this.btnOK);
            this.pnlCenter.Controls.Add(this.pnlCenterTop);
            this.pnlCenter.Export = false;
            this.pnlCenter.Location = new System.Drawing.Point(3, 44);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Row = 0;
            this.pnlCenter.Size = new System.Drawing.Size(1024, 525);
            this.pnlCenter.TabIndex = 117;
            this.pnlCenter.WidthPercent = 0;
            // 
            // pbVirtualKeyboard1
            // 
            this.pbVirtualKeyboard1.BackColor = System.Drawing.Color.Transparent;
            this.pbVirtualKeyboard1.BackgroundImage = R_Resource.KeyboardBack;
            this.pbVirtualKeyboard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbVirtualKeyboard1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbVirtualKeyboard1.Location = new System.Drawing.Point(19, 232);
            this.pbVirtualKeyboard1.Name = "pbVirtualKeyboard1";
            this.pbVirtualKeyboard1.Size = new System.Drawing.Size(988, 274);
            this.pbVirtualKeyboard1.TabIndex = 192;
            // 
            // txtInput
            // 
            this.txtInput.BASDCODE = "";
            this.txtInput.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInput.FORMATSTRING = null;
            this.txtInput.Location = new System.Drawing.Point(344, 71);
            this.txtInput.Masked = POSMaskEdit.PMask.TEXT;
            this.txtInput.Name = "txtInput";
            this.txtInput.NoEnter = false;
            this.txtInput.Size = new System.Drawing.Size(299, 30);
            this.txtInput.TabIndex = 19;
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.ForeColor = System.Drawing.Color.Red;
            this.lblText.Location = new System.Drawing.Point(344, 31);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(299, 53);
            this.lblText.TabIndex = 17;
            this.lblText.Tag = "6045";
            this.lblText.Text = "Email";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.label2.Location = new System.Drawing.Point(57, 366);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(611, 1);
            this.label2.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Location = new System.Drawing.Point(46, 365);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(629, 1);
            this.label1.TabIndex = 15;
            // 
            // posPanel9
            // 
            this.posPanel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel9.BackgroundImage")));
            this.posPanel9.ColumnsPerRow = 0;
            this.posPanel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel9.Export = false;
            this.posPanel9.Location = new System.Drawing.Point(1007, 17);
            this.posPanel9.Name = "posPanel9";
            this.posPanel9.Row = 0;
            this.posPanel9.Size = new System.Drawing.Size(17, 491);
            this.posPanel9.TabIndex = 3;
            this.posPanel9.WidthPercent = 0;
            // 
            // posPanel8
            // 
            this.posPanel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel8.BackgroundImage")));
            this.posPanel8.ColumnsPerRow = 0;
            this.posPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.posPanel8.Export = false;
            this.posPanel8.Location = new System.Drawing.Point(0, 17);
            this.posPanel8.Name = "posPanel8";
            this.posPanel8.Row = 0;
            this.posPanel8.Size = new System.Drawing.Size(17, 491);
            this.posPanel8.TabIndex = 2;
            this.posPanel8.WidthPercent = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = R_Resource._07_popup_massege_btn_01_bg_off;
            this.btnCancel.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnCancel.DisableImage = R_Resource._07_popup_massege_btn_01_bg_die;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(74, 92, 154);
            this.btnCancel.LanguageID = "1100";
            this.btnCancel.Location = new System.Drawing.Point(509, 157);
            this.btnCancel.MouseDownForeColor = System.Drawing.Color.FromArgb(75, 101, 186);
            this.btnCancel.MouseDownImage = R_Resource._07_popup_massege_btn_01_bg_on;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(149, 69);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // posPanel4
            // 
            this.posPanel4.ColumnsPerRow = 0;
            this.posPanel4.Controls.Add(this.posPanel5);
            this.posPanel4.Controls.Add(this.posPanel6);
            this.posPanel4.Controls.Add(this.posPanel7);
            this.posPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.posPanel4.Export = false;
            this.posPanel4.Location = new System.Drawing.Point(0, 508);
            this.posPanel4.Name = "posPanel4";
            this.posPanel4.Row = 0;
            this.posPanel4.Size = new System.Drawing.Size(1024, 17);
            this.posPanel4.TabIndex = 1;
            this.posPanel4.WidthPercent = 0;
            // 
            // posPanel5
            // 
            this.posPanel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel5.BackgroundImage")));
            this.posPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.posPanel5.ColumnsPerRow = 0;
            this.posPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.posPanel5.Export = false;
            this.posPanel5.Location = new System.Drawing.Point(17, 0);
            this.posPanel5.Name = "posPanel5";
            this.posPanel5.Row = 0;
            this.posPanel5.Size = new System.Drawing.Size(990, 17);
            this.posPanel5.TabIndex = 3;
            this.posPanel5.WidthPercent = 0;
            // 
            // posPanel6
            // 
            this.posPanel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel6.BackgroundImage")));
            this.posPanel6.ColumnsPerRow = 0;
            this.posPanel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel6.Export = false;
            this.posPanel6.Location = new System.Drawing.Point(1007, 0);
            this.posPanel6.Name = "posPanel6";
            this.posPanel6.Row = 0;
            this.posPanel6.Size = new System.Drawing.Size(17, 17);
            this.posPanel6.TabIndex = 1;
            this.posPanel6.WidthPercent = 0;
            // 
            // posPanel7
            // 
            this.posPanel7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel7.BackgroundImage")));
            this.posPanel7.ColumnsPerRow = 0;
            this.posPanel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.posPanel7.Export = false;
            this.posPanel7.Location = new System.Drawing.Point(0, 0);
            this.posPanel7.Name = "posPanel7";
            this.posPanel7.Row = 0;
            this.posPanel7.Size = new System.Drawing.Size(17, 17);
            this.posPanel7.TabIndex = 0;
            this.posPanel7.WidthPercent = 0;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = R_Resource._07_popup_massege_btn_01_bg_off;
            this.btnOK.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnOK.DisableImage = R_Resource._07_popup_massege_btn_01_bg_die;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(74, 92, 154);
            this.btnOK.LanguageID = "5110";
            this.btnOK.Location = new System.Drawing.Point(319, 157);
            this.btnOK.MouseDownForeColor = System.Drawing.Color.FromArgb(75, 101, 186);
            this.btnOK.MouseDownImage = R_Resource._07_popup_massege_btn_01_bg_on;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(149, 69);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlCenterTop
            // 
            this.pnlCenterTop.ColumnsPerRow = 0;
            this.pnlCenterTop.Controls.Add(this.posPanel3);
            this.pnlCenterTop.Controls.Add(this.posPanel2);
            this.pnlCenterTop.Controls.Add(this.posPanel1);
            this.pnlCenterTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCenterTop.Export = false;
            this.pnlCenterTop.Location = new System.Drawing.Point(0, 0);
            this.pnlCenterTop.Name = "pnlCenterTop";
            this.pnlCenterTop.Row = 0;
            this.pnlCenterTop.Size = new System.Drawing.Size(1024, 17);
            this.pnlCenterTop.TabIndex = 0;
            this.pnlCenterTop.WidthPercent = 0;
            // 
            // posPanel3
            // 
            this.posPanel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel3.BackgroundImage")));
            this.posPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.posPanel3.ColumnsPerRow = 0;
            this.posPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.posPanel3.Export = false;
            this.posPanel3.Location = new System.Drawing.Point(17, 0);
            this.posPanel3.Name = "posPanel3";
            this.posPanel3.Row = 0;
            this.posPanel3.Size = new System.Drawing.Size(990, 17);
            this.posPanel3.TabIndex = 3;
            this.posPanel3.WidthPercent = 0;
            // 
            // posPanel2
            // 
            this.posPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel2.BackgroundImage")));
            this.posPanel2.ColumnsPerRow = 0;
            this.posPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel2.Export = false;
            this.posPanel2.Location = new System.Drawing.Point(1007, 0);
            this.posPanel2.Name = "posPanel2";
            this.posPanel2.Row = 0;
            this.posPanel2.Size = new System.Drawing.Size(17, 17);
            this.posPanel2.TabIndex = 1;
            this.posPanel2.WidthPercent = 0;
            // 
            // posPanel1
            // 
            this.posPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel1.BackgroundImage")));
            this.posPanel1.ColumnsPerRow = 0;
            this.posPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.posPanel1.Export = false;
            this.posPanel1.Location = new System.Drawing.Point(0, 0);
            this.posPanel1.Name = "posPanel1";
            this.posPanel1.Row = 0;
            this.posPanel1.Size = new System.Drawing.Size(17, 17);
            this.posPanel1.TabIndex = 0;
            this.posPanel1.WidthPercent = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 13.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(50, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(960, 40);
            this.lblTitle.TabIndex = 342;
            this.lblTitle.Text = "123456789012345";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // F_BAS_EMAIL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1030, 572);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnlCenter);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_BAS_EMAIL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.F_BAS_EMAIL_Load);
            this.Shown += new System.EventHandler(this.F_BAS_EMAIL_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_BAS_EMAIL_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlCenter.ResumeLayout(false);
            this.pnlCenter.PerformLayout();
            this.posPanel4.ResumeLayout(false);
            this.pnlCenterTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }

}
