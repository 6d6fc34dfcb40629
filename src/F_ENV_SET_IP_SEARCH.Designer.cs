namespace ZENMETOR.Util
{
    partial class F_ENV_SET_IP_SEARCH
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private POSPanel posPanel1;
        private POSGrid posGrid1;
        private POSLabel posLabel1;
        public POSTextBox posTextBox1;
        private POSButton posButton2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private POSBANK.CustomControl.Buttons.PBIconButton pbIconButton2;
        private POSBANK.CustomControl.Buttons.PBIconButton pbIconButton1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ENV_SET_IP_SEARCH));
            this.posPanel1 = new ZENMETOR.Util.POSPanel();
            this.posButton2 = new ZENMETOR.Util.POSButton();
            this.posTextBox1 = new ZENMETOR.Util.POSTextBox();
            this.posLabel1 = new ZENMETOR.Util.POSLabel();
            this.posGrid1 = new ZENMETOR.Util.POSGrid();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.pbIconButton1 = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.pbIconButton2 = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.posPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.posGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // posPanel1
            // 
            this.posPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.posPanel1.BackColor = System.Drawing.Color.Gainsboro;
            this.posPanel1.ColumnsPerRow = 0;
            this.posPanel1.Controls.Add(this.pbIconButton2);
            this.posPanel1.Controls.Add(this.pbIconButton1);
            this.posPanel1.Controls.Add(this.richTextBox1);
            this.posPanel1.Controls.Add(this.posButton2);
            this.posPanel1.Controls.Add(this.posTextBox1);
            this.posPanel1.Controls.Add(this.posLabel1);
            this.posPanel1.Controls.Add(this.posGrid1);
            this.posPanel1.Export = false;
            this.posPanel1.Location = new System.Drawing.Point(12, 12);
            this.posPanel1.Name = "posPanel1";
            this.posPanel1.Row = 0;
            this.posPanel1.Size = new System.Drawing.Size(462, 426);
            this.posPanel1.TabIndex = 0;
            this.posPanel1.WidthPercent = 0;
            // 
            // posButton2
            // 
            this.posButton2.BackColor = System.Drawing.SystemColors.Control;
            this.posButton2.CImage = null;
            this.posButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.posButton2.IMGLOCK = true;
            this.posButton2.Location = new System.Drawing.Point(366, 245);
            this.posButton2.Name = "posButton2";
            this.posButton2.Size = new System.Drawing.Size(75, 32);
            this.posButton2.StrokeColor = System.Drawing.Color.Black;
            this.posButton2.TabIndex = 4;
            this.posButton2.TagEx = null;
            this.posButton2.Text = "Choose";
            this.posButton2.usepos = false;
            this.posButton2.UseVisualStyleBackColor = false;
            this.posButton2.Click += new System.EventHandler(this.posButton2_Click);
            // 
            // posTextBox1
            // 
            this.posTextBox1.BASDCODE = "";
            this.posTextBox1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.posTextBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.posTextBox1.Location = new System.Drawing.Point(14, 247);
            this.posTextBox1.Name = "posTextBox1";
            this.posTextBox1.NoEnter = false;
            this.posTextBox1.ReadOnly = true;
            this.posTextBox1.Size = new System.Drawing.Size(216, 29);
            this.posTextBox1.TabIndex = 3;
            // 
            // posLabel1
            // 
            this.posLabel1.AutoSize = true;
            this.posLabel1.Export = false;
            this.posLabel1.Font = new System.Drawing.Font("Modern No. 20", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.posLabel1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.posLabel1.IsFlexible = false;
            this.posLabel1.Location = new System.Drawing.Point(126, 22);
            this.posLabel1.Name = "posLabel1";
            this.posLabel1.Size = new System.Drawing.Size(210, 31);
            this.posLabel1.TabIndex = 2;
            this.posLabel1.Text = "Find Server IP";
            // 
            // posGrid1
            // 
            this.posGrid1.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.posGrid1.AllowEditing = false;
            this.posGrid1.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.posGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.posGrid1.BackColor = System.Drawing.Color.White;
            this.posGrid1.BRightSearch = false;
            this.posGrid1.ColumnInfo = "1,0,0,0,0,100,Columns:0{Name:\"IP\";Caption:\"IP\";}\t";
            this.posGrid1.Export = false;
            this.posGrid1.ExtendLastCol = true;
            this.posGrid1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.posGrid1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.posGrid1.IncludeFilter = false;
            this.posGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.posGrid1.Location = new System.Drawing.Point(14, 82);
            this.posGrid1.Name = "posGrid1";
            this.posGrid1.RowNumber = 0;
            this.posGrid1.Rows.Count = 1;
            this.posGrid1.Rows.DefaultSize = 18;
            this.posGrid1.Rows.MinSize = 30;
            this.posGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.posGrid1.SheetName = null;
            this.posGrid1.Size = new System.Drawing.Size(427, 150);
            this.posGrid1.StyleInfo = resources.GetString("posGrid1.StyleInfo");
            this.posGrid1.TabIndex = 1;
            this.posGrid1.TagEx = null;
            this.posGrid1.UseAutoSizeCol = false;
            this.posGrid1.UserData2 = null;
            this.posGrid1.WidthPercent = 0;
            this.posGrid1.SelChange += new System.EventHandler(this.posGrid1_SelChange);
            this.posGrid1.Click += new System.EventHandler(this.posGrid1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Enabled = false;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(14, 298);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(427, 115);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.Text = "";
            // 
            // pbIconButton1
            // 
            this.pbIconButton1.BackColor = System.Drawing.Color.Transparent;
            this.pbIconButton1.Icon = global::ZENMETOR.Util.R_Resource.message_close_off;
            this.pbIconButton1.LanguageID = "";
            this.pbIconButton1.Location = new System.Drawing.Point(414, 3);
            this.pbIconButton1.Name = "pbIconButton1";
            this.pbIconButton1.Size = new System.Drawing.Size(45, 46);
            this.pbIconButton1.TabIndex = 7;
            this.pbIconButton1.Text = "pbIconButton1";
            this.pbIconButton1.Click += new System.EventHandler(this.pbIconButton1_Click);
            // 
            // pbIconButton2
            // 
            this.pbIconButton2.BackColor = System.Drawing.Color.Transparent;
            this.pbIconButton2.Icon = global::ZENMETOR.Util.R_Resource.update_software;
            this.pbIconButton2.LanguageID = "";
            this.pbIconButton2.Location = new System.Drawing.Point(3, 4);
            this.pbIconButton2.Name = "pbIconButton2";
            this.pbIconButton2.Size = new System.Drawing.Size(45, 45);
            this.pbIconButton2.TabIndex = 8;
            this.pbIconButton2.Text = "pbIconButton2";
            this.pbIconButton2.Click += new System.EventHandler(this.pbIconButton2_Click);
            // 
            // F_ENV_SET_IP_SEARCH
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.ClientSize = new System.Drawing.Size(486, 450);
            this.Controls.Add(this.posPanel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "F_ENV_SET_IP_SEARCH";
            this.Text = "F_ENV_SET_IP_SEARCH";
            this.posPanel1.ResumeLayout(false);
            this.posPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.posGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
