/*
 * Draws a menu tile as a custom-painted control. The top area holds either a vertical gradient
 * with the name or a loaded picture, and a bottom strip of BottomHeight pixels holds the price
 * text, all framed by a one-pixel border. Every property setter stores its value and calls
 * Invalidate, so the next OnPaint redraws from the fields alone. OnPaint runs DrawBase and then
 * DrawStroke, so the border lands on top of the fills. Mouse down and up toggle isMousedown, which
 * shrinks both the fill and border rectangles to give a pressed look, and BaseColor derives the
 * gradient and border colours through GetSumColor.
 */
namespace ZENMETOR.Util
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO;
	using System.Windows.Forms;

	public class PMenuButton : Control
	{
		private string menuImagePath = string.Empty;
		private Image menuImage = null;
		private string menuName = string.Empty;
		private string menuPrice = string.Empty;
		/// <summary>
		/// Height in pixels of the bottom text strip; DrawBase draws nothing when it is not smaller
		/// than the inset client height.
		/// </summary>
		private int bottomHeight = 10;
		/// <summary>
		/// True between OnMouseDown and OnMouseUp; both drawing methods read it to inset by 2
		/// pixels instead of 1.
		/// </summary>
		private bool isMousedown = false;

		/// <summary>
		/// These derived colours change only through BaseColor; until it is set, the tile is white
		/// with a DimGray border.
		/// </summary>
		private Color topStartColor = Color.White;
		private Color topEndColor = Color.White;
		private Color strokeColor = Color.DimGray;
		private Color baseColor = Color.White;

		private IContainer components;

		public bool TempChecked = false;

		public Image MenuImage
		{
			get { return menuImage; }
			// The previous image is not disposed here; the control disposes whichever image it
			// holds when it is itself disposed.
			set
			{
				menuImage = value;
				this.Invalidate();
			}
		}

		public string MenuImagePath
		{
			get { return menuImagePath; }
			// Any path replaces the current image. An existing, readable file loads a new one,
			// while a missing or unreadable file leaves MenuImage null so the gradient layout is
			// drawn. The previous image is disposed in every branch.
			set
			{
				menuImagePath = value;
				if(File.Exists(value))
				{
					try
					{
						if(menuImage != null)
						{
							menuImage.Dispose();
							menuImage = null;
						}
						menuImage = Image.FromFile(value);
						this.Invalidate();
					}
					catch
					{
						if(menuImage != null)
						{
							menuImage.Dispose();
							menuImage = null;
						}
						this.Invalidate();
					}
				}
				else
				{
					if(menuImage != null)
					{
						menuImage.Dispose();
						menuImage = null;
					}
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
			// A transparent value sets only baseColor, leaving the gradient and border colours
			// from the last opaque value. Example: White gives a gradient from (255,255,255) to
			// (245,245,245) and a border of (205,205,205).
			set
			{
				baseColor = value;
				if(value != Color.Transparent)
				{
					topStartColor = value;
					topEndColor = GetSumColor(value, -10);
					strokeColor = GetSumColor(value, -50);
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// Adds _intValue to each of R, G and B and clamps to 0..255 in the direction of the
		/// change; the result is always fully opaque because the input alpha is dropped. Example:
		/// (30,40,200) with -50 gives (0,0,150).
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

		/// <summary>Raises the <see cref="E:MouseDown" /> event.</summary>
		/// <param name="e">The <see cref="T:System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.isMousedown = true;
			this.Invalidate();
			base.OnMouseDown(e);
		}

		/// <summary>Raises the <see cref="E:MouseUp" /> event.</summary>
		/// <param name="e">The <see cref="T:System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.isMousedown = false;
			this.Invalidate();
			base.OnMouseUp(e);
		}

		public PMenuButton()
		{
			// UserPaint with AllPaintingInWmPaint and DoubleBuffer lets OnPaint draw everything
			// off-screen. ResizeRedraw repaints on every size change because all geometry comes
			// from ClientRectangle. SupportsTransparentBackColor must be set before BackColor can
			// be Transparent below.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
			this.BackColor = Color.Transparent;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
			e.Graphics.InterpolationMode = InterpolationMode.Default;
			// The border is drawn after the fills so they cannot paint over it.
			DrawBase(e.Graphics);
			DrawStroke(e.Graphics);
		}

		private void DrawBase(Graphics g)
		{
			Rectangle targetRectangle = this.ClientRectangle;
			// Example for a 100x80 client: normal gives (1,1,99,79) and pressed gives (2,2,96,76).
			// With BottomHeight 10, the normal top part is (1,1,99,69) and the bottom strip starts
			// at y 70.
			if(isMousedown)
			{
				targetRectangle.X = targetRectangle.X + 2;
				targetRectangle.Y = targetRectangle.Y + 2;
				targetRectangle.Width = targetRectangle.Width - 4;
				targetRectangle.Height = targetRectangle.Height - 4;
			}
			else
			{
				targetRectangle.X = targetRectangle.X + 1;
				targetRectangle.Y = targetRectangle.Y + 1;
				targetRectangle.Width = targetRectangle.Width - 1;
				targetRectangle.Height = targetRectangle.Height - 1;
			}

			Rectangle topRectangle = new Rectangle();
			Rectangle bottomRectangle = new Rectangle();

			// When BottomHeight fills the usable area or is taller, nothing is filled and no text
			// is drawn.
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

			// Both strings are centred in their rectangles and cut at a character boundary when
			// they do not fit.
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.Character;
			#region 이미지가 없으면 자동으로 그림그리기
			// Without a picture, the name sits in the gradient top and the price alone in the
			// bottom strip. A separator line is drawn one pixel above the strip, 3 darker than the
			// gradient end colour.
			if(menuImage == null)
			{
				using(Brush gb = new LinearGradientBrush(topRectangle, topStartColor, topEndColor, 90f))
				{
					g.FillRectangle(gb, topRectangle);
				}
				using(Brush bsb = new SolidBrush(baseColor))//bottom base
				{
					g.FillRectangle(bsb, bottomRectangle);
				}
				using(Brush bsba = new SolidBrush(baseColor))//bottom baseAdmin
				{
					g.FillRectangle(bsba, bottomRectangle);
				}
				using(Pen bottomTopLine = new Pen(GetSumColor(topEndColor, -3)))//bottomTopLine
				{
					g.DrawLine(bottomTopLine, topRectangle.X, bottomRectangle.Y - 1, topRectangle.X + topRectangle.Width, bottomRectangle.Y - 1);
				}
				using(Brush sb = new SolidBrush(ForeColor))
				{
					g.DrawString(MenuName, this.Font, sb, topRectangle, sf);
					g.DrawString(menuPrice, this.Font, sb, bottomRectangle, sf);
				}
			}
			#endregion
			#region 이미지가 있으면
			else
			{
				using(Brush bsb = new SolidBrush(this.baseColor))//bottom base
				{
					g.FillRectangle(bsb, topRectangle);
				}
				// The picture gets a 4-pixel margin inside the top area. The shadow is the same
				// size shifted 2 pixels right and down and is painted first, so only a 2-pixel
				// darker edge shows at the right and bottom.
				topRectangle.X = topRectangle.X + 4;
				topRectangle.Y = topRectangle.Y + 4;
				topRectangle.Width = topRectangle.Width - 8;
				topRectangle.Height = topRectangle.Height - 8;
				using(Brush shadow = new SolidBrush(GetSumColor(baseColor, -16))) //shadow
				{
					g.FillRectangle(shadow, topRectangle.X + 2, topRectangle.Y + 2, topRectangle.Width, topRectangle.Height);
				}
				g.DrawImage(menuImage, topRectangle);
				using(Brush bsbm = new SolidBrush(this.baseColor)) //bottom baseAdmin
				{
					g.FillRectangle(bsbm, bottomRectangle);
				}
				using(Brush sb = new SolidBrush(ForeColor)) //MenuName + menuPrice
				{
					// With a picture, name and price share the bottom strip on two lines, so a
					// small BottomHeight can clip them.
					g.DrawString(this.MenuName + Environment.NewLine + this.menuPrice, this.Font, sb, bottomRectangle, sf);
				}
			}
			#endregion
			sf.Dispose();
		}

		private void DrawStroke(Graphics g)
		{
			// Width and height shrink by 2 because DrawRectangle with a one-pixel pen covers
			// width+1 by height+1 pixels. For a 100x80 client, the normal frame runs from (1,1) to
			// (99,79).
			Rectangle targetRectangle = this.ClientRectangle;
			if(isMousedown)
			{
				targetRectangle.X = targetRectangle.X + 2;
				targetRectangle.Y = targetRectangle.Y + 2;
				targetRectangle.Width = targetRectangle.Width - 4;
				targetRectangle.Height = targetRectangle.Height - 4;
			}
			else
			{
				targetRectangle.X = targetRectangle.X + 1;
				targetRectangle.Y = targetRectangle.Y + 1;
				targetRectangle.Width = targetRectangle.Width - 2;
				targetRectangle.Height = targetRectangle.Height - 2;
			}
			using(Pen p = new Pen(this.strokeColor))
			{
				g.DrawRectangle(p, targetRectangle);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// Releases the image held at disposal, including one loaded from MenuImagePath, which
			// also frees its file.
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
