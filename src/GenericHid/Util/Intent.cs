using System.Collections.Generic;

namespace GenericHid.Util
{
    /// <summary>
    /// 窗体之间共享的状态，isOLCEnable 在读取参数前为 false
    /// </summary>
    class Intent
    {
        public static string isOLCEnable = "isOLCEnable";

        public static Dictionary<string, object> dict = new Dictionary<string, object>
        {
            { isOLCEnable, false }
        };
    }
}
