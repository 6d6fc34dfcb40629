/*
 * A table tile for a layout surface that can be dragged and resized. The label filling the control
 * receives all mouse input. Hovering over its bottom-right 10-pixel corner arms resize mode, and a
 * press then either resizes or moves the control in 10-pixel steps until release clears both drag
 * flags. A corner checkbox exposes the display toggle, drawn black when checked and red when not.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public partial class TableCtl : UserControl
    {
        #region 내부 변수

        private bool m_MoveDownFlag;
        private Point m_MouseStart = Point.Empty;
        private Point m_ControlStart = Point.Empty;
        private bool m_SizeDownFlag;
        /// <summary>
        /// Only set while no button is held, by the hover test in lbl_MouseMove. lbl_MouseDown
        /// reads it to choose resizing over moving.
        /// </summary>
        private bool m_SizeMoveFlag;
        private Size m_Size = Size.Empty;
        private int m_ChairCnt;

        #endregion 내부 변수

        public TableCtl()
        {
            InitializeComponent();

            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            lbl_Size.MouseDown += new MouseEventHandler(lbl_MouseDown);
            lbl_Size.MouseUp += new MouseEventHandler(lbl_MouseUp);
            lbl_Size.MouseMove += new MouseEventHandler(lbl_MouseMove);

            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.None;
            this.BringToFront();

            this.lbl_Size.BorderStyle = BorderStyle.FixedSingle;
            this.lbl_Size.Text = "Table Name";

            chkDisplay.CheckedChanged += new System.EventHandler(chkDisplay_CheckedChanged);
            // Set after the handler is attached, so the change from unchecked to checked fires it
            // and the box starts black.
            chkDisplay.Checked = true;
        }

        private void chkDisplay_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked)
                this.chkDisplay.ForeColor = Color.Black;
            else
                this.chkDisplay.ForeColor = Color.Red;
        }

        public Bitmap g_Image
        {
            set
            {
                Bitmap image = value;
                this.BackgroundImage = image;
                // The control takes the bitmap's pixel size, so a null value throws here.
                this.Size = image.Size;
            }
        }

        public int g_ChairCnt
        {
            get { return m_ChairCnt; }
            set { m_ChairCnt = value; }
        }

        public bool g_Display
        {
            get { return chkDisplay.Checked;  }
            set { chkDisplay.Checked = value; }
        }

        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_SizeMoveFlag == true)
            {
                m_SizeDownFlag = true;
            }
            else
            {
                m_MoveDownFlag = true;
            }

            // Screen coordinates are used because the control moves during a drag, and client
            // coordinates would shift under the cursor. The start location and size captured here
            // are the base for every later delta.
            m_MouseStart = this.PointToScreen(e.Location);
            m_ControlStart = this.Location;
            m_Size = this.Size;
        }
        private void lbl_MouseUp(object sender, MouseEventArgs e)
        {
            m_SizeDownFlag = false;
            m_MoveDownFlag = false;
        }
        private void lbl_MouseMove(object sender, MouseEventArgs e)
        {
            Point ptPos;
            int nValueX, nValueY;            
            int nWidth, nHeight;
            int nUpdown_X, nUpdown_Y;

            if (m_SizeDownFlag || m_MoveDownFlag)
            {
                ptPos = this.PointToScreen(e.Location);
                nValueX = ptPos.X - m_MouseStart.X;
                nValueY = ptPos.Y - m_MouseStart.Y;

                if (m_SizeDownFlag)
                {
                    // The C# remainder keeps the sign, so the delta snaps toward zero: +27 becomes
                    // 20 and -17 becomes -10.
                    nValueX = nValueX - nValueX % 10;
                    nValueY = nValueY - nValueY % 10;

                    nWidth = m_Size.Width + nValueX;
                    nHeight = m_Size.Height + nValueY;

                    // Size never drops below 30 by 30. For example, a width of 155 dragged by -140
                    // gives 15, which is raised to 30.
                    if (nWidth < 30) nWidth = 30;
                    if (nHeight < 30) nHeight = 30;

                    this.Size = new Size(nWidth, nHeight);
                }
                else
                {
                    nUpdown_X = m_ControlStart.X + nValueX;
                    nUpdown_Y = m_ControlStart.Y + nValueY;

                    // Clamping happens before snapping, so the control stays at or right of and
                    // below the parent's top-left corner. A clamped 47 then snaps to 40.
                    if (nUpdown_X < 0)
                        nUpdown_X = 0;
                    if (nUpdown_Y < 0)
                        nUpdown_Y = 0;

                    nUpdown_X = nUpdown_X - nUpdown_X % 10;
                    nUpdown_Y = nUpdown_Y - nUpdown_Y % 10;

                    this.Location = new Point(nUpdown_X, nUpdown_Y);
                }
            }
            else
            {
                Point mouseLoc = e.Location;
                // The grip is the label's bottom-right 10 pixels. Because the label is docked to
                // fill, its coordinates match the control's.
                if (mouseLoc.X > lbl_Size.Width - 10 && mouseLoc.Y > lbl_Size.Height - 10)
                {
                    m_SizeMoveFlag = true;
                    this.lbl_Size.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    m_SizeMoveFlag = false;
                    this.lbl_Size.Cursor = Cursors.Arrow;
                }
            }

        }
    }
}
