namespace ZENMETOR.Util
{
    partial class POSTextBox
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
            this.SuspendLayout();
            // 
            // POSTextBox
            // 
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Validated += new System.EventHandler(this.POSTextBox_Validated);
            this.Click += new System.EventHandler(this.POSTextBox_Click);
            this.Leave += new System.EventHandler(this.TextBox_Leave);
            this.Enter += new System.EventHandler(this.TextBox_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.POSTextBox_KeyPress);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
