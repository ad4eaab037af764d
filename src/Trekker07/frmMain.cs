using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GeneralClass;
using SystemClass;

namespace Trekker07
{
    /// <summary>
    /// The program's main window: the MDI container that the screens open in.
    /// </summary>
    public class frmMain : Form
    {
        public frmMain()
        {
            this.IsMdiContainer = true;
            this.Name = "frmMain";
            this.Text = General.gblstrRGProductName;
            this.Size = new Size(1024, 720);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Opens the screen registered under a rights ID: its rights row names the form class, which is
        /// created with the rights ID as its Tag and shown inside this window. Returns the form, or null
        /// when the ID names no form of the program or the user is barred from it.
        /// </summary>
        public Form GetFormInfoByID(string RightsID)
        {
            DataRow drRight = General.gbldsRights.Tables[0].Rows.Find(RightsID);
            Type FormType = drRight == null ? null : Assembly.GetExecutingAssembly().GetType(BrironexConvert.ToString(drRight["FormClass"]));
            if (FormType == null || !typeof(Form).IsAssignableFrom(FormType) || BrironexConvert.ToBoolean(drRight["RightNoAccess"]))
            {
                MessageClass.Show("NtFound", RightsID, this.Text);
                return null;
            }
            object Tag = BrironexConvert.ToInt32(RightsID);
            ConstructorInfo TagConstructor = FormType.GetConstructor(new Type[] { typeof(object) });
            // A screen opened alone that takes a mode with its Tag opens in its direct mode ("D").
            ConstructorInfo DirectConstructor = FormType.GetConstructor(new Type[] { typeof(object), typeof(string) });
            Form frm = (Form)(TagConstructor != null ? TagConstructor.Invoke(new object[] { Tag })
                : DirectConstructor != null ? DirectConstructor.Invoke(new object[] { Tag, "D" }) : Activator.CreateInstance(FormType));
            frm.Tag = Tag;
            frm.Text = BrironexConvert.ToString(drRight["RightDesc"]);
            frm.MdiParent = this;
            frm.Show();
            return frm;
        }
    }
}
