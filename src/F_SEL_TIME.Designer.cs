namespace ZENMETOR.Util
{
    partial class F_SEL_TIME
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZENMETOR.Util.F_SEL_TIME));
            this.btnClose = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCenter = new POSPanel();
            this.pbLineTextPanel1 = new POSBANK.CustomControl.Panels.PBLineTextPanel();
            this.btn_M_down = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.btn_M_up = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.simpleLine1 = new POSBANK.CustomControl.ETC.SimpleLine();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_H_up = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_H_down = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.flpTime = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAPM = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.txtHour = new POSMaskEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMin = new POSMaskEdit();
            this.btnOK = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.posPanel9 = new POSPanel();
            this.posPanel8 = new POSPanel();
            this.posPanel4 = new POSPanel();
            this.posPanel5 = new POSPanel();
            this.posPanel6 = new POSPanel();
            this.posPanel7 = new POSPanel();
            this.pnlCenterTop = new POSPanel();
            this.posPanel3 = new POSPanel();
            this.posPanel2 = new POSPanel();
            this.posPanel1 = new POSPanel();
            this.pnlCenter.SuspendLayout();
            this.pbLineTextPanel1.SuspendLayout();
            this.flpTime.SuspendLayout();
            this.posPanel4.SuspendLayout();
            this.pnlCenterTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Icon = ((System.Drawing.Image)(resources.GetObject("btnClose.Icon")));
            this.btnClose.LanguageID = "";
            this.btnClose.Location = new System.Drawing.Point(324, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 38);
            this.btnClose.TabIndex = 212;
            this.btnClose.Text = "pbIconButton1";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 32);
            this.label1.TabIndex = 213;
            this.label1.Text = "Time";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCenter.BackColor = System.Drawing.Color.White;
            this.pnlCenter.Controls.Add(this.pbLineTextPanel1);
            this.pnlCenter.Controls.Add(this.flpTime);
            this.pnlCenter.Controls.Add(this.btnOK);
            this.pnlCenter.Controls.Add(this.posPanel9);
            this.pnlCenter.Controls.Add(this.posPanel8);
            this.pnlCenter.Controls.Add(this.posPanel4);
            this.pnlCenter.Controls.Add(this.pnlCenterTop);
            this.pnlCenter.Location = new System.Drawing.Point(4, 51);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(378, 339);
            this.pnlCenter.TabIndex = 214;
            // 
            // pbLineTextPanel1
            // 
            this.pbLineTextPanel1.BackColor = System.Drawing.Color.Transparent;
            this.pbLineTextPanel1.BaseColor = System.Drawing.Color.Transparent;
            this.pbLineTextPanel1.Controls.Add(this.btn_M_down);
            this.pbLineTextPanel1.Controls.Add(this.btn_M_up);
            this.pbLineTextPanel1.Controls.Add(this.simpleLine1);
            this.pbLineTextPanel1.Controls.Add(this.label3);
            this.pbLineTextPanel1.Controls.Add(this.btn_H_up);
            this.pbLineTextPanel1.Controls.Add(this.label4);
            this.pbLineTextPanel1.Controls.Add(this.btn_H_down);
            this.pbLineTextPanel1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(111)))), ((int)(((byte)(243)))));
            this.pbLineTextPanel1.LineWidth = 1F;
            this.pbLineTextPanel1.Location = new System.Drawing.Point(24, 98);
            this.pbLineTextPanel1.Name = "pbLineTextPanel1";
            this.pbLineTextPanel1.Radius = 8;
            this.pbLineTextPanel1.Size = new System.Drawing.Size(327, 173);
            this.pbLineTextPanel1.TabIndex = 414;
            // 
            // btn_M_down
            // 
            this.btn_M_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_M_down.BackgroundImage = global::ZENMETOR.Util.R_Resource.btnDown_on;
            this.btn_M_down.DisableForeColor = System.Drawing.Color.DimGray;
            this.btn_M_down.DisableImage = global::ZENMETOR.Util.R_Resource.btnDown_off;
            this.btn_M_down.LanguageID = "";
            this.btn_M_down.Location = new System.Drawing.Point(212, 96);
            this.btn_M_down.MouseDownForeColor = System.Drawing.Color.White;
            this.btn_M_down.MouseDownImage = global::ZENMETOR.Util.R_Resource.btnDown_click;
            this.btn_M_down.Name = "btn_M_down";
            this.btn_M_down.Size = new System.Drawing.Size(58, 58);
            this.btn_M_down.TabIndex = 416;
            this.btn_M_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_M_down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_M_down_MouseUp);
            // 
            // btn_M_up
            // 
            this.btn_M_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_M_up.BackgroundImage = global::ZENMETOR.Util.R_Resource.btnUp_on;
            this.btn_M_up.DisableForeColor = System.Drawing.Color.DimGray;
            this.btn_M_up.DisableImage = global::ZENMETOR.Util.R_Resource.btnUp_off;
            this.btn_M_up.LanguageID = "";
            this.btn_M_up.Location = new System.Drawing.Point(212, 32);
            this.btn_M_up.MouseDownForeColor = System.Drawing.Color.White;
            this.btn_M_up.MouseDownImage = global::ZENMETOR.Util.R_Resource.btnUp_click;
            this.btn_M_up.Name = "btn_M_up";
            this.btn_M_up.Size = new System.Drawing.Size(58, 58);
            this.btn_M_up.TabIndex = 415;
            this.btn_M_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_M_up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_M_up_MouseUp);
            // 
            // simpleLine1
            // 
            this.simpleLine1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.simpleLine1.DirectLine = POSBANK.CustomControl.ETC.SimpleLine.DirectType.Vertical;
            this.simpleLine1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.simpleLine1.IsDoubleLine = false;
            this.simpleLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(111)))), ((int)(((byte)(243)))));
            this.simpleLine1.LineWidth = 1.25F;
            this.simpleLine1.Location = new System.Drawing.Point(156, 32);
            this.simpleLine1.Name = "simpleLine1";
            this.simpleLine1.SecondLineColor = System.Drawing.Color.Red;
            this.simpleLine1.Size = new System.Drawing.Size(23, 122);
            this.simpleLine1.TabIndex = 414;
            this.simpleLine1.Text = "simpleLine1";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(212, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 21);
            this.label3.TabIndex = 412;
            this.label3.Tag = "5286";
            this.label3.Text = "Minute";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_H_up
            // 
            this.btn_H_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_H_up.BackgroundImage = global::ZENMETOR.Util.R_Resource.btnUp_on;
            this.btn_H_up.DisableForeColor = System.Drawing.Color.DimGray;
            this.btn_H_up.DisableImage = global::ZENMETOR.Util.R_Resource.btnUp_off;
            this.btn_H_up.LanguageID = "";
            this.btn_H_up.Location = new System.Drawing.Point(64, 32);
            this.btn_H_up.MouseDownForeColor = System.Drawing.Color.White;
            this.btn_H_up.MouseDownImage = global::ZENMETOR.Util.R_Resource.btnUp_click;
            this.btn_H_up.Name = "btn_H_up";
            this.btn_H_up.Size = new System.Drawing.Size(58, 58);
            this.btn_H_up.TabIndex = 407;
            this.btn_H_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_H_up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_H_up_MouseUp);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(64, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 21);
            this.label4.TabIndex = 411;
            this.label4.Tag = "1903";
            this.label4.Text = "Hour";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_H_down
            // 
            this.btn_H_down.BackColor = System.Drawing.Color.Transparent;
            this.btn_H_down.BackgroundImage = global::ZENMETOR.Util.R_Resource.btnDown_on;
            this.btn_H_down.DisableForeColor = System.Drawing.Color.DimGray;
            this.btn_H_down.DisableImage = global::ZENMETOR.Util.R_Resource.btnDown_off;
            this.btn_H_down.LanguageID = "";
            this.btn_H_down.Location = new System.Drawing.Point(64, 96);
            this.btn_H_down.MouseDownForeColor = System.Drawing.Color.White;
            this.btn_H_down.MouseDownImage = global::ZENMETOR.Util.R_Resource.btnDown_click;
            this.btn_H_down.Name = "btn_H_down";
            this.btn_H_down.Size = new System.Drawing.Size(58, 58);
            this.btn_H_down.TabIndex = 408;
            this.btn_H_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_H_down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_H_down_MouseUp);
            // 
            // flpTime
            // 
            this.flpTime.Controls.Add(this.btnAPM);
            this.flpTime.Controls.Add(this.txtHour);
            this.flpTime.Controls.Add(this.label2);
            this.flpTime.Controls.Add(this.txtMin);
            this.flpTime.Location = new System.Drawing.Point(21, 23);
            this.flpTime.Name = "flpTime";
            this.flpTime.Size = new System.Drawing.Size(336, 69);
            this.flpTime.TabIndex = 231;
            // 
            // btnAPM
            // 
            this.btnAPM.BackColor = System.Drawing.Color.Transparent;
            this.btnAPM.BackgroundImage = global::ZENMETOR.Util.R_Resource.btnOn;
            this.btnAPM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAPM.DisableForeColor = System.Drawing.Color.White;
            this.btnAPM.DisableImage = global::ZENMETOR.Util.R_Resource.btnOff;
            this.btnAPM.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.btnAPM.LanguageID = "";
            this.btnAPM.Location = new System.Drawing.Point(3, 3);
            this.btnAPM.MouseDownForeColor = System.Drawing.Color.White;
            this.btnAPM.MouseDownImage = global::ZENMETOR.Util.R_Resource.btnClick;
            this.btnAPM.Name = "btnAPM";
            this.btnAPM.Size = new System.Drawing.Size(70, 63);
            this.btnAPM.TabIndex = 225;
            this.btnAPM.Tag = "";
            this.btnAPM.Text = "AM";
            this.btnAPM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAPM.Click += new System.EventHandler(this.btnAPM_Click);
            // 
            // txtHour
            // 
            this.txtHour.BASDCODE = "";
            this.txtHour.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHour.FORMATSTRING = "00";
            this.txtHour.Location = new System.Drawing.Point(79, 3);
            this.txtHour.Masked = POSMaskEdit.PMask.Number;
            this.txtHour.Multiline = true;
            this.txtHour.Name = "txtHour";
            this.txtHour.NoEnter = false;
            this.txtHour.Size = new System.Drawing.Size(105, 63);
            this.txtHour.TabIndex = 223;
            this.txtHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(190, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 66);
            this.label2.TabIndex = 221;
            this.label2.Text = ":";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMin
            // 
            this.txtMin.BASDCODE = "";
            this.txtMin.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMin.FORMATSTRING = "00";
            this.txtMin.Location = new System.Drawing.Point(225, 3);
            this.txtMin.Masked = POSMaskEdit.PMask.Number;
            this.txtMin.Multiline = true;
            this.txtMin.Name = "txtMin";
            this.txtMin.NoEnter = false;
            this.txtMin.Size = new System.Drawing.Size(105, 63);
            this.txtMin.TabIndex = 224;
            this.txtMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMin.TextChanged += new System.EventHandler(this.txtMin_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::ZENMETOR.Util.R_Resource._1btnON_116x58;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.DisableForeColor = System.Drawing.Color.White;
            this.btnOK.DisableImage = global::ZENMETOR.Util.R_Resource._1btnOFF_116x58;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.btnOK.LanguageID = "";
            this.btnOK.Location = new System.Drawing.Point(111, 277);
            this.btnOK.MouseDownForeColor = System.Drawing.Color.White;
            this.btnOK.MouseDownImage = global::ZENMETOR.Util.R_Resource._1btnCLICK_116x58;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(152, 50);
            this.btnOK.TabIndex = 230;
            this.btnOK.Tag = "";
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseClick);
            // 
            // posPanel9
            // 
            this.posPanel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel9.BackgroundImage")));
            this.posPanel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel9.Location = new System.Drawing.Point(361, 17);
            this.posPanel9.Name = "posPanel9";
            this.posPanel9.Size = new System.Drawing.Size(17, 305);
            this.posPanel9.TabIndex = 3;
            // 
            // posPanel8
            // 
            this.posPanel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel8.BackgroundImage")));
            this.posPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.posPanel8.Location = new System.Drawing.Point(0, 17);
            this.posPanel8.Name = "posPanel8";
            this.posPanel8.Size = new System.Drawing.Size(17, 305);
            this.posPanel8.TabIndex = 2;
            // 
            // posPanel4
            // 
            this.posPanel4.Controls.Add(this.posPanel5);
            this.posPanel4.Controls.Add(this.posPanel6);
            this.posPanel4.Controls.Add(this.posPanel7);
            this.posPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.posPanel4.Location = new System.Drawing.Point(0, 322);
            this.posPanel4.Name = "posPanel4";
            this.posPanel4.Size = new System.Drawing.Size(378, 17);
            this.posPanel4.TabIndex = 1;
            // 
            // posPanel5
            // 
            this.posPanel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel5.BackgroundImage")));
            this.posPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.posPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.posPanel5.Location = new System.Drawing.Point(17, 0);
            this.posPanel5.Name = "posPanel5";
            this.posPanel5.Size = new System.Drawing.Size(344, 17);
            this.posPanel5.TabIndex = 3;
            // 
            // posPanel6
            // 
            this.posPanel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel6.BackgroundImage")));
            this.posPanel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel6.Location = new System.Drawing.Point(361, 0);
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
            // pnlCenterTop
            // 
            this.pnlCenterTop.Controls.Add(this.posPanel3);
            this.pnlCenterTop.Controls.Add(this.posPanel2);
            this.pnlCenterTop.Controls.Add(this.posPanel1);
            this.pnlCenterTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCenterTop.Location = new System.Drawing.Point(0, 0);
            this.pnlCenterTop.Name = "pnlCenterTop";
            this.pnlCenterTop.Size = new System.Drawing.Size(378, 17);
            this.pnlCenterTop.TabIndex = 0;
            // 
            // posPanel3
            // 
            this.posPanel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel3.BackgroundImage")));
            this.posPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.posPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.posPanel3.Location = new System.Drawing.Point(17, 0);
            this.posPanel3.Name = "posPanel3";
            this.posPanel3.Size = new System.Drawing.Size(344, 17);
            this.posPanel3.TabIndex = 3;
            // 
            // posPanel2
            // 
            this.posPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel2.BackgroundImage")));
            this.posPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel2.Location = new System.Drawing.Point(361, 0);
            this.posPanel2.Name = "posPanel2";
            this.posPanel2.Size = new System.Drawing.Size(17, 17);
            this.posPanel2.TabIndex = 1;
            // 
            // posPanel1
            // 
            this.posPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel1.BackgroundImage")));
            this.posPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.posPanel1.Location = new System.Drawing.Point(0, 0);
            this.posPanel1.Name = "posPanel1";
            this.posPanel1.Size = new System.Drawing.Size(17, 17);
            this.posPanel1.TabIndex = 0;
            // 
            // F_SEL_TIME
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.ClientSize = new System.Drawing.Size(385, 393);
            this.ControlBox = false;
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "F_SEL_TIME";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.F_SEL_TIME_Load);
            this.pnlCenter.ResumeLayout(false);
            this.pbLineTextPanel1.ResumeLayout(false);
            this.flpTime.ResumeLayout(false);
            this.flpTime.PerformLayout();
            this.posPanel4.ResumeLayout(false);
            this.pnlCenterTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private POSBANK.CustomControl.Buttons.PBIconButton btnClose;
        private System.Windows.Forms.Label label1;
        private POSPanel posPanel8;
        private POSPanel posPanel3;
        private POSPanel posPanel1;
        private POSPanel pnlCenter;
        private POSPanel posPanel9;
        private POSPanel posPanel4;
        private POSPanel posPanel5;
        private POSPanel posPanel6;
        private POSPanel posPanel7;
        private POSPanel pnlCenterTop;
        private POSPanel posPanel2;
        private POSMaskEdit txtMin;
        private POSMaskEdit txtHour;
        private System.Windows.Forms.Label label2;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnAPM;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnOK;
        private System.Windows.Forms.FlowLayoutPanel flpTime;
        private POSBANK.CustomControl.Panels.PBLineTextPanel pbLineTextPanel1;
        private POSBANK.CustomControl.Buttons.PBBImgButton btn_M_down;
        private POSBANK.CustomControl.Buttons.PBBImgButton btn_M_up;
        private POSBANK.CustomControl.ETC.SimpleLine simpleLine1;
        private System.Windows.Forms.Label label3;
        private POSBANK.CustomControl.Buttons.PBBImgButton btn_H_up;
        private System.Windows.Forms.Label label4;
        private POSBANK.CustomControl.Buttons.PBBImgButton btn_H_down;
    }
}
