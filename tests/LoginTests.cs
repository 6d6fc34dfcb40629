using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using POPsServiceClient;
using Xunit;
using ZENMETOR.Util;

namespace ZENMETOR.Util.Tests
{
    [Collection("Library")]
    public class LoginTests
    {
        // Text of each dialog opened over the login, in order; reply may answer it (true: it closed it), else it is closed.
        private readonly List<string> popups = new List<string>();
        /// <summary>
        /// By default every dialog is closed unanswered.
        /// </summary>
        private Func<Form, bool> reply = f => false;

        private DialogResult Show(F_LOGIN login, Action<F_LOGIN> steps)
        {
            // The timer ticks repeatedly, so this set makes sure each dialog is recorded and
            // answered only once.
            var handled = new HashSet<Form>();
            // A Forms timer ticks on the UI thread, so it keeps running while the modal login
            // pumps messages.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (f != login && f.Visible && !(f is F_BAS_WAIT_PROGRESS) && handled.Add(f))
                        {
                            // Message boxes keep their text in the private msgbox_text field and
                            // other forms in lbMsg; the type name is used when neither exists.
                            var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Controls.Find("lbMsg", true).FirstOrDefault()?.Text;
                            popups.Add(((string)text ?? f.GetType().Name).Trim());
                            // Queued so the dialog finishes showing before it is answered or
                            // closed.
                            f.BeginInvoke(new Action(() => { if (!reply(f)) f.Close(); }));
                        }
                    }
                };
                timer.Start();
                // Once the steps are done the login is closed unless the code already set its result.
                return Ui.ShowDialog(login, f =>
                {
                    steps(login);
                    f.BeginInvoke(new Action(() => { if (f.DialogResult == DialogResult.None) f.Close(); }));
                });
            }
        }

        // Keys as the keyboard (or a card reader) sends them to the form.
        private static void Press(Form f, string keys)
        {
            // Stops once the form has a result, so no key reaches a login that is closing.
            foreach (char c in keys.TakeWhile(c => f.DialogResult == DialogResult.None))
            {
                Ui.Invoke(f, "OnKeyPress", new KeyPressEventArgs(c));
            }
        }

        // The login's own number keys on the screen.
        private static void Tap(Form f, string keys)
        {
            foreach (char c in keys)
            {
                // Number buttons are found by name prefix and by a Tag equal to the digit.
                Control key = f.Controls.Cast<Control>().First(b => b.Name.StartsWith("pbbImgButton") && (string)b.Tag == c.ToString());
                Ui.Invoke(key, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        [Fact]
        public void FourDigitPasswordLogsInOnTheFourthDigit()
        {
            clsUtil.setempno(null);
            using (var login = new F_LOGIN("P", true))
            {
                Assert.Equal(DialogResult.OK, Show(login, f =>
                {
                    // Each wrong four-digit entry raises a message and clears the box; the right
                    // one on the screen keys logs in on the fourth digit with no Enter.
                    Press(f, "2345");
                    Press(f, "1111");
                    Assert.Equal("", Ui.Find<TextBox>(f, "txtPW").Text);
                    Tap(f, "1234");
                }));
            }
            Assert.Equal(new[] { clsConfig.getmsg(7960), "Incorrect Login" }, popups);
            Assert.Equal("1001", clsUtil.getempno());

            clsUtil.setempno(null);
            // The "B" mode also logs in on the fourth key and reports the employee on the form.
            using (var login = new F_LOGIN("B", true))
            {
                Assert.Equal(DialogResult.OK, Show(login, f => Press(f, "1234")));
                Assert.Equal("1001", login.EmpCode);
            }
        }

        [Fact]
        public void AdminMasterAndBuiltInPasswordsLogInOnEnter()
        {
            // The administrator is not assigned to POS 02: once in, no "not allowed" message may follow.
            clsUtil.setposid("02");
            try
            {
                using (var login = new F_LOGIN("P", true))
                {
                    Assert.Equal(DialogResult.OK, Show(login, f => Press(f, "A9999\r")));
                    Assert.True(login.IsAdminPassword);
                    Assert.Equal("999999", clsUtil.getempno());
                }
            }
            finally
            {
                // Clearing the POS id brings back the configured one.
                clsUtil.setposid(null);
            }
            using (var login = new F_LOGIN("P", true))
            {
                Assert.Equal(DialogResult.OK, Show(login, f => Press(f, "M8888\r")));
                Assert.True(login.IsMasterPassword && !login.IsAdminPassword);
            }
            // The built-in password is taken from the private method, so the test does not hold
            // the value.
            string builtIn = (string)typeof(clsUtil).GetMethod("getPosbankPassword", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            using (var login = new F_LOGIN("P", true))
            {
                Assert.Equal(DialogResult.OK, Show(login, f => Press(f, builtIn + "\r")));
                Assert.True(login.IsPosbankPassword && !login.IsMasterPassword);
            }
            // None of the three logins opened a dialog.
            Assert.Empty(popups);
        }

        [Fact]
        public void CardSwipeLogsInTheEmployeeWithThatCard()
        {
            clsUtil.setempno(null);
            using (var login = new F_LOGIN("P", true))
            {
                // A track-2-only swipe followed by Enter.
                Assert.Equal(DialogResult.OK, Show(login, f => Press(f, ";6012345678901234=25121010000?\r")));
            }
            Assert.Equal("1001", clsUtil.getempno());
        }

        [Fact]
        public void BadSwipesShowTheirMessageAndLeaveLaterKeysToThePassword()
        {
            using (var login = new F_LOGIN("P", true))
            {
                Assert.Equal(DialogResult.OK, Show(login, f =>
                {
                    // A well-formed but unknown card and a malformed read each give their own
                    // message.
                    Press(f, ";5555000011112222=2512?\r");
                    Press(f, ";12A4?\r");
                    // A misread leaves the keyboard off until a key on the screen is touched.
                    Tap(f, "1");
                    Press(f, "234");
                }));
            }
            Assert.Equal(new[] { "Please check the card number!", "Card Read Error!" }, popups);
        }

        [Fact]
        public void ForgotPasswordMailsTheMasterPasswordToTheSetupAddress()
        {
            // Removed first, so its absence after the first attempt shows that no mail was sent.
            string outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outbox");
            if (Directory.Exists(outbox))
            {
                Directory.Delete(outbox, true);
            }
            // The first address differs from the one in setup, so it is refused; the second is
            // changed to match before the retry.
            string address = "someone@else.com";
            reply = f =>
            {
                if (!(f is F_BAS_EMAIL))
                {
                    return false;
                }
                Ui.Find<TextBox>(f, "txtInput").Text = address;
                Ui.Click(Ui.Find<Control>(f, "btnOK"));
                return true;
            };
            using (var login = new F_LOGIN("P", true))
            {
                Show(login, f =>
                {
                    Ui.Click(Ui.Find<Label>(f, "lblForgotPassword"));
                    Assert.False(Directory.Exists(outbox));
                    address = "owner@store.com";
                    Ui.Click(Ui.Find<Label>(f, "lblForgotPassword"));
                });
            }
            Assert.Equal(new[] { "F_BAS_EMAIL", clsConfig.getmsg(7648), "F_BAS_EMAIL", clsConfig.getmsg(7649) }, popups);
            // Only the matching request wrote a mail, so exactly one file is expected.
            string mail = File.ReadAllText(Directory.GetFiles(outbox).Single());
            Assert.Contains("To: owner@store.com", mail);
            Assert.Contains("ST001" + Environment.NewLine + "M8888", mail);
        }

        [Fact]
        public void HelpShowsTheResellerAndSendsAHelpDeskRequest()
        {
            string[] request = null;
            string reseller = null;
            // The request is captured instead of sent; the finally block clears the hook.
            CallBacks.OnHelpDiskRequest = (subject, name, phone, email, content) => request = new[] { subject, name, phone, email, content };
            reply = f =>
            {
                if (f is F_BAS_RESELLER_INFO)
                {
                    reseller = Ui.Find<Control>(f, "txtReseller").Text;
                    Ui.Click(Ui.Find<Control>(f, "btnHelpDesk"));
                }
                else if (f is F_BAS_HELPDESK_FORM)
                {
                    Ui.Find<Control>(f, "txtName").Text = "Kim";
                    Ui.Find<Control>(f, "txtPhone").Text = "0101234";
                    Ui.Find<Control>(f, "txtContents").Text = "Printer is offline";
                    Ui.Click(Ui.Find<Control>(f, "btnSend"));
                }
                // After its buttons are pressed, the dialog is still closed here as well.
                return false;
            };
            try
            {
                using (var login = new F_LOGIN("P", true))
                {
                    Show(login, f => Ui.Invoke(Ui.Find<Control>(f, "btnHelp"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                }
            }
            finally
            {
                CallBacks.OnHelpDiskRequest = null;
            }
            Assert.Equal("", reseller);
            // The email field is left untouched and comes through empty.
            Assert.Equal(new[] { "Installation", "Kim", "0101234", "", "Printer is offline" }, request);
        }

        [Fact]
        public void LoginShowsTheStoreLogoThatCF146Names()
        {
            string png = Path.Combine(Application.StartupPath, "logo-source.png");
            using (var bitmap = new Bitmap(64, 32))
            {
                bitmap.Save(png, ImageFormat.Png);
            }
            File.Copy(png, "LoginLogo.png", true);
            using (var login = new F_LOGIN("P", true))
            {
                Show(login, f =>
                {
                    var logo = Ui.Find<PictureBox>(f, "pctLogo");
                    Assert.Equal(new Size(64, 32), logo.Image.Size);
                    // The image keeps its own size while the box has fixed bounds.
                    Assert.Equal(new Rectangle(10, 10, 200, 80), logo.Bounds);
                });
            }
        }

        [Fact]
        public void LogoClickStartsRemoteSupportThatOpensTheBackOfficeByItsId()
        {
            using (var login = new F_LOGIN("P", true))
            {
                object[] answers = null;
                Assert.Equal(DialogResult.OK, Show(login, f =>
                {
                    Ui.Click(Ui.Find<PictureBox>(f, "pctLogo"));
                    string id = Ui.Find<Label>(f, "lblRndText").Text.Substring("ID: ".Length);
                    Assert.Matches("^[0-9]{6}$", id);
                    Func<string, string, object> call = (name, data) => login.CommandReceived(name, new object[] { data }, "", SenderType.Server, "127.0.0.1", out Exception error);
                    // The calls are made off the UI thread: the wrong id gets null, the version
                    // comes back without dots, and the shown id returns true and logs in with OK.
                    answers = Task.Run(() => new[] { call("login:open_backoffice_using_superpassword", "12345"), call("login:get_version", null), call("login:open_backoffice_using_superpassword", id) }).Result;
                }));
                Assert.True(login.IsPosbankPassword && login.OpenedViaSignalR);
                Assert.Equal(new object[] { null, FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion.Replace(".", ""), true }, answers);
            }
        }

        [Fact]
        public void LoginSetsUpTheDatacapDeviceOfCF143()
        {
            using (var login = new F_LOGIN("P", true))
            {
                Show(login, f => { });
            }
            // Only the first eleven recorded initialize values are compared.
            Assert.Equal(new[] { "https://127.0.0.1:9443/EncKey;https://127.0.0.1:9443/Tran", "VP3300", "COM1", "", "SecureDeviceInit", "Setup", "TOKEN01", "01", "EMV_VP3300", "MERCHANT01", "" }, PayPlus.ProcessDatacap.LastInitialize.Take(11));
        }
    }
}
