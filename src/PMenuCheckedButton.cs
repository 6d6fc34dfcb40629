/*
 * Draws a menu tile that toggles a checked state on each click and paints itself with one of two
 * colour sets. Clicking flips Checked, whose setter raises CheckedChanged only on a real change
 * and then invalidates. OnPaint runs DrawBase and DrawStroke, and both pick the normal or checked
 * colours from the current state. The checked set is derived from CheckedBaseColor the same way
 * the normal set is derived from BaseColor. The checked border can be drawn thicker, inset, and
 * optionally in the complementary colour; without a picture the bottom strip shows price and
 * quantity, with one it shows name and price.
 */
namespace ZENMETOR.Util
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO;
	using System.Windows.Forms;

	public class PMenuCheckedButton : Control
	{
		private string menuImagePath = string.Empty;
		private Image menuImage = null;
		private string menuName = string.Empty;
		private string menuPrice = string.Empty;
		private string menuQty = string.Empty;
		private int bottomHeight = 10;

		private Color topStartColor = Color.White;
		private Color topEndColor = Color.White;
		private Color strokeColor = Color.DimGray;
		private Color baseColor = Color.White;

		/// <summary>
		/// Colours used while Checked is true; they change only through CheckedBaseColor, and
		/// CheckedForeColor replaces ForeColor for text.
		/// </summary>
		private Color checkedTopStartColor = Color.White;
		private Color checkedTopEndColor = Color.White;
		private Color checkedStrokeColor = Color.DimGray;
		private Color checkedBaseColor = Color.White;
		private Color checkedForeColor = Color.Black;

		/// <summary>
		/// Pen width for the border while checked; the unchecked border is always one pixel.
		/// </summary>
		private float checkedStrokeWidth = 1f;

		private bool isChecked = false;

		/// <summary>
		/// When true, the checked border is drawn in the RGB inverse of checkedStrokeColor.
		/// </summary>
		private bool isRevertCheckedColor = false;

		private IContainer components;

		public event EventHandler CheckedChanged;
		/// <summary>
		/// Handlers receive null as the EventArgs, so they must not read it.
		/// </summary>
		protected virtual void OnCheckedChanged()
		{
			if(CheckedChanged != null)
				CheckedChanged(this, null);
		}

		public Image MenuImage
		{
			// Read-only; a picture can only be set by loading it through MenuImagePath.
			get { return menuImage; }
		}

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				// Assigning the current value raises no event but still repaints.
				bool bFire = isChecked != value;
				isChecked = value;
				if(bFire)
					OnCheckedChanged();

				this.Invalidate();
			}
		}

		/// <summary>
		/// The old picture is disposed before the new path is read, so its file is released.
		/// </summary>
		public string MenuImagePath
		{
			get { return menuImagePath; }
			set
			{
				menuImagePath = value;
				if(menuImage != null)
					menuImage.Dispose();
				// A missing or unreadable file leaves MenuImage null, which switches painting to
				// the gradient layout.
				if(File.Exists(value))
				{
					try
					{
						menuImage = Image.FromFile(value);
						this.Invalidate();
					}
					catch
					{
						menuImage = null;
						this.Invalidate();
					}
				}
				else
				{
					menuImage = null;
					this.Invalidate();
				}
			}
		}

		public string MenuName
		{
			get { return menuName; }
			set
			{
				menuName = value;
				this.Invalidate();
			}
		}

		public string MenuPrice
		{
			get { return menuPrice; }
			set
			{
				menuPrice = value;
				this.Invalidate();
			}
		}

		public string MenuQty
		{
			get { return menuQty; }
			set
			{
				menuQty = value;
				this.Invalidate();
			}
		}

		public int BottomHeight
		{
			get { return bottomHeight; }
			set
			{
				bottomHeight = value;
				this.Invalidate();
			}
		}

		public Color BaseColor
		{
			get { return baseColor; }
			set
			{
				baseColor = value;
				// A transparent value only sets baseColor; the derived colours keep their last
				// opaque values. Example: LightGray (211,211,211) gives a gradient end of
				// (201,201,201) and a border of (161,161,161).
				if(value != Color.Transparent)
				{
					topStartColor = value;
					topEndColor = GetSumColor(value, -10);
					strokeColor = GetSumColor(value, -50);
				}
				this.Invalidate();
			}
		}

		public Color CheckedBaseColor
		{
			get { return checkedBaseColor; }
			set
			{
				checkedBaseColor = value;
				// Same derivation as BaseColor, applied to the checked colour set.
				if(value != Color.Transparent)
				{
					checkedTopStartColor = value;
					checkedTopEndColor = GetSumColor(value, -10);
					checkedStrokeColor = GetSumColor(value, -50);
				}
				this.Invalidate();
			}
		}

		public Color CheckedForeColor
		{
			get { return checkedForeColor; }
			set
			{
				checkedForeColor = value;
				this.Invalidate();
			}
		}

		public float CheckedStrokeWidth
		{
			get { return checkedStrokeWidth; }
			set
			{
				checkedStrokeWidth = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Shifts all three channels by _intValue, clamped to 0..255, and returns an opaque colour.
		/// Example: (250,10,128) with -16 gives (234,0,112).
		/// </summary>
		internal static Color GetSumColor(Color _enmColor, int _intValue)
		{
			int r, g, b;
			r = _enmColor.R + _intValue;
			g = _enmColor.G + _intValue;
			b = _enmColor.B + _intValue;
			if(_intValue > 0)
			{
				return Color.FromArgb(r > 255 ? 255 : r, g > 255 ? 255 : g, b > 255 ? 255 : b);
			}
			else
			{
				return Color.FromArgb(r < 0 ? 0 : r, g < 0 ? 0 : g, b < 0 ? 0 : b);
			}
		}

		public bool RevertCheckedColor
		{
			get { return isRevertCheckedColor; }
			set
			{
				this.isRevertCheckedColor = value;
				this.Invalidate();
			}
		}

		public PMenuCheckedButton()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
			// With StandardDoubleClick off, a fast second click raises Click rather than
			// DoubleClick, so every click toggles Checked. Opaque off keeps the parent background
			// painted behind the area outside the inset frame.
			this.SetStyle(ControlStyles.Opaque | ControlStyles.StandardDoubleClick, false);
			this.BackColor = Color.Transparent;
		}

		protected override void OnClick(EventArgs e)
		{
			// Checked is flipped before base.OnClick, so Click handlers already see the new state
			// and CheckedChanged has already fired.
			this.Checked = !this.Checked;
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
			e.Graphics.InterpolationMode = InterpolationMode.Default;
			DrawBase(e.Graphics);
			DrawStroke(e.Graphics);
		}

		private void DrawBase(Graphics g)
		{
			Rectangle targetRectangle = this.ClientRectangle;
			// The fill always uses the 1-pixel inset; this class has no pressed offset.
			targetRectangle.X = targetRectangle.X + 1;
			targetRectangle.Y = targetRectangle.Y + 1;
			targetRectangle.Width = targetRectangle.Width - 1;
			targetRectangle.Height = targetRectangle.Height - 1;

			Color topStart, topEnd, baseC, foreC;
			if(this.Checked)
			{
				topStart = this.checkedTopStartColor;
				topEnd = this.checkedTopEndColor;
				baseC = this.CheckedBaseColor;
				foreC = this.CheckedForeColor;
			}
			else
			{
				topStart = this.topStartColor;
				topEnd = this.topEndColor;
				baseC = this.baseColor;
				foreC = this.ForeColor;
			}

			Rectangle topRectangle = new Rectangle();
			Rectangle bottomRectangle = new Rectangle();

			// When BottomHeight is not below the inset height, the method returns before filling,
			// leaving only the border from DrawStroke.
			if(this.bottomHeight < targetRectangle.Height)
			{
				topRectangle.X = targetRectangle.X;
				topRectangle.Y = targetRectangle.Y;
				topRectangle.Width = targetRectangle.Width;
				topRectangle.Height = targetRectangle.Height - bottomHeight;

				bottomRectangle.X = targetRectangle.X;
				bottomRectangle.Y = topRectangle.Y + topRectangle.Height;
				bottomRectangle.Width = targetRectangle.Width;
				bottomRectangle.Height = bottomHeight;
			}
			else
				return;

			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.Character;
			#region 이미지가 없으면 자동으로 그림그리기
			if(menuImage == null)
			{
				using(Brush gb = new LinearGradientBrush(topRectangle, topStart, topEnd, 90f))
				{
					g.FillRectangle(gb, topRectangle);
				}
				using(Brush bsb = new SolidBrush(baseC))//bottom base
				{
					g.FillRectangle(bsb, bottomRectangle);
				}
				using(Brush bsba = new SolidBrush(baseC))//bottom baseAdmin
				{
					g.FillRectangle(bsba, bottomRectangle);
				}
				using(Pen bottomTopLine = new Pen(GetSumColor(topEnd, -3)))//bottomTopLine
				{
					g.DrawLine(bottomTopLine, topRectangle.X, bottomRectangle.Y - 1, topRectangle.X + topRectangle.Width, bottomRectangle.Y - 1);
				}
				using(Brush sb = new SolidBrush(foreC))
				{
					g.DrawString(MenuName, this.Font, sb, topRectangle, sf);
					// In this layout the bottom strip carries price and quantity on two lines,
					// while the name stays in the top gradient.
					g.DrawString(menuPrice + Environment.NewLine + menuQty, this.Font, sb, bottomRectangle, sf);
				}
			}
			#endregion
			#region 이미지가 있으면
			else
			{
				using(Brush bsb = new SolidBrush(baseC))//bottom base
				{
					g.FillRectangle(bsb, topRectangle);
				}
				// Leaves a 4-pixel picture margin. The shadow is 16 darker than the current base
				// colour and offset 2 pixels, so it shows only along the right and bottom edges.
				topRectangle.X = topRectangle.X + 4;
				topRectangle.Y = topRectangle.Y + 4;
				topRectangle.Width = topRectangle.Width - 8;
				topRectangle.Height = topRectangle.Height - 8;
				using(Brush shadow = new SolidBrush(GetSumColor(baseC, -16))) //shadow
				{
					g.FillRectangle(shadow, topRectangle.X + 2, topRectangle.Y + 2, topRectangle.Width, topRectangle.Height);
				}
				g.DrawImage(this.menuImage, topRectangle);
				using(Brush bsbm = new SolidBrush(baseC)) //bottom baseAdmin
				{
					g.FillRectangle(bsbm, bottomRectangle);
				}
				using(Brush sb = new SolidBrush(foreC)) //MenuName + menuPrice
				{
					// MenuQty is not drawn when a picture is present.
					g.DrawString(this.MenuName + Environment.NewLine + this.menuPrice, this.Font, sb, bottomRectangle, sf);
				}
			}
			#endregion
			sf.Dispose();
		}

		private void DrawStroke(Graphics g)
		{
			Rectangle targetRectangle = this.ClientRectangle;
			targetRectangle.X = targetRectangle.X + 1;
			targetRectangle.Y = targetRectangle.Y + 1;
			targetRectangle.Width = targetRectangle.Width - 2;
			targetRectangle.Height = targetRectangle.Height - 2;

			Color strokeC;
			if(this.Checked)
			{
				strokeC = this.checkedStrokeColor;
			}
			else
			{
				strokeC = this.strokeColor;
			}

			// PenAlignment.Inset keeps a pen wider than one pixel inside targetRectangle, so a
			// width of 4 grows inward instead of spilling past the client edge. Example:
			// checkedStrokeColor (161,161,161) with RevertCheckedColor gives (94,94,94).
			if(this.Checked)
			{
				if(isRevertCheckedColor)
					strokeC = GetComplementaryColor(strokeC);
				using(Pen p = new Pen(strokeC, this.CheckedStrokeWidth))
				{
					p.Alignment = PenAlignment.Inset;
					g.DrawRectangle(p, targetRectangle);
				}
			}
			else
			{
				using(Pen p = new Pen(strokeC))
				{
					g.DrawRectangle(p, targetRectangle);
				}
			}
		}

		/// <summary>
		/// Inverts each channel and returns an opaque colour; the input alpha is not kept.
		/// </summary>
		protected Color GetComplementaryColor(Color _color)
		{
			return Color.FromArgb(255 - _color.R, 255 - _color.G, 255 - _color.B);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// Disposes the image loaded through MenuImagePath, releasing its file.
			if(disposing && menuImage != null)
				menuImage.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
