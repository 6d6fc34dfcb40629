/*
 * Shows a modal text-entry dialog with an on-screen keyboard and returns the typed text through
 * RES. The caller picks a constructor to set the length limit and options, sets Text for the
 * title, then reads DialogResult and RES after ShowDialog. OK returns DialogResult.OK and can be
 * blocked by a minimum-length check. The Cancel button returns Abort and the close icon returns
 * Cancel; both clear the text first, so RES is then empty.
 */
using ZENMETOR.Util.BASE;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public partial class F_INPUTTEXT : POSForm
    {
        [System.ComponentModel.Category("POSProperty"), System.ComponentModel.Description("BASH Code")]
        public string RES { get { return txtInput.Text; } set { txtInput.Text = value; } }

        /// <summary>
        /// Only the four-argument constructor sets required and minLength; every other constructor
        /// leaves them at false and 0, so OK is never blocked.
        /// </summary>
        private Boolean required;
        private int minLength;
        public F_INPUTTEXT()
        {
            InitializeComponent();
        }

        public F_INPUTTEXT(int maxlength)
        {
            InitializeComponent();

            txtInput.MaxLength = maxlength;
        }

        public F_INPUTTEXT(int maxlength, bool Noenter)
        {
            InitializeComponent();
            txtInput.MaxLength = maxlength;
            txtInput.NoEnter = Noenter;
        }

        public F_INPUTTEXT(int maxlength, int minLength, bool required, bool canCancel = true)
        {
            this.InitializeComponent();

            this.txtInput.MaxLength = maxlength;

            this.required = required;
            this.minLength = minLength;

            // canCancel hides both the close icon and the Cancel button, which leaves OK as the
            // only way out.
            this.btnClose.Visible = this.pbButton1.Visible = canCancel;


        }

        public F_INPUTTEXT(int maxlength, string text)
        {
            InitializeComponent();
            txtInput.MaxLength = maxlength;
            txtInput.Text = text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only spaces are removed before counting, so "a b " has a length of 2; with minLength
            // 3 the message is shown and the dialog stays open.
            if (this.required && this.txtInput.Text.Replace(" ", "").Length < this.minLength)
            {
                using (F_BAS_MESSAGE f = new F_BAS_MESSAGE("", string.Format(clsConfig.getmsg("7844"), this.minLength)))
                    f.ShowDialog();

                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.txtInput.Text = "";
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void F_INPUTTEXT_Load(object sender, EventArgs e)
        {
            // Moves the dialog 109 pixels below where it was first placed.
            this.Location = new Point(Location.X, Location.Y + 109);
            // This runs at Load, so it shows the MaxLength that the constructor set.
            lbMaxlength.Text = "/  " + txtInput.MaxLength.ToString();
            lbLength.Text = "0";
			// Hooking this form makes the keyboard's keys type into txtInput, which gets focus on
			// the next line.
			pbVirtualKeyboard1.StartHook(this);
            txtInput.Focus();
            this.txtInput.SelectAll();
            // The title label copies the form's Text, so the caller must set Text before showing
            // the dialog.
            this.lblTitle.Text = this.Text;

        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            // TextLength counts spaces, unlike the OK check.
            lbLength.Text = txtInput.TextLength.ToString();

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.txtInput.Text = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
