/*
 * Reads an exam's pending answer-sheet images through AccessHelper, pairs them into two-page
 * sheets, loads the card's question tree, runs recognition on each pair, and writes states and
 * scores back in one transaction, reporting progress to a ChromiumWebBrowser through dxShowMessage
 * script calls. RecognizePaper must run first: it stores the exam ID, page count, duplex flag and
 * browser in fields that getPaperList, getCardInfo and RecognizeStudent then read. getPaperList
 * fills picList, doubleList and IDS, getCardInfo fills bigQuestions and smallQuestions, and
 * RecognizeStudent consumes both, so the three run in that order. The helper types hold one
 * picture row, a choice question's marked options and a student score row.
 */
namespace FENVELOR.Utility.Recognize
{
	using System;
	using System.Collections.Generic;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Data.OleDb;
	using System.Linq;
	using NPOI.SS.UserModel;
	using NPOI.SS.Util;
	using ZXing;
	using ZXing.Common;
	using ThoughtWorks.QRCode.Codec;
	using Emgu.CV.Structure;
	using CefSharp;
	using CefSharp.WinForms;
	using FENVELOR.Entity;
	using System.Data.SqlClient;

	/// <summary>
	/// 采集工具类
	/// </summary>
	public class RecognizeHelper
	{
		/// <summary>
		/// Created on the first read of Instance; because one object is reused, every field below
		/// keeps its value between runs and each run overwrites it.
		/// </summary>
		private static RecognizeHelper _RecognizeHelper = null;

		/// <summary>
		/// 实例
		/// </summary>
		public static RecognizeHelper Instance
		{
			get
			{
				if (null == _RecognizeHelper)
				{
					_RecognizeHelper = new RecognizeHelper();
				}

				return _RecognizeHelper;
			}
		}

		/// <summary>
		/// Private so the only way to get an object is the Instance property.
		/// </summary>
		private RecognizeHelper()
		{
		}

		/// <summary>
		/// 是否是双面打印
		/// </summary>
		private bool DoubleFace = false;
		/// <summary>
		/// 考试ID
		/// </summary>
		private string ExamID = "";
		/// <summary>
		/// 扫描考生总数
		/// </summary>
		private string ScanNum = "";
		/// <summary>
		/// 扫描页数
		/// </summary>
		private int Papers = 0;

		/// <summary>
		/// 答题卡信息标记
		/// </summary>
		private int CardFlags = 0;

		/// <summary>
		/// 双面信息
		/// </summary>
		private List<DoublePaper> doubleList = new List<DoublePaper>();

		/// <summary>
		/// 图片信息
		/// </summary>
		private List<OriginalPic> picList = new List<OriginalPic>();

		/// <summary>
		/// 大题信息 只包含大题及小题
		/// </summary>
		private List<BigQuestionItem> bigQuestions = new List<BigQuestionItem>();
		/// <summary>
		/// Comma-separated ids of the pictures claimed by this run, e.g. "12,13,14,15"; it is
		/// placed into an IN clause and handed back to the caller as pics.
		/// </summary>
		private string IDS = "";

		/// <summary>
		/// 小题合计
		/// </summary>
		private int smallQuestions = 0;


		/// <summary>
		/// Filled from the Exam row in getPaperList; it is not reset, so if no row is found the
		/// values from the previous run remain.
		/// </summary>
		private AExamEntity ExamInfo = new AExamEntity();

		private ChromiumWebBrowser WebBrowser;

		/// <summary>
		/// 识别答题卡图片
		/// </summary>
		/// <param name="examID">考试ID</param>
		/// <param name="scanNum">扫描学生数</param>
		/// <param name="isDouble">是否是双面打印</param>
		/// <param name="err">错误返回信息</param>
		/// <returns></returns>
		public bool RecognizePaper(string examID, int papers, string scanNum, bool isDouble, ChromiumWebBrowser web, out string pics, out string err)
		{
			// Both outputs are assigned first so they hold a value on every return path.
			pics = err = "";

			ExamID = examID;
			ScanNum = scanNum;
			Papers = papers;
			DoubleFace = isDouble;
			WebBrowser = web;

			// The message set by getPaperList is replaced by a generic one; on failure no card
			// info is loaded and nothing is recognized.
			if (false == getPaperList(out err))
			{
				err = "获取考试图片列表失败";
				web.ExecuteScriptAsync("dxShowMessage('" + err + "')");

				return false;
			}
			web.ExecuteScriptAsync("dxShowMessage('获取考试图片列表完成。')");

			// getCardInfo also rebuilds bigQuestions and smallQuestions, which RecognizeStudent
			// needs, so this call has to come before it.
			CardFlags = getCardInfo();
			WebBrowser.ExecuteScriptAsync("dxShowMessage('获取答题卡信息完成。')");

			RecognizeStudent();

			pics = IDS;

			return true;
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside the quoted literals of the
		/// string-formatted SQL below, e.g. O'Neil becomes O''Neil; null stays null, which
		/// string.Format renders as an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 识别学生成绩
		/// </summary>
		private void RecognizeStudent()
		{
			// Statements are only collected in the loop and executed together at the end, so
			// nothing is written to the database until every pair has been processed.
			List<string> SQLS = new List<string>();
			List<string> SQLS2 = new List<string>();
			int total = doubleList.Count();
			int inindex = 1;

			foreach (DoublePaper item in doubleList)
			{
				// State, TotalScore, scoreError, the page files and StudentNum are read from the
				// pair after this call to build the updates.
				item.RecognizeStudent(bigQuestions, smallQuestions, "");

				// 图片识别状态
				string sql = string.Format("update OriginalPic set State={0},FilePath='{1}' where id={2};", item.State, SqlText(item.PaperA.PaperFile), item.PaperA.PaperID);
				// Both pages of a pair receive the same State value.
				SQLS.Add(sql);

				sql = string.Format("update OriginalPic set State={0},FilePath='{1}'  where id={2};", item.State, SqlText(item.PaperB.PaperFile), item.PaperB.PaperID);
				SQLS.Add(sql);
				// States 3, 4 and 5 mark the student's ScanPic row with StudentState 2 and write
				// no score; only state 6 writes scores, and any other state updates just the two
				// picture rows.
				if (item.State == 3 || item.State == 4 || item.State == 5)
				{
					// 识别存在问题
					sql = string.Format("update ScanPic set StudentState={0} where ExamID='{1}' and StudentNum='{2}';", 2, SqlText(ExamID), SqlText(item.PaperA.StudentNum));
					SQLS.Add(sql);
				}
				else if (item.State == 6)
				{
					// 考生识别状态 4-正常，3-异常
					int ss = item.scoreError ? 3 : 4;

					// Total score and page files are written to ScanPic only for two-page exams;
					// otherwise only the statements from getScoreSQL are added.
					if (Papers == 2)
					{
						sql = string.Format("update ScanPic set StudentState={0},Score={1},Page1='{2}',Page2='{3}' where ExamID='{4}' and StudentNum='{5}';", ss, item.TotalScore, SqlText(item.PaperA.PaperFile), SqlText(item.PaperB.PaperFile), SqlText(ExamID), SqlText(item.PaperA.StudentNum));
						SQLS.Add(sql);
					}

					// 成绩
					SQLS2 = item.getScoreSQL();
					SQLS.AddRange(SQLS2);
				}

				// inindex runs from 1 to total, giving messages such as 3/40.
				WebBrowser.ExecuteScriptAsync(string.Format("dxShowMessage('识别学生{0}成绩完成, {1}/{2}。')", item.PaperA.StudentNum, inindex++, total));
			}

			AccessHelper.ExecuteWithTransaction(SQLS.ToArray());
			SQLS.Clear();
			SQLS2.Clear();
		}

		private bool getPaperList(out string err)
		{
			err = "";
			picList.Clear();

			#region 读卡
			// The scanned count is saved on the Exam row before its page settings are read.
			AccessHelper.ExecuteNonQuery("update Exam set ScanNum=? where ID=? ", new OleDbParameter("@ScanNum", ScanNum), new OleDbParameter("@ID", ExamID));

			string sql = "select Pages,PageSize,BindingLineUsed from Exam where ID=?";
			var dr = AccessHelper.ExecuteReader(sql, new OleDbParameter("@ID", ExamID));
			if (dr.Read())
			{
				// int.Parse throws if Pages or BindingLineUsed is empty or not numeric.
				ExamInfo.Pages = int.Parse(dr["Pages"].ToString());
				ExamInfo.PageSize = dr["PageSize"].ToString();
				ExamInfo.BindingLine = int.Parse(dr["BindingLineUsed"].ToString()) == 1;
			}

			dr.Close();

			// State 1 marks a picture still waiting; ordering by id keeps the two pages of a sheet
			// next to each other.
			string sql2 = "select id,FilePath from OriginalPic where examID=? and state=1 order by id";

			IDS = "";
			bool newp = false;
			dr = AccessHelper.ExecuteReader(sql2, new OleDbParameter("@ExamID", ExamID));
			while (dr.Read())
			{
				// State 2 is set only in memory here; the database rows are moved to state 2
				// further down.
				OriginalPic pic = new OriginalPic
				{
					id = dr["id"].ToString(),
					FilePath = dr["FilePath"].ToString(),
					state = 2
				};
				picList.Add(pic);
				IDS += dr["id"].ToString() + ",";
				newp = true;
			}

			// Drops the trailing comma left by the loop, e.g. "12,13," becomes "12,13".
			IDS = IDS.TrimEnd(',');
			dr.Close();
			// Pages go in pairs. An unpaired last page stays at state 1 for the next run, when its
			// partner has been scanned.
			if (picList.Count % 2 == 1)
			{
				picList.RemoveAt(picList.Count - 1);
				IDS = string.Join(",", picList.Select(p => p.id));
				// With a single pending row the list becomes empty and newp turns false, so the
				// run stops without claiming anything.
				newp = picList.Count > 0;
			}
			if (false == newp)
			{
				err = "未找到待处理的图片。";

				return false;
			}

			WebBrowser.ExecuteScriptAsync("dxShowMessage('获取待处理的图片列表完成。')");

			// Moving the claimed rows to state 2 before recognition keeps a later run, which
			// selects state 1 only, from taking them again.
			AccessHelper.ExecuteNonQuery("update OriginalPic set state=2 where id in (" + IDS + ")");

			doubleList.Clear();
			// The index is advanced by two inside the body, once per pair.
			for (int i = 0; i < picList.Count(); )
			{
				string f1 = picList[i].FilePath;
				// Pages are taken two at a time in id order; picList holds an even count, an
				// unpaired last page having been left for the next run above.
				string f2 = picList[i + 1].FilePath;
				string id1 = picList[i].id;
				string id2 = picList[i + 1].id;

				// The student number is the file-name prefix before the first underscore, e.g.
				// 1001_a.jpg gives 1001; a name without an underscore makes IndexOf return -1 and
				// Substring throw.
				string sn = Path.GetFileName(f1);
				sn = sn.Substring(0, sn.IndexOf("_"));
				i += 2;

				DoublePaper doublePaper = new DoublePaper
				{
					PaperID = sn,
					PaperA = new PaperA3(ExamID, id1, f1, ExamInfo.BindingLine),
					PaperB = new PaperA3(ExamID, id2, f2, ExamInfo.BindingLine),
				};

				doubleList.Add(doublePaper);

				// i has already been advanced, so the counter reads 2/N, 4/N and so on, counting
				// pictures rather than pairs.
				WebBrowser.ExecuteScriptAsync(string.Format("dxShowMessage('识别到学生{0}答题卡图片, {1}/{2}。')", doublePaper.PaperA.StudentNum, i, picList.Count()));
			}
			#endregion

			return true;
		}

		private int getCardInfo()
		{ 
			// 记录区域
			var dr = AccessHelper.ExecuteReader("select * from ECardItem where cardid=? order by sort", new OleDbParameter("@CardID", ExamID));
			List<e_card_item> cardItemList = new List<e_card_item>();
			while (dr.Read())
			{
				// Every numeric column goes through int.Parse or decimal.Parse, so an empty or
				// non-numeric value throws and stops the load.
				e_card_item cardItem = new e_card_item
				{
					ID = dr["ID"].ToString(),
					CardID = dr["CardID"].ToString(),
					PID = dr["PID"].ToString(),
					Level = int.Parse(dr["Level"].ToString()),
					Sort = int.Parse(dr["Sort"].ToString()),
					Name = dr["Name"].ToString(),
					QuestionTypeID = int.Parse(dr["QuestionTypeID"].ToString()),
					QuestionTypeName = dr["QuestionTypeName"].ToString(),
					QuestionCategory = dr["QuestionCategory"].ToString(),
					OptionCount = int.Parse(dr["OptionCount"].ToString()),
					Score = decimal.Parse(dr["Score"].ToString()),
					IsAutoInferred = int.Parse(dr["IsAutoInferred"].ToString()) == 1,
					SubCount = int.Parse(dr["SubCount"].ToString()),
					QuerstionID = dr["QuerstionID"].ToString(),
					IsShowQuestion = int.Parse(dr["IsShowQuestion"].ToString()) == 1,
					IsHalf = int.Parse(dr["IsHalf"].ToString()) == 1,
					CorrectCount = int.Parse(dr["CorrectCount"].ToString()),
					ErrorValue = int.Parse(dr["ErrorValue"].ToString()),
					FinalID = dr["FinalID"].ToString(),
					FinalName = dr["FinalName"].ToString(),
					Info = dr["Info"].ToString(),
					PageID = int.Parse(dr["PageID"].ToString()),
					Topic = dr["Topic"].ToString(),
					Answer = dr["Answer"].ToString()
				};
				cardItemList.Add(cardItem);
			}
			dr.Close();

			// Builds a three-level tree: level-1 items become big questions, items whose PID
			// matches a big question's ID become its small questions, and items whose PID matches
			// a small question's ID become its sub questions; each level rescans the whole list.
			bigQuestions.Clear();
			foreach (e_card_item item in cardItemList)
			{
				if (item.Level == 1)
				{
					List<SmallQuestion> sq = new List<SmallQuestion>();
					foreach (e_card_item item2 in cardItemList)
					{
						if (item2.PID == item.ID)
						{
							List<SubQuestion> ssq = new List<SubQuestion>();
							foreach (e_card_item item3 in cardItemList)
							{
								if (item3.PID == item2.ID)
								{
									SubQuestion ssqs = new SubQuestion
									{
										QuerstionID = item3.QuerstionID,
										Level = item3.Level,
										Score = (double)item3.Score,
										IsHalf = item3.IsHalf,
										IsShowQuestion = item3.IsShowQuestion,
										IsAutoInferred = item3.IsAutoInferred,
										SubCount = item3.SubCount,
										PageID = item3.PageID,
										Sort = item3.Sort,
										Answer = item3.Answer,
										AnswerFiles = new List<string>(),
										ActualScore = 0
									};
									ssq.Add(ssqs);
								}
							}

							SmallQuestion smallq = new SmallQuestion
							{
								CardItemID = item2.ID,
								PID = item2.PID,
								QuerstionID = item2.QuerstionID,
								Level = item2.Level,
								Score = (double)item2.Score,
								IsHalf = item2.IsHalf,
								IsShowQuestion = item2.IsShowQuestion,

								IsAutoInferred = item2.IsAutoInferred,
								CorrectCount = item2.CorrectCount,
								ErrorValue = item2.ErrorValue,
								SubCount = item2.SubCount,
								PageID = item2.PageID,
								Sort = item2.Sort,
								Answer = item2.Answer,
								FinalID = item2.FinalID,
								FinalName = item2.FinalName,
								AnswerFiles = new List<string>(),
								ActualScore = 0.0,
								SubQuestions = ssq
							};
							sq.Add(smallq);
						}
					}

					BigQuestionItem biq = new BigQuestionItem
					{
						CardItemID = item.ID,
						PID = item.PID,
						Level = item.Level,
						Name = item.Name,
						Info = item.Info,
						QuestionTypeID = item.QuestionTypeID,
						QuestionTypeName = item.QuestionTypeName,
						QuestionCategory = item.QuestionCategory,
						Sort = item.Sort,
						OptionCount = item.OptionCount,
						SmallQuestions = sq,
						AnswerFiles = new List<string>(),
						FinalID = item.FinalID,
						FinalName = item.FinalName,
						SubCount = item.SubCount,
						Score = (double)item.Score,

						IsAutoInferred = item.IsAutoInferred,
						CorrectCount = item.CorrectCount,
						ErrorValue = item.ErrorValue
					};
					bigQuestions.Add(biq);
				}
			}

			// Choice-type questions need two flags per started group of 20, e.g. 25 small
			// questions give ceil(1.25)=2 groups and 4 flags; essay and material add one per small
			// question; fill adds one per started pair, e.g. 5 give 3; other categories add
			// nothing.
			int flagCount = 0;
			int essay = 0;
			foreach (BigQuestionItem bq in bigQuestions)
			{
				if (bq.QuestionCategory == "choice" || bq.QuestionCategory == "single_choice" || bq.QuestionCategory == "uncertain_choice" || bq.QuestionCategory == "determine")
				{
					flagCount += (int)Math.Ceiling((double)bq.SmallQuestions.Count() / 20) * 2;
				}
				else if (bq.QuestionCategory == "essay" || bq.QuestionCategory == "material")
				{
					flagCount += bq.SmallQuestions.Count();
					essay = 1;
				}
				else if (bq.QuestionCategory == "fill")
				{
					flagCount += (int)Math.Ceiling((double)bq.SmallQuestions.Count() / 2);
				}
			}

			// One extra flag is added once if any essay or material question exists, however many
			// there are.
			flagCount += essay;

			// The total small-question count is passed to each pair's RecognizeStudent.
			smallQuestions = 0;
			foreach (BigQuestionItem item in bigQuestions)
			{
				smallQuestions += item.SmallQuestions.Count;
			}

			return flagCount;
		}
	}

	/// <summary>
	/// One OriginalPic row: its id, image path and processing state.
	/// </summary>
	public class OriginalPic
	{
		public string id;
		public string FilePath;
		public int state;
	}

	/// <summary>
	/// 选择题评分
	/// </summary>
	public class SelectAnswerEntity
	{
		/// <summary>
		/// 正确标记
		/// </summary>
		private const string Flag_Right = "√";
		/// <summary>
		/// 错误标记
		/// </summary>
		private const string Flag_Error = "×";

		/// <summary>
		/// 试题序号
		/// </summary>
		public int Num { get; set; }
		/// <summary>
		/// 试题选项个数
		/// </summary>
		private int Option { get; set; }
		/// <summary>
		/// 试题选择情况
		/// </summary>
		private bool[] Vals { get; set; }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="iNum">题目序号</param>
		/// <param name="iOption">选项个数</param>
		public SelectAnswerEntity(int iNum, int iOption)
		{
			this.Num = iNum;
			this.Option = iOption;
			// One slot per option; a negative option count makes the array allocation throw.
			Vals = new bool[Option];
			for (int i = 0; i < this.Option; i++)
			{
				Vals[i] = false;
			}
		}
		/// <summary>
		/// Returns the zero-based indexes of the marked options, e.g. options 0 and 2 give "0,2",
		/// and an empty string when none are marked.
		/// </summary>
		public string GetVals()
		{
			string ret = "";
			for (int i = 0; i < this.Option; i++)
			{
				if (Vals[i])
				{
					ret += i + ",";
				}
			}

			return ret.TrimEnd(',');
		}
		/// <summary>
		/// 设置选中标志
		/// </summary>
		/// <param name="val">编号</param>
		public void SetVal(string val)
		{
			// int.Parse throws on non-numeric text; an index at or above the option count is
			// ignored, while a negative one throws when used as the array index.
			int ia = int.Parse(val);
			if (ia < this.Option)
			{
				Vals[ia] = true;
			}
		}
	}

	/// <summary>
	/// 学生成绩
	/// </summary>
	public class StudentScore
	{
		/// <summary>
		/// 学生ID
		/// </summary>
		public string ID { get; set; }
		/// <summary>
		/// 学生ID
		/// </summary>
		public string StudentID { get; set; }
		/// <summary>
		/// 学生姓名
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 选项
		/// </summary>
		public string OptionID { get; set; }
		/// <summary>
		/// 选项对应的父类选项
		/// </summary>
		public string POptionID { get; set; }
		/// <summary>
		/// 选项级别
		/// </summary>
		public string OptionLevel { get; set; }
		/// <summary>
		/// 标准分数
		/// </summary>
		public string StandardScore { get; set; }
		/// <summary>
		/// 扫描分数
		/// </summary>
		public string ScanScore { get; set; }
		/// <summary>
		/// 是否半批
		/// </summary>
		public string IsHalf { get; set; }
		/// <summary>
		/// 子试题数量
		/// </summary>
		public string SubCount { get; set; }
		/// <summary>
		/// 题序
		/// </summary>
		public string Sort { get; set; }
		/// <summary>
		/// 试题包含的图片序列
		/// </summary>
		public string AnswerFile { get; set; }
	}
}
