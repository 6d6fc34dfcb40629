namespace ZENMETOR.Util
{
    partial class F_INPUTTEXT
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_INPUTTEXT));
            this.txtInput = new ZENMETOR.Util.POSTextBox();
            this.lbLength = new System.Windows.Forms.Label();
            this.lbMaxlength = new System.Windows.Forms.Label();
            this.pbRoundPanel1 = new POSBANK.CustomControl.Panels.PBRoundPanel();
            this.pbButton1 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.btnAllCancel = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.btnClose = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.pnlCenter = new ZENMETOR.Util.POSPanel();
            this.posPanel5 = new ZENMETOR.Util.POSPanel();
            this.posPanel6 = new ZENMETOR.Util.POSPanel();
            this.posPanel7 = new ZENMETOR.Util.POSPanel();
            this.posPanel9 = new ZENMETOR.Util.POSPanel();
            this.posPanel8 = new ZENMETOR.Util.POSPanel();
            this.posPanel4 = new ZENMETOR.Util.POSPanel();
            this.pnlCenterTop = new ZENMETOR.Util.POSPanel();
            this.posPanel3 = new ZENMETOR.Util.POSPanel();
            this.posPanel2 = new ZENMETOR.Util.POSPanel();
            this.posPanel10 = new ZENMETOR.Util.POSPanel();
            this.pbVirtualKeyboard1 = new ZENMETOR.Util.BASE.PBVirtualKeyboard();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbRoundPanel1.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.posPanel4.SuspendLayout();
            this.pnlCenterTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtInput
            // 
            this.txtInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInput.BASDCODE = "";
            this.txtInput.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInput.Location = new System.Drawing.Point(17, 15);
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.NoEnter = false;
            this.txtInput.Size = new System.Drawing.Size(853, 189);
            this.txtInput.TabIndex = 0;
            this.txtInput.TextChanged += new System.EventHandler(this.txtInput_TextChanged);
            // 
            // lbLength
            // 
            this.lbLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLength.BackColor = System.Drawing.Color.White;
            this.lbLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLength.Location = new System.Drawing.Point(3, 4);
            this.lbLength.Name = "lbLength";
            this.lbLength.Size = new System.Drawing.Size(47, 31);
            this.lbLength.TabIndex = 6;
            this.lbLength.Text = "label1";
            this.lbLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMaxlength
            // 
            this.lbMaxlength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMaxlength.BackColor = System.Drawing.Color.White;
            this.lbMaxlength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMaxlength.Location = new System.Drawing.Point(48, 4);
            this.lbMaxlength.Name = "lbMaxlength";
            this.lbMaxlength.Size = new System.Drawing.Size(58, 31);
            this.lbMaxlength.TabIndex = 7;
            this.lbMaxlength.Text = "label2";
            this.lbMaxlength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbRoundPanel1
            // 
            this.pbRoundPanel1.BackColor = System.Drawing.Color.White;
            this.pbRoundPanel1.Controls.Add(this.pbButton1);
            this.pbRoundPanel1.Controls.Add(this.btnAllCancel);
            this.pbRoundPanel1.Controls.Add(this.lbMaxlength);
            this.pbRoundPanel1.Controls.Add(this.lbLength);
            this.pbRoundPanel1.Location = new System.Drawing.Point(885, 15);
            this.pbRoundPanel1.Name = "pbRoundPanel1";
            this.pbRoundPanel1.Radius = 0;
            this.pbRoundPanel1.Size = new System.Drawing.Size(112, 189);
            this.pbRoundPanel1.TabIndex = 208;
            // 
            // pbButton1
            // 
            this.pbButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbButton1.BackColor = System.Drawing.Color.Transparent;
            this.pbButton1.BackgroundImage = global::ZENMETOR.Util.R_Resource.btnOn;
            this.pbButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbButton1.DisableForeColor = System.Drawing.Color.White;
            this.pbButton1.DisableImage = global::ZENMETOR.Util.R_Resource.btnOff;
            this.pbButton1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.pbButton1.LanguageID = "";
            this.pbButton1.Location = new System.Drawing.Point(5, 110);
            this.pbButton1.MouseDownForeColor = System.Drawing.Color.White;
            this.pbButton1.MouseDownImage = global::ZENMETOR.Util.R_Resource.btnClick;
            this.pbButton1.Name = "pbButton1";
            this.pbButton1.Size = new System.Drawing.Size(102, 70);
            this.pbButton1.TabIndex = 211;
            this.pbButton1.TabStop = false;
            this.pbButton1.Tag = "";
            this.pbButton1.Text = "Cancel";
            this.pbButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbButton1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAllCancel
            // 
            this.btnAllCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnAllCancel.BackgroundImage = global::ZENMETOR.Util.R_Resource.btnOn;
            this.btnAllCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllCancel.DisableForeColor = System.Drawing.Color.White;
            this.btnAllCancel.DisableImage = global::ZENMETOR.Util.R_Resource.btnOff;
            this.btnAllCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.btnAllCancel.LanguageID = "";
            this.btnAllCancel.Location = new System.Drawing.Point(5, 36);
            this.btnAllCancel.MouseDownForeColor = System.Drawing.Color.White;
            this.btnAllCancel.MouseDownImage = global::ZENMETOR.Util.R_Resource.btnClick;
            this.btnAllCancel.Name = "btnAllCancel";
            this.btnAllCancel.Size = new System.Drawing.Size(102, 70);
            this.btnAllCancel.TabIndex = 210;
            this.btnAllCancel.TabStop = false;
            this.btnAllCancel.Tag = "";
            this.btnAllCancel.Text = "OK";
            this.btnAllCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAllCancel.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Icon = ((System.Drawing.Image)(resources.GetObject("btnClose.Icon")));
            this.btnClose.LanguageID = "";
            this.btnClose.Location = new System.Drawing.Point(962, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 36);
            this.btnClose.TabIndex = 207;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "pbIconButton1";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCenter.BackColor = System.Drawing.Color.White;
            this.pnlCenter.Controls.Add(this.pbVirtualKeyboard1);
            this.pnlCenter.Controls.Add(this.pbRoundPanel1);
            this.pnlCenter.Controls.Add(this.txtInput);
            this.pnlCenter.Controls.Add(this.posPanel9);
            this.pnlCenter.Controls.Add(this.posPanel8);
            this.pnlCenter.Controls.Add(this.posPanel4);
            this.pnlCenter.Controls.Add(this.pnlCenterTop);
            this.pnlCenter.Location = new System.Drawing.Point(7, 42);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(1010, 500);
            this.pnlCenter.TabIndex = 210;
            // 
            // posPanel5
            // 
            this.posPanel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel5.BackgroundImage")));
            this.posPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.posPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.posPanel5.Location = new System.Drawing.Point(17, 0);
            this.posPanel5.Name = "posPanel5";
            this.posPanel5.Size = new System.Drawing.Size(976, 17);
            this.posPanel5.TabIndex = 3;
            // 
            // posPanel6
            // 
            this.posPanel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel6.BackgroundImage")));
            this.posPanel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel6.Location = new System.Drawing.Point(993, 0);
            this.posPanel6.Name = "posPanel6";
            this.posPanel6.Size = new System.Drawing.Size(17, 17);
            this.posPanel6.TabIndex = 1;
            // 
            // posPanel7
            // 
            this.posPanel7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel7.BackgroundImage")));
            this.posPanel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.posPanel7.Location = new System.Drawing.Point(0, 0);
            this.posPanel7.Name = "posPanel7";
            this.posPanel7.Size = new System.Drawing.Size(17, 17);
            this.posPanel7.TabIndex = 0;
            // 
            // posPanel9
            // 
            this.posPanel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel9.BackgroundImage")));
            this.posPanel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel9.Location = new System.Drawing.Point(993, 17);
            this.posPanel9.Name = "posPanel9";
            this.posPanel9.Size = new System.Drawing.Size(17, 466);
            this.posPanel9.TabIndex = 212;
            // 
            // posPanel8
            // 
            this.posPanel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel8.BackgroundImage")));
            this.posPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.posPanel8.Location = new System.Drawing.Point(0, 17);
            this.posPanel8.Name = "posPanel8";
            this.posPanel8.Size = new System.Drawing.Size(17, 466);
            this.posPanel8.TabIndex = 211;
            // 
            // posPanel4
            // 
            this.posPanel4.Controls.Add(this.posPanel5);
            this.posPanel4.Controls.Add(this.posPanel6);
            this.posPanel4.Controls.Add(this.posPanel7);
            this.posPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.posPanel4.Location = new System.Drawing.Point(0, 483);
            this.posPanel4.Name = "posPanel4";
            this.posPanel4.Size = new System.Drawing.Size(1010, 17);
            this.posPanel4.TabIndex = 210;
            // 
            // pnlCenterTop
            // 
            this.pnlCenterTop.Controls.Add(this.posPanel3);
            this.pnlCenterTop.Controls.Add(this.posPanel2);
            this.pnlCenterTop.Controls.Add(this.posPanel10);
            this.pnlCenterTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCenterTop.Location = new System.Drawing.Point(0, 0);
            this.pnlCenterTop.Name = "pnlCenterTop";
            this.pnlCenterTop.Size = new System.Drawing.Size(1010, 17);
            this.pnlCenterTop.TabIndex = 209;
            // 
            // posPanel3
            // 
            this.posPanel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel3.BackgroundImage")));
            this.posPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.posPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.posPanel3.Location = new System.Drawing.Point(17, 0);
            this.posPanel3.Name = "posPanel3";
            this.posPanel3.Size = new System.Drawing.Size(976, 17);
            this.posPanel3.TabIndex = 3;
            // 
            // posPanel2
            // 
            this.posPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel2.BackgroundImage")));
            this.posPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel2.Location = new System.Drawing.Point(993, 0);
            this.posPanel2.Name = "posPanel2";
            this.posPanel2.Size = new System.Drawing.Size(17, 17);
            this.posPanel2.TabIndex = 1;
            // 
            // posPanel10
            // 
            this.posPanel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel10.BackgroundImage")));
            this.posPanel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.posPanel10.Location = new System.Drawing.Point(0, 0);
            this.posPanel10.Name = "posPanel10";
            this.posPanel10.Size = new System.Drawing.Size(17, 17);
            this.posPanel10.TabIndex = 0;
            // 
            // pbVirtualKeyboard1
            // 
            this.pbVirtualKeyboard1.BackColor = System.Drawing.Color.Transparent;
            this.pbVirtualKeyboard1.BackgroundImage = global::ZENMETOR.Util.R_Resource.KeyboardBack;
            this.pbVirtualKeyboard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbVirtualKeyboard1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbVirtualKeyboard1.Location = new System.Drawing.Point(14, 220);
            this.pbVirtualKeyboard1.Name = "pbVirtualKeyboard1";
            this.pbVirtualKeyboard1.Size = new System.Drawing.Size(983, 272);
            this.pbVirtualKeyboard1.TabIndex = 8;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(596, 32);
            this.lblTitle.TabIndex = 332;
            this.lblTitle.Tag = "";
            this.lblTitle.Text = "User Input";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // F_INPUTTEXT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.ClientSize = new System.Drawing.Size(1024, 550);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_INPUTTEXT";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.F_INPUTTEXT_Load);
            this.pbRoundPanel1.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.pnlCenter.PerformLayout();
            this.posPanel4.ResumeLayout(false);
            this.pnlCenterTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZENMETOR.Util.POSTextBox txtInput;
        private System.Windows.Forms.Label lbLength;
        private System.Windows.Forms.Label lbMaxlength;
        private POSBANK.CustomControl.Buttons.PBIconButton btnClose;
        private POSBANK.CustomControl.Panels.PBRoundPanel pbRoundPanel1;
        private ZENMETOR.Util.POSPanel pnlCenter;
        private BASE.PBVirtualKeyboard pbVirtualKeyboard1;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbButton1;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnAllCancel;
        private ZENMETOR.Util.POSPanel pnlCenterTop;
        private ZENMETOR.Util.POSPanel posPanel3;
        private ZENMETOR.Util.POSPanel posPanel2;
        private ZENMETOR.Util.POSPanel posPanel10;
        private ZENMETOR.Util.POSPanel posPanel4;
        private ZENMETOR.Util.POSPanel posPanel5;
        private ZENMETOR.Util.POSPanel posPanel6;
        private ZENMETOR.Util.POSPanel posPanel7;
        private ZENMETOR.Util.POSPanel posPanel8;
        private ZENMETOR.Util.POSPanel posPanel9;
        private System.Windows.Forms.Label lblTitle;
    }
}
