namespace BRIRAZO.DB
{/// <summary>
/// 教材版本表
/// </summary>
    public class mt_bookversion
    {
        /// <summary>
        /// 版本
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 排列序号
        /// </summary>
        public int Sort { get; set; }

    }
}
