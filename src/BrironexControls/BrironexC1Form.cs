using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Ribbon;

namespace BrironexControls
{
    /// <summary>
    /// Base of the ribbon screens: the ribbon (rbnBase) docked on top with the Home tab and its
    /// group (rtabHome, rgbHome), the quick-access tool bar (rbnqatBase), the configuration tool
    /// bar (rbnConfigToolBar) holding Info, Remarks and Close, and the working area gbBase
    /// filling the rest. Info and Close call the virtual BaseInformation and BaseExit.
    /// </summary>
    public class BrironexC1Form : Form
    {
        public BrironexGroupBox gbBase;
        public C1Ribbon rbnBase;
        public RibbonQat rbnqatBase;
        public RibbonConfigToolBar rbnConfigToolBar;
        public BrironexRibbonTab rtabHome;
        public BrironexRibbonGroup rgbHome;
        public BrironexRibbonButton rbtnInfo;
        public BrironexRibbonButton rbtnRemarks;
        public BrironexRibbonButton rbtnClose;

        public BrironexC1Form()
        {
            gbBase = new BrironexGroupBox();
            gbBase.Name = "gbBase";
            gbBase.Dock = DockStyle.Fill;

            rbnBase = new C1Ribbon();
            rbnBase.Name = "rbnBase";
            rbnqatBase = rbnBase.Qat;
            rbnConfigToolBar = rbnBase.ConfigToolBar;

            rtabHome = new BrironexRibbonTab();
            rtabHome.Name = "rtabHome";
            rtabHome.Text = "&1.Home";
            rgbHome = new BrironexRibbonGroup("rgbHome", "Home");
            rtabHome.Groups.Add(rgbHome);
            rbnBase.Tabs.Add(rtabHome);

            rbtnInfo = new BrironexRibbonButton("rbtnInfo", "Info", "", "Help on this screen", Keys.None);
            rbtnInfo.Click += new EventHandler(rbtnInfo_Click);
            rbtnRemarks = new BrironexRibbonButton("rbtnRemarks", "Remarks", "", "Remarks", Keys.None);
            rbtnClose = new BrironexRibbonButton("rbtnClose", "Close", "", "Close", Keys.None);
            rbtnClose.Click += new EventHandler(rbtnClose_Click);
            rbnConfigToolBar.Items.Add(rbtnInfo);
            rbnConfigToolBar.Items.Add(rbtnRemarks);
            rbnConfigToolBar.Items.Add(rbtnClose);

            // The fill area goes in first so that the ribbon docks on top of it.
            Controls.Add(gbBase);
            Controls.Add(rbnBase);
        }

        private void rbtnInfo_Click(object sender, EventArgs e)
        {
            BaseInformation();
        }

        private void rbtnClose_Click(object sender, EventArgs e)
        {
            BaseExit();
        }

        /// <summary>
        /// Font of the window caption; kept, the title bar keeps the system font.
        /// </summary>
        public Font CaptionFont { get; set; }

        /// <summary>
        /// True while the form is being closed through BaseExit.
        /// </summary>
        public bool IsDisposing { get; set; }

        /// <summary>
        /// Closes the screen (the Close button).
        /// </summary>
        public virtual void BaseExit()
        {
            Close();
        }

        /// <summary>
        /// Shows the help of the screen (the Info button); the base has none.
        /// </summary>
        public virtual void BaseInformation()
        {
        }

        /// <summary>
        /// Searches the rows of a grid; the base has no search window.
        /// </summary>
        public virtual void FindData(BrironexTrueDbGridNew dg)
        {
        }

        /// <summary>
        /// Loads a saved column layout into a grid; the base keeps no layouts.
        /// </summary>
        public virtual void ImportGridLayout(BrironexTrueDbGridNew dg)
        {
        }
    }
}
