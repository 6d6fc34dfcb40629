/*
 * A modal number-entry dialog that collects a quantity, price, weight, percentage, password or
 * similar value and returns it through Result together with a DialogResult. Each constructor calls
 * QtyType, which sets the format string, the maximum length and the number of implied decimals.
 * Digits from form buttons, the on-screen keypad or the keyboard build up as raw text in G_Text.
 * txtQty_TextChanged then checks that text against MaxQty and shows it formatted. The OK paths
 * strip thousands separators from the shown text, and a completed card swipe returns the parsed
 * number with DialogResult.Ignore.
 */
using ZENMETOR.Util.BASE;
using POSBANK.CustomControl.Buttons;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
	public class F_BAS_QTY : POSForm
	{
		/// <summary>
		/// Raw typed characters with no formatting. Length limits, MaxQty checks and decimal
		/// scaling all read this rather than txtQty.Text, which holds the formatted form.
		/// </summary>
		private string G_Text = "";

		private string StrFormat;

		private string G_MsgTitle;

		private Image G_MsgIcon;

		/// <summary>
		/// Upper bound on G_Text length. In PASSWORD mode, a button or keypad press at this length
		/// closes the dialog instead of being ignored.
		/// </summary>
		private int G_MaxLen;

		/// <summary>
		/// Count of implied decimal digits: typed digits are multiplied by 0.1^G_Flen, so "250"
		/// with G_Flen 2 becomes 2.5 before formatting.
		/// </summary>
		private int G_Flen;

		private string G_UpType;

		private BASQTY G_basqty;

		/// <summary>
		/// When true, OK on an empty box shows ShowEmptyChkMsg instead of closing.
		/// </summary>
		private bool G_EmptyChk;

		/// <summary>
		/// Left at 0 unless a Max constructor sets it, and 0 disables every cap check in
		/// txtQty_TextChanged.
		/// </summary>
		private double MaxQty;

		private string ResultData;

		private string m_TablePagerNo;

		/// <summary>
		/// Load treats "0" as "show nothing", so a zero default opens with an empty box.
		/// </summary>
		private string DefaultQty = "";

		/// <summary>
		/// Accumulates and parses card-swipe input in F_BAS_QTY_KeyPress.
		/// </summary>
		private CardParser m_cp = new CardParser();

		private char PwStr = '*';

		private Font font = new System.Drawing.Font("Arial", 11f, FontStyle.Bold);

		private StringFormat drawFormat = new System.Drawing.StringFormat();

		private IContainer components;

		private TextBox txtQty;

		private U_BAS_NUMLOCK_N u_BAS_NUMLOCK_N1;

		private PBImgButton pbImgButton1;

		private POSPanel pnlCenter;

		private PBIconButton btnClose;

		private POSPanel posPanel11;

		private POSLabel lblMessage;

		private PictureBox pictureBox2;

		public Label lblTitle;

		private POSPanel pnlCenterTop;

		private POSPanel posPanel3;

		private POSPanel posPanel2;

		private POSPanel posPanel1;

		private POSPanel posPanel4;

		private POSPanel posPanel5;

		private POSPanel posPanel6;

		private POSPanel posPanel7;

		private POSPanel posPanel8;

		private POSPanel posPanel9;

		private POSPanel posPanel12;

		private POSPanel posPanel13;

		public string Result
		{
			get
			{
				return ResultData;
			}
			set
			{
				ResultData = value;
			}
		}

		public string TablePagerNo
		{
			get
			{
				return m_TablePagerNo;
			}
			set
			{
				m_TablePagerNo = value;
			}
		}

		/// <summary>
		/// Raised for every key that reaches txtQty, including keys the text box then suppresses.
		/// </summary>
		public event Action<char> KeyPressed;

		/// <summary>
		/// clsConfig.init runs first because QtyType reads formats from it, and InitializeComponent
		/// must run before QtyType because QtyType changes txtQty.
		/// </summary>
		public F_BAS_QTY(string M_MsgTitle, BASQTY Qty)
		{
			clsConfig.init();
			G_MsgTitle = M_MsgTitle;
			InitializeComponent();
			QtyType(Qty);
			lblTitle.Text = M_MsgTitle;
			Focus();
		}

		public F_BAS_QTY(string M_MsgTitle, string M_Msg, BASQTY Qty)
		{
			clsConfig.init();
			G_MsgTitle = M_MsgTitle;
			InitializeComponent();
			QtyType(Qty);
			lblTitle.Text = M_MsgTitle;
			lblMessage.Text = M_Msg;
			Focus();
		}

		public F_BAS_QTY(string M_MsgTitle, string M_Msg, BASQTY Qty, bool M_EmptyChk)
		{
			clsConfig.init();
			G_MsgTitle = M_MsgTitle;
			InitializeComponent();
			QtyType(Qty);
			G_EmptyChk = M_EmptyChk;
			lblTitle.Text = M_MsgTitle;
			lblMessage.Text = M_Msg;
			Focus();
		}

		public F_BAS_QTY(string M_MsgTitle, BASQTY Qty, bool M_EmptyChk)
		{
			clsConfig.init();
			G_MsgTitle = M_MsgTitle;
			InitializeComponent();
			QtyType(Qty);
			G_EmptyChk = M_EmptyChk;
			lblTitle.Text = M_MsgTitle;
			Focus();
		}

		public F_BAS_QTY(string M_MsgTitle, string M_Msg, BASQTY Qty, BASICON bi)
		{
			clsConfig.init();
			G_MsgTitle = M_MsgTitle;
			G_MsgIcon = FN_ICON(bi);
			InitializeComponent();
			QtyType(Qty);
			lblTitle.Text = M_MsgTitle;
			lblMessage.Text = M_Msg;
			Focus();
		}

		/// <summary>
		/// The integer default is stored as plain text with no StrFormat applied.
		/// </summary>
		public F_BAS_QTY(string M_MsgTitle, BASQTY Qty, int Default)
		{
			clsConfig.init();
			G_MsgTitle = M_MsgTitle;
			DefaultQty = Default.ToString();
			InitializeComponent();
			QtyType(Qty);
			lblTitle.Text = M_MsgTitle;
			Focus();
		}

		public F_BAS_QTY(string M_MsgTitle, BASQTY Qty, double Default, double Max)
		{
			clsConfig.init();
			G_MsgTitle = M_MsgTitle;
			InitializeComponent();
			// QtyType has to come before the default is formatted, because StrFormat is only set
			// inside QtyType.
			QtyType(Qty);
			// A zero default stays "0", which Load shows as an empty box.
			DefaultQty = Default == 0.0 ? "0" : Default.ToString(StrFormat);
			MaxQty = Max;
			lblTitle.Text = M_MsgTitle;
			Focus();
		}

		public F_BAS_QTY(string M_MsgTitle, string M_Msg, BASQTY Qty, double Default, double Max)
		{
			// Storing the title here lets lblTitle_Click switch between "Table #" and "Pager #"
			// when the title is one of those two.
			TablePagerNo = M_MsgTitle;
			clsConfig.init();
			G_MsgTitle = M_MsgTitle;
			InitializeComponent();
			QtyType(Qty);
			// A zero default stays "0", which Load shows as an empty box.
			DefaultQty = Default == 0.0 ? "0" : Default.ToString(StrFormat);
			MaxQty = Max;
			lblTitle.Text = M_MsgTitle;
			lblMessage.Text = M_Msg;
			Focus();
		}

		/// <summary>
		/// The string default is shown exactly as given, with no formatting.
		/// </summary>
		public F_BAS_QTY(string M_MsgTitle, BASQTY Qty, string Default, BASICON bi)
		{
			clsConfig.init();
			G_MsgTitle = M_MsgTitle;
			DefaultQty = Default;
			G_MsgIcon = FN_ICON(bi);
			InitializeComponent();
			QtyType(Qty);
			lblTitle.Text = M_MsgTitle;
			Focus();
		}

		/// <summary>
		/// Any value other than INFO falls back to the message icon.
		/// </summary>
		private Image FN_ICON(BASICON bb)
		{
			switch (bb)
			{
			case BASICON.INFO:
				return R_Resource.icon_information;
			case BASICON.MSG:
				return R_Resource.icon_message;
			default:
				return R_Resource.icon_message;
			}
		}

		/// <summary>
		/// Reruns QtyType on the open form. The typed text and MaxQty stay as they are.
		/// </summary>
		public void ChangeType(BASQTY Qty)
		{
			QtyType(Qty);
		}

		private void QtyType(BASQTY Qty)
		{
			// The mask and cursor are reset first so that switching away from PASSWORD unmasks the
			// box. Only PASSWORD sets them again.
			txtQty.PasswordChar = '\0';
			txtQty.Cursor = System.Windows.Forms.Cursors.No;
			bool shrinkFont = false;
			switch (Qty)
			{
			case BASQTY.PASSWORD:
				txtQty.PasswordChar = PwStr;
				G_MaxLen = 24;
				txtQty.Cursor = System.Windows.Forms.Cursors.IBeam;
				break;
			case BASQTY.QTY:
				clsConfig.getformat(bpos: false, "100", out StrFormat, out G_MaxLen, out G_Flen, out G_UpType);
				// The config length is read and then replaced with 4 digits.
				G_MaxLen = 4;
				break;
			case BASQTY.WEIGHT:
				shrinkFont = true;
				clsConfig.getformat(bpos: false, "107", out StrFormat, out G_MaxLen, out G_Flen, out G_UpType);
				break;
			case BASQTY.PRICE:
				shrinkFont = true;
				clsConfig.getformat(bpos: false, "101", out StrFormat, out G_MaxLen, out G_Flen, out G_UpType);
				break;
			case BASQTY.ETC:
				clsConfig.getformat(bpos: false, "106", out StrFormat, out G_MaxLen, out G_Flen, out G_UpType);
				break;
			case BASQTY.CHECK_NUM:
				StrFormat = null;
				G_MaxLen = 13;
				G_Flen = 0;
				G_UpType = null;
				break;
			case BASQTY.SALE_NO:
				StrFormat = null;
				G_MaxLen = 5;
				G_Flen = 0;
				G_UpType = null;
				break;
			case BASQTY.Percentage:
				shrinkFont = true;
				// With G_Flen 2, typing "1234" is shown as 12.34.
				StrFormat = "#.00";
				G_MaxLen = 6;
				G_Flen = 2;
				G_UpType = null;
				break;
			case BASQTY.CUSTOMERINFO:
				// Only the length changes, so StrFormat, G_Flen and G_UpType keep their earlier
				// values (null or 0 on a new form).
				G_MaxLen = 16;
				break;
			}
			txtQty.TextAlign = HorizontalAlignment.Right;
			G_basqty = Qty;
			// Long weight, price and percentage entries shrink the font in proportion. For
			// example, the 28pt designer font with G_MaxLen 12 gives floor(28 / 2) = 14pt.
			if (G_MaxLen > 6 && shrinkFont)
			{
				int emSize = (int)Math.Floor(txtQty.Font.Size / (G_MaxLen / 6f));
				txtQty.Font = new Font(new FontFamily("Arial"), emSize);
			}
		}

		/// <summary>
		/// A multi-line title is drawn from (10,10). A single-line title starts at (40,20), which
		/// leaves room for the 30x30 icon at (5,10).
		/// </summary>
		private void picTitle_Paint(object sender, PaintEventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			Graphics graphics = e.Graphics;
			drawFormat.Alignment = StringAlignment.Near;
			if (G_MsgTitle.Contains("\n"))
			{
				graphics.DrawString(G_MsgTitle, font, new SolidBrush(Color.White), new RectangleF(10f, 10f, pictureBox.Width, pictureBox.Height), drawFormat);
			}
			else
			{
				graphics.DrawString(G_MsgTitle, font, new SolidBrush(Color.White), new RectangleF(40f, 20f, pictureBox.Width, pictureBox.Height), drawFormat);
			}
			if (G_MsgIcon != null)
			{
				graphics.DrawImage(G_MsgIcon, new Rectangle(5, 10, 30, 30));
			}
		}

		/// <summary>
		/// Handles buttons by their Name. Any name not matched below is treated as a digit key, and
		/// the button's Text is appended.
		/// </summary>
		private void btn_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			switch (button.Name)
			{
			case "btnClear":
				G_Text = "";
				txtQty.Text = "";
				return;
			case "btnOK":
				if (G_EmptyChk && txtQty.Text == "")
				{
					ShowEmptyChkMsg();
					return;
				}
				// An empty box returns "0" here. The keypad OK path returns "" for some types
				// instead.
				if (txtQty.Text == "")
				{
					Result = "0";
				}
				else
				{
					// Commas are removed because the display may include thousands separators from
					// StrFormat.
					Result = txtQty.Text.Replace(",", "");
				}
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
				return;
			case "btnClose":
				base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			case "btnBack":
				if (G_Text.Length <= 0)
				{
					return;
				}
				G_Text = G_Text.Substring(0, G_Text.Length - 1);
				txtQty.Text = G_Text;
				txtQty.Select(txtQty.TextLength, 0);
				return;
			}
			// At full length further digits are dropped, except in PASSWORD mode, where the press
			// submits what has been typed.
			if (G_Text.Length >= G_MaxLen)
			{
				if (G_basqty == BASQTY.PASSWORD)
				{
					Result = txtQty.Text;
					base.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
				return;
			}
			G_Text += button.Text;
			txtQty.Text = G_Text;
			txtQty.Select(txtQty.TextLength, 0);
			// A password closes as soon as it reaches four characters, even though G_MaxLen allows
			// 24.
			if (G_basqty == BASQTY.PASSWORD && G_Text.Length == 4)
			{
				Result = txtQty.Text;
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		/// <summary>
		/// Only PRICE fills in a message body; every other type shows the title with empty text.
		/// </summary>
		private void ShowEmptyChkMsg()
		{
			string M_Title = clsConfig.getmsg("1309");
			string text = "";
			switch (G_basqty)
			{
			case BASQTY.PRICE:
				text = clsConfig.getmsg("1709");
				break;
			}
			using (F_BAS_MESSAGE f_BAS_MESSAGE = new F_BAS_MESSAGE(M_Title, text))
			{
				f_BAS_MESSAGE.ShowDialog();
			}
		}

		/// <summary>
		/// Without a message the bottom message strip is hidden and the form is shortened to 453 so
		/// that no gap is left.
		/// </summary>
		private void F_BAS_QTY_Load(object sender, EventArgs e)
		{
			if (DefaultQty != "0")
			{
				txtQty.Text = DefaultQty;
			}
			else
			{
				txtQty.Text = "";
			}
			txtQty.Focus();
			if (lblMessage.Text == string.Empty)
			{
				posPanel11.Visible = false;
				base.Height = 453;
			}
		}

		/// <summary>
		/// Returns early when G_Text is empty, so clearing the box or showing a default from Load
		/// does not reformat it.
		/// </summary>
		private void txtQty_TextChanged(object sender, EventArgs e)
		{
			if (G_Text == "")
			{
				return;
			}
			// For PASSWORD, four numeric characters close the dialog. Non-numeric text closes it
			// only once it contains a carriage return.
			if (G_basqty == BASQTY.PASSWORD)
			{
				int result = 0;
				if (int.TryParse(txtQty.Text, out result))
				{
					if (txtQty.Text.Length == 4)
					{
						Result = txtQty.Text;
						base.DialogResult = System.Windows.Forms.DialogResult.OK;
					}
				}
				else if (txtQty.Text.Contains("\r"))
				{
					Result = txtQty.Text;
					base.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
			}
			else if (G_Text.Length >= G_MaxLen)
			{
				// At full length the only check is the cap. G_Text is read as an integer scaled by
				// 10^-G_Flen, so "12345" with G_Flen 2 is 123.45. The entry is wiped if that
				// exceeds a given MaxQty; otherwise it is formatted below like a shorter entry.
				if (MaxQty > 0.0 && Convert.ToDouble(G_Text) * Math.Pow(0.1, G_Flen) > MaxQty)
				{
					G_Text = "";
					txtQty.Text = "";
					return;
				}
			}
			// MaxQty 0 means no cap. Price and weight are compared after decimal scaling, while
			// other types are compared on the raw digits. A full-length entry had its check above.
			if (MaxQty > 0.0 && G_Text.Length < G_MaxLen)
			{
				if (G_basqty == BASQTY.PRICE || G_basqty == BASQTY.WEIGHT)
				{
					if (Convert.ToDouble(G_Text) * Math.Pow(0.1, G_Flen) > MaxQty)
					{
						G_Text = "";
						txtQty.Text = "";
						return;
					}
				}
				else if (clsUtil.str2float(G_Text, false) > MaxQty)
				{
					G_Text = "";
					txtQty.Text = "";
					return;
				}
			}
			// StrFormat is null for CHECK_NUM and SALE_NO, so those keep the raw digits.
			if (StrFormat != null && StrFormat != "")
			{
				// Decimal formatting is chosen when the format has a '.' past its first character
				// or decimals are implied. For example, "#,##0.00" with G_Flen 2 and G_Text
				// "123456" shows 1,234.56; an integer format like "#,##0" shows "12345" as 12,345.
				if (StrFormat.LastIndexOf('.') > 0 || G_Flen > 0)
				{
					double num = Convert.ToDouble(G_Text) * Math.Pow(0.1, G_Flen);
					txtQty.Text = string.Format("{0:" + StrFormat + "}", num);
				}
				else
				{
					txtQty.Text = string.Format("{0:" + StrFormat + "}", Convert.ToInt64(G_Text));
				}
				// Moves the caret to the end so that reformatting does not leave it mid-number.
				txtQty.Select(txtQty.TextLength, 0);
			}
		}

		/// <summary>
		/// Keyboard input at form level. Once m_cp.Track2SS is seen, every key is appended to
		/// G_Text and swallowed until Track2ES is present and Enter arrives; then the buffer is
		/// parsed.
		/// </summary>
		private void F_BAS_QTY_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar.ToString() == m_cp.Track2SS || G_Text.IndexOf(m_cp.Track2SS) > -1)
			{
				Focus();
				G_Text += e.KeyChar.ToString();
				e.Handled = true;
				if (G_Text.IndexOf(m_cp.Track2ES) > -1 && e.KeyChar == '\r')
				{
					// On a return of 2, the PAN becomes Result with DialogResult.Ignore, so
					// callers can tell a swipe from a typed value. Any other return clears the
					// buffer and shows an error.
					if (m_cp.ParseTrack2(G_Text) == 2)
					{
						G_Text = m_cp.PAN;
						m_cp.Clear();
						if (G_Text.Length > 0)
						{
							Result = G_Text;
							base.DialogResult = System.Windows.Forms.DialogResult.Ignore;
						}
					}
					else
					{
						G_Text = string.Empty;
						using (F_BAS_MESSAGE f_BAS_MESSAGE = new F_BAS_MESSAGE(clsConfig.getmsg("1309"), clsConfig.getmsg("1744")))
						{
							f_BAS_MESSAGE.ShowDialog();
						}
					}
				}
			}
			else if (char.IsNumber(e.KeyChar))
			{
				if (G_Text.Length >= G_MaxLen)
				{
					e.Handled = true;
					return;
				}
				G_Text += e.KeyChar.ToString();
				// When txtQty has focus the key is left unhandled so the text box inserts it
				// itself; otherwise the text is updated here.
				if (!txtQty.Focused)
				{
					txtQty.Text = G_Text;
				}
				txtQty.Select(txtQty.TextLength, 0);
			}
			else if (e.KeyChar == '\b')
			{
				if (G_Text.Length > 0)
				{
					try
					{
						G_Text = G_Text.Substring(0, G_Text.Length - 1);
						e.Handled = true;
					}
					catch
					{
					}
					txtQty.Text = G_Text;
					txtQty.Select(txtQty.TextLength, 0);
				}
				else
				{
					e.Handled = true;
				}
			}
			else if (e.KeyChar == '\r')
			{
				if (G_basqty == BASQTY.PASSWORD)
				{
					Result = txtQty.Text;
					base.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
				else
				{
					// Other types send a synthetic keypad OK so that empty, percentage and
					// separator handling is shared with the keypad path.
					Result = G_Text;
					POSKeyPadEventArg e2 = new POSKeyPadEventArg(KeyPadValue.KEYPADVALUE_OK, "OK", -2);
					u_BAS_NUMLOCK_N1_POSKeyPadClick(sender, e2);
				}
			}
		}

		private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Outside PASSWORD mode only digits, backspace and Enter reach the box.
			if (G_basqty != BASQTY.PASSWORD && !char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '\r')
			{
				e.Handled = true;
			}
			this.KeyPressed?.Invoke(e.KeyChar);
		}

		/// <summary>
		/// Keeps typing focus on txtQty with the caret at the end when the keypad or back button
		/// gets focus.
		/// </summary>
		private void btnNum_Enter(object sender, EventArgs e)
		{
			txtQty.Focus();
			txtQty.Select(txtQty.TextLength, 0);
		}

		private void u_BAS_NUMLOCK_N1_POSKeyPadClick(object sender, POSKeyPadEventArg e)
		{
			switch (e.KeyPadValue)
			{
			case KeyPadValue.KEYPADVALUE_CLEAR:
				G_Text = "";
				txtQty.Text = "";
				return;
			case KeyPadValue.KEYPADVALUE_OK:
				// Unlike btn_Click, this trims whitespace before the empty check.
				if (G_EmptyChk && string.IsNullOrEmpty(txtQty.Text.Trim()))
				{
					ShowEmptyChkMsg();
					return;
				}
				double result;
				// A percentage over 100 is refused and the dialog stays open. Lower values pass
				// with no other range check.
				if (G_basqty == BASQTY.Percentage && double.TryParse(txtQty.Text, out result) && result > 100.0)
				{
					using (F_BAS_MESSAGE f_BAS_MESSAGE = new F_BAS_MESSAGE("Error", "Maximum percentage is 100%"))
					{
						f_BAS_MESSAGE.ShowDialog();
					}
					return;
				}
				// PASSWORD, ETC and CUSTOMERINFO return an empty string for an empty box, while
				// every other type returns "0".
				if (string.IsNullOrEmpty(txtQty.Text.Trim()))
				{
					if (G_basqty == BASQTY.PASSWORD)
					{
						Result = "";
					}
					else if (G_basqty == BASQTY.ETC)
					{
						Result = "";
					}
					else if (G_basqty == BASQTY.CUSTOMERINFO)
					{
						Result = "";
					}
					else
					{
						Result = "0";
					}
				}
				else
				{
					Result = txtQty.Text.Replace(",", "");
				}
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
				return;
			}
			// Keypad digits follow the same length cap and four-character password auto-close as
			// btn_Click.
			if (G_Text.Length >= G_MaxLen)
			{
				if (G_basqty == BASQTY.PASSWORD)
				{
					Result = txtQty.Text;
					base.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
				return;
			}
			G_Text += e.KeyPadStringValue;
			txtQty.Text = G_Text;
			txtQty.Select(txtQty.TextLength, 0);
			if (G_basqty == BASQTY.PASSWORD && G_Text.Length == 4)
			{
				Result = txtQty.Text;
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		/// <summary>
		/// Removes the last raw character and redisplays it. Because G_Text is shown directly, the
		/// formatted view returns through TextChanged.
		/// </summary>
		private void pbImgButton1_Click(object sender, EventArgs e)
		{
			if (G_Text.Length > 0)
			{
				G_Text = G_Text.Substring(0, G_Text.Length - 1);
				txtQty.Text = G_Text;
				txtQty.Select(txtQty.TextLength, 0);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// Titles longer than 15 characters switch to a smaller font, and nothing restores the
		/// larger one.
		/// </summary>
		private void lblTitle_TextChanged(object sender, EventArgs e)
		{
			if (lblTitle.Text.Length > 15)
			{
				lblTitle.Font = new System.Drawing.Font("Tahoma", 11.25f, FontStyle.Bold);
			}
		}

		/// <summary>
		/// Clicking a title of "Table #" or "Pager #" swaps it for the other and stores the choice
		/// in TablePagerNo for the caller. Other titles do nothing.
		/// </summary>
		private void lblTitle_Click(object sender, EventArgs e)
		{
			if (TablePagerNo == "Table #")
			{
				lblTitle.Text = "Pager #";
				TablePagerNo = "Pager #";
			}
			else if (TablePagerNo == "Pager #")
			{
				lblTitle.Text = "Table #";
				TablePagerNo = "Table #";
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The sample texts set here are replaced: the title by the constructors and the box by
		/// Load. Handlers are attached after those texts, so the samples never trigger TextChanged
		/// logic.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZENMETOR.Util.F_BAS_QTY));
			txtQty = new System.Windows.Forms.TextBox();
			u_BAS_NUMLOCK_N1 = new ZENMETOR.Util.BASE.U_BAS_NUMLOCK_N();
			pnlCenter = new POSPanel();
			pbImgButton1 = new POSBANK.CustomControl.Buttons.PBImgButton();
			posPanel9 = new POSPanel();
			posPanel8 = new POSPanel();
			posPanel4 = new POSPanel();
			posPanel5 = new POSPanel();
			posPanel6 = new POSPanel();
			posPanel7 = new POSPanel();
			pnlCenterTop = new POSPanel();
			posPanel3 = new POSPanel();
			posPanel2 = new POSPanel();
			posPanel1 = new POSPanel();
			lblTitle = new System.Windows.Forms.Label();
			posPanel11 = new POSPanel();
			pictureBox2 = new System.Windows.Forms.PictureBox();
			posPanel13 = new POSPanel();
			posPanel12 = new POSPanel();
			lblMessage = new POSLabel();
			btnClose = new POSBANK.CustomControl.Buttons.PBIconButton();
			pnlCenter.SuspendLayout();
			posPanel4.SuspendLayout();
			pnlCenterTop.SuspendLayout();
			posPanel11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
			SuspendLayout();
			txtQty.CausesValidation = false;
			txtQty.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtQty.Font = new System.Drawing.Font("Arial", 28f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			txtQty.Location = new System.Drawing.Point(23, 11);
			txtQty.Name = "txtQty";
			txtQty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtQty.Size = new System.Drawing.Size(165, 50);
			txtQty.TabIndex = 24;
			txtQty.TabStop = false;
			txtQty.Text = "123456";
			txtQty.TextChanged += new System.EventHandler(txtQty_TextChanged);
			txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty_KeyPress);
			u_BAS_NUMLOCK_N1.BackColor = System.Drawing.Color.Transparent;
			u_BAS_NUMLOCK_N1.Location = new System.Drawing.Point(14, 65);
			u_BAS_NUMLOCK_N1.Name = "u_BAS_NUMLOCK_N1";
			u_BAS_NUMLOCK_N1.Size = new System.Drawing.Size(253, 327);
			u_BAS_NUMLOCK_N1.TabIndex = 31;
			u_BAS_NUMLOCK_N1.POSKeyPadClick += new ZENMETOR.Util.BASE.U_BAS_NUMLOCK_N.POSKeyPadClickHandler(u_BAS_NUMLOCK_N1_POSKeyPadClick);
			u_BAS_NUMLOCK_N1.Enter += new System.EventHandler(btnNum_Enter);
			pnlCenter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pnlCenter.BackColor = System.Drawing.Color.White;
			pnlCenter.ColumnsPerRow = 0;
			pnlCenter.Controls.Add(pbImgButton1);
			pnlCenter.Controls.Add(txtQty);
			pnlCenter.Controls.Add(u_BAS_NUMLOCK_N1);
			pnlCenter.Controls.Add(posPanel9);
			pnlCenter.Controls.Add(posPanel8);
			pnlCenter.Controls.Add(posPanel4);
			pnlCenter.Controls.Add(pnlCenterTop);
			pnlCenter.Export = false;
			pnlCenter.Location = new System.Drawing.Point(7, 42);
			pnlCenter.Name = "pnlCenter";
			pnlCenter.Row = 0;
			pnlCenter.Size = new System.Drawing.Size(281, 401);
			pnlCenter.TabIndex = 199;
			pnlCenter.WidthPercent = 0;
			pbImgButton1.BackColor = System.Drawing.Color.Gainsboro;
			pbImgButton1.BaseColor = System.Drawing.Color.FromArgb(194, 194, 194);
			pbImgButton1.Image = (System.Drawing.Image)resources.GetObject("pbImgButton1.Image");
			pbImgButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			pbImgButton1.LanguageID = "";
			pbImgButton1.Location = new System.Drawing.Point(194, 11);
			pbImgButton1.Name = "pbImgButton1";
			pbImgButton1.Radius = 3;
			pbImgButton1.Size = new System.Drawing.Size(64, 50);
			pbImgButton1.TabIndex = 198;
			pbImgButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			pbImgButton1.Click += new System.EventHandler(pbImgButton1_Click);
			pbImgButton1.Enter += new System.EventHandler(btnNum_Enter);
			posPanel9.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel9.BackgroundImage");
			posPanel9.ColumnsPerRow = 0;
			posPanel9.Dock = System.Windows.Forms.DockStyle.Right;
			posPanel9.Export = false;
			posPanel9.Location = new System.Drawing.Point(264, 17);
			posPanel9.Name = "posPanel9";
			posPanel9.Row = 0;
			posPanel9.Size = new System.Drawing.Size(17, 367);
			posPanel9.TabIndex = 202;
			posPanel9.WidthPercent = 0;
			posPanel8.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel8.BackgroundImage");
			posPanel8.ColumnsPerRow = 0;
			posPanel8.Dock = System.Windows.Forms.DockStyle.Left;
			posPanel8.Export = false;
			posPanel8.Location = new System.Drawing.Point(0, 17);
			posPanel8.Name = "posPanel8";
			posPanel8.Row = 0;
			posPanel8.Size = new System.Drawing.Size(17, 367);
			posPanel8.TabIndex = 201;
			posPanel8.WidthPercent = 0;
			posPanel4.ColumnsPerRow = 0;
			posPanel4.Controls.Add(posPanel5);
			posPanel4.Controls.Add(posPanel6);
			posPanel4.Controls.Add(posPanel7);
			posPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			posPanel4.Export = false;
			posPanel4.Location = new System.Drawing.Point(0, 384);
			posPanel4.Name = "posPanel4";
			posPanel4.Row = 0;
			posPanel4.Size = new System.Drawing.Size(281, 17);
			posPanel4.TabIndex = 200;
			posPanel4.WidthPercent = 0;
			posPanel5.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel5.BackgroundImage");
			posPanel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			posPanel5.ColumnsPerRow = 0;
			posPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			posPanel5.Export = false;
			posPanel5.Location = new System.Drawing.Point(17, 0);
			posPanel5.Name = "posPanel5";
			posPanel5.Row = 0;
			posPanel5.Size = new System.Drawing.Size(247, 17);
			posPanel5.TabIndex = 3;
			posPanel5.WidthPercent = 0;
			posPanel6.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel6.BackgroundImage");
			posPanel6.ColumnsPerRow = 0;
			posPanel6.Dock = System.Windows.Forms.DockStyle.Right;
			posPanel6.Export = false;
			posPanel6.Location = new System.Drawing.Point(264, 0);
			posPanel6.Name = "posPanel6";
			posPanel6.Row = 0;
			posPanel6.Size = new System.Drawing.Size(17, 17);
			posPanel6.TabIndex = 1;
			posPanel6.WidthPercent = 0;
			posPanel7.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel7.BackgroundImage");
			posPanel7.ColumnsPerRow = 0;
			posPanel7.Dock = System.Windows.Forms.DockStyle.Left;
			posPanel7.Export = false;
			posPanel7.Location = new System.Drawing.Point(0, 0);
			posPanel7.Name = "posPanel7";
			posPanel7.Row = 0;
			posPanel7.Size = new System.Drawing.Size(17, 17);
			posPanel7.TabIndex = 0;
			posPanel7.WidthPercent = 0;
			pnlCenterTop.ColumnsPerRow = 0;
			pnlCenterTop.Controls.Add(posPanel3);
			pnlCenterTop.Controls.Add(posPanel2);
			pnlCenterTop.Controls.Add(posPanel1);
			pnlCenterTop.Dock = System.Windows.Forms.DockStyle.Top;
			pnlCenterTop.Export = false;
			pnlCenterTop.Location = new System.Drawing.Point(0, 0);
			pnlCenterTop.Name = "pnlCenterTop";
			pnlCenterTop.Row = 0;
			pnlCenterTop.Size = new System.Drawing.Size(281, 17);
			pnlCenterTop.TabIndex = 199;
			pnlCenterTop.WidthPercent = 0;
			posPanel3.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel3.BackgroundImage");
			posPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			posPanel3.ColumnsPerRow = 0;
			posPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			posPanel3.Export = false;
			posPanel3.Location = new System.Drawing.Point(17, 0);
			posPanel3.Name = "posPanel3";
			posPanel3.Row = 0;
			posPanel3.Size = new System.Drawing.Size(247, 17);
			posPanel3.TabIndex = 3;
			posPanel3.WidthPercent = 0;
			posPanel2.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel2.BackgroundImage");
			posPanel2.ColumnsPerRow = 0;
			posPanel2.Dock = System.Windows.Forms.DockStyle.Right;
			posPanel2.Export = false;
			posPanel2.Location = new System.Drawing.Point(264, 0);
			posPanel2.Name = "posPanel2";
			posPanel2.Row = 0;
			posPanel2.Size = new System.Drawing.Size(17, 17);
			posPanel2.TabIndex = 1;
			posPanel2.WidthPercent = 0;
			posPanel1.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel1.BackgroundImage");
			posPanel1.ColumnsPerRow = 0;
			posPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			posPanel1.Export = false;
			posPanel1.Location = new System.Drawing.Point(0, 0);
			posPanel1.Name = "posPanel1";
			posPanel1.Row = 0;
			posPanel1.Size = new System.Drawing.Size(17, 17);
			posPanel1.TabIndex = 0;
			posPanel1.WidthPercent = 0;
			lblTitle.BackColor = System.Drawing.Color.Transparent;
			lblTitle.Font = new System.Drawing.Font("Tahoma", 13.25f, System.Drawing.FontStyle.Bold);
			lblTitle.ForeColor = System.Drawing.Color.White;
			lblTitle.Location = new System.Drawing.Point(12, 6);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new System.Drawing.Size(178, 29);
			lblTitle.TabIndex = 341;
			lblTitle.Text = "123456789012345";
			lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblTitle.TextChanged += new System.EventHandler(lblTitle_TextChanged);
			lblTitle.Click += new System.EventHandler(lblTitle_Click);
			posPanel11.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			posPanel11.BackColor = System.Drawing.Color.White;
			posPanel11.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel11.BackgroundImage");
			posPanel11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			posPanel11.ColumnsPerRow = 0;
			posPanel11.Controls.Add(pictureBox2);
			posPanel11.Controls.Add(posPanel13);
			posPanel11.Controls.Add(posPanel12);
			posPanel11.Controls.Add(lblMessage);
			posPanel11.Export = false;
			posPanel11.Location = new System.Drawing.Point(7, 446);
			posPanel11.Name = "posPanel11";
			posPanel11.Row = 0;
			posPanel11.Size = new System.Drawing.Size(281, 55);
			posPanel11.TabIndex = 342;
			posPanel11.WidthPercent = 0;
			pictureBox2.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox2.BackgroundImage");
			pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			pictureBox2.Location = new System.Drawing.Point(15, 10);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(30, 33);
			pictureBox2.TabIndex = 4;
			pictureBox2.TabStop = false;
			posPanel13.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel13.BackgroundImage");
			posPanel13.ColumnsPerRow = 0;
			posPanel13.Dock = System.Windows.Forms.DockStyle.Right;
			posPanel13.Export = false;
			posPanel13.Location = new System.Drawing.Point(263, 0);
			posPanel13.Name = "posPanel13";
			posPanel13.Row = 0;
			posPanel13.Size = new System.Drawing.Size(18, 55);
			posPanel13.TabIndex = 12;
			posPanel13.WidthPercent = 0;
			posPanel12.BackgroundImage = (System.Drawing.Image)resources.GetObject("posPanel12.BackgroundImage");
			posPanel12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			posPanel12.ColumnsPerRow = 0;
			posPanel12.Dock = System.Windows.Forms.DockStyle.Left;
			posPanel12.Export = false;
			posPanel12.Location = new System.Drawing.Point(0, 0);
			posPanel12.Name = "posPanel12";
			posPanel12.Row = 0;
			posPanel12.Size = new System.Drawing.Size(18, 55);
			posPanel12.TabIndex = 11;
			posPanel12.WidthPercent = 0;
			lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblMessage.BackColor = System.Drawing.Color.Transparent;
			lblMessage.Export = false;
			lblMessage.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblMessage.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
			lblMessage.IsFlexible = false;
			lblMessage.Location = new System.Drawing.Point(51, 10);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new System.Drawing.Size(212, 36);
			lblMessage.TabIndex = 10;
			lblMessage.Tag = "";
			lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btnClose.BackColor = System.Drawing.Color.Transparent;
			btnClose.Icon = (System.Drawing.Image)resources.GetObject("btnClose.Icon");
			btnClose.LanguageID = "";
			btnClose.Location = new System.Drawing.Point(232, 6);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(55, 34);
			btnClose.TabIndex = 340;
			btnClose.Click += new System.EventHandler(btnClose_Click);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			base.ClientSize = new System.Drawing.Size(293, 506);
			ControlBox = false;
			base.Controls.Add(posPanel11);
			base.Controls.Add(lblTitle);
			base.Controls.Add(btnClose);
			base.Controls.Add(pnlCenter);
			Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = "F_BAS_QTY";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Load += new System.EventHandler(F_BAS_QTY_Load);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(F_BAS_QTY_KeyPress);
			pnlCenter.ResumeLayout(false);
			pnlCenter.PerformLayout();
			posPanel4.ResumeLayout(false);
			pnlCenterTop.ResumeLayout(false);
			posPanel11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
			ResumeLayout(false);
		}
	}
}
