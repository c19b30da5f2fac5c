/*
 * Wraps remote storage work for the current teacher's scanned images and their matching text files
 * behind one lazily created shared instance. Most methods check their string arguments first, then
 * fetch a school storage SAS string from StorageHelper. If the arguments or the SAS string are
 * empty, they return false, an empty value or null. Otherwise they build a Uri and hand off to
 * AzureHelper.Instance. The HW methods skip the SAS lookup and call HuaweiObs directly. Relative
 * blob names become full URLs by filling Config format strings with the school storage account and
 * container name from StorageHelper.storageContainer.
 */
using BRIRAZO.DB;
using BRIRAZO.Utility;
using Microsoft.WindowsAzure.Storage.Blob;
using System;
using System.Collections.Generic;
using System.IO;
using FENVELOR.Resources;
using FENVELOR.Utility.Azure;

namespace FENVELOR.Utility
{
    class ScanStorageHelper
    {
        /// <summary>
        /// Holds the listing position that ListBlobsBy writes back through its ref parameter. It is
        /// shared between calls of the one-argument GetMyScanImgesPageBy, so its pages must be
        /// requested in order starting from page 1.
        /// </summary>
        private BlobContinuationToken _continuationToken;
        private static ScanStorageHelper _scanStorageHelper;
        /// <summary>
        /// Creates the instance on first read and returns the same one afterwards; since the
        /// constructor is private, this is the only way to obtain a ScanStorageHelper.
        /// </summary>
        public static ScanStorageHelper Instance
        {
            get
            {
                if (_scanStorageHelper == null)
                {
                    _scanStorageHelper = new ScanStorageHelper();
                }
                return _scanStorageHelper;
            }
        }

        private ScanStorageHelper()
        {

        }

        //  桶名/班牌教师ID_scanimages/年-月-日-时-分-秒-{ID}
        // TeacherId_scanimages/2017-12-28-09-11-24
        public bool UpLoadImageByHW(string urlFile, string localImageFileName)
        {
            /// 上传服务器需要的参数注意不能为空
            if (string.IsNullOrEmpty(urlFile) || string.IsNullOrEmpty(localImageFileName))
            {
                // Nothing is sent to HuaweiObs when either the remote name or the local path is
                // empty.
                return false;
            }
            // The result is whatever HuaweiObs reports; urlFile is the remote object name, laid
            // out as in the comment above the method.
            return HuaweiObs.UpdateSchoolFile(urlFile, localImageFileName);
        }


        /// <summary>
        /// 上传图片时讲图片的识别的文字上传到
        /// storage服务器上
        /// <param name="txtFileName">txt文件的完整地址，如 {容器地址}/TeacherId_scanimages/2017-12-28-09-11-24.txt</param>
        /// <param name="txtContent">txt文件的内容（识别出的文字）</param>
        /// </summary>
        public bool UpLoadTextBy(string txtFileName, string txtContent)
        {
            /// 上传服务器需要的参数注意不能为空
            if (string.IsNullOrEmpty(txtFileName) || string.IsNullOrEmpty(txtContent))
            {
                return false;
            }
            // Every Azure call here needs this SAS string; when it comes back empty the upload is
            // not attempted and false is returned.
            var authStr = StorageHelper.GetSchoolStorageSAS(); ;
            if (string.IsNullOrEmpty(authStr))
            {
                return false;
            }
            // txtFileName must already be an absolute URL; a relative name such as
            // TeacherId_scanimages/2017-12-28-09-11-24.txt makes the Uri constructor throw
            // UriFormatException.
            var urlFile = new Uri(txtFileName);
            return AzureHelper.Instance.UploadTxtBy(authStr, urlFile, txtContent);
        }


        /// <summary>
        /// 下载图片文件，通常是用来下载线上的课本截图到本地缓存文件夹
        /// <param name="imageFileName">图片名,此图片名格式为AzureUrl,以https://开头</param>
        /// <param name="localImageFileName">本地文件，如D:\abc.jpg</param>
        /// </summary>
        public bool DownLoadMyImageFile(string imageFileName, string localImageFileName)
        {
            // Only the remote name is checked here; localImageFileName is passed on even if empty,
            // unlike DownLoadImageFileBy.
            if (string.IsNullOrEmpty(imageFileName))
            {
                return false;
            }
            var authStr = StorageHelper.GetSchoolStorageSAS(); ;
            if (string.IsNullOrEmpty(authStr))
            {
                return false;
            }
            // imageFileName is used as a complete URL, so no account or container is added.
            var fileUrl = new Uri(imageFileName);
            return AzureHelper.Instance.DownLoadFileBy(authStr, fileUrl, localImageFileName);
        }

        /// <summary>
        /// 下载图片文件，此图片文件没有SAS authentication token
        /// <param name="imageFileName">TeacherId_scanimages/2017-12-28-09-11-24.png</param>
        /// <param name="localImageFileName">本地文件，如D:\abc.jpg</param>
        /// </summary>
        public bool DownLoadImageFileBy(string imageFileName, string localImageFileName)
        {
            if (string.IsNullOrEmpty(imageFileName) || string.IsNullOrEmpty(localImageFileName))
            {
                return false;
            }
            var authStr = StorageHelper.GetSchoolStorageSAS();
            if (string.IsNullOrEmpty(authStr))
            {
                return false;
            }
            // The relative name is expanded into a full blob URL from account, container and name;
            // the SAS string travels separately to DownLoadFileBy rather than being part of the
            // URL.
            var fileUrl = new Uri(string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.SchoolStorageAccount, StorageHelper.storageContainer.SchoolContainerName, imageFileName));

            return AzureHelper.Instance.DownLoadFileBy(authStr, fileUrl, localImageFileName);
        }

        /// <summary>
        /// 下载图片文件，此图片文件没有SAS authentication token
        /// <param name="imageFileName">TeacherId_scanimages/2017-12-28-09-11-24.png</param>
        /// <param name="localImageFileName">本地文件，如D:\abc.jpg</param>
        /// </summary>
        public bool DownLoadImageFileByHW(string imageFileName, string localImageFileName)
        {
            if (string.IsNullOrEmpty(imageFileName) || string.IsNullOrEmpty(localImageFileName))
            {
                return false;
            }

            // No SAS string is fetched; HuaweiObs receives the relative name as given.
            return HuaweiObs.DownloadSchoolObject(imageFileName, localImageFileName);
        }

        /// <summary>
        /// 获取图片的具有SAS authentication token的路径。
        /// </summary>
        public string GetImageUrl(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            var authStr = StorageHelper.GetSchoolStorageSAS();
            if (string.IsNullOrEmpty(authStr))
            {
                return string.Empty;
            }
            //ID_scanimages/2017-01-01-11-23-00.png
            var url = string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.SchoolStorageAccount, StorageHelper.storageContainer.SchoolContainerName, fileName);
            // The plain URL and the SAS string are combined by GetFileUrl; an empty string is
            // returned earlier when either the name or the SAS string is empty.
            return AzureHelper.Instance.GetFileUrl(authStr, url);
        }

        /// <summary>
        /// 获取当前教师下所有的扫描图片。
        /// 此时会获取图片和相应的txt文件名字
        /// 对于Azure服务器上扫描的图片来说就是TeacherID_scanimages/2017-12-28-09-11-24.png
        /// 相应的Txt文件名字就是： TeacherID_scanimages/2017-12-28-09-11-24.txt
        /// pageIndex为当前页序号从1开始
        /// 此函数连续调用的时候获取指定页序号的图片需要注意，如果
        /// </summary>
        public List<ScanMy> GetMyScanImgesPageBy(int pageIndex)
        {
            // Every early exit returns this empty list, never null.
            List<ScanMy> imgs = new List<ScanMy>();
            // A zero or negative page is treated as page 1; for example, -3 becomes 1 and so
            // restarts the listing.
            if (pageIndex <= 0)
            {
                pageIndex = 1;
            }
            if (pageIndex == 1)
            {
                // Page 1 always starts a new listing by clearing the stored position.
                _continuationToken = null;
            }
            else if (pageIndex > 1 && _continuationToken == null)
            {
                // A page above 1 with no stored position yields an empty list, e.g. asking for
                // page 2 on a fresh instance.
                return imgs;
            }
            var authStr = StorageHelper.GetSchoolStorageSAS();
            if (string.IsNullOrEmpty(authStr))
            {
                return imgs;
            }
            var containerUri = new Uri(string.Format(Config.Azure_Container, StorageHelper.storageContainer.SchoolStorageAccount, StorageHelper.storageContainer.SchoolContainerName));
            // The prefix is built from the current teacher's ID, so only that teacher's blobs are
            // listed; Global.currentTeacher must be set before calling.
            var prefix = string.Format(Config.Azure_Prefix, Global.currentTeacher.Teacher.ID);
            // Passing the field by ref lets ListBlobsBy advance it. The numeric pageIndex is not
            // used beyond choosing restart or continue, so asking for page 3 right after page 1
            // returns the batch following page 1.
            var blobs = AzureHelper.Instance.ListBlobsBy(authStr, containerUri, prefix, ref _continuationToken);
            if (blobs == null || blobs.Count == 0)
            {
                return imgs;
            }
            foreach (CloudBlockBlob blob in blobs)
            {
                try
                {
                    var si = new ScanMy();
                    // Only .png blobs become entries; their .txt companions are skipped, so the
                    // list can be shorter than the number of blobs returned.
                    if (blob.Name.EndsWith(".png"))
                    {
                        si.RelativeImageFileName = blob.Name;
                        // The full image URL is the blob's absolute URI combined with the SAS
                        // string via Config.Azure_FileUrlWithToken.
                        si.FullImageFileName = string.Format(Config.Azure_FileUrlWithToken, blob.Uri.AbsoluteUri, authStr);
                        // Replace changes every ".png" in the string, so the text name assumes
                        // ".png" appears only as the extension.
                        si.RelativeTxtFileName = blob.Name.Replace(".png", ".txt");
                        si.FullTxtFileName = string.Format(Config.Azure_FileUrlWithToken, blob.Uri.AbsoluteUri.Replace(".png", ".txt"), authStr);
                        if (blob.Properties.LastModified.HasValue)
                        {
                            // The modification time is turned into local time and formatted as,
                            // e.g., 2017/12/28 09:11:24; in .NET the "/" is replaced by the
                            // current culture's date separator.
                            var dateStr = blob.Properties.LastModified.Value.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
                            si.CreatTime = string.Format(Config.Local_ScanImgeCreateTime, dateStr);
                        }
                        else
                        {
                            // Without a stored modification time the current time is used, with
                            // the culture's default format rather than the pattern above.
                            si.CreatTime = string.Format(Config.Local_ScanImgeCreateTime, DateTime.Now.ToLocalTime().ToString());
                        }
                        imgs.Add(si);
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one blob is logged by message and the loop carries on with the
                    // next.
                    NLogHelper.Error(ex.Message);
                }

            }
            return imgs;
        }

        /// <summary>
        /// 获取当前教师下所有的扫描图片。
        /// 此时会获取图片和相应的txt文件名字
        /// 对于Azure服务器上扫描的图片来说就是TeacherID_scanimages/2017-12-28-09-11-24.png
        /// 相应的Txt文件名字就是： TeacherID_scanimages/2017-12-28-09-11-24.txt
        /// </summary>
        public List<ScanMy> GetMyScanImgesPageBy(int pageCount, int currentCount)
        {
            // This overload keeps no shared position; pageCount and currentCount go to a different
            // ListBlobsBy overload, with a non-positive pageCount replaced by 10.
            List<ScanMy> imgs = new List<ScanMy>();
            if (pageCount <= 0)
            {
                pageCount = 10;
            }
            var authStr = StorageHelper.GetSchoolStorageSAS();
            if (string.IsNullOrEmpty(authStr))
            {
                return imgs;
            }
            var containerUri = new Uri(string.Format(Config.Azure_Container, StorageHelper.storageContainer.SchoolStorageAccount, StorageHelper.storageContainer.SchoolContainerName));
            var prefix = string.Format(Config.Azure_Prefix, Global.currentTeacher.Teacher.ID);
            var blobs = AzureHelper.Instance.ListBlobsBy(authStr, containerUri, prefix, pageCount, currentCount);
            if (blobs == null || blobs.Count == 0)
            {
                return imgs;
            }
            // Each blob is mapped into a ScanMy exactly as in the one-argument overload.
            foreach (CloudBlockBlob blob in blobs)
            {
                try
                {
                    var si = new ScanMy();
                    if (blob.Name.EndsWith(".png"))
                    {
                        si.RelativeImageFileName = blob.Name;
                        si.FullImageFileName = string.Format(Config.Azure_FileUrlWithToken, blob.Uri.AbsoluteUri, authStr);
                        si.RelativeTxtFileName = blob.Name.Replace(".png", ".txt");
                        si.FullTxtFileName = string.Format(Config.Azure_FileUrlWithToken, blob.Uri.AbsoluteUri.Replace(".png", ".txt"), authStr);
                        if (blob.Properties.LastModified.HasValue)
                        {
                            var dateStr = blob.Properties.LastModified.Value.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
                            si.CreatTime = string.Format(Config.Local_ScanImgeCreateTime, dateStr);
                        }
                        else
                        {
                            si.CreatTime = string.Format(Config.Local_ScanImgeCreateTime, DateTime.Now.ToLocalTime().ToString());
                        }
                        imgs.Add(si);
                    }
                }
                catch (Exception ex)
                {
                    NLogHelper.Error(ex.Message);
                }

            }
            return imgs;
        }

        /// <summary>
        /// 删除文件夹下的图片和相应的txt文件
        /// 注意：图片和text为一对
        /// </summary>
        public bool DeleteImageAndTxtBy(string imageFileName, string txtFileName)
        {
            // Only the image name is required; the text name is optional.
            if (string.IsNullOrEmpty(imageFileName))
            {
                return false;
            }
            var authStr = StorageHelper.GetSchoolStorageSAS(); ;
            if (string.IsNullOrEmpty(authStr))
            {
                return false;
            }
            ///注意此处的url应该是不带token:  #/scanimages/2017-01-01-11-23-38.png
            var imgUrl = new Uri(imageFileName);
            // The image is deleted first; if that fails, the text file is left alone and false is
            // returned.
            if (!AzureHelper.Instance.DeleteBlobBy(authStr, imgUrl))
            {
                return false;
            }
            // With no text name, deleting the image alone counts as success.
            if (string.IsNullOrEmpty(txtFileName))
            {
                return true;
            }
            var txtUrl = new Uri(txtFileName);
            //txt文件如果没有删掉，也删除，但是不返回结果值。
            AzureHelper.Instance.DeleteBlobBy(authStr, txtUrl);
            // The text file's delete result is ignored, so true is returned even if that delete
            // fails.
            return true;
        }

        /// <summary>
        /// 删除Azure服务器上的图片
        /// </summary>
        public bool DeleteImageFileBy(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            var authStr = StorageHelper.GetSchoolStorageSAS(); 
            if (string.IsNullOrEmpty(authStr))
            {
                return false;
            }
            ///注意此处的url中的fileName应该是相对路径:   ID/scanimages/2017-01-01-11-23-38.png
            var imgUrl = new Uri(string.Format(Config.Azure_FileUrlWithoutToken,
                StorageHelper.storageContainer.SchoolStorageAccount,
                StorageHelper.storageContainer.SchoolContainerName,
                fileName));

            // The relative name is expanded the same way as in DownLoadImageFileBy before
            // deletion.
            return AzureHelper.Instance.DeleteBlobBy(authStr, imgUrl);
        }

        /// <summary>
        /// 由老师的ID号和文件夹名字和文件名，以及扩展名生成一个新的文件名
        /// 在我们的应用程序中保持一直的命名方式
        /// ID/scanimages/filename.ext
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public string GetNewFileNameBy(string fileName, string extension)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(extension))
            {
                return string.Empty;
            }
            // The name is built from the teacher ID, the fixed folder "scanimages", the file name
            // and the extension through Config.Local_FileName. No storage call is made, and an
            // empty string is returned if either input is empty.
            return string.Format(Config.Local_FileName, Global.currentTeacher.Teacher.ID, "scanimages", fileName, extension);
        }

        /// <summary>
        /// 获取图片的Stream类型
        /// fileFullName 指向样式是：https://StorageName.ContainerName/filename.ext
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <returns></returns>
        public Stream GetImageStreamBy(string fileFullName)
        {
            if (string.IsNullOrEmpty(fileFullName))
            {
                return null;
            }

            // No SAS string is fetched; the absolute URL goes to the GetBlobStreamBy overload that
            // takes only a Uri, and null is returned for an empty name.
            return AzureHelper.Instance.GetBlobStreamBy(new Uri(fileFullName));
        }

        /// <summary>
        /// 以当前教师的ID关联的Blob获取图片的Stream类型
        /// fileFullName 指向样式是：ID/filename.ext
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public Stream GetRelativeImageNameStreamBy(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            var authStr = StorageHelper.GetSchoolStorageSAS(); ;
            if (string.IsNullOrEmpty(authStr))
            {
                return null;
            }
            var fileUrl = new Uri(
                string.Format(Config.Azure_FileUrlWithoutToken,
                StorageHelper.storageContainer.SchoolStorageAccount,
                StorageHelper.storageContainer.SchoolContainerName,
                fileName));
            // Unlike GetImageStreamBy, the relative name is expanded into a full URL and the SAS
            // string is passed along for the read.
            return AzureHelper.Instance.GetBlobStreamBy(authStr, fileUrl);
        }
    }
}
