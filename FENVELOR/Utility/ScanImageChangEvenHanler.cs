namespace FENVELOR.Utility
{
    /// <summary>
    /// MonitorScanImage.OnScanImageChanged：path 为复制到本地的扫描图片
    /// </summary>
    public delegate void ScanImageChangEvenHanler(object sender, string path);
}
