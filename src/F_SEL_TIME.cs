/*
 * Shows a time-of-day picker for the date in the DateTime passed in, keeping the result in g_dt.
 * The dialog has a 12-hour hour box, a minute box that steps by five and an AM/PM button. Typing,
 * the up/down buttons and the AM/PM button all end in FN_Refresh, which rebuilds g_dt from the
 * three shown texts. OK and Close only set DialogResult, and the caller then reads g_dt.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public partial class F_SEL_TIME : POSForm
    {
        /// <summary>
        /// Updated on each valid edit, so after Cancel it may already hold a changed time.
        /// </summary>
        public DateTime g_dt;
        // A culture with no AM/PM designators (ar-SA under Mono, for one) would leave the AM/PM button
        // blank and lose PM in its 12-hour text, so that one shows and parses the invariant
        // "AM"/"PM".
        private readonly CultureInfo ampmCulture =
            CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator == "" || CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator == ""
                ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;

        public F_SEL_TIME(DateTime dt)
        {
            this.InitializeComponent();

            // Round-tripping through the culture's general format drops fractions of a second but
            // keeps whole seconds.
            this.g_dt = Convert.ToDateTime(dt.ToString(ampmCulture), ampmCulture);

            if (clsConfig.CFLang != "KOR")
            {
                // btnAPM is the first child added to flpTime, so moving it to index 3 puts it
                // after the minutes instead of before the hour.
                var ctr = flpTime.Controls[0];
                flpTime.Controls.SetChildIndex(ctr, 3);
            }
        }

        private void F_SEL_TIME_Load(object sender, EventArgs e)
        {
            this.FN_Time_Refresh();
        }

        private void FN_Time_Refresh()
        {
            // Setting these boxes raises their TextChanged handlers, which call FN_Refresh, so
            // g_dt ends at the floored minute with zero seconds.
            this.btnAPM.Text = g_dt.ToString("tt", ampmCulture);
            this.txtHour.Text = g_dt.ToString("hh");
            // Integer division floors to a multiple of five: 37 / 5 = 7, and 7 * 5 = 35.
            this.txtMin.Text = Convert.ToString((Convert.ToInt32(g_dt.ToString("mm")) / 5) * 5);
            this.txtMin.Text = this.getTwoDigit(this.txtMin.Text);

        }

        private void FN_Refresh()
        {
            try
            {
                if (this.btnAPM.Text != "" && this.txtHour.Text != "" && this.txtMin.Text != "")
                {
                    // Rebuilds the value from the date part plus designator, hour and minute, so
                    // seconds always become zero. Parsing uses the culture of the designator. On
                    // failure the catch leaves g_dt unchanged.
                    this.g_dt = Convert.ToDateTime(
                    this.g_dt.ToString("yyyy-MM-dd ", ampmCulture) + this.btnAPM.Text + " " + this.txtHour.Text + ":" + this.txtMin.Text, ampmCulture);
                }
            }
            catch
            {
            }
        }

        #region - txt Event -

        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Wraps 13 to 01 and 0 to 12 without changing the designator, and setting Text
                // re-enters this handler with the new value. Empty or non-numeric text throws, and
                // the empty catch leaves g_dt unchanged.
                if (Convert.ToInt32(this.txtHour.Text) >= 13)
                {
                    this.txtHour.Text = "01";
                }
                else if (Convert.ToInt32(this.txtHour.Text) <= 0)
                {
                    this.txtHour.Text = "12";
                }

                this.FN_Refresh();
            }
            catch
            {
            }
        }

        private void txtMin_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Wraps 60 to 00, and -5 (one step down from 00) to 55.
                if (Convert.ToInt32(this.txtMin.Text) >= 60)
                {
                    this.txtMin.Text = "00";
                }
                else if (Convert.ToInt32(this.txtMin.Text) <= -1)
                {
                    this.txtMin.Text = "55";
                }

                this.FN_Refresh();
            }
            catch
            {
            }
        }

        private void AmPm()
        {
            // Adding 12 hours gives the other designator. Because FN_Refresh then copies that
            // designator into g_dt, the next click flips it back.
            if (btnAPM.Text == this.g_dt.ToString("tt", ampmCulture))
            {
                btnAPM.Text = this.g_dt.AddHours(12).ToString("tt", ampmCulture);
            }
        }

        #endregion

        #region - Common Event -

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_H_up_MouseUp(object sender, MouseEventArgs e)
        {
            // The "0" prefix makes an empty box parse as 0, so it steps to 1. Stepping up from 12
            // gives 13, which txtHour_TextChanged wraps to 01.
            this.txtHour.Text = Convert.ToString(Convert.ToInt16("0" + this.txtHour.Text) + 1);
            this.txtHour.Text = this.getTwoDigit(this.txtHour.Text);

            this.FN_Refresh();
        }

        private void btn_H_down_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtHour.Text = Convert.ToString(Convert.ToInt16("0" + this.txtHour.Text) - 1);
            this.txtHour.Text = this.getTwoDigit(this.txtHour.Text);

            this.FN_Refresh();
        }

        private void btn_M_up_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtMin.Text = Convert.ToString((Convert.ToInt16("0" + this.txtMin.Text) + 5));
            this.txtMin.Text = this.getTwoDigit(this.txtMin.Text);

            this.FN_Refresh();
        }

        private void btn_M_down_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtMin.Text = Convert.ToString((Convert.ToInt16("0" + this.txtMin.Text) - 5));
            this.txtMin.Text = this.getTwoDigit(this.txtMin.Text);

            this.FN_Refresh();
        }

        private void btnOK_MouseClick(object sender, MouseEventArgs e)
        {
            // Syncs g_dt before the dialog closes, so the caller reads the shown time.
            this.FN_Refresh();
            this.DialogResult = DialogResult.OK;
        }

        private void btnAPM_Click(object sender, EventArgs e)
        {
            this.AmPm();
            this.FN_Refresh();
        }

        private string getTwoDigit(string str)
        {
            // Pads only one-character text, so "7" becomes "07" and "-5" stays as it is.
            if (str.Length == 1)
            {
                str = "0" + str;
            }

            return str;
        }
        #endregion
    }
}
