using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
	/// <summary>
	/// POSRadioButton에 대한 요약 설명입니다.
	/// </summary>
	public class POSRadioButton : System.Windows.Forms.RadioButton
	{
		#region 생성자, 소멸자에 관한 메서드
		private System.Drawing.Image m_img = null;
		private System.Drawing.Image m_orgback = null;

		public POSRadioButton()
		{
			// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
			InitializeComponent();

				this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
				this.UpdateStyles();
		}
		#endregion

		#region Public Property
		/// <summary>
		/// [POS Property] Checked Image를 리턴합니다. 
		/// </summary>
		[System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("Checked Image")]
		public System.Drawing.Image ChkImage
		{
			get{ return this.m_img;}
			set{ this.m_img = value; }
		}
		
		/// <summary>
		/// [POS Property] UnChecked Image를 리턴합니다. 
		/// </summary>
		[System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("UnChecked Image")]
		public System.Drawing.Image UnChkImage
		{
			get{ return this.m_orgback;}
			set
			{
				this.m_orgback = value;
				// The unchecked image is the background that checking swaps for ChkImage, so only
				// one of the two shows at a time.
				this.BackgroundImage = value;
			}
		}
		#endregion

		#region RadioButton CheckedChanged 발생시 BG이미지 변경
		private void POSRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.Checked)
			{
				// The current background is saved before the checked image replaces it, and it is
				// restored when the button is unchecked. A BackgroundImage set after UnChkImage
				// replaces it here.
				this.m_orgback = this.BackgroundImage;
				this.BackgroundImage = m_img;
			}
			else
				this.BackgroundImage = m_orgback;

		}
		#endregion

		#region 생성자가 생성한 코드
		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region 구성 요소 디자이너에서 생성한 코드 
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// POSRadioButton
			// 
			this.Appearance = System.Windows.Forms.Appearance.Button;
			this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CheckedChanged += new System.EventHandler(this.POSRadioButton_CheckedChanged);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
