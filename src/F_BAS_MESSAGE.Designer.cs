namespace ZENMETOR.Util
{
    partial class F_BAS_MESSAGE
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_BAS_MESSAGE));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlCenter = new ZENMETOR.Util.POSPanel();
            this.posPanel10 = new ZENMETOR.Util.POSPanel();
            this.lbMsg = new System.Windows.Forms.Label();
            this.btnMsg04 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.posPanel9 = new ZENMETOR.Util.POSPanel();
            this.btnMsg03 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.posPanel8 = new ZENMETOR.Util.POSPanel();
            this.btnMsg02 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.posPanel4 = new ZENMETOR.Util.POSPanel();
            this.posPanel5 = new ZENMETOR.Util.POSPanel();
            this.posPanel6 = new ZENMETOR.Util.POSPanel();
            this.posPanel7 = new ZENMETOR.Util.POSPanel();
            this.btnMsg01 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pnlCenterTop = new ZENMETOR.Util.POSPanel();
            this.posPanel3 = new ZENMETOR.Util.POSPanel();
            this.posPanel2 = new ZENMETOR.Util.POSPanel();
            this.posPanel1 = new ZENMETOR.Util.POSPanel();
            this.btnClose = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlCenter.SuspendLayout();
            this.posPanel10.SuspendLayout();
            this.posPanel4.SuspendLayout();
            this.pnlCenterTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCenter.BackColor = System.Drawing.Color.White;
            this.pnlCenter.ColumnsPerRow = 0;
            this.pnlCenter.Controls.Add(this.posPanel10);
            this.pnlCenter.Controls.Add(this.btnMsg04);
            this.pnlCenter.Controls.Add(this.label2);
            this.pnlCenter.Controls.Add(this.label1);
            this.pnlCenter.Controls.Add(this.posPanel9);
            this.pnlCenter.Controls.Add(this.btnMsg03);
            this.pnlCenter.Controls.Add(this.posPanel8);
            this.pnlCenter.Controls.Add(this.btnMsg02);
            this.pnlCenter.Controls.Add(this.posPanel4);
            this.pnlCenter.Controls.Add(this.btnMsg01);
            this.pnlCenter.Controls.Add(this.pnlCenterTop);
            this.pnlCenter.Export = false;
            this.pnlCenter.Location = new System.Drawing.Point(3, 44);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Row = 0;
            this.pnlCenter.Size = new System.Drawing.Size(722, 475);
            this.pnlCenter.TabIndex = 117;
            this.pnlCenter.WidthPercent = 0;
            // 
            // posPanel10
            // 
            this.posPanel10.AutoScroll = true;
            this.posPanel10.ColumnsPerRow = 0;
            this.posPanel10.Controls.Add(this.lbMsg);
            this.posPanel10.Export = false;
            this.posPanel10.Location = new System.Drawing.Point(17, 17);
            this.posPanel10.Name = "posPanel10";
            this.posPanel10.Row = 0;
            this.posPanel10.Size = new System.Drawing.Size(688, 350);
            this.posPanel10.TabIndex = 19;
            this.posPanel10.WidthPercent = 0;
            // 
            // lbMsg
            // 
            this.lbMsg.AutoEllipsis = true;
            this.lbMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMsg.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lbMsg.Location = new System.Drawing.Point(0, 0);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(688, 350);
            this.lbMsg.TabIndex = 1;
            this.lbMsg.Text = "메세지 박스";
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMsg04
            // 
            this.btnMsg04.BackColor = System.Drawing.Color.Transparent;
            this.btnMsg04.BackgroundImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_off;
            this.btnMsg04.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnMsg04.DisableImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_die;
            this.btnMsg04.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMsg04.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(92)))), ((int)(((byte)(154)))));
            this.btnMsg04.LanguageID = "";
            this.btnMsg04.Location = new System.Drawing.Point(517, 383);
            this.btnMsg04.MouseDownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(186)))));
            this.btnMsg04.MouseDownImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_on;
            this.btnMsg04.Name = "btnMsg04";
            this.btnMsg04.Size = new System.Drawing.Size(149, 69);
            this.btnMsg04.TabIndex = 18;
            this.btnMsg04.Text = "pbbImgButton3";
            this.btnMsg04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMsg04.Visible = false;
            this.btnMsg04.Click += new System.EventHandler(this.btnMsg_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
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
            this.posPanel9.Location = new System.Drawing.Point(705, 17);
            this.posPanel9.Name = "posPanel9";
            this.posPanel9.Row = 0;
            this.posPanel9.Size = new System.Drawing.Size(17, 441);
            this.posPanel9.TabIndex = 3;
            this.posPanel9.WidthPercent = 0;
            // 
            // btnMsg03
            // 
            this.btnMsg03.BackColor = System.Drawing.Color.Transparent;
            this.btnMsg03.BackgroundImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_off;
            this.btnMsg03.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnMsg03.DisableImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_die;
            this.btnMsg03.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMsg03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(92)))), ((int)(((byte)(154)))));
            this.btnMsg03.LanguageID = "";
            this.btnMsg03.Location = new System.Drawing.Point(362, 383);
            this.btnMsg03.MouseDownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(186)))));
            this.btnMsg03.MouseDownImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_on;
            this.btnMsg03.Name = "btnMsg03";
            this.btnMsg03.Size = new System.Drawing.Size(149, 69);
            this.btnMsg03.TabIndex = 14;
            this.btnMsg03.Text = "pbbImgButton3";
            this.btnMsg03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMsg03.Click += new System.EventHandler(this.btnMsg_Click);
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
            this.posPanel8.Size = new System.Drawing.Size(17, 441);
            this.posPanel8.TabIndex = 2;
            this.posPanel8.WidthPercent = 0;
            // 
            // btnMsg02
            // 
            this.btnMsg02.BackColor = System.Drawing.Color.Transparent;
            this.btnMsg02.BackgroundImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_off;
            this.btnMsg02.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnMsg02.DisableImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_die;
            this.btnMsg02.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMsg02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(92)))), ((int)(((byte)(154)))));
            this.btnMsg02.LanguageID = "";
            this.btnMsg02.Location = new System.Drawing.Point(206, 383);
            this.btnMsg02.MouseDownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(186)))));
            this.btnMsg02.MouseDownImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_on;
            this.btnMsg02.Name = "btnMsg02";
            this.btnMsg02.Size = new System.Drawing.Size(149, 69);
            this.btnMsg02.TabIndex = 13;
            this.btnMsg02.Text = "pbbImgButton2";
            this.btnMsg02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMsg02.Click += new System.EventHandler(this.btnMsg_Click);
            // 
            // posPanel4
            // 
            this.posPanel4.ColumnsPerRow = 0;
            this.posPanel4.Controls.Add(this.posPanel5);
            this.posPanel4.Controls.Add(this.posPanel6);
            this.posPanel4.Controls.Add(this.posPanel7);
            this.posPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.posPanel4.Export = false;
            this.posPanel4.Location = new System.Drawing.Point(0, 458);
            this.posPanel4.Name = "posPanel4";
            this.posPanel4.Row = 0;
            this.posPanel4.Size = new System.Drawing.Size(722, 17);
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
            this.posPanel5.Size = new System.Drawing.Size(688, 17);
            this.posPanel5.TabIndex = 3;
            this.posPanel5.WidthPercent = 0;
            // 
            // posPanel6
            // 
            this.posPanel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel6.BackgroundImage")));
            this.posPanel6.ColumnsPerRow = 0;
            this.posPanel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel6.Export = false;
            this.posPanel6.Location = new System.Drawing.Point(705, 0);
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
            // btnMsg01
            // 
            this.btnMsg01.BackColor = System.Drawing.Color.Transparent;
            this.btnMsg01.BackgroundImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_off;
            this.btnMsg01.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnMsg01.DisableImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_die;
            this.btnMsg01.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMsg01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(92)))), ((int)(((byte)(154)))));
            this.btnMsg01.LanguageID = "";
            this.btnMsg01.Location = new System.Drawing.Point(51, 383);
            this.btnMsg01.MouseDownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(101)))), ((int)(((byte)(186)))));
            this.btnMsg01.MouseDownImage = global::ZENMETOR.Util.R_Resource._07_popup_massege_btn_01_bg_on;
            this.btnMsg01.Name = "btnMsg01";
            this.btnMsg01.Size = new System.Drawing.Size(149, 69);
            this.btnMsg01.TabIndex = 12;
            this.btnMsg01.Text = "pbbImgButton1";
            this.btnMsg01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMsg01.Click += new System.EventHandler(this.btnMsg_Click);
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
            this.pnlCenterTop.Size = new System.Drawing.Size(722, 17);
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
            this.posPanel3.Size = new System.Drawing.Size(688, 17);
            this.posPanel3.TabIndex = 3;
            this.posPanel3.WidthPercent = 0;
            // 
            // posPanel2
            // 
            this.posPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel2.BackgroundImage")));
            this.posPanel2.ColumnsPerRow = 0;
            this.posPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel2.Export = false;
            this.posPanel2.Location = new System.Drawing.Point(705, 0);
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
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Icon = ((System.Drawing.Image)(resources.GetObject("btnClose.Icon")));
            this.btnClose.LanguageID = "";
            this.btnClose.Location = new System.Drawing.Point(672, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 43);
            this.btnClose.TabIndex = 119;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "pbIconButton1";
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::ZENMETOR.Util.R_Resource.Dot;
            this.pictureBox1.Location = new System.Drawing.Point(4, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 118;
            this.pictureBox1.TabStop = false;
            // 
            // F_BAS_MESSAGE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(728, 522);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnlCenter);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_BAS_MESSAGE";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.F_BAS_MESSAGE_Load);
            this.Shown += new System.EventHandler(this.F_BAS_MESSAGE_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_BAS_MESSAGE_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.F_BAS_MESSAGE_PreviewKeyDown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.picTitle_Paint);
            this.pnlCenter.ResumeLayout(false);
            this.posPanel10.ResumeLayout(false);
            this.posPanel4.ResumeLayout(false);
            this.pnlCenterTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbMsg;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnMsg01;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnMsg02;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnMsg03;
        private ZENMETOR.Util.POSPanel pnlCenter;
        private ZENMETOR.Util.POSPanel posPanel9;
        private ZENMETOR.Util.POSPanel posPanel8;
        private ZENMETOR.Util.POSPanel posPanel4;
        private ZENMETOR.Util.POSPanel posPanel5;
        private ZENMETOR.Util.POSPanel posPanel6;
        private ZENMETOR.Util.POSPanel posPanel7;
        private ZENMETOR.Util.POSPanel pnlCenterTop;
        private ZENMETOR.Util.POSPanel posPanel3;
        private ZENMETOR.Util.POSPanel posPanel2;
        private ZENMETOR.Util.POSPanel posPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private POSBANK.CustomControl.Buttons.PBIconButton btnClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnMsg04;
        private ZENMETOR.Util.POSPanel posPanel10;
    }
}
