using System.Windows.Forms;

namespace ZENMETOR.Util
{
	/// <summary>
	/// POSPictureBox에 대한 요약 설명입니다.
	/// </summary>
	public class POSPictureBox : System.Windows.Forms.PictureBox
	{
		#region 생성자, 소멸자에 관한 메서드
		public POSPictureBox()
		{
			// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
			InitializeComponent();

			// Turns on user painting with double buffering, which reduces flicker when the image
			// is redrawn.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.UpdateStyles();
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion
	}
}
