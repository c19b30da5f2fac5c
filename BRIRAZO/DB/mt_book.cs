using System;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 教材表
    /// </summary>
    public class mt_book
    {
        /// <summary>
        /// 教材id(主键)
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 学段学科ID-
        /// </summary>
        public int StageSubjectID { get; set; }

        /// <summary>
        /// 学段学科名称
        /// </summary>
        public string StageSubjectName { get; set; }

        /// <summary>
        /// 版本ID
        /// </summary>
        public int VersionID { get; set; }

        /// <summary>
        /// 版本名称
        /// </summary>
        public string VersionName { get; set; }

        /// <summary>
        /// 板块ID
        /// </summary>
        public int BlockID { get; set; }

        /// <summary>
        /// 板块名称
        /// </summary>
        public string BlockName { get; set; }

        /// <summary>
        /// 是否激活
        /// </summary>
        public int flag { get; set; }

        /// <summary>
        /// 动学课本外部使用CloudId
        /// </summary>
        public string DXBookID { get; set; }

        /// <summary>
        /// 教材版本号
        /// </summary>
        public int Version { get; set; }
    }

}
