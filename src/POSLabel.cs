/*
 * A Label that, when IsFlexible is on and its text overflows at the current font, searches on
 * paint for a font size in quarter-point steps that just fits, and repeats that search after each
 * text change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{

	/// <summary>
	/// POSLabel에 대한 요약 설명입니다.
	/// </summary>
	public class POSLabel : System.Windows.Forms.Label
	{

		#region 생성자, 소멸자에 관한 메서드
		public POSLabel()
		{
			// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
			InitializeComponent();

			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}
		#endregion

		#region Public Property
		/// <summary>
		/// Set once a paint has checked or fitted the current text, so the size search does not run
		/// again until OnTextChanged clears it.
		/// </summary>
		private bool Fit = false;
		
		#endregion

		#region Export Options
		[System.ComponentModel.Category("Export Options"), System.ComponentModel.Description("Enable export to pdf or excel file")]
		public bool Export{get; set;}
		
		public bool IsFlexible{get; set;}
		
		#endregion

		#region OnPaint
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (IsFlexible && (!Fit))
			{
				float size = 0;
				float inc = 0.25f;
				float start = Font.Size;

				Size sz = TextRenderer.MeasureText(Text, Font);
				// Text that already fits keeps its current font, so a shorter new text never makes
				// the font grow back.
				if (!(sz.Height >= Height || sz.Width >= Width) || Height == 0 || Width == 0)
				{
					Fit = true;
					return;
				}
				while (true)
				{
					size += inc;
					using Font font = new Font(Font.Name, size, Font.Style);
					sz = TextRenderer.MeasureText(Text, font);
					// The loop climbs from zero until the text reaches the bounds, then steps back
					// once for a width overflow and once for a height overflow: with Height 20, if
					// 9.75 measures 19 high and 10 measures 21, the result is 9.75.
					if (sz.Height >= Height || sz.Width >= Width || Height == 0 || Width == 0)
					{
						Fit = true;
						if (sz.Width > Width)
						{
							size -= inc;
						}
						if (sz.Height > Height)
						{
							size -= inc;
						}
						break;
					}
				}

				if (size > 0)
				{
					this.Font = new Font(Font.Name, size, Font.Style);
				}
			}
		}
		#endregion

		#region OnTextChanged
		protected override void OnTextChanged(EventArgs e)
		{
			Fit = false;
			this.Invalidate();
			base.OnTextChanged(e);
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
