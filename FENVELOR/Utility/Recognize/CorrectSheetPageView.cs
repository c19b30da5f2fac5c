/*
 * Defines serializable answer-sheet records and a MaterialScore class that finds marked columns on
 * a scanned strip. The records nest through list properties: BigQuestionItem holds SmallQuestion
 * items, and each SmallQuestion holds SubQuestion items, each level carrying scores, answers and
 * answer image file names. MaterialScore does all its work in its constructor. It binarizes the
 * bitmap, then for each of 21 equal-width columns probes around the column centre at half height
 * for a dark pixel. From that pixel it flood-fills the connected dark region through findPoints
 * and IsNew, which share the Points mark grid. It then measures the region's bounding box and
 * keeps the column index in scoreCols when the box is large enough.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using Emgu.CV.Cvb;
using System.Drawing;
using BRIRAZO.Utility;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Data;
using ThoughtWorks.QRCode.Codec.Reader;
using DradaNix.LocalData;

namespace FENVELOR.Utility.Recognize
{
    /// <summary>
    /// Lowest level of the question tree, holding one item's answer, answer images and scores, with
    /// no nested list of its own.
    /// </summary>
    [Serializable]
    public class SubQuestion
    {
        /// <summary>
        /// 题目编号
        /// </summary>
        public string QuerstionID { get; set; }
        /// <summary>
        /// 级别
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 分数
        /// </summary>
        public double Score { get; set; }
        public bool IsHalf { get; set; }
        /// <summary>
        /// 是否为标头
        /// </summary>
        public bool IsShowQuestion { get; set; }
        /// <summary>
        /// 是否自动推断
        /// </summary>
        public bool IsAutoInferred { get; set; }
        /// <summary>
        /// 子题目数量
        /// </summary>
        public int SubCount { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int PageID { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public int Sort { get; set; }
        /// <summary>
        /// 学生答案
        /// </summary>
        public string Answer { get; set; }
        /// <summary>
        /// 学生答案数值
        /// </summary>
        public string AnswerVal { get; set; }
        /// <summary>
        /// 答案图片文件名
        /// </summary>
        public List<String> AnswerFiles { get; set; }
        /// <summary>
        /// 实际得分
        /// </summary>
        public double ActualScore { get; set; }
    }


    /// <summary>
    /// Middle level of the question tree, holding SubQuestions plus helpers that turn AnswerFiles
    /// into HTML or a path list and classify the recognized score.
    /// </summary>
    [Serializable]
    public class SmallQuestion
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string CardItemID { get; set; }
        /// <summary>
        /// 题目ID，注意是用于对照的，不一定是数据库里的
        /// </summary>
        public string PID { get; set; }
        /// <summary>
        /// 题目编号
        /// </summary>
        public string QuerstionID { get; set; }
        /// <summary>
        /// 级别
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 分数
        /// </summary>
        public double Score { get; set; }
        public bool IsHalf { get; set; }
        /// <summary>
        /// 是否为标头
        /// </summary>
        public bool IsShowQuestion { get; set; }
        /// <summary>
        /// 是否自动推断
        /// </summary>
        public bool IsAutoInferred { get; set; }
        /// <summary>
        /// 正确数量，对于批量识别无用，真正确识别率要根据最终的批量识别结果进行重新计算
        /// </summary>
        public virtual int CorrectCount { get; set; }
        /// <summary>
        /// 有偏差的数量
        /// </summary>
        public virtual int ErrorValue { get; set; }
        /// <summary>
        /// 真正对照的题目ID，可能是数据库里的，可能是根据数据库重新编制的
        /// </summary>
        public virtual string FinalID { get; set; }
        /// <summary>
        /// 真正对照的题目ID，可能是数据库里的，可能是根据数据库重新编制的
        /// </summary>
        public virtual string FinalName { get; set; }
        /// <summary>
        /// 子题目数量
        /// </summary>
        public int SubCount { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int PageID { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public int Sort { get; set; }
        /// <summary>
        /// 学生答案
        /// </summary>
        public string Answer { get; set; }
        /// <summary>
        /// 学生答案数值
        /// </summary>
        public string AnswerVal { get; set; }
        /// <summary>
        /// 答案图片文件名
        /// </summary>
        public List<String> AnswerFiles { get; set; }
        /// <summary>
        /// 实际得分
        /// </summary>
        public double ActualScore { get; set; }
        /// <summary>
        /// 客观题错误信息，用于辅助识别
        /// </summary>
        public string ErrorInfo { get; set; }
        /// <summary>
        /// 子题目
        /// </summary>
        public List<SubQuestion> SubQuestions { get; set; }
        /// <summary>
        /// 打印所有图片
        /// </summary>
        /// <returns></returns>
        public string getAnswerFiles(string azurePath)
        {
            // Builds one img tag per file name, with azurePath put directly in front of the name
            // and nothing inserted between them, so azurePath must carry its own trailing
            // separator; an empty AnswerFiles list gives "".
            String imgPath = "";
            foreach (String pic in AnswerFiles)
            {
                // Example: azurePath "p/" and files ["a.jpg","b.jpg"] give two adjacent tags whose
                // src values are "p/a.jpg" and "p/b.jpg".
                imgPath += String.Format("<img align=\"middle\" src=\"{0}{1}\" />", azurePath, pic);
            }
            return imgPath;
        }
        /// <summary>
        /// 拼接答案图片路径，以逗号分隔
        /// </summary>
        public string getAnswers(string picPath)
        {
            // Starts empty so that an empty AnswerFiles list returns "".
            String answers = "";
            foreach (String pic in AnswerFiles)
            {
                // Every entry gets a trailing comma, and the final one is removed after the loop.
                answers += picPath + pic + ",";
            }
            // Example: picPath "x/" and files ["a","b"] build "x/a,x/b," which trims to "x/a,x/b";
            // TrimEnd removes every trailing comma, including any at the end of the last file
            // name.
            return answers.TrimEnd(',');
        }
        /// <summary>
        /// 计算此题是否识别正确
        /// </summary>
        public int isRight()
        {
            // Only the empty string gives 0; a null AnswerVal falls through to the score
            // comparison.
            if (AnswerVal == "")
            {
                return 0;
            }
            // Exact double comparison: Score 2 and ActualScore 2 give 1, and so do Score 0 and
            // ActualScore 0.
            if (Score == ActualScore)
            {
                return 1;
            }
            else if (Score != 0)
            {
                // Reached when the scores differ and Score is non-zero, for example Score 2 and
                // ActualScore 0.
                return 3;
            }
            // Reached only when Score is 0 and ActualScore is non-zero, for example Score 0 and
            // ActualScore 1.
            return 2;
        }

    }
    /// <summary>
    /// Top level of the question tree, grouping SmallQuestions under one question type together
    /// with totals and its own AnswerFiles list.
    /// </summary>
    [Serializable]
    public class BigQuestionItem
    {
        //题目序号
        /// <summary>
        /// 序号
        /// </summary>
        public string CardItemID { get; set; }
        /// <summary>
        /// 题目ID，注意是用于对照的，不一定是数据库里的
        /// </summary>
        public string PID { get; set; }
        /// <summary>
        /// 级别
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 题型名
        /// </summary>
        public string Name { get; set; }
        //信息，一般是标题
        /// <summary>
        /// 信息
        /// </summary>
        public string Info { get; set; }
        /// <summary>
        /// 题型ID
        /// </summary>
        public int QuestionTypeID { get; set; }
        /// <summary>
        /// 题型
        /// </summary>
        public string QuestionTypeName { get; set; }
        /// <summary>
        /// 类别，应该是选择、判断、主观
        /// </summary>
        public string QuestionCategory { get; set; }
        /// <summary>
        /// 选项数，小于0表示为主观题，否则为客观题
        /// </summary>
        public int OptionCount { get; set; }
        //序号，用于排序
        /// <summary>
        /// 序号，用于排序
        /// </summary>
        public int Sort { get; set; }
        /// <summary>
        /// 分数
        /// </summary>
        public double Score { get; set; }
        //实际得分
        /// <summary>
        /// 实际得分
        /// </summary>
        public double ActualScore { get; set; }
        //真正对照的题目ID，可能是数据库里的，可能是根据数据库重新编制的
        /// <summary>
        /// 真正对照的题目ID，可能是数据库里的，可能是根据数据库重新编制的
        /// </summary>
        public virtual string FinalID { get; set; }
        //真正对照的题目ID，可能是数据库里的，可能是根据数据库重新编制的
        /// <summary>
        /// 真正对照的题目ID，可能是数据库里的，可能是根据数据库重新编制的
        /// </summary>
        public virtual string FinalName { get; set; }
        //子题数
        /// <summary>
        /// 子题数
        /// </summary>
        public int SubCount { get; set; }
        //是否自动推断
        /// <summary>
        /// 是否自动推断
        /// </summary>
        public bool IsAutoInferred { get; set; }
        /// <summary>
        /// 正确数量，对于批量识别无用，真正确识别率要根据最终的批量识别结果进行重新计算
        /// </summary>
        public virtual int CorrectCount { get; set; }
        /// <summary>
        /// 有偏差的数量
        /// </summary>
        public virtual int ErrorValue { get; set; }
        /// <summary>
        /// 子题详细
        /// </summary>
        public List<SmallQuestion> SmallQuestions { get; set; }
        /// <summary>
        /// 主观题图片列表，从客观题的小题增加
        /// </summary>
        public List<String> AnswerFiles { get; set; }
    }
    /// <summary>
    /// 评分材料得分
    /// </summary>
    public class MaterialScore
    {
        /// <summary>
        /// Mark grid indexed [x, y], sized to the image. A value of 1 means the pixel belongs to
        /// the region being filled for the current column; it is cleared before each column.
        /// </summary>
        private int[,] Points;
        private bool[,] Vals;
        /// <summary>
        /// Binary image in which dark pixels are 0 and light pixels are 255; IsNew reads it during
        /// the flood fill, so it stays alive after the constructor.
        /// </summary>
        private Image<Gray, Byte> imgOtsu;
        private Boolean WRITE_DEBUG = false;
        /// <summary>
        /// 选中的列
        /// </summary>
        public List<int> scoreCols { get; } = new List<int>();

        /// <summary>
        /// After construction scoreCols is final; nothing else reads the image later.
        /// </summary>
        public MaterialScore(Bitmap mapSrc, string fileName,bool savefile)
        {
            // The colour and gray intermediates are disposed as soon as the next stage exists;
            // only the thresholded image is kept.
            Image<Bgr, Byte> colorLayer = new Image<Bgr, Byte>(mapSrc);
            Image<Gray, Byte> grayLayer = colorLayer.Convert<Gray, Byte>();
            colorLayer.Dispose();
            imgOtsu = grayLayer.CopyBlank();
            // Gaussian-weighted local threshold over a 29-pixel block with constant 2: a pixel
            // becomes 255 when it is above its local weighted mean minus 2, otherwise 0, so ink
            // ends up as the 0 value that the later checks test for.
            CvInvoke.AdaptiveThreshold(grayLayer, imgOtsu, 255, AdaptiveThresholdType.GaussianC, ThresholdType.Binary, 29, 2);
            grayLayer.Dispose();
            if (savefile)
            {
                // The binary image is saved before analysis, so it shows exactly what the column
                // search sees.
                imgOtsu.Save(fileName);
            }
            // Indexed [x, y], whereas the Emgu image indexer below takes row first, as [y, x].
            Points = new int[imgOtsu.Width,imgOtsu.Height];

            // Width/42 is half of one of the 21 column widths, so x0 falls at the middle of column
            // i. Example: width 840 gives 40-pixel columns, xBase 20, and a centre at 840*3/21+20
            // = 140 for column 3.
            int xBase = mapSrc.Width / 42;
            int yBase = mapSrc.Height / 2;
            // Size thresholds: the region must be at least half a column wide and a quarter of the
            // image tall. Example: an 840x200 image needs at least 20 by 50 pixels.
            int xScoreWidth = mapSrc.Width / 42;
            int yScoreWidth = mapSrc.Height / 4;
            string sErr = "";
            for (int i = 0; i < 21; i++)
            {
                int x0 = (mapSrc.Width) * i / 21 + xBase;
                int y0 = yBase;
                sErr += string.Format("{0}列中心位置, X={1}, Y={2}\r\n", i, x0, y0);
                bool found = false;
                int xTemp = 0, yTemp = 0;

                // Full clear per column, so one column's bounding box never includes a region
                // filled for an earlier column; this costs width times height for each of the 21
                // columns.
                for (int xi = 0; xi < imgOtsu.Width; xi++)
                {
                    for (int yi = 0; yi < imgOtsu.Height; yi++)
                    {
                        Points[xi, yi] = 0;
                    }
                }
                // Probes up to 6 pixels left of the centre without testing the centre itself; the
                // first dark pixel seeds a flood fill and the loop stops.
                for (int i1 = 1; i1 <= 6; i1++)
                {
                    xTemp = x0 - i1;
                    yTemp = y0;
                    // Emgu indexer order is [row, column], that is [y, x].
                    if (imgOtsu[yTemp, xTemp].Intensity == 0)
                    {
                        found = true;
                        Points[xTemp, yTemp] = 1;
                        List<Point> myPoints = new List<Point>();
                        Point myPoint = new Point(xTemp, yTemp);
                        myPoints.Add(myPoint);
                        // Each findPoints call returns only the pixels it newly marked, so the
                        // loop grows the region ring by ring and ends once the whole 4-connected
                        // dark region is marked.
                        do
                        {
                            myPoints = findPoints(myPoints);
                        } while (myPoints.Count != 0);
                        break;
                    }
                }
                for (int i1 = 1; i1 <= 6; i1++)
                {
                    xTemp = x0 + i1;
                    yTemp = y0 ;
                    if (imgOtsu[yTemp, xTemp].Intensity == 0)
                    {
                        found = true;
                        // A dark probe pixel already marked by an earlier direction belongs to a
                        // region already filled, so the search stops without refilling; found is
                        // still set.
                        if (Points[xTemp, yTemp] != 0)
                            break;
                        Points[xTemp, yTemp] = 1;
                        List<Point> myPoints = new List<Point>();
                        Point myPoint = new Point(xTemp, yTemp);
                        myPoints.Add(myPoint);
                        do
                        {
                            myPoints = findPoints(myPoints);
                        } while (myPoints.Count != 0);
                        break;
                    }
                }

                // Probes up the column centre in the same way; the left, right, up and down probes
                // can each add a different region, and the bounding box covers all of them
                // together.
                for (int i1 = 1; i1 <= 6; i1++)
                {
                    xTemp = x0;
                    yTemp = y0 - i1;
                    if (imgOtsu[yTemp, xTemp].Intensity == 0)
                    {
                        found = true;
                        if (Points[xTemp, yTemp] != 0)
                            break;
                        Points[xTemp, yTemp] = 1;
                        List<Point> myPoints = new List<Point>();
                        Point myPoint = new Point(xTemp, yTemp);
                        myPoints.Add(myPoint);
                        do
                        {
                            myPoints = findPoints(myPoints);
                        } while (myPoints.Count != 0);
                        break;
                    }
                }

                // Probes down the column centre, the last of the four directions.
                for (int i1 = 1; i1 <= 6; i1++)
                {
                    xTemp = x0;
                    yTemp = y0 + i1;
                    if (imgOtsu[yTemp, xTemp].Intensity == 0)
                    {
                        found = true;
                        if (Points[xTemp, yTemp] != 0)
                            break;
                        Points[xTemp, yTemp] = 1;
                        List<Point> myPoints = new List<Point>();
                        Point myPoint = new Point(xTemp, yTemp);
                        myPoints.Add(myPoint);
                        do
                        {
                            myPoints = findPoints(myPoints);
                        } while (myPoints.Count != 0);
                        break;
                    }
                }
                //若找到点 开始遍历
                if (found)
                {
                    // found guarantees at least one marked pixel, so each of the four scans below
                    // sets its bound.
                    int xmin = 0;
                    int xmax = 0;
                    int ymin = 0;
                    int ymax = 0;
                    bool finded = false;
                    // The first column with any mark gives xmin; the next scans find xmax, ymin
                    // and ymax in the same way from the other sides.
                    for (int xi = 0; xi < imgOtsu.Width; xi++)
                    {
                        for (int yi = 0; yi < imgOtsu.Height; yi++)
                        {
                            if (Points[xi, yi] == 1)
                            {
                                xmin = xi;
                                finded = true;
                                break;
                            }
                        }
                        if (finded) break;
                    }

                    finded = false;
                    for (int xi = imgOtsu.Width -1; xi >= 0 ; xi--)
                    {
                        for (int yi = 0; yi < imgOtsu.Height; yi++)
                        {
                            if (Points[xi, yi] == 1)
                            {
                                xmax = xi;
                                finded = true;
                                break;
                            }
                        }
                        if (finded) break;
                    }
                    finded = false;
                    for (int yi = 0; yi < imgOtsu.Height; yi++)
                    {
                        for (int xi = 0; xi < imgOtsu.Width; xi++)
                        {
                            if (Points[xi, yi] == 1)
                            {
                                ymin = yi;
                                finded = true;
                                break;
                            }
                        }
                        if (finded) break;
                    }
                    finded = false;
                    for (int yi = imgOtsu.Height-1; yi >= 0 ; yi--)
                    {
                        for (int xi = 0; xi < imgOtsu.Width; xi++)
                        {
                            if (Points[xi, yi] == 1)
                            {
                                ymax = yi;
                                finded = true;
                                break;
                            }
                        }
                        if(finded) break;
                    }
                    // Bounds are inclusive, so one marked pixel gives width and height of 1.
                    int width = xmax - xmin +1;
                    int height = ymax - ymin +1;
                    sErr += string.Format("宽度 : {0}，高度 {1}\r\n", width, height);
                    
                    // Both size limits must hold; because i ascends, scoreCols lists each accepted
                    // column once, in left-to-right order.
                    if (width >= xScoreWidth && height >= yScoreWidth)
                    {
                        scoreCols.Add(i);
                        sErr += string.Format("选中: {0}\r\n", i);
                    }
                }
            }
            if (savefile)
            {
                // The text log takes the image file name with ".jpg" replaced by ".txt" and
                // records each column centre, region size and acceptance.
                fileName = fileName.Replace(".jpg", ".txt");
                FileHelper.SaveFile(fileName, sErr);
            }
        }
        #region 判断新的点
        /// <summary>
        /// 判断该点是否为未标记的黑点
        /// </summary>
        /// <param name="p">坐标</param>
        private bool IsNew(Point p)
        {
            // Keeps the flood fill inside the image; neighbours outside it are never added.
            if (p.X < 0 || p.X > imgOtsu.Width - 1 || p.Y < 0 || p.Y > imgOtsu.Height - 1)
            {
                return false;
            }
            // A pixel is new only when it is dark and not yet marked, which stops the fill from
            // revisiting pixels.
            return (imgOtsu[p].Intensity == 0 && Points[p.X, p.Y] == 0);
        }
        /// <summary>
        /// 不断的找点
        /// </summary>
        /// <param name="srcPoint"></param>
        /// <returns></returns>
        private List<Point> findPoints(List<Point> srcPoint)
        {
            // Expands each frontier point to its left, right, upper and lower neighbours.
            List<Point> result = new List<Point>();
            foreach (Point point in srcPoint)
            {
                Point p = new Point(point.X - 1, point.Y);
                if (IsNew(p))
                {
                    result.Add(p);
                    // Marking a pixel as soon as it is added means a pixel next to two frontier
                    // points enters the result only once.
                    Points[p.X, p.Y] = 1;
                }
                p = new Point(point.X + 1, point.Y);
                if (IsNew(p))
                {
                    result.Add(p);
                    Points[p.X, p.Y] = 1;
                }
                p = new Point(point.X, point.Y - 1);
                if (IsNew(p))
                {
                    result.Add(p);
                    Points[p.X, p.Y] = 1;
                }
                p = new Point(point.X, point.Y + 1);
                if (IsNew(p))
                {
                    result.Add(p);
                    Points[p.X, p.Y] = 1;
                }
            }
            // An empty result tells the caller's loop that the region is complete.
            return result;
        }
        #endregion
    }
}
