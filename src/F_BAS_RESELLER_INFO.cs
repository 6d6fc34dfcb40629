/*
 * Shows the agent, agent name and agent phone from the RegInfo given to the constructor in three
 * disabled text boxes, filled when the form loads. Other controls close the form, open a help-desk
 * form modally, or start the browser.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using POPsMiddleEast_Certify.Model;
using POPsMiddleEast_Certify.Helper;

namespace ZENMETOR.Util
{
    public partial class F_BAS_RESELLER_INFO : POSForm
    {
        #region Declaration
        RegInfo Info;
        #endregion
        public F_BAS_RESELLER_INFO(RegInfo info)
        {
            InitializeComponent();
            this.Info = info;
        }

        private void F_BAS_RESELLER_INFO_Load(object sender, EventArgs e)
        {
            this.LoadRegistrationInfo();
        }

        private void LoadRegistrationInfo()
        {
            // A null Info, or a null field within it, shows as an empty box instead of throwing.
            txtReseller.Text = Info?.Agent ?? "";
            txtAgentName.Text = Info?.AgentName ?? "";
            txtAgentPhone.Text = Info?.AgentPhone ?? "";
        }


        private void btnClose_MouseClick(object sender, MouseEventArgs e) => this.Close();

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any failure to start the browser is swallowed, so the form stays open.
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor-site.example/");
            }
            catch { }
        }

        private void btnHelpDesk_Click(object sender, EventArgs e)
        {
            // The using block disposes the help-desk form once ShowDialog returns.
            using (var f = new F_BAS_HELPDESK_FORM())
            {
                f.ShowDialog();
            }
        }
    }
}
