/*
 * Writes text as a small QR code PNG and reads a digits-only student ID back from a QR code image.
 * Reading tries ZXing, then the ThoughtWorks decoder, then turns the bitmap a quarter turn and
 * tries both again. It returns the first result made only of digits.
 */
using BRIRAZO.Utility;
using System.Drawing;
using System.Drawing.Imaging;
using System;
using ZXing.QrCode;
using ZXing.Common;
using ZXing;
using ThoughtWorks.QRCode.Codec;
using System.Text;
using ThoughtWorks.QRCode;
using ThoughtWorks.QRCode.Codec.Data;

namespace FENVELOR.Utility
{
    public static class QrCodeHelper
    {
        /// <summary>
        /// 生成QRCode
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool CreateQrCode(string code,string fileName)
        {
            bool ret = false;
            try
            {

                BarcodeWriter writer = new BarcodeWriter();
                writer.Format = BarcodeFormat.QR_CODE;
                QrCodeEncodingOptions options = new QrCodeEncodingOptions();
                options.DisableECI = true;//设置内容编码
                options.CharacterSet = "UTF-8";  //设置二维码的宽度和高度
                // The image is 60 by 60 pixels with no quiet zone. Any failure, such as an
                // unwritable path, is swallowed and gives false.
                options.Width = 60;
                options.Height = 60;
                options.Margin = 0;

                writer.Options = options;
                using (Bitmap b = writer.Write(code))
                {
                    b.Save(fileName, ImageFormat.Png);
                }
                ret = true;
            }
            catch
            {

            }
            return ret;
        }
        /// <summary>
        /// 二维码识别学生心标签信息
        /// </summary>
        /// <param name="sidMap"></param>
        /// <returns></returns>
        public static string RecognizeStudentQRCode(Bitmap sidMap)
        {
            string strStudentID = "";

            // 采用zxing相应类库和方法解析二维码
            BarcodeReader reader = new BarcodeReader();
            reader.Options.CharacterSet = "UTF-8";
            Result retResult = reader.Decode(sidMap);
            if (retResult != null)
            {
                strStudentID = retResult.Text;
                // Text that decodes but is not all digits falls through to the next decoder
                // instead of being returned.
                if (isStudentID(strStudentID))
                {
                    return strStudentID;
                }
            }

            try
            {
                strStudentID = new QRCodeDecoder().decode(new QRCodeBitmapImage(sidMap), Encoding.UTF8);
                if (isStudentID(strStudentID))
                {
                    return strStudentID;
                }
            }
            catch (Exception e)
            {
            }

            // 图片可能出现问题所以换一个方向进行扫描
            sidMap.RotateFlip(RotateFlipType.Rotate90FlipNone);
            retResult = new BarcodeReader().Decode(sidMap);
            if (retResult != null)
            {
                strStudentID = retResult.Text;
                if (isStudentID(strStudentID))
                {
                    return strStudentID;
                }
            }

            try
            {
                strStudentID = new QRCodeDecoder().decode(new QRCodeBitmapImage(sidMap), Encoding.UTF8);
                if (isStudentID(strStudentID))
                {
                    return strStudentID;
                }
            }
            catch (Exception e)
            {
            }

            // When no attempt yields an ID, this returns the last text any attempt decoded, which
            // may be non-numeric, or an empty string if nothing decoded, so callers must check it.
            return strStudentID;
        }


        private static Boolean isStudentID(string sID)
        {
            // An empty or all-space string is no ID; null throws.
            sID = sID.Trim();
            // Only ASCII '0' to '9' pass, checked on the trimmed copy. The caller still returns
            // its untrimmed string, so " 123 " passes and comes back with its spaces.
            for (int i = 0; i < sID.Length; i++)
            {
                if (sID[i] < '0' || sID[i] > '9')
                {
                    return false;
                }
            }
            return sID.Length > 0;
        }

    }
}
