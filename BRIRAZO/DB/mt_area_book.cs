namespace BRIRAZO.DB
{
    /// <summary>
    /// 区域教材
    /// </summary>
    public class mt_area_book
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 区域Id
        /// </summary>
        public int AreaID { get; set; }

        /// <summary>
        /// 学段学科ID
        /// </summary>
        public int StageSubjectID { get; set; }

        /// <summary>
        /// 版本ID
        /// </summary>
        public int VersionID { get; set; }

        /// <summary>
        /// 是否有效 1：有效
        /// </summary>
        public int Flag { get; set; }
    }

}
