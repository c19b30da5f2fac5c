/*
 * Reads, writes, deletes and links files in cloud storage, either as Azure blobs or through
 * HuaweiObs, which every method ending in ByHW uses. Most Azure paths fetch a fresh SAS from
 * StorageHelper on each call and take account and container names from the cached
 * StorageHelper.storageContainer. They give up with false, null or an empty string when the name
 * is empty or no SAS comes back. The HTML helpers pull src values through HtmlStringHelper and
 * either expand them into full readable URLs or, before saving, upload local images and put cloud
 * names in their place. The token methods return an endpoint and credential pair as JSON text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using BRIRAZO.Utility;
using FENVELOR.Utility.Azure;
using FENVELOR.Resources;
namespace FENVELOR.Utility
{
    class SpaceStorageHelper
    {
        #region
        /// <summary>
        /// Filled on the first read of Instance and reused afterwards. The class holds no instance
        /// state, so an object made with the public constructor behaves the same.
        /// </summary>
        private static SpaceStorageHelper _spaceStorageHelper;
        public static SpaceStorageHelper Instance
        {
            get
            {
                if (_spaceStorageHelper == null)
                {
                    _spaceStorageHelper = new SpaceStorageHelper();
                }

                return _spaceStorageHelper;
            }
        }
        #endregion

        public SpaceStorageHelper()
        {
        }

        /// <summary>
        /// mt文件上传
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        public bool UpLoadImageStream(string fileName, Stream stream)
        {
            // A null stream or an empty name fails before any network call, so no SAS is
            // requested.
            if (string.IsNullOrEmpty(fileName) || stream == null)
            {
                return false;
            }
            // Each call asks the server for a new school-store SAS. An empty answer abandons the
            // upload and returns false.
            string sas = StorageHelper.GetSchoolStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return false;
            }
            // The blob address is built without a token, from the school account, the school
            // container and fileName. The SAS travels separately as the first argument to
            // AzureHelper.
            Uri uri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken
                         , StorageHelper.storageContainer.SchoolStorageAccount
                         , StorageHelper.storageContainer.SchoolContainerName, fileName));
            return AzureHelper.Instance.UploadImageBy(sas, uri, stream);
        }

     

        #region --aft标注文件--
        /// <summary>
        /// h5用户上传
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="localImageFileName"></param>
        /// <returns></returns>
        public bool UpLoadMyRescourceImageFileByHW(string fileName, string localImageFileName)
        {
            // Both the cloud name and the local path must be non-empty. The upload to the school
            // store is done entirely by HuaweiObs.UpdateSchoolFile.
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(localImageFileName))
            {
                return false;
            }
            return HuaweiObs.UpdateSchoolFile(fileName, localImageFileName);
        }

        /// <summary>
        /// aft文件上传
        /// </summary>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        public bool UpLoadAftHtml(string localFileName)
        {
            if (string.IsNullOrEmpty(localFileName))
            {
                return false;
            }
            // Aft HTML lives in the third store, so the third SAS is used rather than the school
            // one.
            string sas = StorageHelper.GetThirdStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return false;
            }
            // Only the file-name part of the local path is kept under the aft/ prefix.
            // C:\work\42.html becomes aft/42.html, the same name GetAftHtmlUrl builds for thirdID
            // 42.
            string fileName = "aft/" + Path.GetFileName(localFileName);
            // The account is the core one while the container is the third one. GetAftHtmlUrl
            // pairs the same two, so the uploaded page and the URL handed out point at the same
            // blob.
            Uri uri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken
                , StorageHelper.storageContainer.CoreStorageAccount
                , StorageHelper.storageContainer.ThirdContainerName, fileName));
            return AzureHelper.Instance.UploadHtml(sas, uri, localFileName);
        }

        /// <summary>
        /// aft文件上传
        /// </summary>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        public bool UpLoadAftHtmlByHW(string localFileName)
        {
            if (string.IsNullOrEmpty(localFileName))
            {
                return false;
            }
            // Same aft/ naming as UpLoadAftHtml, so a page uploaded here is found under the name
            // GetAftHtmlUrlByHW builds.
            string fileName = "aft/" + Path.GetFileName(localFileName);
            return HuaweiObs.UpdateThirdFile(fileName, localFileName);
        }

        /// <summary>
        /// aft文件下载
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        public bool DownloadAftHtml(string fileName,string localFileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string sas = StorageHelper.GetThirdStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return false;
            }
            // fileName is expected to be a full URL with a query string. Everything from the first
            // '?' on is dropped, so only the bare blob address reaches AzureHelper along with the
            // newly fetched SAS. A value without '?' makes IndexOf return -1, and Substring then
            // throws.
            Uri uri = new Uri(fileName.Substring(0, fileName.IndexOf("?")));

            return AzureHelper.Instance.DownLoadFileBy(sas, uri, localFileName);
        }

        /// <summary>
        /// aft文件下载
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        public bool DownloadAftHtmlByHW(string fileName, string localFileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            // Unlike DownloadAftHtml, fileName is passed through as given, with no query string
            // removed.
            return HuaweiObs.DownloadThirdObject(fileName, localFileName);
        }

        /// <summary>
        /// aft文件文件URL
        /// </summary>
        /// <param name="thirdID"></param>
        /// <returns></returns>
        public string GetAftHtmlUrl(string thirdID)
        {
            // thirdID 42 gives aft/42.html. thirdID is not checked, so null or empty yields
            // aft/.html.
            string fileName = "aft/" + thirdID + ".html";
            string sas = StorageHelper.GetThirdStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return string.Empty;
            }
            // Config.Azure_FileUrl is filled with account, container, blob name and SAS, giving a
            // link that carries the third SAS. A missing SAS gives an empty string instead.
            return string.Format(Config.Azure_FileUrl, StorageHelper.storageContainer.CoreStorageAccount,
                                            StorageHelper.storageContainer.ThirdContainerName, fileName, sas);
        }

        /// <summary>
        /// aft文件文件URL
        /// </summary>
        /// <param name="thirdID"></param>
        /// <returns></returns>
        public string GetAftHtmlUrlByHW(string thirdID)
        {
            string fileName = "aft/" + thirdID + ".html";
            // The HuaweiObs third-store prefix is prepended as is. No token is added and thirdID
            // is not checked.
            return HuaweiObs.getHWThirdStart() + fileName;
        }
        #endregion

        #region  --系统自带资料--


        /// <summary>
        /// 删除资源文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool DeleteMyResourceBy(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string sas = StorageHelper.GetSchoolStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return false;
            }
            // Deletes from the school container, the same one UpLoadImageStream writes to, using a
            // freshly fetched school SAS.
            Uri uri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken
                           , StorageHelper.storageContainer.SchoolStorageAccount
                           , StorageHelper.storageContainer.SchoolContainerName, fileName));
            return AzureHelper.Instance.DeleteBlobBy(sas, uri);
        }

        /// <summary>
        /// 删除华为云资源文件
        /// </summary>
        /// <param name="fileName">删除的云路径（以个人token，教研编码开头,如此电脑资源：{TeacherToken}/res.../.../xx.png，班级文件：{SchoolCode}/{TeacherCode}/xxx.png）</param>
        /// <returns></returns>
        public bool DeleteMyResourceByHW(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            // No prefix is added here; the path goes to HuaweiObs.DeleteSchoolObject exactly as
            // given.
            return HuaweiObs.DeleteSchoolObject(fileName);
        }

        /// <summary>
        /// 资源文件下载
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        public bool DownLoadMyResourceBy(string fileName, string localFileName)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            // Though not named ByHW, this download goes through HuaweiObs from the school store,
            // and no SAS is involved.
            return HuaweiObs.DownloadSchoolObject(fileName, localFileName);
        }

        //微课文件下载

        public bool DownLoadMicrolecture(string fileName, string localFileName)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            // Same shape as DownLoadMyResourceBy, but read through
            // HuaweiObs.DownloadMicroLectureObject.
            return HuaweiObs.DownloadMicroLectureObject(fileName, localFileName);
        }

        /// <summary>
        /// 资源文件下载(带MD5的)
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        public bool DownLoadMyResourceByMD5(string fileName, string localFileName)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            // The parent folder is created before the SAS is fetched, so it exists even if the
            // download then gives up. localFileName needs a folder part: a bare name yields an
            // empty directory string, which Directory.CreateDirectory rejects.
            if (!Directory.Exists(Path.GetDirectoryName(localFileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(localFileName));
            }

            string fileMD5 = string.Empty;
            // fileMD5 stays empty when there is no local copy. Otherwise the hash of the existing
            // file is handed to AzureHelper along with the target path.
            if (File.Exists(localFileName))
            {
                //获取文件的MD5，用来下载比较
                fileMD5 = MD5Helper.GetMD5HashFromFile(localFileName);
            }

            string sas = StorageHelper.GetSchoolStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return false;
            }

            Uri uri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.SchoolStorageAccount
                                                    , StorageHelper.storageContainer.SchoolContainerName, fileName));

            // What the download does with the hash, or with an empty one, is decided inside
            // AzureHelper.DownLoadFileBy.
            return AzureHelper.Instance.DownLoadFileBy(sas, uri, localFileName, fileMD5); ;

        }
        #endregion

        #region  --云资源--

        /// <summary>
        /// 获取文件流
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public Stream GetMyResourceStreamBy(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            // An empty name or a missing school SAS returns null rather than throwing, so callers
            // must check before reading.
            string sas = StorageHelper.GetSchoolStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return null;
            }
            Uri uri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.SchoolStorageAccount
                                                    , StorageHelper.storageContainer.SchoolContainerName, fileName));

            return AzureHelper.Instance.GetBlobStreamBy(sas, uri);
        }
        /// <summary>
        /// 用户侧我的资源下载
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetMyResourceUrl(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }

            string sas = StorageHelper.GetSchoolStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return string.Empty;
            }

            // The result is a complete school-store URL with the SAS appended through
            // Config.Azure_FileUrl. It is empty on an empty name or a missing SAS.
            return string.Format(Config.Azure_FileUrl, StorageHelper.storageContainer.SchoolStorageAccount,
                                            StorageHelper.storageContainer.SchoolContainerName, fileName, sas);
        }

        /// <summary>
        /// 获取文件URL（完整的访问）
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetCloudResourceUrl(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }

            // Core-store counterpart of GetMyResourceUrl, using the core SAS, core account and
            // core container. getCloudFullName calls this once per src, so each src costs one SAS
            // request.
            string sas = StorageHelper.GetCoreStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return string.Empty;
            }

            return string.Format(Config.Azure_FileUrl, StorageHelper.storageContainer.CoreStorageAccount,
                                            StorageHelper.storageContainer.CoreContainerName, fileName, sas);
        }

        /// <summary>
        /// 获取文件URL（完整的访问）
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetCloudResourceUrlByHW(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
            // Plain concatenation onto the HuaweiObs core prefix; no token is added.
            return HuaweiObs.getHWCoreStart() + fileName;
        }

        /// <summary>
        ///  资源文件下载
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        public bool DownLoadCloudResourceByHW(string fileName, string localFileName)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            // The prefix is joined onto fileName before the call, so HuaweiObs.DownloadCoreObject
            // receives the same string GetCloudResourceUrlByHW would return, not the bare object
            // name.
            return HuaweiObs.DownloadCoreObject(HuaweiObs.getHWCoreStart() + fileName, localFileName);
        }
        /// <summary>
        /// 资源文件下载(带MD5的)
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="localFileName"></param>
        /// <returns></returns>
        public bool DownLoadCloudResourceByMD5(string fileName, string localFileName)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            // Same steps as DownLoadMyResourceByMD5, but against the core account and container
            // with the core SAS.
            if (!Directory.Exists(Path.GetDirectoryName(localFileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(localFileName));
            }
            string fileMD5 = string.Empty;
            if (File.Exists(localFileName))
            {
                //获取文件的MD5，用来下载比较
                fileMD5 = MD5Helper.GetMD5HashFromFile(localFileName);
            }

            string sas = StorageHelper.GetCoreStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return false;
            }

            Uri uri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.CoreStorageAccount
                                                    , StorageHelper.storageContainer.CoreContainerName, fileName));

            return AzureHelper.Instance.DownLoadFileBy(sas, uri, localFileName, fileMD5); ;

        }
        /// <summary>
        /// 获取文件流
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public Stream GetCloudResourceStreamBy(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            // Core-store counterpart of GetMyResourceStreamBy; returns null on an empty name or a
            // missing SAS.
            string sas = StorageHelper.GetCoreStorageSAS();
            if (string.IsNullOrEmpty(sas))
            {
                return null;
            }

            Uri uri = new Uri(string.Format(Config.Azure_FileUrlWithoutToken, StorageHelper.storageContainer.CoreStorageAccount
                                                    , StorageHelper.storageContainer.CoreContainerName, fileName));

            return AzureHelper.Instance.GetBlobStreamBy(sas, uri);

        }
        #endregion

        #region --个人文件--
        /// <summary>
        /// 获取云存储路径（完整的访问）
        /// </summary>
        /// <param name="personToken"></param>
        /// <param name="fileName"></param> 此处的文件名是个人Token开头的
        /// <returns></returns>
        public string GetPersonFileStringUrl(string personToken,string fileName)
        {
            // personToken fills the SAS slot of Config.Azure_FileUrl directly. No SAS is fetched
            // here and personToken is not checked, so an empty one gives a URL with no token.
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }
        
            return string.Format(Config.Azure_FileUrl, StorageHelper.storageContainer.SchoolStorageAccount,
                                            StorageHelper.storageContainer.SchoolContainerName, fileName, personToken);
        }
        /// <summary>
        /// 获取云存储路径（完整的访问）
        /// </summary>
        /// <param name="fileName"></param> 此处的文件名是个人Token开头的
        /// <returns></returns>
        public string GetPersonFileStringUrlByHW(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileName))
            {
                return string.Empty;
            }

            // School-store prefix plus the token-led path; nothing else is added.
            return HuaweiObs.getHWSchoolStart() + fileName;
        }
        /// <summary>
        /// 获取文件云存储的完整访问图片路径
        /// </summary>
        /// <param name="htmlString"></param>
        /// <returns></returns>
        public string getCloudFullName(string htmlString)
        {
            if (string.IsNullOrEmpty(htmlString))
            {
                return htmlString;
            }
            try
            {
                string newContent = htmlString;

                // GetOldSrc supplies the src values to expand. An empty list returns the input
                // untouched.
                List<string> oldSrcs = HtmlStringHelper.Instance.GetOldSrc(newContent);
                if (oldSrcs.Count == 0)
                {
                    return htmlString;
                }
                foreach (string item in oldSrcs)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // Each src is turned into a core-store URL with its own freshly fetched
                        // SAS. A src that resolves to empty is left as it was.
                        string cloudUrl = GetCloudResourceUrl(item);
                        if (!string.IsNullOrEmpty(cloudUrl))
                        {
                            // Replace rewrites every occurrence of the src text anywhere in the
                            // HTML, not only inside the attribute. Src a.png becomes the full URL
                            // wherever a.png appears.
                            newContent = newContent.Replace(item, cloudUrl);
                        }
                    }
                }
                return newContent;
            }
            catch (Exception e)
            {
                // Any failure discards the partly rewritten copy: the message is logged and the
                // original HTML is returned.
                NLogHelper.Error(e.Message);
                return htmlString;
            }
        }

        /// <summary>
        /// 获取文件云存储的完整访问图片路径
        /// </summary>
        /// <param name="htmlString"></param>
        /// <returns></returns>
        public string getCloudFullNameByHW(string htmlString)
        {
            if (string.IsNullOrEmpty(htmlString))
            {
                return htmlString;
            }
            try
            {
                string newContent = htmlString;
                List<string> oldSrcs = HtmlStringHelper.Instance.GetOldSrc(newContent);
                if (oldSrcs.Count == 0)
                {
                    return htmlString;
                }
                // The HuaweiObs core prefix is read once and joined onto each src. Unlike
                // getCloudFullName, there is no per-src token request.
                string cloudUrlStart = HuaweiObs.getHWCoreStart();
                foreach (string item in oldSrcs)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        string cloudUrl = cloudUrlStart + item;
                        if (!string.IsNullOrEmpty(cloudUrl))
                        {
                            newContent = newContent.Replace(item, cloudUrl);
                        }
                    }
                }
                return newContent;
            }
            catch (Exception e)
            {
                NLogHelper.Error(e.Message);
                return htmlString;
            }
        }

        /// <summary>
        /// 上传文件解析图片流
        /// </summary>
        /// <param name="newSrcs">所有的图片src路径</param>
        /// <param name="content">内容（data数据）</param>
        /// <returns></returns>
        public string UpHmtlStringImage(List<string> newSrcs, string content)
        {
            // A null list or empty content returns an empty string, the same value used below to
            // signal a failed upload.
            if (newSrcs == null || string.IsNullOrEmpty(content))
            {
                return string.Empty;
            }
            try
            {
                // Content with neither '<img' nor 'src=' skips image handling and goes straight to
                // the quote escaping at the end.
                if (content.Contains("<img") || content.Contains("src="))
                {
                    // GetImageSrcValue is used here, not GetOldSrc as in the expand helpers.
                    List<string> olddSrc = HtmlStringHelper.Instance.GetImageSrcValue(content);
                    // When no src values are found, the content is returned as is, without the
                    // quote escaping the other paths apply.
                    if (olddSrc.Count == 0)
                    {
                        return content;
                    }
                    foreach (string oldValue in olddSrc)
                    {
                        // The school account's blob host marks images already in the store. It is
                        // rebuilt on each pass from the cached container names.
                        string blobHost = string.Format(Config.Azure_Host, StorageHelper.storageContainer.SchoolStorageAccount);
                        if (oldValue.StartsWith(blobHost))
                        {
                            string[] values = oldValue.Substring(blobHost.Length).Split('?');
                            // For such a src, the host and any query string are cut off, then the
                            // text up to and including the first '/' is dropped. A remainder of
                            // c/dir/a.png?sig becomes dir/a.png. With no '/', IndexOf gives -1 and
                            // the whole remainder is kept.
                            content = content.Replace(oldValue, values[0].Substring(values[0].IndexOf('/') + 1));
                            continue;
                        }
                        // Any other src must yield an image stream from StringImgHelper. A null
                        // stream is logged and aborts the whole conversion with an empty string.
                        Stream stream = StringImgHelper.GetSrcStream(oldValue);
                        if (stream != null)
                        {
                            string picExtension = "";
                            try
                            {
                                // GetExtension can throw on characters not allowed in paths. The
                                // catch leaves the extension empty, so it falls back to png.
                                picExtension = Path.GetExtension(oldValue).Trim();
                            }
                            catch (Exception)
                            {
                                //路径中含非法字符的情况
                            }

                            // An empty extension becomes png, and .jpg becomes jpg.
                            if (picExtension.Equals(""))
                            {
                                picExtension = "png";
                            }
                            else if (picExtension.Length > 0)
                            {
                                picExtension = picExtension.Replace(".", "");
                            }
                            // Config.Azure_Image is filled with the current teacher's school ID,
                            // teacher ID, a new GUID string and the extension, so each upload gets
                            // its own name. Global.currentTeacher and its Teacher must be set; if
                            // not, the outer catch logs and the content is returned escaped but
                            // only partly converted.
                            string cloudPathName = string.Format(Config.Azure_Image, Global.currentTeacher.SchoolID, Global.currentTeacher.Teacher.ID, IDHelper.GetGuidString(), picExtension);
                            try
                            {
                                // A false upload result logs and returns an empty string,
                                // abandoning content already rewritten. Names already added to
                                // newSrcs for earlier images stay in the caller's list.
                                if (UpLoadImageStream(cloudPathName, stream))
                                {
                                    content = content.Replace(oldValue, cloudPathName);
                                    // newSrcs collects the blob names of images uploaded in this
                                    // call, so the caller learns which new files now exist.
                                    newSrcs.Add(cloudPathName);
                                }
                                else
                                {
                                    NLogHelper.Error(string.Format("本地图片{0}上传至{1}失败,{2},元数据{3}", oldValue, cloudPathName, "BRIRAZO.Handlers.Service.Exam.MyQuestionService,132行", content));
                                    return string.Empty;
                                }
                            }
                            catch (Exception)
                            {
                                NLogHelper.Error(string.Format("本地{0},图片流获取失败,{1},元数据{2}", oldValue, "BRIRAZO.Handlers.Service.Exam.MyQuestionService,137行", content));
                                // An exception from the upload is handled differently from a false
                                // result: it is logged, the loop moves on, and that src stays
                                // unchanged in the content.
                                continue;
                            }

                        }
                        else
                        {
                            NLogHelper.Error(string.Format("本地{0},图片流获取失败,{1},元数据{2}", oldValue, "BRIRAZO.Handlers.Service.Exam.MyQuestionService,137行", content));
                            return string.Empty;
                        }
                    }
                }

                // Each double quote gains a backslash, so src="a" becomes src=\"a\".
                content = content.Replace("\"", "\\\"");
                return content;
            }
            catch (Exception ex)
            {
                // An unexpected error is only logged. Execution drops to the lines below, which
                // escape and return the content as far as it was rewritten.
                NLogHelper.Error(ex.Message);
            }
            content = content.Replace("\"", "\\\"");
            return content;
        }

        /// <summary>
        /// 上传文件解析图片流
        /// </summary>
        /// <param name="newSrcs">所有的图片src路径</param>
        /// <param name="content">内容（data数据）</param>
        /// <returns></returns>
        public string UpHmtlStringImageByHW(List<string> newSrcs, string content)
        {
            if (newSrcs == null || string.IsNullOrEmpty(content))
            {
                return string.Empty;
            }
            try
            {
                if (content.Contains("<img") || content.Contains("src="))
                {
                    List<string> olddSrc = HtmlStringHelper.Instance.GetImageSrcValue(content);
                    if (olddSrc.Count == 0)
                    {
                        return content;
                    }
                    foreach (string oldValue in olddSrc)
                    {
                        // Stored images are still recognised by the Azure school host, and the new
                        // name still comes from Config.Azure_Image. Blob names are therefore
                        // shaped exactly as in UpHmtlStringImage.
                        string blobHost = string.Format(Config.Azure_Host, StorageHelper.storageContainer.SchoolStorageAccount);
                        if (oldValue.StartsWith(blobHost))
                        {
                            string[] values = oldValue.Substring(blobHost.Length).Split('?');
                            content = content.Replace(oldValue, values[0].Substring(values[0].IndexOf('/') + 1));
                            continue;
                        }
                        Stream stream = StringImgHelper.GetSrcStream(oldValue);
                        if (stream != null)
                        {
                            string picExtension = "";
                            try
                            {
                                picExtension = Path.GetExtension(oldValue).Trim();
                            }
                            catch (Exception)
                            {
                                //路径中含非法字符的情况
                            }

                            if (picExtension.Equals(""))
                            {
                                picExtension = "png";
                            }
                            else if (picExtension.Length > 0)
                            {
                                picExtension = picExtension.Replace(".", "");
                            }
                            string cloudPathName = string.Format(Config.Azure_Image, Global.currentTeacher.SchoolID, Global.currentTeacher.Teacher.ID, IDHelper.GetGuidString(), picExtension);
                            try
                            {
                                // The stream goes to the school store through
                                // HuaweiObs.UpdateSchoolStream instead of UpLoadImageStream. The
                                // true, false and exception outcomes are handled as in
                                // UpHmtlStringImage.
                                if (HuaweiObs.UpdateSchoolStream(cloudPathName, stream))
                                {
                                    content = content.Replace(oldValue, cloudPathName);
                                    newSrcs.Add(cloudPathName);
                                }
                                else
                                {
                                    NLogHelper.Error(string.Format("本地{0},图片流获取失败,{1}", oldValue, content));
                                    return string.Empty;
                                }
                            }
                            catch (Exception)
                            {
                                NLogHelper.Error(string.Format("本地{0},图片流获取失败,{1}", oldValue, content));
                                continue;
                            }

                        }
                        else
                        {
                            NLogHelper.Error(string.Format("本地{0},图片流获取失败,{1}", oldValue, content));
                            return string.Empty;
                        }
                    }
                }

                content = content.Replace("\"", "\\\"");
                return content;
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex.Message);
            }
            content = content.Replace("\"", "\\\"");
            return content;
        }

        /// <summary>
        /// 获取文件云存储的完整访问图片路径
        /// </summary>
        /// <param name="htmlString"></param>
        /// <returns></returns>
        public string getFileNameReplaceFullName(string htmlString)
        {
            if (string.IsNullOrEmpty(htmlString))
            {
                return htmlString;
            }
            try
            {
                string newContent = htmlString;

                List<string> oldSrcs = HtmlStringHelper.Instance.GetOldSrc(newContent);
                if (oldSrcs.Count == 0)
                {
                    return htmlString;
                }
                // One school SAS is fetched for the whole document and reused for every src.
                // Without it, the HTML is returned unchanged.
                string sas = StorageHelper.GetSchoolStorageSAS();
                if (string.IsNullOrEmpty(sas))
                {
                    return htmlString;
                }
                foreach (string item in oldSrcs)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // The SAS is passed in GetPersonFileStringUrl's personToken slot, so each
                        // src becomes a school-store URL carrying that token.
                        string cloudUrl = GetPersonFileStringUrl(sas, item);
                        if (!string.IsNullOrEmpty(cloudUrl))
                        {
                            newContent = newContent.Replace(item, cloudUrl);
                        }
                    }
                }
                return newContent;
            }
            catch (Exception e)
            {
                NLogHelper.Error(e.Message);
                // As in getCloudFullName, an error returns the original HTML, not the partial
                // rewrite.
                return htmlString;
            }
        }
        public string getFileNameReplaceFullNameByHW(string htmlString)
        {
            if (string.IsNullOrEmpty(htmlString))
            {
                return htmlString;
            }
            try
            {
                string newContent = htmlString;

                List<string> oldSrcs = HtmlStringHelper.Instance.GetOldSrc(newContent);
                if (oldSrcs.Count == 0)
                {
                    return htmlString;
                }
                // An empty school prefix from HuaweiObs leaves the HTML untouched.
                string urlStart = HuaweiObs.getHWSchoolStart();
                if (string.IsNullOrEmpty(urlStart))
                {
                    return htmlString;
                }
                foreach (string item in oldSrcs)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        string cloudUrl = urlStart + item;
                        if (!string.IsNullOrEmpty(cloudUrl))
                        {
                            newContent = newContent.Replace(item, cloudUrl);
                        }
                    }
                }
                return newContent;
            }
            catch (Exception e)
            {
                NLogHelper.Error(e.Message);
                return htmlString;
            }
        }
        #endregion

        /// <summary>
        /// 获取mt云token
        /// </summary>
        /// <returns></returns>
        public string getMtReferenceCloudToken()
        {
            try
            {
                // Sends a GET to the Storage_GetMtRefenceToken path from Resources.
                RestSharp.RestRequest request = new RestSharp.RestRequest(FENVELOR.Resources.Resources.Storage_GetMtRefenceToken, RestSharp.Method.GET);
                var itemJson = RestHelper.Instance.Execute(request);
                var tokenData = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(itemJson.Content);
                // The reply must hold Data.UrlPre and Data.Credentials, which become endpoint and
                // token. A '?' is put in front of the credential, so abc comes out as ?abc.
                return Newtonsoft.Json.JsonConvert.SerializeObject(new { endpoint = tokenData["Data"]["UrlPre"].ToString(), token = "?" + tokenData["Data"]["Credentials"].ToString() });
            }
            catch (Exception)
            {
                // Any failure, from the network call to a missing field, yields the same JSON
                // shape with both values empty, so callers always get endpoint and token keys.
                return Newtonsoft.Json.JsonConvert.SerializeObject(new { endpoint = "", token = "" });
            }
        }

        /// <summary>
        /// 获取云题库token
        /// </summary>
        /// <returns></returns>
        public string getCloudQuestionToken()
        {
            try
            {
                // Same request and reply handling as getMtReferenceCloudToken, aimed at the
                // Storage_GetCloudQuestionToken path.
                RestSharp.RestRequest request = new RestSharp.RestRequest(FENVELOR.Resources.Resources.Storage_GetCloudQuestionToken, RestSharp.Method.GET);
                var itemJson = RestHelper.Instance.Execute(request);
                var tokenData = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(itemJson.Content);
                return Newtonsoft.Json.JsonConvert.SerializeObject(new { endpoint = tokenData["Data"]["UrlPre"].ToString(), token = "?" + tokenData["Data"]["Credentials"].ToString() });
            }
            catch (Exception)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(new { endpoint = "", token = "" });
            }
        }
        /// <summary>
        /// 获取云token
        /// </summary>
        /// <returns></returns>
        public string getCloudToken()
        {
            // Config.Azure_Container gets a trailing '/' before being formatted with the core
            // account and container, so the endpoint ends in a slash.
            string endpoint = string.Format(Config.Azure_Container + "/"
                                , StorageHelper.storageContainer.CoreStorageAccount
                                , StorageHelper.storageContainer.CoreContainerName);
            // The SAS is used as fetched, with no '?' added and no empty check. With no try/catch,
            // a failed SAS request throws to the caller instead of giving empty values as the two
            // methods above do.
            string sas = StorageHelper.GetCoreStorageSAS();
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { endpoint = endpoint, token = sas });
        }

        /// <summary>
        /// 获取users学校token
        /// </summary>
        /// <returns></returns>
        public  string getSchoolToken()
        {
            string endpoint = string.Format(Config.Azure_Container + "/"
                                , StorageHelper.storageContainer.SchoolStorageAccount
                                , StorageHelper.storageContainer.SchoolContainerName);
            // School-store counterpart of getCloudToken, with the same endpoint format and no
            // error handling.
            string sas = StorageHelper.GetSchoolStorageSAS();
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { endpoint = endpoint, token = sas });
        }

        

        //---学校下载

        public string getScanToken()
        {
            string endpoint = string.Format(Config.Azure_Container + "/"
                              , StorageHelper.storageContainer.SchoolStorageAccount
                              , StorageHelper.storageContainer.SchoolContainerName);
            // Same school endpoint as getSchoolToken, but the token comes from
            // StorageHelper.GetSchoolStorageScan instead of the school SAS call.
            string sas = StorageHelper.GetSchoolStorageScan();
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { endpoint = endpoint, token = sas });
        }
    }
}
