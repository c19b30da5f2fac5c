using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{/// <summary>
/// 购物蓝
/// </summary>
    public class BasketInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        public string ID { get; set; }

        /// <summary>
        /// UserID
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 学科Id
        /// </summary>
        public int StageSubjectID { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }
    }
}
