/*
 * Guard helper that turns a null argument into an ArgumentNullException whose ParamName is the
 * name passed in.
 */
using System;

namespace BRIRAZO.Utility.Assert
{
    public class ArgumentAssert
    {
        /// <summary>
        /// 参数为 null 时抛出 ArgumentNullException
        /// </summary>
        public static void IsNotNull(object argument, string name)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
