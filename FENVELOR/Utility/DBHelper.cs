/*
 * Keeps two embedded iBoxDB databases in a data folder under the working directory. Database 1
 * holds reference tables such as areas, stage-subjects, books and chapters; database 2 holds user
 * state: login info, baskets, scan records and key/value settings. A lazily created singleton
 * registers every table with its key column, then opens an AutoBox per database, and all other
 * members go through those two AutoBoxes. Reads select rows, filter, group or sort them in memory
 * with LINQ, and mostly return Newtonsoft.Json strings. Most writes open a Cube, delete the rows
 * being replaced, insert the new row and commit once.
 */
using BRIRAZO.DB;
using BRIRAZO.Utility;
using iBoxDB.LocalServer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using FENVELOR.Entity;

namespace FENVELOR.Utility
{
    /// <summary>
    /// Dispose releases both database servers. The reference-side fields (dbB, dbServerB) serve
    /// lookups; the user-side fields (dbU, dbServerU) serve login, basket, scan and config data.
    /// </summary>
    public class DBHelper : IDisposable
    {
        /// <summary>
        /// Each DB server is configured once with EnsureTable and then yields the AutoBox stored in
        /// the matching dbB or dbU field.
        /// </summary>
        private DB dbServerB = null;
        private DB dbServerU = null;
        private DB.AutoBox dbB;
        private DB.AutoBox dbU;
        private bool isDisposed = false;
        /// <summary>
        /// Created on the first read of Instance and reused afterwards; creating it opens both
        /// databases, so the first access also creates the data folder.
        /// </summary>
        private static DBHelper _DBHelper;
        public static DBHelper Instance
        {
            get
            {
                if (_DBHelper == null)
                {
                    _DBHelper = new DBHelper();
                }
                return _DBHelper;
            }
        }
        /// <summary>
        /// Distinct ids let both databases share the same root folder without colliding.
        /// </summary>
        private int dbIDB = 1;
        private int dbIDU = 2;
        /// <summary>
        /// Built from Environment.CurrentDirectory when the object is created, so the location
        /// follows the process working directory, not the executable's folder.
        /// </summary>
        private string dbPath = string.Format("{0}/data/", Environment.CurrentDirectory);
        /// <summary>
        /// The folder must exist before DB.Root points at it; InitB runs before InitU, and neither
        /// depends on the other.
        /// </summary>
        public DBHelper()
        {
            if (!System.IO.Directory.Exists(dbPath))
            {
                System.IO.Directory.CreateDirectory(dbPath);
            }
            InitB();
            InitU();
        }

        /// <summary>
        /// Tables must be registered on the config before Open. Each EnsureTable call names the
        /// table, maps it to an entity type and picks the key field that Bind(table, key), Update
        /// and Delete use later.
        /// </summary>
        private void InitB()
        {
            // Root is set again in each Init method so InitB still works when DbBase calls it
            // alone after Dispose.
            DB.Root(dbPath);
            dbServerB = new DB(dbIDB, "");

            var config = this.dbServerB.GetConfig();
            // sys_table is keyed by TableID; every other reference table here is keyed by ID.
            config.EnsureTable<sys_table>("sys_table", "TableID");

            config.EnsureTable<code_area>("code_area", "ID");
            config.EnsureTable<code_learning_stage>("code_learning_stage", "ID");

            config.EnsureTable<code_learning_stage_subject>("code_learning_stage_subject", "ID");

            config.EnsureTable<code_notify_category>("code_notify_category", "ID");
            config.EnsureTable<code_question_ability>("code_question_ability", "ID");

            config.EnsureTable<code_question_difficalt>("code_question_difficalt", "ID");
            config.EnsureTable<code_school_level>("code_school_level", "ID");
            config.EnsureTable<code_subject>("code_subject", "ID");
            config.EnsureTable<code_tag>("code_tag", "ID");
            config.EnsureTable<code_teacher_level>("code_teacher_level", "ID");
            config.EnsureTable<code_exam_template>("code_exam_template", "ID");
            config.EnsureTable<BRIRAZO.DB.mt_reference_book>("mt_reference_book", "ID");
            config.EnsureTable<BRIRAZO.DB.mt_reference_chapter>("mt_reference_chapter", "ID");
            config.EnsureTable<BRIRAZO.DB.mt_book>("mt_book", "ID");
            config.EnsureTable<BRIRAZO.DB.mt_chapter>("mt_chapter", "ID");   
            config.EnsureTable<BRIRAZO.DB.mt_bookversion>("mt_bookversion", "ID");
            config.EnsureTable<BRIRAZO.DB.mt_stagesubject_questiontype>("mt_stagesubject_questiontype", "ID");
            config.EnsureTable<BRIRAZO.DB.mt_area_book>("mt_area_book", "ID");
            // Open finishes the configuration; dbB is the handle all reference queries use.
            dbB = dbServerB.Open();
        }

        private void InitU()
        {
            DB.Root(dbPath);
            dbServerU = new DB(dbIDU, "");

            var config = this.dbServerU.GetConfig();
            // Login rows are keyed by UserName, so renaming a user means deleting the old key and
            // inserting anew, which SaveUserInfo does.
            config.EnsureTable<TeacherLoginInfo>("TeacherLoginInfo", "UserName");
            config.EnsureTable<BasketInfo>("BasketInfo", "ID");
            config.EnsureTable<ScanInfo>("ScanInfo", "ID");

            // Settings are keyed by Key, the value UpdateSysConfig deletes by before inserting.
            config.EnsureTable<Sys_Config>("Sys_Config", "Key");
            dbU = dbServerU.Open();
        }

        /// <summary>
        /// Rebuilds the reference database when Dispose has cleared it, then calls Open again and
        /// stores the new AutoBox in dbB before returning it. The user database is not rebuilt
        /// here.
        /// </summary>
        public static DB.AutoBox DbBase()
        {
            if (Instance.dbServerB == null || Instance.dbB == null)
            {
                Instance.InitB();
            }
            Instance.dbB = Instance.dbServerB.Open();
            return Instance.dbB;
        }
        

        /// <summary>
        /// Disposes both servers and clears all four handles. Later calls do nothing more, because
        /// isDisposed stays true. The static singleton still points at this object afterwards.
        /// </summary>
        public void Dispose()
        {
            if (!this.isDisposed)
            {
                if (this.dbServerB != null)
                {
                    this.dbServerB.Dispose();
                }
                this.dbServerB = null;               
                this.dbB = null;
                if (this.dbServerU != null)
                {
                    this.dbServerU.Dispose();
                }
                this.dbServerU = null;               
                this.dbU = null;               
            }
            this.isDisposed = true;
        }


        /// <summary>
        /// Returns null when no row has this numeric ID.
        /// </summary>
        public code_learning_stage_subject getCodeLearningStageSubject(int keyValue)
        {
            return dbB.Select<code_learning_stage_subject>("from code_learning_stage_subject where ID==?", keyValue).FirstOrDefault();
        }

        /// <summary>
        /// Looks up a tag row by its string ID and returns null when none matches; GetResourceType
        /// and GetExamType call it with fixed keys.
        /// </summary>
        public code_tag getCodeTag(string keyValue)
        {
            List<code_tag> result = dbB.Select<code_tag>("from code_tag where ID==?", keyValue);
            if (result != null && result.Count() != 0)
            {
                return result.First();
            }
            return null;
        }

        /// <summary>
        /// Returns the scan row with this ID, or null when there is none.
        /// </summary>
        public BRIRAZO.DB.ScanInfo getScanInfo(string keyValue)
        {
            List<BRIRAZO.DB.ScanInfo> result = dbU.Select<ScanInfo>("from ScanInfo where ID==?", keyValue);
            if (result != null && result.Count() != 0)
            {
                return result.First();
            }
            return null;
        }

        /// <summary>
        /// Loads the scan, replaces its WordsAbbyy text and writes it back. The result is a JSON
        /// object with IsSuccess and Message; IsSuccess is false and nothing is written when no
        /// scan has the ID.
        /// </summary>
        public string updateAbbyyContent(string keyValue, string abbyyWords)
        {
            List<BRIRAZO.DB.ScanInfo> result = dbU.Select<ScanInfo>("from ScanInfo where ID==?", keyValue);
            if (result == null || !result.Any())
            {
                return JsonConvert.SerializeObject(new { IsSuccess = false, Message = "未找到指定的扫描图片" });
            }
            BRIRAZO.DB.ScanInfo entity = result.First();
            entity.WordsAbbyy = abbyyWords;
            // Update on the bound table finds the stored row by the entity's ID key, so the ID
            // read above must be left unchanged.
            using (IBox box = dbU.Cube())
            {
                box.Bind("ScanInfo").Update(entity);
                box.Commit();
            }
            return JsonConvert.SerializeObject(new { IsSuccess = true, Message = "更新成功" });

        }

        /// <summary>
        /// Returns null when the key has no stored setting.
        /// </summary>
        public Sys_Config GetSysConfig(string keyValue)
        {
            List<Sys_Config> result = dbU.Select<Sys_Config>("from Sys_Config where Key==?", keyValue);
            if (result != null && result.Count() != 0)
            {
                return result.First();
            }
            return null;
        }

        /// <summary>
        /// A key that does not parse as an integer leaves id at 0. For example, "abc" searches for
        /// ID 0. The result is an empty string when no stage matches.
        /// </summary>
        public string GetLearningStageName(string key)
        {
            var id = 0;
            int.TryParse(key, out id);
            List<code_learning_stage> result = dbB.Select<code_learning_stage>("from code_learning_stage where ID==?", id);
            if (result != null && result.Count() != 0)
            {
                return result.First().Name;
            }
            return "";
        }

        /// <summary>
        /// Replaces a setting in two steps. The AutoBox Delete removes any row with this key on its
        /// own, and the insert is then committed in a separate cube. The method reports success
        /// without checking either step.
        /// </summary>
        public string UpdateSysConfig(string key,string value)
        {
            dbU.Delete("Sys_Config", key);
            Sys_Config entity = new Sys_Config
            {
                Key = key,
                Value = value
            };          
            using(IBox box=dbU.Cube())
            {
                box.Bind("Sys_Config").Insert(entity);
                box.Commit();
            }
            return JsonConvert.SerializeObject(new { IsSuccess = true, Message = "更新成功" });
        }

        /// <summary>
        /// Loads every reference chapter and keeps those whose ID starts with the given prefix. For
        /// example, "0102" keeps "010203" but not "0201". Results are sorted by the ID string.
        /// </summary>
        public string GetReferenceChapterList(string data)
        {
            var list = dbB.Select<mt_reference_chapter>("from mt_reference_chapter").Where(w => w.ID.StartsWith(data)).OrderBy(b => b.ID);
            return JsonConvert.SerializeObject(list);
        }

        /// <summary>
        /// Expects JSON with LearningStageSubjectID, Grade and KeyWord; a missing key fails at
        /// ToString. A non-empty Grade takes precedence over the stage-subject filter. KeyWord then
        /// narrows the result to names containing it. The result is an empty string when the first
        /// filter matches nothing, and a JSON array otherwise.
        /// </summary>
        public string GetReferenceList(string data)
        {
            JObject json = (JObject)JsonConvert.DeserializeObject(data);
            string learningStageSubjectID = json["LearningStageSubjectID"].ToString();
            // Convert.ToInt16 throws for values outside -32768..32767, as well as for non-numeric
            // text.
            int iStageSubjectID = Convert.ToInt16(learningStageSubjectID);
            string Grade = json["Grade"].ToString();
            string KeyWord = json["KeyWord"].ToString();
            var list = dbB.Select<mt_reference_book>("from mt_reference_book");
            IEnumerable<mt_reference_book> sublist;
            if(!string.IsNullOrEmpty(Grade))
            {
                sublist = list.Where(w => w.Grade == Grade);
            }
            else
            {
                sublist = list.Where(w => w.StageSubjectID == iStageSubjectID);
            }
            // sublist is a deferred query; Count() runs it here, and the loop or serializer below
            // runs it again.
            if(sublist.Count()==0)
            {
                return "";
            }
            if (!string.IsNullOrEmpty(KeyWord))
            {
                List<mt_reference_book> retList = new List<mt_reference_book>();
                foreach(var book in sublist)
                {
                    if (book.Name.IndexOf(KeyWord) > -1)
                    {
                        retList.Add(book);
                    }
                }
                return JsonConvert.SerializeObject(retList);
            }
            else
            {
                return JsonConvert.SerializeObject(sublist);
            }
        }

        /// <summary>
        /// Clears every login row and every scan row, using one commit per table, and always
        /// returns true when nothing throws.
        /// </summary>
        public bool DeleteUserInfo()
        {
            List<TeacherLoginInfo> result = dbU.Select<TeacherLoginInfo>("from TeacherLoginInfo");
            using (IBox box = dbU.Cube())
            {
                foreach (var userinfo in result)
                {
                    // Binding with the UserName key deletes that exact row.
                    box.Bind("TeacherLoginInfo", userinfo.UserName).Delete();
                }
                box.Commit();
            }
            var list = dbU.Select<BRIRAZO.DB.ScanInfo>("from ScanInfo");
            using (IBox box = dbU.Cube())
            {
                foreach (var scan in list)
                {
                    // Scans are deleted by their ID key, the key registered in InitU.
                    box.Bind("ScanInfo", scan.ID).Delete();
                }
                box.Commit();
            }
            return true;
        }

        public string GetExamTemplate()
        {
            var list = dbB.Select<code_exam_template>("from code_exam_template");
            return JsonConvert.SerializeObject(list);
        }

        /// <summary>
        /// Serializes one tag row, or the text "null" when the tag is missing.
        /// </summary>
        public string GetResourceType()
        {
            var result = this.getCodeTag("资料分类");
            return JsonConvert.SerializeObject(result);
        }
        public string GetExamType()
        {
            var result = this.getCodeTag("试题分类");
            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// Replaces the current teacher's basket for one stage subject. Every existing row for that
        /// user and stage subject is deleted and a new row with a fresh hyphen-free ID is inserted,
        /// in one commit. A non-numeric StageSubjectID throws before anything is written.
        /// </summary>
        public bool UpdateBasketContent(string StageSubjectID, string data)
        {
            int intStageSubjectID = int.Parse(StageSubjectID);
            var entity = new BasketInfo
            {
                ID = IDHelper.GetGuidString().Replace("-", ""),
                UserID = Global.currentTeacher.Teacher.ID,
                StageSubjectID = intStageSubjectID,
                Content = data
            };
            // & joins the two conditions, so a row must match both the user and the stage subject.
            List<BRIRAZO.DB.BasketInfo> list = dbU.Select<BasketInfo>("from BasketInfo where UserID==? & StageSubjectID==?", Global.currentTeacher.Teacher.ID, intStageSubjectID);
            using (IBox box = dbU.Cube())
            {
                foreach (var item in list)
                {
                    box.Bind("BasketInfo", item.ID).Delete();
                }
                box.Bind("BasketInfo").Insert(entity);
                box.Commit();
            }
            return true;
        }

        /// <summary>
        /// Does the same as the overload above, but reads the stage subject from the
        /// LearningStageSubjectID field of the JSON and stores the whole JSON text as the basket
        /// content.
        /// </summary>
        public bool UpdateBasketContent(string data)
        {
            var json = (JObject)JsonConvert.DeserializeObject(data);
            string learningStageSubjectID = json["LearningStageSubjectID"].ToString();
            int intStageSubjectID = int.Parse(learningStageSubjectID);
            var entity = new BasketInfo
            {
                ID = IDHelper.GetGuidString().Replace("-", ""),
                UserID = Global.currentTeacher.Teacher.ID,
                StageSubjectID = intStageSubjectID,
                Content = data
            };
            List<BRIRAZO.DB.BasketInfo> list = dbU.Select<BasketInfo>("from BasketInfo where UserID==? & StageSubjectID==?", Global.currentTeacher.Teacher.ID, intStageSubjectID);
            using (IBox box = dbU.Cube())
            {
                foreach (var item in list)
                {
                    box.Bind("BasketInfo", item.ID).Delete();
                }
                box.Bind("BasketInfo").Insert(entity);
                box.Commit();
            }
            return true;
        }

        /// <summary>
        /// Returns the stored content of the first basket for the current teacher and stage
        /// subject. When none exists, it builds an empty default basket named after the stage and
        /// subject, stores it, and returns its JSON. The result is null, with nothing stored, when
        /// the stage subject itself is unknown.
        /// </summary>
        public string GetBasketContent(string StageSubjectID)
        {
            int intStageSubjectID = int.Parse(StageSubjectID);
            List<BRIRAZO.DB.BasketInfo> list = dbU.Select<BasketInfo>("from BasketInfo where UserID==? & StageSubjectID==?", Global.currentTeacher.Teacher.ID, intStageSubjectID);
            if (list.Count() > 0)
            {
                return list[0].Content;
            }
            else
            {
                var learningStageSubject = this.getCodeLearningStageSubject(intStageSubjectID);
                if (learningStageSubject == null)
                {
                    return null;
                }
                Basket basket = new Basket()
                {
                    Name = "",
                    LearningStageSubjectID = StageSubjectID,
                    LearningStageSubjectName = (learningStageSubject.LearningStageName + learningStageSubject.SubjectName),
                    Difficulty = 0,
                    MainTitleUsed = true,
                    MainTitle = "",
                    SubTitleUsed = false,
                    SubTitle = "",
                    BindingLineUsed = false,
                    SecurityMarkUsed = false,
                    SecurityMark = "",
                    ExamInfoUsed = false,
                    ExamInfo = "",
                    ExamineeInfoUsed = false,
                    ExamineeInfo = "",
                    ScoreBarUsed = false,
                    AttentionsUsed = false,
                    Attentions = "",
                    SectionUsed = false,
                    Section1Title = "",
                    Section1Description = "",
                    Section2Title = "",
                    Section2Description = "",
                    BigQuestionsUsed = false,
                    BigScoreUsed = false,
                    AnswerMainTitleUsed = false,
                    AnswerMainTitle = "",
                    AnswerSubTitleUsed = false,
                    AnswerSubTitle = "",
                    AnalysisMainTitleUsed = false,
                    AnalysisMainTitle = "",
                    Point = 0,
                    Price = 0,
                    PageSize = "A4",
                    PageDirection = 2,
                    PageColumn = 1,
                    Password = "",
                    Parts = new List<BasketPart>()
                };
                var content = JsonConvert.SerializeObject(basket);
                var entity = new BasketInfo
                {
                    ID = IDHelper.GetGuidString().Replace("-", ""),
                    UserID = Global.currentTeacher.Teacher.ID,
                    StageSubjectID = int.Parse(StageSubjectID),
                    Content = content
                };
                list.Add(entity);
                // Inserted straight through the AutoBox, so the next call finds this row and
                // returns its content.
                dbU.Insert<BasketInfo>("BasketInfo", entity);
                return content;
            }
        }

        /// <summary>
        /// The success JSON is built before the delete and returned whether or not any row matched
        /// ScanID.
        /// </summary>
        public string DeleteScan(string ScanID)
        {
            string sResult = JsonConvert.SerializeObject(new ReturnBackBaseEntity()
            {
                IsSuccess = true,
                Message = "删除成功"

            });
            List<BRIRAZO.DB.ScanInfo> list = dbU.Select<ScanInfo>("from ScanInfo where ID==?", ScanID);
            using (IBox box = dbU.Cube())
            {
                foreach (var item in list)
                {
                    box.Bind("ScanInfo", item.ID).Delete();
                }
                box.Commit();
            }
            return sResult;
        }

        /// <summary>
        /// Deletes the scan with this ID using the same steps as DeleteScan, but returns true
        /// instead of JSON.
        /// </summary>
        public bool DeleteScanRecord(string ScanID)
        {
            List<BRIRAZO.DB.ScanInfo> list = dbU.Select<ScanInfo>("from ScanInfo where ID==?", ScanID);
            using (IBox box = dbU.Cube())
            {
                foreach (var item in list)
                {
                    box.Bind("ScanInfo", item.ID).Delete();
                }
                box.Commit();
            }
            return true;
        }

        /// <summary>
        /// Stores the scan under its ID key in the user database.
        /// </summary>
        public void InsertScan(ScanInfo scanInfo)
        {
            dbU.Insert<ScanInfo>("ScanInfo", scanInfo);
        }

        /// <summary>
        /// Returns all scans as JSON. When a scan's file exists and can be read, FilePath is
        /// replaced with a base64 data URI labelled image/jpg. A file that fails to read keeps its
        /// plain path. The change is only serialized and never written back to the database.
        /// </summary>
        public string getScanList()
        {
            List<BRIRAZO.DB.ScanInfo> list = dbU.Select<ScanInfo>("from ScanInfo");
            List<BRIRAZO.DB.ScanInfo> returnlist = new List<ScanInfo>();
            if (list != null && list.Count > 0)
            {
                foreach (var s in list)
                {
                    if (System.IO.File.Exists(s.FilePath))
                    {
                        System.IO.FileStream fs = null;
                        try
                        {
                            // FileShare.ReadWrite allows the read while another process still has
                            // the file open for writing.
                            fs = new System.IO.FileStream(s.FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                            byte[] bytes = new byte[fs.Length];
                            fs.Read(bytes, 0, bytes.Length);

                            s.FilePath = "data:image/jpg;base64," + Convert.ToBase64String(bytes);
                            fs.Close();
                        }
                        catch (Exception)
                        {
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }
                    }
                    returnlist.Add(s);
                }
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(returnlist);
        }

        /// <summary>
        /// Groups the stage subject's books by version, so each version ID and name appears once,
        /// with the ID converted to a string.
        /// </summary>
        public string JsonMTBookVersion(int StageSubjectID)
        {

            var mtBooks = dbB.Select<mt_book>("from mt_book where StageSubjectID==?", StageSubjectID);
            if (mtBooks == null)
            {
                return null;
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(mtBooks.GroupBy(g => new { g.VersionID, g.VersionName }).Select(s => new FENVELOR.Entity.IDSValueEntity() { ID = s.Key.VersionID.ToString(), FullName = s.Key.VersionName }));

        }

        /// <summary>
        /// Loads the stored login, or the blank default when there is none, sets the new password
        /// from Global and saves it through SaveUserInfo.
        /// </summary>
        public void UpdateUserPwd()
        {
            TeacherLoginInfo info = getUserInfo();
            info.Password = Global.NewPassword;
            SaveUserInfo(info);
        }

        /// <summary>
        /// Because UserName is the key, SaveUserInfo's delete-all-then-insert is what keeps a
        /// renamed account from leaving its old row behind.
        /// </summary>
        public void UpdateUserAccount()
        {
            TeacherLoginInfo info = getUserInfo();
            info.UserName = Global.currentTeacher.Teacher.Account;
            SaveUserInfo(info);
        }

        /// <summary>
        /// Text that does not parse becomes 0 for either ID, which then matches only books stored
        /// with 0.
        /// </summary>
        public string JsonMTBook(string StageSubjectID, string PublisherID)
        {
            var stageSubjectID = 0;
            int.TryParse(StageSubjectID, out stageSubjectID);
            var publisherID = 0;
            int.TryParse(PublisherID, out publisherID);
            var mtBooks = dbB.Select<mt_book>("from mt_book where StageSubjectID==? & VersionID==?", stageSubjectID, publisherID);

            return JsonConvert.SerializeObject(mtBooks);
        }

        /// <summary>
        /// Finds the book, then returns all books sharing its stage subject and version. For
        /// example, a book with StageSubjectID 12 and VersionID 3 yields JsonMTBook("12", "3"). The
        /// result is an empty string when the ID is unknown.
        /// </summary>
        public string JsonMTBookByID(string bookID)
        {
            var mtbooks = dbB.Select<mt_book>("from mt_book where ID==?", bookID);
            if (mtbooks == null || mtbooks.Count == 0)
            {
                return "";
            }
            if (mtbooks != null)
            {
                return JsonMTBook(mtbooks.First().StageSubjectID.ToString(), mtbooks.First().VersionID.ToString());
            }
            return "";
        }
        /// <summary>
        /// Keeps the book's chapters whose Kind is below 3, sorted by Sort.
        /// </summary>
        public string JsonMTChapter(string bookID)
        {
            var mtChapters = dbB.Select<mt_chapter>("from mt_chapter where BookID==? & Kind<?", bookID, 3);
            if (mtChapters == null)
            {
                return "";
            }

            return JsonConvert.SerializeObject(mtChapters.OrderBy(b => b.Sort));
        }


        /// <summary>
        /// Reference lists are loaded whole and ordered by ID in memory before serializing.
        /// </summary>
        public string JsonArea()
        {
            var list = this.dbB.Select<code_area>("from code_area");

            return JsonConvert.SerializeObject(list.OrderBy(b => b.ID));
        }

        public string JsonStageSubjectAll()
        {
            var list = this.dbB.Select<code_learning_stage_subject>("from code_learning_stage_subject");

            return JsonConvert.SerializeObject(list.OrderBy(b => b.ID));
        }

        public string JsonQuestionDifficalt()
        {
            var list = this.dbB.Select<code_question_difficalt>("from code_question_difficalt");

            return JsonConvert.SerializeObject(list.OrderBy(b => b.ID));
        }

        /// <summary>
        /// int.Parse sits inside the deferred Where, so it runs once per row during serialization.
        /// A non-numeric id throws only when the table has rows.
        /// </summary>
        public string JsonQuestionAbility(string StageSubjectid)
        {

            var list = this.dbB.Select<code_question_ability>("from code_question_ability").Where(w => w.LearningStageSubjectID == int.Parse(StageSubjectid));

            return JsonConvert.SerializeObject(list);

        }

        /// <summary>
        /// An unparseable id becomes 0; the matching types are sorted by Sort.
        /// </summary>
        public string JsonQuestionType(string StageSubjectid)
        {
            var stagesubjectid = 0;
            int.TryParse(StageSubjectid, out stagesubjectid);
            var types = dbB.Select<mt_stagesubject_questiontype>("from mt_stagesubject_questiontype where StageSubjectID==?", stagesubjectid);
            if (types == null)
            {
                return null;
            }
            return JsonConvert.SerializeObject(types.OrderBy(b => b.Sort));
        }

        /// <summary>
        /// Splits stage subjects on the current teacher's SchoolID. The one listed school gets rows
        /// with LearningStageID 50 or more; every other school gets those below 50. Each name joins
        /// the stage name and the subject name.
        /// </summary>
        public string JsonStageSubject()
        {
            var learningStageSubjects = this.dbB.Select<code_learning_stage_subject>("from code_learning_stage_subject");
            IList<BRIRAZO.DB.code_learning_stage_subject> learningStageSubjectsNew = null;
            if (Global.currentTeacher.SchoolID != "999999373")
            {
                learningStageSubjectsNew = learningStageSubjects.Where(w => w.LearningStageID < 50).ToList();
            }
            else
            {
                learningStageSubjectsNew = learningStageSubjects.Where(w => w.LearningStageID >= 50).ToList();
            }

            IList<FENVELOR.Entity.IDValueEntity> idValueEntities = new List<FENVELOR.Entity.IDValueEntity>();
            foreach (var learningStageSubject in learningStageSubjectsNew)
            {
                var idvalueEntity = new FENVELOR.Entity.IDValueEntity()
                {
                    ID = learningStageSubject.ID,
                    Name = learningStageSubject.LearningStageName + learningStageSubject.SubjectName
                };
                idValueEntities.Add(idvalueEntity);
            }

            return (JsonConvert.SerializeObject(idValueEntities.OrderBy(b => b.ID)));

        }

        /// <summary>
        /// Finds the stage subject's books flagged 1, then returns the versions used by those
        /// books, sorted by Sort. The result is null when no flagged book exists.
        /// </summary>
        public string JsonMTBookPublisher(int? areaid, int stageSubjectID)
        {
            var mtBooks = dbB.Select<mt_book>("from mt_book where StageSubjectID==? & flag==?", stageSubjectID, 1);

            if (mtBooks == null || !mtBooks.Any())
            {
                return null;
            }
            var list = dbB.Select<mt_bookversion>("from mt_bookversion").Where(s => mtBooks.Select(a => a.VersionID).Contains(s.ID)).OrderBy(s => s.Sort);

            if (list == null)
            {
                return null;
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(list);


        }

        /// <summary>
        /// Projects the stage subject's flagged books of one version into TextBookFull rows. Each
        /// name joins the stage-subject name and the version name, and Sort is fixed at 1.
        /// </summary>
        public string JsonMTBookFull(int? areaid, int stageSubjectID, int versionID)
        {
            var mtBooks = dbB.Select<mt_book>("from mt_book where StageSubjectID==? & VersionID==? & flag==?", stageSubjectID, versionID, 1);
            if (mtBooks == null)
            {
                return null;
            }
            var list = mtBooks.Select(s => new BRIRAZO.DB.TextBookFull()
            {
                ID = s.ID,
                Name = s.StageSubjectName + s.VersionName,
                LearningStageSubjectID=s.StageSubjectID.ToString(),
                LearningStageSubjectName=s.StageSubjectName,
                PublisherID=s.VersionID.ToString(),
                PublisherName=s.VersionName,
                BlockName=s.BlockName,
                Sort=1
            });
            return Newtonsoft.Json.JsonConvert.SerializeObject(list);


        }

        /// <summary>
        /// Uses the same projection as JsonMTBookFull, but with no version or flag filter.
        /// </summary>
        public string JsonMTBookFullNoVersion(int? areaid, int stageSubjectID)
        {
            var mtBooks = dbB.Select<mt_book>("from mt_book where StageSubjectID==?", stageSubjectID);
            if (mtBooks == null)
            {
                return null;
            }
            var list = mtBooks.Select(s => new BRIRAZO.DB.TextBookFull()
            {
                ID = s.ID,
                Name = s.StageSubjectName + s.VersionName,
                LearningStageSubjectID = s.StageSubjectID.ToString(),
                LearningStageSubjectName = s.StageSubjectName,
                PublisherID = s.VersionID.ToString(),
                PublisherName = s.VersionName,
                BlockName = s.BlockName,
                Sort = 1
            });
            return Newtonsoft.Json.JsonConvert.SerializeObject(list);


        }

        /// <summary>
        /// Returns each stage subject that has at least one book, once, sorted by ID.
        /// </summary>
        public string JsonMTBookStageSubject()
        {
            var list = dbB.Select<mt_book>("from mt_book");
            if (list == null)
            {
                return null;
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(list.GroupBy(g => new { g.StageSubjectID, g.StageSubjectName }).Select(s => new FENVELOR.Entity.IDValueEntity() { ID = s.Key.StageSubjectID, Name = s.Key.StageSubjectName }).OrderBy(s => s.ID));

        }

        /// <summary>
        /// Checks Global.SchoolID, not the teacher's SchoolID. The listed school gets stage
        /// subjects above 5000 and all others get those below 5000, so ID 5000 itself appears in
        /// neither list.
        /// </summary>
        public string JsonMTBookStageSubject(bool isHigh, bool isMiddle, bool isPrimary)
        {
            var list = dbB.Select<mt_book>("from mt_book");
            if (list == null)
            {
                return null;
            }
            if (Global.SchoolID == "999999373")
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(list.Where(w => w.StageSubjectID > 5000).GroupBy(g => new { g.StageSubjectID, g.StageSubjectName }).Select(s => new FENVELOR.Entity.IDValueEntity() { ID = s.Key.StageSubjectID, Name = s.Key.StageSubjectName }).OrderBy(s => s.ID));
            }
            else
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(list.Where(w => w.StageSubjectID < 5000).GroupBy(g => new { g.StageSubjectID, g.StageSubjectName }).Select(s => new FENVELOR.Entity.IDValueEntity() { ID = s.Key.StageSubjectID, Name = s.Key.StageSubjectName }).OrderBy(s => s.ID));
            }

        }

        /// <summary>
        /// Returns the first stored login row. With none stored, it returns a blank default with
        /// empty strings and "false" flags, which is not saved.
        /// </summary>
        public TeacherLoginInfo getUserInfo()
        {

            List<TeacherLoginInfo> result = dbU.Select<TeacherLoginInfo>("from TeacherLoginInfo");
            foreach (var r in result)
            {
                return r;
            }
            return new TeacherLoginInfo()
            {
                UserName = "",
                Password = "",
                SchoolID = "",
                SchoolName = "",
                Autologin = "false",
                SavePwd = "false"
            };
        }

        /// <summary>
        /// Deletes every stored login row and inserts info in the same commit, so afterwards the
        /// table holds exactly this one row. Always returns true when nothing throws.
        /// </summary>
        public bool SaveUserInfo(TeacherLoginInfo info)
        {
            List<TeacherLoginInfo> result = dbU.Select<TeacherLoginInfo>("from TeacherLoginInfo");
            using (IBox box = dbU.Cube())
            {
                foreach (var userinfo in result)
                {
                    box.Bind("TeacherLoginInfo", userinfo.UserName).Delete();
                }
                box.Bind("TeacherLoginInfo").Insert(info);
                box.Commit();
            }
            return true;
        }

    }
}
