/*
 * Implements the employee login dialog. A four-digit PIN is typed through the form's key handler,
 * the on-screen keypad or a card swipe, and collects in the hidden txtPW box. When four digits are
 * in, or on Enter or the login key, the PIN is checked against the database. Success sets
 * DialogResult to OK, which ends the modal dialog, after storing the employee code either in
 * clsUtil or in EmpCode, depending on Security. Clicking the logo opens a SignalR connection and
 * shows a random ID; a remote command carrying that ID can trigger the LogAsPosbank login.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Data;
using System.IO;
using System.Text;
using POPsServiceClient;
using RegistrationHelpers.Models;
using RegistrationHelpers;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Reflection;

namespace ZENMETOR.Util
{
    /// <summary>
    /// The caller reads DialogResult, then EmpCode and the Is*Password / OpenedViaSignalR flags, to
    /// learn which login path succeeded. It implements ICommandReceiver so the SignalR manager
    /// created in InitSignalR can deliver remote commands back to this form.
    /// </summary>
    public class F_LOGIN : Form, ICommandReceiver
    {
        /// <summary>
        /// Only the single-argument constructor sets this to true. When true, Load skips payment
        /// device setup and hides the help button.
        /// </summary>
        public bool boolFromSafeMode = false;

        /// <summary>
        /// Set only by the (pos, Ks) constructor when Ks is false; true unless the certify ini
        /// holds "1".
        /// </summary>
        private bool isDemo;
        /// <summary>
        /// The flags below are set by LogAsAdmin, LogAsPosbank and LogAsMaster. At most one of them
        /// is set before the dialog returns OK.
        /// </summary>
        public bool IsAdminPassword { get; set; }
        public bool IsPosbankPassword { get; set; }
        public bool IsMasterPassword { get; set; }
        public bool OpenedViaSignalR { get; set; }

        /// <summary>
        /// Filled only when Security is "B". The other path stores the code through
        /// clsUtil.setempno instead, so callers must read the store that matches the mode they
        /// passed.
        /// </summary>
        private string m_strEmpCode = string.Empty;
        public string EmpCode { get { return m_strEmpCode; } }
        private CardParser m_cp = new CardParser();
        /// <summary>
        /// 1 means keystrokes are appended to the password. 0 means F_LOGIN_KeyPress swallows
        /// non-card keys; it is set after a card read error and reset to 1 by a keypad press, a
        /// click on the text box, or InitPassword.
        /// </summary>
        private int G_Focus = 1;
        /// <summary>
        /// "B" selects the security-grade path in btnLOGON_Click and EmpCardchk; any other value
        /// stores the employee through clsUtil.
        /// </summary>
        private string Security = "P";
        /// <summary>
        /// Buffer for card-swipe characters. It grows from the start sentinel until Enter arrives
        /// after the end sentinel, and is then replaced by the parsed PAN.
        /// </summary>
        private string g_text = string.Empty;
        private string certify_path = Path.Combine(Application.StartupPath, "Pos_Certify.ini");

        /// <summary>
        /// Created by InitSignalR; stays null until the logo is clicked, and is set back to null if
        /// connecting throws.
        /// </summary>
        private POPsServiceClient.SignalRManager signalManager;
        private bool IsSignalRConnected = false;
        /// <summary>
        /// Binary semaphore (initial and maximum count 1) that serializes InitSignalR. Two fast
        /// logo clicks therefore connect one after another, and the second closes the first
        /// manager.
        /// </summary>
        private System.Threading.SemaphoreSlim signalRLock = new System.Threading.SemaphoreSlim(1, 1);
        private string SignalRUsername = "$temp_loginscreen";
        /// <summary>
        /// Six-digit code shown in lblRndText; a remote open-backoffice command must echo it
        /// exactly. It is regenerated on every logo click.
        /// </summary>
        private string signalrID;

        /// <summary>
        /// Safe-mode constructor: the demo label is always hidden and the version comes from the
        /// running application.
        /// </summary>
        public F_LOGIN(string pos)
        {
            InitializeComponent();
            Security = pos;
            lblDemo.Visible = false;
            lbVer.Text = "Ver. " + Application.ProductVersion;
            this.boolFromSafeMode = true;
        }

        public F_LOGIN(string pos, bool Ks)
        {
            InitializeComponent();
            Security = pos;

            // Ks true skips the certification check entirely. Otherwise the demo label is shown
            // unless Start_Pos_Certify reads exactly "1"; a missing file or key counts as demo.
            if (Ks)
            {
                lblDemo.Visible = false;

            }
            else
            {
                if (clsUtil.readini(certify_path, "POS_CERTIFY", "Start_Pos_Certify") == "1") isDemo = false; else isDemo = true;
                if (isDemo == false)
                {
                    lblDemo.Visible = false;

                }
                else
                {
                    lblDemo.Visible = true;
                }
            }
        }

        /// <summary>
        /// The caller decides the demo label, version text and extra caption directly, without
        /// reading the certify ini.
        /// </summary>
        public F_LOGIN(string pos, string version, bool showDemoText, string addtionalText = "")
        {
            InitializeComponent();
            Security = pos;

            if (showDemoText)
            {
                this.lblDemo.Visible = true;
            }
            else
            {
                this.lblDemo.Visible = false;
            }

            lblAdditional.Text = addtionalText;
            lbVer.Text = "Ver. " + version;
            lblYear.Text = "2024";
        }

        #region UI

        private void txtPW_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the box strips any carriage return that got into the text, so the PIN
            // looked up is digits only.
            if (e.KeyCode == Keys.Enter)
            {
                this.txtPW.Text = txtPW.Text.Replace("\r", string.Empty);
                //txtPW에 입력된 \r제거



                btnLOGON_Click(null, null);
            }
        }

        private void txtPW_TextChanged(object sender, EventArgs e)
        {
            int res = 0;

            // Runs only while the text parses as an integer. When the text is cleared to "",
            // nothing here runs, so code that clears the text also clears the mark icons itself
            // (see InitPassword).
            if (int.TryParse(txtPW.Text, out res))
            {
                this.pwMark0.Icon = null;
                this.pwMark1.Icon = null;
                this.pwMark2.Icon = null;
                this.pwMark3.Icon = null;


                // Fills one mark per digit, up to four. Each pass calls showCusor(i), so the last
                // call wins: with 2 digits the final call is showCusor(1), which puts the cursor
                // image on pwMark2, the next empty slot.
                int readCount = txtPW.Text.Length;

                for (int i = 0; i < readCount; i++)
                {
                    if (i > 3)
                        break;

                    // Controls are looked up by name ("pwMark0".."pwMark3"); renaming those
                    // controls would silently skip the icon update.
                    var ctrl = this.Controls["pwMark" + i.ToString()];
                    if (ctrl is POSBANK.CustomControl.Buttons.PBIconButton)
                    {
                        ((POSBANK.CustomControl.Buttons.PBIconButton)ctrl).Icon = Properties.Resources.pwicon;
                        showCusor(i);
                    }
                }

                // The fourth digit submits automatically; a key or keypad press is not needed.
                if (txtPW.TextLength == 4)
                {
                    btnLOGON_Click(null, null);
                }

            }
        }

        /// <summary>
        /// showCusor(3) clears every cursor image while the lookup runs. An empty result from
        /// GetEmployeeCodeByPassword means the password is unknown.
        /// </summary>
        private void btnLOGON_Click(object sender, EventArgs e)
        {
            showCusor(3);
            string empno = clsUtil.GetEmployeeCodeByPassword(txtPW.Text, clsUtil.getposid(), true, true);

            if (!string.IsNullOrEmpty(empno))
            {


                StringBuilder SBQUERY1 = new StringBuilder();
                // Counts EMPLOYEE_POS rows that allow this employee on this POS. A count of "0"
                // rejects the login even though the password is valid.
                SBQUERY1.AppendLine("SELECT COUNT(EMPLOYEE_CODE) FROM EMPLOYEE_POS WHERE EMPLOYEE_CODE='" + SqlText(empno) + "' AND POS_ID='" + clsUtil.getposid() + "'");
                string result = clsDBProcess.DBSelect(SBQUERY1.ToString(), true);
                if (result == "0")
                {
                    using (F_BAS_MESSAGE pop_UP = new F_BAS_MESSAGE("Error", clsConfig.getmsg(7960)))
                        pop_UP.ShowDialog();

                    InitPassword();

                    return;
                }
                else
                {
                    // Resolves the employee code again from the raw text, so empCode and empno
                    // come from the same password.
                    empno = txtPW.Text;
                    string empCode = clsUtil.GetEmployeeCodeByPassword(empno, clsUtil.getposid(), true, true);

                    if (this.Security == "B")
                    {
                        // When the SU/505 setting has HIDE "0", the database function F_SECURITY
                        // decides access. A result of "X" or "" means no grade and keeps the form
                        // open; any other value becomes the employee code. Otherwise the plain
                        // lookup result is accepted.
                        if (clsDBProcess.DBSelect(" SELECT HIDE FROM BAS_D WHERE BASH_CODE = 'SU' AND BASD_CODE = '505' ", true).Trim() == "0")
                        {
                            empCode = clsDBProcess.DBSelect(" SELECT dbo.F_SECURITY('" + SqlText(empno) + "' ,  'SU505', '" + clsUtil.getposid() + "')", true);

                            if (empCode != "X" && empCode != "")
                            {
                                m_strEmpCode = empCode;
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Does not have a login security grade", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                this.txtPW.Text = "";
                                G_Focus = 1;
                                txtPW.Focus();
                                return;
                            }
                        }
                        else
                        {
                            m_strEmpCode = empCode;
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {

                        // Non-"B" mode records the employee as both the current and the first
                        // employee in clsUtil, instead of in m_strEmpCode.
                        clsUtil.setempno(empCode);
                        clsUtil.setfirstempno(empCode);
                        this.DialogResult = DialogResult.OK;

                    }

                }
            }
            else
            {
                // Blank input only resets the marks, without an error popup; any other unknown
                // password shows "Incorrect Login" first.
                if (txtPW.Text.Trim() != string.Empty)
                {
                    using (F_BAS_MESSAGE pop_UP = new F_BAS_MESSAGE("Error", "Incorrect Login"))
                        pop_UP.ShowDialog();
                }

                InitPassword();

            }
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal: O'Neil becomes
            // O''Neil. Null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Parsed Time Limit
        /// </summary>
        private int CheckDayOfWeek(DataRow drData, ref DayOfWeek now, ref bool checkDay)
        {
            // Each weekday maps to one column (Monday FILED5, Tuesday FILED7, and so on to Sunday
            // FILED17) in the form "flag|limit". With "1|30" the method returns 30. With "0|30" it
            // sets checkDay to false and returns 0. If the flag is "1" but no numeric second part
            // follows, int.Parse throws.
            int time_Limit = 0;

            switch (now)
            {
                case DayOfWeek.Monday:
                    if (drData["FILED5"].ToString().Split('|')[0] != "1")
                    {
                        checkDay = false;
                    }
                    else
                    {
                        time_Limit = int.Parse(drData["FILED5"].ToString().Split('|')[1]);
                    }
                    break;

                case DayOfWeek.Tuesday:
                    if (drData["FILED7"].ToString().Split('|')[0] != "1")
                    {
                        checkDay = false;
                    }
                    else
                    {
                        time_Limit = int.Parse(drData["FILED7"].ToString().Split('|')[1]);
                    }
                    break;

                case DayOfWeek.Wednesday:
                    if (drData["FILED9"].ToString().Split('|')[0] != "1")
                    {
                        checkDay = false;
                    }
                    else
                    {
                        time_Limit = int.Parse(drData["FILED9"].ToString().Split('|')[1]);
                    }
                    break;

                case DayOfWeek.Thursday:
                    if (drData["FILED11"].ToString().Split('|')[0] != "1")
                    {
                        checkDay = false;
                    }
                    else
                    {
                        time_Limit = int.Parse(drData["FILED11"].ToString().Split('|')[1]);
                    }
                    break;

                case DayOfWeek.Friday:
                    if (drData["FILED13"].ToString().Split('|')[0] != "1")
                    {
                        checkDay = false;
                    }
                    else
                    {
                        time_Limit = int.Parse(drData["FILED13"].ToString().Split('|')[1]);
                    }
                    break;

                case DayOfWeek.Saturday:
                    if (drData["FILED15"].ToString().Split('|')[0] != "1")
                    {
                        checkDay = false;
                    }
                    else
                    {
                        time_Limit = int.Parse(drData["FILED15"].ToString().Split('|')[1]);
                    }
                    break;

                case DayOfWeek.Sunday:
                    if (drData["FILED17"].ToString().Split('|')[0] != "1")
                    {
                        checkDay = false;
                    }
                    else
                    {
                        time_Limit = int.Parse(drData["FILED17"].ToString().Split('|')[1]);
                    }

                    break;

            }

            return time_Limit;
        }

        private void InitPassword()
        {
            // Clears the four marks and the text, re-enables typing (G_Focus 1), and calls
            // showCusor(4), whose default case puts the cursor on the first slot.
            this.pwMark0.Icon = null;
            this.pwMark1.Icon = null;
            this.pwMark2.Icon = null;
            this.pwMark3.Icon = null;


            this.txtPW.Text = string.Empty;
            this.G_Focus = 1;

            this.txtPW.Focus();

            showCusor(4);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the sender is not a Label.
            Label btn = (Label)sender;
        }

        /// <summary>
        /// Any edit here restarts PIN entry from scratch.
        /// </summary>
        private void txtID_TextChanged(object sender, EventArgs e)
        {
            G_Focus = 1;
            txtPW.Text = "";
            txtPW.Focus();
        }

        private void F_LOGIN_Load(object sender, EventArgs e)
        {
            // A second resource manager is created here so the header image can be swapped by
            // application type after InitializeComponent has run.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_LOGIN));
            if (clsConfig.appType == clsConfig.AppType.Restaurant)
            {
                this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));

            }
            else if (clsConfig.appType == clsConfig.AppType.Retail)
            {
                this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("Retail Login")));
            }

            if (this.boolFromSafeMode == false)
            {
                // Payment device setup runs only outside safe mode and only when CF143's first
                // value, upper-cased, matches. The two URLs are joined with ';' when both are set:
                // "a" and "b" give "a;b". If only one is set, it is used alone.
                if (clsConfig.codevals("CF143", 1).ToUpper() == "VN103")
                {
                    string appUrl = "";
                    string EncKeyUrl = clsConfig.codevals("CF143", 2);
                    string TranUrl = clsConfig.codevals("CF143", 3);

                    if (!string.IsNullOrEmpty(EncKeyUrl))
                    {
                        appUrl = EncKeyUrl;
                    }
                    if (!string.IsNullOrEmpty(TranUrl))
                    {
                        if (!string.IsNullOrEmpty(EncKeyUrl))
                        {
                            appUrl += ";";
                        }
                        appUrl += TranUrl;
                    }
                    string deviceName = clsConfig.codevals("CF143", 4);
                    string comPort = clsConfig.codevals("CF143", 5);
                    string token = clsConfig.codevals("CF143", 11);
                    string workStationId = clsConfig.codevals("CF143", 10);
                    string secureDevice = clsConfig.codevals("CF143", 6);
                    string applicationId = "SecureDeviceInit";
                    string versionNumber = "Setup";
                    string merchantId = clsConfig.codevals("CF143", 9);
                    string applicationName = Application.ProductName + " " + Application.ProductVersion;

                    PayPlus.ProcessDatacap.InitializeDevice(appUrl, deviceName, comPort, "", applicationId, versionNumber, token, workStationId, secureDevice, merchantId, "", applicationName);
                }
            }
            else
            {
                // Hide Help/Activation Settings button.
                this.btnHelp.Visible = false;
            }

            /*
             * check File LogoLogin.png is exist
             * open the file read binary
             * DecryptFile
             * make image from byte array
             * assign the image to picturebox1
             */

            string filepath = Application.StartupPath + "\\LogoLogin.png";

            // The file is opened only to size a buffer and is closed right away. DecryptFile then
            // replaces readByte through its out parameter. If decryption fails, the image from the
            // designer or the app-type image stays.
            if (File.Exists(filepath))
            {
                string originalFileName = string.Empty;
                string key = "<LOGO_FILE_KEY>";

                FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);

                byte[] readByte = new byte[fs.Length];
                fs.Close();

                if (EncryptDecrypt.DecryptFile(filepath, key, out originalFileName, out readByte))
                {
                    try
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            ms.Write(readByte, 0, readByte.Length);

                            // Any decode error is swallowed, so a corrupt logo file leaves the
                            // earlier header image in place.
                            Image logo = System.Drawing.Image.FromStream(ms);

                            this.pictureBox1.Image = logo;
                            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
                        }
                    }
                    catch
                    {

                    }
                }
            }

            // When CF/146 FILED6 is "1", the configured logo is applied after the encrypted header
            // logo, so it can also replace the form background.
            if (clsDBProcess.DBSelect(" SELECT FILED6 FROM BAS_D WHERE BASH_CODE = 'CF' AND BASD_CODE = '146' ", true) == "1")
            {
                LoadLogoImage();
            }

            // Runs after all images are set so the first-slot cursor is visible when the form
            // appears.
            InitPassword();


            if (clsUtil.IsBeta)
            {
                lblBeta.Visible = true;
                // In beta builds the demo caption keeps its position but reads BETA, in the beta
                // label's colour.
                lblDemo.Text = lblDemo.Text.Replace("DEMO", "BETA");
                lblDemo.ForeColor = lblBeta.ForeColor;
            }
        }

        private void txtBox_Click(object sender, EventArgs e)
        {
            G_Focus = 1;
            txtPW.Focus();
        }

        private void F_LOGIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The form has KeyPreview on, so this sees every key before any control does. It sets
            // e.Handled so characters never reach a control directly.
            showCusor(3);
            // Bar Code
            if (e.KeyChar.ToString() == m_cp.Track2SS || g_text.IndexOf(m_cp.Track2SS) > -1)
            {
                g_text = g_text + e.KeyChar.ToString();


                e.Handled = true;
                if (g_text.IndexOf(m_cp.Track2ES) > -1 && e.KeyChar == '\r')
                {
                    // A ParseTrack2 result of 2 is the only one taken as a good read; the PAN then
                    // replaces the raw buffer and is used for the card lookup.
                    if (m_cp.ParseTrack2(g_text) == 2)
                    {
                        g_text = m_cp.PAN;

                        m_cp.Clear();

                        if (g_text.Length > 0)
                        {
                            if (EmpCardchk() == false)
                                return;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Card Read Error!                     ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        g_text = string.Empty;
                        this.txtPW.Text = "";

                        // G_Focus 0 makes the next non-card keys be swallowed until a keypad press
                        // or a click on the text box sets it back to 1.
                        G_Focus = 0;
                        this.txtPW.Focus();
                    }
                }
                return;
            }

            if (G_Focus == 0)
            {
                e.Handled = true;
            }
            else
            {
                // Enter checks the special passwords in fixed order (administrator, then master,
                // then the LogAsPosbank password) before the normal employee lookup. A password
                // that matches more than one resolves to the first.
                if (e.KeyChar == '\r')
                {
                    // Check if password is administrator
                    if (clsUtil.IsUserAdministrator(txtPW.Text))
                    {
                        LogAsAdmin();
                        return;
                    }

                    if (txtPW.Text == clsUtil.getMasterPassword())
                    {
                        LogAsMaster();
                        // Do not require Password then, just go straight to Back office
                        return;
                    }
                    else if (txtPW.Text == clsUtil.getPosbankPassword())
                    {
                        LogAsPosbank();
                        return;
                    }
                    else
                    {
                        btnLOGON_Click(null, null);
                        return;
                    }
                }
                else
                {
                    // Appending triggers txtPW_TextChanged, which updates the marks and submits at
                    // four digits.
                    this.txtPW.Text = txtPW.Text + e.KeyChar.ToString();
                }
                e.Handled = true;
            }
        }

        private void LogAsAdmin()
        {
            // Unlike the master and LogAsPosbank paths, the administrator path also resolves and
            // records an employee code from the same password.
            string empno = clsUtil.GetEmployeeCodeByPassword(txtPW.Text, clsUtil.getposid(), true, true);
            clsUtil.setempno(empno);
            clsUtil.setfirstempno(empno);
            IsAdminPassword = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sets no employee code. The caller must check IsMasterPassword to handle this login.
        /// </summary>
        private void LogAsMaster()
        {
            IsMasterPassword = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Also reached remotely through CommandReceived, which sets OpenedViaSignalR before
        /// calling it.
        /// </summary>
        private void LogAsPosbank()
        {
            IsPosbankPassword = true;
            this.DialogResult = DialogResult.OK;
        }

        private bool EmpCardchk()
        {
            // Finds the employee whose EMPLOYEE_CARD equals the swiped PAN and who has an
            // EMPLOYEE_SECURITY row. A blank result means no such card.
            string strQuery = @"SELECT ES.EMPLOYEE_CODE
                                    FROM EMPLOYEE_SECURITY ES
                                    INNER JOIN EMPLOYEE E ON ES.EMPLOYEE_CODE = E.EMPLOYEE_CODE
                                    WHERE E.EMPLOYEE_CARD = '" + SqlText(g_text) + "'";

            string empno = clsDBProcess.DBSelect(strQuery, true);
            if (empno.Trim() == "" || empno == null)
            {
                System.Windows.Forms.MessageBox.Show("Please check the card number!");
                return false;
            }

            // Same grade rules as btnLOGON_Click, except that F_SECURITY_EMPCARD takes the card
            // number instead of the password. A false return stops the key handler.
            if (this.Security == "B")
            {
                if (clsDBProcess.DBSelect(" SELECT HIDE FROM BAS_D WHERE BASH_CODE = 'SU' AND BASD_CODE = '505' ", true).Trim() == "0")
                {
                    empno = clsDBProcess.DBSelect(" SELECT dbo.F_SECURITY_EMPCARD('" + SqlText(g_text) + "' ,  'SU505', '" + clsUtil.getposid() + "')", true);

                    if (empno != "X" && empno != "")
                    {
                        m_strEmpCode = empno;
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Does not have a login security grade", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        this.txtPW.Text = "";
                        G_Focus = 1;
                        txtPW.Focus();
                        return false;
                    }
                }
                else
                {
                    m_strEmpCode = empno;
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                clsUtil.setempno(empno);
                clsUtil.setfirstempno(empno);
                this.DialogResult = DialogResult.OK;

            }

            return true;
        }

        private void btn_MouseUp(object sender, MouseEventArgs e)
        {
            POSButton btn = (POSButton)sender;

            // Dispatch is by control name: Clear empties the PIN only while typing is enabled,
            // Close and Login only restore their idle image, and any other button appends its Text
            // as a digit.
            switch (btn.Name)
            {
                case "btnClear":
                    if (G_Focus != 0)
                    {
                        txtPW.Text = "";
                        txtPW.Focus();
                    }
                    btn.BackgroundImage = R_Resource.btn_num_off;
                    break;

                case "btnClose":
                    btn.BackgroundImage = R_Resource.btn_num_off;
                    break;

                case "btnLogin":
                    btn.BackgroundImage = R_Resource.btn_login_off;
                    break;

                default:
                    G_Focus = 1;
                    txtPW.Text = txtPW.Text + btn.Text;
                    btn.BackgroundImage = R_Resource.btn_num_off;
                    break;
            }
        }

        /// <summary>
        /// Shows the pressed image; btn_MouseUp restores the idle one.
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {

            POSButton btn = (POSButton)sender;
            if (btn.Name == "btnLogin")
            {
                btn.BackgroundImage = R_Resource.btn_login_on;
            }
            else if (btn.Name == "btnClear" || btn.Name == "btnClose")
            {
                btn.BackgroundImage = R_Resource.btn_num_hit;
            }
            else
            {
                btn.BackgroundImage = R_Resource.btn_num_on;
            }
        }


        /// <summary>
        /// Shared by all twelve keypad buttons, with the Tag as the action: "clear" resets the
        /// marks, "login" submits, and any other Tag ("0" to "9") is appended, which can trigger
        /// the four-digit auto-submit.
        /// </summary>
        private void pbbImgButton10_MouseUp(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Control btn = sender as System.Windows.Forms.Control;

            switch (btn.Tag.ToString())
            {
                case "clear":
                    this.pwMark0.Icon = null;
                    this.pwMark1.Icon = null;
                    this.pwMark2.Icon = null;
                    this.pwMark3.Icon = null;
                    this.txtPW.Text = "";
                    this.txtPW.Focus();
                    showCusor(4);
                    break;

                case "login":
                    this.btnLOGON_Click(null, null);
                    break;
                default:

                    G_Focus = 1;
                    txtPW.Text = txtPW.Text + btn.Tag.ToString();
                    break;

            }
        }

        #endregion UI

        #region LogoImage : Load image from file name specified in configuration

        /// <summary>
        /// Load image from file name specified in configuration
        /// </summary>
        private void LoadLogoImage()
        {
            // All settings come from the CF/146 row, each queried on its own. FILED11 holds the
            // image path. FILED12 "1" stretches the image over the whole form background and hides
            // pctLogo. Otherwise the image goes into pctLogo, sized by FILED7/FILED8 and placed at
            // FILED9/FILED10.
            string FilePath = clsDBProcess.DBSelect(@"SELECT FILED11 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true);
            if (clsDBProcess.DBSelect(@"SELECT FILED12 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true) == "1")
            {
                if (File.Exists(FilePath))
                {
                    this.BackgroundImage = Image.FromFile(FilePath);
                    pctLogo.Visible = false;
                    BackgroundImageLayout = ImageLayout.Stretch;
                }
            }
            else
            {
                int LogoWidth = 0;
                int LogoHeight = 0;
                int LogoLocationX = 0;
                int LogoLocationY = 0;

                // Width and height are used only when both fields are non-empty; otherwise the
                // designer size is kept. A non-numeric value makes Convert.ToInt32 throw.
                if (string.IsNullOrEmpty(clsDBProcess.DBSelect(@"SELECT FILED7 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true).ToString()) || string.IsNullOrEmpty(clsDBProcess.DBSelect(@"SELECT FILED8 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true).ToString()))
                {
                    LogoWidth = pctLogo.Width;
                    LogoHeight = pctLogo.Height;
                }
                else
                {
                    LogoWidth = Convert.ToInt32(clsDBProcess.DBSelect(@"SELECT FILED7 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true).ToString());
                    LogoHeight = Convert.ToInt32(clsDBProcess.DBSelect(@"SELECT FILED8 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true).ToString());
                }

                if (string.IsNullOrEmpty(clsDBProcess.DBSelect(@"SELECT FILED9 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true).ToString()) || string.IsNullOrEmpty(clsDBProcess.DBSelect(@"SELECT FILED10 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true).ToString()))
                {
                    LogoLocationX = pctLogo.Location.X;
                    LogoLocationY = pctLogo.Location.Y;
                }
                else
                {
                    LogoLocationX = Convert.ToInt32(clsDBProcess.DBSelect(@"SELECT FILED9 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true).ToString());
                    LogoLocationY = Convert.ToInt32(clsDBProcess.DBSelect(@"SELECT FILED10 FROM BAS_D
                            WHERE BASH_CODE = 'CF' AND BASD_CODE = 146", true).ToString());
                }
                // A missing file leaves pctLogo as designed, even when a custom size or position
                // was configured.
                if (File.Exists(FilePath))
                {
                    pctLogo.Image = Image.FromFile(FilePath);
                    pctLogo.Location = new Point(LogoLocationX, LogoLocationY);
                    pctLogo.Width = LogoWidth;
                    pctLogo.Height = LogoHeight;
                    pctLogo.SendToBack();
                }
            }
        }

        #endregion LogoImage : Load image from file name specified in configuration

        #region show cusor
        /// <summary>
        /// n is the index of the last filled mark, and the cursor image goes on the slot after it:
        /// 0 puts it on pwMark1, 2 on pwMark3, 3 (all four full) shows no cursor, and any other
        /// value (InitPassword passes 4) puts it on pwMark0.
        /// </summary>
        private void showCusor(int n)
        {
            switch (n)
            {
                case 0:
                    this.pwMark0.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark1.BackgroundImage = Properties.Resources.pwMark_CusorImage;
                    this.pwMark2.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark3.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    break;
                case 1:
                    this.pwMark0.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark1.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark2.BackgroundImage = Properties.Resources.pwMark_CusorImage;
                    this.pwMark3.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    break;
                case 2:
                    this.pwMark0.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark1.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark2.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark3.BackgroundImage = Properties.Resources.pwMark_CusorImage;
                    break;
                case 3:
                    this.pwMark0.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark1.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark2.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark3.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    break;
                default:
                    this.pwMark0.BackgroundImage = Properties.Resources.pwMark_CusorImage;
                    this.pwMark1.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark2.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    this.pwMark3.BackgroundImage = Properties.Resources.pwMark_BackgroundImage;
                    break;

            }
        }
        #endregion


        /// <summary>
        /// All four marks share this handler: tapping any mark clears the whole PIN and returns the
        /// cursor to the first slot.
        /// </summary>
        private void pwMark0_Click(object sender, EventArgs e)
        {
            this.pwMark0.Icon = null;
            this.pwMark1.Icon = null;
            this.pwMark2.Icon = null;
            this.pwMark3.Icon = null;
            this.txtPW.Text = "";
            this.txtPW.Focus();
            showCusor(4);
        }

        private void btnHelp_MouseClick(object sender, MouseEventArgs e)
        {
            using (F_BAS_RESELLER_INFO pop_UP = new F_BAS_RESELLER_INFO(POPsMiddleEast_Certify.Helper.ActiviationHelper.GetInfo(true)))
            {
                pop_UP.ShowDialog();
            };
        }

        /// <summary>
        /// Sends the master password to the stored setup address only if the typed address matches
        /// it, ignoring case. The match is checked before the format check, so a malformed stored
        /// address still needs an exact match to reach its own error message.
        /// </summary>
        private void lblForgotPassword_Click(object sender, EventArgs e)
        {
            F_BAS_WAIT_PROGRESS waitDialog = null;

            try
            {
                // ask for recipient
                string inputEmail = string.Empty;
                using (F_BAS_EMAIL pop_UP = new F_BAS_EMAIL(null, "Email", 7646, 7647, 0))
                {
                    if (pop_UP.ShowDialog() == DialogResult.OK)
                    {
                        inputEmail = pop_UP.InputText;
                    }
                    else
                    {
                        return;
                    }
                }

                // pos setup email address for validation
                string setupEmail = clsConfig.codevals("CF100", 14);
                if (!setupEmail.Equals(inputEmail, StringComparison.OrdinalIgnoreCase))
                {
                    using (F_BAS_MESSAGE pop_UP = new F_BAS_MESSAGE("", clsConfig.getmsg(7648)))
                    {
                        pop_UP.ShowDialog();
                    }

                    return;
                }

                // validate email
                System.Text.RegularExpressions.Regex email_regex = new System.Text.RegularExpressions.Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$");
                bool isEmail = email_regex.Match(setupEmail).Success;
                if (!isEmail)
                {
                    using (F_BAS_MESSAGE pop_UP = new F_BAS_MESSAGE("", clsConfig.getmsg(7640)))
                    {
                        pop_UP.ShowDialog();
                    }

                    return;
                }

                // send email
                string storeCode = clsConfig.codevals("CF100", 3);
                string adminPassword = clsUtil.getMasterPassword();
                var emailData = new EmailData()
                {
                    EmailType = EmailType.SetupEmail,
                    Title = "POPs Restaurant Admin Password",
                    Recipients = setupEmail,
                    Data = new string[] { storeCode, adminPassword }
                };

                // The wait dialog is shown only for the send. The finally block closes and
                // disposes it on success and on failure.
                waitDialog = new F_BAS_WAIT_PROGRESS();
                waitDialog.FN_Show();

                POPsMiddleEast_Certify.Helper.REST_Helper.SendEmail(emailData);

                using (F_BAS_MESSAGE pop_UP = new F_BAS_MESSAGE("", clsConfig.getmsg(7649)))
                {
                    pop_UP.ShowDialog();
                }
            }
            catch
            {
                using (F_BAS_MESSAGE pop_UP = new F_BAS_MESSAGE("", clsConfig.getmsg(5638)))
                {
                    pop_UP.ShowDialog();
                }
            }
            finally
            {
                if (waitDialog != null)
                {
                    waitDialog.FN_Close();
                    waitDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Each click connects first if needed, then issues a fresh six-digit ID, so an ID from an
        /// earlier click no longer matches. The connected flag is read before the lock is taken.
        /// </summary>
        private async void pctLogo_Click(object sender, EventArgs e)
        {
            if (!IsSignalRConnected)
            {
                await InitSignalR(this);
            }

            signalrID = clsUtil.GenerateRandomNumber(6, "0123456789");
            lblRndText.Text = "ID: " + signalrID;
        }

        private async Task InitSignalR(ICommandReceiver commandReceiver)
        {
            try
            {
                // Taken inside the try, so the finally always releases it. Any existing manager is
                // closed first so only one connection is live.
                await signalRLock.WaitAsync();

                if (signalManager != null)
                {
                    signalManager.Close();
                }

                string[] result = null;

                // Polls every 10 seconds and keeps waiting while no endpoint is returned; the
                // connect click does not finish until one arrives. result[0] is the host and
                // result[1] a port that must parse as an int.
                while ((result = POPsMiddleEast_Certify.Helper.REST_Helper.GetSignalREndPoint()) == null)
                {
                    await Task.Delay(TimeSpan.FromSeconds(10));
                }

                // Passes this form as the command receiver so remote commands reach
                // CommandReceived.
                signalManager = new SignalRManager(result[0], int.Parse(result[1]), string.Empty, SignalRUsername, 30, commandReceiver);
                signalManager.SetAuthKey(RegistrationHelpers.EncryptDecrypt.Decrypt(clsUtil.getPOPsDatValue("POPs", "SAUTHKEY")));
                signalManager.ReconnectAlways = true;
                await signalManager.Connect();

                IsSignalRConnected = true;
            }
            catch (Exception ex)
            {
                // Any failure discards the manager, logs the error, and leaves the flag false, so
                // the next logo click tries again.
                signalManager = null;
                clsUtil.writeerrlog("[POPs API]\t" + ex.ToString(), true);

                IsSignalRConnected = false;
            }
            finally
            {
                signalRLock.Release();
            }
        }

        public object CommandReceived(string commandName, object[] commandData, string commandTag, SenderType senderType, string senderConnectionAddress, out Exception exception)
        {
            exception = null;

            try
            {
                if (commandName.Equals("login:open_backoffice_using_superpassword"))
                {
                    string receivedSignalrID = commandData[0].ToString();

                    if (!string.IsNullOrWhiteSpace(this.signalrID) && this.signalrID == receivedSignalrID)
                    {
                        this.OpenedViaSignalR = true;

                        this.BeginInvoke(new Action(() =>
                        {
                            this.LogAsPosbank();
                        }));

                        return true;
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (commandName.Equals("login:get_version"))
                {
                    return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion.Replace(".","");
                }
                else
                {
                    throw new Exception("Command name is not defined");
                }
            }
            catch (Exception ex)
            {
                clsUtil.writeerrlog("[LOGIN_SCREEN] COMMAND RECEIVER (Command Name: " + commandName + ")]\t" + ex.ToString(), true);
                throw ex;
            }
        }

        /// <summary>
        /// Dispose errors are ignored; the flag is cleared either way, so a later logo click
        /// reconnects.
        /// </summary>
        public void DisconnectSignalR()
        {
            try
            {
                this.signalManager?.Dispose();
            }
            catch { /* handled */ }
            finally
            {
                IsSignalRConnected = false;
            }
        }

        /// <summary>
        /// Closing the form in any way, login or cancel, drops the SignalR connection.
        /// </summary>
        private void F_LOGIN_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisconnectSignalR();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. txtPW is hidden and limited to 24 characters. The numeric Tags set the
        /// keypad digits, and all keypad buttons share one MouseUp handler. All four pwMark
        /// controls share pwMark0_Click, and KeyPreview routes keys to F_LOGIN_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_LOGIN));
            this.txtPW = new System.Windows.Forms.TextBox();
            this.lbVer = new System.Windows.Forms.Label();
            this.lblDemo = new System.Windows.Forms.Label();
            this.pbbImgButton1 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton2 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton3 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton4 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton5 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton6 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton7 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton8 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton9 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton10 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton11 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.pbbImgButton12 = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.btnClose = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.pwMark0 = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.pwMark1 = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.pwMark2 = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.pwMark3 = new POSBANK.CustomControl.Buttons.PBIconButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pctLogo = new System.Windows.Forms.PictureBox();
            this.lblCusor0 = new System.Windows.Forms.Label();
            this.lblCusor1 = new System.Windows.Forms.Label();
            this.lblCusor2 = new System.Windows.Forms.Label();
            this.lblCusor3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnHelp = new POSBANK.CustomControl.Buttons.PBBImgButton();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblAdditional = new System.Windows.Forms.Label();
            this.lblBeta = new System.Windows.Forms.Label();
            this.lblForgotPassword = new System.Windows.Forms.Label();
            this.lblRndText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPW
            // 
            this.txtPW.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPW.Location = new System.Drawing.Point(403, 45);
            this.txtPW.MaxLength = 24;
            this.txtPW.Name = "txtPW";
            this.txtPW.PasswordChar = '●';
            this.txtPW.Size = new System.Drawing.Size(88, 23);
            this.txtPW.TabIndex = 1;
            this.txtPW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPW.Visible = false;
            this.txtPW.Click += new System.EventHandler(this.txtBox_Click);
            this.txtPW.TextChanged += new System.EventHandler(this.txtPW_TextChanged);
            this.txtPW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPW_KeyUp);
            // 
            // lbVer
            // 
            this.lbVer.BackColor = System.Drawing.Color.Transparent;
            this.lbVer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVer.ForeColor = System.Drawing.Color.Purple;
            this.lbVer.Location = new System.Drawing.Point(34, 61);
            this.lbVer.Name = "lbVer";
            this.lbVer.Size = new System.Drawing.Size(161, 15);
            this.lbVer.TabIndex = 27;
            this.lbVer.Text = "Version 2.0.4.006";
            this.lbVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDemo
            // 
            this.lblDemo.BackColor = System.Drawing.Color.Transparent;
            this.lblDemo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDemo.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.lblDemo.Location = new System.Drawing.Point(53, 265);
            this.lblDemo.Name = "lblDemo";
            this.lblDemo.Size = new System.Drawing.Size(230, 14);
            this.lblDemo.TabIndex = 156;
            this.lblDemo.Text = "DEMO Version P.W 9999";
            this.lblDemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbbImgButton1
            // 
            this.pbbImgButton1.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton1.BackgroundImage")));
            this.pbbImgButton1.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton1.DisableImage = null;
            this.pbbImgButton1.LanguageID = "";
            this.pbbImgButton1.Location = new System.Drawing.Point(328, 74);
            this.pbbImgButton1.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton1.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton1.MouseDownImage")));
            this.pbbImgButton1.Name = "pbbImgButton1";
            this.pbbImgButton1.Size = new System.Drawing.Size(83, 67);
            this.pbbImgButton1.TabIndex = 157;
            this.pbbImgButton1.Tag = "7";
            this.pbbImgButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton2
            // 
            this.pbbImgButton2.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton2.BackgroundImage")));
            this.pbbImgButton2.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton2.DisableImage = null;
            this.pbbImgButton2.LanguageID = "";
            this.pbbImgButton2.Location = new System.Drawing.Point(491, 74);
            this.pbbImgButton2.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton2.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton2.MouseDownImage")));
            this.pbbImgButton2.Name = "pbbImgButton2";
            this.pbbImgButton2.Size = new System.Drawing.Size(82, 67);
            this.pbbImgButton2.TabIndex = 158;
            this.pbbImgButton2.Tag = "9";
            this.pbbImgButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton3
            // 
            this.pbbImgButton3.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton3.BackgroundImage")));
            this.pbbImgButton3.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton3.DisableImage = null;
            this.pbbImgButton3.LanguageID = "";
            this.pbbImgButton3.Location = new System.Drawing.Point(410, 74);
            this.pbbImgButton3.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton3.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton3.MouseDownImage")));
            this.pbbImgButton3.Name = "pbbImgButton3";
            this.pbbImgButton3.Size = new System.Drawing.Size(81, 66);
            this.pbbImgButton3.TabIndex = 159;
            this.pbbImgButton3.Tag = "8";
            this.pbbImgButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton4
            // 
            this.pbbImgButton4.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton4.BackgroundImage")));
            this.pbbImgButton4.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton4.DisableImage = null;
            this.pbbImgButton4.LanguageID = "";
            this.pbbImgButton4.Location = new System.Drawing.Point(328, 141);
            this.pbbImgButton4.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton4.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton4.MouseDownImage")));
            this.pbbImgButton4.Name = "pbbImgButton4";
            this.pbbImgButton4.Size = new System.Drawing.Size(83, 61);
            this.pbbImgButton4.TabIndex = 160;
            this.pbbImgButton4.Tag = "4";
            this.pbbImgButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton5
            // 
            this.pbbImgButton5.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton5.BackgroundImage")));
            this.pbbImgButton5.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton5.DisableImage = null;
            this.pbbImgButton5.LanguageID = "";
            this.pbbImgButton5.Location = new System.Drawing.Point(410, 141);
            this.pbbImgButton5.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton5.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton5.MouseDownImage")));
            this.pbbImgButton5.Name = "pbbImgButton5";
            this.pbbImgButton5.Size = new System.Drawing.Size(80, 62);
            this.pbbImgButton5.TabIndex = 161;
            this.pbbImgButton5.Tag = "5";
            this.pbbImgButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton6
            // 
            this.pbbImgButton6.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton6.BackgroundImage")));
            this.pbbImgButton6.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton6.DisableImage = null;
            this.pbbImgButton6.LanguageID = "";
            this.pbbImgButton6.Location = new System.Drawing.Point(490, 141);
            this.pbbImgButton6.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton6.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton6.MouseDownImage")));
            this.pbbImgButton6.Name = "pbbImgButton6";
            this.pbbImgButton6.Size = new System.Drawing.Size(83, 62);
            this.pbbImgButton6.TabIndex = 162;
            this.pbbImgButton6.Tag = "6";
            this.pbbImgButton6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton7
            // 
            this.pbbImgButton7.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton7.BackgroundImage")));
            this.pbbImgButton7.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton7.DisableImage = null;
            this.pbbImgButton7.LanguageID = "";
            this.pbbImgButton7.Location = new System.Drawing.Point(410, 203);
            this.pbbImgButton7.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton7.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton7.MouseDownImage")));
            this.pbbImgButton7.Name = "pbbImgButton7";
            this.pbbImgButton7.Size = new System.Drawing.Size(81, 62);
            this.pbbImgButton7.TabIndex = 164;
            this.pbbImgButton7.Tag = "2";
            this.pbbImgButton7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton8
            // 
            this.pbbImgButton8.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton8.BackgroundImage")));
            this.pbbImgButton8.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton8.DisableImage = null;
            this.pbbImgButton8.LanguageID = "";
            this.pbbImgButton8.Location = new System.Drawing.Point(491, 203);
            this.pbbImgButton8.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton8.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton8.MouseDownImage")));
            this.pbbImgButton8.Name = "pbbImgButton8";
            this.pbbImgButton8.Size = new System.Drawing.Size(82, 62);
            this.pbbImgButton8.TabIndex = 165;
            this.pbbImgButton8.Tag = "3";
            this.pbbImgButton8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton9
            // 
            this.pbbImgButton9.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton9.BackgroundImage")));
            this.pbbImgButton9.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton9.DisableImage = null;
            this.pbbImgButton9.LanguageID = "";
            this.pbbImgButton9.Location = new System.Drawing.Point(328, 202);
            this.pbbImgButton9.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton9.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton9.MouseDownImage")));
            this.pbbImgButton9.Name = "pbbImgButton9";
            this.pbbImgButton9.Size = new System.Drawing.Size(83, 63);
            this.pbbImgButton9.TabIndex = 163;
            this.pbbImgButton9.Tag = "1";
            this.pbbImgButton9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton10
            // 
            this.pbbImgButton10.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton10.BackgroundImage")));
            this.pbbImgButton10.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton10.DisableImage = null;
            this.pbbImgButton10.LanguageID = "";
            this.pbbImgButton10.Location = new System.Drawing.Point(410, 265);
            this.pbbImgButton10.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton10.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton10.MouseDownImage")));
            this.pbbImgButton10.Name = "pbbImgButton10";
            this.pbbImgButton10.Size = new System.Drawing.Size(81, 66);
            this.pbbImgButton10.TabIndex = 167;
            this.pbbImgButton10.Tag = "0";
            this.pbbImgButton10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton11
            // 
            this.pbbImgButton11.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton11.BackgroundImage")));
            this.pbbImgButton11.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton11.DisableImage = null;
            this.pbbImgButton11.LanguageID = "";
            this.pbbImgButton11.Location = new System.Drawing.Point(491, 265);
            this.pbbImgButton11.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton11.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton11.MouseDownImage")));
            this.pbbImgButton11.Name = "pbbImgButton11";
            this.pbbImgButton11.Size = new System.Drawing.Size(82, 65);
            this.pbbImgButton11.TabIndex = 168;
            this.pbbImgButton11.Tag = "clear";
            this.pbbImgButton11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // pbbImgButton12
            // 
            this.pbbImgButton12.BackColor = System.Drawing.Color.Transparent;
            this.pbbImgButton12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton12.BackgroundImage")));
            this.pbbImgButton12.DisableForeColor = System.Drawing.Color.DimGray;
            this.pbbImgButton12.DisableImage = null;
            this.pbbImgButton12.LanguageID = "";
            this.pbbImgButton12.Location = new System.Drawing.Point(328, 265);
            this.pbbImgButton12.MouseDownForeColor = System.Drawing.Color.White;
            this.pbbImgButton12.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("pbbImgButton12.MouseDownImage")));
            this.pbbImgButton12.Name = "pbbImgButton12";
            this.pbbImgButton12.Size = new System.Drawing.Size(83, 66);
            this.pbbImgButton12.TabIndex = 166;
            this.pbbImgButton12.Tag = "login";
            this.pbbImgButton12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbImgButton12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbbImgButton10_MouseUp);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Icon = ((System.Drawing.Image)(resources.GetObject("btnClose.Icon")));
            this.btnClose.LanguageID = "";
            this.btnClose.Location = new System.Drawing.Point(557, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(61, 45);
            this.btnClose.TabIndex = 169;
            this.btnClose.Text = "pbIconButton1";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pwMark0
            // 
            this.pwMark0.BackColor = System.Drawing.Color.Transparent;
            this.pwMark0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pwMark0.BackgroundImage")));
            this.pwMark0.Icon = null;
            this.pwMark0.LanguageID = "";
            this.pwMark0.Location = new System.Drawing.Point(53, 280);
            this.pwMark0.Name = "pwMark0";
            this.pwMark0.Size = new System.Drawing.Size(53, 49);
            this.pwMark0.TabIndex = 174;
            this.pwMark0.Text = "pbIconButton1";
            this.pwMark0.Click += new System.EventHandler(this.pwMark0_Click);
            // 
            // pwMark1
            // 
            this.pwMark1.BackColor = System.Drawing.Color.Transparent;
            this.pwMark1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pwMark1.BackgroundImage")));
            this.pwMark1.Icon = null;
            this.pwMark1.LanguageID = "";
            this.pwMark1.Location = new System.Drawing.Point(112, 280);
            this.pwMark1.Name = "pwMark1";
            this.pwMark1.Size = new System.Drawing.Size(53, 49);
            this.pwMark1.TabIndex = 175;
            this.pwMark1.Text = "pbIconButton2";
            this.pwMark1.Click += new System.EventHandler(this.pwMark0_Click);
            // 
            // pwMark2
            // 
            this.pwMark2.BackColor = System.Drawing.Color.Transparent;
            this.pwMark2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pwMark2.BackgroundImage")));
            this.pwMark2.Icon = null;
            this.pwMark2.LanguageID = "";
            this.pwMark2.Location = new System.Drawing.Point(171, 280);
            this.pwMark2.Name = "pwMark2";
            this.pwMark2.Size = new System.Drawing.Size(53, 49);
            this.pwMark2.TabIndex = 176;
            this.pwMark2.Text = "pbIconButton3";
            this.pwMark2.Click += new System.EventHandler(this.pwMark0_Click);
            // 
            // pwMark3
            // 
            this.pwMark3.BackColor = System.Drawing.Color.Transparent;
            this.pwMark3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pwMark3.BackgroundImage")));
            this.pwMark3.Icon = null;
            this.pwMark3.LanguageID = "";
            this.pwMark3.Location = new System.Drawing.Point(230, 280);
            this.pwMark3.Name = "pwMark3";
            this.pwMark3.Size = new System.Drawing.Size(53, 49);
            this.pwMark3.TabIndex = 177;
            this.pwMark3.Text = "pbIconButton4";
            this.pwMark3.Click += new System.EventHandler(this.pwMark0_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(37, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(158, 23);
            this.pictureBox1.TabIndex = 178;
            this.pictureBox1.TabStop = false;
            // 
            // pctLogo
            // 
            this.pctLogo.BackColor = System.Drawing.Color.Transparent;
            this.pctLogo.Image = ((System.Drawing.Image)(resources.GetObject("pctLogo.Image")));
            this.pctLogo.Location = new System.Drawing.Point(119, 101);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new System.Drawing.Size(105, 139);
            this.pctLogo.TabIndex = 179;
            this.pctLogo.TabStop = false;
            this.pctLogo.Click += new System.EventHandler(this.pctLogo_Click);
            // 
            // lblCusor0
            // 
            this.lblCusor0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCusor0.BackColor = System.Drawing.Color.Gray;
            this.lblCusor0.Location = new System.Drawing.Point(58, 286);
            this.lblCusor0.Name = "lblCusor0";
            this.lblCusor0.Size = new System.Drawing.Size(1, 38);
            this.lblCusor0.TabIndex = 416;
            this.lblCusor0.Visible = false;
            // 
            // lblCusor1
            // 
            this.lblCusor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCusor1.BackColor = System.Drawing.Color.Gray;
            this.lblCusor1.Location = new System.Drawing.Point(117, 286);
            this.lblCusor1.Name = "lblCusor1";
            this.lblCusor1.Size = new System.Drawing.Size(1, 38);
            this.lblCusor1.TabIndex = 417;
            this.lblCusor1.Visible = false;
            // 
            // lblCusor2
            // 
            this.lblCusor2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCusor2.BackColor = System.Drawing.Color.Gray;
            this.lblCusor2.Location = new System.Drawing.Point(176, 286);
            this.lblCusor2.Name = "lblCusor2";
            this.lblCusor2.Size = new System.Drawing.Size(1, 38);
            this.lblCusor2.TabIndex = 418;
            this.lblCusor2.Visible = false;
            // 
            // lblCusor3
            // 
            this.lblCusor3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCusor3.BackColor = System.Drawing.Color.Gray;
            this.lblCusor3.Location = new System.Drawing.Point(235, 286);
            this.lblCusor3.Name = "lblCusor3";
            this.lblCusor3.Size = new System.Drawing.Size(1, 38);
            this.lblCusor3.TabIndex = 419;
            this.lblCusor3.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Corbel", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(197, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 420;
            this.label1.Text = "Middle East";
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BackgroundImage = R_Resource.info;
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHelp.DisableForeColor = System.Drawing.Color.DimGray;
            this.btnHelp.DisableImage = null;
            this.btnHelp.LanguageID = "";
            this.btnHelp.Location = new System.Drawing.Point(526, 12);
            this.btnHelp.MouseDownForeColor = System.Drawing.Color.White;
            this.btnHelp.MouseDownImage = R_Resource.info_down;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(35, 35);
            this.btnHelp.TabIndex = 422;
            this.btnHelp.Tag = "9";
            this.btnHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHelp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnHelp_MouseClick);
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.BackColor = System.Drawing.Color.Transparent;
            this.lblYear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblYear.ForeColor = System.Drawing.Color.Purple;
            this.lblYear.Location = new System.Drawing.Point(198, 59);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(35, 13);
            this.lblYear.TabIndex = 423;
            this.lblYear.Text = "2024";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAdditional
            // 
            this.lblAdditional.BackColor = System.Drawing.Color.Transparent;
            this.lblAdditional.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdditional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblAdditional.Location = new System.Drawing.Point(199, 61);
            this.lblAdditional.Name = "lblAdditional";
            this.lblAdditional.Size = new System.Drawing.Size(104, 15);
            this.lblAdditional.TabIndex = 421;
            this.lblAdditional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBeta
            // 
            this.lblBeta.AutoSize = true;
            this.lblBeta.BackColor = System.Drawing.Color.Transparent;
            this.lblBeta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBeta.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblBeta.Location = new System.Drawing.Point(247, 59);
            this.lblBeta.Name = "lblBeta";
            this.lblBeta.Size = new System.Drawing.Size(43, 13);
            this.lblBeta.TabIndex = 424;
            this.lblBeta.Text = "(Beta)";
            this.lblBeta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBeta.Visible = false;
            // 
            // lblForgotPassword
            // 
            this.lblForgotPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblForgotPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblForgotPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForgotPassword.ForeColor = System.Drawing.Color.Navy;
            this.lblForgotPassword.Location = new System.Drawing.Point(88, 228);
            this.lblForgotPassword.Name = "lblForgotPassword";
            this.lblForgotPassword.Size = new System.Drawing.Size(157, 23);
            this.lblForgotPassword.TabIndex = 425;
            this.lblForgotPassword.Text = "Forgot Password?";
            this.lblForgotPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblForgotPassword.Click += new System.EventHandler(this.lblForgotPassword_Click);
            // 
            // lblRndText
            // 
            this.lblRndText.AutoSize = true;
            this.lblRndText.BackColor = System.Drawing.Color.Transparent;
            this.lblRndText.ForeColor = System.Drawing.SystemColors.Control;
            this.lblRndText.Location = new System.Drawing.Point(4, 352);
            this.lblRndText.Name = "lblRndText";
            this.lblRndText.Size = new System.Drawing.Size(0, 15);
            this.lblRndText.TabIndex = 426;
            // 
            // F_LOGIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(626, 369);
            this.ControlBox = false;
            this.Controls.Add(this.lblRndText);
            this.Controls.Add(this.lblForgotPassword);
            this.Controls.Add(this.lblBeta);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblAdditional);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCusor3);
            this.Controls.Add(this.lblCusor2);
            this.Controls.Add(this.lblCusor1);
            this.Controls.Add(this.lblCusor0);
            this.Controls.Add(this.pctLogo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pwMark3);
            this.Controls.Add(this.pwMark2);
            this.Controls.Add(this.pwMark1);
            this.Controls.Add(this.pwMark0);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pbbImgButton10);
            this.Controls.Add(this.pbbImgButton11);
            this.Controls.Add(this.pbbImgButton12);
            this.Controls.Add(this.pbbImgButton7);
            this.Controls.Add(this.pbbImgButton8);
            this.Controls.Add(this.pbbImgButton9);
            this.Controls.Add(this.pbbImgButton5);
            this.Controls.Add(this.pbbImgButton6);
            this.Controls.Add(this.pbbImgButton4);
            this.Controls.Add(this.pbbImgButton3);
            this.Controls.Add(this.pbbImgButton2);
            this.Controls.Add(this.pbbImgButton1);
            this.Controls.Add(this.lblDemo);
            this.Controls.Add(this.lbVer);
            this.Controls.Add(this.txtPW);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "F_LOGIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_LOGIN_FormClosed);
            this.Load += new System.EventHandler(this.F_LOGIN_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.F_LOGIN_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container for non-control designer components, disposed in Dispose(bool) when set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtPW;
        private System.Windows.Forms.Label lbVer;
        private System.Windows.Forms.Label lblDemo;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton1;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton2;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton3;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton4;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton5;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton6;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton7;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton8;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton9;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton10;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton11;
        private POSBANK.CustomControl.Buttons.PBBImgButton pbbImgButton12;
        private POSBANK.CustomControl.Buttons.PBIconButton btnClose;
        private POSBANK.CustomControl.Buttons.PBIconButton pwMark0;
        private POSBANK.CustomControl.Buttons.PBIconButton pwMark1;
        private POSBANK.CustomControl.Buttons.PBIconButton pwMark2;
        private POSBANK.CustomControl.Buttons.PBIconButton pwMark3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pctLogo;
        /// <summary>
        /// These four thin gray labels start hidden.
        /// </summary>
        protected System.Windows.Forms.Label lblCusor0;
        protected System.Windows.Forms.Label lblCusor1;
        protected System.Windows.Forms.Label lblCusor2;
        protected System.Windows.Forms.Label lblCusor3;
        private System.Windows.Forms.Label label1;
        private POSBANK.CustomControl.Buttons.PBBImgButton btnHelp;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Label lblAdditional;
        private System.Windows.Forms.Label lblBeta;
        private System.Windows.Forms.Label lblForgotPassword;
        private System.Windows.Forms.Label lblRndText;
    }
}
