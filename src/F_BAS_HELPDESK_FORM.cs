/*
 * Collects a help-desk request: a subject chosen from a combo that is filled on load with five
 * localized messages, plus name, phone, email and free text. On Send, the name, phone and contents
 * must be non-empty after trimming, and the email may be blank. If any of them is empty, an error
 * dialog shows and nothing is sent. A valid request goes to CallBacks.OnHelpDiskRequest while a
 * wait dialog is up, and a success or error message follows. The public properties return the
 * field values that are sent, all trimmed except Subject.
 */
using System;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public partial class F_BAS_HELPDESK_FORM : POSForm
    {
        public string Subject { get { return this.cmbSubject.Text; } }
        public string ClientName { get { return this.txtName.Text.Trim(); } }
        public string ClientPhone { get { return this.txtPhone.Text.Trim(); } }
        public string ClientEmail { get { return this.txtEmail.Text.Trim(); } }
        public string Content { get { return this.txtContents.Text.Trim(); } }

        public F_BAS_HELPDESK_FORM()
        {
            InitializeComponent();
        }

        private void F_BAS_HELPDESK_FORM_Load(object sender, EventArgs e)
        {
            InitSubjectCombo();
        }

        #region Function

        private void InitSubjectCombo()
        {
            cmbSubject.Items.Add(clsConfig.getmsg("6877"));
            cmbSubject.Items.Add(clsConfig.getmsg("6878"));
            cmbSubject.Items.Add(clsConfig.getmsg("6879"));
            cmbSubject.Items.Add(clsConfig.getmsg("6880"));
            cmbSubject.Items.Add(clsConfig.getmsg("5199"));

            // Selecting the first item right after filling the list means Subject is never empty
            // once the form has loaded.
            this.cmbSubject.SelectedIndex = 0;
        }

        #endregion

        private void btnClose_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        #region Event
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Because the properties trim, input made only of spaces counts as missing here.
            if (ClientName.Length == 0 || ClientPhone.Length == 0 || Content.Length == 0)
            {
                using (F_BAS_MESSAGE msg = new F_BAS_MESSAGE("Error", "There are some missing fields!"))
                {
                    msg.ShowDialog();
                }
                return;
            }

            F_BAS_WAIT_PROGRESS wt = new F_BAS_WAIT_PROGRESS();
            try
            {
                wt.FN_Show();
                // With no handler attached, the null-conditional skips the call and the success
                // message still appears.
                CallBacks.OnHelpDiskRequest?.Invoke(Subject, ClientName, ClientPhone, ClientEmail, Content);
                using (F_BAS_MESSAGE msg = new F_BAS_MESSAGE("Done", "Your request has been submitted successfully"))
                {
                    msg.ShowDialog();
                }
            }
            catch (Exception subEx)
            {
                // Any exception thrown by the handler lands here, and its message fills both the
                // title and the body of the dialog.
                using (F_BAS_MESSAGE msg = new F_BAS_MESSAGE(subEx.Message, " Error: " + subEx.Message))
                {
                    msg.ShowDialog();
                }
            }
            finally
            {
                // Running in finally closes and frees the wait dialog whether the request
                // succeeded or failed.
                wt.FN_Close();
                wt.Dispose();
            }
        }
        #endregion
    }
}
