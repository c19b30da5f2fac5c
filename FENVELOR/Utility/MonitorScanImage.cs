/*
 * Follows one configured JPEG scan file and reacts each time it is created or rewritten. It waits
 * until the scanner has released the file, then copies it to a time-stamped file under a local
 * scan folder. It stores the recognised scan in the local database and raises the static
 * OnScanImageChanged with the copy's path. The constructor splits the configured path into the
 * watcher's folder and filter, and both watcher handlers pause the watcher around CopyScanImage.
 * ScanHelper.Instance.ScanState is set to 0 on start and to 1 after each copy.
 */
using BRIRAZO.Utility;
using System;
using System.IO;
using FENVELOR.Profiles;
using FENVELOR.Resources;

namespace FENVELOR.Utility
{
    /// <summary>
    /// Watches the single scan image file named by GlobalConfig.ScanImageFile and copies each
    /// new version into a local folder, then raises OnScanImageChanged with the copy's path.
    /// </summary>
    public class MonitorScanImage:IDisposable
    {
        FileSystemWatcher _fileSystemWatcher = new FileSystemWatcher();
        /// <summary>
        /// Static, so every subscriber hears copies made by any instance; the handler receives the
        /// instance as sender and the copy's full path.
        /// </summary>
        public static event ScanImageChangEvenHanler OnScanImageChanged;
        private string _scanImagePath ;
        public MonitorScanImage()
        {
            // With no configured file the watcher is never set up or enabled, so no events follow
            // and Dispose only releases an idle watcher.
            if (string.IsNullOrEmpty(GlobalConfig.ScanImageFile))
            {
                return;
            }
            Global.ExistMouse = true;
            ScanHelper.Instance.ScanState = 0;
            // Config.Local_ScanImage is a format string filled with the working directory;
            // CopyScanImage creates this folder when it is missing.
            _scanImagePath = string.Format(Config.Local_ScanImage, Environment.CurrentDirectory);
            string StringPath = GetStringPath(GlobalConfig.ScanImageFile);
            string StringFileName = GetStringFileName(GlobalConfig.ScanImageFile);
            _fileSystemWatcher.Path = StringPath;
            _fileSystemWatcher.Filter = StringFileName;
            _fileSystemWatcher.Changed += _fileSystemWatcher_Changed;
            _fileSystemWatcher.Created += _fileSystemWatcher_Created;
            _fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;//可以监视给定类型的更改。
            _fileSystemWatcher.EnableRaisingEvents = true;//启用监控


        }

        /// <summary>
        /// Returns the directory part including its trailing separator, for example "C:\scan\a.jpg"
        /// gives "C:\scan\". Anything not ending in "jpg" (in any case) gives an empty string.
        /// </summary>
        private string GetStringPath(string stringPath)
        {
            try
            {
                if (stringPath.EndsWith("jpg", StringComparison.OrdinalIgnoreCase))
                {
                    // IndexOf finds the first separator, so a path that starts with one, such as a
                    // UNC path, fails the > 0 test and, lacking '/', comes back whole; a bare name
                    // with no separator also comes back unchanged.
                    if (stringPath.IndexOf("\\") > 0)
                    {
                        stringPath = stringPath.Substring(0, stringPath.LastIndexOf("\\") + 1);
                    }
                    else if (stringPath.IndexOf("/") > 0)
                    {
                        stringPath = stringPath.Substring(0, stringPath.LastIndexOf("/") + 1);
                    }
                }
                else
                {
                    return "";
                }
                return stringPath;
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex.Message);
                return "";

            }

        }
        private string GetStringFileName(string stringPath)
        {
            try
            {
                if (stringPath.EndsWith("jpg", StringComparison.OrdinalIgnoreCase))
                {
                    if (stringPath.IndexOf("\\") > 0)
                    {
                        stringPath = Path.GetFileName(stringPath);
                    }
                    else if (stringPath.IndexOf("/") > 0)
                    {
                        stringPath = Path.GetFileName(stringPath);
                    }
                }
                else
                {
                    return "";
                }
                return stringPath;
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex.Message);
                return "";
            }

        }

        private void _fileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            // The watcher stays off while CopyScanImage blocks in its wait loop, so writes made
            // during the copy raise no further events. CopyScanImage catches every exception, so
            // the watcher is always switched back on.
            _fileSystemWatcher.EnableRaisingEvents = false;
            CopyScanImage(e.FullPath);
            _fileSystemWatcher.EnableRaisingEvents = true;
        }

        private void _fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {

                _fileSystemWatcher.EnableRaisingEvents = false;
                CopyScanImage(e.FullPath);
                _fileSystemWatcher.EnableRaisingEvents = true;


        }
        public void CopyScanImage(string fullPath)
        {

            try
            {
                // A folder that cannot be created ends the copy without raising the event and
                // without a log entry from this method.
                if (!PathOperationHelper.IsExistedBy(_scanImagePath))
                {
                    if (!PathOperationHelper.CreatePathWith(_scanImagePath))
                    {
                        return;
                    }
                }
                // Polls every 500 ms until the file opens exclusively. A file that vanished
                // meanwhile ends the copy, but one held open indefinitely keeps this watcher
                // thread waiting.
                while (!IsFileReady(fullPath))
                {
                    if (!File.Exists(fullPath))
                    {
                        return;
                    }
                    System.Threading.Thread.Sleep(500);
                }
                string _targetFile = string.Format(Config.Local_ImageName, _scanImagePath, IDHelper.GetTimeString());
                // The source is the configured file, not fullPath; fullPath only drives the
                // readiness wait, and both name the same file because the watcher is filtered on
                // that one name.
                FileHelper.CopyFileWith(GlobalConfig.ScanImageFile, _targetFile);
                NLogHelper.Info("扫描完成。");
                // ScanState turns 1 before recognition and the database insert, so it reports a
                // finished scan even if those later steps throw and are only logged.
                ScanHelper.Instance.ScanState = 1;
                // 识别文字并存入本地扫描库，扫描窗体随后刷新列表
                DBHelper.Instance.InsertScan(ScanHelper.Instance.getScanInfo(_targetFile));
                if (!(OnScanImageChanged == null))
                {
                    OnScanImageChanged(this, _targetFile);
                }

            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex.Message);
            }
        }
        /// <summary> 
        /// 文件是否可以访问的.
        /// </summary> 
        /// <param name="fileName"></param>
        /// <returns>true表示可读写（文件存在）</returns> 
        bool IsFileReady(string fileName)
        {
            // An empty name throws here; inside CopyScanImage that exception is caught and logged.
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException();

            // Opening for read-write with FileShare.None succeeds only when no other handle is
            // open on the file, so true means the writer has finished. A missing file or folder
            // raises an IOException subtype and gives false, and each failed attempt is logged, so
            // a long wait writes one error every 500 ms. UnauthorizedAccessException is not an
            // IOException and reaches the caller.
            FileInfo fileInfo = new FileInfo(fileName);
            FileStream fileStream = null;
            try
            {
                #region IgnoreStatementComment
                // ---->System.UnauthorizedAccessException: 
                // ---->System.ArgumentException: 
                // ---->System.ArgumentNullException: 
                // ---->System.ArgumentOutOfRangeException: 
                // ---->System.NotSupportedException:  
                // ---->System.IO.FileNotFoundException:
                // ---->System.IO.IOException: The process cannot access the file '<A href="file://FileName">FileName</A>' because it is being used by another process.
                // ---->System.IO.DirectoryNotFoundException:
                // ---->System.IO.PathTooLongException:
                // ---->System.IO.FileNotFoundException if the file not exists
                #endregion  
                fileStream = fileInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);


                //文件存在  
                return true;
            }
            catch (IOException ex)
            {
                NLogHelper.Error(ex.Message);
                //文件可能不存在
                return false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        #region IDisposable 成员
        public void Dispose()
        {
            // Events are switched off first, then the watcher is released; subscribers to the
            // static event are not removed.
            if (_fileSystemWatcher != null)
            {
                _fileSystemWatcher.EnableRaisingEvents = false;
                _fileSystemWatcher.Dispose();
            }
        }

        #endregion
    }
}
