namespace ZENMETOR.Util
{
    partial class F_BAS_SEL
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_BAS_SEL));
            this.pnlCenter = new ZENMETOR.Util.POSPanel();
            this.btnDone = new POSBANK.CustomControl.Buttons.PBButton();
            this.btnNext = new POSBANK.CustomControl.Buttons.PBImgButton();
            this.btnPrev = new POSBANK.CustomControl.Buttons.PBImgButton();
            this.tpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnSel18 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel17 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel16 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel15 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel14 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel13 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel12 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel11 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel10 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel9 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel8 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel7 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel6 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel5 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel4 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel3 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel2 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.btnSel1 = new POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton();
            this.posPanel9 = new ZENMETOR.Util.POSPanel();
            this.posPanel8 = new ZENMETOR.Util.POSPanel();
            this.posPanel4 = new ZENMETOR.Util.POSPanel();
            this.posPanel5 = new ZENMETOR.Util.POSPanel();
            this.posPanel6 = new ZENMETOR.Util.POSPanel();
            this.posPanel7 = new ZENMETOR.Util.POSPanel();
            this.pnlCenterTop = new ZENMETOR.Util.POSPanel();
            this.posPanel3 = new ZENMETOR.Util.POSPanel();
            this.posPanel2 = new ZENMETOR.Util.POSPanel();
            this.posPanel1 = new ZENMETOR.Util.POSPanel();
            this.pnlCenter.SuspendLayout();
            this.tpButtons.SuspendLayout();
            this.posPanel4.SuspendLayout();
            this.pnlCenterTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCenter
            // 
            this.pnlCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCenter.BackColor = System.Drawing.Color.White;
            this.pnlCenter.Controls.Add(this.btnDone);
            this.pnlCenter.Controls.Add(this.btnNext);
            this.pnlCenter.Controls.Add(this.btnPrev);
            this.pnlCenter.Controls.Add(this.tpButtons);
            this.pnlCenter.Controls.Add(this.posPanel9);
            this.pnlCenter.Controls.Add(this.posPanel8);
            this.pnlCenter.Controls.Add(this.posPanel4);
            this.pnlCenter.Controls.Add(this.pnlCenterTop);
            this.pnlCenter.Location = new System.Drawing.Point(4, 46);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(696, 581);
            this.pnlCenter.TabIndex = 25;
            // 
            // btnDone
            // 
            this.btnDone.BackColor = System.Drawing.Color.Transparent;
            this.btnDone.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.btnDone.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.ForeColor = System.Drawing.Color.DimGray;
            this.btnDone.LanguageID = "1154";
            this.btnDone.Location = new System.Drawing.Point(574, 493);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(105, 78);
            this.btnDone.TabIndex = 220;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.btnNext.Enabled = false;
            this.btnNext.ForeColor = System.Drawing.Color.DimGray;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.LanguageID = "";
            this.btnNext.Location = new System.Drawing.Point(133, 493);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(105, 78);
            this.btnNext.TabIndex = 219;
            this.btnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnNext.Click += new System.EventHandler(this.btnSide_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.White;
            this.btnPrev.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.btnPrev.Enabled = false;
            this.btnPrev.ForeColor = System.Drawing.Color.DimGray;
            this.btnPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnPrev.Image")));
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrev.LanguageID = "";
            this.btnPrev.Location = new System.Drawing.Point(23, 493);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(105, 78);
            this.btnPrev.TabIndex = 218;
            this.btnPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnPrev.Click += new System.EventHandler(this.btnSide_Click);
            // 
            // tpButtons
            // 
            this.tpButtons.ColumnCount = 3;
            this.tpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tpButtons.Controls.Add(this.btnSel18, 2, 5);
            this.tpButtons.Controls.Add(this.btnSel17, 1, 5);
            this.tpButtons.Controls.Add(this.btnSel16, 0, 5);
            this.tpButtons.Controls.Add(this.btnSel15, 2, 4);
            this.tpButtons.Controls.Add(this.btnSel14, 1, 4);
            this.tpButtons.Controls.Add(this.btnSel13, 0, 4);
            this.tpButtons.Controls.Add(this.btnSel12, 2, 3);
            this.tpButtons.Controls.Add(this.btnSel11, 1, 3);
            this.tpButtons.Controls.Add(this.btnSel10, 0, 3);
            this.tpButtons.Controls.Add(this.btnSel9, 2, 2);
            this.tpButtons.Controls.Add(this.btnSel8, 1, 2);
            this.tpButtons.Controls.Add(this.btnSel7, 0, 2);
            this.tpButtons.Controls.Add(this.btnSel6, 2, 1);
            this.tpButtons.Controls.Add(this.btnSel5, 1, 1);
            this.tpButtons.Controls.Add(this.btnSel4, 0, 1);
            this.tpButtons.Controls.Add(this.btnSel3, 2, 0);
            this.tpButtons.Controls.Add(this.btnSel2, 1, 0);
            this.tpButtons.Controls.Add(this.btnSel1, 0, 0);
            this.tpButtons.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tpButtons.Location = new System.Drawing.Point(17, 18);
            this.tpButtons.Name = "tpButtons";
            this.tpButtons.RowCount = 6;
            this.tpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tpButtons.Size = new System.Drawing.Size(665, 459);
            this.tpButtons.TabIndex = 4;
            // 
            // btnSel18
            // 
            this.btnSel18.BackColor = System.Drawing.Color.Transparent;
            this.btnSel18.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel18.BackgroundImage")));
            this.btnSel18.Checked = false;
            this.btnSel18.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel18.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel18.CheckedImage")));
            this.btnSel18.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel18.ForeColor = System.Drawing.Color.White;
            this.btnSel18.LanguageID = "";
            this.btnSel18.Location = new System.Drawing.Point(442, 380);
            this.btnSel18.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel18.Name = "btnSel18";
            this.btnSel18.Size = new System.Drawing.Size(223, 79);
            this.btnSel18.TabIndex = 235;
            this.btnSel18.TagEx = null;
            this.btnSel18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel17
            // 
            this.btnSel17.BackColor = System.Drawing.Color.Transparent;
            this.btnSel17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel17.BackgroundImage")));
            this.btnSel17.Checked = false;
            this.btnSel17.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel17.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel17.CheckedImage")));
            this.btnSel17.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel17.ForeColor = System.Drawing.Color.White;
            this.btnSel17.LanguageID = "";
            this.btnSel17.Location = new System.Drawing.Point(221, 380);
            this.btnSel17.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel17.Name = "btnSel17";
            this.btnSel17.Size = new System.Drawing.Size(221, 79);
            this.btnSel17.TabIndex = 234;
            this.btnSel17.TagEx = null;
            this.btnSel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel16
            // 
            this.btnSel16.BackColor = System.Drawing.Color.Transparent;
            this.btnSel16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel16.BackgroundImage")));
            this.btnSel16.Checked = false;
            this.btnSel16.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel16.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel16.CheckedImage")));
            this.btnSel16.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel16.ForeColor = System.Drawing.Color.White;
            this.btnSel16.LanguageID = "";
            this.btnSel16.Location = new System.Drawing.Point(0, 380);
            this.btnSel16.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel16.Name = "btnSel16";
            this.btnSel16.Size = new System.Drawing.Size(221, 79);
            this.btnSel16.TabIndex = 233;
            this.btnSel16.TagEx = null;
            this.btnSel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel15
            // 
            this.btnSel15.BackColor = System.Drawing.Color.Transparent;
            this.btnSel15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel15.BackgroundImage")));
            this.btnSel15.Checked = false;
            this.btnSel15.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel15.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel15.CheckedImage")));
            this.btnSel15.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel15.ForeColor = System.Drawing.Color.White;
            this.btnSel15.LanguageID = "";
            this.btnSel15.Location = new System.Drawing.Point(442, 304);
            this.btnSel15.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel15.Name = "btnSel15";
            this.btnSel15.Size = new System.Drawing.Size(223, 76);
            this.btnSel15.TabIndex = 232;
            this.btnSel15.TagEx = null;
            this.btnSel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel14
            // 
            this.btnSel14.BackColor = System.Drawing.Color.Transparent;
            this.btnSel14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel14.BackgroundImage")));
            this.btnSel14.Checked = false;
            this.btnSel14.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel14.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel14.CheckedImage")));
            this.btnSel14.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel14.ForeColor = System.Drawing.Color.White;
            this.btnSel14.LanguageID = "";
            this.btnSel14.Location = new System.Drawing.Point(221, 304);
            this.btnSel14.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel14.Name = "btnSel14";
            this.btnSel14.Size = new System.Drawing.Size(221, 76);
            this.btnSel14.TabIndex = 231;
            this.btnSel14.TagEx = null;
            this.btnSel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel13
            // 
            this.btnSel13.BackColor = System.Drawing.Color.Transparent;
            this.btnSel13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel13.BackgroundImage")));
            this.btnSel13.Checked = false;
            this.btnSel13.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel13.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel13.CheckedImage")));
            this.btnSel13.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel13.ForeColor = System.Drawing.Color.White;
            this.btnSel13.LanguageID = "";
            this.btnSel13.Location = new System.Drawing.Point(0, 304);
            this.btnSel13.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel13.Name = "btnSel13";
            this.btnSel13.Size = new System.Drawing.Size(221, 76);
            this.btnSel13.TabIndex = 230;
            this.btnSel13.TagEx = null;
            this.btnSel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel12
            // 
            this.btnSel12.BackColor = System.Drawing.Color.Transparent;
            this.btnSel12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel12.BackgroundImage")));
            this.btnSel12.Checked = false;
            this.btnSel12.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel12.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel12.CheckedImage")));
            this.btnSel12.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel12.ForeColor = System.Drawing.Color.White;
            this.btnSel12.LanguageID = "";
            this.btnSel12.Location = new System.Drawing.Point(442, 228);
            this.btnSel12.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel12.Name = "btnSel12";
            this.btnSel12.Size = new System.Drawing.Size(223, 76);
            this.btnSel12.TabIndex = 229;
            this.btnSel12.TagEx = null;
            this.btnSel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel11
            // 
            this.btnSel11.BackColor = System.Drawing.Color.Transparent;
            this.btnSel11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel11.BackgroundImage")));
            this.btnSel11.Checked = false;
            this.btnSel11.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel11.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel11.CheckedImage")));
            this.btnSel11.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel11.ForeColor = System.Drawing.Color.White;
            this.btnSel11.LanguageID = "";
            this.btnSel11.Location = new System.Drawing.Point(221, 228);
            this.btnSel11.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel11.Name = "btnSel11";
            this.btnSel11.Size = new System.Drawing.Size(221, 76);
            this.btnSel11.TabIndex = 228;
            this.btnSel11.TagEx = null;
            this.btnSel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel10
            // 
            this.btnSel10.BackColor = System.Drawing.Color.Transparent;
            this.btnSel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel10.BackgroundImage")));
            this.btnSel10.Checked = false;
            this.btnSel10.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel10.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel10.CheckedImage")));
            this.btnSel10.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel10.ForeColor = System.Drawing.Color.White;
            this.btnSel10.LanguageID = "";
            this.btnSel10.Location = new System.Drawing.Point(0, 228);
            this.btnSel10.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel10.Name = "btnSel10";
            this.btnSel10.Size = new System.Drawing.Size(221, 76);
            this.btnSel10.TabIndex = 227;
            this.btnSel10.TagEx = null;
            this.btnSel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel9
            // 
            this.btnSel9.BackColor = System.Drawing.Color.Transparent;
            this.btnSel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel9.BackgroundImage")));
            this.btnSel9.Checked = false;
            this.btnSel9.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel9.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel9.CheckedImage")));
            this.btnSel9.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel9.ForeColor = System.Drawing.Color.White;
            this.btnSel9.LanguageID = "";
            this.btnSel9.Location = new System.Drawing.Point(442, 152);
            this.btnSel9.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel9.Name = "btnSel9";
            this.btnSel9.Size = new System.Drawing.Size(223, 76);
            this.btnSel9.TabIndex = 226;
            this.btnSel9.TagEx = null;
            this.btnSel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel8
            // 
            this.btnSel8.BackColor = System.Drawing.Color.Transparent;
            this.btnSel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel8.BackgroundImage")));
            this.btnSel8.Checked = false;
            this.btnSel8.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel8.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel8.CheckedImage")));
            this.btnSel8.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel8.ForeColor = System.Drawing.Color.White;
            this.btnSel8.LanguageID = "";
            this.btnSel8.Location = new System.Drawing.Point(221, 152);
            this.btnSel8.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel8.Name = "btnSel8";
            this.btnSel8.Size = new System.Drawing.Size(221, 76);
            this.btnSel8.TabIndex = 225;
            this.btnSel8.TagEx = null;
            this.btnSel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel7
            // 
            this.btnSel7.BackColor = System.Drawing.Color.Transparent;
            this.btnSel7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel7.BackgroundImage")));
            this.btnSel7.Checked = false;
            this.btnSel7.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel7.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel7.CheckedImage")));
            this.btnSel7.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel7.ForeColor = System.Drawing.Color.White;
            this.btnSel7.LanguageID = "";
            this.btnSel7.Location = new System.Drawing.Point(0, 152);
            this.btnSel7.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel7.Name = "btnSel7";
            this.btnSel7.Size = new System.Drawing.Size(221, 76);
            this.btnSel7.TabIndex = 224;
            this.btnSel7.TagEx = null;
            this.btnSel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel6
            // 
            this.btnSel6.BackColor = System.Drawing.Color.Transparent;
            this.btnSel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel6.BackgroundImage")));
            this.btnSel6.Checked = false;
            this.btnSel6.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel6.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel6.CheckedImage")));
            this.btnSel6.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel6.ForeColor = System.Drawing.Color.White;
            this.btnSel6.LanguageID = "";
            this.btnSel6.Location = new System.Drawing.Point(442, 76);
            this.btnSel6.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel6.Name = "btnSel6";
            this.btnSel6.Size = new System.Drawing.Size(223, 76);
            this.btnSel6.TabIndex = 223;
            this.btnSel6.TagEx = null;
            this.btnSel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel5
            // 
            this.btnSel5.BackColor = System.Drawing.Color.Transparent;
            this.btnSel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel5.BackgroundImage")));
            this.btnSel5.Checked = false;
            this.btnSel5.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel5.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel5.CheckedImage")));
            this.btnSel5.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel5.ForeColor = System.Drawing.Color.White;
            this.btnSel5.LanguageID = "";
            this.btnSel5.Location = new System.Drawing.Point(221, 76);
            this.btnSel5.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel5.Name = "btnSel5";
            this.btnSel5.Size = new System.Drawing.Size(221, 76);
            this.btnSel5.TabIndex = 222;
            this.btnSel5.TagEx = null;
            this.btnSel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel4
            // 
            this.btnSel4.BackColor = System.Drawing.Color.Transparent;
            this.btnSel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel4.BackgroundImage")));
            this.btnSel4.Checked = false;
            this.btnSel4.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel4.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel4.CheckedImage")));
            this.btnSel4.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel4.ForeColor = System.Drawing.Color.White;
            this.btnSel4.LanguageID = "";
            this.btnSel4.Location = new System.Drawing.Point(0, 76);
            this.btnSel4.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel4.Name = "btnSel4";
            this.btnSel4.Size = new System.Drawing.Size(221, 76);
            this.btnSel4.TabIndex = 221;
            this.btnSel4.TagEx = null;
            this.btnSel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel3
            // 
            this.btnSel3.BackColor = System.Drawing.Color.Transparent;
            this.btnSel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel3.BackgroundImage")));
            this.btnSel3.Checked = false;
            this.btnSel3.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel3.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel3.CheckedImage")));
            this.btnSel3.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel3.ForeColor = System.Drawing.Color.White;
            this.btnSel3.LanguageID = "";
            this.btnSel3.Location = new System.Drawing.Point(442, 0);
            this.btnSel3.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel3.Name = "btnSel3";
            this.btnSel3.Size = new System.Drawing.Size(223, 76);
            this.btnSel3.TabIndex = 220;
            this.btnSel3.TagEx = null;
            this.btnSel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel2
            // 
            this.btnSel2.BackColor = System.Drawing.Color.Transparent;
            this.btnSel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel2.BackgroundImage")));
            this.btnSel2.Checked = false;
            this.btnSel2.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel2.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel2.CheckedImage")));
            this.btnSel2.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel2.ForeColor = System.Drawing.Color.White;
            this.btnSel2.LanguageID = "";
            this.btnSel2.Location = new System.Drawing.Point(221, 0);
            this.btnSel2.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel2.Name = "btnSel2";
            this.btnSel2.Size = new System.Drawing.Size(221, 76);
            this.btnSel2.TabIndex = 219;
            this.btnSel2.TagEx = null;
            this.btnSel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSel1
            // 
            this.btnSel1.BackColor = System.Drawing.Color.Transparent;
            this.btnSel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSel1.BackgroundImage")));
            this.btnSel1.Checked = false;
            this.btnSel1.CheckedForeColor = System.Drawing.Color.White;
            this.btnSel1.CheckedImage = ((System.Drawing.Image)(resources.GetObject("btnSel1.CheckedImage")));
            this.btnSel1.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.btnSel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSel1.ForeColor = System.Drawing.Color.White;
            this.btnSel1.LanguageID = "";
            this.btnSel1.Location = new System.Drawing.Point(0, 0);
            this.btnSel1.Margin = new System.Windows.Forms.Padding(0);
            this.btnSel1.Name = "btnSel1";
            this.btnSel1.Size = new System.Drawing.Size(221, 76);
            this.btnSel1.TabIndex = 218;
            this.btnSel1.TagEx = null;
            this.btnSel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // posPanel9
            // 
            this.posPanel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel9.BackgroundImage")));
            this.posPanel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel9.Location = new System.Drawing.Point(679, 17);
            this.posPanel9.Name = "posPanel9";
            this.posPanel9.Size = new System.Drawing.Size(17, 547);
            this.posPanel9.TabIndex = 3;
            // 
            // posPanel8
            // 
            this.posPanel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel8.BackgroundImage")));
            this.posPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.posPanel8.Location = new System.Drawing.Point(0, 17);
            this.posPanel8.Name = "posPanel8";
            this.posPanel8.Size = new System.Drawing.Size(17, 547);
            this.posPanel8.TabIndex = 2;
            // 
            // posPanel4
            // 
            this.posPanel4.Controls.Add(this.posPanel5);
            this.posPanel4.Controls.Add(this.posPanel6);
            this.posPanel4.Controls.Add(this.posPanel7);
            this.posPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.posPanel4.Location = new System.Drawing.Point(0, 564);
            this.posPanel4.Name = "posPanel4";
            this.posPanel4.Size = new System.Drawing.Size(696, 17);
            this.posPanel4.TabIndex = 1;
            // 
            // posPanel5
            // 
            this.posPanel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel5.BackgroundImage")));
            this.posPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.posPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.posPanel5.Location = new System.Drawing.Point(17, 0);
            this.posPanel5.Name = "posPanel5";
            this.posPanel5.Size = new System.Drawing.Size(662, 17);
            this.posPanel5.TabIndex = 3;
            // 
            // posPanel6
            // 
            this.posPanel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel6.BackgroundImage")));
            this.posPanel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel6.Location = new System.Drawing.Point(679, 0);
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
            this.pnlCenterTop.Size = new System.Drawing.Size(696, 17);
            this.pnlCenterTop.TabIndex = 0;
            // 
            // posPanel3
            // 
            this.posPanel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel3.BackgroundImage")));
            this.posPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.posPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.posPanel3.Location = new System.Drawing.Point(17, 0);
            this.posPanel3.Name = "posPanel3";
            this.posPanel3.Size = new System.Drawing.Size(662, 17);
            this.posPanel3.TabIndex = 3;
            // 
            // posPanel2
            // 
            this.posPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel2.BackgroundImage")));
            this.posPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.posPanel2.Location = new System.Drawing.Point(679, 0);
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
            // F_BAS_SEL
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.ClientSize = new System.Drawing.Size(708, 632);
            this.ControlBox = false;
            this.Controls.Add(this.pnlCenter);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_BAS_SEL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlCenter.ResumeLayout(false);
            this.tpButtons.ResumeLayout(false);
            this.posPanel4.ResumeLayout(false);
            this.pnlCenterTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel18;
        private ZENMETOR.Util.POSPanel posPanel4;
        private ZENMETOR.Util.POSPanel posPanel5;
        private ZENMETOR.Util.POSPanel posPanel6;
        private ZENMETOR.Util.POSPanel posPanel7;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel17;
        private ZENMETOR.Util.POSPanel posPanel8;
        private ZENMETOR.Util.POSPanel posPanel3;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel16;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel15;
        private ZENMETOR.Util.POSPanel posPanel2;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel14;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel13;
        private POSPanel pnlCenterTop;
        private ZENMETOR.Util.POSPanel posPanel1;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel12;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel11;
        private ZENMETOR.Util.POSPanel posPanel9;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel10;
        private POSPanel pnlCenter;
        private POSBANK.CustomControl.Buttons.PBButton btnDone;
        private POSBANK.CustomControl.Buttons.PBImgButton btnNext;
        private POSBANK.CustomControl.Buttons.PBImgButton btnPrev;
        private System.Windows.Forms.TableLayoutPanel tpButtons;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel9;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel8;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel7;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel6;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel5;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel4;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel3;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel2;
        private POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton btnSel1;
    }
}
