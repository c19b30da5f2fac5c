/*
 * Recognises one student's pair of scanned sheets and writes the outcome to the Access database.
 * RecognizePaper stores the request in fields and then calls three steps in fixed order.
 * getDoublePaper loads exam settings and builds a new DoublePaper from the two pictures.
 * getCardInfo rebuilds the question tree from ECardItem and counts the small questions.
 * RecognizeStudent runs the DoublePaper and saves states and scores in one transaction. Every step
 * works through the single shared Instance's fields, so overlapping calls would share them.
 */
using System;
using System.Data.OleDb;
using FENVELOR.Utility;
using FENVELOR.Entity;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace FENVELOR.Utility.Recognize
{
    public class RecognizeNumHelper
    {
        #region 变量
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static RecognizeNumHelper _RecognizeNumHelper;

        private string ExamID;
        private int Papers;
        List<BigQuestionItem> bigQuestions = new List<BigQuestionItem>();
        /// <summary>
        /// The two picture ids joined with a comma, used as an IN list in getDoublePaper.
        /// </summary>
        private string IDS = "";
        private string StudentNum = "";
        private FENVELOR.Entity.AExamEntity ExamInfo = new FENVELOR.Entity.AExamEntity();

        /// <summary>
        /// Expected number of flag marks on the card, as counted by getCardInfo.
        /// </summary>
        int CardFlags;
        /// <summary>
        /// Total small questions across all big questions; passed to DoublePaper as AllCount.
        /// </summary>
        int smallQuestions;
        #endregion
        
        #region 预设
        private RecognizeNumHelper()
        {
        }
        public static RecognizeNumHelper Instance
        {
            get
            {
                if(_RecognizeNumHelper == null)
                {
                    _RecognizeNumHelper = new RecognizeNumHelper();
                }
                return _RecognizeNumHelper;
            }
        }
        #endregion

        #region 公开函数

        /// <summary>
        /// Replaced with a fresh DoublePaper by getDoublePaper on each call, so scores do not carry
        /// over between students.
        /// </summary>
        DoublePaper doublePaper = new DoublePaper();
        List<OriginalPic> picList= new List<OriginalPic>();
        /// <summary>
        /// doublePic must hold at least two pictures; the first becomes PaperA and the second
        /// PaperB. The method returns true with an empty err in every case; the outcome is recorded
        /// in the database states.
        /// </summary>
        public bool RecognizePaper(string examID, int papers, List<OriginalPic> doublePic,string sNum,out string err)
        {
            err = "";
            this.ExamID = examID;
            this.Papers = papers;
            picList = doublePic;
            this.StudentNum=sNum;

            getDoublePaper();

            // Must run before RecognizeStudent because it fills bigQuestions and smallQuestions.
            CardFlags = getCardInfo();

            RecognizeStudent();

            return true;
        }
        #endregion

        #region 私有函数
        private void RecognizeStudent()
        {
            List<string> sqls = new List<string>();
            List<string> scoreSqls = new List<string>();

            // smallQuestions is passed as AllCount, which RecognizeScore uses to detect the last
            // question.
            doublePaper.RecognizeStudent(bigQuestions, smallQuestions,StudentNum);

            // Both OriginalPic rows get DoublePaper's state and final file path; after a swap the
            // paths are the renamed ones.
            string sql = string.Format("update OriginalPic set State={0},FilePath='{1}' where id={2};", doublePaper.State, DoublePaper.SqlText(doublePaper.PaperA.PaperFile), doublePaper.PaperA.PaperID);
            sqls.Add(sql);
            sql = string.Format("update OriginalPic set State={0},FilePath='{1}'  where id={2};", doublePaper.State, DoublePaper.SqlText(doublePaper.PaperB.PaperFile), doublePaper.PaperB.PaperID);
            sqls.Add(sql);

            // Failures 3 to 5 set ScanPic StudentState to 2. State 9 only updates OriginalPic,
            // which leaves the earlier score untouched.
            if (doublePaper.State == 3 || doublePaper.State == 4 || doublePaper.State == 5)
            {
                sql = string.Format("update ScanPic set StudentState={0} where ExamID='{1}' and StudentNum='{2}';", 2, DoublePaper.SqlText(ExamID), DoublePaper.SqlText(doublePaper.PaperA.StudentNum));
                sqls.Add(sql);
            }
            else if (doublePaper.State == 6)
            {
                // StudentState 3 when any answer was unreadable, otherwise 4; DoublePaper.HasScore
                // looks for 4 to skip scoring a student again.
                int State = (doublePaper.scoreError) ? 3 : 4;
                // ScanPic's score and page paths are updated only for two-paper exams, but the
                // Score rows are written either way.
                if (Papers == 2)
                {
                    sql = String.Format("update ScanPic set StudentState={0},Score={1},Page1='{2}',Page2='{3}' where ExamID='{4}' and StudentNum='{5}';", State, doublePaper.TotalScore, DoublePaper.SqlText(doublePaper.PaperA.PaperFile), DoublePaper.SqlText(doublePaper.PaperB.PaperFile), DoublePaper.SqlText(ExamID), DoublePaper.SqlText(doublePaper.PaperA.StudentNum));
                    sqls.Add(sql);
                }
                scoreSqls = doublePaper.getScoreSQL();
                sqls.AddRange(scoreSqls);
            }

            // All statements run in one transaction, OriginalPic updates first.
            AccessHelper.ExecuteWithTransaction(sqls.ToArray());
            sqls.Clear();
            scoreSqls.Clear();
        }
        
        private void getDoublePaper()
        {
            // Both pictures are marked state 2 at once, outside the final transaction.
            IDS = picList[0].id + "," + picList[1].id;
            AccessHelper.ExecuteNonQuery("update OriginalPic set state=2 where id in (" + IDS + ")");
            // If the exam has no row, ExamInfo keeps its defaults or values from an earlier call;
            // BindingLine is passed to both PaperA3 objects.
            OleDbDataReader reader1 = AccessHelper.ExecuteReader("select Pages,PageSize,BindingLineUsed from Exam where ID=@ID", new OleDbParameter("@ID", (object)ExamID ?? ""));
            if (reader1.Read())
            {
                ExamInfo.Pages = int.Parse(reader1["Pages"].ToString());
                ExamInfo.PageSize = reader1["PageSize"].ToString();
                ExamInfo.BindingLine = int.Parse(reader1["BindingLineUsed"].ToString()) == 1 ? true : false;
            }
            reader1.Close();
            string f1 = picList[0].FilePath;
            string f2 = picList[1].FilePath;
            string oID1 = picList[0].id;
            string oID2 = picList[1].id;
            string fn = Path.GetFileName(f1);
            // PaperID is the file name up to its first underscore, for example 1001_A.jpg → 1001.
            // A name with no underscore makes Substring throw.
            fn = fn.Substring(0, fn.IndexOf("_"));
            doublePaper = new DoublePaper
            {
                PaperID = fn,
                PaperA = new PaperA3(ExamID, oID1, f1, ExamInfo.BindingLine),
                PaperB = new PaperA3(ExamID, oID2, f2, ExamInfo.BindingLine)
            };


        }
        /// <summary>
        /// 从题卡数据库获取信息
        /// </summary>
        /// <returns></returns>
        private int getCardInfo()
        {
            // Card items are those whose cardid equals the exam id, in sort order. That order
            // carries into bigQuestions and so into RecognizeScore's forward page walk.
            OleDbDataReader reader1 = AccessHelper.ExecuteReader("select * from ECardItem where cardid=@CardID order by sort", new OleDbParameter("@CardID", (object)ExamID ?? ""));

            List<e_card_item> cardItems = new List<e_card_item>();
            while (reader1.Read())
            {
                e_card_item item = new e_card_item()
                {
                    ID = reader1["ID"].ToString(),
                    CardID = reader1["CardID"].ToString(),
                    PID = reader1["PID"].ToString(),
                    Level = int.Parse(reader1["Level"].ToString()),
                    Sort = int.Parse(reader1["Sort"].ToString()),
                    Name = reader1["Name"].ToString(),
                    QuestionTypeID = int.Parse(reader1["QuestionTypeID"].ToString()),
                    QuestionTypeName = reader1["QuestionTypeName"].ToString(),
                    QuestionCategory = reader1["QuestionCategory"].ToString(),
                    OptionCount = int.Parse(reader1["OptionCount"].ToString()),
                    Score = decimal.Parse(reader1["Score"].ToString()),
                    IsAutoInferred = int.Parse(reader1["IsAutoInferred"].ToString()) == 1 ? true : false,
                    SubCount = int.Parse(reader1["SubCount"].ToString()),
                    QuerstionID = reader1["QuerstionID"].ToString(),
                    IsShowQuestion = int.Parse(reader1["IsShowQuestion"].ToString()) == 1 ? true : false,
                    IsHalf = int.Parse(reader1["IsHalf"].ToString()) == 1 ? true : false,
                    CorrectCount = int.Parse(reader1["CorrectCount"].ToString()),
                    ErrorValue = int.Parse(reader1["ErrorValue"].ToString()),
                    FinalID = reader1["FinalID"].ToString(),
                    FinalName = reader1["FinalName"].ToString(),
                    Info = reader1["Info"].ToString(),
                    PageID = int.Parse(reader1["PageID"].ToString()),
                    Topic = reader1["Topic"].ToString(),
                    Answer = reader1["Answer"].ToString()
                };

                cardItems.Add(item);
            }
            reader1.Close();

            bigQuestions.Clear();


            // Level 1 items become big questions, items whose PID is a big question's ID become
            // its small questions, and items under those become SubQuestions. Each level rescans
            // the full list and keeps sort order.
            foreach (FENVELOR.Entity.e_card_item card_item in cardItems)
            {
                if (card_item.Level == 1)
                {
                    List<SmallQuestion> smallQuestions = new List<SmallQuestion>();
                    foreach (FENVELOR.Entity.e_card_item ci in cardItems)
                    {
                        if (ci.PID == card_item.ID)
                        {
                            List<SubQuestion> subQuestions = new List<SubQuestion>();
                            foreach (FENVELOR.Entity.e_card_item ci2 in cardItems)
                            {
                                if (ci2.PID == ci.ID)
                                {
                                    SubQuestion subQuestion = new SubQuestion
                                    {
                                        QuerstionID = ci2.QuerstionID,
                                        Level = ci2.Level,
                                        Score = (double)ci2.Score,
                                        IsHalf = ci2.IsHalf,
                                        IsShowQuestion = ci2.IsShowQuestion,

                                        IsAutoInferred = ci2.IsAutoInferred,
                                        SubCount = ci2.SubCount,
                                        PageID = ci2.PageID,
                                        Sort = ci2.Sort,
                                        Answer = ci2.Answer,
                                        AnswerFiles = new List<string>(),
                                        ActualScore = 0
                                    };
                                    subQuestions.Add(subQuestion);
                                }
                            }
                            SmallQuestion smallQuestion = new SmallQuestion
                            {
                                CardItemID = ci.ID,
                                PID = ci.PID,
                                QuerstionID = ci.QuerstionID,
                                Level = ci.Level,
                                Score = (double)ci.Score,
                                IsHalf = ci.IsHalf,
                                IsShowQuestion = ci.IsShowQuestion,

                                IsAutoInferred = ci.IsAutoInferred,
                                CorrectCount = ci.CorrectCount,
                                ErrorValue = ci.ErrorValue,
                                SubCount = ci.SubCount,
                                PageID = ci.PageID,
                                Sort = ci.Sort,
                                Answer = ci.Answer,
                                FinalID = ci.FinalID,
                                FinalName = ci.FinalName,
                                AnswerFiles = new List<string>(),
                                ActualScore = 0,
                                SubQuestions = subQuestions
                            };
                            smallQuestions.Add(smallQuestion);
                        }
                    }
                    BigQuestionItem bigQuestionItem = new BigQuestionItem
                    {
                        CardItemID = card_item.ID,
                        PID = card_item.PID,
                        Level = card_item.Level,
                        Name = card_item.Name,
                        Info = card_item.Info,
                        QuestionTypeID = card_item.QuestionTypeID,
                        QuestionTypeName = card_item.QuestionTypeName,
                        QuestionCategory = card_item.QuestionCategory,
                        Sort = card_item.Sort,
                        OptionCount = card_item.OptionCount,
                        SmallQuestions = smallQuestions,
                        AnswerFiles = new List<string>(),
                        FinalID = card_item.FinalID,
                        FinalName = card_item.FinalName,
                        SubCount = card_item.SubCount,
                        Score = (double)card_item.Score,
                        IsAutoInferred = card_item.IsAutoInferred,
                        CorrectCount = card_item.CorrectCount,
                        ErrorValue = card_item.ErrorValue
                    };
                    bigQuestions.Add(bigQuestionItem);
                }
            }

            // Example: 45 choice questions add Ceiling(2.25) * 2 = 6, 3 essays add 3, 5 fill
            // blanks add Ceiling(2.5) = 3. One more flag is added once if any essay exists, for 13
            // in all.
            int flagCount = 0;  //选择题算2，非选择题算1

            int essay = 0;

            foreach (BigQuestionItem BigQuestionItem in bigQuestions)
            {
                if (BigQuestionItem.QuestionCategory == "choice" ||
                    BigQuestionItem.QuestionCategory == "single_choice" ||
                    BigQuestionItem.QuestionCategory == "uncertain_choice"
                    || BigQuestionItem.QuestionCategory == "determine")
                {
                    // 20 and 2 here match DoublePaper's SelectCols and FillCols groupings.
                    flagCount += (int)Math.Ceiling(BigQuestionItem.SmallQuestions.Count() / 20.0) * 2;
                }
                else if (BigQuestionItem.QuestionCategory == "essay" || BigQuestionItem.QuestionCategory == "material")
                {
                    flagCount += BigQuestionItem.SmallQuestions.Count();
                    essay = 1;
                }
                else if (BigQuestionItem.QuestionCategory == "fill")
                {
                    flagCount += (int)Math.Ceiling(BigQuestionItem.SmallQuestions.Count() / 2.0);
                }
            }
            flagCount += essay;
            // Recomputed from scratch on each call, since the field outlives the call.
            smallQuestions = 0;
            foreach (var q in bigQuestions)
            {
                smallQuestions += q.SmallQuestions.Count;
            }




            return flagCount;
        }


        #endregion
    }


}
