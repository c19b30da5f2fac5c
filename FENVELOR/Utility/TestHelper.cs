/*
 * Holds standalone copies of backend calls. getMyClass loads the class list from
 * Student_GetStudentClasses into Global.joinClasses. The two SAS methods repeat StorageHelper's
 * fetch-and-decrypt steps, and GetStorageContainer hands back the raw response.
 */
using System.Collections.Generic;
using FENVELOR.Entity;
using BRIRAZO.Utility;
using RestSharp;
using FENVELOR.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FENVELOR.Utility
{
    public static class TestHelper
    {
        public static void getMyClass()
        {
            RestRequest request = new RestRequest(FENVELOR.Resources.Resources.Student_GetStudentClasses, Method.GET);
            var data = RestHelper.Instance.Execute<BaseEntity<List<JoinClassInfo>>>(request);
            // Global.joinClasses is replaced only on success; after a failed call it keeps its
            // earlier value.
            if (data.IsSuccess)
            {
                Global.joinClasses = data.Data;
            }
        }



        /// <summary>
        ///  获取core文件SAS
        /// </summary>
        /// <returns></returns>
        public static string GetCoreStorageSAS()
        {
            RestSharp.RestRequest request = new RestSharp.RestRequest(FENVELOR.Resources.Resources.Storage_GetCoreStorageSAS, RestSharp.Method.GET);
            var itemJson = RestHelper.Instance.Execute(request);
            var jsonData = (JObject)JsonConvert.DeserializeObject(itemJson.Content);
            string tempData = jsonData["Data"].ToString();
           // Same steps as StorageHelper.GetCoreStorageSAS, so the same reply format is required
           // and the same exceptions apply.
           return  SymmetricEncryptUtility.PublicKeyInstance.DecryptText(tempData);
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
        /// 获取文件Storage Container
        /// </summary>
        /// <returns></returns>
        public static IRestResponse GetStorageContainer()
        {
            // Unlike StorageHelper.storageContainer, nothing is parsed or cached here; callers
            // read the IRestResponse themselves.
            RestSharp.RestRequest request = new RestSharp.RestRequest(FENVELOR.Resources.Resources.Storage_GetStorageContainer, RestSharp.Method.GET);
            return RestHelper.Instance.Execute(request);
        }

       

    }
}
