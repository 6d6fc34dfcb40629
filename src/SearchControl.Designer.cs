namespace ZENMETOR.Util
{
    partial class SearchControl
    {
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.posTableLayoutPanel1 = new ZENMETOR.Util.POSTableLayoutPanel();
            this.btnSearch = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.posLabel1 = new ZENMETOR.Util.POSLabel();
            this.txtSearch = new ZENMETOR.Util.POSTextBox();
            this.posTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // posTableLayoutPanel1
            // 
            this.posTableLayoutPanel1.ColumnCount = 3;
            this.posTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.posTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.posTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.posTableLayoutPanel1.Controls.Add(this.btnSearch, 2, 0);
            this.posTableLayoutPanel1.Controls.Add(this.posLabel1, 0, 0);
            this.posTableLayoutPanel1.Controls.Add(this.txtSearch, 1, 0);
            this.posTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.posTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.posTableLayoutPanel1.Name = "posTableLayoutPanel1";
            this.posTableLayoutPanel1.RowCount = 1;
            this.posTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.posTableLayoutPanel1.Size = new System.Drawing.Size(374, 42);
            this.posTableLayoutPanel1.TabIndex = 20052;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = R_Resource.btnRefresh_on;
            this.btnSearch.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnSearch.DisableImage = R_Resource.btnRefresh_off;
            this.btnSearch.LanguageID = "";
            this.btnSearch.Location = new System.Drawing.Point(331, 3);
            this.btnSearch.MouseDownForeColor = System.Drawing.Color.White;
            this.btnSearch.MouseDownImage = R_Resource.btnRefresh_click;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 40);
            this.btnSearch.TabIndex = 20070;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // posLabel1
            // 
            this.posLabel1.AutoSize = true;
            this.posLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.posLabel1.Export = false;
            this.posLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.posLabel1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.posLabel1.Location = new System.Drawing.Point(3, 0);
            this.posLabel1.Name = "posLabel1";
            this.posLabel1.Size = new System.Drawing.Size(64, 46);
            this.posLabel1.TabIndex = 0;
            this.posLabel1.Tag = "5007";
            this.posLabel1.Text = "Search";
            this.posLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.BASDCODE = "";
            this.txtSearch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.ForeColor = System.Drawing.Color.Navy;
            this.txtSearch.Location = new System.Drawing.Point(73, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.NoEnter = false;
            this.txtSearch.Size = new System.Drawing.Size(252, 27);
            this.txtSearch.TabIndex = 1;
            // 
            // SearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.posTableLayoutPanel1);
            this.Name = "SearchControl";
            this.Size = new System.Drawing.Size(374, 42);
            this.posTableLayoutPanel1.ResumeLayout(false);
            this.posTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private POSTableLayoutPanel posTableLayoutPanel1;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnSearch;
        private POSLabel posLabel1;
        private POSTextBox txtSearch;
    }
}
