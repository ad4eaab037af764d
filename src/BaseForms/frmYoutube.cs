/*
 * Plays a video in a docked browser by writing an HTML page with an autoplaying embed iframe. It
 * uses the default ID unless the constructor supplies one.
 */
using System;
using System.Windows.Forms;


namespace BaseForms
{
    public partial class frmYoutube : BrironexForm
    {
        /// <summary>
        /// Substituted for {0} in the embed path, so it must be a bare video ID and not a full
        /// link.
        /// </summary>
        string URL = "s25Bh2WcNGY";

        public frmYoutube()
        {
            InitializeComponent();
        }
        public frmYoutube(string URL)
        {
            InitializeComponent();
            this.URL = URL;
        }
        private void frmYoutube_Load(object sender, EventArgs e)
        {
            String html = "<html><head>";

            // The X-UA-Compatible meta asks the WebBrowser's engine for its newest document mode.
            html += "<meta content='IE=Edge' http-equiv='X-UA-Compatible'/></head><body>";
            html += "<iframe id='video' src= 'https://www.youtube.com/embed/{0}?autoplay=1' width='780' height='560' frameborder='0'></iframe>";
            html += "</body></html>";

            wbYoutube.DocumentText = string.Format(html, URL);
        }
    }
}
