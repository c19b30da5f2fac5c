namespace FENVELOR.Entity
{
	/// <summary>
	/// 试卷执行的相关信息
	/// </summary>
   public class ExamCenterInfo
   {
	   /// <summary>
	   /// 学段学科ID
	   /// </summary>
	   public string LearningStageSubjectID { set; get; }
	   /// <summary>
	   /// 学段学科
	   /// </summary>
	   public string LearningStageSubjectName { set; get; }

	   /// <summary>
	   /// 作答类型
	   /// </summary>
	   public int EnterType { set; get; }
	   /// <summary>
	   /// 作答编号
	   /// </summary>
	   public string ExamID { set; get; }

   }
}
