/*
 * Drives the library's WinForms dialogs without a user. Each test opens a form through
 * Ui.ShowDialog, acts on it from the callback by finding controls by name, clicking them or
 * calling handlers such as OnPaint and OnKeyDown via Ui.Invoke, and then checks the DialogResult
 * and the values the form exposes. Messages that a step opens inside a dialog are answered by
 * AnswerMessage. Pump spins the message loop while timers, worker threads or a background scan
 * finish. The private helpers at the end turn captions and day numbers into clicks on the numeric
 * pad, the virtual keyboard and the calendar grid.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;
using ZENMETOR.Util;
using ZENMETOR.Util.BASE;

namespace ZENMETOR.Util.Tests
{
    /// <summary>
    /// Sharing the "Library" collection with DatabaseTests keeps these dialogs, which read the same
    /// configuration, from running in parallel with the database tests.
    /// </summary>
    [Collection("Library")]
    public class DialogTests
    {
        [Fact]
        public void MessageYesNoSecondButtonGivesNoAndIndexOneUnderItsDrawnTitle()
        {
            // MsgBtn.YesNo shows two buttons. Clicking the second one must give DialogResult.No
            // and the zero-based index 1.
            var f = new F_BAS_MESSAGE("Order", "Save the order?", MsgBtn.YesNo);
            DialogResult result = Ui.ShowDialog(f, d =>
            {
                Assert.Equal("Save the order?", Ui.Find<Label>(d, "lbMsg").Text);
                Assert.Equal(new[] { "Yes", "No" }, Shown(d).Select(b => b.Text));
                // Paints the top 44 pixels of the dialog into a bitmap by calling OnPaint
                // directly. The test expects at least one white pixel on row 24 between x=50 and
                // x=129, where the title is drawn.
                using (var shot = new Bitmap(d.Width, 44))
                using (Graphics g = Graphics.FromImage(shot))
                {
                    Ui.Invoke(d, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, d.Width, 44)));
                    Assert.Contains(Enumerable.Range(50, 80), x => shot.GetPixel(x, 24).ToArgb() == Color.White.ToArgb());
                }
                // Clicking the second visible button gives the result checked after the dialog
                // closes.
                Ui.Click(Ui.Find<Control>(d, "btnMsg02"));
            });
            Assert.Equal(DialogResult.No, result);
            Assert.Equal(1, f.GetButtonClicked());
        }

        [Fact]
        public void MessageLayoutsCustomTextsKeysAndAlertBlink()
        {
            // Each tuple holds the dialog, the button to click, the visible captions joined by
            // spaces, the expected DialogResult and the expected clicked index. For example, three
            // custom texts with the third clicked give Cancel and index 2.
            var cases = new[]
            {
                Tuple.Create(new F_BAS_MESSAGE("T", "M", "Fine"), "btnMsg01", "Fine", DialogResult.OK, 0),
                Tuple.Create(new F_BAS_MESSAGE("T", "M", "Keep", "Drop", "Back"), "btnMsg03", "Keep Drop Back", DialogResult.Cancel, 2),
                Tuple.Create(new F_BAS_MESSAGE("T", "M", MsgBtn.YesYesAllNoNoAll), "btnMsg04", "Yes Yes to All No No to All", DialogResult.Cancel, 3),
            };
            foreach (var c in cases)
            {
                Assert.Equal(c.Item4, Ui.ShowDialog(c.Item1, d =>
                {
                    Assert.Equal(c.Item3, string.Join(" ", Shown(d).Select(b => b.Text)));
                    Ui.Click(Ui.Find<Control>(d, c.Item2));
                }));
                Assert.Equal(c.Item5, c.Item1.GetButtonClicked());
            }
            var esc = new F_BAS_MESSAGE("T", "M", MsgBtn.OK);
            // Escape closes the dialog with Cancel, and GetButtonClicked then reports -1 because
            // no button was pressed.
            Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(esc, d => Ui.Invoke(d, "OnKeyDown", new KeyEventArgs(Keys.Escape))));
            Assert.Equal(-1, esc.GetButtonClicked());
            Assert.Equal(DialogResult.Abort, Ui.ShowDialog(new F_BAS_MESSAGE("T", "M", "A", "B", "C", 1), d => Ui.Click(Ui.Find<Control>(d, "btnClose"))));

            // The third constructor argument true shows the message in red and makes it blink.
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(new F_BAS_MESSAGE("Alert", "Drawer open", true), d =>
            {
                Label msg = Ui.Find<Label>(d, "lbMsg");
                Assert.Equal(Color.Red, msg.ForeColor);
                var seen = new HashSet<bool>();
                // Pumps until Visible has been seen both true and false, or for two seconds. Add
                // only returns true for a new value, so the loop stops at the moment the second
                // distinct value appears.
                Pump(() => seen.Add(msg.Visible) && seen.Count == 2, 2000);
                // Asserting the count afterwards catches the case where Pump gave up at two
                // seconds.
                Assert.Equal(2, seen.Count);
                Ui.Click(Ui.Find<Control>(d, "btnMsg01"));
            }));
        }

        [Fact]
        public void TextAreaShowsLongTextReadOnlyAndOk()
        {
            // The 200 lines are joined with "\n", the line break RichTextBox keeps in Text, so the
            // text read back compares equal.
            string text = string.Join("\n", Enumerable.Range(1, 200).Select(i => "Line " + i + " of the licence terms"));
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(new F_BAS_MESSAGE_TEXTAREA(text), d =>
            {
                RichTextBox box = Ui.Find<RichTextBox>(d, "richTextBox1");
                Assert.Equal(text, box.Text);
                Assert.True(box.ReadOnly);
                Ui.Click(Ui.Find<Control>(d, "btnOK"));
            }));
        }

        [Fact]
        public void WaitProgressMovesFromWorkerAndUiThreadAndShowsAgainAfterClose()
        {
            // FN_Show opens the wait form without blocking, so the test keeps control while it is
            // shown.
            var w = new F_BAS_WAIT_PROGRESS();
            w.FN_Show("Saving the order");
            ProgressBar bar = Ui.Find<ProgressBar>(w, "progressBar1");
            // Sets the progress from a non-UI thread. Pumping messages while waiting lets the
            // update complete even if the setter hands it over to the UI thread.
            var worker = new Thread(() => w.UpdateProgressBar = 40);
            worker.Start();
            Pump(() => !worker.IsAlive, 5000);
            Assert.Equal(40, bar.Value);
            w.UpdateProgressBar = 70;
            // A value of 150 leaves the bar at the 70 set just before, instead of moving it.
            w.UpdateProgressBar = 150;
            Assert.Equal(70, bar.Value);
            Assert.Equal("Saving the order", Ui.Find<Label>(w, "lbTitle").Text);
            w.FN_Close();
            Assert.False(w.Visible);
            // Showing again with no title after FN_Close makes the form visible with the bar back
            // at 0.
            w.FN_Show();
            Assert.Equal("True 0", w.Visible + " " + bar.Value);
            w.FN_Close();
            w.Dispose();
        }

        [Fact]
        public void QtyPadEntersPriceWithDecimalsBackspaceClearAndFullLength()
        {
            var f = new F_BAS_QTY("Price", BASQTY.PRICE);
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(f, d =>
            {
                // In PRICE mode, digits fill from the right with two fixed decimals. The keys 1,
                // 2, 3, 4 give 12.34, pbImgButton1 drops the last digit to give 1.23, and "00"
                // then gives 123.00.
                Pad(d, "1", "2", "3", "4");
                Assert.Equal("12.34", Entry(d));
                Ui.Click(Ui.Find<Control>(d, "pbImgButton1"));
                Assert.Equal("1.23", Entry(d));
                Pad(d, "00");
                Assert.Equal("123.00", Entry(d));
                // After C clears, eleven digits are pressed but only ten are taken, so the entry
                // shows 12,345,678.90 with group separators. The final "1" is dropped.
                Pad(d, "C", "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "1");
                Assert.Equal("12,345,678.90", Entry(d));
                Pad(d, "OK");
            }));
            // Result carries the entry without group separators.
            Assert.Equal("12345678.90", f.Result);

            // The third argument 3 pre-fills the entry, so pressing OK alone returns "3".
            var qty = new F_BAS_QTY("Qty", BASQTY.QTY, 3);
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(qty, d => Pad(d, "OK")));
            Assert.Equal("3", qty.Result);
        }

        [Fact]
        public void QtyRejectsEntriesOverTheMaximumAndEmptyRequiredEntry()
        {
            // The limits are 0 and 50. Pressing "0" after "6" would make 60, over the maximum, and
            // the entry is left empty instead.
            var qty = new F_BAS_QTY("Qty", BASQTY.QTY, 0.0, 50.0);
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(qty, d =>
            {
                Pad(d, "6", "0");
                Assert.Equal("", Entry(d));
                Pad(d, "4", "5", "OK");
            }));
            Assert.Equal("45", qty.Result);

            var pct = new F_BAS_QTY("Discount", BASQTY.Percentage);
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(pct, d =>
            {
                // Percentage mode also fills with two decimals, so 1, 5, 0, 0, 0 gives 150.00. OK
                // then shows the 100% message and leaves the dialog open.
                Pad(d, "1", "5", "0", "0", "0");
                Assert.Equal("150.00", Entry(d));
                Assert.Equal("Maximum percentage is 100%", AnswerMessage(() => Pad(d, "OK")));
                Assert.Equal(DialogResult.None, d.DialogResult);
                Pad(d, "C", "1", "2", "5", "0", "OK");
            }));
            // After C, 1, 2, 5, 0 give 12.50, which is within the limit and accepted.
            Assert.Equal("12.50", pct.Result);

            // The third argument true makes an entry required. OK on an empty entry shows a
            // message and keeps the dialog open until btnClose cancels it.
            var price = new F_BAS_QTY("Price", BASQTY.PRICE, true);
            Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(price, d =>
            {
                Assert.Equal("Please enter the price.", AnswerMessage(() => Pad(d, "OK")));
                Assert.Equal(DialogResult.None, d.DialogResult);
                Ui.Click(Ui.Find<Control>(d, "btnClose"));
            }));
        }

        [Fact]
        public void QtyAcceptsFourDigitPinAndCardSwipe()
        {
            // PASSWORD mode masks input with '*'. The fourth digit closes the dialog with OK
            // without pressing OK.
            var pin = new F_BAS_QTY("PIN", BASQTY.PASSWORD);
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(pin, d =>
            {
                Assert.Equal('*', Ui.Find<TextBox>(d, "txtQty").PasswordChar);
                Pad(d, "1", "2", "3", "4");
            }));
            Assert.Equal("1234", pin.Result);

            var card = new F_BAS_QTY("Card", BASQTY.ETC);
            // Feeds each character through OnKeyPress, as a keyboard-wedge reader would type the
            // swipe, ending with a carriage return.
            Action<Form, string> swipe = (d, keys) => { foreach (char c in keys) Ui.Invoke(d, "OnKeyPress", new KeyPressEventArgs(c)); };
            Assert.Equal(DialogResult.Ignore, Ui.ShowDialog(card, d =>
            {
                // After a misread the pad types digits again.
                Assert.Equal(clsConfig.getmsg("1744"), AnswerMessage(() => swipe(d, ";12A4?\r")));
                Pad(d, "4");
                Assert.Equal("4", Entry(d));
                // The digits between ';' and '=' become Result, and the dialog closes with Ignore.
                swipe(d, ";4111111111111111=2703101?\r");
            }));
            Assert.Equal("4111111111111111", card.Result);
        }

        [Fact]
        public void SelectionPagesEighteenAtATimeAndReturnsTheChosenEntry()
        {
            // Twenty entries fill a full first page of 18 buttons and two more on the second page.
            var items = Enumerable.Range(1, 20).Select(i => new F_BAS_SEL.BAS_SEL { bName = "n" + i, bText = "Item " + i, bTagEx = i }).ToArray();
            var f = new F_BAS_SEL(items);
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(f, d =>
            {
                Control page = Ui.Find<Control>(d, "tpButtons"), next = Ui.Find<Control>(d, "btnNext"), prev = Ui.Find<Control>(d, "btnPrev");
                // Sorting by length and then by text puts "Item 2" before "Item 10", so index 0 is
                // the lowest-numbered item shown.
                Func<string[]> shown = () => page.Controls.Cast<Control>().Where(b => b.Visible).Select(b => b.Text).OrderBy(t => t.Length).ThenBy(t => t).ToArray();
                Assert.Equal(18, shown().Length);
                Assert.True(next.Enabled && !prev.Enabled);
                Ui.Click(next);
                Assert.Equal(new[] { "Item 19", "Item 20" }, shown());
                Assert.True(prev.Enabled && !next.Enabled);
                Ui.Click(prev);
                Assert.Equal("Item 1", shown()[0]);
                Ui.Click(next);
                // Returns to the second page first, because "Item 20" is only among the page's
                // buttons there.
                Ui.Click(page.Controls.Cast<Control>().Single(b => b.Text == "Item 20"));
            }));
            Assert.Equal("n20", ((F_BAS_SEL.BAS_SEL)f.GetResult()).bName);
        }

        [Fact]
        public void EmailTypedOnScreenKeyboardIsCheckedThenReturned()
        {
            var f = new F_BAS_EMAIL("", "Email", null, 5110, 40);
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(f, d =>
            {
                TextBox input = Ui.Find<TextBox>(d, "txtInput");
                // Making the text box active is what lets the virtual keyboard's keys type into
                // it.
                d.ActiveControl = input;
                Keyboard(Ui.Find<PBVirtualKeyboard>(d, "pbVirtualKeyboard1"), "A", "B", "1");
                Assert.Equal("AB1", input.Text);
                // "AB1" is rejected with the e-mail message and the dialog stays open.
                Assert.Equal("Please enter a valid e-mail address.", AnswerMessage(() => Ui.Click(Ui.Find<Control>(d, "btnOK"))));
                Assert.Equal(DialogResult.None, d.DialogResult);
                Keyboard(Ui.Find<PBVirtualKeyboard>(d, "pbVirtualKeyboard1"), "@", "X", ".", "C", "O");
                Ui.Click(Ui.Find<Control>(d, "btnOK"));
            }));
            Assert.Equal("AB1@X.CO", f.InputText);
        }

        [Fact]
        public void InputTextRequiresItsMinimumLength()
        {
            // The minimum length here is 3, as the message below shows.
            var f = new F_INPUTTEXT(10, 3, true);
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(f, d =>
            {
                TextBox input = Ui.Find<TextBox>(d, "txtInput");
                d.ActiveControl = input;
                Keyboard(Ui.Find<PBVirtualKeyboard>(d, "pbVirtualKeyboard1"), "H", "I");
                // btnAllCancel is the button that submits in this form. With two characters it
                // only shows the minimum-length message.
                Assert.Equal("Please enter at least 3 characters.", AnswerMessage(() => Ui.Click(Ui.Find<Control>(d, "btnAllCancel"))));
                Assert.Equal(DialogResult.None, d.DialogResult);
                // Back removes the "O", so "HI" becomes "HI YU", and lbLength counts 5 characters
                // including the space.
                Keyboard(Ui.Find<PBVirtualKeyboard>(d, "pbVirtualKeyboard1"), "Space", "Y", "O", "Back", "U");
                Assert.Equal("5", Ui.Find<Label>(d, "lbLength").Text);
                Ui.Click(Ui.Find<Control>(d, "btnAllCancel"));
            }));
            Assert.Equal("HI YU", f.RES);
        }

        [Fact]
        public void OnScreenKeyboardTypesIntoTheServedWindowAndClosesWithIt()
        {
            F_KEYBOARD keyboard = null;
            var host = new Form { Name = "F_HOST" };
            var box = new TextBox { Name = "box" };
            host.Controls.Add(box);
            Ui.ShowDialog(host, d =>
            {
                d.ActiveControl = box;
                // RunOSK opens exactly one F_KEYBOARD, which types into the active control of the
                // host form.
                clsConfig.RunOSK(clsConfig.OSKType.Posbank);
                keyboard = Application.OpenForms.OfType<F_KEYBOARD>().Single();
                Assert.True(keyboard.Visible);
                // Back removes the "1", which leaves "POS".
                Keyboard(keyboard.pbVirtualKeyboard1, "P", "O", "S", "1", "Back");
                Assert.Equal("POS", box.Text);
                d.Close();
            });
            // Closing the host disposes the keyboard that served it.
            Assert.True(keyboard.IsDisposed);
        }

        [Fact]
        public void DateCalendarMovesByDayYearAndMonthAndReturnsTheClickedDay()
        {
            var f = new F_SEL_DATE(new DateTime(2024, 3, 15));
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(f, d =>
            {
                Assert.Equal("2024-03", Ui.Find<Label>(d, "lbYear").Text + "-" + Ui.Find<Label>(d, "lbMonth").Text);
                Label shown = Ui.Find<Label>(d, "lb_date");
                // The handler is given a fresh button whose Name selects the step, so btn_D_up
                // moves 15 to 16 and two btn_D_down calls move it to 14.
                Ui.Invoke(d, "btn_Click", new C1.Win.C1Input.C1Button { Name = "btn_D_up" }, EventArgs.Empty);
                Assert.Equal("2024-03-16", shown.Text);
                Ui.Invoke(d, "btn_Click", new C1.Win.C1Input.C1Button { Name = "btn_D_down" }, EventArgs.Empty);
                Ui.Invoke(d, "btn_Click", new C1.Win.C1Input.C1Button { Name = "btn_D_down" }, EventArgs.Empty);
                Assert.Equal("2024-03-14", shown.Text);
                Ui.Click(Ui.Find<Control>(d, "btn_Y_up"));
                Ui.Click(Ui.Find<Control>(d, "btn_M_down"));
                // Year up and month down move March 2024 to February 2025.
                Assert.Equal("2025-02", Ui.Find<Label>(d, "lbYear").Text + "-" + Ui.Find<Label>(d, "lbMonth").Text);
                ClickDay(d, 20);
            }));
            // Result is the clicked day in the current culture's short date format.
            Assert.Equal(new DateTime(2025, 2, 20).ToShortDateString(), f.Result);

            // With false, days before today are refused. Moving back one month makes day 1 lie in
            // the past.
            var future = new F_SEL_DATE(DateTime.Today, false);
            Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(future, d =>
            {
                Ui.Click(Ui.Find<Control>(d, "btn_M_down"));
                Assert.Equal("A date before today cannot be selected.", AnswerMessage(() => ClickDay(d, 1)));
                Assert.Equal(DialogResult.None, d.DialogResult);
                Ui.Click(Ui.Find<Control>(d, "btnClose"));
            }));
            // Closing with btnClose leaves Result empty.
            Assert.Equal("", future.Result);
        }

        [Fact]
        public void TimeStepsHourMinuteAndAmPmAndCopesWithAnEmptyField()
        {
            var f = new F_SEL_TIME(new DateTime(2024, 3, 15, 14, 37, 0));
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(f, d =>
            {
                TextBox hour = Ui.Find<TextBox>(d, "txtHour"), min = Ui.Find<TextBox>(d, "txtMin");
                // 14:37 is shown as PM 02:35, so the minutes start at 35 rather than 37.
                Assert.Equal("PM 02:35", Ui.Find<Control>(d, "btnAPM").Text + " " + hour.Text + ":" + min.Text);
                Press(d, "btn_H_up");
                Press(d, "btn_M_up");
                // One step each moves the time to 03:40, which shows that minutes step by 5.
                Assert.Equal("03:40", hour.Text + ":" + min.Text);
                // Nine steps down from 40 pass 00 and wrap to 55.
                Press(d, "btn_M_down", 9);
                Assert.Equal("55", min.Text);
                min.Text = "";
                Press(d, "btn_M_up");
                // An emptied minute field is treated as 00, so one step up gives 05.
                Assert.Equal("05", min.Text);
                // Toggling to AM makes the result 03:05 rather than 15:05.
                Ui.Click(Ui.Find<Control>(d, "btnAPM"));
                Ui.Invoke(Ui.Find<Control>(d, "btnOK"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            }));
            Assert.Equal(new DateTime(2024, 3, 15, 3, 5, 0), f.g_dt);

            // Under Mono, ar-SA has no AM/PM designators.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The culture is swapped inside try/finally so that a failing assertion cannot leave
            // ar-SA set on this thread.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ar-SA");
            try
            {
                var ar = new F_SEL_TIME(new DateTime(2024, 3, 15, 14, 37, 0));
                Assert.Equal(DialogResult.OK, Ui.ShowDialog(ar, d =>
                {
                    Assert.Equal("PM", Ui.Find<Control>(d, "btnAPM").Text);
                    Press(d, "btn_H_up");
                    Ui.Invoke(Ui.Find<Control>(d, "btnOK"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                }));
                // The button still reads PM, and one hour up gives 15:35 in this culture too.
                Assert.Equal(new DateTime(2024, 3, 15, 15, 35, 0), ar.g_dt);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ServerConnectionMessageNamesTheDatabaseWithoutResellerDetails()
        {
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(new F_SERVER_CONNECTION_MSG(), d =>
            {
                string text = Ui.Find<Label>(d, "lbMsg").Text;
                Assert.StartsWith("Cannot connect to Database, Please contact your software provider", text);
                Assert.DoesNotContain("Agent", text);
                Ui.Click(Ui.Find<Control>(d, "btnOK"));
            }));
        }

        [Fact]
        public void ServerToastSitsBottomRightAndClosesAfterItsTimeOrOnClick()
        {
            // The toast is owned by a shown form named F_MAIN_N, so the test can check afterwards
            // that it leaves the owner's OwnedForms list.
            var main = new Form { Name = "F_MAIN_N" };
            main.Show();
            // A 300 ms lifetime makes the toast close itself with Cancel. The elapsed time must
            // lie between 250 ms and 5 s.
            var toast = new F_SERV_MSG("Closing at 22:00", TimeSpan.FromMilliseconds(300));
            main.AddOwnedForm(toast);
            var watch = Stopwatch.StartNew();
            Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(toast, d =>
            {
                Rectangle area = Screen.GetWorkingArea(d);
                Assert.Equal(new Point(area.Right, area.Bottom), new Point(d.Right, d.Bottom));
                Assert.Equal("Closing at 22:00", Ui.Find<Control>(d, "lblMessage").Text);
            }));
            Assert.InRange(watch.ElapsedMilliseconds, 250, 5000);
            Assert.False(toast.MessageClicked);
            Assert.Empty(main.OwnedForms);
            main.Close();

            var clicked = new F_SERV_MSG("Closing at 22:00", TimeSpan.FromMinutes(1));
            // Clicking the message closes with OK and sets MessageClicked. btnClose on the default
            // toast gives No.
            Assert.Equal(DialogResult.OK, Ui.ShowDialog(clicked, d => Ui.Click(Ui.Find<Control>(d, "lblMessage"))));
            Assert.True(clicked.MessageClicked);
            Assert.Equal(DialogResult.No, Ui.ShowDialog(new F_SERV_MSG(), d => Ui.Click(Ui.Find<Control>(d, "btnClose"))));
        }

        [Fact]
        public void LoadingStartsAtTheStartValueAndFollowsTheCaller()
        {
            // A start value of 30 out of 120 shows as 25%.
            var f = new F_LOADING(30, 120);
            Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(f, d =>
            {
                ProgressBar bar = Ui.Find<ProgressBar>(d, "progressBar1");
                Label percent = Ui.Find<Label>(d, "label2");
                Assert.Equal("30 25%", bar.Value + " " + percent.Text);
                f.IncreaseValue();
                Assert.Equal(31, bar.Value);
                f.SetValue(60);
                f.SetTitle("Copying menus");
                Assert.Equal("60 50% Copying menus", bar.Value + " " + percent.Text + " " + Ui.Find<Label>(d, "lblStepTitle").Text);
                // 130 is over the 120 maximum, so the bar stops at 120 and shows 100%.
                f.SetValue(130);
                Assert.Equal("120 100%", bar.Value + " " + percent.Text);
                int uiThread = Thread.CurrentThread.ManagedThreadId, changedOn = 0;
                percent.TextChanged += (s, e) => changedOn = Thread.CurrentThread.ManagedThreadId;
                // The percent label's text must change on the UI thread even when SetValue is
                // called from a worker, which changedOn records.
                var worker = new Thread(() => f.SetValue(90));
                worker.Start();
                Pump(() => !worker.IsAlive, 5000);
                Assert.Equal("90 75% " + uiThread, bar.Value + " " + percent.Text + " " + changedOn);
                Ui.Click(Ui.Find<Control>(d, "btnClose"));
            }));
        }

        /// <summary>
        /// F_ENV_SET_IP_SEARCH probes the /24 around the host's first IPv4 address, so this runs only where every
        /// address is loopback (inside `unshare -n`) and ZEN_POSSERVICE names the built stubs/PosService.
        /// </summary>
        [IsolatedNetworkFact]
        public void IpSearchListsTheAddressesWhereThePosServiceAnswers()
        {
            // Starts the POS service with the two addresses it should answer on. Its first output
            // line is read before scanning.
            Process service = Process.Start(new ProcessStartInfo("dotnet", "\"" + Environment.GetEnvironmentVariable("ZEN_POSSERVICE") + "\" 127.0.0.1 127.0.0.9")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The old context and the AutoInstall setting are saved so that the finally block can
            // put them back.
            bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
            SynchronizationContext context = SynchronizationContext.Current;
            // With AutoInstall off, creating the form does not replace the ThisThreadContext
            // installed on the next line.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            try
            {
                service.StandardOutput.ReadLine();
                var f = new F_ENV_SET_IP_SEARCH();
                POSGrid grid = Ui.Find<POSGrid>(f, "posGrid1");
                // The constructor returns while the scan runs; the grid fills once it is done.
                Assert.Equal(1, grid.Rows.Count);
                // Pumps for up to a minute until the scan has added a row below the first one.
                Pump(() => grid.Rows.Count > 1, 60000);
                Assert.Equal(DialogResult.OK, Ui.ShowDialog(f, d =>
                {
                    Assert.Equal(new[] { "localhost", "127.0.0.9" }, Enumerable.Range(1, grid.Rows.Count - 1).Select(r => grid[r, 0] + ""));
                    grid.Select(2, 0);
                    Ui.Click(Ui.Find<Control>(d, "posButton2"));
                }));
                Assert.Equal("127.0.0.9", f.posTextBox1.Text);
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
                SynchronizationContext.SetSynchronizationContext(context);
                // The service is stopped in finally, so a failed assertion does not leave it
                // running.
                service.Kill();
                service.WaitForExit();
            }
        }

        /// <summary>
        /// Lists the visible message buttons in the order btnMsg01 to btnMsg04, which is the order
        /// the captions are compared in.
        /// </summary>
        private static IEnumerable<Control> Shown(Form d)
        {
            return new[] { "btnMsg01", "btnMsg02", "btnMsg03", "btnMsg04" }.Select(n => Ui.Find<Control>(d, n)).Where(b => b.Visible);
        }

        private static string Entry(Form d)
        {
            return Ui.Find<TextBox>(d, "txtQty").Text;
        }

        /// <summary>Presses keys of the dialog's numeric pad by their captions.</summary>
        private static void Pad(Form d, params string[] keys)
        {
            // The pad's keys are the children of its first child control. Single requires each
            // caption to be unique.
            Control pad = Ui.Find<U_BAS_NUMLOCK_N>(d, "u_BAS_NUMLOCK_N1");
            foreach (string key in keys)
            {
                Ui.Click(pad.Controls[0].Controls.Cast<Control>().Single(b => b.Text == key));
            }
        }

        /// <summary>Presses keys of an on-screen keyboard with the mouse, at the key's place.</summary>
        private static void Keyboard(PBVirtualKeyboard kb, params string[] keys)
        {
            // Reads the keyboard's private m_keys list of key rectangles and captions. Each key is
            // pressed by a mouse down and up at the centre of its rectangle.
            var places = (List<KeyValuePair<Rectangle, string>>)typeof(PBVirtualKeyboard).GetField("m_keys", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(kb);
            foreach (string key in keys)
            {
                Rectangle r = places.Single(p => p.Value == key).Key;
                var at = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                Ui.Invoke(kb, "OnMouseDown", at);
                Ui.Invoke(kb, "OnMouseUp", at);
            }
        }

        /// <summary>
        /// Sends only OnMouseUp at (5, 5), once for each repeat.
        /// </summary>
        private static void Press(Form d, string button, int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                Ui.Invoke(Ui.Find<Control>(d, button), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            }
        }

        /// <summary>
        /// Searches the calendar from row 1 onward and clicks the centre of the first cell whose
        /// text matches the day. It throws if no cell matches.
        /// </summary>
        private static void ClickDay(Form d, int day)
        {
            C1FlexGrid grid = Ui.Find<C1FlexGrid>(d, "grid_calen");
            for (int r = 1; r < grid.Rows.Count; r++)
            {
                for (int c = 0; c < grid.Cols.Count; c++)
                {
                    if (grid[r, c] as string == day.ToString())
                    {
                        Rectangle cell = grid.GetCellRect(r, c);
                        var at = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                        Ui.Invoke(grid, "OnMouseDown", at);
                        Ui.Invoke(grid, "OnMouseUp", at);
                        return;
                    }
                }
            }
            throw new ArgumentException("no day " + day);
        }

        /// <summary>Runs a step that opens a nested F_BAS_MESSAGE, answers it with its first button and returns its text.</summary>
        private static string AnswerMessage(Action step)
        {
            // text stays null if the step opens no F_BAS_MESSAGE.
            string text = null;
            Ui.OnDialog<F_BAS_MESSAGE>(step, m =>
            {
                text = Ui.Find<Label>(m, "lbMsg").Text;
                Ui.Click(Ui.Find<Control>(m, "btnMsg01"));
            });
            return text;
        }

        /// <summary>
        /// Returns quietly when the time runs out, so callers assert the outcome afterwards.
        /// </summary>
        private static void Pump(Func<bool> done, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>Skips the test unless every network address here is loopback and the POS service stand-in is built.</summary>
    public sealed class IsolatedNetworkFactAttribute : FactAttribute
    {
        /// <summary>
        /// Skip is set when the attribute is built, so xUnit reports the test as skipped rather
        /// than failed.
        /// </summary>
        public IsolatedNetworkFactAttribute()
        {
            bool isolated = NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses).All(a => IPAddress.IsLoopback(a.Address))
                && Dns.GetHostEntry(Dns.GetHostName()).AddressList.All(IPAddress.IsLoopback);
            // A missing ZEN_POSSERVICE becomes "", for which File.Exists is false, so the test is
            // skipped.
            if (!isolated || !File.Exists(Environment.GetEnvironmentVariable("ZEN_POSSERVICE") ?? ""))
            {
                Skip = "needs `unshare -n` (only loopback) and ZEN_POSSERVICE=<built stubs/PosService/PosService.dll>";
            }
        }
    }
}
