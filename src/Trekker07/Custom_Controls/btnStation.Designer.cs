using System;
using System.Windows.Forms;
namespace Trekker07.Custom_Controls
{
    partial class btnStation
    {
        #region Component Declaration
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Clean Up MEthods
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
        #endregion
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Click += new EventHandler(btnStation_Click);
            this.components = new System.ComponentModel.Container();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
