/*
 * A label, a text box and an optional button sit in a table layout and raise SearchButton_Clicked
 * with the trimmed search text. With IncludeButton true, the button sits in the third column and
 * only its click raises the event. With it false, the button is removed, the table drops to two
 * columns, and every text change raises the event instead. TriggerSearchClick raises the same
 * event from code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public partial class SearchControl : UserControl
    {
        public delegate void SearchButtonClicked(Object sender, string Text);
        public event SearchButtonClicked SearchButton_Clicked;

        /// <summary>
        /// Unlike the event argument, this returns the text untrimmed.
        /// </summary>
        public string SearchText { get { return this.txtSearch.Text; } }
        private bool m_IncludeButton;
        // A caller sets it after the constructor, so each change lays out the button again.
        public bool IncludeButton { get { return m_IncludeButton; } set { m_IncludeButton = value; SetIncludeButton(); } }

        public Control ParentControl;

        public SearchControl()
        {
            InitializeComponent();
            // m_IncludeButton is still false at this point, so a new control starts without the
            // button and searches as the user types.
            SetIncludeButton();
        }

        private void SetIncludeButton()
        {
            if (IncludeButton)
            {
                this.posTableLayoutPanel1.ColumnCount = 3;
                this.posTableLayoutPanel1.Controls.Add(this.btnSearch, 2, 0);
                btnSearch.Visible = true;
            }
            else
            {
                this.posTableLayoutPanel1.Controls.Remove(this.btnSearch);
                this.posTableLayoutPanel1.ColumnCount = 2;
            }

            InitEvents();
        }

        private void InitEvents()
        {
            // Removing both handlers before adding one stops a handler from being attached twice
            // when IncludeButton is set again; removing a handler that was never attached does
            // nothing.
            this.btnSearch.MouseClick -= new MouseEventHandler(btnSearch_MouseClick);
            this.txtSearch.TextChanged -= new EventHandler(txtSearch_TextChanged);
            if (IncludeButton)
                this.btnSearch.MouseClick += new MouseEventHandler(btnSearch_MouseClick);
            else
                this.txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);
        }

        public void TriggerSearchClick()
        {
            if (SearchButton_Clicked != null)
                SearchButton_Clicked(this, txtSearch.Text.Trim());
        }

        #region Events
        void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (SearchButton_Clicked != null)
                SearchButton_Clicked(this, txtSearch.Text.Trim());
        }

        private void btnSearch_MouseClick(object sender, MouseEventArgs e)
        {
            if (SearchButton_Clicked != null)
                SearchButton_Clicked(this, txtSearch.Text.Trim());
        }
        #endregion

    }
}
