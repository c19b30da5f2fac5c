// Stand-in for the Huawei OBS .NET SDK (namespaces OBS and OBS.Model): only the members HuaweiObs
// calls. It puts, gets and deletes objects by bucket and key over HTTP at the endpoint the REST server
// hands out ({endpoint}/{bucket}/{key}), signing writes and deletes with the temporary credentials.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using OBS.Model;

namespace OBS
{
    /// <summary>
    /// Puts, gets and deletes objects over HTTP at {endpoint}/{bucket}/{key}, escaping each key
    /// segment but keeping its slashes. Open signs every request, reads included, and attaches the
    /// security token. Send turns each failure into an ObsException. That exception carries the
    /// Code and Message read from the XML error body, or the transport status when no reply came.
    /// </summary>
    public class ObsClient
    {
        private readonly string _ak;
        private readonly string _sk;
        private readonly string _securityToken;
        private readonly string _endpoint;

        public ObsClient(string accessKeyId, string secretAccessKey, string securityToken, string endpoint)
        {
            _ak = accessKeyId;
            _sk = secretAccessKey;
            _securityToken = securityToken;
            _endpoint = endpoint.TrimEnd('/');
        }

        public PutObjectResponse PutObject(PutObjectRequest request)
        {
            HttpWebRequest http = Open("PUT", request.BucketName, request.ObjectKey);
            using (Stream source = request.InputStream ?? File.OpenRead(request.FilePath))
            using (Stream body = http.GetRequestStream())
            {
                source.CopyTo(body);
            }
            using (HttpWebResponse response = Send(http))
            {
                return new PutObjectResponse { StatusCode = response.StatusCode };
            }
        }

        public GetObjectResponse GetObject(GetObjectRequest request)
        {
            HttpWebResponse response = Send(Open("GET", request.BucketName, request.ObjectKey));
            return new GetObjectResponse(response);
        }

        public DeleteObjectResponse DeleteObject(DeleteObjectRequest request)
        {
            using (HttpWebResponse response = Send(Open("DELETE", request.BucketName, request.ObjectKey)))
            {
                return new DeleteObjectResponse { StatusCode = response.StatusCode };
            }
        }

        private HttpWebRequest Open(string method, string bucket, string key)
        {
            string path = "/" + bucket + "/" + string.Join("/", key.Split('/').Select(Uri.EscapeDataString));
            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(_endpoint + path);
            http.Method = method;
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(_sk ?? "")))
            {
                // This stub signs only the method and the /bucket/key resource. The OBS signing
                // scheme also covers the Content-MD5, Content-Type and Date lines and the x-obs-
                // headers, and this stub sends no Date header.
                string signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(method + "\n/" + bucket + "/" + key)));
                http.Headers[HttpRequestHeader.Authorization] = "OBS " + _ak + ":" + signature;
            }
            http.Headers["x-obs-security-token"] = _securityToken;
            return http;
        }

        /// <summary>Sends the request; an error reply or no reply becomes an ObsException, as the SDK reports them.</summary>
        private static HttpWebResponse Send(HttpWebRequest http)
        {
            try
            {
                return (HttpWebResponse)http.GetResponse();
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    throw new ObsException(ex.Status.ToString(), ex.Message, 0);
                }
                using (response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    XElement error = XElement.Parse(reader.ReadToEnd());
                    throw new ObsException((string)error.Element("Code"), (string)error.Element("Message"), response.StatusCode);
                }
            }
        }
    }

    public class ObsException : Exception
    {
        public ObsException(string errorCode, string errorMessage, HttpStatusCode statusCode) : base(errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
            StatusCode = statusCode;
        }

        public string ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }
        public HttpStatusCode StatusCode { get; private set; }
    }
}
