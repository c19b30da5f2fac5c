/*
 * Finds printed black alignment marks on a scanned answer sheet and cuts answer regions out of the
 * image relative to those marks. The constructor loads the picture and first finds two marks in
 * the top band. Their positions then select the columns of row marks along the left and right
 * edges. Detection failure is reported through IsSuccess and err instead of an exception. RectLeft
 * and RectRight, both sorted top to bottom, and the FlagID cursor into them drive every public Cut
 * method: each maps a quadrilateral between marks onto an upright image with a perspective warp,
 * saves it beside the source file and then advances or resets FlagID, so callers must invoke them
 * in page order. CutChoose reads filled options from contour positions on a grid, CutFill tests a
 * strip for red ink, and CutMaterial reads a score through MaterialScore.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using BRIRAZO;
using BRIRAZO.Utility;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using Emgu.Util;


namespace FENVELOR.Utility.Recognize
{
    /// <summary>
    /// Holds the detection state for one page; the Cut methods depend on rgbMap, which is assigned
    /// only as the last step of a successful load.
    /// </summary>
    public class AnswerPage
    {
        public string picID { get; set; }
        public string FileSrc { get; set; }

        /// <summary>
        /// Full decoded page; its Height sets the lower limit for edge marks and the bottom of the
        /// end-of-page crops.
        /// </summary>
        public Bitmap map { get; set; }
        /// <summary>
        /// Page image that every perspective warp reads from; it stays null when loading stops at
        /// any failed check.
        /// </summary>
        public Emgu.CV.Image<Bgr, byte> rgbMap;

        /// <summary>
        /// RectAll is reused: it first holds contours from the top band, then is replaced by
        /// contours from the whole page, which CutChoose later searches for filled options.
        /// </summary>
        public List<Rectangle> RectAll { get; set; }
        /// <summary>
        /// Ends up sorted by Left; only its first two entries are read elsewhere.
        /// </summary>
        public List<Rectangle> RectTop { get; set; }
        /// <summary>
        /// RectLeft and RectRight are sorted by Top, so index k on each side is paired as the same
        /// printed row.
        /// </summary>
        public List<Rectangle> RectLeft { get; set; }
        public List<Rectangle> RectRight { get; set; }

        /// <summary>
        /// Directory of the source file with a trailing backslash; all cut images are written
        /// there.
        /// </summary>
        string curPath = "";
        string FormatRect = "Left:{0}, Top:{1}, Width:{2}, Height:{3}";

        /// <summary>
        /// ViewLeft is the left edge of the first top mark and ViewRight the right edge of the
        /// second; with the two top mark widths they bound the horizontal windows searched for edge
        /// marks.
        /// </summary>
        private int ViewLeft;
        private int ViewRight;
        private int TopWidthL;
        private int TopWidthR;
        /// <summary>
        /// Integer average of the two top marks' bottoms; edge marks must start below it.
        /// </summary>
        private int TopBottom;

        /// <summary>
        /// Cursor into RectLeft/RectRight for the next row to cut: CutChoose adds 2, CutFill and
        /// CutMaterial add 1, and CutMaterialEnd resets it to 0.
        /// </summary>
        public int FlagID;
        public int QuestionAll;

        /// <summary>
        /// Height of a one-row strip; crops reach HEIGHT_HALF (27 pixels) above and below a mark's
        /// centre.
        /// </summary>
        const int HEIGHT_ROW = 54;
        const int HEIGHT_HALF = HEIGHT_ROW / 2;

        /// <summary>
        /// When set, these flags write intermediate images and rectangle lists next to the source
        /// file.
        /// </summary>
        bool WRITE_DEBUG = false;
        bool WRITE_PIC = false;

        /// <summary>
        /// Chooses how CutMaterialEnd places the top edge of its crop.
        /// </summary>
        int PageType;
        int[,] Points;
        bool[,] Vals;

        public string RectLeftVal { get; set; }
        public string RectRightVal { get; set; }
        /// <summary>
        /// Number of left edge marks; it stays -1 until GetRectLR runs.
        /// </summary>
        public int FlagCount = -1;

        /// <summary>
        /// One entry per question of the current choice block, rebuilt by initAnswer on every
        /// CutChoose call.
        /// </summary>
        public List<SelectAnswerEntity> lChooseAnswer = new List<SelectAnswerEntity>();
        /// <summary>
        /// IsSuccess reflects only the detection checks; a missing or unreadable file surfaces as
        /// an exception from File.OpenRead or the Bitmap constructor.
        /// </summary>
        public AnswerPage(string id, int pageTypeID, string picFile, out bool IsSuccess, out string err)
        {
            IsSuccess = true;
            err = "";
            picID = id;
            PageType = pageTypeID;
            FileSrc = picFile;
            curPath = Path.GetDirectoryName(FileSrc) + "\\";
            RectAll = new List<Rectangle>();
            RectTop = new List<Rectangle>();
            RectLeft = new List<Rectangle>();
            RectRight = new List<Rectangle>();

            IsSuccess = zipA4Pic(picFile, out err);

        }

        private bool zipA4Pic(string picFile, out string err)
        {
            err = "";
            FileStream fs = File.OpenRead(picFile);
            map = new Bitmap(fs);

            fs.Close();
            
            // Only the first 200 pixel rows are searched for the top marks.
            RectAll = getPicRectTop(map);
            if(RectAll.Count<2)
            {
                err = string.Format("边框个数不足，{0}图片有问题。", Path.GetFileName(picFile));
                return false;
            }

            // Must run before the edge search, because GetRectLR reads ViewLeft, ViewRight, the
            // top widths and TopBottom set here.
            if(!GetRectTopA4(out err))
                return false;


            // Contours of the whole page replace the top-band list, which is no longer needed once
            // RectTop is chosen.
            RectAll = getPicRectLR(map);
            if (!GetRectLR())
            {
                err = string.Format("左右定位点识别错误，{0}图片有问题，请重传。", Path.GetFileName(picFile));
                return false;
            }
            // Rows are paired by index across the two sides, so unequal counts would misalign
            // every crop.
            if (RectLeft.Count != RectRight.Count)
            {
                err = string.Format("左右定位点个数不一致，{0}图片有问题，请重传。", Path.GetFileName(picFile));
                return false;
            }
            // Built last, so it exists only for a page that passed every check.
            rgbMap = new Image<Bgr, byte>(map);

            return true;
        }

        /// <summary>
        /// Binarizes the top band with an adaptive Gaussian threshold (block 49, offset 2), dilates
        /// once and erodes twice with a 3x3 rectangle, runs Canny, and returns the bounding box of
        /// each outer contour. The crop starts at (0,0), so the boxes are already in page
        /// coordinates.
        /// </summary>
        private List<Rectangle> getPicRectTop(Bitmap map)
        {
            List<Rectangle> Points;
            
            Image<Bgr, Byte> rgbMap = new Image<Bgr, byte>(map);
            Rectangle rect = new Rectangle(0, 0, map.Width, 200);
            Image<Bgr, byte> img = new Image<Bgr, byte>(rect.Size);
            CvInvoke.cvGetSubRect(rgbMap, img, rect);
            Image<Bgr, byte> otherdetect = img.Clone();
            Image<Gray, byte> gray = img.Convert<Gray, byte>();

            Image<Gray, Byte> imageBinarization = gray.CopyBlank();

            // With ThresholdType.Binary, a pixel becomes 255 when it is brighter than its weighted
            // neighbourhood mean minus 2, so dark ink becomes 0.
            CvInvoke.AdaptiveThreshold(gray, imageBinarization, 255, AdaptiveThresholdType.GaussianC, ThresholdType.Binary, 49, 2);

            Image<Gray, Byte> imageDilate = gray.CopyBlank();
            Mat KernalDilate = CvInvoke.GetStructuringElement(ElementShape.Rectangle, new Size(3,3), new Point(1, 1));
            // One dilation of the white background removes thin dark specks, and the two erosions
            // that follow grow the remaining dark shapes back and slightly past their size.
            CvInvoke.Dilate(imageBinarization, imageDilate, KernalDilate, new Point(2, 2), 1, BorderType.Reflect101, new MCvScalar(0));

            Image<Gray, Byte> imageErode = gray.CopyBlank();
            CvInvoke.Erode(imageDilate, imageErode, KernalDilate, new Point(2, 2), 2, BorderType.Reflect101, new MCvScalar(0));
            //canny for find good contours

            Image<Gray, Byte> cannyImage = imageErode.Clone();

            // Turns the filled black and white shapes into outlines for the contour search.
            CvInvoke.Canny(imageErode, cannyImage, 255, 255, 5, true);

            //BoundingBox
            BoundingBox(cannyImage, otherdetect, out Points);

            // Debug names are made by replacing ".jpg" in FileSrc, and the drawn boxes image gets
            // a seconds-and-milliseconds stamp.
            if(WRITE_DEBUG)
            {
                string PointStr = "";
                foreach (Rectangle Fc in Points)
                {
                    string skFc = string.Format(FormatRect, Fc.Left, Fc.Top, Fc.Width, Fc.Height);
                    PointStr += skFc + "\r\n";
                }
                FileHelper.SaveFile(FileSrc.Replace(".jpg", "_All.txt"), PointStr);

                string files = System.DateTime.Now.ToString("ssfff") + "_top.jpg";
                otherdetect.Save(Path.Combine(curPath, files));
            }

            // Each Emgu image holds native memory and is disposed explicitly; only the rectangle
            // list is returned.
            rgbMap.Dispose();
            gray.Dispose();
            imageBinarization.Dispose();
            imageDilate.Dispose();
            imageErode.Dispose();
            cannyImage.Dispose();
            otherdetect.Dispose();

            return Points;
        }

        /// <summary>
        /// Same pipeline as the top band but over the whole page, with a 35-pixel threshold block
        /// and a 5x5 kernel, for the smaller edge marks.
        /// </summary>
        private List<Rectangle> getPicRectLR(Bitmap map)
        {
            string tpfile = "";
            List<Rectangle> Points;
            Image<Bgr, Byte> rgbMap = new Image<Bgr, byte>(map);
            Image<Bgr, Byte> otherdetect = rgbMap.Clone();

            Image<Gray, byte> gray = rgbMap.Convert<Gray, byte>();

            Image<Gray, Byte> imageBinarization = gray.CopyBlank();

            CvInvoke.AdaptiveThreshold(gray, imageBinarization, 255, AdaptiveThresholdType.GaussianC, ThresholdType.Binary, 35, 2);

            Image<Gray, Byte> imageDilate = gray.CopyBlank();
            Mat KernalDilate = CvInvoke.GetStructuringElement(ElementShape.Rectangle, new Size(5, 5), new Point(1, 1));
            CvInvoke.Dilate(imageBinarization, imageDilate, KernalDilate, new Point(2, 2), 1, BorderType.Reflect101, new MCvScalar(0));


            Image<Gray, Byte> imageErode = gray.CopyBlank();
            CvInvoke.Erode(imageDilate, imageErode, KernalDilate, new Point(2, 2), 2, BorderType.Reflect101, new MCvScalar(0));
            //canny for find good contours
            Image<Gray, Byte> cannyImage = imageErode.Clone();

            CvInvoke.Canny(imageErode, cannyImage, 255, 255, 5, true);

            //BoundingBox
            BoundingBox(cannyImage, otherdetect, out Points);

            // Saves each stage as _20 to _25 images for tuning the thresholds.
            if(WRITE_PIC)
            {
                string sss = FileSrc.Replace(".jpg", "_20.jpg");
                gray.Save(sss);
                sss = FileSrc.Replace(".jpg", "_21.jpg");
                imageBinarization.Save(sss);
                sss = FileSrc.Replace(".jpg", "_22.jpg");
                imageDilate.Save(sss);
                sss = FileSrc.Replace(".jpg", "_23.jpg");
                imageErode.Save(sss);
                sss = FileSrc.Replace(".jpg", "_24.jpg");
                cannyImage.Save(sss);
                sss = FileSrc.Replace(".jpg", "_25.jpg");
                otherdetect.Save(sss);
            }

            if (WRITE_DEBUG)
            {
                string PointStr = "";
                foreach (Rectangle Fc in Points)
                {
                    string skFc = string.Format(FormatRect, Fc.Left, Fc.Top, Fc.Width, Fc.Height);
                    PointStr += skFc + "\r\n";
                }
                tpfile = FileSrc.Replace(".jpg", "_All.txt");
                FileHelper.SaveFile(tpfile, PointStr);

                string NowTime3 = System.DateTime.Now.ToString("ssfff");
                string files = NowTime3 + "_LR.jpg";
                otherdetect.Save(Path.Combine(curPath, files));
            }

            rgbMap.Dispose();
            gray.Dispose();
            imageBinarization.Dispose();
            imageDilate.Dispose();
            imageErode.Dispose();
            cannyImage.Dispose();
            otherdetect.Dispose();

            return Points;
        }

        /// <summary>
        /// Keeps boxes lying between rows 30 and 130, 50 to 80 wide and 25 to 80 high, wider than
        /// 1.5 times their height, with an area from 1000 to 3000; 60x30 (area 1800) passes, while
        /// 55x40 fails because 55 is under 60.
        /// </summary>
        private bool GetRectTopA4(out string err)
        {
            RectTop.Clear();
            err = "";
            int MinY = 30;
            int MaxY = 130;
            int MinWH = 50;
            int MinH = 25;
            int MaxWH = 80;
            List<Rectangle> TempRectTop = new List<Rectangle>();

            foreach (Rectangle rect in RectAll)
            {

                if (rect.Top > MinY && rect.Bottom < MaxY)
                {
                    if (rect.Width > MinWH && rect.Width < MaxWH && rect.Height > MinH && rect.Height < MaxWH)
                    {
                        if (rect.Width >( rect.Height * 1.5)&& rect.Width*rect.Height>1000&& rect.Width * rect.Height < 3000)
                        {
                            TempRectTop.Add(rect);
                        }
                    }
                }
            }

            if(TempRectTop.Count<2)
            {
                err = "未找到图片定位点，旋转图片！";
                return false;
            }

            // When more than two boxes match, only the two leftmost after sorting act as the left
            // and right anchors.
            RectTop = TempRectTop.OrderBy(Rc => Rc.Left).ToList();

            ViewLeft = RectTop[0].Left;
            ViewRight = RectTop[1].Right;
            TopWidthL = RectTop[0].Width;
            TopWidthR = RectTop[1].Width;

            TopBottom = (RectTop[0].Bottom + RectTop[1].Bottom) / 2;
            return true;
        }

        /// <summary>
        /// A width or height value and how many boxes share it, used by the two mode filters.
        /// </summary>
        class KV
        {
            public int Key;
            public int Counts;
        }

        /// <summary>
        /// Removes boxes with outlying widths from a candidate column of marks, using a histogram
        /// of exact widths; the result can be the input list itself or a new list.
        /// </summary>
        private List<Rectangle> filterModeW(List<Rectangle> srcRect)
        {
            List<Rectangle> rect = new List<Rectangle>();

            List<KV> kvlist = new List<KV>();
            foreach (Rectangle rc in srcRect)
            {
                bool isFind = false;
                if (kvlist.Count > 0)
                {
                    foreach (KV kv in kvlist)
                    {
                        if (kv.Key == rc.Width)
                        {
                            kv.Counts++;
                            isFind = true;
                            break;
                        }
                    }
                }

                if(!isFind)
                {
                    KV kv = new KV();
                    kv.Key = rc.Width;
                    kv.Counts = 1;
                    kvlist.Add(kv);
                }
            }
            // Every box has the same width, so nothing is dropped.
            if (kvlist.Count == 1)
                return srcRect;

            // OrderByDescending is stable, so widths with equal counts keep the order in which
            // they were first seen.
            kvlist = kvlist.OrderByDescending(o => o.Counts).ToList();

            // With two widths, all boxes are kept when the widths differ by 2 or less, when there
            // are fewer than 6 boxes, or when the rarer width occurs more than twice; otherwise
            // only the most common width remains. Six boxes of width 20 and one of width 26 leave
            // the six.
            if (kvlist.Count == 2)
            {
                if (Math.Abs(kvlist[0].Key - kvlist[1].Key) <= 2 || srcRect.Count < 6)
                {
                    //差值小于2，不做处理
                    return srcRect;
                }

                if (kvlist[1].Counts > 2)
                {
                    return srcRect;
                }

                foreach (Rectangle rc in srcRect)
                {
                    if (rc.Width == kvlist[0].Key)
                    {
                        rect.Add(rc);
                    }
                }

                return rect;
            }
            // With three or more widths, a gap of more than 2 pixels between the two most common
            // keeps only the most common width.
            if (Math.Abs(kvlist[0].Key - kvlist[1].Key) > 2)
            {
                foreach (Rectangle rc in srcRect)
                {
                    if (rc.Width == kvlist[0].Key)
                    {
                        rect.Add(rc);
                    }
                }
                return rect;
            }
            // k1 extends over the following widths whose count ties with the second most common,
            // so the mean covers the top width and that whole tied group.
            int k1 = 1;
            for (int i = 2; i < kvlist.Count; i++)
            {
                if (kvlist[1].Counts != kvlist[i].Counts)
                    break;
                k1 = i;
            }

            int h = 0;
            int all = 0;
            for (int i = 0; i <= k1; i++)
            {
                h += kvlist[i].Key * kvlist[i].Counts;
                all += kvlist[i].Counts;
            }
            // Boxes within 2 pixels of the weighted mean stay. Widths 20 x5, 21 x3 and 25 x1 give
            // k1 = 1 and mean (100+63)/8 = 20.375, so the 25-wide box is dropped. all is at least
            // 2 here, so the division is defined.
            double cc = h * 1.0 / all;

            foreach (Rectangle rc in srcRect)
            {
                if (Math.Abs(rc.Width - cc) <= 2)
                {
                    rect.Add(rc);
                }
            }
            return rect;
        }

        /// <summary>
        /// Same procedure on heights, except that the two-height case does not require 6 boxes
        /// before filtering.
        /// </summary>
        private List<Rectangle> filterModeH(List<Rectangle> srcRect)
        {
            List<Rectangle> rect = new List<Rectangle>();

            List<KV> kvlist = new List<KV>();
            foreach (Rectangle rc in srcRect)
            {
                bool isFind = false;
                if (kvlist.Count > 0)
                {
                    foreach (KV kv in kvlist)
                    {
                        if (kv.Key == rc.Height)
                        {
                            kv.Counts++;
                            isFind = true;
                            break;
                        }
                    }
                }

                if (!isFind)
                {
                    KV kv = new KV();
                    kv.Key = rc.Height;
                    kv.Counts = 1;
                    kvlist.Add(kv);
                }
            }
            if (kvlist.Count == 1)
                return srcRect;

            kvlist = kvlist.OrderByDescending(o => o.Counts).ToList();

            if (kvlist.Count == 2)
            {
                if (Math.Abs(kvlist[0].Key - kvlist[1].Key) <= 2)
                {
                    //差值小于2，不做处理
                    return srcRect;
                }

                if (kvlist[1].Counts > 2)
                {
                    return srcRect;
                }

                foreach (Rectangle rc in srcRect)
                {
                    if (rc.Height == kvlist[0].Key)
                    {
                        rect.Add(rc);
                    }
                }

                return rect;
            }
            //处理高度超过3个的问题
            if (Math.Abs(kvlist[0].Key - kvlist[1].Key) > 2)
            {
                foreach (Rectangle rc in srcRect)
                {
                    if (rc.Height == kvlist[0].Key)
                    {
                        rect.Add(rc);
                    }
                }
                return rect;
            }
            int k1 = 1;
            for (int i = 2; i < kvlist.Count; i++)
            {
                if (kvlist[1].Counts != kvlist[i].Counts)
                    break;
                k1 = i;
            }

            int h = 0;
            int all = 0;
            for (int i = 0; i <= k1; i++)
            {
                h += kvlist[i].Key * kvlist[i].Counts;
                all += kvlist[i].Counts;
            }
            double cc = h * 1.0 / all;

            foreach (Rectangle rc in srcRect)
            {
                if (Math.Abs(rc.Height - cc) <= 2)
                {
                    rect.Add(rc);
                }
            }
            return rect;
        }

        /// <summary>
        /// Picks the left and right columns of row marks from the whole-page contours, filters each
        /// by width mode and then height mode, and sorts by Top. It returns true in every case, so
        /// the caller checks the side counts.
        /// </summary>
        private bool GetRectLR()
        {
            // One edge mark must be under 31 wide and 20 high, with width between 1.1 and 2 times
            // height and area over 150; a 24x14 box passes (15.4 < 24 < 28, area 336).
            int MinArea = 150;
            int WidthMax = 31;
            int HeightMax = 20;
            double WHMin = 1.1;
            double WHMax = 2.0;
            //region Left
            List<Rectangle> TempRect = new List<Rectangle>();
            RectLeft = new List<Rectangle>();
            TempRect.Clear();
            foreach (Rectangle rc in RectAll)
            {
                // Left window: Left strictly between ViewLeft minus the first top mark's width and
                // ViewLeft; with ViewLeft 100 and width 60 that is 41 to 99.
                if (rc.Left < ViewLeft)
                {
                    if (rc.Left > ViewLeft - TopWidthL)
                    {
                        if (rc.Width < WidthMax && rc.Height < HeightMax)
                        {
                            if (rc.Width > (rc.Height * WHMin) && rc.Width < (rc.Height * WHMax))
                            {
                                // Marks must start below the top marks and more than 100 pixels
                                // above the page bottom.
                                if (rc.Width * rc.Height > MinArea && rc.Top > TopBottom && rc.Top < (map.Height - 100))
                                {
                                    TempRect.Add(rc);
                                }
                            }
                        }
                    }
                }
            }
            if (TempRect.Count > 0)
            {
                TempRect = filterModeW(TempRect);
                TempRect = filterModeH(TempRect);

            }

            // ToList makes a separate list, so clearing TempRect below leaves RectLeft intact.
            RectLeft = TempRect.OrderBy(Rc => Rc.Top).ToList();

            //region Right
            RectRight = new List<Rectangle>();
            TempRect.Clear();

            foreach (Rectangle rc in RectAll)
            {
                // Right window: Left runs from half a top mark width before ViewRight to two
                // widths after it; TopWidthR / 2 uses integer division.
                if (rc.Left > ViewRight - TopWidthR / 2)
                {
                    if (rc.Left < ViewRight + TopWidthR * 2)
                    {
                        if (rc.Width < WidthMax && rc.Height < HeightMax)
                        {
                            if (rc.Width > (rc.Height * WHMin) && rc.Width < (rc.Height * WHMax))
                            {
                                if (rc.Width * rc.Height > MinArea && rc.Top > TopBottom && rc.Top < (map.Height - 100))
                                {
                                    TempRect.Add(rc);
                                }
                            }
                        }

                    }

                }
            }
            if (TempRect.Count > 0)
            {
                TempRect = filterModeW(TempRect);
                TempRect = filterModeH(TempRect);
            }

            RectRight = TempRect.OrderBy(Rc => Rc.Top).ToList();

            // Counts only the left side; zipA4Pic separately requires the right count to match.
            FlagCount = RectLeft.Count();
            RectLeftVal = "";
            RectRightVal = "";
            if (WRITE_DEBUG)
            {
                foreach (Rectangle Fc in RectLeft)
                {
                    string skFc = string.Format(FormatRect, Fc.Left, Fc.Top, Fc.Width, Fc.Height);
                    RectLeftVal += skFc + "\r\n";
                }


                foreach (Rectangle Fc in RectRight)
                {
                    string skFc = string.Format(FormatRect, Fc.Left, Fc.Top, Fc.Width, Fc.Height);
                    RectRightVal += skFc + "\r\n";
                }
                FileHelper.SaveFile(Path.Combine(curPath, "RectL.txt"), RectLeftVal);
                FileHelper.SaveFile(Path.Combine(curPath, "RectR.txt"), RectRightVal);
            }
            return true;
        }

        /// <summary>
        /// Finds the outer contours of src and returns their bounding boxes, also drawing each box
        /// in red, 3 pixels thick, on draw; callers use the drawn copy only for debug output or
        /// discard it.
        /// </summary>
        public static void BoundingBox(Image<Gray, byte> src, Image<Bgr, byte> draw, out List<Rectangle> Points)
        {
            using (VectorOfVectorOfPoint contours = new VectorOfVectorOfPoint())
            {

                // RetrType.External skips contours nested inside others, so a hollow mark yields
                // one box; no hierarchy is requested.
                CvInvoke.FindContours(src, contours, null, RetrType.External, ChainApproxMethod.ChainApproxSimple);

                Points = new List<Rectangle>();

                int count = contours.Size;

                for (int i = 0; i < count; i++)
                {
                    using (VectorOfPoint contour = contours[i])
                    {
                        Rectangle b = CvInvoke.BoundingRectangle(contour);

                        CvInvoke.Rectangle(draw, b, new MCvScalar(0, 0, 255, 255), 3);

                        Points.Add(b);
                    }
                }
            }
        }
        /// <summary>
        /// 提取选择题区域
        /// </summary>
        /// <param name="optionCount"></param>
        /// <param name="questionCount"></param>
        /// <param name="category"></param>
        /// <param name="answers"></param>
        /// <param name="answerFile"></param>
        public void CutChoose(int optionCount, int questionCount, string category, out List<string> answers, out string answerFile)
        {
            // Every question starts as an empty string, which remains when no mark is matched to
            // it.
            answers = new List<string>();
            for (int i = 0; i < questionCount; i++)//默认值
            {
                answers.Add("");
            }
            Point[,] points = new Point[2, 2];
            PointF[,] points0 = new PointF[2, 2];
            Size size = new Size();
            // Index of the last option row; the grid interpolation divides by it.
            int opCount = optionCount - 1;
            // The marks at FlagID and FlagID+1 on both sides form the block's top and bottom rows,
            // so each side needs at least FlagID+2 entries.
            int Fid = this.FlagID;
            int Tid = Fid + 1;
            // points[side, row] holds mark centres, side 0 left and 1 right, row 0 the FlagID mark
            // and row 1 the next. The gaps between left and right centres are split into 22 steps:
            // jgx, jgy on the top row and jgx1, jgy1 on the bottom row.
            points[0, 0] = new Point((int)((RectLeft[Fid].Left + RectLeft[Fid].Right) / 2.0), (int)((RectLeft[Fid].Top + RectLeft[Fid].Bottom) / 2.0));
            points[0, 1] = new Point((int)((RectLeft[Tid].Left + RectLeft[Tid].Right) / 2.0), (int)((RectLeft[Tid].Top + RectLeft[Tid].Bottom) / 2.0));
            points[1, 0] = new Point((int)((RectRight[Fid].Left + RectRight[Fid].Right) / 2.0), (int)((RectRight[Fid].Top + RectRight[Fid].Bottom) / 2.0));
            points[1, 1] = new Point((int)((RectRight[Tid].Left + RectRight[Tid].Right) / 2.0), (int)((RectRight[Tid].Top + RectRight[Tid].Bottom) / 2.0));
            //定位A-E
            double jgx = (points[1, 0].X - points[0, 0].X) / 22.0;
            double jgx1 = (points[1, 1].X - points[0, 1].X) / 22.0;
            double jgy = (points[1, 0].Y - points[0, 0].Y) / 22.0;
            double jgy1 = (points[1, 1].Y - points[0, 1].Y) / 22.0;
            // Grid of 21 columns by optionCount rows. Column i sits at step i+1 along the top and
            // bottom mark lines; for centres at x=100 and x=1200 the step is 50, so column 0 is at
            // 150 and column 20 at 1150.
            Point[,] Points = new Point[21, optionCount];
            for (int i = 0; i < 21; i++)
            {
                Points[i, 0].X = (int)(points[0, 0].X + (i + 1) * jgx);
                Points[i, 0].Y = (int)(points[0, 0].Y + (i + 1) * jgy);
                Points[i, opCount].X = (int)(points[0, 1].X + (i + 1) * jgx1);
                Points[i, opCount].Y = (int)(points[0, 1].Y + (i + 1) * jgy1);
            }
            // Inner option rows are spaced evenly between the top and bottom points of each
            // column, so option j lies j/opCount of the way down.
            for (int i = 0; i < 21; i++)
            {
                for (int j = 1; j < opCount; j++)
                {
                    Points[i, j].X = (int)(Points[i, 0].X + (Points[i, opCount].X - Points[i, 0].X) * j * 1.0 / opCount);
                    Points[i, j].Y = (int)(Points[i, 0].Y + (Points[i, opCount].Y - Points[i, 0].Y) * j * 1.0 / opCount);
                }
            }

            // jgw1 is half the average column step and jgy2 one option-row step on the left side;
            // they pad the crop so that it surrounds the outer columns and rows.
            double jgw1 = (jgx + jgx1) * 1.0 / 4.0;
            double jgy2 = (points[0, 1].Y - points[0, 0].Y) * 1.0 / opCount;


            // The crop's top edge is 1.5 row steps above the top mark centres and its bottom edge
            // 0.5 row step below the bottom centres; its left edge is half a column step in from
            // the left centres.
            points0[0, 0].X = (float)(int)(points[0, 0].X + jgw1);
            points0[0, 0].Y = (float)(int)(points[0, 0].Y - jgy2 * 1.5);
            points0[0, 1].X = (float)(int)(points[0, 1].X + jgw1);
            points0[0, 1].Y = (float)(int)(points[0, 1].Y + jgy2 * 0.5);

            jgy2 = (points[1, 1].Y - points[1, 0].Y) * 1.0 / opCount;
            // The right edge lands half a step past the last used question. Questions up to 10 sit
            // at steps 1 to 10, and higher questions at step q+1. For 15 questions jgck is 5,
            // giving 22 - 5 - 0.5 = 16.5, just past question 15 at step 16; 8 questions give step
            // 8.5.
            if(questionCount>10)
            {
                int jgck = 20 - questionCount;
                points0[1, 0].X = (float)(int)(points[1, 0].X - jgx * jgck - jgw1);
                points0[1, 0].Y = (float)(int)(points[1, 0].Y - jgy * jgck - jgy2 * 1.5);
                points0[1, 1].X = (float)(int)(points[1, 1].X - jgx1 * jgck - jgw1);
                points0[1, 1].Y = (float)(int)(points[1, 1].Y - jgy1 * jgck + jgy2 * 0.5);
            }else
            {
                points0[1, 0].X = (float)(int)(points[0, 0].X + jgx * questionCount + jgw1);
                points0[1, 0].Y = (float)(int)(points[0, 0].Y + jgy * questionCount - jgy2 * 1.5);
                points0[1, 1].X = (float)(int)(points[0, 1].X + jgx1 * questionCount + jgw1);
                points0[1, 1].Y = (float)(int)(points[0, 1].Y + jgy1 * questionCount + jgy2 * 0.5);
            }
            // Width spans the smaller X of the two top corners to the larger X of the two bottom
            // corners; height spans the smaller Y of the left corners to the larger Y of the right
            // corners, both rounded up.
            double x0 = points0[0, 0].X < points0[1, 0].X ? points0[0, 0].X : points0[1, 0].X;
            double x1 = points0[0, 1].X > points0[1, 1].X ? points0[0, 1].X : points0[1, 1].X;
            double y0 = points0[0, 0].Y < points0[0, 1].Y ? points0[0, 0].Y : points0[0, 1].Y;
            double y1 = points0[1, 0].Y > points0[1, 1].Y ? points0[1, 0].Y : points0[1, 1].Y;
            size.Width = (int)Math.Ceiling(x1 - x0);
            size.Height = (int)Math.Ceiling(y1 - y0);

            // Filled marks are sought only inside the box between the inner edges of both mark
            // pairs, inset 5 pixels horizontally and padded 5 pixels vertically.
            int leftMarksRight = RectLeft[Fid].Right >= RectLeft[Tid].Right ? RectLeft[Fid].Right : RectLeft[Tid].Right;
            int xMin = leftMarksRight + 5;

            int rightMarksLeft = RectRight[Fid].Left >= RectRight[Tid].Left ? RectRight[Tid].Left : RectRight[Fid].Left;
            int xMax = rightMarksLeft - 5;

            int marksTop = RectLeft[Fid].Top >= RectRight[Fid].Top ? RectRight[Fid].Top : RectLeft[Fid].Top;
            int yMin = marksTop - 5;

            int marksBottom = RectLeft[Tid].Bottom >= RectRight[Tid].Bottom ? RectLeft[Tid].Bottom : RectRight[Tid].Bottom;
            int yMax = marksBottom + 5;

            
            List<Rectangle> JudgeChildRec = new List<Rectangle>();
                foreach (Rectangle crc in RectAll)
                {
                    // A contour qualifies when it lies horizontally inside the box and overlaps it
                    // vertically.
                    if (crc.Left > xMin && crc.Right < xMax && crc.Bottom > yMin && crc.Top < yMax)
                    {
                        // Boxes under 8 pixels high are grown to 8 around their centre so a thin
                        // mark can still cover a grid point; a 4-high box at Top 300 becomes Top
                        // 298, height 8.
                        if (crc.Height < 8)
                        {
                            Rectangle NewRect;
                            NewRect = new Rectangle(crc.Left, crc.Top - (8 - crc.Height) / 2, crc.Width, 8);
                            JudgeChildRec.Add(NewRect);
                        }
                        else
                            JudgeChildRec.Add(crc);
                    }
                }


            // Sorting by Left handles the marks column by column.
            List<Rectangle> SortedExamRect = JudgeChildRec.OrderBy(c => c.Left).ToList();
            // Must come before AddAnswer, which only finds entries created here.
            initAnswer(questionCount, optionCount);
            string ans = "";
            foreach (Rectangle rc in SortedExamRect)
            {
                string opt = "";
                bool isFind = false;
                int questionNum = -1;
                // The first grid point covered by the box fixes both the question and the option;
                // later points are not checked.
                for (int i = 0; i < 21; i++)
                {
                    for (int j = 0; j < optionCount; j++)
                    {
                        if (rc.Left <= Points[i, j].X && rc.Right >= Points[i, j].X && rc.Top <= Points[i, j].Y && rc.Bottom >= Points[i, j].Y)
                        {
                            if(category=="determine")
                            {
                                // For "determine" the first two option rows swap, so row 0 gives
                                // "1" and row 1 gives "0".
                                j = (j + 1) % 2;
                            }
                            opt = j.ToString();
                            questionNum = i;
                            isFind = true;
                            break;
                        }
                    }
                    if (isFind)
                        break;
                }
                if (isFind)
                {
                    // Columns 0 to 9 become questions 1 to 10, and columns 11 to 20 keep their
                    // index as the number; column 10 also yields 10, like column 9.
                    if (questionNum < 10)
                        questionNum++;
                    ans += questionNum + ",";
                    // A number above questionCount matches no entry and is dropped by AddAnswer.
                    AddAnswer(questionNum, opt);
                }
            }

			foreach(SelectAnswerEntity ae in this.lChooseAnswer)
			{
				// Num starts at 1, so this indexes the questionCount slots of answers from zero.
				int index = ae.Num - 1;
				answers[index] = ae.GetVals();
			}
            // Corner order top-left, top-right, bottom-left, bottom-right matches mappoint, giving
            // an upright image of the computed size.
            PointF[] pointfs = new PointF[4];
            PointF[] mappoint = new PointF[4];
            pointfs[0] = points0[0, 0];
            pointfs[1] = points0[1, 0];
            pointfs[2] = points0[0, 1];
            pointfs[3] = points0[1, 1];

            mappoint[0] = new PointF(0, 0);
            mappoint[1] = new PointF(size.Width, 0);
            mappoint[2] = new PointF(0, size.Height);
            mappoint[3] = new PointF(size.Width, size.Height);

            UMat udst = new UMat();
            Mat map_matrix = CvInvoke.GetPerspectiveTransform(pointfs, mappoint);

            CvInvoke.WarpPerspective(rgbMap, udst, map_matrix, size, Inter.Linear, Warp.Default, BorderType.Constant);  //透视变换部分，将平面转换到3D坐标下

            // Only the file name is returned; the image is written into curPath.
            answerFile = string.Format("choose{0}.jpg",(FlagID + 1));

            string file = string.Format("{0}\\choose{1}.jpg", curPath, FlagID + 1);
            udst.Bitmap.Save(file);
            // A choice block uses two mark rows, so the cursor skips both.
            FlagID += 2;
        }

		/// <summary>
		/// Replaces lChooseAnswer with questionCount new entries numbered 1 to questionCount.
		/// </summary>
		void initAnswer(int questionCount, int optionCount)
		{
			this.lChooseAnswer.Clear();
			for(int i=1;i<= questionCount;i++)
			{
				SelectAnswerEntity sae = new SelectAnswerEntity(i, optionCount);
				lChooseAnswer.Add(sae);
			}
		}

		/// <summary>
		/// Hands sVal to the first entry whose Num equals iNum; how repeated values combine is
		/// decided by SelectAnswerEntity.
		/// </summary>
		void AddAnswer(int iNum,string sVal)
		{
			foreach (SelectAnswerEntity ae in this.lChooseAnswer)
			{
				if(ae.Num== iNum)
				{
					ae.SetVal(sVal);
					break;
				}
			}

		}
    /// <summary>
    /// 提取填空区域
    /// </summary>
    /// <param name="questionID"></param>
    /// <param name="questionCount"></param>
    /// <param name="answers"></param>
    /// <param name="answerFiles"></param>
    public void CutFill(int questionID,int questionCount, out List<bool> answers, out List<string> answerFiles)
    {
        answers = new List<bool>();
        answerFiles = new List<string>();
        Point[,] points = new Point[2, 3];

        Size size = new Size();
        PointF[] pointfs = new PointF[4];
        PointF[] mappoint = new PointF[4];

        UMat udst = new UMat();
        string udstSrc = "";

        int jiu = 3;    //上方黑定位点不在一个像素上
        // Only the FlagID mark pair is used. numWidth is half the gap between the left mark's
        // right edge and the right mark's left edge, less 3; with edges at 120 and 1120 it is 497,
        // the distance from 123 to the midpoint 620.
        int numWidth = (RectRight[FlagID].Left - RectLeft[FlagID].Right) / 2 - jiu;
        int maxYH = (RectLeft[FlagID].Top + RectLeft[FlagID].Bottom) / 2;

        // Each side uses its own mark centre, 27 above and below, so the strip follows a tilted
        // row.
        points[0, 0].X = RectLeft[FlagID].Right + jiu;
        points[0, 0].Y = maxYH - HEIGHT_HALF;
        points[1, 0].X = RectLeft[FlagID].Right + jiu;
        points[1, 0].Y = maxYH + HEIGHT_HALF;

        maxYH = (RectRight[FlagID].Top + RectRight[FlagID].Bottom) / 2;
        points[0, 2].X = RectRight[FlagID].Left - jiu;
        points[0, 2].Y = maxYH - HEIGHT_HALF;
        points[1, 2].X = RectRight[FlagID].Left - jiu;
        points[1, 2].Y = maxYH + HEIGHT_HALF;

        // The middle column is the midpoint of both sides and splits the strip into two halves.
        points[0, 1].X = (points[0, 0].X + points[0, 2].X) / 2;
        points[0, 1].Y = (points[0, 0].Y + points[0, 2].Y) / 2;
        points[1, 1].X = (points[1, 0].X + points[1, 2].X) / 2;
        points[1, 1].Y = (points[1, 0].Y + points[1, 2].Y) / 2;

        size.Width = numWidth;
        size.Height = HEIGHT_ROW;
        // The first warp covers the left half only.
        pointfs[0] = points[0, 0];
        pointfs[1] = points[0, 1];
        pointfs[2] = points[1, 0];
        pointfs[3] = points[1, 1];

        mappoint[0] = new PointF(0, 0);
        mappoint[1] = new PointF(numWidth, 0);
        mappoint[2] = new PointF(0, HEIGHT_ROW);
        mappoint[3] = new PointF(numWidth, HEIGHT_ROW);

        Mat map_matrix = CvInvoke.GetPerspectiveTransform(pointfs, mappoint);
        CvInvoke.WarpPerspective(rgbMap, udst, map_matrix, size, Inter.Linear, Warp.Default, BorderType.Constant);  //透视变换部分，将平面转换到3D坐标下
        //判断文本内是否有红色
        bool resRs = FindRed(udst.Bitmap);
        // An answer counts as true when no red region is found.
        answers.Add(!resRs);

        string answerFile1 = string.Format("fill{0}.jpg", questionID);
        answerFiles.Add(answerFile1);

        // questionID is incremented after formatting, so a second half gets the next number.
        udstSrc = string.Format("{0}\\fill{1}.jpg", curPath, questionID++);
        udst.Bitmap.Save(udstSrc);

        // Only questionCount == 2 produces the right half; any other value yields a single result.
        if(questionCount==2)
        {
            pointfs[0] = points[0, 1];
            pointfs[1] = points[0, 2];
            pointfs[2] = points[1, 1];
            pointfs[3] = points[1, 2];

            udst = new UMat();
            map_matrix = CvInvoke.GetPerspectiveTransform(pointfs, mappoint);
            CvInvoke.WarpPerspective(rgbMap, udst, map_matrix, size, Inter.Linear, Warp.Default, BorderType.Constant);  //透视变换部分，将平面转换到3D坐标下
            //判断文本内是否有红色

            resRs = FindRed(udst.Bitmap);
            answers.Add(!resRs);
            answerFile1 = string.Format("fill{0}.jpg", questionID);
            answerFiles.Add(answerFile1);

            udstSrc = string.Format("{0}\\fill{1}.jpg", curPath, questionID++);
            udst.Bitmap.Save(udstSrc);

        }
        // A fill row uses a single mark row.
        FlagID++;
    }
    /// <summary>
    /// 查找红色区域
    /// </summary>
    /// <param name="map"></param>
    /// <returns></returns>
    private bool FindRed(Bitmap map)
    {
        //声明并翻译图片为通道图
        Image<Bgr, Byte> rgbMap = new Image<Bgr, byte>(map);

        //将BGR色彩空间的图像转换到HSV色彩空间
        Image<Hsv, Byte> hsv = new Image<Hsv, Byte>(rgbMap.Width, rgbMap.Height);
        // hsv uses OpenCV's 8-bit layout, where hue runs from 0 to 179.
        CvInvoke.CvtColor(rgbMap, hsv, ColorConversion.Bgr2Hsv);

        // Keeps pixels with hue below 10 or from 141 to 179, saturation of at least 50 and value
        // from 50 to 220, and zeros all others. The scan goes row by row, left to right, so
        // neighbours painted above and to the left were already tested and stay set. x is the row
        // index here and y the column.
        for (int x = 0; x < hsv.Height; x++)        //遍历图像的高
        {
            for (int y = 0; y < hsv.Width; y++)     //遍历图像的宽
            {
                //获取坐标点（X，Y）的HSV值
                MCvScalar tyy = CvInvoke.cvGet2D(hsv, x, y);
                //符合条件
                if (((tyy.V0 >= 0 && tyy.V0 < 10) || (tyy.V0 > 140 && tyy.V0 < 180)) && tyy.V1 >= 50 && tyy.V2 >= 50 && tyy.V2 <= 220)
                {
                    //将坐标点（X，Y）的HSV值赋值给一个向量r
                    MCvScalar r = tyy;

                    //将向量r的值赋给图片上坐标为（X，Y-1）的点
                    CvInvoke.cvSet2D(hsv, x, y, r);
                    // Each red pixel is also copied to up to two pixels above and to the left,
                    // those inside the image. This joins nearby strokes into one contour.
                    if (y >= 1) CvInvoke.cvSet2D(hsv, x, y - 1, r);
                    if (x >= 1) CvInvoke.cvSet2D(hsv, x - 1, y, r);
                    if (y >= 2) CvInvoke.cvSet2D(hsv, x, y - 2, r);
                    if (x >= 1 && y >= 1) CvInvoke.cvSet2D(hsv, x - 1, y - 1, r);
                    if (x >= 2) CvInvoke.cvSet2D(hsv, x - 2, y, r);
                }
                //不符合条件，进入else
                else
                {
                    //定义一个赋值为（0,0,0,0）的向量
                    MCvScalar r = new MCvScalar(0, 0, 0, 0);
                    //将（0,0,0,0）赋值给坐标点（X，Y）
                    CvInvoke.cvSet2D(hsv, x, y, r);
                }
            }
        }

        //重置img色彩图
        Image<Gray, Byte> imageGray = hsv.Convert<Gray, Byte>();
        //高斯滤波
        //srcImage是输入图像，目的图像是dstImage，
        //ksize是高斯矩阵的大小（可以根据实际情况调节），sigmaX高斯核的标准差为X方向，
        //sigmaY高斯核的标准差为Y方向，borderType像素外推法选择参数
        CvInvoke.GaussianBlur(imageGray, imageGray, new Size(3, 3), 2);

        //存储读取边缘的向量
        List<Rectangle> Points;
        //处理完的另一个img色彩图
        Image<Bgr, Byte> otherdetect = this.rgbMap.Clone();
        // The drawing target is a copy of the page image that is only disposed; the boxes come
        // from imageGray.
        BoundingBox(imageGray, otherdetect, out Points);

        // Only boxes wider than 25 and taller than 15 count, so a 20x30 box is ignored.
        int MinW = 25;
        int MinH = 15;
        List<Rectangle> RecQZ = new List<Rectangle>();
        foreach (Rectangle Fc in Points)
        {
            if (Fc.Width > MinW && Fc.Height > MinH)
            {
                RecQZ.Add(Fc);
            }
        }
        hsv.Dispose();
        imageGray.Dispose();
        otherdetect.Dispose();
        rgbMap.Dispose();

        // The page-level rgbMap field is separate from the local image built from map, which is
        // disposed here with hsv, imageGray and otherdetect.
        return RecQZ.Count > 0;

    }
    /// <summary>
    /// 提取问答题区域
    /// </summary>
    /// <param name="questionID"></param>
    /// <param name="score"></param>
    /// <param name="isHalf"></param>
    /// <param name="hasNext"></param>
    /// <param name="lastPage"></param>
    /// <param name="lastQuestion"></param>
    /// <param name="errInfo"></param>
    /// <param name="actualScore"></param>
    /// <param name="answerFile"></param>
    public void CutMaterial(int questionID,  double score, bool isHalf, bool hasNext, bool lastPage, bool lastQuestion,out string errInfo,out double actualScore, out string answerFile)
    {
        errInfo = "";
        PointF[,] points = new PointF[2, 2];
        Size size = new Size();     //答案部分大小
        PointF[] pointfs = new PointF[4];
        PointF[] mappoint = new PointF[4];

        UMat udst = new UMat();

        string udstSrc = "";

        // First crop: the score strip on row FlagID. left and right are the mark centres' X, and
        // half is 1/22 of their distance; the strip is inset by half of that on each side. Centres
        // at 100 and 1200 give half 50, buhuo 25 and buJd 1050, the distance from 125 to 1175.
        int left = (RectLeft[FlagID].Left + RectLeft[FlagID].Right) / 2;
        int right = (RectRight[FlagID].Left + RectRight[FlagID].Right) / 2;
        double half = (right - left) * 1.0 / 22;
        int buhuo = (int)(half / 2);
        int buJd = (int)(right - left - half);
        int maxYH = (RectLeft[FlagID].Top + RectLeft[FlagID].Bottom) / 2;
        points[0, 0].X = (float)(left + buhuo);
        points[0, 0].Y = (float)(maxYH - HEIGHT_HALF);
        points[1, 0].X = (float)(left + buhuo);
        points[1, 0].Y = (float)(maxYH + HEIGHT_HALF);
        maxYH = (RectRight[FlagID].Top + RectRight[FlagID].Bottom) / 2;
        points[0, 1].X = (float)(right - buhuo);
        points[0, 1].Y = (float)(maxYH - HEIGHT_HALF);
        points[1, 1].X = (float)(right - buhuo);
        points[1, 1].Y = (float)(maxYH + HEIGHT_HALF);

        size.Width = buJd;
        size.Height = HEIGHT_ROW;
        pointfs[0] = points[0, 0];
        pointfs[1] = points[0, 1];
        pointfs[2] = points[1, 0];
        pointfs[3] = points[1, 1];

        mappoint[0] = new PointF(0, 0);
        mappoint[1] = new PointF(buJd, 0);
        mappoint[2] = new PointF(0, HEIGHT_ROW);
        mappoint[3] = new PointF(buJd, HEIGHT_ROW);

        Mat map_matrix = CvInvoke.GetPerspectiveTransform(pointfs, mappoint);
        CvInvoke.WarpPerspective(rgbMap, udst, map_matrix, size, Inter.Linear, Warp.Default, BorderType.Constant);  //透视变换部分，将平面转换到3D坐标下
        if (WRITE_DEBUG)
        {
            udstSrc = string.Format("{0}\\answer{1}_0.jpg", curPath, questionID);
            udst.Bitmap.Save(udstSrc);
        }

        // The strip is scored while still in memory; it is saved as answer{id}_0.jpg only with
        // WRITE_DEBUG.
        getMaterialScore(udst.Bitmap,score,isHalf,questionID, out actualScore, out errInfo);

        // Second crop: the answer area, starting 5 pixels below the top of this row's 54-pixel
        // band and inset 3 pixels from the marks.
        int jiu = 3;
        int jiu2 = 5;
        points[0, 0].X = (RectLeft[FlagID].Right + jiu);
        points[0, 0].Y = ((RectLeft[FlagID].Top + RectLeft[FlagID].Bottom) / 2 - HEIGHT_HALF + jiu2);
        points[0, 1].X = (RectRight[FlagID].Left - jiu);
        points[0, 1].Y = ((RectRight[FlagID].Top + RectRight[FlagID].Bottom) / 2 - HEIGHT_HALF + jiu2);
        // With hasNext the bottom comes from the mark row at FlagID+1, which must exist: 27 below
        // its centre for the last question on the last page, otherwise 5 above its centre.
        if(hasNext)
        {
            if (lastQuestion && lastPage)
            {
                points[1, 0].X = (RectLeft[FlagID + 1].Right + jiu);
                points[1, 0].Y = ((RectLeft[FlagID + 1].Top + RectLeft[FlagID + 1].Bottom) / 2 + HEIGHT_HALF);
                points[1, 1].X = (RectRight[FlagID + 1].Left - jiu);
                points[1, 1].Y = ((RectRight[FlagID + 1].Top + RectRight[FlagID + 1].Bottom) / 2 + HEIGHT_HALF);
            }
            else
            {
                points[1, 0].X = (RectLeft[FlagID + 1].Right + jiu);
                points[1, 0].Y = ((RectLeft[FlagID + 1].Top + RectLeft[FlagID + 1].Bottom) / 2 - jiu2);
                points[1, 1].X = (RectRight[FlagID + 1].Left - jiu);
                points[1, 1].Y = ((RectRight[FlagID + 1].Top + RectRight[FlagID + 1].Bottom) / 2 - jiu2);
            }
        }else
        {
            // Without a next row the area runs to the page height minus the average bottom of the
            // top marks, a bottom margin equal to that distance from the top.
            int maxY = map.Height - ((RectTop[0].Bottom + RectTop[1].Bottom) / 2);
                points[1, 0].X = (RectLeft[FlagID].Right + jiu);
                points[1, 0].Y = maxY;
                points[1, 1].X = (RectRight[FlagID].Left - jiu);
                points[1, 1].Y = maxY;

        }
        // The larger of each pair is used, so the warp never shrinks the area.
        int Width1 = (int)(points[0, 1].X - points[0, 0].X);
        int Width2 = (int)(points[1, 1].X - points[1, 0].X);
        int Height1 = (int)(points[1, 0].Y - points[0, 0].Y);
        int Height2 = (int)(points[1, 1].Y - points[0, 1].Y);
        size.Width = Width1 > Width2 ? Width1 : Width2;
        size.Height = Height1 > Height2 ? Height1 : Height2;
        pointfs[0] = points[0, 0];
        pointfs[1] = points[0, 1];
        pointfs[2] = points[1, 0];
        pointfs[3] = points[1, 1];

        mappoint[0] = new PointF(0, 0);
        mappoint[1] = new PointF(size.Width, 0);
        mappoint[2] = new PointF(0, size.Height);
        mappoint[3] = new PointF(size.Width, size.Height);

        map_matrix = CvInvoke.GetPerspectiveTransform(pointfs, mappoint);
        CvInvoke.WarpPerspective(rgbMap, udst, map_matrix, size, Inter.Linear, Warp.Default, BorderType.Constant);  //透视变换部分，将平面转换到3D坐标下

        // Saved as answer{id}_1.jpg; only the name is returned.
        answerFile = string.Format("answer{0}_1.jpg",  questionID);
        udstSrc = string.Format("{0}\\answer{1}_1.jpg", curPath, questionID);
        udst.Bitmap.Save(udstSrc);
        // Only one row is used, so the row at FlagID+1 that bounded this crop becomes the next
        // row.
        FlagID++;
    }

    /// <summary>
    /// 提取问答题区域(结尾部分不是每页都有)
    /// </summary>
    /// <param name="questionID"></param>
    /// <param name="answerID"></param>
    /// <param name="allPage"></param>
    /// <param name="lastQuestion"></param>
    /// <param name="answerFile"></param>
    public void CutMaterialEnd(int questionID,int answerID, bool allPage,bool lastQuestion, out string answerFile)
    {
        // Crops an answer's continuation at the top of this page, bounded by the top marks and
        // either the first edge mark row or the page bottom.
        PointF[,] points = new PointF[2, 2];
        Size size = new Size();     //答案部分大小
        PointF[] pointfs = new PointF[4];
        PointF[] mappoint = new PointF[4];

        UMat udst = new UMat();
        string udstSrc = "";

        int jiu = 3;
        int jiu2 = 5;
        int maxY = 0;
        // PageType 1 uses twice the bottom of the higher top mark, less 10 when the second mark is
        // higher or level: bottoms 100 and 104 give 200, while 104 and 100 give 190. PageType 2
        // uses 5 below their average bottom, and any other type leaves row 0.
        if(this.PageType==1)
        {
            maxY = RectTop[0].Bottom < RectTop[1].Bottom ? RectTop[0].Bottom * 2 : RectTop[1].Bottom * 2 - jiu2 * 2;
        }else if(PageType==2)
        {
            maxY = (RectTop[0].Bottom + RectTop[1].Bottom) / 2 + jiu2;
        }

        // Horizontally the crop reaches 3 pixels beyond the outer edges of the top marks.
        points[0, 0].X = (RectTop[0].Left - jiu );
        points[0, 0].Y = maxY;
        points[0, 1].X = (RectTop[1].Right + jiu);
        points[0, 1].Y = maxY;
        // allPage runs to the same bottom margin as CutMaterial and widens to 6 pixels beyond the
        // marks; otherwise the crop ends at the first edge mark row, 27 below its centre for the
        // last question or 5 above it.
        if (allPage)
        {
            int maxY2 = map.Height - ((RectTop[0].Bottom + RectTop[1].Bottom) / 2);
            points[1, 0].X = (RectTop[0].Left - jiu * 2);
            points[1, 0].Y = maxY2;
            points[1, 1].X = (RectTop[1].Right + jiu * 2);
            points[1, 1].Y = maxY2;
        }
        else
        {
            if (lastQuestion)
            {
                points[1, 0].X = (RectLeft[0].Right + jiu);
                points[1, 0].Y = ((RectLeft[0].Top + RectLeft[0].Bottom) / 2 + HEIGHT_HALF);
                points[1, 1].X = (RectRight[0].Left - jiu);
                points[1, 1].Y = ((RectRight[0].Top + RectRight[0].Bottom) / 2 + HEIGHT_HALF);
            }
            else
            {
                points[1, 0].X = (RectLeft[0].Right + jiu);
                points[1, 0].Y = ((RectLeft[0].Top + RectLeft[0].Bottom) / 2 - jiu2);
                points[1, 1].X = (RectRight[0].Left - jiu);
                points[1, 1].Y = ((RectRight[0].Top + RectRight[0].Bottom) / 2 - jiu2);
            }
        }
        int Width1 = (int)(points[0, 1].X - points[0, 0].X);
        int Width2 = (int)(points[1, 1].X - points[1, 0].X);
        int Height1 = (int)(points[1, 0].Y - points[0, 0].Y);
        int Height2 = (int)(points[1, 1].Y - points[0, 1].Y);
        size.Width = Width1 > Width2 ? Width1 : Width2;
        size.Height = Height1 > Height2 ? Height1 : Height2;

        pointfs[0] = points[0, 0];
        pointfs[1] = points[0, 1];
        pointfs[2] = points[1, 0];
        pointfs[3] = points[1, 1];

        mappoint[0] = new PointF(0, 0);
        mappoint[1] = new PointF(size.Width, 0);
        mappoint[2] = new PointF(0, size.Height);
        mappoint[3] = new PointF(size.Width, size.Height);

        Mat map_matrix = CvInvoke.GetPerspectiveTransform(pointfs, mappoint);
        CvInvoke.WarpPerspective(rgbMap, udst, map_matrix, size, Inter.Linear, Warp.Default, BorderType.Constant);  //透视变换部分，将平面转换到3D坐标下

        answerFile = string.Format("answer{0}_{1}.jpg",questionID, answerID);
        udstSrc = string.Format("{0}\\answer{1}_{2}.jpg", curPath, questionID, answerID);
        udst.Bitmap.Save(udstSrc);
        // Resets the cursor so the next cut starts at the first edge mark row, where this crop
        // ended.
        FlagID = 0;
    }

    /// <summary>
    /// Turns the columns reported by MaterialScore into a score; whenever errInfo is set,
    /// actualScore is -1.
    /// </summary>
    private void getMaterialScore(Bitmap mapSrc,double score,bool isHalf,int questionID,out double actualScore,out string errInfo)
    {
        Console.WriteLine("题目 : {0}",questionID);
        // This path and false are passed to MaterialScore; their use is decided by that class.
        string file = string.Format("{0}\\answer{1}_0G.jpg", curPath,questionID);
        errInfo = "";
        actualScore = -1;

        MaterialScore material = new MaterialScore(mapSrc, file, false);
        List<int> cols=material.scoreCols;
        if (cols.Count == 0)
        {
            errInfo = "未识别打分区域";
        }
        else if (cols.Count == 1)
        {
            // With one column, isHalf gives 10 minus half the column and otherwise 20 minus the
            // column; column 6 gives 7.0 or 14.
            actualScore = isHalf ? (10 - cols[0] / 2.0):( 20 - cols[0]);
            // For questions worth more than 20, a single column giving more than 10 is rejected.
            if(score>20 && actualScore>10)
            {
                actualScore = -1;
                errInfo = "缺少必要的打分区域";
            }
        }
        else if (cols.Count == 2)
        {
            // Two columns are accepted only for whole-point scores on questions worth more than
            // 20.
            if(isHalf || (!isHalf && score<=20))
            {
                errInfo = "打分区域识别过多";
                return;
            }

            int x1 = cols[0];
            int x2 = cols[1];
            // Rejects -1 or 10 in either column, and pairs that fall on the same side of 10.
            if (x1 == -1 || x2 == -1 || x1 == 10 || x2 == 10 || (x1 < 10 && x2 < 10) || (x1 > 10 && x2 > 10))
            {
                errInfo = "打分区域位置错误";
                return;
            }
            // The first column gives the tens and the second the units: columns 7 and 15 give 3*10
            // + 5 = 35.
            x1 = 10 - x1;
            x2 = 20 - x2;
            actualScore = x1 * 10 + x2;
        }else
        {
            errInfo = "打分区域过多，无法正确识别分值。";
        }

        // Any result above the question's score is rejected; only the early returns skip this
        // check, and they leave -1.
        if(score<actualScore)
        {
            actualScore = -1;
            errInfo = "打分不能超过题目设置分值。";
        }
    }
    
}
}
