/*
 * Scores one student's two scanned answer sheets against the answer card's question tree.
 * RecognizeStudent drives the work. It initialises both sheets, puts them in A/B order, checks the
 * student number and any existing score, cuts the pages and then calls RecognizeScore, recording
 * the outcome in State and errInfo. RecognizeScore moves one shared page index forward through
 * AnswerPages while it walks the questions in card order, and writes results onto its copy of the
 * question list plus a text report. getScoreSQL turns that list into statements for the Score
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using FENVELOR.Entity;
using BRIRAZO.Utility;
namespace FENVELOR.Utility.Recognize
{
    public class DoublePaper
    {
        public string PaperID;
        /// <summary>
        /// After RecognizeStudent, PaperA holds the sheet read as type A and PaperB the other;
        /// PaperA's cut images become the first answer pages.
        /// </summary>
        public PaperA3 PaperA, PaperB;
        /// <summary>
        /// Filled by cutPapper in image order with ids from 1; RecognizeScore reads it by position.
        /// </summary>
        public List<AnswerPage> AnswerPages = new List<AnswerPage>();
        public List<BigQuestionItem> bigQuestions = new List<BigQuestionItem>();

        bool WRITE_DEBUG;//是否输出中间结果

        int flagCount = -1;
        /// <summary>
        /// Choice questions are cut in groups of at most 20 per row and fill questions in groups of
        /// 2, via GetColsOfRow.
        /// </summary>
        int SelectCols = 20;
        int FillCols = 2;

        /// <summary>
        /// Set by cutPapper; true only when at least one image was cut and every image became an
        /// AnswerPage.
        /// </summary>
        public bool canRecognize;

        /// <summary>
        /// 2 until RecognizeStudent finishes; then 3 sheet setup failed, 4 no student number, 9
        /// already scored, 5 page cutting failed, 6 scored. RecognizeNumHelper maps these codes
        /// onto the database rows.
        /// </summary>
        public int State = 2;
        public string errInfo = "";

        /// <summary>
        /// Only ever set to true, when some small question ends with ActualScore -1. TotalScore is
        /// added to without being zeroed, so each instance scores one student once.
        /// </summary>
        public bool scoreError;
        public double TotalScore;

        /// <summary>
        /// Every early return leaves State at its failure code; for codes 3, 4 and 5 errInfo is
        /// also written to a file named like the sheet image with .jpg replaced by _err.txt.
        /// </summary>
        public void RecognizeStudent(List<BigQuestionItem> bigs, int AllCount,String sNum="")
        {
            String err = "";
            // PaperA is set up first, so a failure on it stops before PaperB is touched.
            if (!PaperA.InitInfo(out err,sNum))
            {
                State = 3;
                errInfo = "_PaperA_"+err;
                FileHelper.SaveFile(PaperA.PaperFile.Replace(".jpg", "_err.txt"), errInfo);
                return;
            }
            if (!PaperB.InitInfo(out err, sNum))
            {
                State = 3;
                errInfo = "_PaperB_"+err;
                FileHelper.SaveFile(PaperB.PaperFile.Replace(".jpg", "_err.txt"), errInfo);
                return;
            }
            // When the sheets arrived reversed, the objects swap and the files on disk swap names
            // through a third _T name. Example: x_A.jpg holds the B sheet and x_B.jpg the A sheet;
            // x_A.jpg moves to x_T.jpg, x_B.jpg to x_A.jpg, then x_T.jpg to x_B.jpg, matching each
            // object's new PaperFile.
            if (PaperA.PaperType == "B" && PaperB.PaperType == "A")
            {
                PaperA3 temp = PaperA;
                PaperA = PaperB;
                PaperB = temp;
                PaperA.PaperFile = PaperA.PaperFile.Replace("_B", "_A");
                PaperB.PaperFile = PaperA.PaperFile.Replace("_A", "_B");
                String f3 = PaperA.PaperFile.Replace("_A", "_T");
                System.IO.Directory.Move(PaperA.PaperFile, f3);
                System.IO.Directory.Move(PaperB.PaperFile, PaperA.PaperFile);
                System.IO.Directory.Move(f3, PaperB.PaperFile);
            }
            // Only PaperA's student number is checked; PaperB takes its number and path from
            // PaperA below.
            if (!PaperA.StudentIDOK)
            {
                State = 4;
                errInfo = "未识别到学生考号";
                FileHelper.SaveFile(PaperA.PaperFile.Replace(".jpg", "_err.txt"), errInfo);
                return;
            }
            PaperB.StudentNum = PaperA.StudentNum;
            PaperB.StudentPath = PaperA.StudentPath;
//2021-6-17  同一考试，同一考号，已经有分数了，再传就不再重复处理，
           if( HasScore())
            {
                // State 9: ScanPic already has a row for this exam and student with StudentState
                // 4, so nothing is cut, scored or rewritten.
                State = 9;
                errInfo = "已打分";
                return;
            }
            PaperA.findExamID();
            // Must run before RecognizeScore, which reads AnswerPages by index.
            cutPapper();
            if (!canRecognize)
            {
                State = 5;
                errInfo = "题目标记识别异常";
                FileHelper.SaveFile(PaperA.PaperFile.Replace(".jpg", "_err.txt"), errInfo);
                return;
            }
            // RecognizeScore sets State 6 itself; the next line sets it again.
            RecognizeScore(bigs, AllCount);
            State = 6;
        }
        /// <summary>
        /// Counts ScanPic rows for this exam and student number whose StudentState is 4, the value
        /// RecognizeNumHelper writes after scoring with no unreadable answers. A null ExamID or
        /// StudentNum is sent as an empty string, and no row returned gives false.
        /// </summary>
        private bool HasScore()
        {
            using (OleDbDataReader reader1 = AccessHelper.ExecuteReader(string.Format("select count(1) as counts from ScanPic where ExamID=@ExamID and StudentNum=@StudentNum and StudentState={0}; ",
                       4
                       ),
                       new OleDbParameter("@ExamID", (object)PaperA.ExamID ?? ""),
                       new OleDbParameter("@StudentNum", (object)PaperA.StudentNum ?? "")))
            {
                while (reader1.Read())
                {
                  // The count query yields one row, so the first read decides the result.
                  return int.Parse(reader1["counts"].ToString())>0;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds one AnswerPage per cut image, PaperA's images first, with ids counting from 1.
        /// The first page that fails logs its page id for re-upload and stops the loop, leaving
        /// canRecognize false and AnswerPages holding only the pages before it.
        /// </summary>
        private void cutPapper()
        {
            List<String> ss=new List<string>();
            List<String> s1 = new List<string>();
            //获取已经切割的图片
            PaperA.cutDouble(1,out s1);
            ss.AddRange(s1);

            // The out parameter replaces s1, so the same variable carries each sheet's list in
            // turn.
            PaperB.cutDouble(3, out s1);
            ss.AddRange(s1);

            string err = "";

            bool done = false;
            AnswerPages.Clear();
            int id = 1;
            foreach (string f in ss)
            {
                int pageType = getPageType(id);

                AnswerPage answerPage = new AnswerPage(id.ToString(), pageType, f, out done, out err);
                if (!done)
                {
                    err = string.Format("第{0}页答案有误，请重传此页。错误信息：[{1}]", id, err);
                    NLogHelper.Error(err);
                    break;
                }
                AnswerPages.Add(answerPage);
                id++;
            }
            canRecognize = done;
        }
        /// <summary>
        /// Odd page ids give type 1 and even ids type 2 (page 3 → 1, page 4 → 2); ids of 0 or below
        /// give 0, which cutPapper never passes.
        /// </summary>
        private int getPageType(int pageID)
        {
            //实际定义
            int pageType = 0;
            if (pageID > 0)
            {
                pageType = pageID % 2 == 1 ? 1 : 2;
            }
            return pageType;
        }

        /// <summary>
        /// Works on a copy of bigs made by ListHelper.Clone, kept in bigQuestions for getScoreSQL.
        /// AllCount is the total number of small questions. It is compared with colcount to spot
        /// the last question overall.
        /// </summary>
        public void RecognizeScore(List<BigQuestionItem> bigs,int AllCount)
        {
            string err = "";
            bigQuestions = ListHelper.Clone<BigQuestionItem>(bigs);
            //设置选取第几张答题卡
            int pageid = 0;
            // Count of small questions handled so far across all big questions; essay and fill
            // cuts use it as the question number.
            int colcount = 0;

            foreach (BigQuestionItem big in bigQuestions)
            {
                if (big.QuestionCategory == "choice"||
                    big.QuestionCategory == "single_choice" ||
                    big.QuestionCategory == "uncertain_choice"
                    || big.QuestionCategory == "determine")
                {
                    // For example, 45 choice questions give groups [20, 20, 5], one CutChoose call
                    // each.
                    List<int> cols = GetColsOfRow(big.SmallQuestions.Count, SelectCols);
                    List<string> ss = new List<string>();

                    int sindex = 0;
                    foreach (var c in cols)
                    {
                        // A choice group needs at least two flags left on the current page; if
                        // not, the cursor moves to the next page and retries. This matches the two
                        // flags per group counted in RecognizeNumHelper.getCardInfo.
                        while (true)
                        {
                            if (AnswerPages[pageid].FlagCount - AnswerPages[pageid].FlagID >= 2)
                            {

                                string answerFile;

                                // ss holds one recognised answer per question in the group; sindex
                                // carries across groups so the answers land on successive small
                                // questions.
                                AnswerPages[pageid].CutChoose(big.OptionCount, c, big.QuestionCategory, out ss,out answerFile);
                                big.AnswerFiles.Add(answerFile);

                                foreach (var s in ss)
                                {
                                    big.SmallQuestions[sindex].AnswerVal = s;
                                    //2021-7-13  答题卡也传
                                    big.SmallQuestions[sindex].AnswerFiles.Add(answerFile);
                                    // -1 marks an unreadable answer. The comparison pass below
                                    // skips it, and the totals pass sets scoreError.
                                    if (string.IsNullOrEmpty(s))
                                    {
                                        big.SmallQuestions[sindex].ActualScore = -1;
                                        big.SmallQuestions[sindex].ErrorInfo = "未识别图卡内容";
                                     } else
                                    {
                                        // Placeholder; the real score is set by comparing with the
                                        // answer key after all pages are read.
                                        big.SmallQuestions[sindex].ActualScore = 0;
                                                
                                    }
                                    sindex++;

                                }
                                break;
                            }
                            pageid++;
                        }
                    }
                    colcount += big.SmallQuestions.Count;
                }
                else if (big.QuestionCategory == "essay" || big.QuestionCategory == "material")
                {
                    int sindex = 0;
                    double score = 0;
                    while (sindex < big.SmallQuestions.Count)
                    {

                        // More than one flag left means the answer ends on this page. lastQuestion
                        // holds when colcount is AllCount - 1, for example colcount 29 of 30, so
                        // this is the 30th and last question.
                        bool hasNext = (AnswerPages[pageid].FlagCount - AnswerPages[pageid].FlagID) > 1;
                        bool lastPage = pageid == (AnswerPages.Count - 1);
                        bool lastQuestion = colcount == (AllCount - 1);


                        if (AnswerPages[pageid].FlagCount - AnswerPages[pageid].FlagID >= 1)
                        {
                            string answerFile;
                            // colcount is incremented inside the argument list, so CutMaterial
                            // receives this question's 1-based number and the count stays
                            // advanced.
                            AnswerPages[pageid].CutMaterial(colcount = colcount + 1, big.SmallQuestions[sindex].Score, big.SmallQuestions[sindex].IsHalf, hasNext, lastPage, lastQuestion, out err, out score,out answerFile);

                            big.SmallQuestions[sindex].ActualScore = score;
                            big.SmallQuestions[sindex].ErrorInfo = err;

                            big.SmallQuestions[sindex].AnswerFiles.Add(answerFile);

                            // The answer runs onto later pages. Each later page is cut with a part
                            // number starting at 2, and the loop goes on while the page just
                            // reached has no flags. It stops on a page with flags, where the next
                            // question then starts.
                            if (!hasNext)
                            {
                                int count = 2;
                                bool isend=true;
                                do
                                {
                                    pageid++;
                                    isend=AnswerPages[pageid].FlagCount==0;
                                    AnswerPages[pageid].CutMaterialEnd(colcount,count++,isend,lastQuestion,out answerFile);
                                    big.SmallQuestions[sindex].AnswerFiles.Add(answerFile);
                                }while(isend);
                            }

                            sindex++;
                        }
                        else
                        {
                            // No flags left on this page, so the question is looked for on the
                            // next page.
                            pageid++;
                        }
                    }
                }
                else if (big.QuestionCategory == "fill")
                {
                    // Fill blanks are cut two per row, for example 5 blanks give [2, 2, 1].
                    List<int> cols = GetColsOfRow(big.SmallQuestions.Count, FillCols);
                    List<bool> results = new List<bool>();
                    List<string> filenames = new List<string>();
                    int sindex = 0;
                    foreach (var c in cols)
                    {
                        while (true)
                        {
                            if (AnswerPages[pageid].FlagCount - AnswerPages[pageid].FlagID >= 1)
                            {
                                // colcount + 1 is the number of the row's first blank. results and
                                // filenames are parallel, one entry per blank; a true result earns
                                // the full Score, otherwise 0.
                                AnswerPages[pageid].CutFill(colcount + 1, c, out results, out filenames);
                                int fillFile = 0;
                                foreach (var r in results)
                                {
                                    big.SmallQuestions[sindex].AnswerFiles.Add(filenames[fillFile++]);
                                    big.SmallQuestions[sindex].ActualScore = r ? big.SmallQuestions[sindex].Score : 0;
                                    sindex++;
                                    colcount++;
                                }
                                break;
                            }
                            pageid++;
                        }
                    }
                }
            }
                
            int s3 = 1;
            foreach (BigQuestionItem bigQuestionItem in bigQuestions)
            {
                if (bigQuestionItem.QuestionCategory == "choice" ||
                    bigQuestionItem.QuestionCategory == "single_choice" ||
                    bigQuestionItem.QuestionCategory == "uncertain_choice"
                    || bigQuestionItem.QuestionCategory == "determine")
                {
                    foreach (SmallQuestion smallQuestion in bigQuestionItem.SmallQuestions)
                    {
                        if (smallQuestion.ActualScore != -1)
                        {
                            // The key is stripped of brackets and double quotes and trimmed, so
                            // ["A","C"] becomes A,C. It must equal AnswerVal exactly for full
                            // marks; otherwise the score is 0, with no partial credit.
                            string answer = smallQuestion.Answer.Replace("[", "").Replace("]", "").Replace("\"", "").Trim();
                            smallQuestion.ActualScore = smallQuestion.AnswerVal == answer ? smallQuestion.Score : 0;
                        }
                    }
                }
            }
            //统计子题得分
            foreach (BigQuestionItem bigQuestionItem in bigQuestions)
            {
                // Unreadable (-1) answers are left out of the big question's sum and flag
                // scoreError.
                double q1 = 0;
                foreach (SmallQuestion smallQuestion in bigQuestionItem.SmallQuestions)
                {
                    if (smallQuestion.ActualScore != -1)
                    {
                        q1 += smallQuestion.ActualScore;
                    }
                    else
                    {
                        scoreError = true;
                    }
                }
                bigQuestionItem.ActualScore = q1;
            }
            //合计大题总分和统计大题信息
            string s4 = "";
            foreach (BigQuestionItem bigQuestionItem in bigQuestions)
            {
                // Adds onto TotalScore's current value while building a text report of every big
                // and small question.
                TotalScore += bigQuestionItem.ActualScore;
                string s5 = string.Format("第{0}大题:{1}，共{2}题", s3++, bigQuestionItem.Name, bigQuestionItem.SmallQuestions.Count);
                s4 += s5 + "\r\n";
                foreach (SmallQuestion smallQuestion in bigQuestionItem.SmallQuestions)
                {
                    s5 = string.Format("第{0}题，分值{1}，实际得分：{2}，异常原因：{3}", smallQuestion.Sort,smallQuestion.Score,smallQuestion.ActualScore,smallQuestion.ErrorInfo);
                    s4 += s5+"\r\n";
                }
            }
            // The report goes beside PaperA's image as score plus the student number plus .txt.
            BRIRAZO.Utility.FileHelper.SaveFile(Path.Combine(Path.GetDirectoryName(PaperA.PaperFile), "score" + PaperA.StudentNum + ".txt"), s4);
            State = 6;
            
        }
        
        /// <summary>
        /// 导出题卡信息
        /// </summary>
        /// <returns></returns>
        public List<string> getScoreSQL()
        {
            // Returns statements in run order: one delete of this student's Score rows for the
            // exam, then for each big question its own insert followed by one insert per small
            // question. RecognizeNumHelper runs them in one transaction, so a failed insert leaves
            // the old rows.
            List<string> list1 = new List<string>();
            // Student details come from ScanPic; with no matching row the e_answer fields keep
            // their defaults.
            FENVELOR.Entity.e_answer studentID = this.getStudentID();

            //获取学生考试信息对应的片区文件路径
            var subFolder = System.IO.Path.GetDirectoryName(PaperA.PaperFile) + "\\";

            //批量插入学生答对错误
            var delSql = "delete from Score where ExamID='" + SqlText(PaperA.ExamID) + "' and StudentID='" + SqlText(studentID.StudentID) + "';";
            list1.Add(delSql);

            // Placeholders {0}–{13} are filled from the object array, in the order shown for each
            // row; the names and ids written into the template have their braces doubled, so they
            // stay text. Big question rows always use 1 for IsRight, an empty AnswerFile and 0 for
            // IsHalf.
            var insertSql = "insert into Score(ExamID,StudentID,StudentName,ClassID,ClassName,StudentNum,StudentState,Sort,OptionID,POptionID,OptionLevel,SubCount,StandardScore,ScanScore,IsAutoInferred,IsRight,CorrectMethod,ErrorValue,Correct1Score,AnswerFile,IsHalf,Correct1TeacherID,Correct1TeacherName,Correct1Date,FinalNeed)values('"
                + SqlFormatText(PaperA.ExamID) + "','"
                + SqlFormatText(studentID.StudentID) + "','"
                + SqlFormatText(studentID.StudentName) + "','"
                + SqlFormatText(studentID.ClassID) + "','"
                + SqlFormatText(studentID.ClassName) + "','"
                + SqlFormatText(PaperA.StudentNum) + "',4,{12},'{0}','{1}',{2},{3},{4},{5},{6},{7},{8},{9},{10},'{11}',{13},'"
                + SqlFormatText(Global.currentTeacher.Teacher.ID) + "','"
                + SqlFormatText(Global.currentTeacher.Teacher.FullName) + "','"
                + DateTime.Now.ToString() + "',false);";
            foreach (BigQuestionItem bigQuestion in bigQuestions)
            {
                var sql = string.Format(insertSql, new object[]
                {
                    SqlText(bigQuestion.CardItemID),
                    SqlText(bigQuestion.PID),
                    bigQuestion.Level,
                    bigQuestion.SubCount,
                    bigQuestion.Score,
                    bigQuestion.ActualScore,
                    bigQuestion.IsAutoInferred,
                    1,
                    bigQuestion.CorrectCount,
                    bigQuestion.ErrorValue,
                    bigQuestion.ActualScore,
                    "",
                    bigQuestion.Sort,
                    0  //isHalf  大题没得半分
                });
                list1.Add(sql);
                foreach (SmallQuestion smallQuestion in bigQuestion.SmallQuestions)
                {
                    // Small question rows carry their own right/wrong flag, half-score setting and
                    // answer image list built against PaperA's folder.
                    sql = string.Format(insertSql, new object[]
                    {
                        SqlText(smallQuestion.CardItemID),
                        SqlText(smallQuestion.PID),
                        smallQuestion.Level,
                        smallQuestion.SubCount,
                        smallQuestion.Score,
                        smallQuestion.ActualScore,
                        smallQuestion.IsAutoInferred,
                        smallQuestion.isRight(),
                        smallQuestion.CorrectCount,
                        smallQuestion.ErrorValue,
                        smallQuestion.ActualScore,
                        SqlText(smallQuestion.getAnswers(subFolder)),
                        smallQuestion.Sort,
                        smallQuestion.IsHalf
                    });
                    list1.Add(sql);
                }
            }
            return list1;
        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        internal static string SqlText(object value)
        {
            // Doubles single quotes for use inside SQL string literals, for example O'Neil →
            // O''Neil; Convert.ToString turns null into an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 转义SQL文本中的单引号，以及格式模板中的花括号
        /// </summary>
        internal static string SqlFormatText(object value)
        {
            // For values concatenated into a string.Format template: after quote escaping, braces
            // are doubled so Format prints them literally, as in A{1} → A{{1}} → A{1}.
            return SqlText(value).Replace("{", "{{").Replace("}", "}}");
        }

        /// <summary>
        /// If several ScanPic rows match, the last row read wins; if none match, an empty e_answer
        /// is returned.
        /// </summary>
        private e_answer getStudentID()
        {
            e_answer studentNumModel = new e_answer();
            using (OleDbDataReader reader1 = AccessHelper.ExecuteReader("select StudentID,StudentName,ClassID,ClassName from ScanPic where ExamID=@ExamID and StudentNum=@StudentNum",
                new OleDbParameter("@ExamID", (object)PaperA.ExamID ?? ""),
                new OleDbParameter("@StudentNum", (object)PaperA.StudentNum ?? "")))
            {
                while (reader1.Read())
                {
                    studentNumModel.StudentID = reader1["StudentID"].ToString();
                    studentNumModel.StudentName = reader1["StudentName"].ToString();
                    studentNumModel.ClassID = reader1["ClassID"].ToString();
                    studentNumModel.ClassName = reader1["ClassName"].ToString();
                }
            }

            return studentNumModel;
        }
        /// <summary>
        /// Splits allCount into full groups of fillCount with the remainder last. For 45 and 20,
        /// Ceiling(2.25) = 3 gives two full groups, then 45 % 20 = 5 → [20, 20, 5]. For 40 and 20
        /// the zero remainder becomes a full group → [20, 20]; allCount 0 gives [20].
        /// </summary>
        public List<int> GetColsOfRow(int allCount, int fillCount)
        {
            List<int> Cols = new List<int>();

            for (int i = 0; i < (int)Math.Ceiling(allCount * 1.0 / fillCount) - 1; i++)
            {
                Cols.Add(fillCount);
            }
            int remainCount = allCount % fillCount;
            if (remainCount == 0)
            {
                remainCount = fillCount;
            }
            Cols.Add(remainCount);
            return Cols;
        }
    }
}
