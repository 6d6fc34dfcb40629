/*
 * Extends the C1Button of the C1Input library with the same TagEx, IMGLOCK and CImage members as
 * POSButton. It uses the Office2007Blue visual style and Arial 9 pt. When IMGLOCK is off, the
 * mouse handlers hooked in InitializeComponent show CImage from press to release.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using C1.Win.C1Input;

namespace ZENMETOR.Util
{
    public class POSc1Button : C1.Win.C1Input.C1Button
	{
		object m_TagEx = null;											// You can store temporary data
        /// <summary>
        /// True by default, so the background stays fixed unless this is cleared.
        /// </summary>
        bool   m_imglock = true;                                        // Don't use on clicked
		Image m_image = null;											// no image lock 시 사용한다.
		/// <summary>
		/// Saved on a swapping mouse down and put back on mouse up.
		/// </summary>
		Image m_orgback = null;											// original back image store
        private System.ComponentModel.IContainer components;

		public POSc1Button()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
			this.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.Font = new System.Drawing.Font("Arial", 9F);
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
        [System.ComponentModel.Description("Tag Extension")]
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

		/// <summary>
		/// These handlers swap in CImage while pressed when IMGLOCK is off.
		/// </summary>
		private void POSc1Button_MouseDown(object sender, MouseEventArgs e)
		{
			// Any mouse button triggers the swap. Comparing with m_image keeps a second press from
			// saving CImage as the original.
			if (m_imglock == false && this.BackgroundImage != m_image)
			{
				m_orgback = this.BackgroundImage;
				this.BackgroundImage = m_image;
			}
		}

		private void POSc1Button_MouseUp(object sender, MouseEventArgs e)
		{
			// Restores whatever the last swapping mouse down saved, for any button, whenever
			// IMGLOCK is off.
			if (m_imglock == false)
			{
				this.BackgroundImage = m_orgback;
			}
		}
   
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.POSc1Button_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.POSc1Button_MouseUp);
        }
        #endregion
    }
}
