namespace BRIRAZO.DB
{
    /// <summary>
    /// 教材章节表
    /// </summary>
    public class mt_chapter
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 章节绑定教材的ID
        /// </summary>
        public string BookID { get; set; }

        /// <summary>
        /// 章节名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 章节全名称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 父节点ID
        /// </summary>
        public string PID { get; set; }

        /// <summary>
        /// 章节类型  章—节（ 0：章，1：节）
        /// </summary>
        public int Kind { get; set; }

        /// <summary>
        /// 章节字符：保存对应页码和序号  如  0,100,2
        /// </summary>
        public int? Account { get; set; }

        /// <summary>
        ///  排列序号
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// 显示码
        /// </summary>
        public int? ShowID { get; set; }

        /// <summary>
        /// 动学章节KnowledgeID
        /// </summary>
        public string DxKnowledgeID { set; get; }
    }
}
