/*
 * Reports scan and OCR activity to the backend with one fixed GET request per method and returns
 * the IsSuccess flag of the wrapped reply. The reply's Data is never read.
 */
using FENVELOR.Entity;
using RestSharp;
using BRIRAZO.Utility;
using FENVELOR.Resources;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;



namespace FENVELOR.Utility
{
    public class SysLogHelper
    {
        /// <summary>
        /// 更新扫描行为记录
        /// </summary>
        /// <returns></returns>
        public static bool UpdateScanLog()
        {
            RestRequest request = new RestRequest("api/v1/syslog/scanlog/3", Method.GET);
            return RestHelper.Instance.Execute<BaseEntity<string>>(request).IsSuccess;
        }

        /// <summary>
        /// 更新OCR行为记录
        /// </summary>
        /// <returns></returns>
        public static bool UpdateOcrLog()
        {
            RestRequest request = new RestRequest("api/v1/syslog/ocrlog/3", Method.GET);
            return RestHelper.Instance.Execute<BaseEntity<string>>(request).IsSuccess;
        }

    }
}
