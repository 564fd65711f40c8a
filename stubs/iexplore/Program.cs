// Stand-in for Internet Explorer, a host program that these machines lack: it prints the address
// that MemoryPlus asked it to open.
using System;

namespace IExplore
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            Console.WriteLine("iexplore: " + string.Join(" ", args));
        }
    }
}
