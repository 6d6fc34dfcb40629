/*
 * A UserControl holding a combo box of descriptions and a "..." button whose visibility follows
 * BHELP. init loads code and description pairs from clsConfig.getPairvals when CODE is set, or
 * else from the SQL query. It must run after CODE or SQL has been set. M_sl keeps the pairs sorted
 * by code, and getcode and getdesc translate between the two.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace ZENMETOR.Util
{
    public class POSComboBox2 : UserControl
    {
        /// <summary>
        /// False by default, so the help button starts hidden.
        /// </summary>
        bool M_ViewHelp;
        string M_BASHCODE = "";
        string M_SQL = "";
        /// <summary>
        /// Maps each code to its description, sorted by code, while the combo box keeps items in
        /// load order.
        /// </summary>
        SortedList<string, string> M_sl;

        public POSComboBox2()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            M_sl = new SortedList<string, string>();
            button1.Visible = M_ViewHelp;
        }
        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("BASH Code")]
        public string CODE
        {
            get
            {
                return M_BASHCODE;
            }
            set
            {
                M_BASHCODE = value;
            }
        }
        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Select Query for Comboinit")]
        public string SQL
        {
            get
            {
                return M_SQL;
            }
            set
            {
                M_SQL = value;
            }
        }
        [System.ComponentModel.Category("POSProperty")]
        [System.ComponentModel.Description("Help Display Enable / Disable")]
        public bool BHELP
        {
            get
            {
                return M_ViewHelp;
            }
            set
            {
                M_ViewHelp = value;
                button1.Visible = value;
            }
        }

        /// <summary>
        /// Returns "" when neither CODE nor SQL is set or the description is unknown. IndexOfValue
        /// searches in order, so if two codes share a description, the code that sorts first wins.
        /// </summary>
        public string getcode(string strdesc)
        {
            if (M_BASHCODE == "" && M_SQL == "")
            {
                return "";
            }
            int idx = M_sl.IndexOfValue(strdesc);
            if (idx > -1)
            {
                return M_sl.Keys[idx];
            }
            else
            {
                return "";
            }
        }
        public string getdesc(string strcode)
        {
            if (M_BASHCODE == "" && M_SQL == "")
            {
                return "";
            }

            // IndexOfKey finds the code by binary search over the sorted keys.
            int idx = M_sl.IndexOfKey(strcode);
            if (idx > -1)
            {
                return M_sl.Values[idx];
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// The indexer throws KeyNotFoundException for an unknown code, so check with getdesc
        /// first.
        /// </summary>
        public void setdesc(string strcode)
        {
            comboBox1.Text = M_sl[strcode];
        }

        /// <summary>
        /// Each item is read as a string array, with the code at index 0 and the description at
        /// index 1. A repeated code makes SortedList.Add throw ArgumentException, leaving the pairs
        /// added so far in place. A second call repeats every code, so it throws on the first pair.
        /// </summary>
        public void init()
        {
            if (M_BASHCODE != "")
            {
                ArrayList al = new ArrayList();
                // The empty list made above is replaced by the list that getPairvals returns.
                al = clsConfig.getPairvals(M_BASHCODE);

                for (int i = 0; i < al.Count; i++)
                {
                    string[] str = (string[])al[i];

                    M_sl.Add(str[0], str[1]);
                    comboBox1.Items.Add(str[1]);
                }
            }
            else if (M_SQL != "")
            {
                ArrayList al = new ArrayList();

                // DBSelect fills al in place, one string array per row.
                clsDBProcess.DBSelect(M_SQL, al, true, false);

                for (int i = 0; i < al.Count; i++)
                {
                    string[] str = (string[])al[i];

                    M_sl.Add(str[0], str[1]);
                    comboBox1.Items.Add(str[1]);
                }
            }
        }
        private void POSComboBox2_Load(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(130, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(39, 21);
            this.button1.TabIndex = 1;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // POSComboBox2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Name = "POSComboBox2";
            this.Size = new System.Drawing.Size(171, 29);
            this.Load += new System.EventHandler(this.POSComboBox2_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
