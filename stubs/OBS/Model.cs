// Stand-in for the Huawei OBS SDK's request and response types (namespace OBS.Model) that HuaweiObs uses.
using System;
using System.IO;
using System.Net;

namespace OBS.Model
{
    /// <summary>
    /// Keeps only the bucket, key, content source and status code; GetObjectResponse wraps the live
    /// HTTP reply, streams its body to a file and disposes that reply.
    /// </summary>
    public class PutObjectRequest
    {
        public string BucketName { get; set; }
        public string ObjectKey { get; set; }
        /// <summary>The content; when null, the file at FilePath is sent.</summary>
        public Stream InputStream { get; set; }
        public string FilePath { get; set; }
    }

    public class GetObjectRequest
    {
        public string BucketName { get; set; }
        public string ObjectKey { get; set; }
    }

    public class DeleteObjectRequest
    {
        public string BucketName { get; set; }
        public string ObjectKey { get; set; }
    }

    public class PutObjectResponse
    {
        public HttpStatusCode StatusCode { get; set; }
    }

    public class DeleteObjectResponse
    {
        public HttpStatusCode StatusCode { get; set; }
    }

    public class GetObjectResponse : IDisposable
    {
        private readonly HttpWebResponse _response;

        internal GetObjectResponse(HttpWebResponse response)
        {
            _response = response;
        }

        public HttpStatusCode StatusCode { get { return _response.StatusCode; } }

        public void WriteResponseStreamToFile(string filePath)
        {
            using (Stream content = _response.GetResponseStream())
            using (FileStream file = File.Create(filePath))
            {
                content.CopyTo(file);
            }
        }

        public void Dispose()
        {
            _response.Dispose();
        }
    }
}
