// Stand-in for ThoughtWorks.QRCode's decoder: only the members QrCodeHelper.RecognizeStudentQRCode
// calls. It hands the picture on to ZXing.Net's QR code reader (QR codes only, trying harder, the text
// read in the encoding given) and throws when no QR code is found, as the caller expects on failure.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ThoughtWorks.QRCode.Codec.Data;
using ZXing;

namespace ThoughtWorks.QRCode.Codec.Data
{
    public class QRCodeBitmapImage
    {
        public QRCodeBitmapImage(Bitmap image)
        {
            Image = image;
        }

        internal Bitmap Image { get; private set; }
    }
}

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeDecoder
    {
        public string decode(QRCodeBitmapImage qrCodeImage, Encoding encoding)
        {
            BarcodeReader reader = new BarcodeReader();
            reader.Options.PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.QR_CODE };
            reader.Options.TryHarder = true;
            reader.Options.CharacterSet = encoding.WebName.ToUpperInvariant();
            Result result = reader.Decode(qrCodeImage.Image);
            if (result == null)
            {
                throw new InvalidOperationException("No QR code found in the image.");
            }
            return result.Text;
        }
    }
}
