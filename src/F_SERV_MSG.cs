using POSBANK.Utils.Base.BaseClass;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Borderless, topmost toast. Clicking the icon, title, text or form gives OK and sets
    /// MessageClicked, the close button gives No, and the timer closes it without a result.
    /// </summary>
    public class F_SERV_MSG : POSForm
    {
        #region Custom Code
        public bool MessageClicked { get; set; }
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly TimeSpan timeToHide;

        public F_SERV_MSG()
        {
            InitializeComponent();
        }
        public F_SERV_MSG(string Message , TimeSpan timeToHide)
        {
            InitializeComponent();
            TopLevel = true;
            TopMost = true;

            lblMessage.Text = Message;
            this.timeToHide = timeToHide;
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            // SingleOrDefault throws when more than one open form is named "F_MAIN_N"; with none,
            // nothing is detached and the toast still closes.
            Form mainForm = Application.OpenForms.Cast<Form>().Where(m => m.Name == "F_MAIN_N").SingleOrDefault<Form>();
            mainForm?.RemoveOwnedForm(this);
            DialogResult = DialogResult.No;
        }

        private void F_SERV_MSG_Load(object sender, EventArgs e)
        {
            System.Drawing.Rectangle workingArea = Screen.GetWorkingArea(this);
            // Uses the size after layout, so the toast sits flush with the working area's bottom
            // right corner and the taskbar stays uncovered.
            Location = new System.Drawing.Point(workingArea.Right -  Size.Width, workingArea.Bottom - Size.Height);
            timer.Tick += new EventHandler(Timer_Tick);
            // The parameterless constructor gives no time: the toast then stays until clicked.
            if (timeToHide > TimeSpan.Zero)
            {
                // Whole milliseconds, e.g. a TimeSpan of 5 seconds gives 5000.
                timer.Interval = (int)timeToHide.TotalMilliseconds;
                timer.Start();
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // The timer is not in components, so Dispose never frees it; this handler stops,
            // unhooks and disposes it before closing, so a toast shown with a time closes once.
            timer.Stop();
            timer.Tick -= new EventHandler(Timer_Tick);
            timer.Dispose();
            Form mainForm = Application.OpenForms.Cast<Form>().Where(m => m.Name == "F_MAIN_N").SingleOrDefault<Form>();
            mainForm?.RemoveOwnedForm(this);
            Close();
        }

        private void F_SERV_MSG_Click(object sender, EventArgs e)
        {
            MessageClicked = true;
            DialogResult = DialogResult.OK;
        }

        private void Controls_Click(object sender, EventArgs e)
        {
            MessageClicked = true;
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_SERV_MSG));
            this.lblMessage = new POSLabel();
            this.btnClose = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.posLabel1 = new POSLabel();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Export = false;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.lblMessage.Location = new System.Drawing.Point(70, 34);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(464, 95);
            this.lblMessage.TabIndex = 214;
            this.lblMessage.Text = "Server Message";
            this.lblMessage.Click += new System.EventHandler(this.Controls_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Icon = ((System.Drawing.Image)(resources.GetObject("btnClose.Icon")));
            this.btnClose.LanguageID = "";
            this.btnClose.Location = new System.Drawing.Point(542, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(33, 19);
            this.btnClose.TabIndex = 213;
            this.btnClose.Text = "pbIconButton1";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ZENMETOR.Util.R_Resource.icon;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(8, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(50, 50);
            this.panel1.TabIndex = 215;
            this.panel1.Click += new System.EventHandler(this.Controls_Click);
            // 
            // posLabel1
            // 
            this.posLabel1.AutoSize = true;
            this.posLabel1.Export = false;
            this.posLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.posLabel1.ForeColor = System.Drawing.Color.White;
            this.posLabel1.Location = new System.Drawing.Point(70, 12);
            this.posLabel1.Name = "posLabel1";
            this.posLabel1.Size = new System.Drawing.Size(368, 39);
            this.posLabel1.TabIndex = 216;
            this.posLabel1.Text = "Northwind Retail";
            this.posLabel1.Click += new System.EventHandler(this.Controls_Click);
            // 
            // F_SERV_MSG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.ClientSize = new System.Drawing.Size(580, 138);
            this.ControlBox = false;
            this.Controls.Add(this.posLabel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_SERV_MSG";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "F_SERV_MSG";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.F_SERV_MSG_Load);
            this.Click += new System.EventHandler(this.F_SERV_MSG_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private POSBANK.CustomControl.Buttons.PBIconButton btnClose;
        private POSLabel lblMessage;
        private System.Windows.Forms.Panel panel1;
        private POSLabel posLabel1;
    }
}
