// Stand-in for POSBANK.CustomControl.CheckedButtons.PBImgCheckedButton (maker's POSBANK control library),
// with only the members ZENMETOR.Util's designers and code set. Own code. Derives from CheckBox, so
// Checked, CheckState, CheckedChanged, TextAlign and the toggle on click are the standard ones.
using System;
using System.Drawing;
using System.Windows.Forms;
using POSBANK.CustomControl.Buttons;

namespace POSBANK.CustomControl.CheckedButtons
{
    /// <summary>
    /// Toggle button drawn from images: BackgroundImage when unchecked, CheckedImage when checked (each
    /// stretched over the button), with Text in TextAlign in ForeColor or CheckedForeColor.
    /// </summary>
    public class PBImgCheckedButton : CheckBox
    {
        private Color m_checkedForeColor = Color.Empty;
        private Image m_checkedImage;

        public PBImgCheckedButton()
        {
            SetStyle(PBDraw.Styles, true);
        }

        public Color CheckedForeColor
        {
            get { return m_checkedForeColor; }
            set { m_checkedForeColor = value; Invalidate(); }
        }

        public Image CheckedImage
        {
            get { return m_checkedImage; }
            set { m_checkedImage = value; Invalidate(); }
        }

        public string LanguageID { get; set; }

        /// <summary>Caller data carried by the button (F_BAS_SEL stores its BAS_SEL entry here).</summary>
        public object TagEx { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            PBDraw.Back(this, e, null);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image img = BackgroundImage;
            Color fore = ForeColor;
            if (Checked)
            {
                img = m_checkedImage ?? img;
                fore = PBDraw.Pick(m_checkedForeColor, fore);
            }
            if (!Enabled)
                fore = SystemColors.GrayText;
            PBDraw.Stretch(e.Graphics, img, ClientRectangle);
            PBDraw.Caption(e.Graphics, this, TextAlign, fore);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            Invalidate();
            base.OnCheckedChanged(e);
        }
    }
}
