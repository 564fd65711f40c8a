/*
 * A fixed 16×16 preview that renders a sample tray icon with the chosen color in its top warning
 * strip, and lets the user pick that color by clicking. The preview comes from
 * MemoryIcon.DrawIcon. It uses a fixed sample reading and a default MemorySetting whose normal
 * strip color is replaced by WarnningColor. The preview is drawn in OnPaint. It is also drawn
 * straight onto the control at Load and whenever the fore color, back color or warning color
 * changes. A dialog pick raises WarnningColorChanged, which the control also handles itself to
 * redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.TalreFen.ImMemory.MemoryControls
{
    public class WarnningColorSelector : UserControl
    {
        /// <summary>
        /// This is the only value the preview takes from the control; everything else comes from
        /// default settings.
        /// </summary>
        private Color m_WarnningColor = Color.LimeGreen; //警示颜色，默认嫩芽绿
        private IContainer components = null;
        #region ColorChange Event
        private EventHandler m_WarnningColorChangedEvent;
        /// <summary>
        /// 警告颜色变化时
        /// </summary>
        [Browsable(true), Description("警告颜色变化时")]
        public event EventHandler WarnningColorChanged
        {
            add { m_WarnningColorChangedEvent += value; }
            remove { m_WarnningColorChangedEvent -= value; }
        } 
        #endregion

        public WarnningColorSelector()
        {
            InitializeComponent();
            this.Click += new EventHandler(WarningColorSelector_Click);
            this.ForeColorChanged += new EventHandler(WarningColorSelector_ColorChanged);
            this.BackColorChanged += new EventHandler(WarningColorSelector_ColorChanged);
            // The control subscribes to its own event, so its redraw runs before any handler added
            // after construction.
            this.m_WarnningColorChangedEvent += new EventHandler(WarningColorSelector_ColorChanged);
        }
        #region Properties
        [Browsable(true), Description("警示区颜色")]
        public Color WarnningColor
        {
            get { return m_WarnningColor; }
            set
            {
                // Setting this in code only invalidates the control. Only a dialog pick raises
                // WarnningColorChanged.
                m_WarnningColor = value;
                this.Invalidate();
            }
        }
        #endregion
        #region Private Methods
        private void DrawImage(Graphics g)
        {
            // The sample has 88 in every field. The icon shows free physical memory as text and
            // compares it with the warning levels. With the default low level of 80, 88 selects
            // the normal strip color, which is why replacing only WarnningAreaBackColor_Normal
            // changes the preview.
            MemoryInfo mInfo = new MemoryInfo(88, 88, 88, 88, 88, 88, 88, 88);
            MemorySetting setting = new MemorySetting();
            setting.IconSetting.WarnningAreaBackColor_Normal = m_WarnningColor;
            // The icon bitmap is disposed right after it is copied onto the target.
            using (Bitmap bit = MemoryIcon.DrawIcon(mInfo,setting))
            {
                g.DrawImage(bit, 0, 0);
            }
        }
        # endregion
        #region Override Method
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawImage(e.Graphics);
        }
        #endregion
        #region Events

        private void WarningColorSelector_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.AllowFullOpen = true;
            dlg.AnyColor = true;
            dlg.FullOpen = true;
            dlg.Color = m_WarnningColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_WarnningColor = dlg.Color;
                if (m_WarnningColorChangedEvent != null)
                {
                    // Raised with null event args, so handlers must not use e.
                    m_WarnningColorChangedEvent(this, null);
                }
            }
        }

        public void WarningColorSelector_ColorChanged(Object sender, EventArgs e)
        {
            // Draws onto the screen outside a paint cycle. The result lasts until the next
            // repaint, where OnPaint draws the same image again.
            using (Graphics g = this.CreateGraphics())
            {
                DrawImage(g);
            }
        }

        private void WarningColorSelector_Load(object sender, EventArgs e)
        {
            // Passes null for both arguments; the handler uses neither.
            WarningColorSelector_ColorChanged(null, null);
        }
        #endregion
        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Cursor = Cursors.Hand;
            this.ForeColor = Color.Black;
            this.MaximumSize = new Size(16, 16);
            this.MinimumSize = new Size(16, 16);
            this.Name = "WarningColorSelector";
            this.Size = new Size(16, 16);
            this.Load += new EventHandler(this.WarningColorSelector_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
