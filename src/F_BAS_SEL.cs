/*
 * Shows a modal picker that lays the BAS_SEL entries passed to the constructor over pages of 18
 * checked buttons. Picking a button stores that button's entry and closes the form with OK, while
 * Done closes it with Cancel. Prev and Next shift the shared page index, and BtnView redraws the
 * grid and enables or disables both arrows from it. Callers read the chosen entry through
 * GetResult after the dialog closes.
 */
using System;
using System.Windows.Forms;
using POSBANK.CustomControl;
using POSBANK.CustomControl.CheckedButtons;
using POSBANK.CustomControl.Buttons;

namespace ZENMETOR.Util
{
    public partial class F_BAS_SEL : Form
    {
        object result = null;
        private PBImgCheckedButton[] btnList;
        private int page = 0;

        /// <summary>
        /// One selectable entry: bName and bText go onto a button, and the whole struct is kept in
        /// TagEx and handed back as the result.
        /// </summary>
        public struct BAS_SEL
        {
            public string bName;
            public string bText;
            public Object bTagEx;
        }
        private BAS_SEL[] m_bs;

        /// <summary>
        /// InitializeComponent must run first so the buttons exist, and btnInit must fill btnList
        /// before BtnView reads it.
        /// </summary>
        public F_BAS_SEL(BAS_SEL[] _bs)
        {
            InitializeComponent();
            m_bs = _bs;
            btnInit();
            BtnView();
        }

        private void btnInit()
        {
            btnList = new PBImgCheckedButton[]{ btnSel1, btnSel2, btnSel3, btnSel4, btnSel5, btnSel6, btnSel7, btnSel8,btnSel9,
                                                btnSel10, btnSel11, btnSel12, btnSel13, btnSel14, btnSel15, btnSel16, btnSel17, btnSel18};

            for (int i = 0; i < btnList.Length; i++)
            {
                try
                {
                    // With page 0, an index past the end of m_bs throws, and the catch skips the
                    // rest of that button's setup.
                    btnList[i].Name = m_bs[i + page * btnList.Length].bName;
                    btnList[i].Text = m_bs[i + page * btnList.Length].bText;
                    btnList[i].TagEx = m_bs[i + page * btnList.Length];
                    btnList[i].Visible = false;
                    btnList[i].Click += new EventHandler(btnSel1_Click);
                }
                catch
                {
                    // do nothing
                }
            }
        }

        private void btnSel1_Click(object sender, EventArgs e)
        {
            PBImgCheckedButton btn = (PBImgCheckedButton)sender;
            // TagEx holds a boxed copy of the entry, and setting DialogResult closes the modal
            // form.
            result = btn.TagEx;
            this.DialogResult = DialogResult.OK;
        }

        public Object GetResult()
        {
            // Stays null unless an entry button was clicked.
            return result;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSide_Click(object sender, EventArgs e)
        {
            // Only btnNext and btnPrev change the page; any other sender returns without
            // redrawing. Both are PBImgButtons, so the name is read through Control.
            string btnName = ((Control)sender).Name;
            if (btnName == "btnNext")
            {
                page++;
            }
            else if (btnName == "btnPrev")
            {
                page--;
            }
            else
            {
                return;
            }

            BtnView();
        }

        private void BtnView()
        {
            for (int i = 0; i < btnList.Length; i++)
            {
                btnList[i].Visible = false;
                btnList[i].Text = ""; //Hardkoding 값이 남아 있으면 글자가 중복되어 출력된다.
                try
                {
                    btnList[i].Name = m_bs[i + page * btnList.Length].bName;
                    btnList[i].Text = m_bs[i + page * btnList.Length].bText;
                    btnList[i].TagEx = m_bs[i + page * btnList.Length];
                    btnList[i].Visible = true;
                }
                catch
                {
                    // do nothing
                }
            }

            if (page <= 0)
            {
                page = 0;
                btnPrev.Enabled = false;
            }
            else
            {
                btnPrev.Enabled = true;
            }

            // The last page index is (count - 1) / 18 with integer division: 40 entries give 2,
            // and an empty array gives 0, so Next stays disabled.
            if (page < (m_bs.GetLength(0) - 1) / btnList.Length)
            {
                btnNext.Enabled = true;
                return;
            }

            btnNext.Enabled = false;
        }
    }
}
