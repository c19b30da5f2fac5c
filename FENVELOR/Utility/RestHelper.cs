/*
 * Sends requests to the configured server through RestSharp and classifies the responses. Every
 * Execute variant builds a new RestClient for Global.ServerHost, adds Global.UserToken when one is
 * set, and applies an optional timeout and a fixed user agent. It then passes the response to
 * updateToken, which replaces the shared token whenever a 200 response carries an Authorization
 * header, so the next request uses the refreshed token. The Is... methods test a response's
 * status, and some of its headers, for upload, download and login replies. Execute with an
 * explicit host and DownloadFile reach other hosts without the token.
 */
using BRIRAZO.Utility;
using BRIRAZO.Utility.Assert;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Net;
using System.Linq;

namespace FENVELOR.Utility
{
    internal class RestHelper
    {

        private static RestHelper _restHelper;
        /// <summary>
        /// Created on first access; the private constructor leaves Instance as the only way to get
        /// one. The class holds no state of its own, since host and token live in Global.
        /// </summary>
        public static RestHelper Instance
        {
            get
            {
                if (_restHelper == null)
                {
                    _restHelper = new RestHelper();
                }
                return _restHelper;
            }
        }
        private RestHelper()
        {

        }

        public IRestResponse Execute(RestRequest request, int timeoutSeconds = 0)
        {
            ArgumentAssert.IsNotNull(request, "request");
            // A client per call picks up the current Global.ServerHost and Global.UserToken each
            // time, so a token refreshed by the previous response is sent on this one.
            var _restClient = new RestClient(Global.ServerHost);
            if (!string.IsNullOrEmpty(Global.UserToken))
            {
                _restClient.Authenticator = new TokenAuthenticator(Global.UserToken);
            }
            // The timeout is given in seconds and RestSharp takes milliseconds, so 30 becomes
            // 30000; zero or a negative value keeps RestSharp's default.
            if (timeoutSeconds > 0)
            {
                _restClient.Timeout = timeoutSeconds * 1000;
            }
            _restClient.UserAgent = "fenvelor";

            var response = _restClient.Execute(request);
            updateToken(response);

            return response;

        }
        public T Execute<T>(RestRequest request, int timeoutSeconds = 0, bool isErrorToLogin = true) where T : new()
        {
            ArgumentAssert.IsNotNull(request, "request");
            var _restClient = new RestClient(Global.ServerHost);
            if (!string.IsNullOrEmpty(Global.UserToken))
            {
                _restClient.Authenticator = new TokenAuthenticator(Global.UserToken);
            }
            if (timeoutSeconds > 0)
            {
                _restClient.Timeout = timeoutSeconds * 1000;
            }
            _restClient.UserAgent = "fenvelor";
            // Data holds the body deserialised into T. When the request fails or the body does not
            // deserialise, it is left at default(T), so this return value alone does not tell
            // failure from an empty result.
            var response = _restClient.Execute<T>(request);
            updateToken(response);

            return response.Data;

        }
        public RestRequestAsyncHandle ExecuteAsync(RestRequest request, Action<IRestResponse> callback, int timeoutSeconds = 0)
        {
            ArgumentAssert.IsNotNull(request, "request");
            ArgumentAssert.IsNotNull(callback, "callback");
            var _restClient = new RestClient(Global.ServerHost);
            if (!string.IsNullOrEmpty(Global.UserToken))
            {
                _restClient.Authenticator = new TokenAuthenticator(Global.UserToken);
            }
            if (timeoutSeconds > 0)
            {
                _restClient.Timeout = timeoutSeconds * 1000;
            }
            _restClient.UserAgent = "fenvelor";

            // The token is updated before the callback runs, so a request the callback sends
            // already carries the new token. The returned handle can abort the request.
            return _restClient.ExecuteAsync(request, response =>
            {
                updateToken(response);
                callback(response);
            });
        }
        public RestRequestAsyncHandle ExecuteAsync<T>(RestRequest request, Action<T> callback, int timeoutSeconds = 0) where T : new()
        {
            ArgumentAssert.IsNotNull(request, "request");
            ArgumentAssert.IsNotNull(callback, "callback");
            var _restClient = new RestClient(Global.ServerHost);
            if (!string.IsNullOrEmpty(Global.UserToken))
            {
                _restClient.Authenticator = new TokenAuthenticator(Global.UserToken);
            }
            if (timeoutSeconds > 0)
            {
                _restClient.Timeout = timeoutSeconds * 1000;
            }
            _restClient.UserAgent = "fenvelor";
            return _restClient.ExecuteAsync<T>(request, response =>
            {

                updateToken(response);
                // Only the deserialised body reaches the callback; status and headers are not
                // passed on.
                callback(response.Data);
            });
        }
        public void updateToken(IRestResponse response)
        {
            // Comparing the enum's name with "OK" matches status 200 only. The header lookup by
            // name is exact and case-sensitive, and a null response throws here.
            if (response.StatusCode.ToString().Equals("OK"))
            {
                var headers = response.Headers.ToList();
                var res = headers.Find(c => c.Name == "Authorization");
                if (res != null && !string.IsNullOrEmpty(res.ToString()))
                {
                    // The header value replaces the shared token used by every later request built
                    // by this class.
                    Global.UserToken = res.Value.ToString();
                }

            }
        }
        #region 验证
        /// <summary>
        /// 返回200OK
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public bool IsOK(IRestResponse response)
        {
            ArgumentAssert.IsNotNull(response, "response");
            // Completed means a reply arrived. A timeout or network error gives another
            // ResponseStatus and false, whatever StatusCode holds.
            return response.ResponseStatus == ResponseStatus.Completed
            && response.StatusCode == HttpStatusCode.OK;
        }

        public bool IsOK<T>(IRestResponse<T> response)
        {
            ArgumentAssert.IsNotNull(response, "response");
            return response.ResponseStatus == ResponseStatus.Completed
            && response.StatusCode == HttpStatusCode.OK;
        }
        
        /// <summary>
        /// 每次传送 16M数据,checkout返回的OK
        /// </summary>
        /// <param name="response"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public bool IsPartialUploadOKBack(IRestResponse response,long length)
        {
            ArgumentAssert.IsNotNull(response, "response");
            // The header name is matched case-insensitively, and its value must equal length as
            // decimal text, so a chunk of 16777216 bytes needs Content-Length "16777216". A
            // response without the header throws rather than returning false.
            var p = response.Headers.FirstOrDefault(p2 => p2.Type == ParameterType.HttpHeader && p2.Name.ToLower() == "content-length");
            if (p == null)
            {
                throw new Exception("丢失了header信息");
            }
            if ((p.Value?.ToString() ?? "")!= (length.ToString() ?? ""))
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 每次传送 16M数据,checkout返回的OK
        /// </summary>
        /// <param name="response"></param>
        /// <param name="startLocation"></param>
        /// <param name="endLocation"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public bool IsPartialUploadBack(IRestResponse response, long startLocation, long endLocation,long total)
        {
            ArgumentAssert.IsNotNull(response, "response");
            // The expected length is end minus start: 0 and 16777216 call for 16777216 bytes.
            if (!IsPartialUploadOKBack(response, endLocation- startLocation))
            {
                return false;
            }

            var p = response.Headers.FirstOrDefault(p2 => p2.Type == ParameterType.HttpHeader && p2.Name.ToLower() == "range");
            if (p == null)
            {
                throw new Exception("丢失了header信息");
            }
            // A Range value "0-16777216/50000000" splits into "0", "16777216" and "50000000",
            // compared in turn with start, end and total. A value with fewer than three parts
            // throws IndexOutOfRangeException.
            string[] strList = (p.Value?.ToString() ?? "").Split('-', '/');
            if (strList[0] != (startLocation.ToString() ?? ""))
            {
                return false;
            }
            if (strList[1] != (endLocation.ToString() ?? "") )
            {
                return false;
            }
            if (strList[2] != (total.ToString() ?? ""))
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 返回201
        /// 断点上传保存文件返回的OK
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public bool IsPartialUpload(IRestResponse response)
        {
            ArgumentAssert.IsNotNull(response, "response");
            return response.ResponseStatus == ResponseStatus.Completed
                && (response.StatusCode == HttpStatusCode.Created);
        }
        /// <summary>
        /// 返回206
        /// 断点下载返回的OK
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public bool IsPartialDownload(IRestResponse response)
        {
            ArgumentAssert.IsNotNull(response, "response");
            return response.ResponseStatus == ResponseStatus.Completed && response.StatusCode == HttpStatusCode.PartialContent;
        }
        /// <summary>
        /// 返回400
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns> 
        public bool IsBadRequest(IRestResponse response)
        {
            ArgumentAssert.IsNotNull(response, "response");


            // Not limited to 400: a transport error, 401 or 500 also gives true. Timeouts and
            // aborted requests have their own ResponseStatus and give false unless the status code
            // is one of these three.
            return response.ResponseStatus == ResponseStatus.Error
                   || response.StatusCode == HttpStatusCode.BadRequest
                   || response.StatusCode == HttpStatusCode.Unauthorized
                   || response.StatusCode == HttpStatusCode.InternalServerError;
        }
        /// <summary>
        /// 返回401
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns> 
        public bool IsUnauthorized(IRestResponse response)
        {
            ArgumentAssert.IsNotNull(response, "response");
            // True only for a 401 whose "state" header is 101. Another state value gives false, a
            // missing header throws, and an empty or non-integer value makes int.Parse throw
            // FormatException.
            if(response.StatusCode != HttpStatusCode.Unauthorized)
            {
                return false;
            }
            var p = response.Headers.FirstOrDefault(p2 => p2.Type == ParameterType.HttpHeader && p2.Name.ToLower()=="state");
            if (p ==null)
            {
                throw new Exception("丢失了header信息");
            }
           
            int state = int.Parse(p.Value?.ToString() ?? "");
            if(state!= 101)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 返回401
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns> 
        public bool IsUnauthorized<T>(IRestResponse<T> response)
        {
            // Same test as the non-generic overload, for typed responses.
            ArgumentAssert.IsNotNull(response, "response");
            if (response.StatusCode != HttpStatusCode.Unauthorized)
            {
                return false;
            }
            var p = response.Headers.FirstOrDefault(p2 => p2.Type == ParameterType.HttpHeader && p2.Name.ToLower() == "state");
            if (p == null)
            {
                throw new Exception("丢失了header信息");
            }

            int state = int.Parse(p.Value?.ToString() ?? "");
            if (state != 101)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 返回410(未使用的指定资源)
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public bool IsNotUsedResource(IRestResponse response)
        {
            ArgumentAssert.IsNotNull(response, "response");
            // Like most checks here, this requires a Completed response, so a failed transport
            // never counts as 410; the 304, 404 and 406 checks below follow the same rule.
            return response.ResponseStatus == ResponseStatus.Completed
                   && response.StatusCode == HttpStatusCode.Gone;
        }
        /// <summary>
        /// 返回304
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public bool IsNotChanged(IRestResponse response)
        {
            ArgumentAssert.IsNotNull(response, "response");
            return response.ResponseStatus == ResponseStatus.Completed
                   && response.StatusCode == HttpStatusCode.NotModified;
        }

        /// <summary>
        /// 返回404
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public bool IsNotFound(IRestResponse response)
        {
            ArgumentAssert.IsNotNull(response, "response");
            return response.ResponseStatus == ResponseStatus.Completed
                   && response.StatusCode == HttpStatusCode.NotFound;
        }


        /// <summary>
        /// 返回406
        /// MD5验证失败
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public bool IsNotAcceptable(IRestResponse response)
        {
            ArgumentAssert.IsNotNull(response, "response");
            return response.ResponseStatus == ResponseStatus.Completed
                   && response.StatusCode == HttpStatusCode.NotAcceptable;
        }
        

        #endregion

        /// <summary>
        /// 执行远程访问
        /// </summary>
        /// <param name="host"></param>
        /// <param name="request"></param>
        /// <param name="timeoutSeconds"></param>
        /// <returns></returns>
        public IRestResponse Execute(string host, RestRequest request, int timeoutSeconds = 0)
        {
            // Unlike the other Execute overloads, this sends no token and skips updateToken, so
            // responses from other hosts cannot replace the shared token.
            var _restClient = new RestClient(host);
            if (timeoutSeconds > 0)
            {
                _restClient.Timeout = timeoutSeconds * 1000;
            }
            _restClient.UserAgent = "fenvelor";
            return _restClient.Execute(request);
            
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="urlFile"></param>
        /// <param name="saveFile"></param>
        /// <returns></returns>
        public bool DownloadFile(string urlFile, string saveFile)
        {
            //分隔
            int pos = urlFile.IndexOf("/", 9);
            string strHost = urlFile.Substring(0, pos);
            RestRequest request = new RestRequest(urlFile.Substring(pos + 1), Method.GET);
            var _restClient = new RestClient(strHost);
            _restClient.UserAgent = "fenvelor";
            try
            {
                var response = _restClient.Execute(request);
                // An error status (404, 500, ...) saves nothing: its body is not the file.
                if (!response.IsSuccessful)
                {
                    return false;
                }
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // RawBytes is written out whole and any file at saveFile is replaced. A null
                    // body throws inside the try and gives false like any other failure.
                    ms.Write(response.RawBytes, 0, response.RawBytes.Length);
                    ms.Position = 0;
                    System.IO.File.WriteAllBytes(saveFile, ms.ToArray());
                }
            }
            catch(Exception ex)
            {
                return false;
            }
            
            return true;

        }

    }
}
