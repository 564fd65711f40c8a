/*
 * Checks the rules under the main window's jobs by calling FrmMain's private members by name and
 * reading back the setting, the controls and the log. The rules are when automatic cleaning fires,
 * how the settings tab copies values and limits input, how the log is cut, how the Run value is
 * written and removed, how process rows compare and how the no-clean dialog treats its input. Each
 * test builds its own window and closes it in Dispose. Cleans are counted by log rows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.TalreFen.ImMemory;
using Com.TalreFen.ImMemory.MemoryControls;
using Microsoft.Win32;
using Xunit;

namespace MemoryPlus.Tests
{
    /// <summary>
    /// The rules that the program's jobs rest on: automatic cleaning, the settings tab, the log,
    /// the start-up entry, the process list's sorting and the no-clean dialog.
    /// </summary>
    public class RuleTests : IDisposable
    {
        /// <summary>
        /// The window is built with no settings file path, so it starts from the default setting.
        /// </summary>
        private readonly FrmMain m_Frm = Ui.NewMain(null);

        public void Dispose()
        {
            Ui.Close(m_Frm);
        }

        private MemorySetting Setting
        {
            get { return Ui.Get<MemorySetting>(m_Frm, "MemorySetting"); }
        }

        private T Control<T>(string name)
        {
            return Ui.Get<T>(m_Frm, name);
        }

        private int Cleans
        {
            // Each clean adds exactly one row with the success marker, so the row count equals the
            // number of cleans.
            get { return Control<TextBox>("txtLog").Lines.Count(line => line.Contains("成功回收")); }
        }

        private int AutoCleanAt(uint freeMB)
        {
            // The same free MB fills all three free fields against totals of 4096 MB, with a load
            // of 50.
            Ui.Call(m_Frm, "AutoCleanMemory", new MemoryInfo(32, 50, 4096, freeMB, 4096, freeMB, 4096, freeMB));
            return Cleans;
        }

        [Fact]
        public void AutoClean_LowLevelBranchFollowsItsSwitchAndWaitsFor100MBOfRecovery()
        {
            // With the low-level switch off, even 10 MB free causes no clean.
            Setting.AutoCleanMemoryUnderLow = false;
            Assert.Equal(0, AutoCleanAt(10));

            Setting.AutoCleanMemoryUnderLow = true;
            // With the default low level of 80, a clean at 10 MB disarms the branch until free
            // memory reaches 80 + 100 = 180. At 179 it stays disarmed, so 10 cleans nothing, and
            // after 180 the next 10 cleans again.
            Assert.Equal(1, AutoCleanAt(10));
            Assert.Equal(1, AutoCleanAt(179));
            Assert.Equal(1, AutoCleanAt(10));
            Assert.Equal(1, AutoCleanAt(180));
            Assert.Equal(2, AutoCleanAt(10));
        }

        [Fact]
        public void AutoClean_TimedBranchCleansEveryIntervalAndOnceUnderTheAutoCleanLevel()
        {
            // The low branch is off, so only the timed branch can clean.
            Setting.AutoCleanMemoryUnderLow = false;
            Assert.Equal(0, AutoCleanAt(10));
            Setting.AutoCleanMemoryByTime = true;
            // LastAutoCleanTime is set back by hand; with the default 30-minute span, 29 minutes
            // cleans nothing and 30 minutes cleans, then resets the time, so the next call waits
            // again.
            Ui.Set(m_Frm, "LastAutoCleanTime", DateTime.Now.AddMinutes(-29));
            Assert.Equal(0, AutoCleanAt(1000));
            Ui.Set(m_Frm, "LastAutoCleanTime", DateTime.Now.AddMinutes(-30));
            Assert.Equal(1, AutoCleanAt(1000));
            Assert.Equal(1, AutoCleanAt(1000));

            // Under the default auto-clean level of 50, 49 MB cleans once and disarms until free
            // memory reaches 50 + 100 = 150. At 149 it is still disarmed, and after 150 the next
            // 49 cleans again.
            Assert.Equal(2, AutoCleanAt(49));
            Assert.Equal(2, AutoCleanAt(149));
            Assert.Equal(2, AutoCleanAt(49));
            Assert.Equal(2, AutoCleanAt(150));
            Assert.Equal(3, AutoCleanAt(49));
        }

        [Fact]
        public void CleanLog_ShowsLessFreeMemoryAfterACleanAsANegativeDifference()
        {
            // The arguments are before then after: 500 MB free before and 498 after are logged as
            // (498-500) with the difference -2.
            Ui.Call(m_Frm, "MemoryManager内存回收之后_AfterMemoryClean", new MemoryInfo(32, 0, 0, 500, 0, 0, 0, 0), new MemoryInfo(32, 0, 0, 498, 0, 0, 0, 0));

            Assert.EndsWith(" >> 成功回收(498-500)-2M的内存\r\n", Control<TextBox>("txtLog").Text);
        }

        [Fact]
        public void SettingsTab_CarriesEverySettingToTheControlsAndBack()
        {
            // Every field gets a value that differs from its default.
            MemorySetting setting = new MemorySetting();
            setting.MemoryWarningLevel_Low = 300;
            setting.MemoryWarningLevel_TooLow = 100;
            setting.AutoCleanMemoryUnderLow = false;
            setting.AutoCleanLevel = 40;
            setting.AutoCleanTimeSpan = 5;
            setting.AutoCleanMemoryByTime = true;
            setting.IconSetting.WarnningAreaBackColor_Normal = Color.Blue;
            setting.IconSetting.WarnningAreaBackColor_Low = Color.Orange;
            setting.IconSetting.WarnningAreaBackColor_TooLow = Color.Purple;
            setting.IconSetting.BackgroundColor = Color.Gray;
            setting.IconSetting.ForeColor = Color.Navy;
            setting.IconSetting.WarnningAreaBorderWidth = 2.5f;
            setting.IconSetting.WarnningAreaBorderColor = Color.Brown;
            setting.TopWindow = false;
            setting.AutoRunAfterSystemStarted = false;
            setting.LogMaxRow = 50;
            // The field is replaced so that SetMemorySettingToControl copies this setting into the
            // controls.
            Ui.Set(m_Frm, "MemorySetting", setting);
            Ui.Call(m_Frm, "SetMemorySettingToControl");

            // A fresh default setting is put in before reading back, so any value the controls
            // fail to carry would show up as a default.
            Ui.Set(m_Frm, "MemorySetting", new MemorySetting());
            Assert.True((bool)Ui.Call(m_Frm, "GetMemorySettingFromControl"));

            MemorySetting back = Setting;
            Assert.Equal(new object[] { 300, 100, false, 40, 5, true, false, false, 50 },
                new object[] { back.MemoryWarningLevel_Low, back.MemoryWarningLevel_TooLow, back.AutoCleanMemoryUnderLow, back.AutoCleanLevel, back.AutoCleanTimeSpan, back.AutoCleanMemoryByTime, back.TopWindow, back.AutoRunAfterSystemStarted, back.LogMaxRow });
            IconSetting icon = back.IconSetting;
            Assert.Equal(new[] { Color.Blue, Color.Orange, Color.Purple, Color.Gray, Color.Navy, Color.Brown },
                new[] { icon.WarnningAreaBackColor_Normal, icon.WarnningAreaBackColor_Low, icon.WarnningAreaBackColor_TooLow, icon.BackgroundColor, icon.ForeColor, icon.WarnningAreaBorderColor });
            Assert.Equal(2.5f, icon.WarnningAreaBorderWidth);
        }

        [Fact]
        public void SettingsTab_TooLowLevelStaysAtOrUnderTheLowLevel()
        {
            NumericUpDown low = Control<NumericUpDown>("set_MemoryWarningLevel_Low_Num");
            NumericUpDown tooLow = Control<NumericUpDown>("set_MemoryWarningLevel_TooLow_Num");
            // The too-low maximum follows the low value. Lowering low to 20 pulls too-low down to
            // 20, while raising low to 90 lifts only the maximum and leaves too-low at 20.
            Assert.Equal(80m, tooLow.Maximum);

            low.Value = 20;
            Assert.Equal(20m, tooLow.Value);
            Assert.Equal(20m, tooLow.Maximum);
            low.Value = 90;
            Assert.Equal(20m, tooLow.Value);
            Assert.Equal(90m, tooLow.Maximum);
        }

        [Fact]
        public void SettingsTab_RejectsATimeSpanThatIsNoWholeNumberAbove0()
        {
            TextBox span = Control<TextBox>("set_AutoCleanTimeSpan_Txt");
            using (Ui.Dialogs boxes = Ui.AnswerBoxes(DialogResult.OK))
            {
                // Each invalid entry shows its error box as soon as the text changes, so 0 and x
                // give two boxes.
                span.Text = "0";
                span.Text = "x";
                Assert.Equal(new[] { "自动回收时间必须为大于0的整数！\n\n请重新输入！", "自动回收时间必须为大于0的整数！\n\n请重新输入！" }, boxes.Texts);
                boxes.Texts.Clear();

                // Apply then fails with a read error box and keeps the setting unchanged, so the
                // default span of 30 remains.
                Ui.Raise(m_Frm, "btn应用配置_Click");
                Assert.StartsWith("从界面读取配置时出现错误！", boxes.Texts.Single());
            }
            Assert.Equal(30, Setting.AutoCleanTimeSpan);
        }

        [Fact]
        public void SettingsTab_RestoreDefaultsAfterConfirmation()
        {
            Setting.LogMaxRow = 5;
            // Answering No keeps the changed value; Yes restores the defaults in both the setting
            // and the controls.
            using (Ui.AnswerBoxes(DialogResult.No))
            {
                Ui.Raise(m_Frm, "btn恢复默认值_Click");
            }
            Assert.Equal(5, Setting.LogMaxRow);
            using (Ui.AnswerBoxes(DialogResult.Yes))
            {
                Ui.Raise(m_Frm, "btn恢复默认值_Click");
            }
            Assert.Equal(1000, Setting.LogMaxRow);
            Assert.Equal(1000m, Control<NumericUpDown>("set_LogMaxRow_Num").Value);
        }

        [Fact]
        public void Start_BrokenSettingsFileFallsBackToDefaults()
        {
            string file = Path.Combine(Ui.NewTempDir(), "Setting.XML");
            // A file that is no setting reads as null, so the window falls back to the defaults:
            // 80 for the low level and 1000 log rows.
            File.WriteAllText(file, "not a setting");
            FrmMain frm = Ui.NewMain(file);
            try
            {
                Assert.Equal(80m, Ui.Get<NumericUpDown>(frm, "set_MemoryWarningLevel_Low_Num").Value);
                Assert.Equal(1000, Ui.Get<MemorySetting>(frm, "MemorySetting").LogMaxRow);
            }
            finally
            {
                Ui.Close(frm);
            }
        }

        [Fact]
        public void Log_CutsRowsBeyondTheMaximumOldestFirst()
        {
            // Changing the control takes effect on the log at once: after five rows with a maximum
            // of 3, rows 1 and 2 are cut from the top.
            Control<NumericUpDown>("set_LogMaxRow_Num").Value = 3;
            TextBox log = Control<TextBox>("txtLog");
            for (int i = 1; i <= 5; i++) log.AppendText("row " + i + "\r\n");

            Assert.Equal("row 3\r\nrow 4\r\nrow 5\r\n", log.Text);
        }

        [Fact]
        public void RegistryManager_WritesTheRunValueWithSlashSAndDeletesIt()
        {
            const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
            // This works on the real Run key of the current user. Deleting twice shows that an
            // absent value is no error, and CheckAutoRun(false) reports the value as absent
            // without writing it.
            RegistryManager.DeleteKey();
            RegistryManager.DeleteKey();
            Assert.False(RegistryManager.CheckAutoRun(false));

            Assert.True(RegistryManager.CheckAutoRun(true));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
            {
                Assert.Equal(string.Format("\"{0}\" /S", Application.ExecutablePath), key.GetValue("MemoryPlus"));
            }
            Assert.True(RegistryManager.CheckAutoRun(false));

            // Unchecking the auto-run box and applying removes the Run value.
            Control<CheckBox>("set_AutoRunAfterSystemStarted_Ckb").Checked = false;
            using (Ui.AnswerBoxes(DialogResult.OK))
            {
                Ui.Raise(m_Frm, "btn应用配置_Click");
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
            {
                Assert.Null(key.GetValue("MemoryPlus"));
            }
        }

        [Fact]
        public void ListViewItemComparer_ComparesIdNameAndMemoryInTheColumnsDirection()
        {
            // The comparer reads each column's Tag through the items' ListView, so the items have
            // to belong to a list with four columns.
            ListView list = new ListView();
            for (int i = 0; i < 4; i++) list.Columns.Add("c" + i);
            ListViewItem a = new ListViewItem(new[] { "9", "b", "1,200K", "x" });
            ListViewItem b = new ListViewItem(new[] { "10", "a", "800K", "y" });
            list.Items.Add(a);
            list.Items.Add(b);

            // With no Tag set the comparer returns b against a. Ids 10 against 9 give 1, names a
            // against b give -1, and memory 800 against 1200 gives -400, the numbers left after
            // dropping the comma and the K.
            Assert.Equal(1, new ListViewItemComparer(0).Compare(a, b));
            Assert.Equal(-1, new ListViewItemComparer(1).Compare(a, b));
            Assert.Equal(-400, new ListViewItemComparer(2).Compare(a, b));
            Assert.Equal(1, new ListViewItemComparer(3).Compare(a, b));

            // A Descending tag turns columns 0 and 2 round to a against b: 9 against 10 gives -1
            // and 1200 against 800 gives 400. Column 3 gives 1 either way.
            list.Columns[0].Tag = SortOrder.Descending;
            list.Columns[2].Tag = SortOrder.Descending;
            list.Columns[3].Tag = SortOrder.Descending;
            Assert.Equal(-1, new ListViewItemComparer(0).Compare(a, b));
            Assert.Equal(400, new ListViewItemComparer(2).Compare(a, b));
            Assert.Equal(1, new ListViewItemComparer(3).Compare(a, b));
        }

        [Fact]
        public void NoCleanDialog_AddsWarnsOfEmptyAndDuplicateNamesRemovesAndClears()
        {
            NoCleanProcessCollection names = new NoCleanProcessCollection();
            names.Add("a");
            // The dialog changes the collection it is given in place, so names shows every add and
            // removal; every box is answered Yes.
            using (FrmNoCleanManager dialog = new FrmNoCleanManager(names))
            using (Ui.Dialogs boxes = Ui.AnswerBoxes(DialogResult.Yes))
            {
                dialog.Show();
                Application.DoEvents();
                ListBox shown = Ui.Get<ListBox>(dialog, "lstNoCleanList");
                TextBox name = Ui.Get<TextBox>(dialog, "txtNoCleanProcessName");
                // The name is trimmed, so " b " adds b. Adding b again gives the duplicate warning
                // and a blank name gives the empty warning, and neither is added.
                name.Text = " b ";
                Ui.Raise(dialog, "btn添加免回收进程_Click");
                name.Text = "b";
                Ui.Raise(dialog, "btn添加免回收进程_Click");
                name.Text = " ";
                Ui.Raise(dialog, "btn添加免回收进程_Click");
                Assert.Equal(new[] { "a", "b" }, names);
                Assert.Equal(new[] { "a", "b" }, shown.Items.Cast<string>());
                Assert.Equal(new[] { "进程名称已经存在于列表中！", "请输入进程名称！" }, boxes.Texts);

                boxes.Texts.Clear();
                // Remove with nothing selected only warns; with a selected it asks for
                // confirmation first, and the Yes answer removes it.
                shown.SelectedIndex = -1;
                Ui.Raise(dialog, "btn移除_Click");
                shown.SelectedItem = "a";
                Ui.Raise(dialog, "btn移除_Click");
                Assert.Equal(new[] { "您尚未选中任何项目！", "您确定要移除选定的进程名称吗？" }, boxes.Texts);
                Assert.Equal(new[] { "b" }, shown.Items.Cast<string>());

                // Removing all empties both the collection and the list, and save-and-close
                // disposes the dialog.
                Ui.Raise(dialog, "btn全部移除_Click");
                Assert.Empty(names);
                Assert.Empty(shown.Items);
                Ui.Raise(dialog, "btn保存并关闭_Click");
                Assert.True(dialog.IsDisposed);
            }
        }
    }
}
