namespace BRIRAZO.Entity
{
    /// <summary>
    /// 图片识别类
    /// </summary>
    public class ImageDistinguishResult
    {
        /// <summary>
        /// 返回代码1 成功
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// 识别结果
        /// </summary>
        public string Result { get; set; }
    }

    /// <summary>
    /// 图片识别请求类
    /// </summary>
    public class ImageRequestDistinguish
    {
        /// <summary>
        /// Key
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// base64图片
        /// </summary>
        public string Base64img { get; set; }
        /// <summary>
        /// 选项1:大题识别拍照 2:选择题识别拍照 3:手写识别拍照
        /// </summary>
        public int Option { get; set; }
        /// <summary>
        /// 是否合并轮廓
        /// </summary>
        public bool Combine { get; set; }
    }
}
