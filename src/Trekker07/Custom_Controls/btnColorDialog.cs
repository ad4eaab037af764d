/*
 * Button that lets the user pick a colour, keeps it as a ColorConverter string in strColor and
 * paints its own background with it.
 */
using System;
using BrironexControls;
using System.Windows.Forms;
using wsTrekkerWinServices;
using System.Drawing;
namespace Trekker07.Custom_Controls
{
    public class btnColorDialog :   BrironexControls.BrironexButton
    {
        private ColorDialog dlgColorDialog;
        private System.ComponentModel.IContainer components;

        #region Constructor

        public btnColorDialog()
        {
            InitializeComponent();
            this.Text = "Color";
            this.Click += new EventHandler(btnColorDialog_Click);
            dlgColorDialog = new ColorDialog();
        }

        #endregion

        #region CommonFunction

        public string strColor = "";

        void btnColorDialog_Click(object sender, EventArgs e)
        {
            ColorConverter c=new ColorConverter();

            // An empty strColor leaves the dialog's last colour in place, so the first click opens
            // on the dialog's default.
            if (strColor != string.Empty)
            {
                dlgColorDialog.Color = (System.Drawing.Color)c.ConvertFromString(strColor);
            }
            // Both OK and Cancel reach the next lines. After Cancel the dialog keeps its previous
            // colour, and that colour is written back to strColor and BackColor.
            dlgColorDialog.ShowDialog(this);
            strColor = c.ConvertToString(dlgColorDialog.Color);
            this.BackColor = dlgColorDialog.Color;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
