/*
 * A memory monitor window that keeps shared state in fields: the loaded MemorySetting, a history
 * of memory readings and flags that decide when to clean. Load applies the skin and then
 * InitDefault, which reads the XML settings, attaches the timer handlers and copies the settings
 * into the controls. Shown starts the tray-icon timer and the timers of the selected tab. The tray
 * timer runs every second regardless of tab. It redraws the tray icon, feeds the history, runs the
 * automatic cleaning rules and, after a delay, the start arguments. The CPU, memory-detail and
 * process timers run only while their tab is selected and the window is visible. Settings pass
 * from controls to MemorySetting and back, and reach the file on Apply, on toggling a no-clean
 * process and on a real exit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Com.TalreFen.ImMemory;
using Com.TalreFen.ImMemory.MemoryControls;

using Com.TalreFen.FormSkin;

namespace MemoryPlus
{
    public partial class FrmMain : Form
    {
        #region << 变量 >>
        /// <summary>
        /// 设置文件路径
        /// </summary>
        private string SettingFilePath = Path.Combine(Application.StartupPath, "Setting.XML");

        /// <summary>
        /// 是否隐藏或关闭程序
        /// </summary>
        private bool IsHideOrCloseWindow = true;

        /// <summary>
        /// Built in InitPerformanceCounter and read only by the CPU tick; a PerformanceCounter's
        /// first NextValue call returns 0, so the first bar drawn shows 0%.
        /// </summary>
        private PerformanceCounter ProcessorUsage;

        /// <summary>
        /// History of MB readings, added to on each tray-icon tick and handed to the memory chart
        /// drawing; InitDefault sets MaxCount to 15 and DelayTime to 2.
        /// </summary>
        private MemoryInfoCollection MemoryInfoList;

        /// <summary>
        /// 自动回收内存时刻
        /// </summary>
        private DateTime LastAutoCleanTime = DateTime.Now;

        /// <summary>
        /// 是否是低内存警告状况下清理
        /// </summary>
        private bool IsCleanedWhenLowMemory = false;

        /// <summary>
        /// 是否是自动模式清理
        /// </summary>
        private bool IsCleanedByAutoMode = false;

        /// <summary>
        /// 设置
        /// </summary>
        private MemorySetting MemorySetting;

        /// <summary>
        /// 启动参数
        /// </summary>
        private string[] StartArguments;

        /// <summary>
        /// 是否已经执行启动参数
        /// </summary>
        private bool IsExecuteArgs = false;

        /// <summary>
        /// 执行启动参数的延迟
        /// </summary>
        private int ExecuteArgsDelayTime = 2;

        /// <summary>
        /// 初始内存详情选项卡的延迟
        /// </summary>
        private int InitMemoryInfoTabPageDelayTime = 8;
        #endregion

        #region << 构造器 >>
        /// <summary>
        /// The arguments are only stored here; ExecuteStartArgs acts on them later, from the tray
        /// timer, once the window has been shown.
        /// </summary>
        public FrmMain(string[] args)
        {
            InitializeComponent();
            
            this.StartArguments = args;
        }
        #endregion

        #region << 实现部分 >>
        #region 启动参数
        /// <summary>
        /// Called on every tray tick (1000 ms). The delay starts at 2 and is counted down 2→1→0→-1
        /// on the first three ticks, so the arguments run on the fourth tick, about four seconds
        /// after Shown. IsExecuteArgs is set before the loop, so they run once only.
        /// </summary>
        private void ExecuteStartArgs()
        {
            if (!IsExecuteArgs)
            {
                if (ExecuteArgsDelayTime < 0)
                {
                    IsExecuteArgs = true;
                    foreach (string arg in StartArguments)
                    {
                        // Trimming and upper-casing make "/s" and " /S " match; any other argument
                        // falls through the switch and is ignored.
                        string temp = arg.Trim().ToUpper();
                        switch (temp)
                        {
                            case "/S":  // 隐藏或显示
                                {
                                    // Hiding here goes through the same path as the Hide button,
                                    // so the selected tab's timers also stop.
                                    ShowOrHideWindow(false);
                                }
                                break;
                        }
                    }
                }
                else
                {
                    ExecuteArgsDelayTime--;
                }
            }
        }
        #endregion

        /// <summary>
        /// 应用窗体整体风格
        /// </summary>
        private void ApplySkin()
        {
            // The skin is applied between OutputResources and ClearTempFiles, so the temporary
            // files are removed only after ApplyRandomSkinToForm has used them.
            FormSkin fs = new FormSkin();
            fs.OutputResources();
            fs.ApplyRandomSkinToForm(this);
            fs.ClearTempFiles();
        }

        /// <summary>
        /// Runs from Load after ApplySkin, and must finish before Shown starts any timer, since
        /// every tick handler uses MemorySetting, MemoryInfoList or ProcessorUsage.
        /// </summary>
        private void InitDefault()
        {
            // 读取配置
            MemorySetting = MemorySettingManager.ReadSetting(SettingFilePath);
            // A null result from ReadSetting falls back to a default MemorySetting.
            if (MemorySetting == null) MemorySetting = new MemorySetting();
            MemoryInfoList = new MemoryInfoCollection();
            MemoryInfoList.MaxCount = 15;
            MemoryInfoList.DelayTime = 2;

            // Every clean raises this handler, whether it comes from a menu, a button or
            // AutoCleanMemory, so every clean writes a log line.
            MemoryManager.AfterMemoryClean += new AfterMemoryCleanDelegate(MemoryManager内存回收之后_AfterMemoryClean);

            // 初始化性能计数器
            InitPerformanceCounter();

            // 初始化用来遮盖，初始化用的控件的面板
            InitPanCover();

            // 设置计数器Tick事件
            tmrMemoryInfo.Tick += new EventHandler(tmrMemoryInfo内存详情计时器_Tick);
            // Only the Tick handlers are attached here; the intervals (CPU and memory detail 500
            // ms, process and tray 1000 ms) come from InitializeComponent, and no timer is enabled
            // yet.
            tmrCpu.Tick += new EventHandler(tmrCpuCPU占用率计时器_Tick);
            tmrProcess.Tick += new EventHandler(tmrProcess进程监视计时器_Tick);
            tmrNotifyIcon.Tick += new EventHandler(tmrNotifyIcon显示内存ICON图标计时器_Tick);

            // 将配置项显示到界面控件
            SetMemorySettingToControl();
        }

        /// <summary>
        /// Copies MemorySetting into the controls, and is used at startup, after Apply and after a
        /// reset. Any exception, such as a saved value above a newly set Maximum, stops the copy
        /// part-way and shows one message box; the controls after that point keep their old values.
        /// </summary>
        private void SetMemorySettingToControl()
        {
            try
            {
                if (MemorySetting != null)
                {
                    MemorySetting setting = MemorySetting;
                    MemoryInfo info = MemoryManager.GetMemoryInfo(MemoryUnitType.MB);

                    // Maximum is set before Value because NumericUpDown throws when Value is
                    // outside Minimum..Maximum. With 4096 MB installed, the low level may reach
                    // 4096 and the auto-clean level 2048 (half).
                    set_MemoryWarningLevel_Low_Num.Maximum = (int)info.dwTotalPhys;
                    // Setting this Value raises set_MemoryWarningLevel_Low_ValueChanged, which
                    // clamps and re-limits the severe-level control before the next two lines
                    // overwrite its limit and value.
                    set_MemoryWarningLevel_Low_Num.Value = setting.MemoryWarningLevel_Low;
                    // The severe threshold is capped at the low threshold, so "too low" can never
                    // exceed "low".
                    set_MemoryWarningLevel_TooLow_Num.Maximum = setting.MemoryWarningLevel_Low;
                    set_MemoryWarningLevel_TooLow_Num.Value = setting.MemoryWarningLevel_TooLow;
                    set_AutoCleanMemoryUnderLow_Ckb.Checked = setting.AutoCleanMemoryUnderLow;
                    set_AutoCleanLevel_Num.Maximum = (int)(info.dwTotalPhys / 2);
                    set_AutoCleanLevel_Num.Value = setting.AutoCleanLevel;
                    set_AutoCleanTimeSpan_Txt.Text = setting.AutoCleanTimeSpan.ToString();
                    set_AutoCleanMemoryByTime_Ckb.Checked = setting.AutoCleanMemoryByTime;

                    set_WarnningAreaBackColor_Normal_WCS.WarnningColor = setting.IconSetting.WarnningAreaBackColor_Normal;
                    set_WarnningAreaBackColor_Low_WCS.WarnningColor = setting.IconSetting.WarnningAreaBackColor_Low;
                    set_WarnningAreaBackColor_TooLow_WCS.WarnningColor = setting.IconSetting.WarnningAreaBackColor_TooLow;
                    set_BackgroundColor_CST.SelectedColor = setting.IconSetting.BackgroundColor;
                    set_ForeColor_CST.SelectedColor = setting.IconSetting.ForeColor;
                    set_WarnningAreaBorderWidth_NUM.Value = (decimal)setting.IconSetting.WarnningAreaBorderWidth;
                    set_WarnningAreaBorderColor_CST.SelectedColor = setting.IconSetting.WarnningAreaBorderColor;
                    set_TopWindow_Ckb.Checked = setting.TopWindow;
                    set_AutoRunAfterSystemStarted_Ckb.Checked = setting.AutoRunAfterSystemStarted;
                    // The registry is brought in line with the setting every time settings are
                    // shown, including at each startup, not only when the box is toggled.
                    if (set_AutoRunAfterSystemStarted_Ckb.Checked) RegistryManager.CheckAutoRun(true);
                    else RegistryManager.DeleteKey();

                    set_LogMaxRow_Num.Value = setting.LogMaxRow;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("应用内存配置到界面控件时出现错误！\n\n{0}", 
                    ex.Message), 
                    this.Text, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the control values into the existing MemorySetting object, so anything holding
        /// that object sees the change at once. It returns true only when every field was read
        /// without error.
        /// </summary>
        private bool GetMemorySettingFromControl()
        {
            try
            {
                MemorySetting.MemoryWarningLevel_Low = (int)set_MemoryWarningLevel_Low_Num.Value;
                MemorySetting.MemoryWarningLevel_TooLow = (int)set_MemoryWarningLevel_TooLow_Num.Value;
                MemorySetting.AutoCleanMemoryUnderLow = set_AutoCleanMemoryUnderLow_Ckb.Checked;
                MemorySetting.AutoCleanLevel = (int)set_AutoCleanLevel_Num.Value;
                // int.Parse throws on empty or non-numeric text, and a value under 1 is thrown out
                // as well. The catch then returns false and the caller neither saves nor re-applies
                // settings. Fields assigned above this line stay updated in memory.
                int autoCleanTimeSpan = int.Parse(set_AutoCleanTimeSpan_Txt.Text);
                if (!(autoCleanTimeSpan > 0)) throw new Exception("自动回收时间必须为大于0的整数！");
                MemorySetting.AutoCleanTimeSpan = autoCleanTimeSpan;
                MemorySetting.AutoCleanMemoryByTime =set_AutoCleanMemoryByTime_Ckb.Checked;
                MemorySetting.IconSetting.WarnningAreaBackColor_Normal = set_WarnningAreaBackColor_Normal_WCS.WarnningColor;
                MemorySetting.IconSetting.WarnningAreaBackColor_Low = set_WarnningAreaBackColor_Low_WCS.WarnningColor;
                MemorySetting.IconSetting.WarnningAreaBackColor_TooLow = set_WarnningAreaBackColor_TooLow_WCS.WarnningColor;
                MemorySetting.IconSetting.BackgroundColor = set_BackgroundColor_CST.SelectedColor;
                MemorySetting.IconSetting.ForeColor = set_ForeColor_CST.SelectedColor;
                MemorySetting.IconSetting.WarnningAreaBorderWidth = (float)set_WarnningAreaBorderWidth_NUM.Value;
                MemorySetting.IconSetting.WarnningAreaBorderColor = set_WarnningAreaBorderColor_CST.SelectedColor;
                MemorySetting.TopWindow = set_TopWindow_Ckb.Checked;
                MemorySetting.AutoRunAfterSystemStarted = set_AutoRunAfterSystemStarted_Ckb.Checked;
                MemorySetting.LogMaxRow = (int)set_LogMaxRow_Num.Value;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("从界面读取配置时出现错误！\n\n{0}",
                    ex.Message),
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Builds one row: ID, name and working set in KB. For example, 5,242,880 bytes / 1024
        /// gives 5120, shown as "5,120K"; the "N0" separators follow the current culture. The
        /// Process goes into Tag so later ticks can match the row.
        /// </summary>
        private ListViewItem CreateProcessItem(Process process)
        {
            ListViewItem item = new ListViewItem(process.Id.ToString());
            item.SubItems.Add(process.ProcessName);
            item.SubItems.Add(((int)(process.WorkingSet64 / 1024f)).ToString("N0") + "K");
            item.Tag = process;
            return item;
        }

        /// <summary>
        /// Linear search that needs both name and Id to match, so a reused Id now held by a
        /// differently named process counts as a new process. It returns the entry from the given
        /// list, or null.
        /// </summary>
        private Process CheckProcessExists(List<Process> allProcessList, Process proFind)
        {
            foreach (Process p in allProcessList)
            {
                if (p.ProcessName == proFind.ProcessName && p.Id == proFind.Id) return p;
            }
            return null;
        }

        /// <summary>
        /// First half of the per-tick refresh. Rows whose process no longer appears lose their
        /// place, and kept rows get their memory text updated. The kept Process objects are
        /// appended to existProcessItemList for AddProcessToListView.
        /// </summary>
        private void UpdateProcessListView(List<Process> allProcessList, ref List<Process> existProcessItemList)
        {
            List<ListViewItem> removeItems = new List<ListViewItem>();
            foreach (ListViewItem item in lsvProcesses.Items)
            {
                Process temp = item.Tag as Process;
                // Rows with no Process in Tag cannot be matched and fall into the removal branch.
                Process finditem = temp == null ? null : CheckProcessExists(allProcessList, temp);
                if (temp != null && finditem != null)
                {
                    existProcessItemList.Add(temp);
                    // The size is read from the freshly listed Process, not from the Tag, because
                    // a Process object keeps the values it read until Refresh is called.
                    string info = ((int)(finditem.WorkingSet64 / 1024f)).ToString("N0") + "K";
                    // The text is written only when it differs, which avoids redrawing unchanged
                    // rows every second.
                    if (info != item.SubItems[2].Text) item.SubItems[2].Text = info;
                }
                else
                {
                    removeItems.Add(item);
                }
            }

            // Removal happens after the first loop because the Items collection cannot be changed
            // while it is being enumerated.
            foreach (ListViewItem item in removeItems)
            {
                lsvProcesses.Items.Remove(item);
            }
        }

        /// <summary>
        /// Must run after UpdateProcessListView, whose kept list is what marks a process as already
        /// shown. Every other live process gets a new row, so the first tick fills the list from
        /// empty.
        /// </summary>
        private void AddProcessToListView(List<Process> allProcessList, List<Process> existProcessItemList)
        {
            foreach (Process p in allProcessList)
            {
                Process proExist = CheckProcessExists(existProcessItemList, p);
                if (proExist == null)
                {
                    ListViewItem item = CreateProcessItem(p);
                    lsvProcesses.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Matching is by name, so every running instance of a listed name is shown bold dark
        /// green; other rows get black text and the tab's font. An already bold font is reused
        /// rather than rebuilt.
        /// </summary>
        private void SetNoCleanProcessItemHighLight()
        {
            foreach (ListViewItem item in lsvProcesses.Items)
            {
                item.ForeColor = MemorySetting.NoCleanProcesses.Contains(item.SubItems[1].Text) ? Color.DarkGreen : Color.Black;
                item.Font = MemorySetting.NoCleanProcesses.Contains(item.SubItems[1].Text) ? (item.Font.Bold ? item.Font : new Font(item.Font.FontFamily, item.Font.Size, FontStyle.Bold)) : tabProcesses.Font;
            }
        }
        #endregion

        #region &&& 事件部分
        /// <summary>
        /// The cover panel stays over the disabled tabs (Enabled = false in InitializeComponent)
        /// until this countdown ends. The value runs 8 down to -1, so the first nine 500 ms ticks
        /// (about 4.5 s) return early, and the tenth draws. The enable, hide, remove and dispose
        /// steps below run on every later tick, not only the first.
        /// </summary>
        private void tmrCpuCPU占用率计时器_Tick(object sender, EventArgs e)
        {
            if (InitMemoryInfoTabPageDelayTime >= 0)
            {
                InitMemoryInfoTabPageDelayTime--;
                return;
            }
            tabMain.Enabled = true;
            panCover.Visible = false;
            this.Controls.Remove(panCover);
            panCover.Dispose();
            try
            {
                // The old image is disposed only once the new one is set, so a failed read leaves
                // the panel a live image.
                Image toDispose = panCPU.BackgroundImage;
                // Casting truncates, so a reading of 37.8 is drawn as 37%.
                int cpuUsage = (int)ProcessorUsage.NextValue();

                Bitmap bitmap = ImageTool.GetCpuImage(cpuUsage);
                panCPU.BackgroundImage = bitmap;
                if (toDispose != null) toDispose.Dispose();
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("tmrCpuCPU占用率计时器_Tick ERROR:" + ex.Message);
            }
        }

        /// <summary>
        /// Redraws the memory chart from MB figures plus the history list, then the text panel from
        /// byte figures. Each new image is assigned before the old one is disposed. The clean-log
        /// handler also calls this directly with null arguments.
        /// </summary>
        private void tmrMemoryInfo内存详情计时器_Tick(object sender, EventArgs e)
        {
            MemoryInfo infoByMB = MemoryManager.GetMemoryInfo(MemoryUnitType.MB);
            try
            {
                // 先取出原来的图片，准备删除
                Image toDispose = picMemoryInfo.Image;

                Bitmap memoryBitmap = ImageTool.GetMomoryInfoImage(infoByMB, MemoryInfoList);

                picMemoryInfo.Image = memoryBitmap;

                if (toDispose != null) toDispose.Dispose();


                // 计算内存值文本图片
                Image toDispose2 = picMemoryText.Image;

                // The text panel uses bytes and the full format, so every value is shown with "B"
                // and thousands separators.
                MemoryInfo infoByB = MemoryManager.GetMemoryInfo(MemoryUnitType.B);
                string infoText = GetMemoryInfo(infoByB, MemoryUnitType.B, true);
                Bitmap memoryTextBitmap = ImageTool.GetMemoryTextImage(infoText);

                picMemoryText.Image = memoryTextBitmap;

                if (toDispose2 != null) toDispose2.Dispose();
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("tmrMemoryInfo内存详情计时器_Tick ERROR:" + ex.Message);
            }
        }

        /// <summary>
        /// Runs once a second only while the process tab is selected. It snapshots the live
        /// processes, then updates or removes existing rows, adds new ones and re-applies the
        /// no-clean highlight; the three steps must run in that order.
        /// </summary>
        private void tmrProcess进程监视计时器_Tick(object sender, EventArgs e)
        {
            try
            {
                List<Process> allProcessList = new List<Process>();
                foreach (Process p in Process.GetProcesses())
                {
                    // Under Mono a process's name is read on first use and that throws once the
                    // process has gone, which would end this tick; it is read here once, and a
                    // process that has gone is left out.
                    try
                    {
                        if (p.ProcessName != null) allProcessList.Add(p);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }

                // Filled by UpdateProcessListView with the processes that already have a row.
                List<Process> existProcessItemList = new List<Process>();

                UpdateProcessListView(allProcessList, ref existProcessItemList);

                AddProcessToListView(allProcessList, existProcessItemList);

                SetNoCleanProcessItemHighLight();
            }
            catch (Exception ex)
            {
                Console.WriteLine("tmrProcess进程监视计时器_Tick ERROR:" + ex.Message);
            }
        }

        /// <summary>
        /// Enabled in Shown and never turned off in this form, so it runs every second even while
        /// the window is hidden. In order it records history, redraws the tray icon and tooltip,
        /// applies the automatic cleaning rules and counts down the start arguments.
        /// </summary>
        private void tmrNotifyIcon显示内存ICON图标计时器_Tick(object sender, EventArgs e)
        {
            MemoryInfo info = MemoryManager.GetMemoryInfo(MemoryUnitType.MB);

            MemoryInfoList.Add(info);

            try
            {
                Bitmap bitmap = MemoryIcon.DrawIcon(info, MemorySetting);
                // GetHicon creates an unmanaged icon handle, and Icon.FromHandle does not take
                // ownership of it, so the handle is released by DestroyIcon rather than by the
                // Icon object.
                Icon newIcon = Icon.FromHandle(bitmap.GetHicon());
                bitmap.Dispose();
                ntiMain.Icon = newIcon;

                // 去掉这个会发生内存泄漏
                MemoryIcon.DestroyIcon(newIcon.Handle);
            }
            catch (Exception ex)
            {
                Console.WriteLine("tmrNotifyIcon显示内存ICON图标计时器_Tick ERROR:" + ex.Message);
            }

            // The short format gives only free physical memory and the load, e.g.
            // "空闲物理内存：\r\n2,048MB\r\n使用百分比：\r\n60%".
            ntiMain.Text = GetMemoryInfo(MemoryManager.GetMemoryInfo(MemoryUnitType.MB), MemoryUnitType.MB, false);

            #region 自动清理内存
            // Receives the MB reading from the top of this tick, so every threshold it compares
            // against is in MB.
            AutoCleanMemory(info);
            #endregion


            #region 执行启动参数
            ExecuteStartArgs();
            #endregion
        }
        #endregion
        
        #region ### 设定控件

        /// <summary>
        /// 初始化性能计数器
        /// </summary>
        private void InitPerformanceCounter()
        {
            // Total processor time over all CPUs ("_Total") on the local machine ("."); nothing is
            // read until the CPU tick calls NextValue.
            ProcessorUsage = new PerformanceCounter();
            ProcessorUsage.CategoryName = "Processor";
            ProcessorUsage.CounterName = "% Processor Time";
            ProcessorUsage.InstanceName = "_Total";
            ProcessorUsage.MachineName = ".";
        }

        /// <summary>
        /// 在内存详情界面内存条左侧绘制5条参考线，和内存条等高，用Label控件来放置
        /// </summary>
        private void InitLabelsOfMemoryInfo()
        {
            // Adds six labels (i = 0..5) marking five equal segments to the left of the chart,
            // once, from Shown. With a height of 245 and 4000 MB total, delta is 49 px and
            // deltaData is 800. The labels read 4000, 3200, 2400, 1600, 800 and 0 M, at y = 3, 52,
            // 101, 150, 199, and the bottom edge.
            int segmentationCount = 5; // 分成5段
            uint totalMemory = MemoryManager.GetMemoryInfo(MemoryUnitType.MB).dwTotalPhys;

            int delta = (int)(picMemoryInfo.Height / ((float)segmentationCount));
            int deltaData = (int)((float)totalMemory / segmentationCount);

            for (int i = 0; i <= segmentationCount; i++)
            {
                Label lab = new Label();
                lab.BackColor = Color.DimGray;
                lab.ForeColor = Color.Lime;
                // The top label shows the exact total instead of deltaData * 5, which integer
                // truncation can shrink: with 4001 MB, 800 * 5 gives 4000.
                lab.Text = i == 0 ? totalMemory.ToString() : (deltaData * (segmentationCount - i)).ToString();
                lab.Text = lab.Text + " M";
                lab.AutoSize = true;
                lab.Size = TextRenderer.MeasureText(lab.Text, lab.Font);
                // X is the chart's left edge minus the label width, so the labels end flush
                // against the chart.
                lab.Location = new Point(picMemoryInfo.Location.X - lab.Width, i == segmentationCount ? picMemoryInfo.Location.Y + picMemoryInfo.Height : picMemoryInfo.Location.Y + i * delta);
                // The last label is lifted by its own height so that its bottom, not its top, sits
                // on the chart's bottom edge.
                if (i == segmentationCount) lab.Top -= lab.Height;
                this.panMemory.Controls.Add(lab);
            }
        }

        /// <summary>
        /// 初始化用来遮盖，初始化用的控件的面板
        /// </summary>
        private void InitPanCover()
        {
            // Replaces the plain black image from InitializeComponent with one generated at the
            // panel's size; if that fails, the black image stays.
            try
            {
                Image image = ImageTool.GetCoverBackImage(panCover.Size);
                panCover.BackgroundImage = image;
            }
            catch (Exception ex)
            {
                Console.WriteLine("构建“封面”面板   出现错误： " + ex.Message );
            }
        }
        #endregion
    
        #region ### 方法部分
        /// <summary>
        /// 显示或隐藏窗口
        /// </summary>
        private void ShowOrHideWindow()
        {
            // Toggles on the current Visible state; used by the Hide button, the tray menu, a left
            // click on the tray icon and the close box.
            ShowOrHideWindow(!this.Visible);
        }

        /// <summary>
        /// 显示或隐藏窗口
        /// </summary>
        private void ShowOrHideWindow(bool isVisable)
        {
            // Hiding also minimizes and showing restores Normal. The selected tab's timers are
            // stopped or started with it, so a hidden window does no chart or process work while
            // the tray timer keeps running.
            this.Visible = isVisable;
            this.WindowState = this.Visible ? FormWindowState.Normal : FormWindowState.Minimized;

            SetTabWork(this.Visible ? TabControlAction.Selecting : TabControlAction.Deselected);
        }

        /// <summary>
        /// 将MemoryInfo数据转化为文本
        /// </summary>
        /// <param name="info"></param>
        /// <param name="unitType"></param>
        /// <returns></returns>
        private string GetMemoryInfo(MemoryInfo info, MemoryUnitType unitType, bool allInfo)
        {
            // Builds either the full six-entry text (allInfo) or the two-entry tray text. Entries
            // are separated by a blank line, and the short form collapses those blank lines to
            // single line breaks. The final break is cut: 4 characters for the full form, 2 for
            // the short one. The load line appears only in the short form.
            StringBuilder sb = new StringBuilder();
            if (allInfo) sb.AppendFormat("总物理内存：\r\n{0}{1}\r\n\r\n", info.dwTotalPhys.ToString("N0"), unitType);
            sb.AppendFormat("空闲物理内存：\r\n{0}{1}\r\n\r\n", info.dwAvailPhys.ToString("N0"), unitType);
            if (!allInfo) sb.AppendFormat("使用百分比：\r\n{0}%\r\n\r\n", info.dwMemoryLoad);
            if (allInfo) sb.AppendFormat("总页面文件：\r\n{0}{1}\r\n\r\n", info.dwTotalPageFile.ToString("N0"), unitType);
            if (allInfo) sb.AppendFormat("空闲页面文件：\r\n{0}{1}\r\n\r\n", info.dwAvailPageFile.ToString("N0"), unitType);
            if (allInfo) sb.AppendFormat("总虚拟内存：\r\n{0}{1}\r\n\r\n", info.dwTotalVirtual.ToString("N0"), unitType);
            if (allInfo) sb.AppendFormat("空闲虚拟内存：\r\n{0}{1}\r\n\r\n", info.dwAvailVirtual.ToString("N0"), unitType);
            string text = sb.ToString();
            if (!allInfo) text = text.Replace("\r\n\r\n", "\r\n");
            return text.EndsWith("\r\n") ? text.Substring(0, text.Length - (allInfo ? 4 : 2)) : text; // 去掉末尾的换行
        }

        /// <summary>
        /// 将图片作为背景绘制到指定的控件上
        /// </summary>
        /// <param name="cl"></param>
        /// <param name="backImage"></param>
        private void SetBackgroundToControl(Control cl, Bitmap backImage)
        {
            // Disposes the old background before assigning the new one; an error while disposing
            // is logged and the new image is still assigned.
            try
            {
                if (cl.BackgroundImage != null)
                {
                    cl.BackgroundImage.Dispose();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("给指定的控件设置背景图像 ERROR:" + ex.Message);
            }
            cl.BackgroundImage = backImage;
        }

        /// <summary>
        /// 记录内存清理日志
        /// </summary>
        /// <param name="beforeCleanInfo"></param>
        /// <param name="afterCleanInfo"></param>
        private void MemoryManager内存回收之后_AfterMemoryClean(MemoryInfo beforeCleanInfo, MemoryInfo afterCleanInfo)
        {
            // When the memory tab is not active the chart is not refreshed here; it redraws on its
            // next tick once the tab is selected again.
            if (tmrMemoryInfo.Enabled) // 如果“选项卡-内存详情计时器”（tmrMemoryInfo）处于工作状态,则手动“直接”调用一次，这样可以避免回收内存之后，图表没有更新的问题。
            {
                tmrMemoryInfo内存详情计时器_Tick(null, null);
            }
            // The logged amount is free memory after the clean minus free memory before it,
            // negative when less is free afterwards.
            string log = string.Format("{0} >> 成功回收({1}-{2}){3}M的内存\r\n", DateTime.Now, afterCleanInfo.dwAvailPhys, beforeCleanInfo.dwAvailPhys, (long)afterCleanInfo.dwAvailPhys - beforeCleanInfo.dwAvailPhys);
            // Appending raises txtLog_TextChanged, which trims the log to the configured number of
            // rows.
            txtLog.AppendText(log);
        }

        /// <summary>
        /// 自动清理内存
        /// </summary>
        /// <param name="currentInfo"></param>
        private void AutoCleanMemory(MemoryInfo currentInfo)
        {
            #region 内存低时开启自动回收

            // 第一次进入这个方法,如果低内存警告也没满足自动回收内存改变量的话，则会发生死循环重复回收内存
            if (MemorySetting.AutoCleanMemoryUnderLow && currentInfo.dwAvailPhys < MemorySetting.MemoryWarningLevel_Low && !IsCleanedWhenLowMemory)
            {
                // Low-memory rule: clean once when free memory drops below the low level, then
                // latch. For example, with a level of 1888, 1800 free triggers one clean; 1950 is
                // still latched; at 1988 or more the latch clears, and the next drop below 1888
                // cleans again.
                MemoryManager.CleanMemory(MemorySetting.NoCleanProcesses);
                this.IsCleanedWhenLowMemory = true;
            }
            else // 当回收过一次内存之后，才能进入这个分支，只有当满足空闲内存大于低内存警告和自动回收内存改变量时，才可以改变当前状态。
            {
                // The 100 MB margin keeps readings that hover around the threshold from releasing
                // the latch and cleaning again on each tick.
                if (IsCleanedWhenLowMemory && currentInfo.dwAvailPhys >= MemorySetting.MemoryWarningLevel_Low + 100)
                {
                    IsCleanedWhenLowMemory = false;
                }
            }
            #endregion


            #region 定时自动回收内存
            // The timed rule and the level rule below both depend on this checkbox, and the UI
            // disables both inputs when it is off. With all three rules firing, one tick can call
            // CleanMemory three times.
            if (MemorySetting.AutoCleanMemoryByTime)
            {
                TimeSpan span = System.DateTime.Now.Subtract(LastAutoCleanTime);
                // LastAutoCleanTime starts when the form is created, so with the default 30 the
                // first timed clean comes about 30 minutes after startup.
                if (span.TotalMinutes >= MemorySetting.AutoCleanTimeSpan)
                {
                    LastAutoCleanTime = System.DateTime.Now;
                    MemoryManager.CleanMemory(MemorySetting.NoCleanProcesses);
                }

                // 第一次进入这个方法,如果自动清理值还没满足自动回收内存改变量的话，则会发生死循环重复回收内存
                if (!IsCleanedByAutoMode && currentInfo.dwAvailPhys < MemorySetting.AutoCleanLevel)
                {
                    // Same one-shot latch as the low-memory rule, but against AutoCleanLevel; it
                    // clears only when free memory reaches the level plus 100 MB.
                    IsCleanedByAutoMode = true;
                    MemoryManager.CleanMemory(MemorySetting.NoCleanProcesses);
                }
                else // 当回收过一次内存之后，才能进入这个分支，只有当满足空闲内存大于低内存警告和自动回收内存改变量时，才可以改变当前状态。
                {
                    if (IsCleanedByAutoMode && currentInfo.dwAvailPhys >= (MemorySetting.AutoCleanLevel + 100))
                    {
                        IsCleanedByAutoMode = false;
                    }
                } 
            }
            #endregion
        }

        #endregion

        #region --- 窗体部分
        /// <summary>
        /// The skin is applied before InitDefault, and InitDefault must run here, before Shown
        /// starts any timer.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            ApplySkin();
            InitDefault();
        }

        /// <summary>
        /// 当窗口显示后的操作
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Runs after layout, so the labels use the chart's final position and size. The tray
            // timer starts the history, the automatic cleaning and the start-argument countdown.
            // SetTabWork starts the timers of the tab selected at startup (index 0, the memory
            // tab).
            InitLabelsOfMemoryInfo();
            // 开启定时器 等待封面面板初始化完成
            tmrNotifyIcon.Enabled = true;
            SetTabWork(TabControlAction.Selecting);
        }

        /// <summary>
        /// 当窗体正在关闭之前
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag starts true, so the close box only hides the window. It is cleared only by
            // choosing Yes in the exit dialog or here on Windows shutdown, so shutdown is not
            // cancelled.
            if (e.CloseReason == CloseReason.WindowsShutDown) IsHideOrCloseWindow = false;

            e.Cancel = this.IsHideOrCloseWindow;

            // The window is visible when the close box is used, so the toggle hides it.
            if (IsHideOrCloseWindow) // 如果单击X是隐藏程序
            {
                隐藏窗口HToolStripMenuItem_Click(null, null);
            }
            else // 退出程序
            { 
                #region 保存配置文件
                try
                {
                    // A failed save is reported, but Cancel is already false, so the window still
                    // closes.
                    MemorySettingManager.SaveSetting(MemorySetting, SettingFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存配置出错！\n\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                #endregion

                // Mono's NotifyIcon(IContainer) leaves components empty, so the icon is disposed here.
                ntiMain.Dispose();
            } 
        }

        /// <summary>
        /// Shared by the File menu, the tray menu and the Clean button; processes in the no-clean
        /// list are passed so CleanMemory can skip them.
        /// </summary>
        private void 回收内存RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MemoryManager.CleanMemory(MemorySetting.NoCleanProcesses);
        }

        private void 退出程序EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Yes exits, No hides to the tray and Cancel does nothing.
            DialogResult res = MessageBox.Show("确定要关闭并退出程序吗？\n退出后将不能继续清理优化内存。\n\nYES（是）：退出程序\nNO （否）：隐藏到通知区域\nCANCEL   ：取消此操作", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                // The flag must be cleared before Close, or FormClosing would cancel the close and
                // hide the window instead.
                IsHideOrCloseWindow = false;
                Close();
            }
            else if (res == DialogResult.No)
            {
                IsHideOrCloseWindow = true;
                ShowOrHideWindow(false);
            }
        }

        /// <summary>
        /// 初始化视口菜单
        /// </summary>
        private void InitViewMenu()
        {
            // Rebuilt on every drop-down, so the check mark follows the current tab. Clearing
            // first keeps items from piling up; the item count equals the tab count plus a
            // separator and a hide entry.
            视图VToolStripMenuItem.DropDownItems.Clear();
            for (int i = 0; i < tabMain.TabPages.Count; i++)
            {
                TabPage item = tabMain.TabPages[i];
                ToolStripMenuItem itemtemp = new ToolStripMenuItem(item.Text);
                itemtemp.Checked = tabMain.SelectedTab == item;
                itemtemp.Tag = item;
                itemtemp.Click += new EventHandler(item视图菜单切换选项卡_Click);
                this.视图VToolStripMenuItem.DropDownItems.Add(itemtemp);
            }
            视图VToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
            ToolStripMenuItem hideWindow = new ToolStripMenuItem("隐藏窗口(&H)", btn退出程序.Image);
            hideWindow.Click += new EventHandler(隐藏窗口HToolStripMenuItem_Click);
            视图VToolStripMenuItem.DropDownItems.Add(hideWindow);
        }

        private void item视图菜单切换选项卡_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null && item.Tag is TabPage)
            {
                // Changing SelectedTab raises Selecting and Deselected, so timers switch through
                // the same handlers as a mouse click.
                this.tabMain.SelectedTab = item.Tag as TabPage;
            }
        }

        private void 视图VToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            InitViewMenu();
        }

        private void 隐藏窗口HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOrHideWindow();
        }

        /// <summary>
        /// Any failure to start the browser process is shown to the user rather than thrown.
        /// </summary>
        public static void RunIE(string url)
        {
            try
            {
                Process.Start("iexplore.exe", url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("无法打开IE链接：{0}\n\n错误消息是：\n{1}", url, ex.Message), "浏览网页", MessageBoxButtons.OK, MessageBoxIcon.Error);    
            }
        }

        private void 官方网站ImYanComToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunIE("http://www.toolhome.example");
        }

        private void 龙族联盟论坛DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunIE("http://www.chinadforce.com");
        }

        private void 自由联盟论坛FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunIE("http://www.ifmu.com.cn");
        }

        /// <summary>
        /// 根据选项卡切换状态，来设定是否开启内存信息计时器
        /// </summary>
        /// <param name="action"></param>
        private void SetTabWork(TabControlAction action)
        {
            // Applies the action to whichever tab is currently selected; used when the window is
            // shown or hidden.
            SetTabWork(tabMain.SelectedTab, action);
        }

        /// <summary>
        /// 根据选项卡切换状态，来设定是否开启内存信息计时器
        /// </summary>
        /// <param name="page"></param>
        /// <param name="action"></param>
        private void SetTabWork(TabPage page, TabControlAction action)
        {
            // Start actions (Selecting, Selected) enable the timers belonging to the page; stop
            // actions (Deselecting, Deselected) disable them. The settings and log tabs have no
            // timers. Switching from the memory tab to the process tab stops the CPU and chart
            // timers through Deselected and starts the process timer through Selecting.
            try
            {
                if (action == TabControlAction.Selecting || action == TabControlAction.Selected)
                {
                    if (page == tabMemoryInfo)
                    {
                        tmrCpu.Enabled = true;
                        tmrMemoryInfo.Enabled = true;
                    }
                    else if (page == tabProcesses)
                    {
                        tmrProcess.Enabled = true;
                    }
                    else if (page == tabAbout && string.IsNullOrEmpty(labAboutMemoryPlus.Text))
                    {
                        // 显示关于信息
                        picMemoryPlusPNG.Image = MemoryPlus.Properties.Resources.MemoryPlusIcon_Png;
                        // The About text is built once; the empty label text is the marker that it
                        // has not been filled yet. The name and version come from the running
                        // assembly.
                        System.Reflection.AssemblyName aName = System.Reflection.Assembly.GetExecutingAssembly().GetName();
                        labAboutMemoryPlus.Text = string.Format("软件名称：{0}\n\n软件版本：{1}\n\n作    者：Lin Mo\n\n官方网站：ToolHome.Example",
                            aName.Name,
                            aName.Version);
                    }
                }
                else if (action == TabControlAction.Deselecting || action == TabControlAction.Deselected)
                {
                    if (page == tabMemoryInfo)
                    {
                        tmrCpu.Enabled = false;
                        tmrMemoryInfo.Enabled = false;
                    }
                    else if (page == tabProcesses)
                    {
                        tmrProcess.Enabled = false;
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                Console.WriteLine("设定选项卡内容是否工作 ERROR:" + ex.Message);
                return;
            }
        }

        private void tabMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            Console.WriteLine(e.TabPage.Text + " Is " + e.Action.ToString());
            SetTabWork(e.TabPage, e.Action);
        }

        private void tabMain_Deselected(object sender, TabControlEventArgs e)
        {
            Console.WriteLine(e.TabPage.Text + " Is " + e.Action.ToString());
            SetTabWork(e.TabPage, e.Action);
        }

        private void lsvProcesses_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button text doubles as state: "取消" if any selected process name is in the
            // no-clean list, otherwise "设为". For example, a listed and an unlisted process
            // selected together give "取消". With nothing selected the text is left alone and the
            // three buttons are disabled.
            if (lsvProcesses.SelectedItems.Count == 1)
            {
                ListViewItem item = lsvProcesses.SelectedItems[0];
                this.btn设置是否回收.Text = string.Format("{0}\"免回收\"进程(&R)", MemorySetting.NoCleanProcesses.Contains(item.SubItems[1].Text) ? "取消" : "设为");
            }
            else if (lsvProcesses.SelectedItems.Count > 1)
            {
                bool tempContain = false;
                foreach (ListViewItem item in lsvProcesses.SelectedItems)
                {
                    if (MemorySetting.NoCleanProcesses.Contains(item.SubItems[1].Text))
                    {
                        tempContain = true;
                        break;
                    }
                }
                this.btn设置是否回收.Text = string.Format("{0}\"免回收\"进程(&R)", tempContain ? "取消" : "设为");
            }
            this.btn设置是否回收.Enabled = lsvProcesses.SelectedItems.Count > 0;
            this.btn结束进程.Enabled = btn设置是否回收.Enabled;
            this.btn立即回收选定进程内存.Enabled = btn设置是否回收.Enabled;
        }

        private void btn设置是否回收_Click(object sender, EventArgs e)
        {
            // The first two characters of the button text, set by SelectedIndexChanged, decide
            // whether the selected names are added or removed.
            string operation = btn设置是否回收.Text.Substring(0, 2);
            // 先进行一次选择
            foreach (ListViewItem item in lsvProcesses.SelectedItems)
            {
                string processName = item.SubItems[1].Text;
                if (operation == "取消")
                {
                    MemorySetting.NoCleanProcesses.Remove(processName);
                }
                else if (operation == "设为")
                {
                    MemorySetting.NoCleanProcesses.Add(processName);
                }
            }
            // Recomputes the button text for the new list; the row highlight catches up on the
            // next process tick.
            lsvProcesses_SelectedIndexChanged(null, null);
            // Saved at once, so the change survives even if the program is not closed through the
            // exit path.
            MemorySettingManager.SaveSetting(MemorySetting, SettingFilePath);
        }

        private void lsvProcesses_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Tag holds the column's sort order: the first click sets Ascending, and later clicks
            // alternate Descending and Ascending. Assigning ListViewItemSorter makes the ListView
            // sort at once.
            ColumnHeader column = lsvProcesses.Columns[e.Column];

            if (column.Tag == null)
            {
                column.Tag = SortOrder.Ascending;
            }
            else
            {
                if ((SortOrder)column.Tag == SortOrder.Descending)
                {
                    column.Tag = SortOrder.Ascending;
                }
                else if ((SortOrder)column.Tag == SortOrder.Ascending)
                {
                    column.Tag = SortOrder.Descending;
                }
            }

            lsvProcesses.ListViewItemSorter = new ListViewItemComparer(e.Column);
        }

        private void btn结束进程_Click(object sender, EventArgs e)
        {
            // Builds a comma list of names and then drops the trailing comma, so "a,b," becomes
            // "a,b". The IDs are parsed from the first column text.
            string content = string.Empty;
            // Ids and names are captured before the confirmation dialog. A process can exit while
            // the dialog is open, and then GetProcessById throws and lands in the catch, which
            // names it by the captured name.
            Dictionary<int, string> pids = new Dictionary<int, string>();
            foreach (ListViewItem item in lsvProcesses.SelectedItems)
            {
                content += string.Format("{0},", item.SubItems[1].Text);
                pids.Add(int.Parse(item.SubItems[0].Text), item.SubItems[1].Text);
            }
            content = content.EndsWith(",") ? content.Substring(0, content.Length - 1) : content;

            string info = string.Format("强制结束进程，可能导致数据丢失！\n\n您确认要关闭所选择的进程吗？？？\n\n您当前选择了 {0} 个进程。\n【{1}】", lsvProcesses.SelectedItems.Count, content);
            DialogResult res = MessageBox.Show(info, "结束进程", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (res == DialogResult.Yes)
            {
                // Each process is killed separately, and a failure shows its own message and then
                // moves on to the next.
                foreach (KeyValuePair<int, string> pid in pids)
                {
                    try
                    {
                        Process.GetProcessById(pid.Key).Kill();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("无法关闭进程“{0}”！\n\n{1}", pid.Value, ex.Message), "结束进程失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            
        }

        private void btn立即回收选定进程内存_Click(object sender, EventArgs e)
        {
            // Failures are appended to s. If s still equals the initial text after the loop, every
            // selected process was cleaned and the success message is shown. For example, with two
            // selected and one already exited, only that one is listed.
            string s = "回收选定内存时出现错误！\n\n";
            foreach (ListViewItem item in lsvProcesses.SelectedItems)
            {
                try
                {
                    int pid = int.Parse(item.SubItems[0].Text);
                    Process pro = Process.GetProcessById(pid);
                    bool success = MemoryManager.CleanMemory(pro);
                    if (!success) throw new Exception("回收失败！");
                }
                catch (Exception ex)
                {
                    s += string.Format("进程：{0}无法回收。（{1}）", item.SubItems[1].Text, ex.Message);
                }
            }

            s = s == "回收选定内存时出现错误！\n\n" ? "已成功回收选定进程的内存！" : s;
            MessageBox.Show(s, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btn管理免回收进程列表_Click(object sender, EventArgs e)
        {
            // The dialog gets the same NoCleanProcesses collection the rest of the form uses. This
            // method does not save it; it reaches the file on the next SaveSetting call (Apply, a
            // no-clean toggle or exit).
            FrmNoCleanManager f = new FrmNoCleanManager(MemorySetting.NoCleanProcesses);
            f.ShowDialog();
            f.Dispose();
        }

        private void set_MemoryWarningLevel_Low_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the severe level at or below the low level. Lowering low from 1888 to 1500
            // while severe is 1700 sets severe to 1500 and caps it there. Raising low only raises
            // the cap.
            if (set_MemoryWarningLevel_TooLow_Num.Value > set_MemoryWarningLevel_Low_Num.Value)
            {
                set_MemoryWarningLevel_TooLow_Num.Value = set_MemoryWarningLevel_Low_Num.Value;
            }
            set_MemoryWarningLevel_TooLow_Num.Maximum = set_MemoryWarningLevel_Low_Num.Value;
        }

        private void set_AutoCleanMemoryUnderLow_Ckb_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void set_AutoCleanMemoryByTime_CheckedChanged(object sender, EventArgs e)
        {
            // Both inputs are enabled only with timed cleaning on, matching AutoCleanMemory, where
            // the level rule sits inside the timed block.
            set_AutoCleanLevel_Num.Enabled = set_AutoCleanMemoryByTime_Ckb.Checked;
            set_AutoCleanTimeSpan_Txt.Enabled = set_AutoCleanMemoryByTime_Ckb.Checked;
        }

        private void set_TopWindow_Ckb_CheckedChanged(object sender, EventArgs e)
        {
            // TopMost takes effect as soon as the box changes, before Apply, including when
            // SetMemorySettingToControl sets Checked.
            this.TopMost = set_TopWindow_Ckb.Checked;
        }

        private void set_AutoCleanTimeSpan_Txt_TextChanged(object sender, EventArgs e)
        {
            // Checks on every keystroke: "0", "abc" or an emptied box all parse to 0 and show the
            // error. The text is not reverted; GetMemorySettingFromControl rejects it again on
            // Apply.
            int temp = 0;
            int.TryParse(set_AutoCleanTimeSpan_Txt.Text, out temp);
            if (!(temp > 0))
            {
                MessageBox.Show("自动回收时间必须为大于0的整数！\n\n请重新输入！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                set_AutoCleanTimeSpan_Txt.Focus();
                set_AutoCleanTimeSpan_Txt.SelectAll();
            }
        }

        private void btn应用配置_Click(object sender, EventArgs e)
        {
            // On success the settings are copied back to the controls, which also syncs the
            // autorun registry entry. Then the message is shown and the file is saved.
            if (GetMemorySettingFromControl())
            {
                SetMemorySettingToControl();
                MessageBox.Show("配置应用成功！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                MemorySettingManager.SaveSetting(MemorySetting, SettingFilePath);
            }
        }

        private void btn恢复默认值_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认要恢复默认配置吗？", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The defaults are only shown in the controls; they reach the file on Apply or,
                // since MemorySetting is now the new object, at exit.
                MemorySetting = new MemorySetting();
                SetMemorySettingToControl();
            }
        }

        private void txtLog_TextChanged(object sender, EventArgs e)
        {
            // Keeps at most LogMaxRow non-empty rows by removing the oldest. With a limit of 1000
            // and 1003 rows, the first three rows are joined with "\r\n" and removed. Setting Text
            // raises this handler again, but by then the count is within the limit.
            string[] rows = txtLog.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (rows.Length > set_LogMaxRow_Num.Value)
            {
                int deleteRow = rows.Length - (int)set_LogMaxRow_Num.Value;
                string deleteRows = string.Empty;
                for (int i = 0; i < deleteRow; i++)
                {
                    deleteRows += string.Format("{0}\r\n", rows[i]);
                }
                txtLog.Text = txtLog.Text.Replace(deleteRows, string.Empty);
            }
            // Moving the caret to the end keeps the newest line in view after each append or trim.
            txtLog.Select(txtLog.Text.Length, 0);
        }

        private void btn保存日志_Click(object sender, EventArgs e)
        {
            try
            {
                // 以日志文件的名称和储存日志文件
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "保存日志";
                sfd.Filter = "日志文件(*.txt,*.log)|*.txt;*.log";
                // ToFileTime gives the current time as a count of 100-ns intervals, so each save
                // proposes a new file name in the program folder.
                sfd.FileName = 
                    Path.Combine(Application.StartupPath, string.Format("MemoryPlusLog_{0}.txt", DateTime.Now.ToFileTime()));

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    using (FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write))
                    {
                        // Encoding.Default is the system ANSI code page on .NET Framework, so the
                        // file is written in that code page rather than UTF-8.
                        StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                        sw.Write(this.txtLog.Text);
                        sw.Flush();
                        sw.Close();
                        sw.Dispose();
                    }

                    MessageBox.Show("日志保存成功！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("日志保存失败！原因是：\n\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);    
            }
        }

        private void btn清空日志_Click(object sender, EventArgs e)
        {
            // 清空日志
            if (MessageBox.Show("确定要清除日志窗口中的内容吗？", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Clearing raises TextChanged, which finds no rows and only resets the caret.
                txtLog.Clear();
            }
        }

        private void ntiMain_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button toggles the window; right-click opens the context menu set up
            // in InitializeComponent.
            if (e.Button == MouseButtons.Left)
            {
                ShowOrHideWindow();
            }
        }
        #endregion
    }
}
