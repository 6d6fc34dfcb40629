using System;
using System.Drawing;
using System.Windows.Forms;
using ZENMETOR.Util;

namespace ZENMETOR.FrmSub
{
    /// <summary>
    /// The grid's find window (opened by CFlex.Gs_FindGrid_Show over the current cell): on OK it
    /// moves the grid to the next row whose current column holds the text, wrapping to the top.
    /// </summary>
    public class F_HELP_GRID : Form
    {
        private readonly POSGrid m_grid;
        private readonly TextBox txtFind = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public F_HELP_GRID(POSGrid grid)
        {
            m_grid = grid;

            this.Text = "Find";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(260, 64);
            this.Font = new Font("Arial", 9F);

            txtFind.SetBounds(8, 8, 244, 21);
            btnOK.SetBounds(96, 36, 75, 23);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.SetBounds(177, 36, 75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { txtFind, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;

            // Opens just below the grid's current cell.
            Rectangle cell = grid.GetCellRect(grid.Row, grid.Col);
            this.StartPosition = FormStartPosition.Manual;
            this.Location = grid.PointToScreen(new Point(cell.Left, cell.Bottom));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int row = txtFind.Text.Length == 0 ? -1 : m_grid.FindRow(txtFind.Text, m_grid.Row + 1, m_grid.Col, false, false, true);
            if (row >= 0)
            {
                m_grid.Select(row, m_grid.Col);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
