#region -- Requirement namespaces --

using System;
using System.Text;
using System.Windows.Forms;

#endregion

namespace ZENMETOR.Util
{
	partial class F_SEL_DATE
	{
		private C1.Win.C1Input.C1Button btn_M_down;
        private C1.Win.C1Input.C1Button btn_M_up;
        private C1.Win.C1Input.C1Button btn_Y_down;
        private C1.Win.C1Input.C1Button btn_Y_up;
        private Label lb_date;
        private C1.Win.C1FlexGrid.C1FlexGrid grid_calen;
        private Label lbMonth;
        private Label lbMonth2;
        private Label lbYear;
		private Label lbTitle;
		private POSPanel posPanel2;
		private POSPanel posPanel3;
		private POSPanel posPanel4;
		private POSPanel posPanel5;
		private POSPanel posPanel6;
		private POSPanel posPanel7;
		private POSPanel posPanel8;
		private POSPanel posPanel1;
		private POSPanel posPanel9;
		private POSPanel pnlCenter;
		private POSPanel pnlCenterTop;
		private POSBANK.CustomControl.Buttons.PBIconButton btnClose;
		private TableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// 필요한 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_SEL_DATE));
			this.lbTitle = new System.Windows.Forms.Label();
			this.pnlCenter = new ZENMETOR.Util.POSPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lbYear = new System.Windows.Forms.Label();
			this.lbMonth = new System.Windows.Forms.Label();
			this.lbMonth2 = new System.Windows.Forms.Label();
			this.lb_date = new System.Windows.Forms.Label();
			this.grid_calen = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.posPanel4 = new ZENMETOR.Util.POSPanel();
			this.posPanel5 = new ZENMETOR.Util.POSPanel();
			this.posPanel6 = new ZENMETOR.Util.POSPanel();
			this.posPanel7 = new ZENMETOR.Util.POSPanel();
			this.pnlCenterTop = new ZENMETOR.Util.POSPanel();
			this.posPanel3 = new ZENMETOR.Util.POSPanel();
			this.posPanel2 = new ZENMETOR.Util.POSPanel();
			this.posPanel1 = new ZENMETOR.Util.POSPanel();
			this.btn_M_down = new C1.Win.C1Input.C1Button();
			this.btn_M_up = new C1.Win.C1Input.C1Button();
			this.btn_Y_down = new C1.Win.C1Input.C1Button();
			this.btn_Y_up = new C1.Win.C1Input.C1Button();
			this.posPanel9 = new ZENMETOR.Util.POSPanel();
			this.posPanel8 = new ZENMETOR.Util.POSPanel();
			this.btnClose = new POSBANK.CustomControl.Buttons.PBIconButton();
			this.pnlCenter.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_calen)).BeginInit();
			this.posPanel4.SuspendLayout();
			this.pnlCenterTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbTitle
			// 
			this.lbTitle.BackColor = System.Drawing.Color.Transparent;
			this.lbTitle.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lbTitle.ForeColor = System.Drawing.Color.White;
			this.lbTitle.Location = new System.Drawing.Point(12, 6);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(275, 32);
			this.lbTitle.TabIndex = 209;
			this.lbTitle.Text = "Calendar";
			this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCenter
			// 
			this.pnlCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlCenter.BackColor = System.Drawing.Color.White;
			this.pnlCenter.Controls.Add(this.tableLayoutPanel1);
			this.pnlCenter.Controls.Add(this.lb_date);
			this.pnlCenter.Controls.Add(this.grid_calen);
			this.pnlCenter.Controls.Add(this.btn_M_down);
			this.pnlCenter.Controls.Add(this.btn_M_up);
			this.pnlCenter.Controls.Add(this.btn_Y_down);
			this.pnlCenter.Controls.Add(this.btn_Y_up);
			this.pnlCenter.Controls.Add(this.posPanel9);
			this.pnlCenter.Controls.Add(this.posPanel8);
			this.pnlCenter.Controls.Add(this.posPanel4);
			this.pnlCenter.Controls.Add(this.pnlCenterTop);
			this.pnlCenter.Location = new System.Drawing.Point(2, 49);
			this.pnlCenter.Name = "pnlCenter";
			this.pnlCenter.Size = new System.Drawing.Size(690, 625);
			this.pnlCenter.TabIndex = 210;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.Controls.Add(this.lbYear, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lbMonth, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lbMonth2, 2, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(183, 23);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 54);
			this.tableLayoutPanel1.TabIndex = 47;
			// 
			// lbYear
			// 
			this.lbYear.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbYear.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbYear.Location = new System.Drawing.Point(3, 0);
			this.lbYear.Name = "lbYear";
			this.lbYear.Size = new System.Drawing.Size(98, 54);
			this.lbYear.TabIndex = 42;
			this.lbYear.Text = "2013";
			this.lbYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbMonth
			// 
			this.lbMonth.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbMonth.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbMonth.Location = new System.Drawing.Point(112, 0);
			this.lbMonth.Name = "lbMonth";
			this.lbMonth.Size = new System.Drawing.Size(103, 54);
			this.lbMonth.TabIndex = 43;
			this.lbMonth.Text = "01";
			this.lbMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbMonth2
			// 
			this.lbMonth2.Dock = System.Windows.Forms.DockStyle.Right;
			this.lbMonth2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lbMonth2.Location = new System.Drawing.Point(225, 0);
			this.lbMonth2.Name = "lbMonth2";
			this.lbMonth2.Size = new System.Drawing.Size(99, 54);
			this.lbMonth2.TabIndex = 44;
			this.lbMonth2.Text = "November";
			this.lbMonth2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lb_date
			// 
			this.lb_date.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lb_date.Location = new System.Drawing.Point(291, 271);
			this.lb_date.Name = "lb_date";
			this.lb_date.Size = new System.Drawing.Size(129, 44);
			this.lb_date.TabIndex = 45;
			this.lb_date.Text = "12/22/2008";
			this.lb_date.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lb_date.Visible = false;
			// 
			// grid_calen
			// 
			this.grid_calen.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grid_calen.AllowEditing = false;
			this.grid_calen.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.grid_calen.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grid_calen.AutoResize = false;
			this.grid_calen.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
			this.grid_calen.ColumnInfo = "7,0,0,0,0,100,Columns:";
			this.grid_calen.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.grid_calen.ExtendLastCol = true;
			this.grid_calen.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.grid_calen.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.grid_calen.Location = new System.Drawing.Point(24, 90);
			this.grid_calen.Name = "grid_calen";
			this.grid_calen.Rows.Count = 7;
			this.grid_calen.Rows.DefaultSize = 20;
			this.grid_calen.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grid_calen.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.grid_calen.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.AsNeeded;
			this.grid_calen.Size = new System.Drawing.Size(643, 512);
			this.grid_calen.StyleInfo = resources.GetString("grid_calen.StyleInfo");
			this.grid_calen.TabIndex = 46;
			this.grid_calen.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Silver;
			this.grid_calen.SelChange += new System.EventHandler(this.grid_calen_SelChange);
			this.grid_calen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_calen_MouseUp);
			// 
			// posPanel4
			// 
			this.posPanel4.Controls.Add(this.posPanel5);
			this.posPanel4.Controls.Add(this.posPanel6);
			this.posPanel4.Controls.Add(this.posPanel7);
			this.posPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.posPanel4.Location = new System.Drawing.Point(0, 608);
			this.posPanel4.Name = "posPanel4";
			this.posPanel4.Size = new System.Drawing.Size(690, 17);
			this.posPanel4.TabIndex = 1;
			// 
			// posPanel5
			// 
			this.posPanel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel5.BackgroundImage")));
			this.posPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.posPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.posPanel5.Location = new System.Drawing.Point(17, 0);
			this.posPanel5.Name = "posPanel5";
			this.posPanel5.Size = new System.Drawing.Size(656, 17);
			this.posPanel5.TabIndex = 3;
			// 
			// posPanel6
			// 
			this.posPanel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel6.BackgroundImage")));
			this.posPanel6.Dock = System.Windows.Forms.DockStyle.Right;
			this.posPanel6.Location = new System.Drawing.Point(673, 0);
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
			this.pnlCenterTop.Size = new System.Drawing.Size(690, 17);
			this.pnlCenterTop.TabIndex = 0;
			// 
			// posPanel3
			// 
			this.posPanel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel3.BackgroundImage")));
			this.posPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.posPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.posPanel3.Location = new System.Drawing.Point(17, 0);
			this.posPanel3.Name = "posPanel3";
			this.posPanel3.Size = new System.Drawing.Size(656, 17);
			this.posPanel3.TabIndex = 3;
			// 
			// posPanel2
			// 
			this.posPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel2.BackgroundImage")));
			this.posPanel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.posPanel2.Location = new System.Drawing.Point(673, 0);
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
			// btn_M_down
			// 
			this.btn_M_down.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_M_down.Image = R_Resource.icon_arrow_mp;
			this.btn_M_down.Location = new System.Drawing.Point(101, 23);
			this.btn_M_down.Name = "btn_M_down";
			this.btn_M_down.Size = new System.Drawing.Size(72, 54);
			this.btn_M_down.TabIndex = 41;
			this.btn_M_down.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btn_M_down.UseVisualStyleBackColor = true;
			this.btn_M_down.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.btn_M_down.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn_M_up
			// 
			this.btn_M_up.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_M_up.Image = R_Resource.icon_arrow_mn;
			this.btn_M_up.Location = new System.Drawing.Point(516, 23);
			this.btn_M_up.Name = "btn_M_up";
			this.btn_M_up.Size = new System.Drawing.Size(72, 54);
			this.btn_M_up.TabIndex = 40;
			this.btn_M_up.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btn_M_up.UseVisualStyleBackColor = true;
			this.btn_M_up.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.btn_M_up.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn_Y_down
			// 
			this.btn_Y_down.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Y_down.Image = R_Resource.icon_arrow_yp;
			this.btn_Y_down.Location = new System.Drawing.Point(23, 23);
			this.btn_Y_down.Name = "btn_Y_down";
			this.btn_Y_down.Size = new System.Drawing.Size(72, 54);
			this.btn_Y_down.TabIndex = 39;
			this.btn_Y_down.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btn_Y_down.UseVisualStyleBackColor = true;
			this.btn_Y_down.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.btn_Y_down.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn_Y_up
			// 
			this.btn_Y_up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_Y_up.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Y_up.Image = R_Resource.icon_arrow_yn;
			this.btn_Y_up.Location = new System.Drawing.Point(594, 23);
			this.btn_Y_up.Name = "btn_Y_up";
			this.btn_Y_up.Size = new System.Drawing.Size(72, 54);
			this.btn_Y_up.TabIndex = 38;
			this.btn_Y_up.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btn_Y_up.UseVisualStyleBackColor = true;
			this.btn_Y_up.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.btn_Y_up.Click += new System.EventHandler(this.btn_Click);
			// 
			// posPanel9
			// 
			this.posPanel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel9.BackgroundImage")));
			this.posPanel9.Dock = System.Windows.Forms.DockStyle.Right;
			this.posPanel9.Location = new System.Drawing.Point(673, 17);
			this.posPanel9.Name = "posPanel9";
			this.posPanel9.Size = new System.Drawing.Size(17, 591);
			this.posPanel9.TabIndex = 3;
			// 
			// posPanel8
			// 
			this.posPanel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("posPanel8.BackgroundImage")));
			this.posPanel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.posPanel8.Location = new System.Drawing.Point(0, 17);
			this.posPanel8.Name = "posPanel8";
			this.posPanel8.Size = new System.Drawing.Size(17, 591);
			this.posPanel8.TabIndex = 2;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.Icon = ((System.Drawing.Image)(resources.GetObject("btnClose.Icon")));
			this.btnClose.LanguageID = "";
			this.btnClose.Location = new System.Drawing.Point(633, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(59, 38);
			this.btnClose.TabIndex = 211;
			this.btnClose.Text = "pbIconButton1";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// F_SEL_DATE
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
			this.ClientSize = new System.Drawing.Size(695, 677);
			this.ControlBox = false;
			this.Controls.Add(this.pnlCenter);
			this.Controls.Add(this.lbTitle);
			this.Controls.Add(this.btnClose);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "F_SEL_DATE";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.pnlCenter.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_calen)).EndInit();
			this.posPanel4.ResumeLayout(false);
			this.pnlCenterTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
