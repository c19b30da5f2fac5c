/*
 * Fetches storage credentials and container names from the backend through RestHelper. Each SAS
 * method sends its own GET on every call, reads the reply's Data field as Base64 ciphertext, and
 * decrypts it with SymmetricEncryptUtility.PublicKeyInstance. SAS values are never cached and no
 * errors are caught, so a failed request or a reply without Data throws to the caller. Container
 * names are fetched once and kept in a static field until ClearSchoolStorageSAS drops them.
 */
using FENVELOR.Resources;
using BRIRAZO.Utility;
using FENVELOR.Entity;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using System.Security.Policy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;


namespace FENVELOR.Utility
{
    class StorageHelper
    {
        private static StorageHelper _Instance;
        /// <summary>
        /// Static cache behind storageContainer; null means not yet loaded, or cleared.
        /// </summary>
        private static StorageContainer _storageContainer;

        public static StorageHelper Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new StorageHelper();
                }
                return _Instance;
            }
        }

        private StorageHelper()
        {
        }

        /// <summary>
        ///  获取core文件SAS
        /// </summary>
        /// <returns></returns>
        public static string GetCoreStorageSAS()
        {
            RestSharp.RestRequest request = new RestSharp.RestRequest(FENVELOR.Resources.Resources.Storage_GetCoreStorageSAS, RestSharp.Method.GET);
            var itemJson = RestHelper.Instance.Execute(request);
            // The body must be a JSON object. The Data lookup gives null when the field is absent,
            // and ToString on it then throws.
            var jsonData = (JObject)JsonConvert.DeserializeObject(itemJson.Content);
            string tempData = jsonData["Data"].ToString();
            // Data must be Base64 of text encrypted with the shared S_KEY and S_IV pair.
            return SymmetricEncryptUtility.PublicKeyInstance.DecryptText(tempData);
        }

        /// <summary>
        /// 获取标记文件sas
        /// </summary>
        /// <returns></returns>
        public static string GetThirdStorageSAS()
        {
            // Unlike the other SAS calls, this request path is written inline rather than taken
            // from Resources.
            RestSharp.RestRequest request = new RestSharp.RestRequest("api/v1/admin/storage/third/sas", RestSharp.Method.GET);
            var itemJson = RestHelper.Instance.Execute(request);
            var jsonData = (JObject)JsonConvert.DeserializeObject(itemJson.Content);
            string tempData = jsonData["Data"].ToString();
            return SymmetricEncryptUtility.PublicKeyInstance.DecryptText(tempData);
        }


        /// <summary>
        ///  获取school文件SAS
        /// </summary>
        /// <returns></returns>
        public static string GetSchoolStorageSAS()
        {
            RestSharp.RestRequest request = new RestSharp.RestRequest(FENVELOR.Resources.Resources.Storage_GetSchoolStorageSAS, RestSharp.Method.GET);
            var itemJson = RestHelper.Instance.Execute(request);
            var jsonData = (JObject)JsonConvert.DeserializeObject(itemJson.Content);
            string tempData = jsonData["Data"].ToString();
            return SymmetricEncryptUtility.PublicKeyInstance.DecryptText(tempData);
        }



        /// <summary>
        ///  获取school下载文件SAS
        /// </summary>
        /// <returns></returns>
        public static string GetSchoolStorageScan()
        {
            RestSharp.RestRequest request = new RestSharp.RestRequest("api/v1/admin/storage/school/scan", RestSharp.Method.GET);
            var itemJson = RestHelper.Instance.Execute(request);
            var jsonData = (JObject)JsonConvert.DeserializeObject(itemJson.Content);
            string tempData = jsonData["Data"].ToString();
            return SymmetricEncryptUtility.PublicKeyInstance.DecryptText(tempData);
        }


        /// <summary>
        /// 获取文件Storage Container
        /// </summary>
        /// <returns></returns>
        public static StorageContainer storageContainer
        {
            get
            {
                if (_storageContainer == null)
                {
                    RestSharp.RestRequest request = new RestSharp.RestRequest(FENVELOR.Resources.Resources.Storage_GetStorageContainer, RestSharp.Method.GET);

                    // If the call yields null Data, the field stays null and the next read of
                    // storageContainer sends the request again.
                    _storageContainer = RestHelper.Instance.Execute<BaseEntity<StorageContainer>>(request).Data;

                }

                return _storageContainer;
            }
        }

        /// <summary>
        /// 清除学校标识SAS
        /// </summary>
        public static void ClearSchoolStorageSAS()
        {
            // Despite the name, no SAS is held here. Only the cached container names are dropped,
            // and the next storageContainer read refetches them.
            _storageContainer = null;
        }

        /// <summary>
        ///  获取上传文件URL
        /// </summary>
        /// <returns></returns>
        public static string GetMTStorageSAS(string schoolid)
        {
            RestSharp.RestRequest request = new RestSharp.RestRequest(FENVELOR.Resources.Resources.Storage_MTGetSchoolStorageSAS, RestSharp.Method.GET);
            // schoolID is added with AddParameter, which RestSharp sends in the query string for a
            // GET.
            request.AddParameter("schoolID", schoolid);
            var itemJson = RestHelper.Instance.Execute(request);
            var jsonData = (JObject)JsonConvert.DeserializeObject(itemJson.Content);
            string tempData = jsonData["Data"].ToString();
            return SymmetricEncryptUtility.PublicKeyInstance.DecryptText(tempData);
        }
    }
}
