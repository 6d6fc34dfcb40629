/*
 * Extends POSButton with a checked state that each Click toggles unless CHKLOCK is on. Checking
 * applies ColorChk and ChkImage, and unchecking applies ColorUnChk and UnChkImage. Setting Checked
 * from code does the same unless locked. m_backcolor records the BackColor in use just before each
 * check, and ResetColor restores it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
	public class POSCHKButton : POSButton
	{

		bool M_checked = false;
		/// <summary>
		/// Both colours stay Color.Empty until ColorChk and ColorUnChk are set.
		/// </summary>
		Color m_chkcolor;
		Color m_unchkcolor;
		/// <summary>
		/// Captured in the constructor and again every time the button becomes checked.
		/// </summary>
		Color m_backcolor;
        Image m_chkimage = null;
        Image m_backimage = null;
        /// <summary>
        /// When true, the Checked setter only stores the value, while Click and the
        /// BackgroundImageChanged handler do nothing.
        /// </summary>
        bool m_chglock = false;
        private System.ComponentModel.IContainer components;

		public POSCHKButton()
		{
            // The base POSButton constructor has already run, so the BackColor saved next is its
            // system Control colour. m_backimage is still null here, so Image starts empty.
            this.Image = m_backimage;
			m_backcolor = this.BackColor;

            InitializeComponent();
		}

        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Button is Check?")]
        public bool Checked
		{
			get
			{
				return M_checked;
			}
			set
			{
                // The value is stored even when locked, so the getter reports it even though the
                // look does not change.
                M_checked = value; 
                if (m_chglock == false)
                {
                    if (M_checked)
                    {
                        // The current colour is saved before it is overwritten, so ResetColor can
                        // return to it.
                        m_backcolor = this.BackColor;
                        this.BackColor = m_chkcolor;
                        this.Image = m_chkimage;
                        this.Invalidate();
                    }
                    else
                    {
                        this.BackColor = m_unchkcolor;
                        this.Image = m_backimage;
                        this.Invalidate();
                    }
                }
			}
		}

        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Background Color where Button Clicked")]
        public Color ColorChk
		{
			get
			{
				return m_chkcolor;
			}
			set
			{
				m_chkcolor = value;
			}
		}

        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Background Color where Button UnChecked")]
        public Color ColorUnChk
		{
			get
			{
				return m_unchkcolor;
			}
			// Setting the unchecked colour shows it at once while the button is unchecked; a
			// checked button gets the checked colour and image again through SetColor.
			set
			{
				m_unchkcolor = value;
                if (M_checked)
                    this.SetColor();
                else
                    this.BackColor = m_unchkcolor;
			}
		}
        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Change Event Lock")]
        public bool CHKLOCK
        {
            get
            {
                return m_chglock;
            }
            set
            {
                m_chglock = value;
            }
        }
        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Checked Image")]
        public Image ChkImage
        {
            get
            {
                return m_chkimage;
            }
            set
            {
                m_chkimage = value;
            }
        }
        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("UnChecked Image")]
        public Image UnChkImage
        {
            get
            {
                return m_backimage;
            }
            set
            {
                // The new image is shown at once, whether or not the button is checked.
                m_backimage = value;
                this.Image = value;
            }
        }

        //BackgroundImage 가 없는 경우 TextAlign을 Center로 해 준다
        private void POSCHKButton_BackgroundImageChanged(object sender, EventArgs e)
        {
            // Ignored under CHKLOCK; it only acts when the background image has been removed.
            if (m_chglock == false)
            {
                if (this.BackgroundImage == null)
                    this.TextAlign = ContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Restores the saved colour and UnChkImage without changing Checked.
        /// </summary>
        public void ResetColor()
        {
            this.BackColor = m_backcolor;
            this.Image = m_backimage;
        }
		
		/// <summary>
		/// Applies the checked colour and image without changing Checked. In POS style with a
		/// background image, it also swaps in the image returned by clsUtil.MakeGray.
		/// </summary>
		public void SetColor()
		{
            this.BackColor = m_chkcolor;
            this.Image = m_chkimage;
            if (usepos == true && this.BackgroundImage != null)
            {
                this.BackgroundImage = clsUtil.MakeGray(this.BackgroundImage);
            }
		}
		
        private void POSCHKButton_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_chglock == false)
            {
                if (M_checked == true)
                {
                    M_checked = false;
                    this.BackColor = m_backcolor;
                    this.Image = m_backimage;
                }
                else
                {
                    m_backcolor = this.BackColor;
                    M_checked = true;
                    this.BackColor = m_chkcolor;
                    this.Image = m_chkimage;
                }
            }
        }

        /// <summary>
        /// Toggles on every Click unless locked. Unchecking uses ColorUnChk, not the colour saved
        /// in m_backcolor that ResetColor uses.
        /// </summary>
        private void POSCHKButton_Click(object sender, EventArgs e)
        {
            if (m_chglock == false)
            {
                if (M_checked == true)
                {
                    M_checked = false;
                    this.BackColor = m_unchkcolor;
                    this.Image = m_backimage;
                }
                else
                {
                    m_backcolor = this.BackColor;
                    M_checked = true;
                    this.BackColor = m_chkcolor;
                    this.Image = m_chkimage;
                }
            }
        }
		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes components when it exists, then lets the base class release its own resources.
		/// </summary>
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
            this.SuspendLayout();
            // 
            // POSCHKButton
            // 
            this.Click += new System.EventHandler(this.POSCHKButton_Click);
            this.BackgroundImageChanged += new System.EventHandler(this.POSCHKButton_BackgroundImageChanged);
            this.ResumeLayout(false);
        }
		#endregion
	}

}
