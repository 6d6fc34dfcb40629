/*
 * Repaints a standard radio button as a menu tile, keeping RadioButton's checked handling while
 * replacing its whole appearance. Checked comes from the base class, so with the default
 * AutoCheck, selecting one tile clears the sibling radio buttons in the same container. DrawBase
 * and DrawStroke pick the normal or checked colour set from that state. The two colour sets are
 * derived from BaseColor and CheckedBaseColor through GetSumColor. AutoSize is pinned to false so
 * the base class never sizes the control to its text, and a picture loaded through MenuImagePath
 * replaces the top gradient.
 */
namespace ZENMETOR.Util
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;

    public class PMenuRadioButton : RadioButton
    {
        private string menuImagePath = string.Empty;
        private Image menuImage = null;
        private string menuName = string.Empty;
        private string menuPrice = string.Empty;
        /// <summary>
        /// Height in pixels of the bottom strip; it must stay below the client height minus 1 for
        /// anything but the border to be drawn.
        /// </summary>
        private int bottomHeight = 10;

        private Color topStartColor = Color.White;
        private Color topEndColor = Color.White;
        private Color strokeColor = Color.DimGray;
        private Color baseColor = Color.White;

        /// <summary>
        /// Colours used while Checked is true, set only through CheckedBaseColor; CheckedForeColor
        /// replaces ForeColor for text.
        /// </summary>
        private Color checkedTopStartColor = Color.White;
        private Color checkedTopEndColor = Color.White;
        private Color checkedStrokeColor = Color.DimGray;
        private Color checkedBaseColor = Color.White;
        private Color checkedForeColor = Color.Black;

        private IContainer components;

        /// <summary>
        /// Always false: the getter ignores the base value and the setter forces false. Assignments
        /// of true from the designer or code therefore have no effect, and the size is set by hand.
        /// </summary>
        public override bool AutoSize
        {
            get { return false; }
            set { base.AutoSize = false; }
        }

        public Image MenuImage
        {
            // Read-only; pictures are loaded through MenuImagePath.
            get { return menuImage; }
        }

        /// <summary>
        /// The old picture is disposed when a new path is set; a missing or unreadable file
        /// clears MenuImage.
        /// </summary>
        public string MenuImagePath
        {
            get { return menuImagePath; }
            set
            {
                // The path is stored even when loading fails, so MenuImagePath can name a file
                // while MenuImage is null.
                menuImagePath = value;
                if (menuImage != null)
                    menuImage.Dispose();
                if (File.Exists(value))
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
                // Transparent only updates baseColor; the gradient and border keep their last
                // opaque values. Example: (0,120,215) gives a gradient end of (0,110,205) and a
                // border of (0,70,165).
                baseColor = value;
                if (value != Color.Transparent)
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
                // Same derivation as BaseColor for the checked set. If it is never set, the
                // checked tile matches the default white one except for its text colour.
                checkedBaseColor = value;
                if (value != Color.Transparent)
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

        /// <summary>
        /// Shifts each channel toward the direction of _intValue, clamped to 0..255, and sets alpha
        /// to 255. Example: (5,5,5) with -10 gives (0,0,0).
        /// </summary>
        internal static Color GetSumColor(Color _enmColor, int _intValue)
        {
            int r, g, b;
            r = _enmColor.R + _intValue;
            g = _enmColor.G + _intValue;
            b = _enmColor.B + _intValue;
            if (_intValue > 0)
            {
                return Color.FromArgb(r > 255 ? 255 : r, g > 255 ? 255 : g, b > 255 ? 255 : b);
            }
            else
            {
                return Color.FromArgb(r < 0 ? 0 : r, g < 0 ? 0 : g, b < 0 ? 0 : b);
            }
        }

        public PMenuRadioButton()
        {
            // UserPaint means OnPaint draws everything instead of the base radio glyph and text.
            // Double buffering avoids flicker and ResizeRedraw repaints on resize. Transparent
            // back colour support is required before BackColor is set to Transparent.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            // Opaque off so the parent background is painted under the transparent margin.
            this.SetStyle(ControlStyles.Opaque, false);
            this.BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            e.Graphics.InterpolationMode = InterpolationMode.Default;
            // The fill is drawn before the border so the one-pixel frame stays visible.
            DrawBase(e.Graphics);
            DrawStroke(e.Graphics);
        }

        private void DrawBase(Graphics g)
        {
            // Example for a 120x90 client: target (1,1,119,89). With BottomHeight 20, the top is
            // (1,1,119,69) and the bottom strip is (1,70,119,20).
            Rectangle targetRectangle = this.ClientRectangle;
            targetRectangle.X = targetRectangle.X + 1;
            targetRectangle.Y = targetRectangle.Y + 1;
            targetRectangle.Width = targetRectangle.Width - 1;
            targetRectangle.Height = targetRectangle.Height - 1;

            Color topStart, topEnd, baseC, foreC;
            // Checked is the RadioButton state, so the colour set follows selection within the
            // group.
            if (this.Checked)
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

            // If BottomHeight fills or exceeds the usable height, the button shows only its border.
            if (this.bottomHeight < targetRectangle.Height)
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
            // Without a picture: a gradient top with the name, the price alone in the bottom
            // strip, and a separator line one pixel above the strip, 3 darker than the gradient
            // end colour.
            if (menuImage == null)
            {
                using (Brush gb = new LinearGradientBrush(topRectangle, topStart, topEnd, 90f))
                {
                    g.FillRectangle(gb, topRectangle);
                }
                using (Brush bsb = new SolidBrush(baseC))//bottom base
                {
                    g.FillRectangle(bsb, bottomRectangle);
                }
                using (Pen bottomTopLine = new Pen(GetSumColor(topEnd, -3)))//bottomTopLine
                {
                    g.DrawLine(bottomTopLine, topRectangle.X, bottomRectangle.Y - 1, topRectangle.X + topRectangle.Width, bottomRectangle.Y - 1);
                }
                using (Brush sb = new SolidBrush(foreC))
                {
                    g.DrawString(MenuName, this.Font, sb, topRectangle, sf);
                    g.DrawString(menuPrice, this.Font, sb, bottomRectangle, sf);
                }
            }
            #endregion
            #region 이미지가 있으면
            else
            {
                using (Brush bsb = new SolidBrush(baseC))//bottom base
                {
                    g.FillRectangle(bsb, topRectangle);
                }
                // The picture sits 4 pixels inside the top area; in the 120x90 example it becomes
                // (5,5,111,61). The shadow, 16 darker than the base colour and shifted 2 pixels,
                // is painted first so only its right and bottom edges show.
                topRectangle.X = topRectangle.X + 4;
                topRectangle.Y = topRectangle.Y + 4;
                topRectangle.Width = topRectangle.Width - 8;
                topRectangle.Height = topRectangle.Height - 8;
                using (Brush shadow = new SolidBrush(GetSumColor(baseC, -16))) //shadow
                {
                    g.FillRectangle(shadow, topRectangle.X + 2, topRectangle.Y + 2, topRectangle.Width, topRectangle.Height);
                }
                g.DrawImage(this.menuImage, topRectangle);
                using (Brush bsbm = new SolidBrush(baseC)) //bottom baseAdmin
                {
                    g.FillRectangle(bsbm, bottomRectangle);
                }
                using (Brush sb = new SolidBrush(foreC)) //MenuName + menuPrice
                {
                    // With a picture, the name moves down to join the price on two lines in the
                    // bottom strip.
                    g.DrawString(this.MenuName + Environment.NewLine + this.menuPrice, this.Font, sb, bottomRectangle, sf);
                }
            }
            #endregion
            sf.Dispose();
        }

        private void DrawStroke(Graphics g)
        {
            // Shrinks by 2 because DrawRectangle with a one-pixel pen covers width+1 by height+1
            // pixels; for 120x90 the frame spans (1,1) to (118,88).
            Rectangle targetRectangle = this.ClientRectangle;
            targetRectangle.X = targetRectangle.X + 1;
            targetRectangle.Y = targetRectangle.Y + 1;
            targetRectangle.Width = targetRectangle.Width - 2;
            targetRectangle.Height = targetRectangle.Height - 2;

            Color strokeC;
            if (this.Checked)
            {
                strokeC = this.checkedStrokeColor;
            }
            else
            {
                strokeC = this.strokeColor;
            }
            // The border is always one pixel wide here; the checked state changes only its colour.
            using (Pen p = new Pen(strokeC))
            {
                g.DrawRectangle(p, targetRectangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Disposes the held picture, freeing the file opened by Image.FromFile.
            if (disposing && menuImage != null)
                menuImage.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
