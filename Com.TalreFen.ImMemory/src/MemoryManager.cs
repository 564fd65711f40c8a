/*
 * Reads system-wide memory figures and trims the working sets of running processes. GetMemoryInfo
 * calls GlobalMemoryStatus through a pointer-sized native struct and clamps each size into the
 * 32-bit MemoryInfo. It can then divide the sizes by 1024 once for KB or twice for MB. CleanMemory
 * walks every process except those named in a NoCleanProcessCollection, calls EmptyWorkingSet on
 * each, then forces a garbage collection. It raises BeforeMemoryClean with an MB reading before
 * the walk, and AfterMemoryClean with both readings after. NoCleanProcessCollection keeps its
 * names in one '|'-separated string and rebuilds a list from it on every call.
 */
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
        /// <summary>
        /// EmptyWorkingSet asks Windows to remove as many pages as it can from the given process's
        /// working set. Its return value is not used.
        /// </summary>
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        [DllImport("kernel32")]
        private static extern void GlobalMemoryStatus(ref MemoryStatus meminfo);

        /// <summary>
        /// GlobalMemoryStatus 所填的结构，除前两个外的字段随进程为 32 位或 64 位
        /// </summary>
        private struct MemoryStatus
        {
            public UInt32 dwLength;
            public UInt32 dwMemoryLoad;
            public UIntPtr dwTotalPhys;
            public UIntPtr dwAvailPhys;
            public UIntPtr dwTotalPageFile;
            public UIntPtr dwAvailPageFile;
            public UIntPtr dwTotalVirtual;
            public UIntPtr dwAvailVirtual;
        }

        #region 事件
        /// <summary>
        /// The event fields are static, so handlers stay referenced for the life of the process
        /// until they are removed.
        /// </summary>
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
            // Going through float keeps only 24 significant bits, so large values round before the
            // division. For example, 4294967295 bytes becomes 4194304 KB, not 4194303.
            mInfo.dwAvailPageFile = (UInt32)((float)mInfo.dwAvailPageFile / 1024);
            mInfo.dwAvailPhys = (UInt32)((float)mInfo.dwAvailPhys / 1024);
            mInfo.dwAvailVirtual = (UInt32)((float)mInfo.dwAvailVirtual / 1024);
            mInfo.dwTotalPageFile = (UInt32)((float)mInfo.dwTotalPageFile / 1024);
            mInfo.dwTotalPhys = (UInt32)((float)mInfo.dwTotalPhys / 1024);
            mInfo.dwTotalVirtual = (UInt32)((float)mInfo.dwTotalVirtual / 1024);
            return mInfo;
        }

        /// <summary>
        /// 超出 UInt32 的值记为 UInt32.MaxValue，与 32 位进程中的 GlobalMemoryStatus 相同
        /// </summary>
        private static UInt32 ToUInt32(UIntPtr value)
        {
            // Example: 6442450944 bytes in a 64-bit process becomes 4294967295.
            return (UInt32)Math.Min(value.ToUInt64(), UInt32.MaxValue);
        }
        #endregion
        #region Methods

        /// <summary>
        /// 清理内存
        /// </summary>
        public static void CleanMemory()
        {
            // Passes an empty exclusion list, so every process is trimmed.
            CleanMemory(new NoCleanProcessCollection());
        }
        /// <summary>
        /// 清理内存
        /// </summary>
        public static void CleanMemory(NoCleanProcessCollection NoCleanProcessList)
        {
            try
            {
                // The process list is a snapshot, so processes that start later in the run are not
                // trimmed.
                Process[] processes = Process.GetProcesses();
                MemoryInfo mInfo = GetMemoryInfo(MemoryUnitType.MB);
                if (m_BeforeMemoryClean != null)
                {
                    // The MB reading is passed as the sender and the event args are null.
                    m_BeforeMemoryClean(mInfo, null);
                }
                for (int i = 0; i < processes.Length; i++)
                {
                    try
                    {
                        // Matching is by exact, case-sensitive ProcessName, which has no ".exe"
                        // extension. A null list excludes nothing.
                        if (!(NoCleanProcessList != null && NoCleanProcessList.Contains(processes[i].ProcessName)))
                        {
                            CleanMemory(processes[i]);
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch handles failures such as reading ProcessName. Failures inside
                        // CleanMemory(Process) are caught there and only turn into false.
                        Console.WriteLine(String.Concat("MemoryManager >>> CleanMemory【PROCESS】 ERROR:" + processes[i].Id, ex.Message));
                    }
                    // Each Process object is disposed whether or not it was trimmed.
                    processes[i].Dispose();
                }
                // A full collection of this program's managed heap, plus the wait for finalizers,
                // runs before the second reading.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (m_AfterMemoryClean != null)
                {
                    // A second MB reading is taken after trimming, so handlers get both the before
                    // and the after figures.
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
                // Reading Handle throws for processes that cannot be opened or have exited, and
                // that case returns false. The native result is not checked, so true only means no
                // exception was thrown.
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
                MemoryStatus ms = new MemoryStatus();
                GlobalMemoryStatus(ref ms);
                // dwLength and dwMemoryLoad are copied as they are; the six sizes are clamped to
                // UInt32.
                return new MemoryInfo(ms.dwLength, ms.dwMemoryLoad, ToUInt32(ms.dwTotalPhys), ToUInt32(ms.dwAvailPhys), ToUInt32(ms.dwTotalPageFile), ToUInt32(ms.dwAvailPageFile), ToUInt32(ms.dwTotalVirtual), ToUInt32(ms.dwAvailVirtual));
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
            // Each call takes a fresh native reading.
            MemoryInfo mi = MemoryInfo;
            // MemoryUnitType.B, or any value with no case here, returns bytes unchanged.
            switch (unit)
            {
                case MemoryUnitType.KB:
                    mi = MemoryInfo_BytesToKB(mi);
                    break;
                case MemoryUnitType.MB:
                    // MB is two KB conversions in a row, each truncated by the UInt32 cast. For
                    // example, 2147483648 bytes becomes 2097152 KB, then 2048 MB.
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
        /// <summary>
        /// This string is the only state: each name followed by '|', as in "explorer|svchost|". A
        /// name containing '|' splits into several names on the next parse.
        /// </summary>
        private String processArray = String.Empty;
       
        private List<String> StringToList()
        {
            // Empty segments are dropped, so the trailing '|' and an empty string both yield no
            // entries.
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
        /// <summary>
        /// Duplicate names are ignored. An empty name writes only "|", which the next parse drops.
        /// </summary>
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
            // Removes the first match only.
            Boolean rtn = processList.Remove(item);
            ListToString(processList);
            return rtn;
        }
        #endregion
        #region IEnumerable<string> Members

        /// <summary>
        /// Each enumeration runs over a freshly parsed list, so adding or removing names while
        /// iterating does not affect the enumerator.
        /// </summary>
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
