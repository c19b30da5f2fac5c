using System;
using System.Text;
using DradaNix.Entity;
using System.Reflection;

namespace BRIRAZO.Utility
{
    public class Common
    {
        //
        // 摘要:
        //     获取字符串所占字节长度
        //
        // 参数:
        //   str:
        //
        // 返回结果:
        //     字符串所占字节数
        public static int GetLength(string str)
        {
            // A null string throws here rather than returning zero.
            if (str.Length == 0)
                return 0;
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            int tempLen = 0;
            byte[] s = ascii.GetBytes(str);
            for (int i = 0; i < s.Length; i++)
            {
                // ASCIIEncoding turns every non-ASCII char into '?' (63), so each one counts as
                // two bytes; a real '?' in the input counts as one.
                if (s[i] == 63 && str[i] != '?')
                {
                    tempLen += 2;
                }
                else
                {
                    tempLen += 1;
                }
            }
            return tempLen;
        }
        //
        // 摘要:
        //     按字节数截取字符串
        //
        // 参数:
        //   str:
        //     待截取字符串
        //
        //   len:
        //     字节长度
        //
        // 返回结果:
        //     字符串
        public static string GetString(string str, int len)
        {
            string result = string.Empty;// 最终返回的结果
            // Only decides whether truncation is needed, using the system code page; the loop
            // below uses its own rule of two for any char above 255.
            int byteLen = System.Text.Encoding.Default.GetByteCount(str);// 单字节字符长度
            int charLen = str.Length;// 把字符平等对待时的字符串长度
            int byteCount = 0;// 记录读取进度
            int pos = charLen;// 记录截取位置（不截取时为整个字符串）
            if (byteLen > len)
            {
                for (int i = 0; i < charLen; i++)
                {
                    if (Convert.ToInt32(str.ToCharArray()[i]) > 255)// 按中文字符计算加2
                        byteCount += 2;
                    else
                        // 按英文字符计算加1
                        byteCount += 1;
                    // Stopping before a wide char that would overshoot keeps the result within
                    // len, e.g. len 3 with "a中中" gives "a中".
                    if (byteCount > len)// 超出时只记下上一个有效位置
                    {
                        pos = i;
                        break;
                    }
                    else if (byteCount == len)// 记下当前位置
                    {
                        pos = i + 1;
                        break;
                    }
                }

                // pos never goes below zero, so this always holds; if len is at least the counted
                // length, pos stays at the whole length and the text is kept whole.
                if (pos >= 0)
                    result = str.Substring(0, pos);
            }
            else
                result = str;

            return result;
        }

        /// <summary>
        /// 类型拷贝
        /// </summary>
        /// <typeparam name="TParent">父类</typeparam>
        /// <typeparam name="TChild">子类</typeparam>
        /// <param name="parent">父类实体</param>
        /// <returns>子类实体</returns>
        public static TChild AutoCopy<TParent, TChild>(TParent parent) where TChild : TParent, new()
        {
            //创建一个新的TChild对象
            TChild child = new TChild();
            //创建一个类型
            Type type = typeof(TParent);
            //循环给child的属性赋值
            foreach (PropertyInfo propertyInfo in type.GetProperties())
            {
                //判断是否可以读，可写
                if (propertyInfo.CanRead && propertyInfo.CanWrite)
                    propertyInfo.SetValue(child, propertyInfo.GetValue(parent, null), null);
            }
            return child;
        }
    }
}
