/*
 * Makes sure a COM class is registered: constructing the class looks up its CLSID under
 * HKEY_CLASSES_ROOT and, only when that key is absent, runs a batch script chosen by bitness from
 * a subfolder of the startup directory, requesting elevation and blocking until the script exits.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace GenericHid.FileUntile
{
    class RegisterDsoframerUntil
    {
        public RegisterDsoframerUntil()
        {
            bool Registered = IsRegistered("00460182-9E5E-11D5-B7C8-B8269041DD57");
            if (Registered==false)
                RegisterDso();
        }

        private static bool IsRegistered(string CLSID)
        {
            if (string.IsNullOrEmpty(CLSID)) return false;
            // Doubled braces emit literal ones, giving
            // CLSID\{00460182-9E5E-11D5-B7C8-B8269041DD57}.
            string classKey =String.Format("CLSID\\{{{0}}}", CLSID);
            using (RegistryKey regkey = Registry.ClassesRoot.OpenSubKey(classKey))
                return regkey != null;
        }

        /// <summary>
        /// 32 位系统执行  32注册 目录下的 reg32.bat
        /// 64 位系统执行  64注册 目录下的 reg64.bat
        /// </summary>
        private void RegisterDso()
        {
            string RegDir = "";
            string RegName = "";
            // This tests the operating system, not the process, so a 32-bit process on 64-bit
            // Windows still runs reg64.bat.
            if (Environment.Is64BitOperatingSystem)
            {
                RegDir = Application.StartupPath + "\\64注册\\";
                Console.WriteLine("路径：" + RegDir);
                RegName = "reg64.bat";
            }
            else
            {
                RegDir = Application.StartupPath + "\\32注册\\";
                RegName = "reg32.bat";
            }
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.WorkingDirectory = RegDir;
            p.StartInfo.FileName = RegName;
            p.StartInfo.Arguments = "10";
            p.StartInfo.CreateNoWindow = false;
            //以管理员权限启动，根据实际情况选择是否提权
            p.StartInfo.Verb = "runas";
            // If the user declines the elevation prompt, Start throws and the exception leaves the
            // constructor.
            p.Start();
            p.WaitForExit();//阻塞等到p这个进程退出
            p.Dispose();
        }
    }
}
