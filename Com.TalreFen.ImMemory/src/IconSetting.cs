/*
 * Holds the colors and line width used to draw the 16×16 tray icon: a background color, a text
 * color, three fill colors for the top warning strip, and the color and width of that strip's
 * outline. The strip color is chosen by how much memory is free. The constructor sets all seven
 * fields to defaults, so a new instance can be drawn at once. It is serializable, so it is saved
 * as part of MemorySetting.
 */
using System;
using System.Drawing;

namespace Com.TalreFen.ImMemory
{
    /// <summary>
    /// 状态栏图标设置
    /// </summary>
    [Serializable]
    public class IconSetting
    {
        private Color m_BackgroundColor;
        private Color m_ForeColor;
        private Color m_WarnningAreaBackColor_Normal;
        private Color m_WarnningAreaBackColor_Low;
        private Color m_WarnningAreaBackColor_TooLow;
        /// <summary>
        /// Width of the strip's outline. Drawing skips the outline when this is 0 or less, or when
        /// twice this value is not less than the icon width.
        /// </summary>
        private Single m_WarnningAreaBorderWidth;
        private Color m_WarnningAreaBorderColor;

        #region Property
        public Color BackgroundColor
        {
            get { return m_BackgroundColor; }
            set { m_BackgroundColor = value; }
        }

        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }

        public Color WarnningAreaBackColor_Normal
        {
            get { return m_WarnningAreaBackColor_Normal; }
            set { m_WarnningAreaBackColor_Normal = value; }
        }

        public Color WarnningAreaBackColor_Low
        {
            get { return m_WarnningAreaBackColor_Low; }
            set { m_WarnningAreaBackColor_Low = value; }
        }

        public Color WarnningAreaBackColor_TooLow
        {
            get { return m_WarnningAreaBackColor_TooLow; }
            set { m_WarnningAreaBackColor_TooLow = value; }
        }

        public Single WarnningAreaBorderWidth
        {
            get { return m_WarnningAreaBorderWidth; }
            set { m_WarnningAreaBorderWidth = value; }
        }

        public Color WarnningAreaBorderColor
        {
            get { return m_WarnningAreaBorderColor; }
            set { m_WarnningAreaBorderColor = value; }
        } 
        #endregion
        #region Constructor
        public IconSetting()
        {
            SetDefaultValue();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Defaults are a white background, black text, lime, yellow and red for normal, low and
        /// too-low free memory, and a black outline 1 pixel wide. This runs only from the
        /// constructor, so a deserialized instance keeps its stored values.
        /// </summary>
        private void SetDefaultValue()
        {
            m_BackgroundColor = Color.White;
            m_ForeColor = Color.Black;
            m_WarnningAreaBackColor_Low = Color.Yellow;
            m_WarnningAreaBackColor_Normal = Color.Lime;
            m_WarnningAreaBackColor_TooLow = Color.Red;
            m_WarnningAreaBorderColor = Color.Black;
            m_WarnningAreaBorderWidth = 1;
        } 
        #endregion
    }
}
