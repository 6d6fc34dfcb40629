using System;

namespace ZENMETOR.Util.BASE
{
	/// <summary>
	/// A key of U_BAS_NUMLOCK_N: its value, the text it types and its number (the digit for
	/// 0-9, 10 for 00, -1 for clear, -2 for OK).
	/// </summary>
	public class POSKeyPadEventArg : EventArgs
	{
		private KeyPadValue m_value;
		private string m_text;
		private int m_no;

		public POSKeyPadEventArg(KeyPadValue value, string text, int n)
		{
			m_value = value;
			m_text = text;
			m_no = n;
		}

		public KeyPadValue KeyPadValue
		{
			get { return m_value; }
		}

		public string KeyPadStringValue
		{
			get { return m_text; }
		}
	}
}
