// Replacement for the maker's Common library (not to be had): only the MemoryOperator members
// that Player calls, reading and writing the memory of a running process through /proc/<pid>/mem.
using System;
using System.Diagnostics;
using System.IO;

namespace drateren.Common
{
    /// <summary>
    /// Reads and writes little-endian values in the memory of the process named by the game's name.
    /// </summary>
    public static class MemoryOperator
    {
        /// <summary>
        /// Reads size bytes at addr in the memory of the process named gameName.
        /// </summary>
        public static int ReadMemoryValue(int addr, string gameName, int size)
        {
            byte[] bytes = new byte[4];
            using (FileStream mem = Open(addr, gameName, FileAccess.Read))
            {
                if (mem.Read(bytes, 0, size) != size)
                    throw new IOException("Short read at 0x" + addr.ToString("X"));
            }
            return BitConverter.ToInt32(bytes, 0);
        }

        /// <summary>
        /// Writes the low size bytes of value at addr in the memory of the process named gameName.
        /// </summary>
        public static void WriteMemoryValue(int addr, string gameName, int value, int size)
        {
            using (FileStream mem = Open(addr, gameName, FileAccess.Write))
            {
                mem.Write(BitConverter.GetBytes(value), 0, size);
            }
        }

        private static FileStream Open(int addr, string gameName, FileAccess access)
        {
            Process[] found = Process.GetProcessesByName(gameName);
            if (found.Length == 0)
                throw new InvalidOperationException(gameName + " is not running.");
            // A buffer size of 1 turns buffering off: a buffered read would run past the mapped bytes.
            FileStream mem = new FileStream("/proc/" + found[0].Id + "/mem", FileMode.Open, access, FileShare.ReadWrite, 1);
            mem.Seek((uint)addr, SeekOrigin.Begin);
            return mem;
        }
    }
}
