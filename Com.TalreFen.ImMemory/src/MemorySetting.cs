/*
 * A serializable bundle of all program options. It holds the switches and levels for automatic
 * cleaning, the warning levels, the excluded process names, the icon drawing settings, the log
 * size and the window flags. The constructor installs defaults through ResetDefaultSetting, while
 * deserialized copies keep their stored values. GetWarnningAreaColor maps a free-memory number
 * onto one of the three strip colors in IconSetting by comparing it with the two warning levels.
 * MemoryIcon uses that color for the top of the tray icon.
 */
using System;
using System.Drawing;

namespace Com.TalreFen.ImMemory
{
    [Serializable]
    public class MemorySetting
    {
        #region  Member
        private Boolean m_AutoCleanMemoryUnderLow;
        private Boolean m_AutoCleanMemoryByTime;
        /// <summary>
        /// The getter returns the live object, so edits made through it change this setting.
        /// WarnningColorSelector relies on that.
        /// </summary>
        private IconSetting m_IconSetting;
        private Int32 m_AutoCleanLevel;
        /// <summary>
        /// These free-memory levels are compared with dwAvailPhys in GetWarnningAreaColor. Low must
        /// be greater than TooLow, or the middle band never occurs.
        /// </summary>
        private Int32 m_MemoryWarningLevel_Low;//内存警告级别：低
        private Int32 m_MemoryWarningLevel_TooLow;//内存警告级别：极低
        private Int32 m_AutoCleanTimeSpan;
        private NoCleanProcessCollection m_NoCleanProcesses;
        private Int32 m_LogMaxRow;//日志最大行数
        private Boolean m_TopWindow;
        private Boolean m_AutoRunAfterSystemStarted;
        #endregion
        #region Constructor
        public MemorySetting() 
        {
            ResetDefaultSetting();//恢复默认设置
        }
        #endregion
        #region ResetDefaultSetting
        private void ResetDefaultSetting()
        {
            m_AutoCleanLevel = 50;
            m_AutoCleanMemoryByTime = false;
            m_AutoCleanMemoryUnderLow = true;
            // The levels are plain numbers with no unit. They only make sense in the unit of the
            // reading passed to GetWarnningAreaColor.
            m_MemoryWarningLevel_Low = 80;
            m_MemoryWarningLevel_TooLow = 30;
            m_AutoCleanTimeSpan = 30;
            m_NoCleanProcesses = new NoCleanProcessCollection();
            m_IconSetting = new IconSetting();
            m_TopWindow = true;
            m_LogMaxRow = 1000;
            m_AutoRunAfterSystemStarted = false;
        }
        #endregion
        #region Properties

        public Boolean AutoCleanMemoryUnderLow
        {
            get { return m_AutoCleanMemoryUnderLow; }
            set { m_AutoCleanMemoryUnderLow = value; }
        }

        public Boolean AutoCleanMemoryByTime
        {
            get { return m_AutoCleanMemoryByTime; }
            set { m_AutoCleanMemoryByTime = value; }
        }

        public IconSetting IconSetting
        {
            get { return m_IconSetting; }
            set { m_IconSetting = value; }
        }

        public Int32 AutoCleanLevel
        {
            get { return m_AutoCleanLevel; }
            set { m_AutoCleanLevel = value; }
        }

        public Int32 MemoryWarningLevel_Low
        {
            get { return m_MemoryWarningLevel_Low; }
            set { m_MemoryWarningLevel_Low = value; }
        }

        public Int32 MemoryWarningLevel_TooLow
        {
            get { return m_MemoryWarningLevel_TooLow; }
            set { m_MemoryWarningLevel_TooLow = value; }
        }

        public Int32 AutoCleanTimeSpan
        {
            get { return m_AutoCleanTimeSpan; }
            set { m_AutoCleanTimeSpan = value; }
        }

        public NoCleanProcessCollection NoCleanProcesses
        {
            get { return m_NoCleanProcesses; }
            set { m_NoCleanProcesses = value; }
        }

        public Int32 LogMaxRow
        {
            get { return m_LogMaxRow; }
            set { m_LogMaxRow = value; }
        }

        public Boolean TopWindow
        {
            get { return m_TopWindow; }
            set { m_TopWindow = value; }
        }

        public Boolean AutoRunAfterSystemStarted
        {
            get { return m_AutoRunAfterSystemStarted; }
            set { m_AutoRunAfterSystemStarted = value; }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// With the defaults of 80 and 30: 100 gives normal; 80 gives low, since it is not above
        /// 80; 31 gives low; 30 and anything below, negatives included, give too-low.
        /// </summary>
        public Color GetWarnningAreaColor(Int32 freeMemorySize)
        {
            if (freeMemorySize > this.MemoryWarningLevel_Low)
                return this.IconSetting.WarnningAreaBackColor_Normal;
            if (freeMemorySize <= this.MemoryWarningLevel_Low && freeMemorySize > this.MemoryWarningLevel_TooLow)
                return this.IconSetting.WarnningAreaBackColor_Low;
            return this.IconSetting.WarnningAreaBackColor_TooLow;
        }
        #endregion

    }

}
