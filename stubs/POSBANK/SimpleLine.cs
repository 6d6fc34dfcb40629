// Stand-in for POSBANK.CustomControl.ETC.SimpleLine (maker's POSBANK control library), with only the
// members ZENMETOR.Util's designers set. Own code.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using POSBANK.CustomControl.Buttons;

namespace POSBANK.CustomControl.ETC
{
    /// <summary>
    /// A line across the middle of the control, horizontal or vertical, in DashStyle; with IsDoubleLine a
    /// second line in SecondLineColor follows one LineWidth apart.
    /// </summary>
    public class SimpleLine : Control
    {
        public enum DirectType
        {
            Horizontal,
            Vertical
        }

        private DashStyle m_dashStyle = DashStyle.Solid;
        private DirectType m_directLine = DirectType.Horizontal;
        private bool m_isDoubleLine;
        private Color m_lineColor = Color.Black;
        private Color m_secondLineColor = Color.Gray;
        private float m_lineWidth = 1F;

        public SimpleLine()
        {
            SetStyle(PBDraw.Styles, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
        }

        public DashStyle DashStyle
        {
            get { return m_dashStyle; }
            set { m_dashStyle = value; Invalidate(); }
        }

        public DirectType DirectLine
        {
            get { return m_directLine; }
            set { m_directLine = value; Invalidate(); }
        }

        public bool IsDoubleLine
        {
            get { return m_isDoubleLine; }
            set { m_isDoubleLine = value; Invalidate(); }
        }

        public Color LineColor
        {
            get { return m_lineColor; }
            set { m_lineColor = value; Invalidate(); }
        }

        public Color SecondLineColor
        {
            get { return m_secondLineColor; }
            set { m_secondLineColor = value; Invalidate(); }
        }

        public float LineWidth
        {
            get { return m_lineWidth; }
            set { m_lineWidth = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool vertical = m_directLine == DirectType.Vertical;
            int lines = m_isDoubleLine ? 2 : 1;
            float across = vertical ? Width : Height;
            float along = vertical ? Height : Width;
            float total = lines * m_lineWidth + (lines - 1) * m_lineWidth;
            float pos = (across - total) / 2 + m_lineWidth / 2;
            for (int i = 0; i < lines; i++, pos += 2 * m_lineWidth)
            {
                using (Pen pen = new Pen(i == 0 ? m_lineColor : m_secondLineColor, m_lineWidth))
                {
                    pen.DashStyle = m_dashStyle;
                    if (vertical)
                        e.Graphics.DrawLine(pen, pos, 0, pos, along);
                    else
                        e.Graphics.DrawLine(pen, 0, pos, along, pos);
                }
            }
            base.OnPaint(e);
        }
    }
}
