/*
 * A Label that shows the current short date, five spaces and the short time in the current
 * culture. A timer created in InitializeComponent refreshes it every 10,000 ms.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ZENMETOR.Util
{
	public class POSClock : System.Windows.Forms.Label
	{
		public POSClock()
		{
			InitializeComponent();
		}
		private void tmr_Tick(object sender, System.EventArgs e)
		{
			// tmr의 Tick에 의해 현재 시간을 읽어옵니다.
			this.Text = System.DateTime.Now.ToString("d") + "     " +  System.DateTime.Now.ToShortTimeString();
		}
        /// <summary>
        /// Refreshes the text at once; otherwise it changes only on the next tick, up to 10 seconds
        /// later.
        /// </summary>
        public void ResetTime()
        {
            this.Text = System.DateTime.Now.ToString("d") + "     " + System.DateTime.Now.ToShortTimeString();
        }
		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 10000;
            this.timer.Tick += new System.EventHandler(this.tmr_Tick);
            // 
            // POSClock
            // 
            this.UseCompatibleTextRendering = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
