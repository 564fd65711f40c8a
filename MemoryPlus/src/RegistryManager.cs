/*
 * Keeps a value under the current user's Run key that starts this program at log-on with the /S
 * switch, and removes it again. CheckAutoRun compares the stored value with the expected command
 * and can write it, and DeleteKey removes it.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace MemoryPlus
{
    /// <summary>
    /// 开机启动项管理
    /// </summary>
    public static class RegistryManager
    {
        /// <summary>
        /// 当前用户的启动项注册表键
        /// </summary>
        private const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// 启动项名称
        /// </summary>
        private const string ValueName = "MemoryPlus";

        /// <summary>
        /// 启动项的值：以“/S”参数启动本程序，隐藏到通知区域
        /// </summary>
        private static string AutoRunCommand
        {
            // Quoting keeps a path with spaces as one argument: C:\Apps\Memory Plus\MemoryPlus.exe
            // gives "C:\Apps\Memory Plus\MemoryPlus.exe" /S.
            get { return string.Format("\"{0}\" /S", Application.ExecutablePath); }
        }

        /// <summary>
        /// 检查启动项是否存在
        /// </summary>
        /// <param name="autoAdd">不存在或不正确时是否写入</param>
        public static bool CheckAutoRun(bool autoAdd)
        {
            // CreateSubKey opens the key writable and creates it when absent, so key is usable
            // here even on a first run.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKeyPath))
            {
                string command = AutoRunCommand;
                // A missing or non-string value becomes null through the as cast and compares
                // unequal, and so does a value pointing at another path, which autoAdd then
                // overwrites.
                bool exists = command.Equals(key.GetValue(ValueName) as string);
                if (!exists && autoAdd)
                {
                    key.SetValue(ValueName, command);
                    exists = true;
                }
                return exists;
            }
        }

        /// <summary>
        /// 删除启动项
        /// </summary>
        public static void DeleteKey()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKeyPath, true))
            {
                // OpenSubKey gives null when the key is absent, and false stops DeleteValue from
                // throwing on a missing value, so repeated calls are harmless.
                if (key != null) key.DeleteValue(ValueName, false);
            }
        }
    }
}
