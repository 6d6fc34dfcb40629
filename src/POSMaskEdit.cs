using System.ComponentModel;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
	/// <summary>
	/// Text box with an input mask: Number accepts digits only.
	/// </summary>
	public class POSMaskEdit : TextBox
	{
		public enum PMask
		{
			TEXT,
			Number
		}

		private string m_strcode = "";
		private string m_format = "";
		private bool m_noenter = false;
		private PMask m_mask = PMask.TEXT;

		public POSMaskEdit()
		{
			this.KeyPress += new KeyPressEventHandler(MaskEdit_KeyPress);
		}

		/// <summary>
		/// HELP Base Code
		/// </summary>
		[Category("POSProperty"), Description("HELP Base Code")]
		public string BASDCODE
		{
			get { return m_strcode; }
			set { m_strcode = value; }
		}

		[Category("POSProperty"), Description("Format String")]
		public string FORMATSTRING
		{
			get { return m_format; }
			set { m_format = value; }
		}

		[Category("POSProperty"), Description("NoEnter")]
		public bool NoEnter
		{
			get { return m_noenter; }
			set { m_noenter = value; }
		}

		[Category("POSProperty"), Description("Mask")]
		public PMask Masked
		{
			get { return m_mask; }
			set { m_mask = value; }
		}

		private void MaskEdit_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 13 is Enter; NoEnter swallows it.
			if (m_noenter && e.KeyChar == 13)
			{
				e.Handled = true;
			}
			// Number lets digits and control keys (backspace, Enter) through.
			else if (m_mask == PMask.Number && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}
	}
}
