/*
 * A DateTimePicker fixed to Arial 10 pt and the short date format. Its value is set to the moment
 * of construction.
 */
using System;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public class POSDTPicker : DateTimePicker
    {
        public POSDTPicker()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // DateTime.Now includes the time of day, not just the date.
            this.Value = DateTime.Now;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.CalendarFont = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Size = new System.Drawing.Size(121, 23);
            this.ResumeLayout(false);
        }
    }
}
