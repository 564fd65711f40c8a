using System;
using System.Windows.Forms;
using Com.TalreFen.ImMemory;
using Xunit;

namespace MemoryPlus.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Opens()
        {
            MemoryInfo info = MemoryManager.GetMemoryInfo(MemoryUnitType.MB);
            Assert.True(info.dwTotalPhys > 0);
            FrmMain f = new FrmMain(new string[0]);
            f.Show();
            Application.DoEvents();
            Assert.Equal("MemoryPlus内存优化精灵", f.Text);
        }
    }
}
