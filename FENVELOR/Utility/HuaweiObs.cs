/*
 * Transfers objects to and from Huawei OBS buckets using temporary credentials fetched from the
 * server. InitHWStorage loads the bucket names, URL prefixes, endpoint and encrypted key pair into
 * Global.HWStorage. It rewrites the prefixes to http:, DES-decrypts the keys and parses the expiry
 * time. The public upload, download and delete methods pick a bucket from Global.HWStorage and
 * build an OBS request. The private PutObject, DownObject and DeleteObject methods then refresh
 * the credentials if they are missing or expired, create a fresh ObsClient and run the request.
 * These three methods return false on an ObsException. The getHW* methods give pages the bucket
 * URL prefixes, either raw or as JSON.
 */
using BRIRAZO.Utility;
using Newtonsoft.Json;
using OBS;
using OBS.Model;
using RestSharp;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using FENVELOR.Entity;

namespace FENVELOR.Utility
{
    public class HuaweiObs
    {

        /// <summary>
        /// Fetches the storage settings with a GET request through RestHelper.
        /// </summary>
        public static void InitHWStorage()
        {
            RestRequest request = new RestRequest("api/utility/v1/gethwstorageinfo", Method.GET);
            var result = RestHelper.Instance.Execute<BaseEntity<HWStorageInfo>>(request);
            // A failed request leaves the storage info as it was (null before the first success).
            if (result != null && result.IsSuccess)
            {
                // The assignment must come first, because ChangeHttp and the lines below all read
                // back through Global.HWStorage.
                Global.HWStorage = result.Data;
                Global.ChangeHttp();
                // The access key and secret key arrive as DES-encrypted hex and are decrypted with
                // HWDESKEY. They must be decrypted before any ObsClient is built.
                Global.HWStorage.HWAK = DecryptString(Global.HWStorage.HWTempAK, Global.HWDESKEY);
                Global.HWStorage.HWSK = DecryptString(Global.HWStorage.HWTempSK, Global.HWDESKEY);
                // Convert.ToDateTime throws FormatException on a value it cannot parse. That
                // exception is not an ObsException, so it passes out of the transfer methods that
                // call this one.
                Global.HWStorage.HWTempExpiresDT = Convert.ToDateTime(Global.HWStorage.HWTempExpires);
            }
        }

        #region Upload Stream

        public static bool UpdateSchoolStream(string objectKey, Stream stream)
        {
            // Reading Global.HWStorage already triggers a load when it is null. If the load fails,
            // ?. passes a null bucket name, and PutObject then returns false after its own retry.
            return UpdateStream(Global.HWStorage?.BucketSchool, objectKey, stream);
        }


        private static bool UpdateStream(string bucketName, string objectKey, Stream stream)
        {
            PutObjectRequest request = new PutObjectRequest();
            request.BucketName = bucketName;
            request.ObjectKey = objectKey;
            request.InputStream = stream;
            // Sends the stream as the object body. UpdateFile uses FilePath instead so OBS reads
            // the file from disk.
            return PutObject(request);
        }

        #endregion

        #region Update File

        public static bool UpdateSchoolFile(string objectKey, string localFile)
        {
            return UpdateFile(Global.HWStorage?.BucketSchool, objectKey, localFile);
        }

        public static bool UpdateThirdFile(string objectKey, string localFile)
        {
            return UpdateFile(Global.HWStorage?.BucketThird, objectKey, localFile);
        }

        private static bool UpdateFile(string bucketName, string objectKey, string localFile)
        {
            PutObjectRequest request = new PutObjectRequest();
            request.BucketName = bucketName;
            request.ObjectKey = objectKey;
            request.FilePath = localFile;
            return PutObject(request);
        }

        #endregion

        #region Download

        /// <summary>
        /// The Download* wrappers differ only in which bucket name they take from Global.HWStorage.
        /// </summary>
        public static bool DownloadUserObject(string objectKey, string destFile)
        {
            return DownloadObject(Global.HWStorage?.BucketUser, objectKey, destFile);
        }
        public static bool DownloadCoreObject(string objectKey, string destFile)
        {
            return DownloadObject(Global.HWStorage?.BucketCore, objectKey, destFile);
        }

        public static bool DownloadThirdObject(string objectKey, string destFile)
        {
            return DownloadObject(Global.HWStorage?.BucketThird, objectKey, destFile);
        }

        public static bool DownloadSchoolObject(string objectKey, string destFile)
        {
            return DownloadObject(Global.HWStorage?.BucketSchool, objectKey, destFile);
        }

        public static bool DownloadMicroLectureObject(string objectKey, string destFile)
        {
            return DownloadObject(Global.HWStorage?.BucketMicroLecture, objectKey, destFile);
        }

        /// <summary>
        /// Builds a GET request for the object. DownObject writes the response body to destFile.
        /// </summary>
        private static bool DownloadObject(string bucketName, string objectKey, string destFile)
        {
            GetObjectRequest request = new GetObjectRequest();
            request.BucketName = bucketName;
            request.ObjectKey = objectKey;
            return DownObject(request, destFile);
        }

        #endregion

        #region Delete

        public static bool DeleteSchoolObject(string objectKey)
        {
            return DeleteObject(Global.HWStorage?.BucketSchool, objectKey);
        }

        /// <summary>
        /// An overload by parameter type. This one builds the request, and the
        /// DeleteObject(DeleteObjectRequest) overload sends it.
        /// </summary>
        private static bool DeleteObject(string bucketName, string objectKey)
        {
            DeleteObjectRequest request = new DeleteObjectRequest();
            request.BucketName = bucketName;
            request.ObjectKey = objectKey;
            return DeleteObject(request);
        }

        #endregion

        #region Public Method

        private static bool PutObject(PutObjectRequest request)
        {
            try
            {
                // Credentials are renewed when they were never loaded or when the expiry time is
                // at or before the local clock. For example, an expiry of 10:00:00 checked at
                // 10:00:01 triggers a new server fetch before the upload.
                if (Global.HWStorage == null || Global.HWStorage.HWTempExpiresDT <= DateTime.Now)
                {
                    InitHWStorage();
                }
                // Without storage info there is no client: the transfer fails.
                if (Global.HWStorage == null)
                {
                    return false;
                }

                // A new client is built for each call from the current temporary access key,
                // secret key, security token and endpoint, so a refresh above takes effect at
                // once.
                ObsClient client = new ObsClient(Global.HWStorage.HWAK, Global.HWStorage.HWSK, Global.HWStorage.HWTempToken, Global.HWStorage.HWEndpoint);
                PutObjectResponse response = client.PutObject(request);
                NLogHelper.Info(string.Format("PutObject response: {0}", response.StatusCode));
                // Returns true whenever PutObject returns without an ObsException. The status code
                // is only logged.
                return true;
            }
            catch (ObsException ex)
            {
                NLogHelper.Error(string.Format("Exception errorcode: {0}, when put object.", ex.ErrorCode));
                NLogHelper.Error(string.Format("Exception errormessage: {0}", ex.ErrorMessage));
                return false;
            }
        }

        private static bool DownObject(GetObjectRequest request, string destFile)
        {
            try
            {
                if (Global.HWStorage == null || Global.HWStorage.HWTempExpiresDT <= DateTime.Now)
                {
                    InitHWStorage();
                }
                // Without storage info there is no client: the transfer fails.
                if (Global.HWStorage == null)
                {
                    return false;
                }

                ObsClient client = new ObsClient(Global.HWStorage.HWAK, Global.HWStorage.HWSK, Global.HWStorage.HWTempToken, Global.HWStorage.HWEndpoint);
                using (GetObjectResponse response = client.GetObject(request))
                {
                    // The whole response stream is written to destFile inside the using block, so
                    // the response is disposed only after the file is written.
                    response.WriteResponseStreamToFile(destFile);
                    NLogHelper.Info(string.Format("PutObject response: {0}", response.StatusCode));
                }
                return true;
            }
            catch (ObsException ex)
            {
                NLogHelper.Error(string.Format("Exception errorcode: {0}, when put object.", ex.ErrorCode));
                NLogHelper.Error(string.Format("Exception errormessage: {0}", ex.ErrorMessage));
                return false;
            }
        }

        private static bool DeleteObject(DeleteObjectRequest request)
        {
            try
            {
                if (Global.HWStorage == null || Global.HWStorage.HWTempExpiresDT <= DateTime.Now)
                {
                    InitHWStorage();
                }
                // Without storage info there is no client: the transfer fails.
                if (Global.HWStorage == null)
                {
                    return false;
                }

                ObsClient client = new ObsClient(Global.HWStorage.HWAK, Global.HWStorage.HWSK, Global.HWStorage.HWTempToken, Global.HWStorage.HWEndpoint);
                DeleteObjectResponse response = client.DeleteObject(request);
                NLogHelper.Info(string.Format("PutObject response: {0}", response.StatusCode));
                return true;
            }
            catch (ObsException ex)
            {
                NLogHelper.Error(string.Format("Exception errorcode: {0}, when put object.", ex.ErrorCode));
                NLogHelper.Error(string.Format("Exception errormessage: {0}", ex.ErrorMessage));
                return false;
            }
        }

        #endregion

        #region JavaScript

        /// <summary>
        /// These readers go through the HWStorage getter without a null check. If the server load
        /// fails, the .Pre* access throws a NullReferenceException.
        /// </summary>
        public static string getHWCoreInfo()
        {
            return getHWBucketInfo(Global.HWStorage.PreCore);
        }
        public static string getHWReferenceInfo()
        {
            return getHWBucketInfo(Global.HWStorage.PreReference);
        }
        public static string getHWSchoolInfo()
        {
            return getHWBucketInfo(Global.HWStorage.PreSchool);
        }
        public static string getHWUserInfo()
        {
            return getHWBucketInfo(Global.HWStorage.PreUser);
        }
        public static string getHWMicroLectureInfo()
        {
            return getHWBucketInfo(Global.HWStorage.PreMicroLecture);
        }
        public static string getHWThirdInfo()
        {
            return getHWBucketInfo(Global.HWStorage.PreThird);
        }

        /// <summary>
        /// Serialises a UrlStartEnd whose start is the bucket prefix, already switched to http: by
        /// ChangeHttp, and whose end is empty.
        /// </summary>
        private static string getHWBucketInfo(string bucketPre)
        {
            UrlStartEnd startEnd = new UrlStartEnd();
            startEnd.start = bucketPre;
            startEnd.end = "";
            return JsonConvert.SerializeObject(startEnd);
        }

        /// <summary>
        /// Return the prefix string itself rather than JSON.
        /// </summary>
        public static string getHWSchoolStart()
        {
            return Global.HWStorage.PreSchool;
        }
        public static string getHWCoreStart()
        {
            return Global.HWStorage.PreCore;
        }
        public static string getHWThirdStart()
        {
            return Global.HWStorage.PreThird;
        }

        #endregion

        #region Private Methond

        /// <summary>
        /// Decrypts a hex string with DES, using sKey's UTF-8 bytes for both the key and the IV.
        /// DES needs exactly 8 bytes, so sKey must encode to 8 bytes or the Key setter throws.
        /// </summary>
        private static string DecryptString(string pToDecrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            //将十六进制字符串按每两个字符转换为字节数组
            byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
            // Each pair of hex digits becomes one byte, so "0AFF" gives 0x0A, 0xFF. With an odd
            // length, the last character is dropped by the integer division.
            for (int x = 0; x < pToDecrypt.Length / 2; x++)
            {
                int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            //建立加密对象的密钥和偏移量，以便进行解密
            des.Key = Encoding.UTF8.GetBytes(sKey);// 密钥
            des.IV = Encoding.UTF8.GetBytes(sKey); // 初始化向量

            MemoryStream ms = new MemoryStream();//创建内存流实例

            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);//创建解密流实例
            cs.Write(inputByteArray, 0, inputByteArray.Length);//在解密流上写入内容
            // FlushFinalBlock decrypts the last block and removes its padding. A wrong key or a
            // damaged input usually fails here with a CryptographicException, which is not caught.
            cs.FlushFinalBlock();

            // The decrypted bytes are read back as UTF-8 text.
            return System.Text.Encoding.UTF8.GetString(ms.ToArray());
        }

        #endregion
    }
}
