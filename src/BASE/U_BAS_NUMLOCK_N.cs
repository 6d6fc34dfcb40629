using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util.BASE
{
	/// <summary>
	/// Numeric keypad: 7 8 9 / 4 5 6 / 1 2 3 / 0 00 / clear OK. Each key raises POSKeyPadClick.
	/// Digit keys send their KeyPadValue and digit text, 00 sends KEYPADVALUE_00 and "00", clear
	/// KEYPADVALUE_CLEAR, OK KEYPADVALUE_OK and "OK".
	/// </summary>
	public class U_BAS_NUMLOCK_N : UserControl
	{
		public delegate void POSKeyPadClickHandler(object sender, POSKeyPadEventArg e);

		public event POSKeyPadClickHandler POSKeyPadClick;

		private TableLayoutPanel m_table;

		public U_BAS_NUMLOCK_N()
		{
			m_table = new TableLayoutPanel();
			m_table.Dock = DockStyle.Fill;
			m_table.ColumnCount = 3;
			m_table.RowCount = 5;
			for (int i = 0; i < 3; i++)
			{
				m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
			}
			for (int i = 0; i < 5; i++)
			{
				m_table.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			}
			// Laid out by i % 3 and i / 3, so 7 lands at column 0, row 0 and 3 at column 2, row 2.
			int[] digits = { 7, 8, 9, 4, 5, 6, 1, 2, 3 };
			for (int i = 0; i < digits.Length; i++)
			{
				AddKey(DigitValue(digits[i]), digits[i].ToString(), digits[i], i % 3, i / 3, 1);
			}
			AddKey(KeyPadValue.KEYPADVALUE_0, "0", 0, 0, 3, 1);
			// n carries a numeric meaning: digits are 0 to 9, 00 is 10, clear is -1 and OK is -2.
			AddKey(KeyPadValue.KEYPADVALUE_00, "00", 10, 1, 3, 1);
			AddKey(KeyPadValue.KEYPADVALUE_CLEAR, "C", -1, 0, 4, 1);
			// OK spans columns 1 and 2 of the last row beside C, which fills the 3-column grid.
			AddKey(KeyPadValue.KEYPADVALUE_OK, "OK", -2, 1, 4, 2);
			this.Controls.Add(m_table);
			this.Size = new Size(253, 327);
		}

		private static KeyPadValue DigitValue(int digit)
		{
			// KEYPADVALUE_00 sits between 0 and 1 in the enum.
			return digit == 0 ? KeyPadValue.KEYPADVALUE_0 : (KeyPadValue)((int)KeyPadValue.KEYPADVALUE_1 + digit - 1);
		}

		private void AddKey(KeyPadValue value, string text, int n, int col, int row, int span)
		{
			Button btn = new Button();
			btn.Text = text;
			btn.Dock = DockStyle.Fill;
			btn.Margin = new Padding(2);
			btn.Font = new Font("Arial", 16F, FontStyle.Bold);
			btn.BackColor = Color.WhiteSmoke;
			btn.TabStop = false;
			btn.Click += delegate (object sender, EventArgs e)
			{
				// The handler captures this key's value, text and n. The sender is the keypad, not
				// the button. Without subscribers, nothing happens.
				POSKeyPadClick?.Invoke(this, new POSKeyPadEventArg(value, text, n));
			};
			m_table.Controls.Add(btn, col, row);
			m_table.SetColumnSpan(btn, span);
		}
	}
}
