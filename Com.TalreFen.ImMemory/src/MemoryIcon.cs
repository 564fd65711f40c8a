/*
 * Renders the 16×16 tray icon bitmap from one memory reading and the program settings. DrawIcon
 * creates the bitmap and one Graphics object, and passes it to two steps in order. The first
 * clears the bitmap and paints a 5-pixel strip across the top, colored by free physical memory,
 * with an optional outline. The second draws the free-memory number shrunk into the rows below.
 * The caller owns the returned bitmap. DestroyIcon is declared for freeing native icon handles.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Com.TalreFen.ImMemory
{
    [Serializable]
    public abstract class MemoryIcon
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// The constructor is private and the class abstract, so the type is used only through its
        /// static members.
        /// </summary>
        private MemoryIcon() { }

        /// <summary>
        /// 绘制任务栏托盘图标
        /// </summary>
        /// <param name="memoryInfo">内存相关信息</param>
        /// <param name="memorySetting">程序设置</param>
        private static void DrawBackgrounAndTop(ref Graphics graphics, ref MemoryInfo memoryInfo, ref MemorySetting memorySetting)
        {
            //画16*16位图背景色
            graphics.Clear(memorySetting.IconSetting.BackgroundColor);
            //绘制顶部指示条
            SizeF size = new SizeF(graphics.VisibleClipBounds.Size.Width, 5);
            RectangleF rectangle = new RectangleF();
            rectangle.Location = new PointF(0, 0);
            rectangle.Size = size;
            // The warning levels are compared with dwAvailPhys exactly as given, so the reading
            // and the levels must be in the same unit.
            using (Brush brush = new SolidBrush(memorySetting.GetWarnningAreaColor((Int32)memoryInfo.dwAvailPhys)))
            {
                graphics.FillRectangle(brush, rectangle);
            }
            //边框
            if (memorySetting.IconSetting.WarnningAreaBorderWidth > 0 && memorySetting.IconSetting.WarnningAreaBorderWidth * 2 < graphics.VisibleClipBounds.Width)
            {
                // The corners are inset by half the outline width. With width 1 and a 16-pixel
                // icon the points are (0.5,0.5), (15,0.5), (15,4.5), (0.5,4.5) and (0.5,0). The
                // pen itself is created at its default width whatever gap is.
                Single gap = memorySetting.IconSetting.WarnningAreaBorderWidth;
                PointF[] p = new PointF[5]
                  {
                    new PointF(gap/2, gap/2),
                    new PointF(size.Width-gap, gap/2),
                    new PointF(size.Width-gap, size.Height-gap/2),
                    new PointF(gap/2, size.Height-gap/2),
                    new PointF(gap/2,0)
                  };
                using (Pen pen = new Pen(memorySetting.IconSetting.WarnningAreaBorderColor))
                {
                    graphics.DrawLines(pen, p);
                }
            }
        }
        /// <summary>
        /// 绘制文字
        /// </summary>
        private static void DrawText(ref Graphics graphics, ref MemoryInfo memoryInfo, ref MemorySetting memorySetting)
        {
            // The text is the raw dwAvailPhys number in a 12-pixel font.
            Font font = new Font("宋体", 12, GraphicsUnit.Pixel);
            Size strSize = TextRenderer.MeasureText(memoryInfo.dwAvailPhys.ToString(), font);
            Brush brush = new SolidBrush(memorySetting.IconSetting.ForeColor);

            // The measured size is cut by 6 pixels in width and 2 in height, and the text is drawn
            // at (-2,-1). This crops the padding that TextRenderer.MeasureText includes around the
            // text.
            Bitmap bitmap_Text = new Bitmap(strSize.Width - 6, strSize.Height - 2);
            PointF pointF = new PointF(-2, -1);//绘画文字的位置

            Graphics graphics_Text = Graphics.FromImage(bitmap_Text);
            graphics_Text.Clear(memorySetting.IconSetting.BackgroundColor);
            graphics_Text.DrawString(memoryInfo.dwAvailPhys.ToString(), font, brush, pointF);
            graphics_Text.Save();
            graphics_Text.Dispose();
            brush.Dispose();
            font.Dispose();

            //根据图标大小重置 bitmap_Text 大小；
            Bitmap bitmap_Full = bitmap_Text;
            // The text image is rescaled to 16×10 whatever the number's length, so longer numbers
            // are squeezed narrower. It is placed at y=6, below the 5-pixel strip, leaving row 5
            // in the background color.
            bitmap_Text = new Bitmap(bitmap_Full, new Size(16, 10));
            bitmap_Full.Dispose();
            // 把文字绘到原图标位图中
            graphics.DrawImage(bitmap_Text, new Point(0, 6));
            bitmap_Text.Dispose();
           
        }


        public static Bitmap DrawIcon(MemoryInfo memoryInfo, MemorySetting memorySetting)
        {
            //实例化一个 16*16尺寸 的位图  然后从 16*16尺寸 的位图创建一个Graphics对象
            Bitmap bitmap_Icon = new Bitmap(16, 16);
            // The background step must come first, since its Clear would erase any text drawn
            // before it.
            Graphics graphics = Graphics.FromImage(bitmap_Icon);
            //绘制背景
            DrawBackgrounAndTop(ref graphics, ref memoryInfo, ref memorySetting);
            //绘制文字
            DrawText(ref graphics, ref memoryInfo, ref memorySetting);
            graphics.Dispose();
            return bitmap_Icon;
        }
    }
}
