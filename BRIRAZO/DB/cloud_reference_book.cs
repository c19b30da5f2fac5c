/*
 * Holds one cloud reference-book record as an entity keyed by the string ID, marked with [Key].
 * Every property is virtual, so derived types can override any of them.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// cloud参考书
    /// </summary>
    public class cloud_reference_book
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public virtual string ID { get; set; }
        public virtual string ISBN { get; set; }
        public virtual string Name { get; set; }
        public virtual int LearningStageSubjectID { get; set; }
        public virtual string LearningStageSubjectName { get; set; }
        public virtual string PublisherID { get; set; }
        public virtual string PublisherName { get; set; }
        public virtual string Grade { get; set; }
        public virtual string Remark { get; set; }
        public virtual int Version { get; set; }
        /// <summary>
        /// Sort is nullable, so a book can have no position; code that orders by it has to handle
        /// null.
        /// </summary>
        public virtual int? Sort { get; set; }
        public virtual string Introduction { get; set; }
        public virtual string FrontCover { get; set; }
        public virtual bool IsUsed { get; set; }
        public virtual int StartID { get; set; }
        public virtual int EndID { get; set; }
        public virtual int PageWidth { get; set; }
        public virtual int PageHeight { get; set; }
        public virtual string ChiefEditor { get; set; }
        public virtual string Printing { get; set; }
        /// <summary>
        /// Price is held as text here, unlike the decimal Price on mt_reference_book, so copying
        /// between the two needs a conversion.
        /// </summary>
        public virtual string Price { get; set; }
    }
}
