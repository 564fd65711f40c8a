/*
 * A bounded, rate-limited list of memory readings. Add keeps an item only when DelayTime is 0 or
 * less, or when at least that many seconds have passed since the last kept item. Once MaxCount
 * items are held, Add drops the oldest before appending, so the list works as a sliding window.
 * Other members pass straight through to the inner List.
 */
using System;
using System.Collections.Generic;

namespace Com.TalreFen.ImMemory
{
    /// <summary>
    /// 内存实时信息队列
    /// </summary>
    public class MemoryInfoCollection : ICollection<MemoryInfo>
    {
        #region Member

        private List<MemoryInfo> infoList = new List<MemoryInfo>();
        /// <summary>
        /// This starts at construction time. With a positive DelayTime, Add ignores items until
        /// that many seconds have passed since construction.
        /// </summary>
        private DateTime lastAddTime = DateTime.Now;
        private Int32 m_MaxCount = 0;
        private Int32 m_DelayTime = 0;
        #endregion
        #region Properties
        /// <summary>
        /// 集合最大数量，如果为0则无限制
        /// </summary>
        public Int32 MaxCount
        {
            get
            {
                return m_MaxCount;
            }
            set
            {
                m_MaxCount = value;
            }
        }
        /// <summary>
        /// 添加间隔时间（S），如果为0，则无间隔
        /// </summary>
        public Int32 DelayTime
        {
            get
            {
                return m_DelayTime;
            }
            set
            {
                m_DelayTime = value;
            }
        }
        public MemoryInfo this[int index]
        {
            get { return infoList[index]; }
            // The indexed setter replaces an item without the delay or count checks.
            set { infoList[index] = value; }
        }
        #endregion

        #region Methods
        public void Add(MemoryInfo item)
        {
            // Example: DelayTime is 5 and the last kept item was 3 s ago. The span of 3 is less
            // than 5, so the item is dropped silently. At 5 s or later the item is kept and the
            // timer restarts.
            TimeSpan span = DateTime.Now.Subtract(lastAddTime);
            //检查间隔时间
            if (DelayTime <= 0 || (span.TotalSeconds >= DelayTime))
            {
                //检查队列长度
                if (this.m_MaxCount <= 0 || this.Count < this.m_MaxCount)
                {
                    infoList.Add(item);
                }
                else if (this.Count > 0)
                {
                    // Only one item is removed here. If MaxCount is lowered below Count, the list
                    // keeps its size while new items replace the oldest.
                    infoList.RemoveAt(0);
                    infoList.Add(item);
                }
                lastAddTime = DateTime.Now;
            }
        }
        public void Clear()
        {
            this.infoList.Clear();
        }

        public bool Contains(MemoryInfo item)
        {
            return this.infoList.Contains(item);
        }

        public void CopyTo(MemoryInfo[] array, int arrayIndex)
        {
            this.infoList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.infoList.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool Remove(MemoryInfo item)
        {
            return this.infoList.Remove(item);
        }
        #endregion
        #region IEnumerable<MemoryInfo> Members

        public IEnumerator<MemoryInfo> GetEnumerator()
        {
            return infoList.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return infoList.GetEnumerator();
        }
        #endregion

    }
}
