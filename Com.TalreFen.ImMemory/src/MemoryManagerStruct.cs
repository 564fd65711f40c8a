using System;
namespace Com.TalreFen.ImMemory
{
    public delegate void AfterMemoryCleanDelegate(MemoryInfo beforeCleanInfo, MemoryInfo afterCleanInfo);
    /// <summary>
    /// 内存信息单位类型
    /// </summary>
    public enum MemoryUnitType
    {
        /// <summary>
        /// 字节
        /// </summary>
        B,
        KB,
        MB
    }

    /// <summary>
    /// 内存信息
    /// </summary>
    public struct MemoryInfo
    {
        /// <summary>
        /// 指示该结构的大小（以字节为单位）
        /// </summary>
        public UInt32 dwLength;

        /// <summary>
        /// 现有内存负荷的比率。它的计算很复杂，但只须认为它可以大致视为内存占用率即可。
        /// </summary>
        public UInt32 dwMemoryLoad;
        /// <summary>
        /// 总共有多少物理内存，以字节为单位（这里的计算并不是网上一些人说的快一倍，而是刚好是表面值）
        /// </summary>
        public UInt32 dwTotalPhys;
        /// <summary>
        /// 表示空闲物理内存大小的数值，单位为字节
        /// </summary>
        public UInt32 dwAvailPhys;

        /// <summary>
        /// 给Committed Memory的上限加上一个固定值。你可以認為 Committed Memory Limit=Physical Memory+Pagefile
        /// </summary>
        public UInt32 dwTotalPageFile;
        /// <summary>
        /// 多少空闲的Committed Memory，以字节为单位
        /// </summary>
        public UInt32 dwAvailPageFile;
        /// <summary>
        /// 虚拟内存的大小，以字节为单位。它永远是平台的情形相关的。在应用程序中，它是有用的。
        /// </summary>
        public UInt32 dwTotalVirtual;
        /// <summary>
        /// 空余虚拟内存的大小，以字节为单位。应用程序使用探测该数值来决定内存是否将要溢出
        /// </summary>
        public UInt32 dwAvailVirtual;

        public MemoryInfo(UInt32 p_dwLength, UInt32 p_dwMemoryLoad, UInt32 p_dwTotalPhys, UInt32 p_dwAvailPhys, UInt32 p_dwTotalPageFile, UInt32 p_dwAvailPageFile, UInt32 p_dwTotalVirtual, UInt32 p_dwAvailVirtual)
        {
            this.dwAvailPageFile = p_dwAvailPageFile;
            this.dwAvailPhys = p_dwAvailPhys;
            this.dwAvailVirtual = p_dwAvailVirtual;
            this.dwLength = p_dwLength;
            this.dwMemoryLoad = p_dwMemoryLoad;
            this.dwTotalPageFile = p_dwTotalPageFile;
            this.dwTotalPhys = p_dwTotalPhys;
            this.dwTotalVirtual = p_dwTotalVirtual;
        }

    }
}
