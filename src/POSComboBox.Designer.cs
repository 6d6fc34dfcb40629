using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
	partial class POSComboBox
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.White;

            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormatString = "D";
            this.Leave += new System.EventHandler(this.ComboBox_Leave);
            this.Enter += new System.EventHandler(this.ComboBox_Enter);
            this.Validated += new System.EventHandler(this.POSComboBox_Validated);

            this.ResumeLayout(false);

        }

        #endregion
	}
}
