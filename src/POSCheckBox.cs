/*
 * CheckBox that paints itself through a double-buffered user-paint path and uses a 9-point Arial
 * font by default.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace ZENMETOR.Util
{
    public class POSCheckBox : CheckBox
    {
        private IContainer components;

        public POSCheckBox()
        {
            InitializeComponent();
            // Routes all drawing through WM_PAINT into an off-screen buffer to reduce flicker;
            // UpdateStyles applies the changed styles.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer,
                          true);
            this.UpdateStyles();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the paint styles are set, so the font is already in place when the control
        /// first paints.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            this.ResumeLayout(false);
        }
    }
}
