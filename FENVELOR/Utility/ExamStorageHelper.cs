/*
 * Wraps the school's Azure blob container for uploads, downloads, deletes and stream reads. Each
 * call follows the same path. It checks its inputs, fetches the private container's SAS from
 * StorageHelper, formats the blob URI from Config.Azure_FileUrlWithoutToken with the school
 * account, container and file name, and then hands off to AzureHelper. A missing input or an empty
 * SAS ends the call early with false or null, before AzureHelper is reached. The two URL builders
 * use Config.Azure_FileUrl instead and add a caller-supplied token.
 */
using BRIRAZO.Utility;
using System;
using System.Drawing.Imaging;
using System.IO;
using FENVELOR.Resources;
using FENVELOR.Utility.Azure;

namespace FENVELOR.Utility
{
    class ExamStorageHelper
    {
        /// <summary>
        /// Lazily created by Instance. The private constructor makes Instance the only way to get
        /// an object.
        /// </summary>
        private static ExamStorageHelper _examStorageHelper;
        public static ExamStorageHelper Instance
        {
            get
            {
                if (_examStorageHelper == null)
                {
                    _examStorageHelper = new ExamStorageHelper();
                }
                return _examStorageHelper;
            }
        }
        private ExamStorageHelper()
        {
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="stream">图片流</param>
        /// <returns></returns>
        public bool UpLoadImageFileBy(string fileName, Stream stream)
        {
            // An empty file name or a null stream is rejected before any SAS request is made.
            if (string.IsNullOrEmpty(fileName) || stream == null)
            {
                return false;
            }
            string strSASSchool = StorageHelper.GetSchoolStorageSAS();//私有容器的SAS
            if (string.IsNullOrEmpty(strSASSchool))
            {
                return false;
            }
            // The blob URI has no token. The SAS is passed to UploadImageBy separately.
            Uri fileUri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.SchoolStorageAccount, StorageHelper.storageContainer.SchoolContainerName, fileName));

            return AzureHelper.Instance.UploadImageBy(strSASSchool, fileUri, stream);
        }
        /// <summary>
        /// 根据MD5从云端Blob拉取文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        public bool DownLoadExamByMD5(string fileName, string localFileName)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(localFileName))
            {
                return false;
            }
            // The local folder is created before anything else. Path.GetDirectoryName returns an
            // empty string for a bare file name, and Directory.CreateDirectory then throws, so
            // localFileName needs a directory part.
            if (!Directory.Exists(Path.GetDirectoryName(localFileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(localFileName));
            }

            // The hash stays empty when there is no local copy. Otherwise it is the MD5 of the
            // existing file, and it is passed to DownLoadFileBy together with the target path.
            string filemd5 = string.Empty;
            if (File.Exists(localFileName))
            {
                filemd5 = MD5Helper.GetMD5HashFromFile(localFileName);
            }
            // The SAS is fetched after the folder has been created. If the SAS is empty, the
            // method returns false but the folder stays.
            string strSASSchool = StorageHelper.GetSchoolStorageSAS();//私有容器的SAS
            if (string.IsNullOrEmpty(strSASSchool))
            {
                return false;
            }
            Uri fileUri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.SchoolStorageAccount, StorageHelper.storageContainer.SchoolContainerName, fileName));
            return AzureHelper.Instance.DownLoadFileBy(strSASSchool, fileUri, localFileName, filemd5);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool DeleteFileBy(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string strSASSchool = StorageHelper.GetSchoolStorageSAS();//私有容器的SAS
            if (string.IsNullOrEmpty(strSASSchool))
            {
                return false;
            }
            Uri fileUri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken,
                                                StorageHelper.storageContainer.SchoolStorageAccount,
                                                StorageHelper.storageContainer.SchoolContainerName,
                                                fileName));

            // Whether the delete succeeds is decided entirely by AzureHelper.DeleteBlobBy.
            return AzureHelper.Instance.DeleteBlobBy(strSASSchool, fileUri);
        }

        /// <summary>
        /// 获取Blob流
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public Stream GetRelativeExamNameStreamBy(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            string strSASSchool = StorageHelper.GetSchoolStorageSAS();//私有容器的SAS
            if (string.IsNullOrEmpty(strSASSchool))
            {
                return null;
            }
            Uri fileUri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.SchoolStorageAccount, StorageHelper.storageContainer.SchoolContainerName, fileName));
            // Returns null for an empty name or an empty SAS. Otherwise it returns whatever
            // GetBlobStreamBy gives for the tokenised blob.
            return AzureHelper.Instance.GetBlobStreamBy(strSASSchool, fileUri);
        }

        /// <summary>
        /// Builds a link to a blob in the school container, with personToken as the fourth format
        /// argument. No SAS is requested and nothing is sent over the network.
        /// </summary>
        public string GetPersonFileStringUrl(string personToken, string fileName)
        {
            // Only fileName is tested, so an empty personToken is still formatted into the URL as
            // given.
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            return string.Format(Config.Azure_FileUrl, StorageHelper.storageContainer.SchoolStorageAccount, StorageHelper.storageContainer.SchoolContainerName, fileName, personToken);
        }
        public string GetCloudFileStringUrl(string personToken, string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            // Same as GetPersonFileStringUrl, except that the core storage account and container
            // take the first two places in the format.
            return string.Format(Config.Azure_FileUrl, StorageHelper.storageContainer.CoreStorageAccount,
                                                       StorageHelper.storageContainer.CoreContainerName,
                                                       fileName, personToken);
        }
    }
}
