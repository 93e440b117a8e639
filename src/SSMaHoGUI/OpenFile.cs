/*
 * Shows a native file-open dialog through gsgetfile.dll and returns the chosen path. It returns an
 * empty string when the user cancels or the dialog export is not found. OPENFILENAME mirrors the
 * Win32 structure field by field, and each string field is a StringPtr whose buffer Memory
 * allocates zero-filled from the coredll.dll local heap. Setters fill those buffers and flag bits
 * before the dialog call, and the dialog writes the chosen name into the lpstrFile buffer. GetPath
 * or GetPaths must read that buffer before Dispose frees it, which ShowOpenFile does by reading
 * inside its using block.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace SSMaHoGUI;

class OpenFile
{
    /// <summary>
    /// OPENFILENAME is a class, so it is passed by reference; [In, Out] makes what the dialog
    /// writes into the structure visible in the object after the call.
    /// </summary>
    [DllImport("gsgetfile.dll", CharSet = CharSet.Auto, SetLastError = true)]
    static extern bool gsGetOpenFileName([In, Out] OPENFILENAME ofn);

    [DllImport("gsgetfile.dll", CharSet = CharSet.Auto, SetLastError = true)]
    static extern bool gsGetSaveFileName([In, Out] OPENFILENAME ofn);

    /// <summary>
    /// The "*.*" filter offers a single pattern that matches every file.
    /// </summary>
    public static string ShowOpenFile()
    {
        OPENFILENAME ofn = new OPENFILENAME();

        // Filter strings are NUL-separated pairs of description and pattern, and the list ends
        // with two NULs: the last one here and the terminator that StringToHLocalUni adds.
        ofn.SetFilter("*.*\0*.*\0");
        var ret = "";

        // Disposing frees the native buffers, so GetPath must copy the result into a managed
        // string before the block ends.
        using(ofn)
        {
            // EntryPointNotFoundException derives from MissingMethodException, so a gsgetfile.dll
            // without this export lands in the catch, and the method falls through to return an
            // empty string.
            try
            {
                // A false return, from a cancel or an error, leaves ret empty.
                if(gsGetOpenFileName(ofn))
                {
                    ret = ofn.GetPath();
                }

                return ret;
            }
            catch(MissingMethodException)
            {
                // fail silently
            }
        }

        return "";
    }

    /// <summary>
    /// Thin wrappers over the Windows CE local heap in coredll.dll; StringPtr is their caller here.
    /// </summary>
    class Memory
    {
        const int LMEM_FIXED = 0;
        const int LMEM_MOVEABLE = 0x0002;
        const int LMEM_ZEROINIT = 0x0040;
        /// <summary>
        /// LPTR has the same value as LMEM_ZEROINIT, so AllocHLocal returns zero-filled memory;
        /// StringToHLocalUni relies on that for its terminator.
        /// </summary>
        const int LPTR = 0x0040;

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern IntPtr LocalAlloc(int uFlags, uint uByte);

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern IntPtr LocalFree(IntPtr hMem);

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern IntPtr LocalReAlloc(IntPtr hMem, uint uBytes, uint fuFlags);

        public static IntPtr AllocHLocal(uint cb)
        {
            return LocalAlloc(LPTR, cb);
        }

        /// <summary>
        /// LocalFree returns null on success and the handle on failure, so a non-null result
        /// becomes a Win32Exception built from the last error; a null handle is ignored.
        /// </summary>
        public static void FreeHLocal(IntPtr hlocal)
        {
            if(!hlocal.Equals(IntPtr.Zero))
            {
                if(!IntPtr.Zero.Equals(LocalFree(hlocal)))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                hlocal = IntPtr.Zero;
            }
        }

        /// <summary>
        /// LMEM_MOVEABLE lets the block move, so callers must use the returned pointer rather than
        /// pv; a null result throws OutOfMemoryException.
        /// </summary>
        public static IntPtr ReAllocHLocal(IntPtr pv, uint cb)
        {
            IntPtr hlocal = LocalReAlloc(pv, cb, LMEM_MOVEABLE);

            if(hlocal.Equals(IntPtr.Zero))
            {
                throw new OutOfMemoryException();
            }

            return hlocal;
        }

        /// <summary>
        /// Allocates one char more than s holds and copies only the chars, so the zeroed last char
        /// is the terminator: "ab" gets 2*(1+2)=6 bytes, 4 of them copied and 2 left zero. A null s
        /// gives a null pointer and allocates nothing.
        /// </summary>
        public static IntPtr StringToHLocalUni(string s)
        {
            if(s == null)
                return IntPtr.Zero;

            uint charCount = (uint)s.Length;
            uint totalNeeded = 2 * (1 + charCount);

            IntPtr hlocal = AllocHLocal(totalNeeded);
            if(hlocal.Equals(IntPtr.Zero))
            {
                throw new OutOfMemoryException();
            }

            System.Runtime.InteropServices.Marshal.Copy(s.ToCharArray(), 0, hlocal, s.Length);

            return hlocal;
        }
    }

    /// <summary>
    /// Holds only a pointer, so inside the sequential OPENFILENAME it has the layout of the native
    /// pointer field that the dialog reads.
    /// </summary>
    public struct StringPtr
    {
        IntPtr stringPtr;

        public void New(string str)
        {
            Free();
            stringPtr = Memory.StringToHLocalUni(str);
        }

        /// <summary>
        /// Allocates a zero-filled buffer of size chars plus a terminator and returns size, which
        /// callers store as the capacity in chars: 512 gives 1026 bytes and a count of 512.
        /// </summary>
        public uint New(uint size)
        {
            Free();
            stringPtr = Memory.StringToHLocalUni(new string('\0', (int)size));
            return size;
        }

        public override string ToString()
        {
            return Marshal.PtrToStringUni(stringPtr);
        }

        /// <summary>
        /// Walks NUL-separated strings up to an empty one: for "ab\0c\0\0" it reads "ab", advances
        /// 2*(2+1)=6 bytes, reads "c", advances 4, then stops. The pointer is narrowed to int, so
        /// the buffer address must fit in 32 bits.
        /// </summary>
        public List<string> ToStrings()
        {
            List<string> strings = new List<string>();

            int offset = (int)stringPtr;
            while(true)
            {
                string str = Marshal.PtrToStringUni((IntPtr)offset);
                if(0 == str.Length)
                {
                    break;
                }

                strings.Add(str);
                offset += 2 * (str.Length + 1);
            }

            return strings;
        }

        /// <summary>
        /// A null pointer means nothing was allocated and is skipped.
        /// </summary>
        public void Free()
        {
            if(IntPtr.Zero != stringPtr)
            {
                Memory.FreeHLocal(stringPtr);
            }
        }
    }

    /// <summary>
    /// Sequential layout makes the field declarations at the end of the class the native layout, so
    /// their order and types must match the native structure; the methods add no fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class OPENFILENAME : IDisposable
    {
        public OPENFILENAME()
        {
            // Marshal.SizeOf measures the field layout declared below, which is the size the
            // native side reads from lStructSize.
            lStructSize = (uint)Marshal.SizeOf(typeof(OPENFILENAME));
            // Gives the dialog a 512-char result buffer to write the chosen path into.
            SetFilePathSize(512);
        }

        public void SetHandle(IntPtr handle)
        {
            hwndOwner = handle;
        }

        public void SetFilter(string filter)
        {
            lpstrFilter.New(filter);
        }

        public void SetFilter(string filter, uint index)
        {
            SetFilter(filter);
            nFilterIndex = index;
        }

        public void SetFilePathSize(uint filePathSize)
        {
            nMaxFile = lpstrFile.New(filePathSize);
        }

        public void SetFileTitleSize(uint fileTitleSize)
        {
            nMaxFileTitle = lpstrFileTitle.New(fileTitleSize);
        }

        public void SetInitialDirectory(string initialDirectory)
        {
            lpstrInitialDir.New(initialDirectory);
        }

        public void SetTitle(string title)
        {
            lpstrTitle.New(title);
        }

        /// <summary>
        /// Besides allowing several picks, this bit switches GetPaths to parsing lpstrFile as a
        /// list.
        /// </summary>
        public void SetAllowMultiSelect()
        {
            Flags = Flags | 0x00000200;
        }

        public void SetCreatePrompt()
        {
            Flags = Flags | 0x00002000;
        }

        public void SetOverWritePrompt()
        {
            Flags = Flags | 0x00000002;
        }

        public void SetPathMustExist()
        {
            Flags = Flags | 0x00000800;
        }

        public void SetFileMustExist()
        {
            Flags = Flags | 0x00001000;
        }

        public void SetDefaultExtension(string defaultExtension)
        {
            lpstrDefExt.New(defaultExtension);
        }

        public string GetPath()
        {
            return lpstrFile.ToString();
        }

        /// <summary>
        /// Without the multi-select bit, the buffer holds one path. With it, a single string is
        /// already a full path, and several strings are a directory followed by file names:
        /// "\Docs\0a.txt\0b.txt\0\0" gives "\Docs\a.txt" and "\Docs\b.txt". An empty buffer gives
        /// an empty list.
        /// </summary>
        public List<string> GetPaths()
        {
            List<string> paths = new List<string>();

            if((Flags & 0x00000200) == 0)
            {
                paths.Add(GetPath());
            }
            else
            {
                List<string> strings = lpstrFile.ToStrings();

                if(1 == strings.Count)
                {
                    paths.Add(strings[0]);
                }
                else if(1 < strings.Count)
                {
                    String directory = strings[0];

                    for(int i = 1, imax = strings.Count; i < imax; i++)
                    {
                        paths.Add(directory + "\\" + strings[i]);
                    }
                }

            }

            return paths;
        }

        /// <summary>
        /// Frees all seven string buffers; fields never set hold null, which Free skips.
        /// </summary>
        public void Dispose()
        {
            lpstrFilter.Free();
            lpstrCustomFilter.Free();
            lpstrFile.Free();
            lpstrFileTitle.Free();
            lpstrInitialDir.Free();
            lpstrTitle.Free();
            lpstrDefExt.Free();
        }

        uint lStructSize;
        IntPtr hwndOwner;
        StringPtr lpstrFilter;
        StringPtr lpstrCustomFilter;
        uint nMaxCustFilter;
        uint nFilterIndex;
        StringPtr lpstrFile;
        uint nMaxFile;
        StringPtr lpstrFileTitle;
        uint nMaxFileTitle;
        StringPtr lpstrInitialDir;
        StringPtr lpstrTitle;
        uint Flags;
        UInt16 nFileOffset;
        UInt16 nFileExtension;
        StringPtr lpstrDefExt;
        uint lCustData;
        IntPtr hInstance = IntPtr.Zero;
        IntPtr lpfnHook = IntPtr.Zero;
        IntPtr lpTemplateName = IntPtr.Zero;
    }
}
