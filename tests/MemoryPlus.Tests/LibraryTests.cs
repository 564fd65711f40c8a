/*
 * Exercises the skin and memory libraries directly, without the main window. It covers writing
 * out, applying, removing and clearing skin resources, splitting skin file names, memory figures
 * in three units with the clean events, saving and reading settings including bad files, the
 * warning colour bands, the bounded memory history, the no-clean name list and the two colour
 * controls. Each test builds its own objects and cleans up its own temp files and event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using Com.TalreFen.FormSkin;
using Com.TalreFen.FormSkin._Common;
using Com.TalreFen.FormSkin._ControlRes;
using Com.TalreFen.ImMemory;
using Com.TalreFen.ImMemory.MemoryControls;
using Xunit;

namespace MemoryPlus.Tests
{
    /// <summary>
    /// The calls of Com.TalreFen.FormSkin and Com.TalreFen.ImMemory, and the rules they rest on.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void FormSkin_OutputsAppliesRemovesAndClears()
        {
            FormSkin skin = new FormSkin();
            // The resources must be written before any skin is applied: the two checks expect the
            // engine library and the skin file in the temp directory.
            skin.OutputResources();
            Assert.True(File.Exists(Path.Combine(Ui.SkinTempDir, "IrisSkin2.dll")));
            Assert.True(File.Exists(Path.Combine(Ui.SkinTempDir, "SportsCyan.ssk")));
            using (Form form = new Form())
            {
                // Each apply is paired with a remove, so the form's presence in the skinned list
                // tracks every single call.
                skin.ApplySkinToForm(form, "SportsCyan");
                Assert.Contains(form, Ui.SkinnedForms());
                skin.RemoveFormSkin(form, true);
                Assert.DoesNotContain(form, Ui.SkinnedForms());
                skin.ApplyRandomSkinToForm(form);
                Assert.Contains(form, Ui.SkinnedForms());
                skin.RemoveFormSkin(form, true);

                // The async variants return before the skin is applied, so the check polls with
                // WaitFor instead of asserting at once.
                skin.ApplySkinToFormAsync(form, "SportsCyan");
                Assert.True(Ui.WaitFor(() => Ui.SkinnedForms().Contains(form)));
                skin.RemoveFormSkin(form, true);
                skin.ApplyRandomSkinToFormAsync(form);
                Assert.True(Ui.WaitFor(() => Ui.SkinnedForms().Contains(form)));
                skin.RemoveFormSkin(form, true);

                // With a handle both calls wait for this thread, so they overlap; each ends on its
                // own delegate, and the unknown skin is written out instead of ending the program.
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                // The not-found text is passed to CaptureStdout and also checked in its result, so
                // the failure of the unknown skin is expected on standard output and not as a
                // thrown exception.
                string output = Ui.CaptureStdout(() =>
                {
                    skin.ApplySkinToFormAsync(form, "NoSuchSkin");
                    skin.ApplySkinToFormAsync(form, "SportsCyan");
                }, "未找到名为“NoSuchSkin”的皮肤文件！");
                Assert.Contains("未找到名为“NoSuchSkin”的皮肤文件！", output);
                Assert.True(Ui.WaitFor(() => Ui.SkinnedForms().Contains(form)));
                skin.RemoveFormSkin(form, true);

                // The synchronous call throws a plain Exception whose message names the skin, so a
                // caller has to catch Exception itself.
                Exception unknown = Assert.Throws<Exception>(() => skin.ApplySkinToForm(form, "NoSuchSkin"));
                Assert.Equal("未找到名为“NoSuchSkin”的皮肤文件！", unknown.Message);
            }
            // ClearTempFiles removes the whole temp directory, not just the two files written into
            // it.
            skin.ClearTempFiles();
            Assert.False(Directory.Exists(Ui.SkinTempDir));
        }

        [Fact]
        public void SkinResourceManager_KeepsAnExistingFileUnlessToldToRecoverIt()
        {
            // TempDir already exists after construction, since the file is written into it before
            // any output call.
            SkinResourceManager manager = new SkinResourceManager();
            string skinFile = Path.Combine(manager.TempDir, "SportsCyan.ssk");
            File.WriteAllText(skinFile, "old");

            // With false an existing skin file is left untouched; with true it is overwritten, so
            // recovering repairs a damaged file.
            manager.OutputResources(false);
            Assert.Equal("old", File.ReadAllText(skinFile));
            manager.OutputResources(true);
            Assert.NotEqual("old", File.ReadAllText(skinFile));
            Directory.Delete(manager.TempDir, true);
        }

        [Fact]
        public void ResoureModel_FullNameSplitsAtTheFirstDotAndRejectsBadNames()
        {
            // The split happens at the first dot: a.b.ssk gives the name a and the extension
            // .b.ssk, keeping the dot and everything after it.
            ResoureModel model = new ResoureModel("x", null);
            model.ModelFullName = "a.b.ssk";
            Assert.Equal("a", model.ModelName);
            Assert.Equal(".b.ssk", model.ModelExtension);

            // All three are rejected: a name with no dot, one with nothing before the first dot,
            // and one with nothing after it, each with a plain Exception naming the file.
            foreach (string bad in new[] { "nodot", ".ssk", "skin." })
            {
                Exception ex = Assert.Throws<Exception>(() => model.ModelFullName = bad);
                Assert.Equal(string.Format("文件名 {0} 不合法！", bad), ex.Message);
            }
        }

        [Fact]
        public void ImMemory_GivesFiguresInBKBAndMBAndRaisesTheCleanEvents()
        {
            // The same total read in three units differs by factors of 1024: 8589934592 B is
            // 8388608 KB and 8192 MB. Precision 0 lets a whole-number unit match the rounded
            // quotient.
            MemoryInfo b = MemoryManager.GetMemoryInfo(MemoryUnitType.B);
            MemoryInfo kb = MemoryManager.GetMemoryInfo(MemoryUnitType.KB);
            MemoryInfo mb = MemoryManager.GetMemoryInfo(MemoryUnitType.MB);
            Assert.True(b.dwTotalPhys > 0);
            Assert.Equal(b.dwTotalPhys / 1024.0, kb.dwTotalPhys, 0);
            Assert.Equal(kb.dwTotalPhys / 1024.0, mb.dwTotalPhys, 0);
            Assert.True(mb.dwAvailPhys <= mb.dwTotalPhys);

            List<string> raised = new List<string>();
            // Before passes a MemoryInfo as the sender, while after receives the before and after
            // figures. Both handlers record the total, which the expected list holds in MB.
            EventHandler before = (sender, e) => raised.Add("before " + ((MemoryInfo)sender).dwTotalPhys);
            AfterMemoryCleanDelegate after = (beforeInfo, afterInfo) => raised.Add("after " + afterInfo.dwTotalPhys);
            MemoryManager.BeforeMemoryClean += before;
            MemoryManager.AfterMemoryClean += after;
            // The events are static, so the finally block unsubscribes to keep these handlers from
            // firing in other tests.
            try
            {
                MemoryManager.CleanMemory();
                NoCleanProcessCollection keep = new NoCleanProcessCollection();
                keep.Add(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
                // Cleaning with a keep list containing this process still raises both events once,
                // giving four entries in order for the two cleans.
                MemoryManager.CleanMemory(keep);
            }
            finally
            {
                MemoryManager.BeforeMemoryClean -= before;
                MemoryManager.AfterMemoryClean -= after;
            }
            string mbTotal = mb.dwTotalPhys.ToString();
            Assert.Equal(new[] { "before " + mbTotal, "after " + mbTotal, "before " + mbTotal, "after " + mbTotal }, raised);
            Assert.True(MemoryManager.CleanMemory(System.Diagnostics.Process.GetCurrentProcess()));
        }

        [Fact]
        public void MemorySettingManager_SavedSettingReadsBackEqualAndABadFileReadsAsNull()
        {
            string dir = Ui.NewTempDir();
            MemorySetting setting = new MemorySetting();
            setting.MemoryWarningLevel_Low = 500;
            setting.MemoryWarningLevel_TooLow = 200;
            setting.IconSetting.WarnningAreaBackColor_Low = Color.Orange;
            setting.IconSetting.WarnningAreaBorderWidth = 2.5f;
            setting.NoCleanProcesses.Add("a");
            setting.NoCleanProcesses.Add("b");
            string file = Path.Combine(dir, "Setting.XML");
            // SaveSetting reports success as true; for a path whose directory does not exist it
            // returns false instead of throwing, as the last check shows.
            Assert.True(MemorySettingManager.SaveSetting(setting, file));

            MemorySetting read = MemorySettingManager.ReadSetting(file);
            Assert.Equal(500, read.MemoryWarningLevel_Low);
            Assert.Equal(200, read.MemoryWarningLevel_TooLow);
            Assert.Equal(Color.Orange, read.IconSetting.WarnningAreaBackColor_Low);
            Assert.Equal(2.5f, read.IconSetting.WarnningAreaBorderWidth);
            Assert.Equal(new[] { "a", "b" }, read.NoCleanProcesses);

            // A missing file, a malformed one and a well-formed file holding another type all read
            // back as null instead of throwing.
            Assert.Null(MemorySettingManager.ReadSetting(Path.Combine(dir, "missing.XML")));
            File.WriteAllText(file, "<broken");
            Assert.Null(MemorySettingManager.ReadSetting(file));
            using (FileStream fs = File.Create(file))
            {
                // SoapFormatter writes a valid SOAP document whose root object is not a
                // MemorySetting.
                new SoapFormatter().Serialize(fs, new OtherType());
            }
            Assert.Null(MemorySettingManager.ReadSetting(file));
            // OnDeserialization would set Made, so this shows that ReadSetting refuses the file
            // without finishing deserialization of the foreign object.
            Assert.False(OtherType.Made);
            Assert.False(MemorySettingManager.SaveSetting(setting, Path.Combine(dir, "no", "such", "dir.XML")));
        }

        /// <summary>
        /// A serializable type that is no part of MemorySetting and records being made from a file.
        /// </summary>
        [Serializable]
        public class OtherType : IDeserializationCallback
        {
            /// <summary>
            /// The flag is static and never reset, so a true left by any earlier read of this type
            /// would also fail the check.
            /// </summary>
            public static bool Made;

            public void OnDeserialization(object sender)
            {
                Made = true;
            }
        }

        [Fact]
        public void WarnningAreaColor_FollowsBothLevelsEdgesOnTheSettingAndTheIcon()
        {
            // The default levels are 80 MB for low and 30 MB for too low, and a value equal to a
            // level already falls into the worse band: 81 is normal, 80 and 31 are low, 30 is too
            // low.
            MemorySetting setting = new MemorySetting();
            IconSetting colors = setting.IconSetting;
            var cases = new[]
            {
                new { Free = 81u, Color = colors.WarnningAreaBackColor_Normal },
                new { Free = 80u, Color = colors.WarnningAreaBackColor_Low },
                new { Free = 31u, Color = colors.WarnningAreaBackColor_Low },
                new { Free = 30u, Color = colors.WarnningAreaBackColor_TooLow },
            };
            foreach (var c in cases)
            {
                Assert.Equal(c.Color, setting.GetWarnningAreaColor((int)c.Free));
                // MemoryInfo takes the length, the load percent, then total and free pairs in MB.
                // The free figure drives the band, and pixel (8,2) lies in the icon's warning area
                // while (15,15) lies in its background.
                Bitmap icon = MemoryIcon.DrawIcon(new MemoryInfo(32, 50, 4096, c.Free, 4096, c.Free, 4096, c.Free), setting);
                // Colours are compared with ToArgb because Color equality also compares whether a
                // colour is a named one, and a pixel read back never is.
                Assert.Equal(c.Color.ToArgb(), icon.GetPixel(8, 2).ToArgb());
                Assert.Equal(colors.BackgroundColor.ToArgb(), icon.GetPixel(15, 15).ToArgb());
            }
        }

        [Fact]
        public void MemoryInfoCollection_DropsTheOldestPastMaxCountAndSkipsAddsThatComeTooSoon()
        {
            MemoryInfoCollection list = new MemoryInfoCollection();
            list.MaxCount = 3;
            // With MaxCount 3, adding loads 1 to 4 drops the oldest entry, leaving 2, 3 and 4 in
            // insertion order.
            for (uint i = 1; i <= 4; i++) list.Add(new MemoryInfo(32, i, 0, 0, 0, 0, 0, 0));
            Assert.Equal(new uint[] { 2, 3, 4 }, new[] { list[0].dwMemoryLoad, list[1].dwMemoryLoad, list[2].dwMemoryLoad });

            // With DelayTime 60 an add made right after the previous one is skipped, so the last
            // entry is still 4 and not 5.
            list.DelayTime = 60;
            list.Add(new MemoryInfo(32, 5, 0, 0, 0, 0, 0, 0));
            Assert.Equal(4u, list[2].dwMemoryLoad);
        }

        [Fact]
        public void NoCleanProcessCollection_KeepsOneOfEachNameRemovesAndClears()
        {
            NoCleanProcessCollection list = new NoCleanProcessCollection();
            list.Add("a");
            list.Add("b");
            // A repeated name is ignored, and names are kept as given, so A is not among them.
            list.Add("a");
            Assert.Equal(new[] { "a", "b" }, list);
            Assert.Contains("b", list);
            Assert.DoesNotContain("A", list);

            // Remove returns true only when the name was present, so the second removal of a
            // reports false.
            Assert.True(list.Remove("a"));
            Assert.False(list.Remove("a"));
            Assert.Equal(new[] { "b" }, list);
            list.Clear();
            Assert.Empty(list);
        }

        [Fact]
        public void ColorSelectors_PaintTheirColor()
        {
            using (Form form = new Form())
            {
                ColorSelector selector = new ColorSelector();
                WarnningColorSelector warning = new WarnningColorSelector();
                form.Controls.Add(selector);
                form.Controls.Add(warning);
                form.Show();
                selector.SelectedColor = Color.Blue;
                // ColorSelector shows its colour through a BackgroundImage that is redrawn when
                // SelectedColor is set.
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)selector.BackgroundImage).GetPixel(5, 5).ToArgb());

                warning.WarnningColor = Color.Magenta;
                using (Bitmap shot = new Bitmap(16, 16))
                {
                    // WarnningColorSelector paints its colour in the same top area that the tray
                    // icon uses for warnings, checked at (8,2).
                    warning.DrawToBitmap(shot, new Rectangle(0, 0, 16, 16));
                    Assert.Equal(Color.Magenta.ToArgb(), shot.GetPixel(8, 2).ToArgb());
                }
            }
        }
    }
}
