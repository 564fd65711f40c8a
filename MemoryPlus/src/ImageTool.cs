/*
 * Draws small status bitmaps: a CPU usage bar, a memory load chart on a dotted grid, a text panel
 * and a centered loading cover. Each call builds a new Bitmap and hands it to the caller, who must
 * dispose it. The static font and brush are shared across calls. GetCpuImage and
 * GetMomoryInfoImage catch any exception, print its message and return null, so callers must check
 * for null; the other two methods let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Com.TalreFen.ImMemory;

namespace MemoryPlus
{
    public class ImageTool
    {
        /// <summary>
        /// Shared by GetCpuImage and GetMemoryTextImage and never disposed; GraphicsUnit.Pixel
        /// fixes the text height at 12 pixels whatever the screen DPI.
        /// </summary>
        private static Font TextFont = new Font(new FontFamily("宋体"), 12, FontStyle.Bold, GraphicsUnit.Pixel);
        private static Color TextForeColor = Color.DarkGray;
        private static Color BackColor = Color.Black;
        private static Brush TextBrush = new SolidBrush(Color.DarkGray);

        /// <summary>
        /// 获取CPU的占用信息
        /// </summary>
        /// <param name="cpuPercent"></param>
        /// <returns></returns>
        public static Bitmap GetCpuImage(int cpuPercent)
        {
            try
            {
                Bitmap bImage = new Bitmap(321, 24);
                Graphics g = Graphics.FromImage(bImage);
                g.Clear(BackColor);
                string text = string.Format("CPU 使用率                                 {0}%", cpuPercent);
                Size s = TextRenderer.MeasureText(text, TextFont);
                // Centers the text on the strip's midline y = 12: a measured height of 16 gives y
                // = 4.
                PointF point = new PointF(3, 12 - s.Height / 2f);
                g.DrawString(text, TextFont, TextBrush, point);
                // r is the full track from x 73 to 263; r2 covers the used share, so 50 percent
                // gives a width of 95.
                RectangleF r = new RectangleF(73, 4, 190, 16);
                RectangleF r2 = new RectangleF(73, 4, 190 * ((float)cpuPercent) / 100, 16);
                // An angle of 0 makes the gradient run left to right from dark green to dark red
                // across the whole track; r2 is then painted over it, so only the unused part of
                // the gradient stays visible.
                LinearGradientBrush gradientBrush = new LinearGradientBrush(r, Color.FromArgb(0, 128, 0), Color.FromArgb(128, 0, 0), 0f);
                g.FillRectangle(gradientBrush, r);
                using (Brush fillBrush = new SolidBrush(Color.FromArgb(0, 255, 0)))
                {
                    g.FillRectangle(fillBrush, r2);
                }
                gradientBrush.Dispose();
                g.Dispose();
                return bImage;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ImageTool>>>GetCpuImage:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 取得内存量Image
        /// </summary>
        /// <param name="info"></param>
        /// <param name="MemoryInfoList"></param>
        /// <returns></returns>
        public static Bitmap GetMomoryInfoImage(MemoryInfo info, MemoryInfoCollection MemoryInfoList)
        {
            Color lineColor = Color.FromArgb(0, 255, 0);
            // tl is the border thickness; the points are inset by tl/2 so the border stays inside
            // the image. drawHeigt is the 12-pixel grid spacing and also the x step between
            // samples.
            float tl = 2, width = 1, drawHeigt = 12;
            //画笔
            var pen = new Pen(lineColor, width);
            try
            {
                Bitmap image = new Bitmap(166, 245);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(BackColor);
                    PointF[] points = new PointF[]{
                        new PointF(tl / 2, tl / 2),
                        new PointF(image.Width - tl / 2, tl / 2) ,
                        new PointF(image.Width - tl / 2, image.Height - tl / 2) ,
                        new PointF(tl / 2, image.Height - tl / 2),
                        new PointF(tl / 2, tl / 2)
                    };
                    g.DrawLines(pen, points);

                    var linePoints = new List<PointF>();
                    pen.DashStyle = DashStyle.Dot;
                    // Horizontal dotted lines at y = 0, 12, …, 240, which is 21 lines.
                    for (float y = 0; y < image.Height; y += drawHeigt)
                        g.DrawLine(pen, new PointF(0, y), new PointF(image.Width, y));

                    float x, i;
                    // x runs 0, 12, …, 168, which is 15 steps; i is the sample index, so at most
                    // the first 15 samples are plotted, sample i at x = 12·i.
                    for (x = 0, i = 0; x < image.Width + drawHeigt; x += drawHeigt, i++)
                    {
                        g.DrawLine(pen, new PointF(x, 0), new PointF(x, image.Height));
                        if (i < MemoryInfoList.Count)
                        {
                            PointF point = new PointF();
                            point.X = x;
                            // A load of 50 gives y = 122.5, measured down from the top edge.
                            point.Y = (float)MemoryInfoList[(int)i].dwMemoryLoad / 100 * image.Height;//获取内存占用情况
                            linePoints.Add(point);
                        }
                    }
                    // DrawLines needs at least two points, so a single sample draws no curve.
                    if (linePoints.Count > 1)
                    {
                        pen.DashStyle = DashStyle.Solid;
                        pen.Width = 1.2f;
                        pen.Color = Color.Yellow;
                        g.DrawLines(pen, linePoints.ToArray());
                    }
                }
                return image;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ImageTool>>>GetMomoryInfoImage:" + ex.Message);
                return null;
            }
            finally
            {
                // Runs on both the success and the null return.
                pen.Dispose();
            }
        }
        /// <summary>
        /// 取得内存量Image
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static Bitmap GetMemoryTextImage(string info)
        {
            // Same 245-pixel height as the chart. No Clear is done, so the background keeps the
            // Bitmap's default transparent pixels.
            Bitmap simage = new Bitmap(101, 245);

            using (Graphics g2 = Graphics.FromImage(simage))
            {
                g2.DrawString(info, TextFont, TextBrush, new PointF(2, 10));
                g2.Save();
            }

            return simage;
        }
        /// <summary>
        /// 获取托盘或窗体背景图像
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static Bitmap GetCoverBackImage(Size size)
        {
            // Non-positive sizes make the Bitmap constructor throw, and nothing here catches that.
            Bitmap bimage = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(bimage);

            g.Clear(Color.Black);
            //文字“信息读取中……\n  Loading…”
            string text = "信息读取中……\n\n  Loading...";
            // Sized in points, not pixels like TextFont; disposed before returning.
            Font f = new Font("宋体", 15, FontStyle.Bold);
            Size s = TextRenderer.MeasureText(text, f);
            PointF p = new PointF();
            // Centers horizontally: a width of 200 and text 120 wide give x = 40.
            p.X = size.Width / 2f - s.Width / 2f;
            p.Y = size.Height / 2f - s.Height / 2f;
            using (Brush brush = new SolidBrush(Color.WhiteSmoke))
            {
                g.DrawString(text, f, brush, p);
            }
            g.Save();
            g.Dispose();
            f.Dispose();
            return bimage;
        }
    }
}
