using System.Windows.Forms;

namespace ZENMETOR.Util
{
	/// <summary>
	/// POSPanel에 대한 요약 설명입니다.
	/// </summary>
	public class POSPanel : System.Windows.Forms.Panel
	{

		#region 생성자, 소멸자에 관한 메서드
		public POSPanel()
		{
			// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
			InitializeComponent();

			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			// UpdateStyles applies the new style bits to the window handle if one already exists.
			this.UpdateStyles();
		}
		#endregion

		#region Public Property
		/// <summary>
		/// These values are only stored here and the panel itself never reads them.
		/// </summary>
		[System.ComponentModel.Category("Export Options"), System.ComponentModel.Description("Enable export to pdf or excel file")]
		public bool Export{get; set;}

		[System.ComponentModel.Category("Export Options"), System.ComponentModel.Description("Columns Count In Table")]
		public int ColumnsPerRow{get; set;}
		
		[System.ComponentModel.Category("Export Options"), System.ComponentModel.Description("Total Width In Percentage for Table")]
		public int WidthPercent{get; set;}
		
		[System.ComponentModel.Category("Export Options"), System.ComponentModel.Description("Row Number for the table")]
		public int Row{get;set;}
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
