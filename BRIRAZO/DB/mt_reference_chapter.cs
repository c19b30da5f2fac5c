namespace BRIRAZO.DB
{/// <summary>
/// 参考书章节表
/// </summary>
    public class mt_reference_chapter
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 章节书的ID
        /// </summary>
        public string BookID { get; set; }

        /// <summary>
        /// 父节点
        /// </summary>
        public string PID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 对应参考书的开始PageID
        /// </summary>
        public int PageID { get; set; }

        /// <summary>
        /// 对应教材章节的ID
        /// </summary>
        public int MtChapterID { get; set; }

    }
}
