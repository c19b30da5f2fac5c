using System.ComponentModel.DataAnnotations;
namespace BRIRAZO.DB
{/// <summary>
/// 系统配置
/// </summary>
    public class Sys_Config
    {
        /// <summary>
        /// Key
        /// </summary>
        [Key]
        public string Key { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 1：默认Key形式，2：学科名称-VersionCode形式，3：随机数+学科名称-VersionCode
        /// </summary>
        public int Type { get; set; } = 1;

    }
}
