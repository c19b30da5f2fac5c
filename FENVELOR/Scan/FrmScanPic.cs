/*
 * Shows one scanned image in a form filled by a zoomed picture box; LoadPic hands it a local path
 * or web address, which the picture box loads itself.
 */
using System.Windows.Forms;

namespace FENVELOR.Scan
{
    /// <summary>
    /// 查看扫描图片（本地路径或网址）
    /// </summary>
    public class FrmScanPic : Form
    {
        private readonly PictureBox picScan = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public FrmScanPic()
        {
            Text = "扫描图片";
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(picScan);
        }

        public void LoadPic(string path)
        {
            picScan.ImageLocation = path;
        }
    }
}
