/*
 * Keeps a local iBoxDB copy of dictionary tables in step with a REST service. UpdateBaseData
 * fetches the server's list of tables and their versions and compares each one with the row kept
 * in the local sys_table. For every table that is missing locally or has another version, it calls
 * UpdateTable, which picks a download method by table name. Most of those methods replace the
 * whole local table with the server's list, while the two textbook tables sync book by book and
 * fetch each book's chapters from a separate endpoint. A table's sys_table row is written only
 * after its download reports success, and all methods share the static database handle dbB.
 */
using BRIRAZO.DB;
using iBoxDB.LocalServer;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using FENVELOR.Entity;
using FENVELOR.Resources;

namespace FENVELOR.Utility
{
    /// <summary>
    /// 字典更新
    /// </summary>
    public class UpdateDirection
    {
        /// <summary>
        /// The single AutoBox handle is obtained when the class is first used and is shared by
        /// every method here. Every read, delete and insert in this class goes through it or
        /// through a Cube opened from it.
        /// </summary>
        private static AutoBox dbB = DBHelper.DbBase();

        /// <summary>
        /// 下载最新的字典文件
        /// </summary>
        /// <returns></returns>
        public static int UpdateBaseData()
        {
            // The result is the number of tables whose local version was missing or differed from
            // the server's. Example: the server lists three tables; one is absent locally, one is
            // stored at version 3 while the server has 4, and one matches. The result is 2, even
            // if one of those two downloads fails. A null or unsuccessful response returns 0 and
            // leaves the database untouched. This request path comes from the Resources string
            // table, while the per-table endpoints below are written inline.
            var request = new RestRequest(Resources.Resources.Dictionary_GetDictionaryVersion, Method.GET);

            var result = RestHelper.Instance.Execute<BaseEntity<List<sys_table>>>(request);
            if (result == null)
            {
                return 0;
            }
            if (!result.IsSuccess)
            {
                return 0;
            }

            int num = 0;

            foreach (var item in result.Data)
            {
                // The local entry is looked up with TableID as its key in sys_table. A null means
                // the table has never been stored successfully, either because it was never
                // requested or because every earlier download failed.
                var tableEntity = dbB.SelectKey<sys_table>("sys_table", item.TableID);
                if (tableEntity == null)
                {
                    // The count is raised before the download is tried, so the returned number
                    // counts attempts rather than successful downloads.
                    num = num + 1;

                    // The server's entry is stored as it came, once its table has been downloaded.
                    // Its Version becomes the one compared on the next run; after a failed download
                    // nothing is stored, so the table is asked for again on the next run.
                    if (UpdateTable(item.TableName))
                        dbB.Insert<sys_table>("sys_table", item);
                    // Waits 50 ms after each table that needed a download, whether it succeeded or
                    // not. Tables whose version is unchanged cost no wait, so a run with n stale
                    // tables spends about n × 50 ms sleeping.
                    System.Threading.Thread.Sleep(50);
                }
                else if (tableEntity.Version != item.Version)
                {
                    // Any difference in Version triggers a full download, whether the server's
                    // value is higher or lower. The comparison is plain inequality.
                    num = num + 1;

                    // Update overwrites the existing sys_table row with the server's entry,
                    // carrying the new Version. It runs only when UpdateTable reports success, so
                    // the old Version stays and the table is retried on the next run.
                    if (UpdateTable(item.TableName))
                        dbB.Update<sys_table>("sys_table", item);
                    System.Threading.Thread.Sleep(50);
                }

            }

            return num;
        }


        /// <summary>
        /// 下载更新字典数据：表已下载（或没有要下载的）时为 true
        /// </summary>
        private static bool UpdateTable(string tableName)
        {
            // Dispatch is by exact, case-sensitive string match on the table name sent by the
            // server.
            switch (tableName)
            {
                case "code_area":
                    return Update_Area();
                case "code_learning_stage":
                    return Update_Learningstage();
                case "code_learning_stage_subject":
                    return Update_Learningstagesubject();
                case "code_notify_category":
                    return Update_Notifycategory();
                case "code_question_ability":
                    return Update_Questionability();
                case "code_question_difficalt":
                    return Update_Questiondifficalt();
                case "code_school_level":
                    return Update_Schoollevel();
                case "code_subject":
                    return Update_Subject();
                case "code_tag":
                    return Update_Tag();
                case "code_teacher_level":
                    return Update_TeacherLevel();
                case "code_exam_template":
                    return Update_ExamTemplate();
                case "mt_stagesubject_questiontype":
                    return Update_MTQuestiontype();
                case "mt_bookversion":
                    return Update_MTBookVersion();
                case "mt_reference_book":
                    return Update_MTReferenceBook();
                case "mt_book":
                    return Update_MTBook();
                case "mt_area_book":
                    return Update_MTAreaBook();
                default:
                    break;
            }
            // A table name with no matching case returns true without fetching anything.
            // UpdateBaseData therefore stores its sys_table entry, and that table is not requested
            // again until its version changes.
            return true;
        }

        /// <summary>
        ///region表
        /// </summary>
        private static bool Update_Area()
        {
            // Every per-table method below, except the two book tables, follows this full-replace
            // pattern: fetch the complete list, delete every local row, then insert every received
            // row. Rows are deleted by their ID key, so each entity's ID must be the key it is
            // bound under in the box.
            var request = new RestRequest("api/dict/v1/code_area/list", Method.GET);

            // The loop always runs once. The breaks serve as early exits, reported as a failed
            // download, when the response is missing or unsuccessful.
            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_area>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                // The old rows are deleted only once the new ones have arrived, so a failed
                // download leaves the table as it was.
                var all = dbB.Select<code_area>("from code_area");
                // The deletes go into their own Cube and are committed before the insert Cube is
                // opened. Clearing the table and filling it are therefore two separate commits.
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_area", item.ID).Delete();
                    }
                    box.Commit();
                };
                // All received rows are inserted in one Cube and one Commit. An empty received
                // list leaves the table empty and still returns true.
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_area").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 学段
        /// </summary>
        private static bool Update_Learningstage()
        {
            // Same full-replace sequence as Update_Area, against the code_learning_stage endpoint
            // and table.
            var request = new RestRequest("api/dict/v1/code_learning_stage/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_learning_stage>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                // The whole local table is read into memory first; the old rows are used only for
                // their ID keys in the delete Cube.
                var all = dbB.Select<code_learning_stage>("from code_learning_stage");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_learning_stage", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_learning_stage").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 学段学科关联
        /// </summary>
        private static bool Update_Learningstagesubject()
        {
            // Same full replace for learning-stage/subject links. Rows are deleted by their own
            // ID, and the table is rebuilt exactly from the server's list.
            var request = new RestRequest("api/dict/v1/code_learning_stage_subject/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_learning_stage_subject>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<code_learning_stage_subject>("from code_learning_stage_subject");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_learning_stage_subject", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_learning_stage_subject").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 消息分类
        /// </summary>
        private static bool Update_Notifycategory()
        {
            // Same full replace for notification categories. This table has no dependent rows
            // here, so deleting every category touches nothing else.
            var request = new RestRequest("api/dict/v1/code_notify_category/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_notify_category>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<code_notify_category>("from code_notify_category");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_notify_category", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_notify_category").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 题目难度
        /// </summary>
        private static bool Update_Questionability()
        {
            // Same full replace for the code_question_ability table.
            var request = new RestRequest("api/dict/v1/code_question_ability/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_question_ability>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<code_question_ability>("from code_question_ability");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_question_ability", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_question_ability").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 难度区间
        /// </summary>
        private static bool Update_Questiondifficalt()
        {
            // Same full replace for code_question_difficalt. The endpoint path and the box table
            // name are spelled the same way, and both must match the name UpdateTable dispatches
            // on.
            var request = new RestRequest("api/dict/v1/code_question_difficalt/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_question_difficalt>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<code_question_difficalt>("from code_question_difficalt");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_question_difficalt", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_question_difficalt").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 考试模板
        /// </summary>
        private static bool Update_ExamTemplate()
        {
            // Same full replace for exam templates, dispatched from the code_exam_template entry.
            var request = new RestRequest("api/dict/v1/code_exam_template/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_exam_template>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<code_exam_template>("from code_exam_template");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_exam_template", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_exam_template").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 题型
        /// </summary>
        private static bool Update_MTQuestiontype()
        {
            // Same full replace for the stage/subject question-type table. This one is dispatched
            // from the mt_stagesubject_questiontype entry, but it is stored wholesale like the
            // code tables.
            var request = new RestRequest("api/dict/v1/mt_stagesubject_questiontype/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<mt_stagesubject_questiontype>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<mt_stagesubject_questiontype>("from mt_stagesubject_questiontype");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("mt_stagesubject_questiontype", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("mt_stagesubject_questiontype").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 版本
        /// </summary>
        private static bool Update_MTBookVersion()
        {
            // This list comes from a base endpoint rather than a dict list endpoint. It is still
            // stored by full replace under mt_bookversion, and no chapters are involved.
            var request = new RestRequest("api/base/v1/bookversion/get", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<mt_bookversion>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<mt_bookversion>("from mt_bookversion");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("mt_bookversion", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("mt_bookversion").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 学段
        /// </summary>
        private static bool Update_Schoollevel()
        {
            // Same full replace for code_school_level.
            var request = new RestRequest("api/dict/v1/code_school_level/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_school_level>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<code_school_level>("from code_school_level");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_school_level", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_school_level").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 科目
        /// </summary>
        private static bool Update_Subject()
        {
            // Same full replace for code_subject.
            var request = new RestRequest("api/dict/v1/code_subject/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_subject>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<code_subject>("from code_subject");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_subject", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_subject").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 标签
        /// </summary>
        private static bool Update_Tag()
        {
            // Same full replace for code_tag.
            var request = new RestRequest("api/dict/v1/code_tag/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_tag>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<code_tag>("from code_tag");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_tag", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_tag").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 教师职称
        /// </summary>
        private static bool Update_TeacherLevel()
        {
            // Same full replace for code_teacher_level.
            var request = new RestRequest("api/dict/v1/code_teacher_level/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<code_teacher_level>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<code_teacher_level>("from code_teacher_level");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("code_teacher_level", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("code_teacher_level").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 区域教材关联
        /// </summary>
        private static bool Update_MTAreaBook()
        {
            // Area/textbook links are replaced wholesale here, separately from Update_MTBook. Each
            // is triggered by its own sys_table entry, so the two tables can sit at different
            // versions.
            var request = new RestRequest("api/dict/v1/mt_area_book/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<mt_area_book>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }
                var all = dbB.Select<mt_area_book>("from mt_area_book");
                using (var box = dbB.Cube())
                {
                    foreach (var item in all)
                    {
                        box.Bind("mt_area_book", item.ID).Delete();
                    }
                    box.Commit();
                };
                using (var box = dbB.Cube())
                {
                    foreach (var item in result.Data)
                    {
                        box.Bind("mt_area_book").Insert(item);
                    }
                    box.Commit();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 教辅书
        /// </summary>
        private static bool Update_MTReferenceBook()
        {
            // Reference guides are synced incrementally. Local guides the server no longer lists
            // are removed along with their chapters, and then only guides that are new or carry
            // another Version are downloaded. Guides whose Version matches keep their stored
            // chapters untouched.
            var request = new RestRequest("api/mt/reference/v1/get", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<mt_reference_book>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }

                //先删除
                var allbook = dbB.Select<mt_reference_book>("from mt_reference_book");
                // Exists scans the whole received list once for each local guide, so this step
                // grows with local count times received count.
                foreach (var book in allbook)
                {
                    if (!result.Data.Exists(c => c.ID == book.ID))
                    {
                        // A dropped guide's chapters are found through their BookID and deleted in
                        // one Cube. The guide row itself is then deleted straight through dbB, in
                        // a separate commit.
                        var chapterlist = dbB.Select<mt_reference_chapter>("from mt_reference_chapter where BookID==?", book.ID);
                        using (var box = dbB.Cube())
                        {
                            foreach (var p in chapterlist)
                            {
                                box.Bind("mt_reference_chapter", p.ID).Delete();
                            }
                            box.Commit();
                        };
                        dbB.Delete("mt_reference_book", book.ID);
                    }
                }

                // A guide whose chapters could not be downloaded leaves the table incomplete.
                bool complete = true;
                // The &= operator evaluates the call every time, so one failed guide does not stop
                // the rest. Example: three new guides arrive and the second one's chapter request
                // fails. The first and third are stored and complete ends false, so the
                // mt_reference_book entry in sys_table is not written. On the next run, only the
                // second guide is still missing locally and is fetched again.
                foreach (var item in result.Data)
                {
                    var book = dbB.SelectKey<mt_reference_book>("mt_reference_book", item.ID);
                    // Kind 1 means the guide is not stored yet, and kind 2 means it is stored with
                    // a different Version; equal versions are skipped.
                    if (book == null)
                    {
                        complete &= Update_MTReferenceChapter(item, 1);
                    }
                    else if (!book.Version.Equals(item.Version))
                    {
                        complete &= Update_MTReferenceChapter(item, 2);
                    }
                }
                return complete;
            }
            return false;
        }

        /// <summary>
        /// Downloads one guide's chapters and then writes the guide row itself. A failed or null
        /// chapter response returns false before anything is deleted or written, leaving the old
        /// guide row, its chapters and its Version in place, so it is picked up again on the next
        /// run. With kind 2 the chapters stored under this guide are cleared first; any other kind
        /// only inserts.
        /// </summary>
        private static bool Update_MTReferenceChapter(mt_reference_book book, int kind)
        {
            // The chapter endpoint is built from the guide's ID.
            var request = new RestRequest(string.Format("api/mt/reference/v1/{0}/chapter", book.ID), Method.GET);
            var result = RestHelper.Instance.Execute<BaseEntity<List<mt_reference_chapter>>>(request);
            if (result == null || !result.IsSuccess)
            {
                return false;
            }
            if (kind == 2)
            {
                // Old chapters are matched by BookID equal to the guide's ID and removed in one
                // commit before the new chapters are inserted in another.
                var allchapter = dbB.Select<mt_reference_chapter>("from mt_reference_chapter where BookID==?", book.ID);
                using (var box = dbB.Cube())
                {
                    foreach (var p in allchapter)
                    {
                        box.Bind("mt_reference_chapter", p.ID).Delete();
                    }
                    box.Commit();
                };
            }
            if (result.IsSuccess)
            {
                using (var box = dbB.Cube())
                {
                    foreach (var p in result.Data)
                    {
                        box.Bind("mt_reference_chapter").Insert(p);
                    }
                    box.Commit();
                }
            }

            // The guide row is written only after its chapters are committed, because its Version
            // is what the next run compares. For kind 2 the stored row is deleted and the received
            // one inserted, which replaces the whole record.
            if (kind == 2)
            {
                dbB.Delete("mt_reference_book", book.ID);
                dbB.Insert("mt_reference_book", book);
            }
            else
            {
                dbB.Insert("mt_reference_book", book);
            }
            return true;
        }

        /// <summary>
        /// 教材
        /// </summary>
        private static bool Update_MTBook()
        {
            // Textbooks follow the same incremental sync as reference guides, with chapters kept
            // in mt_chapter and a per-book chapter endpoint.
            var request = new RestRequest("api/dict/v1/mt_book/list", Method.GET);

            while (true)
            {
                var result = RestHelper.Instance.Execute<BaseEntity<List<mt_book>>>(request);
                if (result == null)
                {
                    break;
                }
                if (!result.IsSuccess)
                {
                    break;
                }

                //先删除

                var allbook = dbB.Select<mt_book>("from mt_book");
                // Textbooks absent from the server's list are removed locally, first their
                // chapters (matched through BookID) and then the book row.
                foreach (var book in allbook)
                {
                    if (!result.Data.Exists(c => c.ID == book.ID))
                    {
                        var chapterlist = dbB.Select<mt_chapter>("from mt_chapter where BookID==?", book.ID);
                        using (var box = dbB.Cube())
                        {
                            foreach (var p in chapterlist)
                            {
                                box.Bind("mt_chapter", p.ID).Delete();
                            }
                            box.Commit();
                        };
                        dbB.Delete("mt_book", book.ID);
                    }
                }

                // A textbook whose chapters could not be downloaded leaves the table incomplete.
                bool complete = true;
                // The &= operator keeps going after a failed book, so the other books still
                // update. A false result keeps the mt_book entry in sys_table unchanged, and the
                // next run retries only the books still missing or carrying an old Version.
                foreach (var item in result.Data)
                {
                    var book = dbB.SelectKey<mt_book>("mt_book", item.ID);
                    if (book == null)
                    {
                        complete &= Update_MTChapter(item, 1);
                    }
                    else if (!book.Version.Equals(item.Version))
                    {
                        complete &= Update_MTChapter(item, 2);
                    }
                }
                return complete;
            }
            return false;
        }

        /// <summary>
        /// Mirrors Update_MTReferenceChapter for textbooks. A failed chapter request returns false
        /// before any change. Kind 2 clears the book's stored chapters, and the book row with its
        /// Version is written last, after its chapters are committed.
        /// </summary>
        private static bool Update_MTChapter(mt_book book, int kind)
        {
            // Textbook chapters come from a base endpoint keyed by the book's ID.
            var request = new RestRequest(string.Format("api/base/v1/{0}/bookchapter", book.ID), Method.GET);
            var result = RestHelper.Instance.Execute<BaseEntity<List<mt_chapter>>>(request);
            if (result == null || !result.IsSuccess)
            {
                return false;
            }
            if (kind == 2)
            {
                var allchapter = dbB.Select<mt_chapter>("from mt_chapter where BookID==?", book.ID);
                using (var box = dbB.Cube())
                {
                    foreach (var p in allchapter)
                    {
                        box.Bind("mt_chapter", p.ID).Delete();
                    }
                    box.Commit();
                };
            }
            if (result.IsSuccess)
            {
                using (var box = dbB.Cube())
                {
                    foreach (var p in result.Data)
                    {
                        box.Bind("mt_chapter").Insert(p);
                    }
                    box.Commit();
                }
            }

            // Kind 2 replaces the stored book by delete then insert. Kind 1 only inserts, because
            // UpdateMTBook calls it only for books it found absent locally.
            if (kind == 2)
            {
                dbB.Delete("mt_book", book.ID);
                dbB.Insert("mt_book", book);
            }
            else
            {
                dbB.Insert("mt_book", book);
            }
            return true;
        }
    }
}
