namespace ZENMETOR.Util
{
    partial class TableCtl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.lbl_Size = new System.Windows.Forms.Label();
            this.chkDisplay = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbl_Size
            // 
            this.lbl_Size.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Size.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Size.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.lbl_Size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Size.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Size.ForeColor = System.Drawing.Color.Transparent;
            this.lbl_Size.Location = new System.Drawing.Point(0, 0);
            this.lbl_Size.Name = "lbl_Size";
            this.lbl_Size.Size = new System.Drawing.Size(155, 155);
            this.lbl_Size.TabIndex = 1;
            this.lbl_Size.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkDisplay
            // 
            this.chkDisplay.AutoSize = true;
            this.chkDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDisplay.ForeColor = System.Drawing.Color.Red;
            this.chkDisplay.Location = new System.Drawing.Point(1, 1);
            this.chkDisplay.Name = "chkDisplay";
            this.chkDisplay.Size = new System.Drawing.Size(12, 11);
            this.chkDisplay.TabIndex = 2;
            this.chkDisplay.UseVisualStyleBackColor = true;
            // 
            // TableCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.chkDisplay);
            this.Controls.Add(this.lbl_Size);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.DoubleBuffered = true;
            this.Name = "TableCtl";
            this.Size = new System.Drawing.Size(155, 155);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkDisplay;
        public System.Windows.Forms.Label lbl_Size;
    }
}
