using System;

namespace BRIRAZO.DB
{/// <summary>
/// 参考书表
/// </summary>
    public class mt_reference_book
    {
        /// <summary>
        /// 参考书Id
        /// </summary>
        public virtual string ID { get; set; }

        /// <summary>
        /// ISBN
        /// </summary>
        public virtual string ISBN { get; set; }

        /// <summary>
        /// 参考书名称
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// 学段学科的ID
        /// </summary>
        public virtual int StageSubjectID { get; set; }

        /// <summary>
        /// 学段学科名称
        /// </summary>
        public virtual string StageSubjectName { get; set; }

        /// <summary>
        /// 出版社ID
        /// </summary>
        public virtual string PublisherID { get; set; }

        /// <summary>
        /// 出版社名称
        /// </summary>
        public virtual string PublisherName { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public virtual string Grade { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string Remark { get; set; }

        /// <summary>
        /// 参考书的内容版本（和教材一致，1：人教版 2：苏教版）注意没有教材区域的概念
        /// </summary>
        public virtual int Version { get; set; }

        /// <summary>
        /// 排列序号
        /// </summary>
        public virtual int? Sort { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        public virtual string Introduction { get; set; }

        /// <summary>
        /// 封面
        /// </summary>
        public virtual string FrontCover { get; set; }

        /// <summary>
        /// 状态（0：未需要扫描、1：已导入、2：不需要扫描PDF）
        /// </summary>
        public virtual int State { get; set; }

        /// <summary>
        /// 开始ID
        /// </summary>
        public virtual int StartID { get; set; }

        /// <summary>
        /// 结束ID
        /// </summary>
        public virtual int EndID { get; set; }

        /// <summary>
        /// 页面宽度
        /// </summary>
        public virtual int PageWidth { get; set; }

        /// <summary>
        /// 页面高度
        /// </summary>
        public virtual int PageHeight { get; set; }

        /// <summary>
        /// 执行主编
        /// </summary>
        public virtual string ChiefEditor { get; set; }

        /// <summary>
        /// 印刷
        /// </summary>
        public virtual string Printing { get; set; }

        /// <summary>
        /// 售价
        /// </summary>
        public virtual decimal Price { get; set; }

        /// <summary>
        /// 是否整套
        /// </summary>
        public virtual bool IsWhole { get; set; }

        /// <summary>
        /// 参考书对应教材的ID
        /// </summary>
        public virtual string MtBookID { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public virtual DateTime CreateDate { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public virtual DateTime? UpdateDate { get; set; }

    }
}
