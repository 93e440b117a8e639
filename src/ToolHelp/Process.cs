/*
 * Lists running processes on Windows CE through the toolhelp.dll snapshot API, and can end one
 * through coredll.dll. GetProcesses takes a snapshot and walks it with Process32First and
 * Process32Next into one reused 564-byte buffer. It decodes each entry with PROCESSENTRY32 and
 * wraps the ID, name, thread count and memory base in a Process. Kill later opens that ID with
 * terminate rights and ends the process.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

namespace ToolHelp;

public class Process
{
    #region################################# ToolHelp.dll #########################################
    const int TH32CS_SNAPPROCESS = 0x00000002;
    const int TH32CS_SNAPNOHEAPS = unchecked((int)0x40000000);

    [DllImport("toolhelp.dll")]
    public static extern IntPtr CreateToolhelp32Snapshot(uint flags, IntPtr processid);

    [DllImport("toolhelp.dll")]
    public static extern int CloseToolhelp32Snapshot(IntPtr handle);

    [DllImport("toolhelp.dll")]
    public static extern int Process32First(IntPtr handle, byte[] pe);

    [DllImport("toolhelp.dll")]
    public static extern int Process32Next(IntPtr handle, byte[] pe);

    /// <summary>
    /// Decodes the raw entry by fixed byte offsets rather than by marshaling; the 260-char UTF-16
    /// name fills bytes 36 to 555, so the memory base lands at 556 and the entry is 564 bytes.
    /// </summary>
    private class PROCESSENTRY32
    {
        private const int SizeOffset = 0;
        private const int UsageOffset = 4;
        private const int ProcessIDOffset = 8;
        private const int DefaultHeapIDOffset = 12;
        private const int ModuleIDOffset = 16;
        private const int ThreadsOffset = 20;
        private const int ParentProcessIDOffset = 24;
        private const int PriClassBaseOffset = 28;
        private const int dwFlagsOffset = 32;
        private const int ExeFileOffset = 36;
        private const int MemoryBaseOffset = 556;
        private const int AccessKeyOffset = 560;
        private const int Size = 564;
        private const int MAX_PATH = 260;

        public uint dwSize;
        public uint cntUsage;
        public uint th32ProcessID;
        public uint th32DefaultHeapID;
        public uint th32ModuleID;
        public uint cntThreads;
        public uint th32ParentProcessID;
        public long pcPriClassBase;
        public uint dwFlags;
        public string szExeFile;
        public uint th32MemoryBase;
        public uint th32AccessKey;

        public PROCESSENTRY32()
        {
        }

        public PROCESSENTRY32(byte[] aData)
        {
            this.dwSize = GetUInt(aData, SizeOffset);
            this.cntUsage = GetUInt(aData, UsageOffset);
            this.th32ProcessID = GetUInt(aData, ProcessIDOffset);
            this.th32DefaultHeapID = GetUInt(aData, DefaultHeapIDOffset);
            this.th32ModuleID = GetUInt(aData, ModuleIDOffset);
            this.cntThreads = GetUInt(aData, ThreadsOffset);
            this.th32ParentProcessID = GetUInt(aData, ParentProcessIDOffset);
            // Only 4 bytes are read here, though the field is a long.
            this.pcPriClassBase = GetUInt(aData, PriClassBaseOffset);
            this.dwFlags = GetUInt(aData, dwFlagsOffset);
            this.szExeFile = GetString(aData, ExeFileOffset, MAX_PATH * 2);
            this.th32MemoryBase = GetUInt(aData, MemoryBaseOffset);
            this.th32AccessKey = GetUInt(aData, AccessKeyOffset);
        }

        private static uint GetUInt(byte[] aData, int Offset)
        {
            return BitConverter.ToUInt32(aData, Offset);
        }

        private static void SetUInt(byte[] aData, int Offset, int Value)
        {
            byte[] uintData = BitConverter.GetBytes(Value);
            System.Buffer.BlockCopy(uintData, 0, aData, Offset, uintData.Length);
        }

        private static ushort GetUShort(byte[] aData, int Offset)
        {
            return BitConverter.ToUInt16(aData, Offset);
        }

        private static void SetUShort(byte[] aData, int Offset, int Value)
        {
            byte[] ushortData = BitConverter.GetBytes((Int16)Value);
            Buffer.BlockCopy(ushortData, 0, aData, Offset, ushortData.Length);
        }

        private static string GetString(byte[] aData, int Offset, int Length)
        {
            // Length is a byte count: the 520-byte name field yields its 260 chars.
            return System.Text.Encoding.Unicode.GetString(aData, Offset, Length);
        }

        private static void SetString(byte[] aData, int Offset, string Value)
        {
            byte[] stringData = Encoding.ASCII.GetBytes(Value);
            Buffer.BlockCopy(stringData, 0, aData, Offset, stringData.Length);
        }

        /// <summary>
        /// The snapshot calls need dwSize filled in, so the buffer is all zero except its first 4
        /// bytes, which hold 564.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] aData = new byte[Size];
            SetUInt(aData, SizeOffset, Size);

            return aData;
        }

        public string Name
        {
            // Throws if no NUL appears within the decoded chars.
            get
            { return this.szExeFile.Substring(0, this.szExeFile.IndexOf('\0')); }
        }

        public ulong PID
        {
            get
            { return this.th32ProcessID; }
        }

        public ulong BaseAddress
        {
            get
            { return this.th32MemoryBase; }
        }
        public ulong ThreadCount
        {
            get
            { return this.cntThreads; }
        }

        public override string ToString()
        {
            return Name + " [" + PID + "]";
        }
    }
    #endregion
    #region################################# Coredll.dll ##########################################
    const int PROCESS_TERMINATE = 1;
    const int INVALID_HANDLE_VALUE = -1;

    [DllImport("coredll.dll")]
    static extern IntPtr OpenProcess(int flags, bool fInherit, int PID);

    [DllImport("coredll.dll")]
    static extern bool TerminateProcess(IntPtr hProcess, UInt32 ExitCode);

    [DllImport("coredll.dll")]
    static extern bool CloseHandle(IntPtr handle);

    [DllImport("coredll.dll")]
    static extern int GetLastError();
    #endregion

    string processName;
    /// <summary>
    /// Holds the process ID, not an OS handle: GetProcesses stores entry.PID here and Kill passes
    /// it to OpenProcess as an ID.
    /// </summary>
    IntPtr handle;
    int threadCount;
    int baseAddress;

    public Process()
    {
    }

    Process(IntPtr id, string procname, int threadcount, int baseaddress)
    {
        this.handle = id;
        this.processName = procname;
        this.threadCount = threadcount;
        this.baseAddress = baseaddress;
    }

    public override string ToString()
    {
        return this.processName;
    }

    public int BaseAddress => baseAddress;

    public int ThreadCount => threadCount;

    public IntPtr Handle => handle;

    public string ProcessName => processName;

    /// <summary>
    /// Returns the same value as BaseAddress.
    /// </summary>
    public int BaseAddess => baseAddress;

    /// <summary>
    /// Uses exit code 0; TerminateProcess's result is not checked, so a kill the system refuses is
    /// not reported.
    /// </summary>
    public void Kill()
    {
        IntPtr proc = OpenProcess(PROCESS_TERMINATE, false, (int)this.handle);

        // OpenProcess returns null on failure.
        if(proc != IntPtr.Zero)
        {
            TerminateProcess(proc, 0);
            CloseHandle(proc);
        }
    }


    /// <summary>
    /// Returns one Process per snapshot entry, in snapshot order; if no snapshot can be made, it
    /// throws with the error code appended to the message.
    /// </summary>
    static public Process[] GetProcesses()
    {
        ArrayList retval = new ArrayList();
        // TH32CS_SNAPNOHEAPS asks for the process list without gathering heap lists.
        IntPtr handle = CreateToolhelp32Snapshot(TH32CS_SNAPPROCESS | TH32CS_SNAPNOHEAPS, IntPtr.Zero);

        // A zero or negative handle, including INVALID_HANDLE_VALUE (-1), counts as failure.
        if((int)handle > 0)
        {
            try
            {
                // The same buffer goes to every call, so each entry is decoded before
                // Process32Next overwrites it.
                byte[] aBuf = new PROCESSENTRY32().ToByteArray();
                int res = Process32First(handle, aBuf);
                // The walk calls return 1 while an entry was copied; any other value ends the
                // loop.
                while(res == 1)
                {
                    PROCESSENTRY32 entry = new PROCESSENTRY32(aBuf);
                    Process proc = new Process(new IntPtr((int)entry.PID), entry.Name, (int)entry.ThreadCount, (int)entry.BaseAddress);
                    retval.Add(proc);
                    res = Process32Next(handle, aBuf);
                }
            }
            catch(Exception e)
            {
                // Rethrown as a plain Exception carrying only the message, so the original type
                // and stack trace are lost.
                throw new Exception("Exception: " + e.Message);
            }
            finally
            {
                // Runs after success or error, so the snapshot is always closed.
                CloseToolhelp32Snapshot(handle);
            }

            return (Process[])retval.ToArray(typeof(Process));
        }
        else
            throw new Exception("Unable to create snapshot" + GetLastError());
    }
}
