using System;
using System.Linq;

namespace FENVELOR.Utility
{
    public class CreateAccess
    {
        /// <summary>
        /// Creates the database only when no file exists at dataPath; an existing file is left
        /// untouched and its schema is never checked or upgraded. If any step below throws, the
        /// file made by Catalog.Create is deleted and the error goes to the caller, so a later
        /// call creates the database again.
        /// </summary>
        public static void ExistAccess(string dataPath)
        {
            if (!System.IO.File.Exists(dataPath))
            {
                ADODB.Connection objADOConnection = new ADODB.Connection();
                ADOX.Catalog accessObj = null;
                try
                {
                    accessObj = new ADOX.Catalog();

                    // The same password must appear in both connection strings below, or the Open
                    // call cannot read the file that Create just made.
                    string pass = "1";
                    // Engine Type=5 makes Jet write an Access 2000 (Jet 4.0) format file. The
                    // password given here becomes the database password stored in the file.
                    string createConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + dataPath + ";Jet OLEDB:Database Password=" + pass + ";" + "Jet OLEDB:Engine Type=5";
                    // Catalog.Create writes the empty database file to dataPath. No tables exist
                    // until the Append calls below.
                    accessObj.Create(createConnStr);

                    string openConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dataPath + ";Jet OLEDB:Database Password=" + pass + ";";
                    // A separate open connection is assigned to the catalog so that the following
                    // table and key definitions go to the new file. The -1 is the
                    // unspecified-options value.
                    objADOConnection.Open(openConnStr, null, null, -1);
                    // Every ParentCatalog assignment below depends on this connection.
                    // Provider-specific column properties such as AutoIncrement and Nullable can
                    // be set only once a column or table is tied to a catalog.
                    accessObj.ActiveConnection = objADOConnection;

                    //创建考试表
                    ADOX.Table tableExam = new ADOX.Table();
                    // Exam uses a caller-supplied text key of up to 20 characters, not an
                    // autonumber. Inserts must therefore provide a unique ID.
                    tableExam.ParentCatalog = accessObj;
                    tableExam.Name = "Exam";
                    //创建索引
                    ADOX.Column ExamKey = new ADOX.Column();
                    ExamKey.ParentCatalog = accessObj;
                    ExamKey.Type = ADOX.DataTypeEnum.adVarWChar;
                    ExamKey.Name = "ID";
                    ExamKey.DefinedSize = 20;
                    // When a Column object is appended, its own Type and DefinedSize are used. The
                    // type and size arguments here apply only when a name string is passed.
                    tableExam.Columns.Append(ExamKey, ADOX.DataTypeEnum.adVarWChar, 0);
                    // The key is appended after its column so that it can refer to a column that
                    // already belongs to the table.
                    tableExam.Keys.Append("ExamPrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, ExamKey, null, null);

                    tableExam.Columns.Append("PaperID", ADOX.DataTypeEnum.adVarWChar, 20);//试卷ID
                    tableExam.Columns.Append("ScanNum", ADOX.DataTypeEnum.adVarWChar, 50);//扫描序数
                    tableExam.Columns.Append("Name", ADOX.DataTypeEnum.adVarWChar, 100);//考试名称
                    tableExam.Columns.Append("ExamType", ADOX.DataTypeEnum.adVarWChar, 20);//考试类型
                    tableExam.Columns.Append("LearningStageSubjectID", ADOX.DataTypeEnum.adInteger, 0);//学科ID
                    tableExam.Columns.Append("LearningStageSubjectName", ADOX.DataTypeEnum.adVarWChar, 20);//学科名称
                    tableExam.Columns.Append("CreatorID", ADOX.DataTypeEnum.adVarWChar, 20);//创建人ID
                    tableExam.Columns.Append("CreatorName", ADOX.DataTypeEnum.adVarWChar, 20);//创建人名
                    tableExam.Columns.Append("State", ADOX.DataTypeEnum.adInteger, 0);//状态
                    tableExam.Columns.Append("Pages", ADOX.DataTypeEnum.adInteger, 0);//页数
                    tableExam.Columns.Append("PageSize", ADOX.DataTypeEnum.adVarWChar, 20);//页大小
                    tableExam.Columns.Append("BindingLineUsed", ADOX.DataTypeEnum.adInteger, 0);
                    // Table definitions only take effect in the file when appended to the catalog.
                    // Everything set on a table must be done before this call.
                    accessObj.Tables.Append(tableExam);

                    //创建原卷图片表（每份试卷有多张原卷图片）
                    ADOX.Table tableOriginalPic = new ADOX.Table();
                    tableOriginalPic.ParentCatalog = accessObj;
                    tableOriginalPic.Name = "OriginalPic";
                    //创建索引
                    ADOX.Column OriginalPicKey = new ADOX.Column();
                    OriginalPicKey.ParentCatalog = accessObj;
                    OriginalPicKey.Type = ADOX.DataTypeEnum.adInteger;
                    OriginalPicKey.Name = "ID";
                    // The AutoIncrement property makes Jet assign ID on insert, so inserts into
                    // OriginalPic should leave ID out. This must follow the ParentCatalog
                    // assignment above, or the property is not available.
                    OriginalPicKey.Properties["AutoIncrement"].Value = true;
                    // The adVarWChar argument has no effect here. The column keeps the adInteger
                    // type set on the Column object.
                    tableOriginalPic.Columns.Append(OriginalPicKey, ADOX.DataTypeEnum.adVarWChar, 0);
                    tableOriginalPic.Keys.Append("OriginalPicPrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, OriginalPicKey, null, null);

                    // ExamID holds an Exam.ID value, so it shares that 20-character width. No
                    // foreign key is declared, so the link is not enforced by the database.
                    tableOriginalPic.Columns.Append("ExamID", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableOriginalPic.Columns.Append("FilePath", ADOX.DataTypeEnum.adVarWChar, 255);
                    tableOriginalPic.Columns.Append("State", ADOX.DataTypeEnum.adInteger, 0);

                    accessObj.Tables.Append(tableOriginalPic);

                    //创建扫描图片表（每份试卷有多张扫描图片）
                    ADOX.Table tableScanPic = new ADOX.Table();
                    tableScanPic.ParentCatalog = accessObj;
                    tableScanPic.Name = "ScanPic";
                    //创建索引
                    ADOX.Column ScanPicKey = new ADOX.Column();
                    ScanPicKey.ParentCatalog = accessObj;
                    ScanPicKey.Type = ADOX.DataTypeEnum.adInteger;
                    ScanPicKey.Name = "ID";
                    ScanPicKey.Properties["AutoIncrement"].Value = true;
                    tableScanPic.Columns.Append(ScanPicKey, ADOX.DataTypeEnum.adVarWChar, 0);
                    tableScanPic.Keys.Append("ScanPicPrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, ScanPicKey, null, null);

                    tableScanPic.Columns.Append("ExamID", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableScanPic.Columns.Append("StudentID", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableScanPic.Columns.Append("StudentName", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableScanPic.Columns.Append("StudentState", ADOX.DataTypeEnum.adInteger, 0);
                    tableScanPic.Columns.Append("ClassID", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableScanPic.Columns.Append("ClassName", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableScanPic.Columns.Append("StudentNum", ADOX.DataTypeEnum.adVarWChar, 20);
                    // Score here is text of at most 10 characters. The per-question scores in the
                    // Score table are integers.
                    tableScanPic.Columns.Append("Score", ADOX.DataTypeEnum.adVarWChar, 10);

                    // Each scanned answer sheet stores one file path per page, up to six pages. A
                    // sheet with more pages has no column for the extra paths.
                    tableScanPic.Columns.Append("Page1", ADOX.DataTypeEnum.adVarWChar, 255);
                    tableScanPic.Columns.Append("Page2", ADOX.DataTypeEnum.adVarWChar, 255);
                    tableScanPic.Columns.Append("Page3", ADOX.DataTypeEnum.adVarWChar, 255);
                    tableScanPic.Columns.Append("Page4", ADOX.DataTypeEnum.adVarWChar, 255);
                    tableScanPic.Columns.Append("Page5", ADOX.DataTypeEnum.adVarWChar, 255);
                    tableScanPic.Columns.Append("Page6", ADOX.DataTypeEnum.adVarWChar, 255);

                    accessObj.Tables.Append(tableScanPic);

                    //创建成绩表（每份试卷有多条成绩）
                    ADOX.Table tableScore = new ADOX.Table();
                    tableScore.ParentCatalog = accessObj;
                    tableScore.Name = "Score";
                    //创建索引
                    ADOX.Column ScoreKey = new ADOX.Column();
                    ScoreKey.ParentCatalog = accessObj;
                    ScoreKey.Type = ADOX.DataTypeEnum.adInteger;
                    ScoreKey.Name = "ID";
                    ScoreKey.Properties["AutoIncrement"].Value = true;
                    tableScore.Columns.Append(ScoreKey, ADOX.DataTypeEnum.adVarWChar, 0);
                    // Key names only need to be unique within one table. Reusing a name from
                    // ScanPic is accepted because this is a different table.
                    tableScore.Keys.Append("ScanPicPrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, ScoreKey, null, null);

                    tableScore.Columns.Append("ExamID", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableScore.Columns.Append("StudentID", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableScore.Columns.Append("StudentName", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableScore.Columns.Append("StudentState", ADOX.DataTypeEnum.adInteger, 0);
                    tableScore.Columns.Append("ClassID", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableScore.Columns.Append("ClassName", ADOX.DataTypeEnum.adVarWChar, 20);
                    // StudentNum is 8 characters here but 20 in ScanPic. Longer values that fit
                    // ScanPic will not fit this table.
                    tableScore.Columns.Append("StudentNum", ADOX.DataTypeEnum.adVarWChar, 8);
                    tableScore.Columns.Append("Sort", ADOX.DataTypeEnum.adInteger, 0); //总体试题的排序 = this.Element.Sort   
                    tableScore.Columns.Append("OptionID", ADOX.DataTypeEnum.adVarWChar, 100);
                    tableScore.Columns.Append("POptionID", ADOX.DataTypeEnum.adVarWChar, 100);
                    tableScore.Columns.Append("OptionLevel", ADOX.DataTypeEnum.adInteger, 0); //this.Element.Level
                    tableScore.Columns.Append("SubCount", ADOX.DataTypeEnum.adInteger, 0); // this.Element.SubCount
                    // All score columns are adInteger, so fractional marks cannot be stored. Half
                    // credit is recorded only through the IsHalf flag.
                    tableScore.Columns.Append("StandardScore", ADOX.DataTypeEnum.adInteger, 0); // Standard.StandardScore;
                    tableScore.Columns.Append("ScanScore", ADOX.DataTypeEnum.adInteger, 0);
                    tableScore.Columns.Append("IsAutoInferred", ADOX.DataTypeEnum.adInteger, 0); // this.Element.IsAutoinferred; 
                    tableScore.Columns.Append("IsRight", ADOX.DataTypeEnum.adInteger, 0); // 当前为行时： CurrentScore.IsRight ; 当前为列时： CurrentScore.TagValues[0]
                    tableScore.Columns.Append("IsHalf", ADOX.DataTypeEnum.adInteger, 0); // CurrentScore.IsHalf;
                    tableScore.Columns.Append("CorrectMethod", ADOX.DataTypeEnum.adInteger, 0); //CorrectMethod 
                    tableScore.Columns.Append("ErrorValue", ADOX.DataTypeEnum.adInteger, 0); // ErrorValue
                    tableScore.Columns.Append("Correct1TeacherID", ADOX.DataTypeEnum.adVarWChar, 20);//Correct1TeacherID
                    tableScore.Columns.Append("Correct1TeacherName", ADOX.DataTypeEnum.adVarWChar, 20);//Correct1TeacherName          
                    // The Correct1 and Correct2 groups hold the results of the two markers. Only
                    // the second marker's columns, the first marker's score, date and info,
                    // FinalNeed and AnswerFile are made nullable below. The other columns keep
                    // their defaults.
                    tableScore.Columns.Append("Correct1Score", ADOX.DataTypeEnum.adInteger, 0); // CurrentScore.Correct1Score
                    tableScore.Columns.Append("Correct1Date", ADOX.DataTypeEnum.adDate, 0); // Correct1Date
                    tableScore.Columns.Append("Correct1Info", ADOX.DataTypeEnum.adVarWChar, 100);//Correct1Info
                    tableScore.Columns.Append("Correct2TeacherID", ADOX.DataTypeEnum.adVarWChar, 20);//CurrentScore.Correct2TeacherID
                    tableScore.Columns.Append("Correct2TeacherName", ADOX.DataTypeEnum.adVarWChar, 20);//CurrentScore.Correct2TeacherName
                    tableScore.Columns.Append("Correct2Score", ADOX.DataTypeEnum.adInteger, 0);//CurrentScore.Correct2Score
                    tableScore.Columns.Append("Correct2Date", ADOX.DataTypeEnum.adDate, 0);//CurrentScore.Correct2Date 
                    tableScore.Columns.Append("Correct2Info", ADOX.DataTypeEnum.adVarWChar, 100);//CurrentScore.Correct2Info
                    tableScore.Columns.Append("FinalNeed", ADOX.DataTypeEnum.adInteger, 0);
                    // adLongVarWChar becomes a Jet Memo column, for which the 2000 size is not a
                    // length limit.
                    tableScore.Columns.Append("AnswerFile", ADOX.DataTypeEnum.adLongVarWChar, 2000);

                    // Nullable is set after the columns join the table but before the table is
                    // appended to the catalog. After that append, these properties would no longer
                    // apply to the created table.
                    tableScore.Columns["Correct1Score"].Properties["Nullable"].Value = true;
                    tableScore.Columns["Correct1Date"].Properties["Nullable"].Value = true;
                    tableScore.Columns["Correct1Info"].Properties["Nullable"].Value = true;
                    tableScore.Columns["Correct2TeacherID"].Properties["Nullable"].Value = true;
                    tableScore.Columns["Correct2TeacherName"].Properties["Nullable"].Value = true;
                    tableScore.Columns["Correct2Score"].Properties["Nullable"].Value = true;
                    tableScore.Columns["Correct2Date"].Properties["Nullable"].Value = true;
                    tableScore.Columns["Correct2Info"].Properties["Nullable"].Value = true;
                    tableScore.Columns["FinalNeed"].Properties["Nullable"].Value = true;
                    tableScore.Columns["AnswerFile"].Properties["Nullable"].Value = true;

                    accessObj.Tables.Append(tableScore);

                    //创建答题卡表
                    ADOX.Table tableECardItem = new ADOX.Table();
                    tableECardItem.ParentCatalog = accessObj;
                    tableECardItem.Name = "ECardItem";
                    //创建索引
                    ADOX.Column ECardItemKey = new ADOX.Column();
                    ECardItemKey.ParentCatalog = accessObj;
                    ECardItemKey.Type = ADOX.DataTypeEnum.adVarWChar;
                    ECardItemKey.Name = "ID";
                    ECardItemKey.DefinedSize = 20;
                    // ECardItem, like Exam, uses a 20-character text key supplied by the caller.
                    tableECardItem.Columns.Append(ECardItemKey, ADOX.DataTypeEnum.adVarWChar, 0);
                    tableECardItem.Keys.Append("CardItemPrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, ECardItemKey, null, null);

                    tableECardItem.Columns.Append("CardID", ADOX.DataTypeEnum.adVarWChar, 20);
                    // PID, Level and Sort describe the answer-card items as a tree: parent ID,
                    // depth and order among siblings.
                    tableECardItem.Columns.Append("PID", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableECardItem.Columns.Append("Level", ADOX.DataTypeEnum.adInteger, 0);//层级
                    tableECardItem.Columns.Append("Sort", ADOX.DataTypeEnum.adInteger, 0);//排序
                    tableECardItem.Columns.Append("Name", ADOX.DataTypeEnum.adVarWChar,100);
                    tableECardItem.Columns.Append("QuestionTypeID", ADOX.DataTypeEnum.adInteger, 0);
                    tableECardItem.Columns.Append("QuestionTypeName", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableECardItem.Columns.Append("QuestionCategory", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableECardItem.Columns.Append("OptionCount", ADOX.DataTypeEnum.adInteger, 0);//选项数量
                    tableECardItem.Columns.Append("Score", ADOX.DataTypeEnum.adInteger, 0);
                    tableECardItem.Columns.Append("IsAutoInferred", ADOX.DataTypeEnum.adInteger, 0);
                    tableECardItem.Columns.Append("SubCount", ADOX.DataTypeEnum.adInteger, 0);
                    // The column name is spelled QuerstionID. Queries elsewhere must use this
                    // exact spelling.
                    tableECardItem.Columns.Append("QuerstionID", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableECardItem.Columns.Append("IsShowQuestion", ADOX.DataTypeEnum.adInteger, 0);
                    tableECardItem.Columns.Append("IsHalf", ADOX.DataTypeEnum.adInteger, 0);
                    tableECardItem.Columns.Append("CorrectCount", ADOX.DataTypeEnum.adInteger, 0);
                    tableECardItem.Columns.Append("ErrorValue", ADOX.DataTypeEnum.adInteger, 0);
                    tableECardItem.Columns.Append("FinalID", ADOX.DataTypeEnum.adVarWChar, 20);//FinalID
                    tableECardItem.Columns.Append("FinalName", ADOX.DataTypeEnum.adVarWChar, 20);
                    tableECardItem.Columns.Append("Info", ADOX.DataTypeEnum.adVarWChar, 100);
                    tableECardItem.Columns.Append("PageID", ADOX.DataTypeEnum.adVarWChar, 20);

                    // Topic and Answer are Memo columns, so the size argument of 0 is valid for
                    // them.
                    tableECardItem.Columns.Append("Topic", ADOX.DataTypeEnum.adLongVarWChar, 0);
                    tableECardItem.Columns.Append("Answer", ADOX.DataTypeEnum.adLongVarWChar, 0);
                    
                    accessObj.Tables.Append(tableECardItem);

                    //关闭数据库
                    objADOConnection.Close();

                    // Releasing the COM wrappers frees the ADOX objects now rather than at garbage
                    // collection, which lets the file be opened again right away. The connection
                    // is closed first so that the catalog no longer uses it.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(tableExam);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(tableOriginalPic);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(tableScanPic);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(tableScore);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(accessObj);

                    tableScore = null;
                    tableScanPic = null;
                    tableOriginalPic = null;
                    tableExam = null;
                    accessObj = null;
                }
                catch (Exception)
                {
                    // A failure while building the schema leaves no partial file at dataPath and
                    // is rethrown to the caller. The connection is closed only if it was opened,
                    // and the catalog is let go so that the file can be deleted.
                    if (objADOConnection.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                    {
                        objADOConnection.Close();
                    }
                    if (accessObj != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(accessObj);
                    }
                    System.IO.File.Delete(dataPath);
                    throw;
                }
            }
        }
    }
}
