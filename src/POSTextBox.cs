/*
 * A text box that highlights itself while focused and editable, and selects all its text when
 * focus arrives and on the first mouse click. It can also swallow the Enter key. Focus events
 * drive the colour: Enter saves the current back colour and applies the highlight, while Leave and
 * Validated both set it to white.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using C1.Win.C1Input;

namespace ZENMETOR.Util
{
	/// <summary>
	/// POSTextBox에 대한 요약 설명입니다.
	/// </summary>
	public partial class POSTextBox : System.Windows.Forms.TextBox
	{
		private System.Drawing.Color oldcolor;
        private string m_strcode		= "";
        /// <summary>
        /// When true, KeyPress marks Enter presses as handled so they go no further than this box.
        /// </summary>
        private bool m_noenter = false;
        /// <summary>
        /// Set by the first click so that only this click selects all; the flag then stays set, so
        /// later clicks place the caret normally.
        /// </summary>
        bool m_alreadysel = false;



        public POSTextBox()
		{

			InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

		}

		private void TextBox_Enter(object sender, System.EventArgs e)
        {
            if (this.ReadOnly == false)
            {
                // Read-only boxes are skipped here and in Leave and Validated, so their colour is
                // left alone.
                oldcolor = this.BackColor;
                this.BackColor = System.Drawing.Color.FromArgb(255,192,128);
                this.SelectAll();
            }
		}		

		/// <summary>
		/// HELP Base Code
		/// </summary>			
		[Category("POSProperty"), Description("HELP Base Code")]
		public string BASDCODE
		{
			get { return m_strcode;}
			set { m_strcode = value;	}
        }

        /// <summary>
        /// No Enter
        /// </summary>			
        [Category("POSProperty"), Description("NoEnter")]
        public bool NoEnter
        {
            get { return this.m_noenter; }
            set { this.m_noenter = value; }
        }

        private void TextBox_Leave(object sender, System.EventArgs e)
        {
            if (this.ReadOnly == false)
            {
                this.BackColor = System.Drawing.Color.White;
            }

		}

        private void POSTextBox_Validated(object sender, EventArgs e)
        {
            if (this.ReadOnly == false)
            {
                this.BackColor = System.Drawing.Color.White;
            }
        }

        private void POSTextBox_Click(object sender, EventArgs e)
        {
            if (m_alreadysel == false)
            {
                this.SelectAll();
                m_alreadysel = true;
            }
        }
        
        private void POSTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 13 is the carriage return that the Enter key produces.
            if (this.m_noenter && e.KeyChar == 13)
            {
                e.Handled = true; 
            }
        }
    }

}
