/*
 * Stand-in for the helper library NHL_7's MemoryReadAndWrite: attaches to a running process by
 * name and moves 1 or 4 bytes at a time between that process's memory (/proc/PID/mem) and the low
 * bytes of an int, little-endian. Handle is the process id while attached and 0 otherwise, so it
 * stays the same number for as long as the same process runs. The callers never check a result:
 * an address that cannot be read or written leaves the value or the memory as it was, and with
 * nothing attached Read and Write do nothing.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace NHL_7.VB
{
    public class MemoryReadAndWrite
    {
        // One stream for every call, asked for a buffer of one byte. Mono makes it 8 bytes, and a
        // read that runs into an unmapped page gets the bytes before that page.
        private FileStream mem;
        private byte[] buffer = new byte[4];

        public int Handle { get; private set; }

        /// <summary>
        /// Attaches to the first process named name; throws when none runs.
        /// </summary>
        public void DllStart(string name)
        {
            Process[] processes = Process.GetProcessesByName(name);
            if (processes.Length == 0)
            {
                switch (NHL_7.CSharp.BasicSetting.Language)
                {
                    case "简体中文":
                    case "繁體中文":
                        throw new Exception("找不到进程 " + name + "！");
                    default:
                        throw new Exception("The process '" + name + "' can not be found!");
                }
            }
            mem = new FileStream("/proc/" + processes[0].Id + "/mem", FileMode.Open,
                FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            Handle = processes[0].Id;
        }

        public void DllClose()
        {
            if (mem != null) mem.Close();
            mem = null;
            Handle = 0;
        }

        /// <summary>
        /// Puts size bytes (1 or 4) from address into the low bytes of value; its other bytes stay.
        /// </summary>
        public void Read(int address, ref int value, int size)
        {
            if (!Fill(address, size)) return;
            int mask = size == 4 ? -1 : 0xFF;
            value = (value & ~mask) | (BitConverter.ToInt32(buffer, 0) & mask);
        }

        /// <summary>
        /// Puts the low size bytes (1 or 4) of value at address.
        /// </summary>
        public void Write(int address, ref int value, int size)
        {
            // Mono's FileStream keeps the bytes of a failed write and fails every call after it,
            // so only an address that can be read is written; /proc/PID/mem writes any such page.
            if (!Fill(address, size)) return;
            for (int i = 0; i < size; i++) buffer[i] = (byte)(value >> (8 * i));
            mem.Seek(address, SeekOrigin.Begin);
            mem.Write(buffer, 0, size);
            mem.Flush();
        }

        /// <summary>
        /// Reads size bytes at address into buffer; false when nothing is attached or the address
        /// cannot be read.
        /// </summary>
        private bool Fill(int address, int size)
        {
            if (mem == null) return false;
            try
            {
                mem.Seek(address, SeekOrigin.Begin);
                return mem.Read(buffer, 0, size) == size;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
