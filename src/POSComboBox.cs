/*
 * A drop-down list that fills itself either from a code group via clsConfig.getPairvals or from a
 * SQL query. It keeps the code and description pairs in a sorted map so callers can translate
 * between a code and the shown text. init must run after CODE or SQL is set, because the lookup
 * methods only read the map it builds. The back colour turns orange on focus and white on leaving
 * or validation.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public partial class POSComboBox : ComboBox
    {
        private string M_BASHCODE = "";
        private string M_SQL = "";
        /// <summary>
        /// Keys are codes and values are descriptions; the map is sorted by code while Items keeps
        /// row order, so indexes in the two need not match.
        /// </summary>
        private SortedList<string, string> M_sl;

        public POSComboBox()
        {
            InitializeComponent();
            M_sl = new SortedList<string, string>();
            // Double buffering paints off-screen to reduce flicker on redraw.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }

        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("BASH Code")]
        public string CODE
        {
            get { return M_BASHCODE; }
            set { M_BASHCODE = value; }
        }

        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Select Query for Comboinit")]
        public string SQL
        {
            get { return M_SQL; }
            set { M_SQL = value; }
        }

        private void ComboBox_Enter(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(255, 192, 128);
        }

        private void ComboBox_Leave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        //desc 에 해당하는 code return
        public string getcode(string strdesc)
        {
            // With neither source configured, this returns empty without consulting the map.
            if (M_BASHCODE == "" && M_SQL == "") return "";

            // IndexOfValue scans linearly and returns the first match, so with duplicate
            // descriptions the lowest code wins.
            int i = M_sl.IndexOfValue(strdesc);
            if (i > -1)
            {
                return M_sl.Keys[i];
            }

            return "";
        }

        //code 에 해당하는 desc return
        public string getdesc(string strcode)
        {
            if (M_BASHCODE == "" && M_SQL == "") return "";

            // IndexOfKey searches the sorted codes; an unknown code gives -1 and so an empty
            // string.
            int i = M_sl.IndexOfKey(strcode);
            if (i > -1)
            {
                return M_sl.Values[i];
            }

            return "";
        }

        //code 에 해당하는 desc 표시
        public void setdesc(string strcode)
        {
            // An unknown code blanks the text rather than keeping the previous choice.
            if (M_sl.ContainsKey(strcode))
            {
                this.Text = M_sl[strcode];
            }
            else
            {
                this.Text = string.Empty;
            }
        }

        public void init()
        {
            // CODE takes precedence and SQL is used only when CODE is empty; with both empty,
            // nothing is cleared or loaded.
            if (M_BASHCODE != "")
            {
                ArrayList arr = new ArrayList();
                arr = clsConfig.getPairvals(M_BASHCODE);
                M_sl.Clear();
                this.Items.Clear();

                for (int i = 0; i < arr.Count; i++)
                {
                    // Each row holds the code at index 0 and the description at 1; later rows
                    // repeating a code are skipped in both the map and Items.
                    string[] row = (string[])arr[i];

                    if (!M_sl.ContainsKey(row[0]))
                    {
                        M_sl.Add(row[0], row[1]);
                        this.Items.Add(row[1]);
                    }
                }
            }
            else if (M_SQL != "")
            {
                ArrayList arr = new ArrayList();
                clsDBProcess.DBSelect(M_SQL, arr, true);

                M_sl.Clear();
                this.Items.Clear();

                for (int i = 0; i < arr.Count; i++)
                {
                    string[] row = (string[])arr[i];

                    // Same duplicate rule as the code-group branch: the first row for each code
                    // wins.
                    if (!M_sl.ContainsKey(row[0]))
                    {
                        M_sl.Add(row[0], row[1]);
                        this.Items.Add(row[1]);
                    }
                }
            }
        }

        private void POSComboBox_Validated(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }
    }
}
