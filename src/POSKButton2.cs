/*
 * A composite button built from nested panels: pnlMain fills the control and shows the checked or
 * unchecked background, pnlView sits inset inside it, and pnlView holds pnlImage (with picImage)
 * above pnlText (with two labels). Presses and releases on any of those six surfaces are funnelled
 * into this control's own MouseDown, Click and MouseUp events. When UseChecked is on, each release
 * toggles Checked, which swaps pnlMain's background and raises CheckedChanged before Click and
 * MouseUp fire. Layout properties write a size or inset and then call SetControlSize, which
 * re-divides pnlView's height between the panels and then pnlText's height between the labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace ZENMETOR.Util
{
	/// <summary>
	/// POSKButton2에 대한 요약 설명입니다.
	/// </summary>
	public class POSKButton2 : System.Windows.Forms.UserControl
	{
		#region 이벤트 핸들러
		/// <summary>
		/// CheckedChanged passes the new Checked value as its second argument, while the other
		/// three events pass null.
		/// </summary>
		public event POSKButton2EventHandler CheckedChanged;
		/// <summary>
		/// Raised from OnMouseUp just before MouseUp, so every release anywhere on the button
		/// raises Click and then MouseUp.
		/// </summary>
		public event POSKButton2EventHandler Click;
		public event POSKButton2EventHandler MouseUp;
		public event POSKButton2EventHandler MouseDown;
		#endregion

		#region private 변수들 선언
		/// <summary>
		/// Vertical pixels left between the bottom of lblText0 and the top of lblText1 when
		/// SetControlSize stacks both labels.
		/// </summary>
		private int m_intTextGap = 0;
		private object m_objDataTag = null;

		/// <summary>
		/// When true, a mouse release flips Checked and the background follows the checked state;
		/// when false, pnlMain keeps the unchecked image.
		/// </summary>
		private bool m_bUsedCheck = false;

		/// <summary>
		/// Inset of the labels inside pnlText, applied on both sides: X is taken off the left and
		/// right, Y off the top and bottom.
		/// </summary>
		private Point m_pntTextLocation = new Point(10, 10);

		private System.Drawing.Image m_imgUnCheckedImage = null;
		private System.Drawing.Image m_imgCheckedImage = null;

		/// <summary>
		/// Read by ChangeBackgroundImage; always assign through the Checked property so the
		/// background and CheckedChanged stay in step.
		/// </summary>
		private bool m_bChecked = false;

		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlView;
		private System.Windows.Forms.Panel pnlImage;
		private System.Windows.Forms.Panel pnlText;
		private System.Windows.Forms.PictureBox picImage;
		private System.Windows.Forms.Label lblText1;
		private System.Windows.Forms.Label lblText0;
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Public Property
		/// <summary>
		/// [POS Property] 버튼의 Checked 기능을 사용할 것인지 여부를 결정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("버튼의 Checked 기능을 사용할 것인지 여부를 결정합니다.")]
		public bool UseChecked
		{
			get { return this.m_bUsedCheck; }
			set
			{
				this.m_bUsedCheck = value;
				// Turning the feature off clears Checked first, which raises CheckedChanged even
				// if the value was already false.
				if(!value)
					this.Checked = false;
				this.ChangeBackgroundImage();
			}
		}

		/// <summary>
		/// [POS Property] Checked 속성을 결정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Checked 속성을 결정합니다.")]
		public bool Checked
		{
			get { return this.m_bChecked; }
			set
			{
				// The background is refreshed before handlers run, so a CheckedChanged handler
				// already sees the new image; the event fires on every assignment, including one
				// that does not change the value.
				this.m_bChecked = value;
				this.ChangeBackgroundImage();
				this.OnCheckedChanged();
			}
		}

		/// <summary>
		/// [POS Property] UnChecked 이미지를 설정합니다. UsedChecked 속성이 False일 경우, 기본 Image가 됩니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("UnChecked 이미지를 설정합니다. UsedChecked 속성이 False일 경우, 기본 Image가 됩니다.")]
		public System.Drawing.Image UnCheckedImage
		{
			get { return this.m_imgUnCheckedImage; }
			set
			{
				this.m_imgUnCheckedImage = value;
				// Re-applies the background at once, so a new image shows immediately when it is
				// the one the current state selects.
				this.ChangeBackgroundImage();
			}
		}

		/// <summary>
		/// [POS Property] Checked 이미지를 설정합니다. UsedChecked 속성이 true일 경우, Checked Image로 사용됩니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Checked 이미지를 설정합니다. UsedChecked 속성이 true일 경우, Checked Image로 사용됩니다.")]
		public System.Drawing.Image CheckedImage
		{
			get { return this.m_imgCheckedImage; }
			set
			{
				this.m_imgCheckedImage = value;
				this.ChangeBackgroundImage();
			}
		}
		
		/// <summary>
		/// [POS Property] DataTag를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("DataTag를 설정합니다.")]
		public object DataTag
		{
			get { return this.m_objDataTag; }
			set
			{
				this.m_objDataTag = value;
			}
		}
		
		/// <summary>
		/// [POS Property] Image를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Image를 설정합니다.")]
		public System.Drawing.Image Image
		{
			// Drawn on picImage inside the image panel, separate from pnlMain's background, which
			// carries the checked and unchecked images.
			get{ return this.picImage.BackgroundImage; }
			set{ this.picImage.BackgroundImage = value; }
		}

		/// <summary>
		/// [POS Property] ImageLayout를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("ImageLayout를 설정합니다.")]
		public System.Windows.Forms.ImageLayout ImageLayout
		{
			get{ return this.picImage.BackgroundImageLayout; }
			set{ this.picImage.BackgroundImageLayout = value; }
		}

		/// <summary>
		/// [POS Property] BackgroundImageLayout를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("BackgroundImageLayout를 설정합니다.")]
		public override System.Windows.Forms.ImageLayout BackgroundImageLayout
		{
			// Forwards to pnlMain, the panel that actually shows the checked and unchecked images,
			// rather than to the control itself.
			get{ return this.pnlMain.BackgroundImageLayout; }
			set{ this.pnlMain.BackgroundImageLayout = value; }
		}
		
		/// <summary>
		/// [POS Property] BackColor를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("BackColor를 설정합니다.")]
		public override System.Drawing.Color BackColor
		{
			// Forwards to pnlMain; because of this, the Transparent that InitializeComponent
			// assigns to the control at its end lands on pnlMain and replaces the WhiteSmoke set
			// on it earlier.
			get{ return this.pnlMain.BackColor; }
			set{ this.pnlMain.BackColor = value; }
		}
		
		/// <summary>
		/// [POS Property] ImageBackColor를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("ImageBackColor를 설정합니다.")]
		public System.Drawing.Color ImageBackColor
		{
			get{ return this.picImage.BackColor; }
			set{ this.picImage.BackColor = value; }
		}

		/// <summary>
		/// [POS Property] Image Panel의 BackColor를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Image Panel의 BackColor를 설정합니다.")]
		public System.Drawing.Color ImagePanelBackColor
		{
			get{ return this.pnlImage.BackColor; }
			set{ this.pnlImage.BackColor = value; }
		}
		
		/// <summary>
		/// [POS Property] Text Panel의 BackColor를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text Panel의 BackColor를 설정합니다.")]
		public System.Drawing.Color TextPanelBackColor
		{
			get{ return this.pnlText.BackColor; }
			set{ this.pnlText.BackColor = value; }
		}
		
		/// <summary>
		/// [POS Property] Text0의 BackColor를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text0의 BackColor를 설정합니다.")]
		public System.Drawing.Color Text0BackColor
		{
			get{ return this.lblText0.BackColor; }
			set{ this.lblText0.BackColor = value; }
		}
		
		/// <summary>
		/// [POS Property] Text0의 Font를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text0의 Font를 설정합니다.")]
		public System.Drawing.Font Text0Font
		{
			get{ return this.lblText0.Font; }
			set{ this.lblText0.Font = value; }
		}
		
		/// <summary>
		/// [POS Property] Text0의 ForeColor를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text0의 ForeColor를 설정합니다.")]
		public System.Drawing.Color Text0ForeColor
		{
			get{ return this.lblText0.ForeColor; }
			set{ this.lblText0.ForeColor = value; }
		}
		
		/// <summary>
		/// [POS Property] Text1의 BackColor를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text1의 BackColor를 설정합니다.")]
		public System.Drawing.Color Text1BackColor
		{
			get{ return this.lblText1.BackColor; }
			set{ this.lblText1.BackColor = value; }
		}
		
		/// <summary>
		/// [POS Property] Text1의 Font를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text1의 Font를 설정합니다.")]
		public System.Drawing.Font Text1Font
		{
			get{ return this.lblText1.Font; }
			set{ this.lblText1.Font = value; }
		}
		
		/// <summary>
		/// [POS Property] Text1의 ForeColor를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text1의 ForeColor를 설정합니다.")]
		public System.Drawing.Color Text1ForeColor
		{
			get{ return this.lblText1.ForeColor; }
			set{ this.lblText1.ForeColor = value; }
		}
		
		/// <summary>
		/// [POS Property] Image Panel 사용 여부를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Image Panel 사용 여부를 설정합니다.")]
		public bool UseImage
		{
			// Hiding or showing a panel re-runs SetControlSize so the remaining panel can take
			// over pnlView's height.
			get{ return this.pnlImage.Visible; }
			set
			{
				this.pnlImage.Visible = value;
				this.SetControlSize();
			}
		}
				
		/// <summary>
		/// [POS Property] Text Panel 사용 여부를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text Panel 사용 여부를 설정합니다.")]
		public bool UseText
		{
			get{ return this.pnlText.Visible; }
			set
			{
				this.pnlText.Visible = value;
				this.SetControlSize();
			}
		}
		
		/// <summary>
		/// [POS Property] Text0의 사용여부를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text0의 사용여부를 설정합니다.")]
		public bool UseText0
		{
			get{ return this.lblText0.Visible; }
			set
			{
				this.lblText0.Visible = value;
				this.SetControlSize();
			}
		}
		
		/// <summary>
		/// [POS Property] Text1의 사용여부를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text1의 사용여부를 설정합니다.")]
		public bool UseText1
		{
			get{ return this.lblText1.Visible; }
			set
			{
				this.lblText1.Visible = value;
				this.SetControlSize();
			}
		}
		
		/// <summary>
		/// [POS Property] Image Panel안에서 Image Location을 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Image Panel안에서 Image Location을 설정합니다.")]
		public Point ImageLocation
		{
			// The point is treated as a margin kept equal on both sides: with pnlImage 79x73 and
			// (10,10), picImage becomes 59x53, the designer's layout.
			get{ return this.picImage.Location; }
			set
			{
				this.picImage.Location = value;
				this.picImage.Width = this.pnlImage.Width - value.X*2;
				this.picImage.Height = this.pnlImage.Height - value.Y*2;
			}
		}

		/// <summary>
		/// [POS Property] Image Panel, Text Panel 전체 Location을 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Image Panel, Text Panel 전체 Location을 설정합니다.")]
		public Point ViewLocation
		{
			// Like ImageLocation, the point is a symmetric margin, so pnlMain 99x164 with (10,10)
			// gives pnlView 79x144; the panels inside are then re-split to the new height.
			get{ return this.pnlView.Location; }
			set
			{
				this.pnlView.Location = value;
				this.pnlView.Width = this.pnlMain.Width - value.X*2;
				this.pnlView.Height = this.pnlMain.Height - value.Y*2;
				this.SetControlSize();
			}
		}
		
		/// <summary>
		/// [POS Property] Text들의 Location을 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text들의 Location을 설정합니다.")]
		public Point TextLocation
		{
			get{ return this.m_pntTextLocation; }
			set
			{
				this.m_pntTextLocation = value;
				this.SetControlSize();
			}
		}
		
		/// <summary>
		/// [POS Property] Text0와 Text1 사이의 간격을 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text0와 Text1 사이의 간격을 설정합니다.")]
		public int TextGap
		{
			// Only affects layout when both labels are visible; see SetControlSize.
			get{ return this.m_intTextGap; }
			set
			{
				this.m_intTextGap = value;
				this.SetControlSize();
			}
		}

		/// <summary>
		/// [POS Property] Image Panel의 Height를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Image Panel의 Height를 설정합니다.")]
		public int ImagePanelHeight
		{
			// When both panels are visible and the image panel no longer fills pnlView,
			// SetControlSize moves pnlText to start at this height and gives it the rest, e.g. 144
			// - 73 = 71.
			get{ return this.pnlImage.Height; }
			set
			{
				this.pnlImage.Height = value;
				this.SetControlSize();
			}
		}
		
		/// <summary>
		/// [POS Property] Text0의 Height를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text0의 Height를 설정합니다.")]
		public int Text0Height
		{
			// With both labels visible and lblText0 not filling the text area, lblText1 is resized
			// to take whatever height lblText0 leaves over.
			get{ return this.lblText0.Height; }
			set
			{
				this.lblText0.Height = value;
				this.SetControlSize();
			}
		}
		
		/// <summary>
		/// [POS Property] Text0의 Text를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text0의 Text를 설정합니다.")]
		public string Text0_Text
		{
			get{ return this.lblText0.Text; }
			set{ this.lblText0.Text = value; }
		}
		
		/// <summary>
		/// [POS Property] Text1의 Text를 설정합니다.
		/// </summary>
		[Category("POSProperty")]
		[Description("Text1의 Text를 설정합니다.")]
		public string Text1_Text
		{
			get{ return this.lblText1.Text; }
			set{ this.lblText1.Text = value; }
		}
		#endregion

		#region 생성자, 소멸자에 관한 메서드
		/// <summary>
		/// Layout starts from the designer sizes; property setters afterwards reshape it through
		/// SetControlSize.
		/// </summary>
		public POSKButton2()
		{
			// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
			InitializeComponent();

			// The style flags apply to this control only; the child panels and labels keep their
			// own painting styles.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}
		#endregion

		#region Private Method
		/// <summary>
		/// UnCheck Image와 Check Image를이용하여 BackgroundImage를 변경합니다.
		/// </summary>
		private void ChangeBackgroundImage()
		{
			// With checking on, the chosen image is assigned even when it is null, which clears
			// pnlMain's background; with checking off, a null unchecked image leaves the current
			// background in place.
			if(this.m_bUsedCheck)
			{
				if(this.m_bChecked)
				{
					this.pnlMain.BackgroundImage = this.m_imgCheckedImage;
				}
				else
				{
					this.pnlMain.BackgroundImage = this.m_imgUnCheckedImage;
				}
			}
			else if(this.m_imgUnCheckedImage != null)
			{
				this.pnlMain.BackgroundImage = this.m_imgUnCheckedImage;
			}
		}

		/// <summary>
		/// Panel들의 Size를 최적화시킵니다.
		/// </summary>
		private void SetControlSize()
		{
			// Panels are sized before labels because the label pass below reads pnlText's width
			// and the height set here.
			if(this.pnlImage.Visible && this.pnlText.Visible)
			{
				// When the image panel fills the whole view it is shortened to leave pnlText its
				// current height; otherwise pnlText is placed directly under the image panel and
				// given the rest, e.g. view 144 and image 73 put pnlText at (0,73) with height 71.
				if(this.pnlImage.Size == this.pnlView.Size)
				{
					this.pnlImage.Height = this.pnlView.Height - this.pnlText.Height;
				}
				else
				{
					this.pnlText.Location = new Point(this.pnlImage.Location.X, this.pnlImage.Height);
					this.pnlText.Height = this.pnlView.Height - this.pnlImage.Height;
				}
			}
			else if(this.pnlImage.Visible)
			{
				this.pnlImage.Height = this.pnlView.Height;
			}
			else if(this.pnlText.Visible)
			{
				// With the image panel hidden, the text panel takes the full view and moves to its
				// top.
				this.pnlText.Height = this.pnlView.Height;
				this.pnlText.Location = new Point(0, 0);
			}

			if(this.pnlText.Visible)
			{
				if(this.lblText0.Visible && this.lblText1.Visible)
				{
					// If lblText0 covers the whole inset area, as after it was the only visible
					// label, it is shortened to make room for the gap and lblText1's current
					// height; lblText1's position is left as it is in this branch.
					if((this.lblText0.Width == this.pnlText.Width-(this.m_pntTextLocation.X*2))
						&& (this.lblText0.Height == this.pnlText.Height-(this.m_pntTextLocation.Y*2)))
					{
						this.lblText0.Location = this.m_pntTextLocation;
						this.lblText0.Height = this.pnlText.Height 
											- (this.m_pntTextLocation.Y*2 + this.m_intTextGap + this.lblText1.Height);
					}
					else
					{
						// Otherwise lblText1 takes the remaining height and sits below lblText0
						// plus the gap: pnlText height 71, inset (10,10), gap 0 and lblText0
						// height 27 give lblText1 height 71 - (20+0+27) = 24 at (10,37).
						this.lblText1.Height = this.pnlText.Height 
											- (this.m_pntTextLocation.Y*2 + this.m_intTextGap + this.lblText0.Height);
						this.lblText0.Location = this.m_pntTextLocation;
						this.lblText1.Location = new Point(this.m_pntTextLocation.X, this.m_pntTextLocation.Y + this.m_intTextGap + this.lblText0.Height);
					}

					// Both stacked labels share the inset width, e.g. 79 - 2*10 = 59.
					this.lblText0.Width = this.lblText1.Width = this.pnlText.Width-(this.m_pntTextLocation.X*2);
				}
				else if(this.lblText0.Visible)
				{
					// A single visible label fills the whole inset area of the text panel.
					this.lblText0.Location = this.m_pntTextLocation;
					this.lblText0.Width = this.pnlText.Width-(this.m_pntTextLocation.X*2);
					this.lblText0.Height = this.pnlText.Height - (this.m_pntTextLocation.Y*2);
				}
				else if(this.lblText1.Visible)
				{
					this.lblText1.Location = this.m_pntTextLocation;
					this.lblText1.Width = this.pnlText.Width-(this.m_pntTextLocation.X*2);
					this.lblText1.Height = this.pnlText.Height - (this.m_pntTextLocation.Y*2);
				}
			}
		}
		#endregion

		#region 이벤트를 발생시키는 Protected 메서드
		/// <summary>
		/// CheckedChanged 이벤트 핸들러
		/// </summary>
		protected void OnCheckedChanged()
		{
			// Passes the current Checked value, so handlers need not read the property back.
			if(this.CheckedChanged != null)
				this.CheckedChanged(this, this.Checked);
		}

		/// <summary>
		/// Click 이벤트 핸들러
		/// </summary>
		protected void OnMouseClick()
		{
			if(this.Click != null)
				this.Click(this, null);
		}

		/// <summary>
		/// MouseUp 이벤트 핸들러
		/// </summary>
		protected void OnMouseUp()
		{
			// Click is raised before MouseUp, so Click handlers run first on every release.
			this.OnMouseClick();
			if(this.MouseUp != null)
				this.MouseUp(this, null);
		}

		/// <summary>
		/// MouseDown 이벤트 핸들러
		/// </summary>
		protected void OnMouseDown()
		{
			if(this.MouseDown != null)
				this.MouseDown(this, null);
		}
		#endregion

		#region Control의 Event Handler
		/// <summary>
		/// Each child surface forwards its press here so the button reacts to a press anywhere on
		/// it; the mouse arguments are not passed on.
		/// </summary>
		private void pnlMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.OnMouseDown();
		}

		private void pnlImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.OnMouseDown();
		}

		private void picImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.OnMouseDown();
		}

		private void pnlText_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.OnMouseDown();
		}

		private void lblText0_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.OnMouseDown();
		}

		private void lblText1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.OnMouseDown();		
		}

		/// <summary>
		/// The toggle happens before OnMouseUp, so CheckedChanged runs before Click and MouseUp and
		/// those handlers already see the new Checked value.
		/// </summary>
		private void pnlMain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.m_bUsedCheck)
				this.Checked = !this.m_bChecked;
			this.OnMouseUp();		
		}

		private void pnlImage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.m_bUsedCheck)
				this.Checked = !this.m_bChecked;
			this.OnMouseUp();		
		}

		private void picImage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.m_bUsedCheck)
				this.Checked = !this.m_bChecked;
			this.OnMouseUp();		
		}

		private void pnlText_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.m_bUsedCheck)
				this.Checked = !this.m_bChecked;
			this.OnMouseUp();		
		}

		private void lblText0_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.m_bUsedCheck)
				this.Checked = !this.m_bChecked;
			this.OnMouseUp();		
		}

		private void lblText1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.m_bUsedCheck)
				this.Checked = !this.m_bChecked;
			this.OnMouseUp();		
		}
		#endregion

		#region 생성자가 생성한 코드
		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The panels, labels and picture box live in Controls and are disposed by the base
			// call, not through components.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 구성 요소 디자이너에서 생성한 코드 
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlView = new System.Windows.Forms.Panel();
			this.pnlText = new System.Windows.Forms.Panel();
			this.lblText1 = new System.Windows.Forms.Label();
			this.lblText0 = new System.Windows.Forms.Label();
			this.pnlImage = new System.Windows.Forms.Panel();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.pnlMain.SuspendLayout();
			this.pnlView.SuspendLayout();
			this.pnlText.SuspendLayout();
			this.pnlImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlMain.Controls.Add(this.pnlView);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(99, 164);
			this.pnlMain.TabIndex = 0;
			this.pnlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseDown);
			this.pnlMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseUp);
			// 
			// pnlView
			// 
			this.pnlView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlView.Controls.Add(this.pnlText);
			this.pnlView.Controls.Add(this.pnlImage);
			this.pnlView.Location = new System.Drawing.Point(10, 10);
			this.pnlView.Name = "pnlView";
			this.pnlView.Size = new System.Drawing.Size(79, 144);
			this.pnlView.TabIndex = 0;
			// 
			// pnlText
			// 
			this.pnlText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlText.BackColor = System.Drawing.Color.LightGray;
			this.pnlText.Controls.Add(this.lblText1);
			this.pnlText.Controls.Add(this.lblText0);
			this.pnlText.Location = new System.Drawing.Point(0, 73);
			this.pnlText.Name = "pnlText";
			this.pnlText.Size = new System.Drawing.Size(79, 71);
			this.pnlText.TabIndex = 1;
			this.pnlText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlText_MouseDown);
			this.pnlText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlText_MouseUp);
			// 
			// lblText1
			// 
			this.lblText1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblText1.BackColor = System.Drawing.Color.Silver;
			this.lblText1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblText1.Location = new System.Drawing.Point(10, 37);
			this.lblText1.Name = "lblText1";
			this.lblText1.Size = new System.Drawing.Size(59, 26);
			this.lblText1.TabIndex = 2;
			this.lblText1.Text = "Text1";
			this.lblText1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblText1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblText1_MouseDown);
			this.lblText1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblText1_MouseUp);
			// 
			// lblText0
			// 
			this.lblText0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblText0.BackColor = System.Drawing.Color.DarkGray;
			this.lblText0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblText0.Location = new System.Drawing.Point(10, 10);
			this.lblText0.Name = "lblText0";
			this.lblText0.Size = new System.Drawing.Size(59, 27);
			this.lblText0.TabIndex = 1;
			this.lblText0.Text = "Text0";
			this.lblText0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblText0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblText0_MouseDown);
			this.lblText0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblText0_MouseUp);
			// 
			// pnlImage
			// 
			this.pnlImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlImage.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlImage.Controls.Add(this.picImage);
			this.pnlImage.Location = new System.Drawing.Point(0, 0);
			this.pnlImage.Name = "pnlImage";
			this.pnlImage.Size = new System.Drawing.Size(79, 73);
			this.pnlImage.TabIndex = 0;
			this.pnlImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlImage_MouseDown);
			this.pnlImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlImage_MouseUp);
			// 
			// picImage
			// 
			this.picImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.picImage.BackColor = System.Drawing.Color.DarkGray;
			this.picImage.Location = new System.Drawing.Point(10, 10);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(59, 53);
			this.picImage.TabIndex = 0;
			this.picImage.TabStop = false;
			this.picImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
			this.picImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseUp);
			// 
			// POSKButton2
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.pnlMain);
			this.DoubleBuffered = true;
			this.Name = "POSKButton2";
			this.Size = new System.Drawing.Size(99, 164);
			this.pnlMain.ResumeLayout(false);
			this.pnlView.ResumeLayout(false);
			this.pnlText.ResumeLayout(false);
			this.pnlImage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
