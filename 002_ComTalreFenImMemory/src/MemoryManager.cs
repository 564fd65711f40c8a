using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Com.TalreFen.ImMemory
{
    /// <summary>
    /// 内存管理类
    /// </summary>
    [Serializable]
    public class MemoryManager
    {
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        [DllImport("kernel32")]
        private static extern void GlobalMemoryStatus(ref MemoryInfo meminfo);

        #region 事件
        private static EventHandler m_BeforeMemoryClean;
        /// <summary>
        /// 内存清理前事件
        /// </summary>
        public static event EventHandler BeforeMemoryClean
        {
            add { m_BeforeMemoryClean += value; }
            remove { m_BeforeMemoryClean -= value; }
        }

        private static AfterMemoryCleanDelegate m_AfterMemoryClean;
        /// <summary>
        /// 内存清理后事件
        /// </summary>
        public static event AfterMemoryCleanDelegate AfterMemoryClean
        {
            add { m_AfterMemoryClean += value; }
            remove { m_AfterMemoryClean -= value; }
        }
        #endregion
        #region MemoryInfo
        private static MemoryInfo MemoryInfo_BytesToKB(MemoryInfo mInfo)
        {
            mInfo.dwAvailPageFile = (UInt32)((float)mInfo.dwAvailPageFile / 1024);
            mInfo.dwAvailPhys = (UInt32)((float)mInfo.dwAvailPhys / 1024);
            mInfo.dwAvailVirtual = (UInt32)((float)mInfo.dwAvailVirtual / 1024);
            mInfo.dwTotalPageFile = (UInt32)((float)mInfo.dwTotalPageFile / 1024);
            mInfo.dwTotalPhys = (UInt32)((float)mInfo.dwTotalPhys / 1024);
            mInfo.dwTotalVirtual = (UInt32)((float)mInfo.dwTotalVirtual / 1024);
            return mInfo;
        }
        #endregion
        #region Methods

        /// <summary>
        /// 清理内存
        /// </summary>
        public static void CleanMemory()
        {
            CleanMemory(new NoCleanProcessCollection());
        }
        /// <summary>
        /// 清理内存
        /// </summary>
        public static void CleanMemory(NoCleanProcessCollection NoCleanProcessList)
        {
            try
            {
                Process[] processes = Process.GetProcesses();
                MemoryInfo mInfo = GetMemoryInfo(MemoryUnitType.MB);
                if (m_BeforeMemoryClean != null)
                {
                    m_BeforeMemoryClean(mInfo, null);
                }
                for (int i = 0; i < processes.Length; i++)
                {
                    try
                    {
                        if (!(NoCleanProcessList != null && NoCleanProcessList.Contains(processes[i].ProcessName)))
                        {
                            CleanMemory(processes[i]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(String.Concat("MemoryManager >>> CleanMemory【PROCESS】 ERROR:" + processes[i].Id, ex.Message));
                    }
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (m_AfterMemoryClean != null)
                {
                    m_AfterMemoryClean(mInfo, GetMemoryInfo(MemoryUnitType.MB));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(String.Concat("MemoryManager >>> CleanMemory【MainTry】 ERROR:" + ex.Message));
            }
        }

        /// <summary>
        /// 清理进程空闲内存
        /// </summary>
        public static Boolean CleanMemory(Process process)
        {
            try
            {
                EmptyWorkingSet(process.Handle);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(String.Concat("MemoryManager >>> CleanMemory清理指定进程的空闲内存 ERROR:" + process.ProcessName, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 内存信息
        /// </summary>
        private static MemoryInfo MemoryInfo
        {
            get
            {
                MemoryInfo mi = new MemoryInfo();
                GlobalMemoryStatus(ref mi);
                return mi;
            }
        }
        /// <summary>
        /// 读取内存信息
        /// </summary>
        public static MemoryInfo GetMemoryInfo() { return GetMemoryInfo(MemoryUnitType.B); }

        /// <summary>
        /// 读取内存信息
        /// </summary>
        public static MemoryInfo GetMemoryInfo(MemoryUnitType unit)
        {
            MemoryInfo mi = MemoryInfo;
            switch (unit)
            {
                case MemoryUnitType.KB:
                    mi = MemoryInfo_BytesToKB(mi);
                    break;
                case MemoryUnitType.MB:
                    mi = MemoryInfo_BytesToKB(mi);
                    mi = MemoryInfo_BytesToKB(mi);
                    break;
            }
            return mi;
        }
        #endregion

    }

    /// <summary>
    /// 进程不清理集合
    /// </summary>
    [Serializable]
    public class NoCleanProcessCollection : ICollection<String>
    {
        private String processArray = String.Empty;
       
        private List<String> StringToList()
        {
            return new List<string>(processArray.Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries));
        }
        private void ListToString(List<String> p_List)
        {
            processArray = String.Empty;
            for (int i = 0; i < p_List.Count; i++)
            {
                processArray += String.Format("{0}|", p_List[i]);
            }
        }
        #region Methods
        public void Add(String item)
        {
            List<String> processList = StringToList();
            if (!processList.Contains(item))
            {
                processList.Add(item);
            }
            ListToString(processList);
        }
        public void Clear()
        {
            processArray = String.Empty;
        }

        public Boolean Contains(String item)
        {
            List<String> processList = StringToList();
            return processList.Contains(item);
        }

        public void CopyTo(String[] array, Int32 arrayIndex)
        {
            List<String> processList = StringToList();
            processList.CopyTo(array, arrayIndex);
            ListToString(processList);
        }

        public Int32 Count
        {
            get { return StringToList().Count; }
        }
        public Boolean IsReadOnly
        {
            get { return true; }
        }
        public Boolean Remove(String item)
        {
            List<String> processList = StringToList();
            Boolean rtn = processList.Remove(item);
            ListToString(processList);
            return rtn;
        }
        #endregion
        #region IEnumerable<string> Members

        public IEnumerator<string> GetEnumerator()
        {
            return StringToList().GetEnumerator();
        }
        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return StringToList().GetEnumerator();
        }
        #endregion
    }
}
