/*
 * Reads and writes Azure Blob storage with a SAS for each blob or container. Every public call
 * builds a fresh CloudBlockBlob or CloudBlobContainer from the URI and SAS and does one storage
 * operation inside Run. Run turns any exception into a logged message plus false or null, so
 * callers check return values instead of catching. The lazily created singleton holds no state.
 * Listing comes in two forms: one segment per call with a continuation token the caller carries,
 * or every segment read and then sliced in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRIRAZO.Utility;
using FENVELOR.Resources;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

namespace FENVELOR.Utility.Azure
{
    /// <summary>
    /// Blob 存储的读写：每个方法用 SAS 访问一个 blob 或容器，出错时记日志并返回 false 或 null
    /// </summary>
    class AzureHelper
    {
        private static AzureHelper _azureHelper;
        public static AzureHelper Instance
        {
            get
            {
                if (_azureHelper == null)
                {
                    _azureHelper = new AzureHelper();
                }
                return _azureHelper;
            }
        }

        private AzureHelper()
        {
        }

        private static CloudBlockBlob Blob(string sas, Uri uri)
        {
            // The SAS string is the credential, so the URI need not carry the token itself.
            return new CloudBlockBlob(uri, new StorageCredentials(sas));
        }

        /// <summary>
        /// 运行一次存储操作，失败时记日志并返回 fail
        /// </summary>
        private static T Run<T>(Func<T> action, T fail)
        {
            try
            {
                return action();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the caller sees just the fail value.
                NLogHelper.Error(ex.Message);
                return fail;
            }
        }

        public bool UploadImageBy(string sas, Uri uri, Stream stream)
        {
            return Run(() => { Blob(sas, uri).UploadFromStream(stream); return true; }, false);
        }

        public bool UploadTxtBy(string sas, Uri uri, string text)
        {
            return Run(() => { Blob(sas, uri).UploadText(text); return true; }, false);
        }

        public bool UploadHtml(string sas, Uri uri, string localFile)
        {
            return Run(() => { Blob(sas, uri).UploadFromFile(localFile); return true; }, false);
        }

        public bool DownLoadFileBy(string sas, Uri uri, string localFile)
        {
            // FileMode.Create overwrites any existing local file.
            return Run(() => { Blob(sas, uri).DownloadToFile(localFile, FileMode.Create); return true; }, false);
        }

        /// <summary>
        /// 本地文件的 MD5（小写十六进制）与 blob 的 Content-MD5 相同时不再下载
        /// </summary>
        public bool DownLoadFileBy(string sas, Uri uri, string localFile, string md5)
        {
            return Run(() =>
            {
                CloudBlockBlob blob = Blob(sas, uri);
                if (!string.IsNullOrEmpty(md5))
                {
                    // FetchAttributes loads the blob's properties so ContentMD5 is filled; with an
                    // empty md5 this step is skipped and the file is always downloaded.
                    blob.FetchAttributes();
                    string blobMD5 = blob.Properties.ContentMD5;
                    // Content-MD5 is Base64, turned here into lowercase two-digit hex (bytes 0x0A
                    // 0xFF give "0aff"), so md5 must be lowercase hex to match; a blob with no
                    // stored MD5 is downloaded.
                    if (!string.IsNullOrEmpty(blobMD5) && string.Concat(Convert.FromBase64String(blobMD5).Select(b => b.ToString("x2"))) == md5)
                    {
                        return true;
                    }
                }
                blob.DownloadToFile(localFile, FileMode.Create);
                return true;
            }, false);
        }

        public bool DeleteBlobBy(string sas, Uri uri)
        {
            // Returns the DeleteIfExists result, so false also means the blob was not there, not
            // only an error.
            return Run(() => Blob(sas, uri).DeleteIfExists(), false);
        }

        public Stream GetBlobStreamBy(string sas, Uri uri)
        {
            // Returns null on any failure; the caller owns the opened stream.
            return Run<Stream>(() => Blob(sas, uri).OpenRead(), null);
        }

        /// <summary>
        /// uri 自带 SAS（或 blob 可公开读）
        /// </summary>
        public Stream GetBlobStreamBy(Uri uri)
        {
            return Run<Stream>(() => new CloudBlockBlob(uri).OpenRead(), null);
        }

        public string GetFileUrl(string sas, string url)
        {
            // Plain concatenation, so sas must already start with "?" for the address to be valid.
            return string.Format(Config.Azure_FileUrlWithToken, url, sas);
        }

        /// <summary>
        /// 从 token 处列出一段 blob（平铺），并把 token 推进到下一段
        /// </summary>
        public List<IListBlobItem> ListBlobsBy(string sas, Uri containerUri, string prefix, ref BlobContinuationToken token)
        {
            try
            {
                BlobResultSegment segment = new CloudBlobContainer(containerUri, new StorageCredentials(sas))
                    .ListBlobsSegmented(prefix, true, BlobListingDetails.None, null, token, null, null);
                // Pass a null token for the first segment; the returned token is null after the
                // last one, which is how a caller knows to stop. This overload keeps its own
                // try/catch because a lambda given to Run cannot assign a ref parameter.
                token = segment.ContinuationToken;
                return segment.Results.ToList();
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 列出全部 blob（平铺），跳过前 currentCount 个，取 pageCount 个
        /// </summary>
        public List<IListBlobItem> ListBlobsBy(string sas, Uri containerUri, string prefix, int pageCount, int currentCount)
        {
            return Run(() =>
            {
                CloudBlobContainer container = new CloudBlobContainer(containerUri, new StorageCredentials(sas));
                List<IListBlobItem> blobs = new List<IListBlobItem>();
                BlobContinuationToken token = null;
                do
                {
                    BlobResultSegment segment = container.ListBlobsSegmented(prefix, true, BlobListingDetails.None, null, token, null, null);
                    blobs.AddRange(segment.Results);
                    token = segment.ContinuationToken;
                }
                while (token != null);
                // Every blob under the prefix is fetched before slicing: currentCount 20 with
                // pageCount 10 returns positions 20–29, or fewer if the list runs out.
                return blobs.Skip(currentCount).Take(pageCount).ToList();
            }, null);
        }
    }
}
