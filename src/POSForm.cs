using System;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
	/// <summary>
	/// Base form of the library's dialogs. Key events reach the form before the focused control
	/// (KeyPreview), so the dialogs' form-level KeyDown/KeyPress handlers see Enter, Escape and
	/// card-reader input while a text box has the focus.
	/// </summary>
	public class POSForm : Form
	{
		private bool m_cancallrefresh = true;

		public POSForm()
		{
			this.KeyPreview = true;
		}

		/// <summary>
		/// When true the form repaints itself each time it is activated. A dialog can clear it
		/// after load to skip those repaints.
		/// </summary>
		public bool CanCallRefersh
		{
			get { return m_cancallrefresh; }
			set { m_cancallrefresh = value; }
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			if (m_cancallrefresh)
			{
				this.Refresh();
			}
		}
	}
}
