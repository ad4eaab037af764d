using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GeneralClass;

namespace BaseForms
{
    /// <summary>
    /// Shows one image of an image list (frmImages) at full size: row RowIndex of
    /// dsImage.Tables[0], whose Image column holds the picture as base64 text.
    /// </summary>
    public class frmPreviewImage : BrironexForm
    {
        private PictureBox pctImage;

        public frmPreviewImage(DataSet dsImage, int RowIndex)
        {
            pctImage = new PictureBox();
            pctImage.Dock = DockStyle.Fill;
            pctImage.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pctImage);
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Preview Image";
            if (dsImage == null || dsImage.Tables.Count == 0 || RowIndex < 0 || RowIndex >= dsImage.Tables[0].Rows.Count)
                return;
            byte[] bytes = BrironexConvert.FromBase64String(BrironexConvert.ToString(dsImage.Tables[0].Rows[RowIndex]["Image"]));
            if (bytes.Length == 0)
                return;
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                pctImage.Image = new Bitmap(Image.FromStream(stream));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && pctImage.Image != null)
                pctImage.Image.Dispose();
            base.Dispose(disposing);
        }
    }
}
