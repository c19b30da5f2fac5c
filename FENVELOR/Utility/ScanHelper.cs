/*
 * Hands out the most recent scan image as a file path, as a base64 data URL, or as recognised
 * text, and only when ScanState is 1 and the image file exists. The two string methods wrap their
 * result in JSON with IsSuccess, Message and Type, and callers read the payload from Message. For
 * text, getScanInfo posts the image as base64 to the service at Messages.Hanwang_Url through
 * RestHelper, then fills a new ScanInfo record with the image size and the words.
 */
using BRIRAZO.Entity;
using BRIRAZO.Utility;
using DradaNix.Resources;
using FENVELOR.Profiles;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Drawing;
using System.IO;

namespace FENVELOR.Utility
{
    /// <summary>
    /// 扫描鼠标：扫描程序把每次扫描的图片存到 GlobalConfig.ScanImageFile，文字由汉王识别服务识别
    /// </summary>
    public class ScanHelper
    {
        /// <summary>
        /// This is the single shared instance, and the private constructor keeps callers from
        /// creating another, so ScanState is one value for the whole program.
        /// </summary>
        public static ScanHelper Instance { get; } = new ScanHelper();

        private ScanHelper()
        {
        }

        /// <summary>
        /// 扫描状态：0 等待扫描，1 扫描完成
        /// </summary>
        public int ScanState { get; set; }

        /// <summary>
        /// 最近一次扫描的图片，没有时返回 ""
        /// </summary>
        public string getScanImageFile()
        {
            // Both checks are needed, because a state of 1 whose file has since been deleted must
            // still give "".
            if (ScanState != 1 || !File.Exists(GlobalConfig.ScanImageFile))
            {
                return "";
            }
            return GlobalConfig.ScanImageFile;
        }

        /// <summary>
        /// 最近一次扫描的图片（base64）
        /// </summary>
        public string getScanImageBase64()
        {
            string file = getScanImageFile();
            if (file == "")
            {
                return JsonConvert.SerializeObject(new { IsSuccess = false, Message = "没有扫描图片，请先扫描。", Type = "" });
            }
            return JsonConvert.SerializeObject(new { IsSuccess = true, Message = "data:image/jpg;base64," + Convert.ToBase64String(File.ReadAllBytes(file)), Type = "" });
        }

        /// <summary>
        /// 最近一次扫描的文字
        /// </summary>
        public string getScanImageWords()
        {
            string file = getScanImageFile();
            if (file == "")
            {
                return JsonConvert.SerializeObject(new { IsSuccess = false, Message = "没有扫描图片，请先扫描。", Type = "" });
            }
            // Each call sends a full recognition request, and nothing caches the text from earlier
            // calls.
            return JsonConvert.SerializeObject(new { IsSuccess = true, Message = getScanInfo(file).WordsLocal, Type = "" });
        }

        /// <summary>
        /// 识别图片中的文字，返回扫描记录（未入库）
        /// </summary>
        public BRIRAZO.DB.ScanInfo getScanInfo(string imagePath)
        {
            BRIRAZO.DB.ScanInfo scanInfo = new BRIRAZO.DB.ScanInfo { ID = IDHelper.GetGuidString(), FilePath = imagePath };
            // The image is opened only to read its size and is disposed at once, so GDI+ does not
            // keep the file locked during the upload.
            using (Image image = Image.FromFile(imagePath))
            {
                scanInfo.ImageWidth = image.Width;
                scanInfo.ImageHeight = image.Height;
            }
            RestRequest request = new RestRequest(Messages.Hanwang_RelativeUrl, Method.POST);
            request.AddJsonBody(new ImageRequestDistinguish { Key = Messages.Hanwang_Key, Base64img = Convert.ToBase64String(File.ReadAllBytes(imagePath)), Option = 1, Combine = true });
            IRestResponse response = RestHelper.Instance.Execute(Messages.Hanwang_Url, request);
            // A null or empty body deserialises to null, which the check below treats as a
            // failure, logging the transport error.
            ImageDistinguishResult result = JsonConvert.DeserializeObject<ImageDistinguishResult>(response.Content ?? "");
            if (result == null || result.Code != 1)
            {
                NLogHelper.Error("文字识别失败：" + (result == null ? response.ErrorMessage : result.Result));
                return scanInfo;
            }
            // Both text fields receive the same recognised text.
            scanInfo.WordsLocal = result.Result;
            scanInfo.WordsAbbyy = result.Result;
            return scanInfo;
        }
    }
}
