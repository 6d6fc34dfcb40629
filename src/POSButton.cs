/*
 * Draws a button with rounded corners when usepos is true and FlatStyle is neither Flat nor
 * System; otherwise it paints as a normal Button. The custom paint runs in layers, each drawn over
 * the last: background, highlight, image, text and outline. It then cuts the control's Region to
 * the same rounded shape. The mouse handlers hooked in InitializeComponent set mButtonState, which
 * the Draw methods read on the next paint. When IMGLOCK is off, they also put CImage in place of
 * BackgroundImage while the button is held down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ZENMETOR.Util
{			 
	public class POSButton : Button
	{
		object m_TagEx = null;											// You can store temporary data
        /// <summary>
        /// While this stays true, which is the default, the mouse handlers never touch
        /// BackgroundImage.
        /// </summary>
        bool m_imglock = true;                                          // Don't use on clicked
		/// <summary>
		/// Becomes BackgroundImage from mouse down until mouse up, but only while m_imglock is
		/// false.
		/// </summary>
		Image m_image = null;											// no image lock 시 사용한다.
		/// <summary>
		/// Holds the BackgroundImage that the last swapping mouse down replaced, so that mouse up
		/// can put it back.
		/// </summary>
		Image m_orgback = null;											// original back image store

        /// <summary>
        /// The radius in pixels, so each corner arc in RoundRect fits a 6 by 6 square.
        /// </summary>
        int CornerRadius = 3;
        Color strokeColor = Color.Black;
        /// <summary>
        /// Set to Pressed on a left mouse down and back to None on a left mouse up; every Draw
        /// method checks it.
        /// </summary>
        State mButtonState;
        /// <summary>
        /// False by default, so a new button paints as a standard Button until usepos is set.
        /// </summary>
        bool m_usepos = false;
        private System.ComponentModel.IContainer components;

        private enum State
        {
            None,
            Hover,
            Pressed
        }
        /// <summary>
        /// InitializeComponent runs first to hook the mouse handlers. With UserPaint and
        /// AllPaintingInWmPaint, OnPaint draws the whole control, and double buffering avoids
        /// flicker. ResizeRedraw repaints after every size change, so the rounded shape follows the
        /// new size.
        /// </summary>
        public POSButton()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // This system colour is also the top colour of the gradient in DrawBackground, so with
            // this default the gradient is a single flat colour.
            BackColor = Color.FromKnownColor(KnownColor.Control);
        }
		[System.ComponentModel.Category("POSProperty")]
		[System.ComponentModel.Description("Tag Extension")]
		public object TagEx
		{
			get
			{
				return m_TagEx;
			}
			set
			{
				m_TagEx = value;
			}
		}
        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Image Lock")]
        public bool IMGLOCK
        {
            get
            {
                return m_imglock;
            }
            set
            {
                m_imglock = value;
            }
        }
		[System.ComponentModel.Category("POSProperty")]
		[System.ComponentModel.Description("Clicked Image")]
		public Image CImage
		{
			get
			{
				return m_image;
			}
			set
			{
				m_image = value;
			}
		}
        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Use POS Style")]
        public bool usepos
        {
            get
            {
                return m_usepos;
            }
            set
            {
                m_usepos = value;
            }
        }

        /// <summary>
        /// DrawOuterStroke reads this colour, and the setter invalidates so a new colour shows at
        /// once.
        /// </summary>
        public Color StrokeColor
        {
            get { return strokeColor; }
            set { strokeColor = value; Invalidate(); }
        }

        GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            float left = r.X;
            float top = r.Y;
            float width = r.Width;
            float height = r.Height;

            GraphicsPath path = new GraphicsPath();

            path.AddBezier(left, top + r1, left, top, left + r1, top, left + r1, top);
            path.AddLine(left + r1, top, left + width - r2, top);
            path.AddBezier(left + width - r2, top, left + width, top, left + width,
                        top + r2, left + width, top + r2);
            path.AddLine(left + width, top + r2, left + width, top + height - r3);
            path.AddBezier(left + width, top + height - r3, left + width, top + height,
                        left + width - r3, top + height, left + width - r3, top + height);
            path.AddLine(left + width - r3, top + height, left + r4, top + height);
            path.AddBezier(left + r4, top + height, left, top + height,
                        left, top + height - r4, left, top + height - r4);
            path.AddLine(left, top + height - r4, left, top + r1);

            return path;
        }

        /// <summary>
        /// Builds a closed rounded rectangle from four quarter arcs, clockwise from top-left.
        /// AddArc joins each arc to the one before with a straight edge, and CloseFigure adds the
        /// left edge. For (0,0,100,40) and radius 3, the arc squares are 6 by 6 at (0,0), (94,0),
        /// (94,34) and (0,34). Every caller disposes the path through using.
        /// </summary>
        GraphicsPath RoundRect(Rectangle baseRect, int cornerRadius)
        {
            int diameter = cornerRadius * 2;
            GraphicsPath path = new GraphicsPath();
            Rectangle arc = new Rectangle(baseRect.Left, baseRect.Top, diameter, diameter);
            Rectangle arc2 = new Rectangle(baseRect.Right - diameter, baseRect.Top, diameter, diameter);
            Rectangle arc3 = new Rectangle(baseRect.Left, baseRect.Bottom - diameter, diameter, diameter);
            Rectangle arc4 = new Rectangle(baseRect.Right - diameter, baseRect.Bottom - diameter, diameter, diameter);

            path.AddArc(arc, 180, 90);
            path.AddArc(arc2, 270, 90);
            path.AddArc(arc4, 0, 90);
            path.AddArc(arc3, 90, 90);
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// The first switch picks the vertical LineAlignment and the second the horizontal
        /// Alignment, so BottomRight gives Far and Far. The caller owns the StringFormat and must
        /// dispose it, as DrawText does.
        /// </summary>
        StringFormat StringFormatAlignment(ContentAlignment textalign)
        {
            StringFormat sf = new StringFormat();

            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    sf.LineAlignment = StringAlignment.Far;
                    break;
            }

            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    sf.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    sf.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    sf.Alignment = StringAlignment.Far;
                    break;
            }

            return sf;
        }

        void DrawOuterStroke(Graphics g)
        {
            // The outline is skipped only when FlatStyle is Flat and the button is idle.
            if (FlatStyle != FlatStyle.Flat || mButtonState != State.None)
            {
                Rectangle baseRect = ClientRectangle;
                // Shrinking by one pixel keeps the right and bottom edges of the one-pixel pen
                // inside the client area, where they would otherwise be cut off.
                baseRect.Width -= 1;
                baseRect.Height -= 1;
                using (GraphicsPath path = RoundRect(baseRect, CornerRadius))
                using (Pen outline = new Pen(strokeColor))
                    g.DrawPath(outline, path);
            }
        }

        /// <summary>
        /// Fills the rounded path with BackColor and draws BackgroundImage stretched over the
        /// client area, clipped to the rounded path. It then fills the path with a vertical
        /// gradient from the system Control colour at the top to BackColor at the bottom.
        /// </summary>
        void DrawBackground(Graphics g)
        {
            if (FlatStyle != FlatStyle.Flat || mButtonState != State.None)
            {
                Rectangle baseRect = ClientRectangle;

                using (GraphicsPath buttonPath = RoundRect(baseRect, CornerRadius))
                {
                    using (SolidBrush buttonfill = new SolidBrush(BackColor))
                        g.FillPath(buttonfill, buttonPath);

                    SetClip(g);
                    if (BackgroundImage != null)
                        g.DrawImage(BackgroundImage, ClientRectangle);
                    // Clearing the clip here keeps the later layers from being confined by it.
                    g.ResetClip();

                    using (LinearGradientBrush lgb = new LinearGradientBrush(ClientRectangle, Color.FromKnownColor(KnownColor.Control), BackColor, LinearGradientMode.Vertical))
                        g.FillPath(lgb, buttonPath);
                }
            }
        }

        /// <summary>
        /// Paints over the background again. With no BackgroundImage, it fills a white-to-BackColor
        /// gradient and returns before the overlay. With an image, it puts a white overlay on top.
        /// </summary>
        void DrawHighlight(Graphics g)
        {
            if (FlatStyle != FlatStyle.Flat || mButtonState != State.None)
            {
                // The overlay alpha is 100 out of 255 while Pressed and 0 otherwise, so the white
                // wash shows only while the left button is held.
                int opacity = (mButtonState == State.Pressed) ? 100 : 0;

                Rectangle baseRect = new Rectangle(0, 0, this.Width, this.Height);

                using (GraphicsPath buttonPath = RoundRect(baseRect, CornerRadius))
                {
                    using (SolidBrush buttonfill = new SolidBrush(BackColor))
                        g.FillPath(buttonfill, buttonPath);

                    SetClip(g);
                    if (BackgroundImage != null)
                        g.DrawImage(BackgroundImage, ClientRectangle);
                    g.ResetClip();

                    if (BackgroundImage == null)
                    {
                        using (LinearGradientBrush lgb = new LinearGradientBrush(ClientRectangle, Color.FromKnownColor(KnownColor.White), BackColor, LinearGradientMode.Vertical))
                            g.FillPath(lgb, buttonPath);
                        return;
                    }

                    using (SolidBrush highlightFill = new SolidBrush(Color.FromArgb(opacity, Color.FromKnownColor(KnownColor.White))))
                        g.FillPath(highlightFill, buttonPath);
                }
            }
        }

        /// <summary>
        /// Text is drawn in ForeColor inside a box inset 8 pixels from the left and top and 9 from
        /// the right and bottom. For a 100 by 40 button, the box is (8,8,83,23).
        /// </summary>
        void DrawText(Graphics g)
        {
            StringFormat format = StringFormatAlignment(TextAlign);

            Rectangle textRect = new Rectangle(8, 8, Width - 17, Height - 17);

            using (SolidBrush textBrush = new SolidBrush(ForeColor))
                g.DrawString(Text, Font, textBrush, textRect, format);
            // StringFormat holds GDI+ resources, so it is disposed once the text is drawn.
            format.Dispose();
        }

        /// <summary>
        /// Draws Image at its own size and returns early when there is none. Apart from TopLeft,
        /// each alignment keeps an 8-pixel margin from the edges it hugs.
        /// </summary>
        void DrawImage(Graphics g)
        {

            if (Image == null)
                return;

            // TopLeft has no case below, so it keeps this rectangle at (0,0) with no margin.
            Rectangle imgRect = new Rectangle(0, 0, Image.Width, Image.Height);

            switch (ImageAlign)
            {
                case ContentAlignment.TopCenter:
                    imgRect = new Rectangle(Width / 2 - Image.Width / 2, 8, Image.Width, Image.Height);
                    break;
                case ContentAlignment.TopRight:
                    imgRect = new Rectangle(Width - 8 - Image.Width, 8, Image.Width, Image.Height);
                    break;
                case ContentAlignment.MiddleLeft:
                    imgRect = new Rectangle(8, Height / 2 - Image.Height / 2, Image.Width, Image.Height);
                    break;
                case ContentAlignment.MiddleCenter:
                    imgRect = new Rectangle(Width / 2 - Image.Width / 2, Height / 2 - Image.Height / 2, Image.Width, Image.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    // For example, a 16 by 16 image on a 100 by 40 button lands at x = 100 - 8 -
                    // 16 = 76 and y = 20 - 8 = 12.
                    imgRect = new Rectangle(Width - 8 - Image.Width, Height / 2 - Image.Height / 2, Image.Width, Image.Height);
                    break;
                case ContentAlignment.BottomLeft:
                    imgRect = new Rectangle(8, Height - 8 - Image.Height, Image.Width, Image.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    imgRect = new Rectangle(Width / 2 - Image.Width / 2, Height - 8 - Image.Height, Image.Width, Image.Height);
                    break;
                case ContentAlignment.BottomRight:
                    imgRect = new Rectangle(Width - 8 - Image.Width, Height - 8 - Image.Height, Image.Width, Image.Height);
                    break;
            }

            g.DrawImage(Image, imgRect);
        }

        /// <summary>
        /// Callers draw the background image inside this clip and then call ResetClip.
        /// </summary>
        void SetClip(Graphics g)
        {
            Rectangle baseRectP = ClientRectangle;
            using (GraphicsPath buttonPath = RoundRect(baseRectP, CornerRadius))
                g.SetClip(buttonPath);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;

            // This branch covers Flat, System or usepos off: normal Button painting.
            if (FlatStyle == FlatStyle.Flat || FlatStyle == FlatStyle.System || usepos == false)
            {
                base.OnPaint(pevent);
                // A disabled button with a background image gets a white wash at alpha 100 over
                // its whole client area, drawn after the base paint so the image looks faded.
                if (!Enabled && BackgroundImage != null)
                    using (System.Drawing.SolidBrush shadowBrush = new System.Drawing.SolidBrush(Color.FromArgb(100, Color.FromKnownColor(System.Drawing.KnownColor.White))))
                        g.FillRectangle(shadowBrush, this.ClientRectangle);
                
                return;
            }

            // Anti-aliasing smooths the curved corners, and bicubic interpolation improves the
            // stretched background image.
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pevent.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // The order sets the stacking. Later calls draw over earlier ones, and the outline
            // comes last so nothing covers it.
            DrawBackground(g);
            DrawHighlight(g);
            DrawImage(g);
            DrawText(g);
            DrawOuterStroke(g);

            //베이스 폼그리기
            Rectangle baseRect = ClientRectangle;

            // 만들어진 GraphicsPath 위에다가 좌표계를 다시셋팅해줍니다. 
            using (GraphicsPath path = RoundRect(baseRect, CornerRadius))
                Region = new Region(path);
        }

        /// <summary>
        /// For the custom style, the Region is rebuilt to the new size before the base handler
        /// runs, so the cut corners match right away rather than waiting for the next paint.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (FlatStyle == FlatStyle.Flat || FlatStyle == FlatStyle.System || usepos == false)
            {
                base.OnResize(e);
                return;
            }

            Rectangle baseRect = ClientRectangle;

            using (GraphicsPath path = RoundRect(baseRect, CornerRadius))
                Region = new Region(path);
            base.OnResize(e);
        }

        /// <summary>
        /// The repaint uses mButtonState as it stands, since these handlers do not change it.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnEnter(EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// The image swap works for any mouse button, but only the left button sets Pressed.
        /// Comparing against m_image keeps a second press from saving CImage itself as the
        /// original.
        /// </summary>
        private void POSButton_MouseDown(object sender, MouseEventArgs e)
		{
            if (m_imglock == false && this.BackgroundImage != m_image) //m_imglock이 false 일때 이미지 변경
			{
				m_orgback = this.BackgroundImage;
				this.BackgroundImage = m_image;
			}

            if (e.Button == MouseButtons.Left)
            {
                mButtonState = State.Pressed;
                Invalidate();
            }
		}

		private void POSButton_MouseUp(object sender, MouseEventArgs e)
		{
            // The image goes back whenever IMGLOCK is off, using whatever the last swapping mouse
            // down saved.
            if (m_imglock == false)
            {
				this.BackgroundImage = m_orgback;
			}

            if (e.Button == MouseButtons.Left)
            {
                mButtonState = State.None;
                Invalidate();
            }
		}

        /// <summary>
        /// Disposes components when it exists, then lets the base Button release its own resources.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // POSButton
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.POSButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.POSButton_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
