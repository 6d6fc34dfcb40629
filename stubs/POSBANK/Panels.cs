// Stand-in for POSBANK.CustomControl.Panels (maker's POSBANK control library): PBRoundPanel and
// PBLineTextPanel, with only the members ZENMETOR.Util's designers set. Own code. Both derive from
// Panel, so they host child controls as usual.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using POSBANK.CustomControl.Buttons;

namespace POSBANK.CustomControl.Panels
{
    /// <summary>Panel filled with BackColor inside corners rounded by Radius (square when 0).</summary>
    public class PBRoundPanel : Panel
    {
        private int m_radius;

        public PBRoundPanel()
        {
            SetStyle(PBDraw.Styles, true);
        }

        public int Radius
        {
            get { return m_radius; }
            set { m_radius = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (m_radius <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = PBDraw.RoundRect(new RectangleF(0, 0, Width, Height), m_radius))
                PBDraw.Back(this, e, path);
        }
    }

    /// <summary>Rounded panel with a BaseColor fill and a LineColor border of LineWidth.</summary>
    public class PBLineTextPanel : PBRoundPanel
    {
        private Color m_baseColor = Color.Transparent;
        private Color m_lineColor = Color.Black;
        private float m_lineWidth = 1F;

        public Color BaseColor
        {
            get { return m_baseColor; }
            set { m_baseColor = value; Invalidate(); }
        }

        public Color LineColor
        {
            get { return m_lineColor; }
            set { m_lineColor = value; Invalidate(); }
        }

        public float LineWidth
        {
            get { return m_lineWidth; }
            set { m_lineWidth = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float half = m_lineWidth / 2;
            RectangleF r = new RectangleF(half, half, Width - m_lineWidth - 1, Height - m_lineWidth - 1);
            using (GraphicsPath path = PBDraw.RoundRect(r, Radius))
            {
                if (m_baseColor.A > 0)
                    using (SolidBrush brush = new SolidBrush(m_baseColor))
                        g.FillPath(brush, path);
                if (m_lineWidth > 0)
                    using (Pen pen = new Pen(m_lineColor, m_lineWidth))
                        g.DrawPath(pen, path);
            }
        }
    }
}
