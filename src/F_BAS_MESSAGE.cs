/*
 * Shows a borderless modal message dialog with up to four buttons, a title painted on the top
 * strip, and an optional red blinking alert. Every constructor stores the title, message, button
 * set and alert flag, then builds the controls, sets the message font size, and calls FN_MsgBoxBtn
 * to place the buttons and give them localized captions. Some overloads then call FN_Custum_Msg to
 * replace those captions. When the form loads, the message goes into the label, and the title is
 * painted on every repaint. A click records a button index and a DialogResult, so after ShowDialog
 * a caller reads either the result or GetButtonClicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using POSBANK.CustomControl.Buttons;
using System.Text.RegularExpressions;

namespace ZENMETOR.Util
{
    public partial class F_BAS_MESSAGE : POSForm
    {
        /// <summary>
        /// Point size for the message label. Both FN_MsgBoxBtn and FN_Custum_Msg build the label
        /// font from it, so it must be set before either is called.
        /// </summary>
        float fontsize = 14f;
        /// <summary>
        /// Created once and reused on every paint to draw the title.
        /// </summary>
        Font font = new Font("Arial", 12, FontStyle.Bold);
        /// <summary>
        /// Shared by every paint call; only its Alignment is changed, in picTitle_Paint.
        /// </summary>
        StringFormat drawFormat = new StringFormat();
        /// <summary>
        /// Message body, copied into lbMsg and checked for Arabic in F_BAS_MESSAGE_Load. The
        /// parameterless constructor leaves it null, and Regex.IsMatch throws on null, so
        /// F_BAS_MESSAGE_Init must run before that form is shown.
        /// </summary>
        string G_Msg;
        string G_MsgTitle;
        /// <summary>
        /// Chooses the button layout in FN_MsgBoxBtn and which captions FN_Custum_Msg overwrites.
        /// </summary>
        MsgBtn G_Mbb;
        /// <summary>
        /// False unless a constructor with an M_Alert parameter sets it. No F_BAS_MESSAGE_Init
        /// overload touches it, so a reused form keeps the value it was built with.
        /// </summary>
        bool G_Alert;

        /// <summary>
        /// Holds -1 until a message button is clicked, then 0 to 3 for btnMsg01 to btnMsg04. Enter,
        /// Escape and the close button leave it at -1, and nothing resets it.
        /// </summary>
        private int _buttonClicked = -1;

        /// <summary>
        /// Builds only the designer controls. The message, title and button layout stay unset until
        /// an F_BAS_MESSAGE_Init overload is called.
        /// </summary>
        public F_BAS_MESSAGE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// base.OnLoad raises the Load event, so F_BAS_MESSAGE_Load has already run when
        /// CanCallRefersh is cleared.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.CanCallRefersh = false;
        }

        /// <summary>
        /// Fields are assigned before InitializeComponent and fontsize after it. FN_MsgBoxBtn comes
        /// last because it needs both the controls and the final size. Example: FontSize 18 gives a
        /// bold Arial 18 message with one centre-placed OK button.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, float FontSize)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, float FontSize, bool M_Alert)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;
            this.G_Alert = M_Alert;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
        }

        /// <summary>
        /// The colour is applied after FN_MsgBoxBtn. That call changes ForeColor only in alert
        /// mode, which this overload never turns on.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, float FontSize, Color color)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
            this.lbMsg.ForeColor = color;
        }

        /// <summary>
        /// Uses the default 14 pt size, the same value the fontsize field starts with.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;

            InitializeComponent();
            this.fontsize = 14f;
            FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, bool M_Alert)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;
            this.G_Alert = M_Alert;

            InitializeComponent();
            this.fontsize = 14f;
            FN_MsgBoxBtn();
        }

        /// <summary>
        /// Sets up an already built form again without calling InitializeComponent. FN_MsgBoxBtn
        /// sets the visibility of buttons 1 to 3 for the new layout.
        /// </summary>
        public void F_BAS_MESSAGE_Init(string M_MsgTitle, string M_Msg)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;

            this.fontsize = 14f;
            FN_MsgBoxBtn();
        }

        /// <summary>
        /// FN_Custum_Msg must run after FN_MsgBoxBtn, or the localized captions would overwrite
        /// Ok_Msg.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Ok_Msg, float FontSize)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Ok_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Ok_Msg, float FontSize, bool M_Alert)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;
            this.G_Alert = M_Alert;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Ok_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Ok_Msg)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;

            InitializeComponent();
            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Ok_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Ok_Msg, bool M_Alert)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;
            this.G_Alert = M_Alert;

            InitializeComponent();
            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Ok_Msg);
        }

        public void F_BAS_MESSAGE_Init(string M_MsgTitle, string M_Msg, string Ok_Msg)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.OK;

            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Ok_Msg);
        }


        /// <summary>
        /// YesNo layout. Yes_Msg labels btnMsg01, which returns OK, and No_Msg labels btnMsg02,
        /// which returns No.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, float FontSize)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNo;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, float FontSize, bool M_Alert)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNo;
            this.G_Alert = M_Alert;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNo;

            InitializeComponent();
            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg);
        }
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, bool M_Alert)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNo;
            this.G_Alert = M_Alert;

            InitializeComponent();
            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg);
        }
        /// <summary>
        /// ForeColor is set before FN_MsgBoxBtn. G_Alert stays false here, so the colour survives.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg,Color color)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNo;
            InitializeComponent();
            this.fontsize = 14f;
            this.lbMsg.ForeColor = color;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        public void F_BAS_MESSAGE_Init(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNo;

            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg);
        }

        /// <summary>
        /// YesNoCancel layout. Cancel_Msg labels btnMsg03, which returns Cancel.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, string Yes_Msg, string No_Msg, string Cancel_Msg, float FontSize)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNoCancel;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle
                            , string M_Msg
                            , string Yes_Msg
                            , string No_Msg
                            , string Cancel_Msg
                            , float FontSize
                            , bool M_Alert)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNoCancel;
            this.G_Alert = M_Alert;

            InitializeComponent();

            this.fontsize = FontSize;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }

        /// <summary>
        /// The designer hides btnClose, and _bIsShowCloseButton can make it visible. Clicking it
        /// closes the dialog with DialogResult.Abort.
        /// </summary>
        public F_BAS_MESSAGE(string _strTitle
                            , string _strMessage
                            , string _strYesMessage
                            , string _strNoMessage
                            , bool _bIsShowCloseButton
                            , bool M_Alert)
        {
            this.G_Msg = _strMessage;
            this.G_MsgTitle = _strTitle;
            this.G_Mbb = MsgBtn.YesNo;
            this.G_Alert = M_Alert;

            InitializeComponent();

            this.btnClose.Visible = _bIsShowCloseButton;
            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(_strYesMessage, _strNoMessage);
        }

        public F_BAS_MESSAGE(string M_MsgTitle
                            , string M_Msg
                            , string Yes_Msg
                            , string No_Msg
                            , string Cancel_Msg)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNoCancel;

            InitializeComponent();

            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }

        public F_BAS_MESSAGE(string M_MsgTitle
                            , string M_Msg
                            , string Yes_Msg
                            , string No_Msg
                            , string Cancel_Msg
                            , bool M_Alert)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNoCancel;
            this.G_Alert = M_Alert;

            InitializeComponent();

            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }

        public void F_BAS_MESSAGE_Init(string M_MsgTitle
                            , string M_Msg
                            , string Yes_Msg
                            , string No_Msg
                            , string Cancel_Msg)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNoCancel;

            this.fontsize = 14f;
            FN_MsgBoxBtn();
            FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }


        /// <summary>
        /// These MsgBtn overloads are the only constructors that can ask for the four-button
        /// YesYesAllNoNoAll layout. FN_Custum_Msg does not relabel that layout.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb, float FontSize)
        {
            this.G_MsgTitle = M_MsgTitle;
            this.G_Msg = M_Msg;
            this.G_Mbb = M_Mbb;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
        }
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb, float FontSize,Color color)
        {
            this.G_MsgTitle = M_MsgTitle;
            this.G_Msg = M_Msg;
            this.G_Mbb = M_Mbb;

            InitializeComponent();
            this.lbMsg.ForeColor = color; 
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
        }
        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb, float FontSize, bool M_Alert)
        {
            this.G_MsgTitle = M_MsgTitle;
            this.G_Msg = M_Msg;
            this.G_Mbb = M_Mbb;
            this.G_Alert = M_Alert;

            InitializeComponent();
            this.fontsize = FontSize;
            FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb)
        {
            this.G_MsgTitle = M_MsgTitle;
            this.G_Msg = M_Msg;
            this.G_Mbb = M_Mbb;

            InitializeComponent();

            this.fontsize = 14f;
            FN_MsgBoxBtn();
        }

        public F_BAS_MESSAGE(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb, bool M_Alert)
        {
            this.G_MsgTitle = M_MsgTitle;
            this.G_Msg = M_Msg;
            this.G_Mbb = M_Mbb;
            this.G_Alert = M_Alert;

            InitializeComponent();

            this.fontsize = 14f;
            FN_MsgBoxBtn();
        }

        public void F_BAS_MESSAGE_Init(string M_MsgTitle, string M_Msg, MsgBtn M_Mbb)
        {
            this.G_MsgTitle = M_MsgTitle;
            this.G_Msg = M_Msg;
            this.G_Mbb = M_Mbb;

            this.fontsize = 14f;
            FN_MsgBoxBtn();
        }

        /// <summary>
        /// Only the value 1 shows the close button; 0, 2 or any other value leaves it hidden.
        /// </summary>
        public F_BAS_MESSAGE(string M_MsgTitle
                            , string M_Msg
                            , string Yes_Msg
                            , string No_Msg
                            , string Cancel_Msg
                            , int ShowCloseButton)
        {
            this.G_Msg = M_Msg;
            this.G_MsgTitle = M_MsgTitle;
            this.G_Mbb = MsgBtn.YesNoCancel;

            InitializeComponent();

            this.fontsize = 14f;
            FN_MsgBoxBtn();
            this.btnClose.Visible = ShowCloseButton == 1;
            FN_Custum_Msg(Yes_Msg, No_Msg, Cancel_Msg);
        }


        /// <summary>
        /// Tick handler for timer1 that acts only in alert mode. Each 600 ms tick flips lbMsg
        /// visibility, so one full on/off cycle lasts 1200 ms. It also sets the label back to red
        /// on every tick.
        /// </summary>
        private void FN_blinkMessage(object sender, EventArgs e)
        {
            if (G_Alert == true)
            {
                this.lbMsg.ForeColor = Color.Red;
                this.fontsize = 20f;
                if (this.lbMsg.Visible == true)
                {
                    this.lbMsg.Visible = false;
                }
                else
                {
                    this.lbMsg.Visible = true;
                }
            }
        }

        private void F_BAS_MESSAGE_Load(object sender, EventArgs e)
        {
            // With no interactive user, setting DialogResult during Load makes a modal ShowDialog
            // return OK without waiting for input. Mono reports false in every process, so there
            // the check would close every message at once; it applies on .NET Framework only.
            if (!Environment.UserInteractive && Type.GetType("Mono.Runtime") == null)
            {
                this.DialogResult = DialogResult.OK;
            }
            // Covers the Arabic and Arabic Supplement blocks plus parts of the Arabic
            // presentation-form ranges. One matching character anywhere is enough. Example: "Total
            // 5 ريال" matches, so the whole label is laid out right to left.
            var arabic = new Regex(@"[\u0600-\u06FF]|[\u0750-\u077F]|[\uFB50-\uFC3F]|[\uFE70-\uFEFC]");

            if (arabic.IsMatch(G_Msg))
            {
                this.lbMsg.RightToLeft = RightToLeft.Yes;
            }

            // The label text is set here rather than in the constructors. A message changed after
            // the form has loaded is therefore not shown until Load runs again.
            this.lbMsg.Text = G_Msg;
        }

        /// <summary>
        /// Lays out the buttons for G_Mbb and rebuilds the label font from fontsize. Each case sets
        /// the visibility of btnMsg01 to btnMsg03, so a reused form drops buttons the new layout
        /// does not need.
        /// </summary>
        void FN_MsgBoxBtn()
        {

            // Alert mode turns the text red and starts timer1 with FN_blinkMessage.
            if (G_Alert == true)
            {
                this.lbMsg.ForeColor = Color.Red;
                // Removed first, so an F_BAS_MESSAGE_Init on a reused form does not add the tick
                // handler twice; two toggles a tick would stop the blinking.
                this.timer1.Tick -= new EventHandler(FN_blinkMessage);
                this.timer1.Tick += new EventHandler(FN_blinkMessage);
                this.timer1.Interval = 600;
                this.timer1.Enabled = true;
            }
            this.lbMsg.Font = new Font("Arial", this.fontsize, FontStyle.Bold);


            switch (G_Mbb)
            {
                // btnMsg01 is moved from its designer x of 51 to x 298 in pnlCenter.
                case    MsgBtn.OK :

                    this.btnMsg01.Visible = true;
                    this.btnMsg02.Visible = false;
                    this.btnMsg03.Visible = false;
                    this.btnMsg01.Location = new Point(298, 383);

                    // Only the OK caption has a fallback: if clsConfig.getmsg throws, the caption
                    // becomes "OK". In the other cases an exception from getmsg leaves this method
                    // and the constructor that called it.
                    try
                    {
                        this.btnMsg01.Text = clsConfig.getmsg("5110");
                    }
                    catch
                    {
                        this.btnMsg01.Text = "OK";
                    } 
                    
                    break;

                // Both buttons are 149 px wide. At x 212 and 374 they sit 162 px apart, leaving a
                // 13 px gap between them.
                case    MsgBtn.YesNo :

                    this.btnMsg01.Visible = true;
                    this.btnMsg02.Visible = true;
                    this.btnMsg03.Visible = false;
                    this.btnMsg01.Location = new Point(212, 383);
                    this.btnMsg02.Location = new Point(374, 383);
                    this.btnMsg01.Text = clsConfig.getmsg("5108");
                    this.btnMsg02.Text = clsConfig.getmsg("5109");

                    break;

                // The three buttons step by about 155 px (143, 298, 454), each 149 px wide, so
                // gaps are about 6 px.
                case    MsgBtn.YesNoCancel :

                    this.btnMsg01.Visible = true;
                    this.btnMsg02.Visible = true;
                    this.btnMsg03.Visible = true;
                    this.btnMsg01.Location = new Point(143, 383);
                    this.btnMsg02.Location = new Point(298, 383);
                    this.btnMsg03.Location = new Point(454, 383);
                    this.btnMsg01.Text = clsConfig.getmsg("5108");
                    this.btnMsg02.Text = clsConfig.getmsg("5109");
                    this.btnMsg03.Text = clsConfig.getmsg("1100");


                    break;

                // The four buttons sit at x 54, 209, 365 and 520, also about 155 px apart, and
                // btnMsg04 is shown only in this layout.
                case    MsgBtn.YesYesAllNoNoAll:
                    this.btnMsg01.Visible = true;
                    this.btnMsg02.Visible = true;
                    this.btnMsg03.Visible = true;
                    this.btnMsg04.Visible = true;
                    this.btnMsg01.Location = new Point(54, 383);
                    this.btnMsg02.Location = new Point(209, 383);
                    this.btnMsg03.Location = new Point(365, 383);
                    this.btnMsg04.Location = new Point(520, 383);
                    this.btnMsg01.Text = clsConfig.getmsg("7333");
                    this.btnMsg02.Text = clsConfig.getmsg("7334");
                    this.btnMsg03.Text = clsConfig.getmsg("7335");
                    this.btnMsg04.Text = clsConfig.getmsg("7336");
                    break;

            }
        }

        /// <summary>
        /// Passes null for the captions it does not take. The three-argument overload writes only
        /// the buttons used by the current G_Mbb, so those nulls are never assigned.
        /// </summary>
        public void FN_Custum_Msg(string Msg01)
        {
            FN_Custum_Msg(Msg01, null, null);
        }
        public void FN_Custum_Msg(string Msg01, string Msg02)
        {
            FN_Custum_Msg(Msg01, Msg02, null);
        }
        /// <summary>
        /// Rebuilds the label font first, so calling this after changing fontsize also resizes the
        /// message. For YesYesAllNoNoAll no case matches and the localized captions stay.
        /// </summary>
        public void FN_Custum_Msg(string Msg01, string Msg02, string Msg03)
        {
            this.lbMsg.Font = new Font("Arial", this.fontsize, FontStyle.Bold);

            switch (G_Mbb)
            {
                case MsgBtn.OK:

                    this.btnMsg01.Text = Msg01;

                    break;

                case MsgBtn.YesNo:
                    this.btnMsg01.Text = Msg01;
                    this.btnMsg02.Text = Msg02;

                    break;

                case MsgBtn.YesNoCancel:
                    this.btnMsg01.Text = Msg01;
                    this.btnMsg02.Text = Msg02;
                    this.btnMsg03.Text = Msg03;

                    break;
            }
        }

        /// <summary>
        /// The rectangle starts at (50, 15) but uses the full form width and height. A long title
        /// can run past the right edge of the form before it wraps.
        /// </summary>
        private void picTitle_Paint(object sender, PaintEventArgs e)
        {
            // Wired to the form's Paint (no title picture box exists), so the title is drawn on
            // the dark top strip, right of the 40 px icon at x 4.
            Control pb = (Control)sender;
            Graphics g = e.Graphics;

            // With left-to-right text, Near alignment starts the title at the left edge of the
            // rectangle.
            drawFormat.Alignment = StringAlignment.Near;

            // The title is drawn in white with the bold Arial 12 field font, offset 50 px from the
            // left and 15 px from the top of the form.
            g.DrawString(G_MsgTitle, font, Brushes.White,
                        new RectangleF(50, 15, pb.Width, pb.Height), drawFormat);
        }

        /// <summary>
        /// Finds the button by its Name string, so renaming a designer button breaks this mapping.
        /// The cast assumes only PBBImgButton controls are wired here.
        /// </summary>
        private void btnMsg_Click(object sender, EventArgs e)
        {
            String _strName = ((PBBImgButton)sender).Name;
            if (_strName == "btnMsg01")
            {
                _buttonClicked = 0;
                this.DialogResult = DialogResult.OK;
            }
            else if (_strName == "btnMsg02")
            {
                _buttonClicked = 1;
                this.DialogResult = DialogResult.No;
            }
            else if (_strName == "btnMsg03")
            {
                // btnMsg03 and btnMsg04 both return Cancel. Only GetButtonClicked, which gives 2
                // or 3, tells the two apart in the four-button layout.
                _buttonClicked = 2;
                this.DialogResult = DialogResult.Cancel;
            }
            else if (_strName == "btnMsg04")
            {
                _buttonClicked = 3;
                this.DialogResult = DialogResult.Cancel;
            }


        }

        /// <summary>
        /// Read after ShowDialog returns. -1 means the dialog closed without a message button being
        /// clicked.
        /// </summary>
        public int GetButtonClicked()
        {
            return _buttonClicked;
        }
        private void F_BAS_MESSAGE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }

            // Enter gives OK and Escape gives Cancel. Setting
            // DialogResult closes a modal form. Both leave _buttonClicked at -1.
            if (e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void F_BAS_MESSAGE_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void btnMsg_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Abort is used by nothing else, so callers can tell the close button from the other ways
        /// of closing; _buttonClicked stays -1.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
        }

        private void F_BAS_MESSAGE_Shown(object sender, EventArgs e)
        {
            // Set in Shown, once the form is on screen, to keep the dialog above other windows.
            this.TopMost = true;
        }


    }
}
