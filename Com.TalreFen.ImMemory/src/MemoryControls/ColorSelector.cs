/*
 * A small clickable swatch that shows one color by painting it into the control's background
 * image. Clicking opens a color dialog that starts on the current color. Accepting a color, or
 * setting SelectedColor in code, repaints the swatch through DrawBack. The Load handler paints it
 * the first time. The default color is dark gray.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.TalreFen.ImMemory.MemoryControls
{
    /// <summary>
    /// 颜色选择控件
    /// </summary>
    public class ColorSelector : UserControl
    {
        private Color m_SelectedColor;
        private IContainer components = null;

        public ColorSelector()
        {
            InitializeComponent();
            m_SelectedColor = Color.DarkGray;
        }
        #region Properties

        [Browsable(true), Description("选中的颜色")]
        public Color SelectedColor
        {
            get { return m_SelectedColor; }
            set
            {
                this.m_SelectedColor = value;
                this.BackgroundImage = DrawBack();
            }
        }
        #endregion
        #region Public Methods
        private Bitmap DrawBack()
        {
            // The bitmap matches the control's size at the moment of the call. Nothing repaints it
            // on resize.
            Bitmap bit = new Bitmap(this.Width, this.Height);
            Graphics graph = Graphics.FromImage(bit);
            graph.Clear(this.m_SelectedColor);
            graph.Save();
            graph.Dispose();
            // 每个调用者都用新图替换 BackgroundImage，旧图在此释放
            if (this.BackgroundImage != null) this.BackgroundImage.Dispose();
            return bit;
        }
        #endregion
        #region Events

        private void ColorSelector_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.AllowFullOpen = true;
            dlg.AnyColor = true;
            dlg.FullOpen = true;
            dlg.Color = this.m_SelectedColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A dialog pick stores the field directly and repaints here rather than going
                // through SelectedColor. No change event is raised.
                this.m_SelectedColor = dlg.Color;
                this.BackgroundImage = DrawBack();
            }

        }

        /// <summary>
        /// First paint happens at Load, because the constructor only stores the color.
        /// </summary>
        private void ColorSelector_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = DrawBack();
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
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Cursor = Cursors.Hand;
            this.Name = "ColorSelector";
            this.Size = new Size(14, 14);
            this.Load += new EventHandler(this.ColorSelector_Load);
            this.Click += new EventHandler(this.ColorSelector_Click);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
