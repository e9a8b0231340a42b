using System;

namespace WelreLix.Lib.CommonLib
{
    public static class UtilLib
    {
        /// <summary>
        /// 中止當前操作: throws, and the base form's save stops quietly on it.
        /// </summary>
        public static void Abort()
        {
            throw new OperationCanceledException();
        }
    }
}
