/*
 * Drives FrmMain through its private handlers and members, reached by name, one test per job. The
 * jobs are start-up, hidden start, tray icon, memory tab, process list, no-clean marking, ending
 * and cleaning processes, the no-clean dialog, manual and automatic cleaning, the settings, log
 * and about tabs, the view menu, related sites and exit. Every test has its own settings file in a
 * fresh temp directory. The window is made only when Frm is first used, so a test can write
 * settings or pass start arguments first, and Dispose closes it only if it was made. Message boxes
 * and dialogs are answered by callbacks, which also record the text each box showed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.TalreFen.ImMemory;
using Xunit;

namespace MemoryPlus.Tests
{
    /// <summary>
    /// One test for each job of the main window, through FrmMain as Program starts it.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test reads and writes its own
        /// settings file.
        /// </summary>
        private readonly string m_SettingFile = Path.Combine(Ui.NewTempDir(), "Setting.XML");
        private FrmMain m_Frm;

        private FrmMain Frm
        {
            // Creation is deferred so that the start test can save a setting first and the
            // hidden-start test can assign m_Frm with its argument before Frm is read.
            get { return m_Frm ?? (m_Frm = Ui.NewMain(m_SettingFile)); }
        }

        private MemorySetting Setting
        {
            get { return Ui.Get<MemorySetting>(Frm, "MemorySetting"); }
        }

        private T Control<T>(string name)
        {
            return Ui.Get<T>(Frm, name);
        }

        private string[] LogRows
        {
            // Empty lines are dropped because every log row ends with a line break, which leaves
            // an empty last line.
            get { return Control<TextBox>("txtLog").Lines.Where(line => line.Length > 0).ToArray(); }
        }

        public void Dispose()
        {
            if (m_Frm != null) Ui.Close(m_Frm);
        }

        private ListViewItem ListedProcess(int pid)
        {
            // The processes tab is selected before the timer tick is raised, so that the tick
            // refreshes the process list.
            Control<TabControl>("tabMain").SelectedTab = Control<TabPage>("tabProcesses");
            Ui.Raise(Frm, "tmrProcess进程监视计时器_Tick");
            // Single fails unless exactly one row has the id, so a missing or doubled process
            // fails here.
            return Control<ListView>("lsvProcesses").Items.Cast<ListViewItem>().Single(item => item.Text == pid.ToString());
        }

        private void Select(params ListViewItem[] items)
        {
            // Every row's selection is set explicitly, then the change handler is raised by hand,
            // so the buttons follow the new selection at once.
            foreach (ListViewItem item in Control<ListView>("lsvProcesses").Items) item.Selected = items.Contains(item);
            Ui.Raise(Frm, "lsvProcesses_SelectedIndexChanged");
        }

        [Fact]
        public void Start_AppliesTheSkinReadsTheSettingsAndUncoversTheTabsAfterTheCountdown()
        {
            MemorySetting saved = new MemorySetting();
            saved.LogMaxRow = 123;
            // The setting is saved before Frm is first read, so the window reads 123 from this
            // file at start-up.
            MemorySettingManager.SaveSetting(saved, m_SettingFile);

            Assert.Equal("MemoryPlus内存优化精灵", Frm.Text);
            Assert.Equal(123m, Control<NumericUpDown>("set_LogMaxRow_Num").Value);
            Assert.Contains(Frm, Ui.SkinnedForms());
            // The skin temp directory is already gone after start-up, so the resources are cleared
            // once the skin has been applied.
            Assert.False(Directory.Exists(Ui.SkinTempDir));
            Panel cover = Control<Panel>("panCover");
            Assert.False(Control<TabControl>("tabMain").Enabled);
            Assert.Contains(cover, Frm.Controls.Cast<Control>());

            // Ten CPU timer ticks are enough to end the start-up countdown, which enables the tabs
            // and takes the cover panel off the form.
            for (int i = 0; i < 10; i++) Ui.Raise(Frm, "tmrCpuCPU占用率计时器_Tick");

            Assert.True(Control<TabControl>("tabMain").Enabled);
            Assert.DoesNotContain(cover, Frm.Controls.Cast<Control>());
        }

        [Fact]
        public void StartHidden_SlashSHidesTheWindowOnTheFourthTrayTick()
        {
            // The switch is passed in lower case with spaces, while the Run value writes /S, so
            // the check must trim the argument and ignore case.
            m_Frm = Ui.NewMain(m_SettingFile, " /s ");
            // The real timer is stopped so that only the hand-raised ticks count.
            Control<Timer>("tmrNotifyIcon").Enabled = false;

            // Three ticks leave the window shown; the fourth hides it.
            for (int i = 0; i < 3; i++) Ui.Raise(Frm, "tmrNotifyIcon显示内存ICON图标计时器_Tick");
            Assert.True(Frm.Visible);
            Ui.Raise(Frm, "tmrNotifyIcon显示内存ICON图标计时器_Tick");

            Assert.False(Frm.Visible);
        }

        [Fact]
        public void TrayIcon_ShowsFreeMemoryEachSecondAndALeftClickOrItsMenuTogglesTheWindow()
        {
            NotifyIcon icon = Control<NotifyIcon>("ntiMain");
            Icon before = icon.Icon;
            Assert.True(Control<Timer>("tmrNotifyIcon").Enabled);
            Assert.Equal(1000, Control<Timer>("tmrNotifyIcon").Interval);

            Ui.Raise(Frm, "tmrNotifyIcon显示内存ICON图标计时器_Tick");

            // Each tick builds a new Icon, so the reference changes.
            Assert.NotSame(before, icon.Icon);
            // The tooltip holds the free MB with thousands separators, then the load percent, each
            // after its own label line.
            Assert.Matches("^空闲物理内存：\r\n[0-9,]+MB\r\n使用百分比：\r\n[0-9]+%$", icon.Text);
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // A left click toggles the window; a right click leaves it as it is, and the tray menu
            // item toggles it too.
            Ui.Call(Frm, "ntiMain_MouseClick", icon, left);
            Assert.False(Frm.Visible);
            Ui.Call(Frm, "ntiMain_MouseClick", icon, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.False(Frm.Visible);
            Ui.Call(Frm, "ntiMain_MouseClick", icon, left);
            Assert.True(Frm.Visible);
            Control<ToolStripMenuItem>("显示隐藏窗口WToolStripMenuItem").PerformClick();
            Assert.False(Frm.Visible);
        }

        [Fact]
        public void MemoryTab_DrawsTheCpuBarTheChartTheFiguresAndTheScale()
        {
            Assert.True(Control<Timer>("tmrMemoryInfo").Enabled);
            for (int i = 0; i < 10; i++) Ui.Raise(Frm, "tmrCpuCPU占用率计时器_Tick");
            Ui.Raise(Frm, "tmrMemoryInfo内存详情计时器_Tick");

            Assert.NotNull(Control<Panel>("panCPU").BackgroundImage);
            Assert.NotNull(Control<PictureBox>("picMemoryInfo").Image);
            Assert.NotNull(Control<PictureBox>("picMemoryText").Image);
            // The true flag puts each figure under its label line; with unit B the text starts at
            // the total line and ends with the unit B.
            string text = (string)Ui.Call(Frm, "GetMemoryInfo", MemoryManager.GetMemoryInfo(), MemoryUnitType.B, true);
            Assert.StartsWith("总物理内存：\r\n", text);
            Assert.EndsWith("B", text);
            uint total = MemoryManager.GetMemoryInfo(MemoryUnitType.MB).dwTotalPhys;
            string[] scale = Control<Panel>("panMemory").Controls.OfType<Label>().Select(label => label.Text).ToArray();
            // The scale steps down by a fifth of the total, with the division done first: a total
            // of 8191 gives 8191, 6552, 4914, 3276, 1638 and 0.
            Assert.Equal(new[] { total + " M", total / 5 * 4 + " M", total / 5 * 3 + " M", total / 5 * 2 + " M", total / 5 + " M", "0 M" }, scale);
        }

        [Fact]
        public void ProcessesTab_ListsSortsAndHighlightsNoCleanProcesses()
        {
            Process self = Process.GetCurrentProcess();
            ListViewItem item = ListedProcess(self.Id);
            // Columns are the id, the process name and memory ending in K.
            Assert.Equal(self.ProcessName, item.SubItems[1].Text);
            Assert.EndsWith("K", item.SubItems[2].Text);
            Assert.Equal(1000, Control<Timer>("tmrProcess").Interval);

            ColumnHeader id = Control<ListView>("lsvProcesses").Columns[0];
            // The first click on a column stores Ascending in its Tag and installs a
            // ListViewItemComparer; a second click on it flips the Tag to Descending.
            Ui.Call(Frm, "lsvProcesses_ColumnClick", null, new ColumnClickEventArgs(0));
            Assert.Equal(SortOrder.Ascending, id.Tag);
            Assert.IsType<ListViewItemComparer>(Control<ListView>("lsvProcesses").ListViewItemSorter);
            Ui.Call(Frm, "lsvProcesses_ColumnClick", null, new ColumnClickEventArgs(0));
            Assert.Equal(SortOrder.Descending, id.Tag);

            // The setting's own list is changed, and the next refresh shows the process in dark
            // green bold.
            Setting.NoCleanProcesses.Add(self.ProcessName);
            item = ListedProcess(self.Id);
            Assert.Equal(Color.DarkGreen, item.ForeColor);
            Assert.True(item.Font.Bold);
        }

        [Fact]
        public void MarkNoClean_TogglesTheSelectedProcessesFollowsTheButtonAndSaves()
        {
            Process self = Process.GetCurrentProcess();
            Select(ListedProcess(self.Id));
            Button button = Control<Button>("btn设置是否回收");
            // The button offers to set or to cancel the no-clean mark, depending on whether the
            // selected process is already on the list.
            Assert.Equal("设为\"免回收\"进程(&R)", button.Text);

            Ui.Raise(Frm, "btn设置是否回收_Click");
            Assert.Contains(self.ProcessName, Setting.NoCleanProcesses);
            Assert.Equal("取消\"免回收\"进程(&R)", button.Text);
            // The change is written at once, since it is read back from the file and not only from
            // the window's setting.
            Assert.Contains(self.ProcessName, MemorySettingManager.ReadSetting(m_SettingFile).NoCleanProcesses);

            Ui.Raise(Frm, "btn设置是否回收_Click");
            Assert.DoesNotContain(self.ProcessName, MemorySettingManager.ReadSetting(m_SettingFile).NoCleanProcesses);
        }

        [Fact]
        public void EndProcess_KillsTheSelectedProcessOnlyAfterConfirmation()
        {
            // The child is a sleep process, so Process.Start needs a sleep program on the PATH.
            Process child = Process.Start("sleep", "60");
            Select(ListedProcess(child.Id));

            using (Ui.Dialogs boxes = Ui.AnswerBoxes(DialogResult.No))
            {
                Ui.Raise(Frm, "btn结束进程_Click");
                // The confirmation names the process in brackets; answering No kills nothing,
                // which the timed wait that follows confirms.
                Assert.Contains("【sleep】", boxes.Texts.Single());
            }
            Assert.False(child.WaitForExit(200));
            using (Ui.AnswerBoxes(DialogResult.Yes))
            {
                Ui.Raise(Frm, "btn结束进程_Click");
            }
            Assert.True(child.WaitForExit(5000));

            // One that exits while the box is open is named in an error box.
            Process gone = Process.Start("sleep", "60");
            Select(ListedProcess(gone.Id));
            // The callback kills the process while the confirmation box is open and then answers
            // Yes, so the kill attempt finds the process gone and an error box follows. It returns
            // each box's text from msgbox_text.
            using (Ui.Dialogs boxes = new Ui.Dialogs(form =>
            {
                if (!gone.HasExited)
                {
                    gone.Kill();
                    gone.WaitForExit();
                }
                form.DialogResult = DialogResult.Yes;
                return Ui.Get<string>(form, "msgbox_text");
            }))
            {
                Ui.Raise(Frm, "btn结束进程_Click");
                // The error box comes after the confirmation, so it is the last text recorded.
                Assert.StartsWith("无法关闭进程“sleep”！", boxes.Texts.Last());
            }
        }

        [Fact]
        public void CleanSelected_ReportsSuccessAndNamesAProcessThatCouldNotBeCleaned()
        {
            Process child = Process.Start("sleep", "60");
            ListViewItem gone = ListedProcess(child.Id);
            // Only this running process is selected, so the clean succeeds and a single success
            // box appears.
            Select(ListedProcess(Process.GetCurrentProcess().Id));
            using (Ui.Dialogs boxes = Ui.AnswerBoxes(DialogResult.OK))
            {
                Ui.Raise(Frm, "btn立即回收选定进程内存_Click");
                Assert.Equal("已成功回收选定进程的内存！", boxes.Texts.Single());
            }

            // The row was kept from before the process exited, so selecting it again asks the
            // window to clean a process that no longer exists, and the error box names it.
            child.Kill();
            child.WaitForExit();
            Select(gone);
            using (Ui.Dialogs boxes = Ui.AnswerBoxes(DialogResult.OK))
            {
                Ui.Raise(Frm, "btn立即回收选定进程内存_Click");
                Assert.StartsWith("回收选定内存时出现错误！\n\n进程：sleep无法回收。", boxes.Texts.Single());
            }
        }

        [Fact]
        public void NoCleanDialog_OpensOnTheSettingsOwnList()
        {
            FrmNoCleanManager opened = null;
            using (new Ui.Dialogs(form =>
            {
                opened = form as FrmNoCleanManager;
                // The callback saves and closes the dialog straight away and keeps it for the
                // checks that follow.
                Ui.Raise(form, "btn保存并关闭_Click");
                return null;
            }))
            {
                // The name is added before the button is pressed, so the dialog's list shows the
                // setting's current contents.
                Setting.NoCleanProcesses.Add("keepme");
                Ui.Raise(Frm, "btn管理免回收进程列表_Click");
            }
            Assert.NotNull(opened);
            Assert.Equal(new[] { "keepme" }, Ui.Get<ListBox>(opened, "lstNoCleanList").Items.Cast<string>());
        }

        [Fact]
        public void CleanNow_LogsFreeMemoryBeforeAndAfter()
        {
            // The menu item, the button and the tray menu item each run one clean, so three log
            // rows are expected.
            Control<ToolStripMenuItem>("回收内存RToolStripMenuItem").PerformClick();
            Control<Button>("btn立即清理").PerformClick();
            Control<ToolStripMenuItem>("立即清理内存CToolStripMenuItem").PerformClick();

            Assert.Equal(3, LogRows.Length);
            // Each row ends with the free MB after and before in brackets, then their difference,
            // which can be negative.
            Assert.All(LogRows, row => Assert.Matches(@" >> 成功回收\(\d+-\d+\)-?\d+M的内存$", row));
        }

        [Fact]
        public void AutoClean_UnderTheLowLevelCleansOnceUntilMemoryRecovers()
        {
            // 10 MB free is under the default low level of 80, so the first call cleans and the
            // second is held back until memory recovers.
            MemoryInfo low = new MemoryInfo(32, 90, 1000, 10, 1000, 10, 1000, 10);
            Ui.Call(Frm, "AutoCleanMemory", low);
            Ui.Call(Frm, "AutoCleanMemory", low);

            Assert.Single(LogRows);
        }

        [Fact]
        public void SettingsTab_ApplyReadsTheControlsAppliesAndSaves()
        {
            // Apply reads these controls into the setting, applies TopMost to the window and saves
            // the file.
            Control<NumericUpDown>("set_LogMaxRow_Num").Value = 77;
            Control<CheckBox>("set_TopWindow_Ckb").Checked = false;
            using (Ui.Dialogs boxes = Ui.AnswerBoxes(DialogResult.OK))
            {
                Ui.Raise(Frm, "btn应用配置_Click");
                Assert.Equal("配置应用成功！", boxes.Texts.Single());
            }

            Assert.Equal(77, Setting.LogMaxRow);
            Assert.False(Frm.TopMost);
            Assert.Equal(77, MemorySettingManager.ReadSetting(m_SettingFile).LogMaxRow);
        }

        [Fact]
        public void LogTab_SavesTheLogToAFileAndClearsItAfterConfirmation()
        {
            // One clean is run first so the log has a row to save and then clear.
            Ui.Raise(Frm, "回收内存RToolStripMenuItem_Click");
            string file = Path.Combine(Ui.NewTempDir(), "log.txt");
            // This callback fills in only the save dialog, recognised by the default file name in
            // its combo box, and returns null for every other dialog; the message box is answered
            // by the second block.
            using (new Ui.Dialogs(form =>
            {
                ComboBox name = form.Controls.OfType<ComboBox>().FirstOrDefault(box => box.Text.StartsWith("MemoryPlusLog_"));
                if (name == null) return null;
                name.Text = file;
                form.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                return null;
            }))
            using (Ui.Dialogs boxes = Ui.AnswerBoxes(DialogResult.OK))
            {
                Ui.Raise(Frm, "btn保存日志_Click");
                Assert.Equal("日志保存成功！", boxes.Texts.Single());
            }
            // The saved file is the log text unchanged.
            Assert.Equal(Control<TextBox>("txtLog").Text, File.ReadAllText(file));

            // Answering No leaves the log as it was; Yes empties it.
            using (Ui.AnswerBoxes(DialogResult.No))
            {
                Ui.Raise(Frm, "btn清空日志_Click");
            }
            Assert.Single(LogRows);
            using (Ui.AnswerBoxes(DialogResult.Yes))
            {
                Ui.Raise(Frm, "btn清空日志_Click");
            }
            Assert.Empty(LogRows);
        }

        [Fact]
        public void AboutTab_ShowsNameVersionAndPicture()
        {
            TabPage about = Control<TabPage>("tabAbout");
            // The about text is filled while the tab is being selected, so the handler is called
            // with the about page at index 4.
            Ui.Call(Frm, "tabMain_Selecting", null, new TabControlCancelEventArgs(about, 4, false, TabControlAction.Selecting));

            Version version = typeof(FrmMain).Assembly.GetName().Version;
            // The label starts with the name, then the assembly version, each followed by a blank
            // line.
            Assert.StartsWith(string.Format("软件名称：MemoryPlus\n\n软件版本：{0}\n\n", version), Control<Label>("labAboutMemoryPlus").Text);
            Assert.NotNull(Control<PictureBox>("picMemoryPlusPNG").Image);
        }

        [Fact]
        public void ViewMenu_HasATabItemEachChecksTheCurrentSwitchesAndHides()
        {
            ToolStripMenuItem view = Control<ToolStripMenuItem>("视图VToolStripMenuItem");
            // The menu is rebuilt each time it opens: one item per tab, a separator and a hide
            // item, with the current tab checked.
            Ui.Raise(Frm, "视图VToolStripMenuItem_DropDownOpening");
            Assert.Equal(new[] { "内存详情", "进程信息", "选项", "日志", "关于", "", "隐藏窗口(&H)" }, view.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            Assert.True(((ToolStripMenuItem)view.DropDownItems[0]).Checked);

            // Clicking item 3 selects the log tab, and on the next opening the check moves from
            // item 0 to item 3.
            view.DropDownItems[3].PerformClick();
            Assert.Same(Control<TabPage>("tabLog"), Control<TabControl>("tabMain").SelectedTab);
            Ui.Raise(Frm, "视图VToolStripMenuItem_DropDownOpening");
            Assert.True(((ToolStripMenuItem)view.DropDownItems[3]).Checked);
            Assert.False(((ToolStripMenuItem)view.DropDownItems[0]).Checked);

            // The last item hides the window.
            view.DropDownItems[6].PerformClick();
            Assert.False(Frm.Visible);
        }

        [Fact]
        public void RelatedSites_OpenInTheBrowserOrSayWhyNot()
        {
            // The handler starts a program with the address, which the program writes to standard
            // output, where the capture collects it.
            string output = Ui.CaptureStdout(() => Ui.Raise(Frm, "自由联盟论坛FToolStripMenuItem_Click"), "http://www.ifmu.com.cn");
            Assert.Contains("http://www.ifmu.com.cn", output);

            string cwd = Environment.CurrentDirectory;
            // From an empty directory RunIE cannot start its program and shows an error box naming
            // the address instead of throwing. The working directory is process-wide, so it is put
            // back in finally.
            Environment.CurrentDirectory = Ui.NewTempDir();
            try
            {
                using (Ui.Dialogs boxes = Ui.AnswerBoxes(DialogResult.OK))
                {
                    FrmMain.RunIE("http://www.chinadforce.com");
                    Assert.StartsWith("无法打开IE链接：http://www.chinadforce.com", boxes.Texts.Single());
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void Exit_YesSavesAndExitsNoHidesCancelStaysAndCloseHides()
        {
            bool iconDisposed = false;
            Control<NotifyIcon>("ntiMain").Disposed += delegate { iconDisposed = true; };
            // Cancel keeps the window, and No hides it.
            using (Ui.AnswerBoxes(DialogResult.Cancel))
            {
                Ui.Raise(Frm, "退出程序EToolStripMenuItem_Click");
            }
            Assert.True(Frm.Visible);
            using (Ui.AnswerBoxes(DialogResult.No))
            {
                Ui.Raise(Frm, "退出程序EToolStripMenuItem_Click");
            }
            Assert.False(Frm.Visible);

            Frm.Visible = true;
            // Closing the form hides it without disposing it, without saving and without disposing
            // the tray icon.
            Frm.Close();
            Assert.False(Frm.IsDisposed);
            Assert.False(Frm.Visible);
            Assert.False(File.Exists(m_SettingFile));
            Assert.False(iconDisposed);

            Frm.Visible = true;
            // Yes disposes the window and the tray icon and saves the setting file.
            using (Ui.AnswerBoxes(DialogResult.Yes))
            {
                Ui.Raise(Frm, "退出程序EToolStripMenuItem_Click");
            }
            Assert.True(Frm.IsDisposed);
            Assert.True(iconDisposed);
            Assert.NotNull(MemorySettingManager.ReadSetting(m_SettingFile));
        }
    }
}
