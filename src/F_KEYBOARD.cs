/*
 * Shows a borderless, always-on-top keyboard window that types into the last other form that was
 * opened. The field initializer picks that form, and the constructor hooks the keyboard to it.
 * Closing that form unhooks the keyboard and closes this window. The close icon instead detaches
 * the handler before unhooking. Dragging the form or its top panel moves the window.
 */
using ZENMETOR.Util.BASE;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public partial class F_KEYBOARD : Form
    {
        public F_KEYBOARD()
        {
            InitializeComponent();
            openedForm.FormClosed += new FormClosedEventHandler(OpenedForm_Closed);

			// The keys type into the focused control of the form the keyboard serves, not into
			// the keyboard window itself.
			pbVirtualKeyboard1.StartHook(openedForm);
		}

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000008; //TOPMOST
                return cp;
            }
        }



        private void OpenedForm_Closed(object sender, FormClosedEventArgs e)
        {
			// The form being served is closing, so the keyboard unhooks from it and then closes
			// and disposes itself.
			pbVirtualKeyboard1.StopHook(openedForm);
			this.Close();
            this.Dispose();
        }

        /// <summary>
        /// This initializer runs before the constructor body, so openedForm is the most recently opened form
        /// other than this keyboard; Last throws if no other form is open.
        /// </summary>
        Form openedForm = Application.OpenForms.Cast<Form>().Where(p => p.Name != "F_KEYBOARD").Last();




        private void F_KEYBOARD_Load(object sender, EventArgs e)
        {
            Screen currentScreen = Screen.FromControl(this);
            this.TopMost = true;
            this.TopLevel = true;
            // Centres a 984 by 768 area in the working area; Set_Location then shifts it down 454.
            // With a 1024 by 768 screen this gives (20, 454).
            xAxis = (currentScreen.WorkingArea.Width - 984) / 2;
            yAxis = (currentScreen.WorkingArea.Height - 768) / 2;
            Set_Location(0, 454);
        }

        int moveStartX = 0;
        int moveStartY = 0;

        int xAxis;
        int yAxis;

        private void Set_Location(int xMove, int yMove)
        {
            this.xAxis += xMove;
            this.yAxis += yMove;

            this.Location = new Point(xAxis, yAxis);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The handler is detached first so that later closing the served form does not reach
            // this disposed window.
            openedForm.FormClosed -= new FormClosedEventHandler(OpenedForm_Closed);
            pbVirtualKeyboard1.StopHook(openedForm);
            this.Close();
            this.Dispose();
        }

        private void F_KEYBOARD_MouseDown(object sender, MouseEventArgs e)
        {
            moveStartX = e.X;
            moveStartY = e.Y;
        }

        private void F_KEYBOARD_MouseUp(object sender, MouseEventArgs e)
        {
            Set_Location(e.X - moveStartX, e.Y - moveStartY);
        }

        private void F_KEYBOARD_MouseMove(object sender, MouseEventArgs e)
        {
            // e.X is relative to the moved window, so each move shifts it by the offset from the
            // press point. A press at (100,10) followed by a move to (105,12) shifts the window by
            // (5,2).
            if (e.Button == MouseButtons.Left) Set_Location(e.X - moveStartX, e.Y - moveStartY);
        }
    }
}
