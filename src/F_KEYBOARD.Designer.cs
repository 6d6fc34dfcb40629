namespace ZENMETOR.Util
{
    partial class F_KEYBOARD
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_KEYBOARD));
			this.panel8 = new System.Windows.Forms.Panel();
			this.btnClose = new POSBANK.CustomControl.Buttons.PBIconButton();
			this.label1 = new System.Windows.Forms.Label();
			this.pbVirtualKeyboard1 = new ZENMETOR.Util.BASE.PBVirtualKeyboard();
			this.panel8.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel8
			// 
			this.panel8.BackgroundImage = ZENMETOR.Util.R_Resource.KeyboardBack;
			this.panel8.Controls.Add(this.btnClose);
			this.panel8.Controls.Add(this.label1);
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.Name = "panel8";
			this.panel8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.F_KEYBOARD_MouseDown);
			this.panel8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.F_KEYBOARD_MouseMove);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.Icon = ((System.Drawing.Image)(resources.GetObject("btnClose.Icon")));
			this.btnClose.LanguageID = "";
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			this.label1.Tag = "";
			// 
			// pbVirtualKeyboard1
			// 
			this.pbVirtualKeyboard1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pbVirtualKeyboard1, "pbVirtualKeyboard1");
			this.pbVirtualKeyboard1.Name = "pbVirtualKeyboard1";
			// 
			// F_KEYBOARD
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.Controls.Add(this.pbVirtualKeyboard1);
			this.Controls.Add(this.panel8);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "F_KEYBOARD";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.F_KEYBOARD_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.F_KEYBOARD_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.F_KEYBOARD_MouseMove);
			this.panel8.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private POSBANK.CustomControl.Buttons.PBIconButton btnClose;
        private System.Windows.Forms.Panel panel8;
        public BASE.PBVirtualKeyboard pbVirtualKeyboard1;
    }
}
