// Stand-in for POSBANK.CustomControl.Buttons (maker's POSBANK control library): PBButton, PBImgButton,
// PBBImgButton and PBIconButton, with only the members ZENMETOR.Util's designers and code set.
// Own code. Each derives from Button, so Click, MouseUp, PerformClick, Image, ImageAlign, TextAlign and
// TextImageRelation are the standard ones.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace POSBANK.CustomControl.Buttons
{
    /// <summary>The buttons' shared part: drawn by themselves over the parent, pressed while the left button is down.</summary>
    public abstract class PBPressButton : Button
    {
        protected bool m_down;

        protected PBPressButton()
        {
            SetStyle(PBDraw.Styles, true);
            // Touch keys: they take no keyboard focus, so Enter (a card reader's last key) reaches the form.
            SetStyle(ControlStyles.Selectable, false);
        }

        public string LanguageID { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            PBDraw.Back(this, e, null);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_down = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_down = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_down = false;
            Invalidate();
            base.OnMouseLeave(e);
        }
    }

    /// <summary>Flat rounded button filled with BaseColor, darker while pressed.</summary>
    public class PBButton : PBPressButton
    {
        private Color m_baseColor = SystemColors.Control;
        private int m_radius;

        public Color BaseColor
        {
            get { return m_baseColor; }
            set { m_baseColor = value; Invalidate(); }
        }

        public int Radius
        {
            get { return m_radius; }
            set { m_radius = value; Invalidate(); }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color face = m_baseColor;
            if (m_down)
                face = Color.FromArgb(face.A, face.R * 4 / 5, face.G * 4 / 5, face.B * 4 / 5);
            using (GraphicsPath path = PBDraw.RoundRect(new RectangleF(0, 0, Width - 1, Height - 1), m_radius))
            using (SolidBrush brush = new SolidBrush(face))
                g.FillPath(brush, path);
            // Image and text are placed independently, as TextImageRelation.Overlay (the callers' setting).
            PBDraw.Image(g, Image, ClientRectangle, ImageAlign, Enabled, face);
            PBDraw.Caption(g, this, TextAlign, Enabled ? ForeColor : SystemColors.GrayText);
        }
    }

    /// <summary>PBButton showing its Image (ImageAlign, TextImageRelation from ButtonBase).</summary>
    public class PBImgButton : PBButton
    {
    }

    /// <summary>
    /// Button drawn from images: BackgroundImage normally, MouseDownImage while pressed, DisableImage when
    /// disabled (each stretched over the button, falling back to BackgroundImage), with Text in TextAlign
    /// in the state's fore colour.
    /// </summary>
    public class PBBImgButton : PBPressButton
    {
        private Color m_disableForeColor = SystemColors.GrayText;
        private Color m_mouseDownForeColor = Color.Empty;
        private Image m_disableImage;
        private Image m_mouseDownImage;

        public Color DisableForeColor
        {
            get { return m_disableForeColor; }
            set { m_disableForeColor = value; Invalidate(); }
        }

        public Color MouseDownForeColor
        {
            get { return m_mouseDownForeColor; }
            set { m_mouseDownForeColor = value; Invalidate(); }
        }

        public Image DisableImage
        {
            get { return m_disableImage; }
            set { m_disableImage = value; Invalidate(); }
        }

        public Image MouseDownImage
        {
            get { return m_mouseDownImage; }
            set { m_mouseDownImage = value; Invalidate(); }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Image img = BackgroundImage;
            Color fore = ForeColor;
            if (!Enabled)
            {
                img = m_disableImage ?? img;
                fore = PBDraw.Pick(m_disableForeColor, fore);
            }
            else if (m_down)
            {
                img = m_mouseDownImage ?? img;
                fore = PBDraw.Pick(m_mouseDownForeColor, fore);
            }
            PBDraw.Stretch(e.Graphics, img, ClientRectangle);
            PBDraw.Caption(e.Graphics, this, TextAlign, fore);
        }
    }

    /// <summary>Button that shows only its Icon, centred (scaled down to fit), shifted while pressed.</summary>
    public class PBIconButton : PBPressButton
    {
        private Image m_icon;

        public Image Icon
        {
            get { return m_icon; }
            set { m_icon = value; Invalidate(); }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_icon == null || Width <= 0 || Height <= 0)
                return;
            float scale = Math.Min(1f, Math.Min((float)Width / m_icon.Width, (float)Height / m_icon.Height));
            Size size = new Size((int)(m_icon.Width * scale), (int)(m_icon.Height * scale));
            Rectangle r = PBDraw.Align(ClientRectangle, size, ContentAlignment.MiddleCenter);
            if (m_down)
                r.Offset(1, 1);
            if (Enabled)
                e.Graphics.DrawImage(m_icon, r);
            else
                using (Bitmap small = new Bitmap(m_icon, size))
                    ControlPaint.DrawImageDisabled(e.Graphics, small, r.X, r.Y, BackColor);
        }
    }
}
