/*
 * Reads and writes the program's binary configuration file. The file holds a 672-byte header
 * followed by fixed 3576-byte processhooker records. The header is a one-byte version, a one-byte
 * record count, a 55-char UTF-16 exe name, a 200-char UTF-16 path and 20 pairs of 32-bit
 * flag/position values. CreateConfig or LoadConfig must run first, since they set the in-memory
 * ssmaho_configuration that GetConfiguration hands out for editing and SaveConfig writes back.
 * Strings are fixed-width, NUL-padded on write and NUL-trimmed on read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SSMaHoGUI;

public class StructReader
{
    public class patchdef
    {
        public int flag;
        public int position;
    };

    public class patchdef_conf
    {
        /// <summary>
        /// Fixed at 20 entries because the header reserves exactly 20*8 bytes, bytes 512 to 671;
        /// the slots start null until CreateConfig or LoadConfig fills them.
        /// </summary>
        public patchdef[] defs = new patchdef[20];
    };

    /// <summary>
    /// Bit values for processhooker.flags; each Is or Set method tests or changes one bit and
    /// leaves the others.
    /// </summary>
    private enum StructFlagSet
    {
        SS_PROCESSHOOK_FLAG_ACTIVE = 1,
        SS_PROCESSHOOK_FLAG_MUSTMATCH_IMGNAME = 2,
        SS_PROCESSHOOK_FLAG_MUSTMATCH_COMMANDLINE = 4,
        SS_PROCESSHOOK_FLAG_MUSTMATCH_CURDIR = 8,
        SS_PROCESSHOOK_FLAG_USEOLD_IMGNAME = 16,
        SS_PROCESSHOOK_FLAG_USEOLD_COMMANDLINE = 32,
        SS_PROCESSHOOK_FLAG_USEOLD_CURDIR = 64,
        SS_PROCESSHOOK_FLAG_DONOTHING = 128
    };

    public enum PatchdefFlagSet
    {
        SS_PATCHDEF_FLAG_ACTIVE = 1
    };

    /// <summary>
    /// One hook record; each of the six name strings occupies 255 UTF-16 chars in the file, so
    /// longer values are cut on save.
    /// </summary>
    public class processhooker
    {
        public int flags;
        public string old_ImageName;
        public string old_CommandLine;
        public string old_CurDir;
        public string new_ImageName;
        public string new_CommandLine;
        public string new_CurDir;
        public short mode;
        public string reserved;

        public bool IsActive()
        {
            return (flags & (int)StructFlagSet.SS_PROCESSHOOK_FLAG_ACTIVE) > 0;
        }

        public bool IsMustMatchEXE()
        {
            return (flags & (int)StructFlagSet.SS_PROCESSHOOK_FLAG_MUSTMATCH_IMGNAME) > 0;
        }

        public bool IsMustMatchCmd()
        {
            return (flags & (int)StructFlagSet.SS_PROCESSHOOK_FLAG_MUSTMATCH_COMMANDLINE) > 0;
        }

        public bool IsMustMatchDir()
        {
            return (flags & (int)StructFlagSet.SS_PROCESSHOOK_FLAG_MUSTMATCH_CURDIR) > 0;
        }

        public bool IsUseOldEXE()
        {
            return (flags & (int)StructFlagSet.SS_PROCESSHOOK_FLAG_USEOLD_IMGNAME) > 0;
        }

        public bool IsUseOldCmd()
        {
            return (flags & (int)StructFlagSet.SS_PROCESSHOOK_FLAG_USEOLD_COMMANDLINE) > 0;
        }

        public bool IsUseOldDir()
        {
            return (flags & (int)StructFlagSet.SS_PROCESSHOOK_FLAG_USEOLD_CURDIR) > 0;
        }

        public bool IsDoNothing()
        {
            return (flags & (int)StructFlagSet.SS_PROCESSHOOK_FLAG_DONOTHING) > 0;
        }

        /// <summary>
        /// Clearing uses AND NOT so other bits survive: flags 5 with SetMustMatchCmd(false) becomes
        /// 1.
        /// </summary>
        public void SetMustMatchEXE(bool set)
        {
            if(set)
                flags |= (int)StructFlagSet.SS_PROCESSHOOK_FLAG_MUSTMATCH_IMGNAME;
            else
                flags &= ~(int)StructFlagSet.SS_PROCESSHOOK_FLAG_MUSTMATCH_IMGNAME;
        }

        public void SetMustMatchCmd(bool set)
        {
            if(set)
                flags |= (int)StructFlagSet.SS_PROCESSHOOK_FLAG_MUSTMATCH_COMMANDLINE;
            else
                flags &= ~(int)StructFlagSet.SS_PROCESSHOOK_FLAG_MUSTMATCH_COMMANDLINE;
        }

        public void SetMustMatchDir(bool set)
        {
            if(set)
                flags |= (int)StructFlagSet.SS_PROCESSHOOK_FLAG_MUSTMATCH_CURDIR;
            else
                flags &= ~(int)StructFlagSet.SS_PROCESSHOOK_FLAG_MUSTMATCH_CURDIR;
        }

        public void SetUseOldEXE(bool set)
        {
            if(set)
                flags |= (int)StructFlagSet.SS_PROCESSHOOK_FLAG_USEOLD_IMGNAME;
            else
                flags &= ~(int)StructFlagSet.SS_PROCESSHOOK_FLAG_USEOLD_IMGNAME;
        }

        public void SetUseOldCmd(bool set)
        {
            if(set)
                flags |= (int)StructFlagSet.SS_PROCESSHOOK_FLAG_USEOLD_COMMANDLINE;
            else
                flags &= ~(int)StructFlagSet.SS_PROCESSHOOK_FLAG_USEOLD_COMMANDLINE;
        }

        public void SetUseOldDir(bool set)
        {
            if(set)
                flags |= (int)StructFlagSet.SS_PROCESSHOOK_FLAG_USEOLD_CURDIR;
            else
                flags &= ~(int)StructFlagSet.SS_PROCESSHOOK_FLAG_USEOLD_CURDIR;
        }

        public void SetActive(bool set)
        {
            if(set)
                flags |= (int)StructFlagSet.SS_PROCESSHOOK_FLAG_ACTIVE;
            else
                flags &= ~(int)StructFlagSet.SS_PROCESSHOOK_FLAG_ACTIVE;
        }

        public void SetDoNothing(bool set)
        {
            if(set)
                flags |= (int)StructFlagSet.SS_PROCESSHOOK_FLAG_DONOTHING;
            else
                flags &= ~(int)StructFlagSet.SS_PROCESSHOOK_FLAG_DONOTHING;
        }
    };

    public class ssmaho_configuration
    {
        public int version;
        public int structcount;
        public string exefilename;
        public string ssmahopath;
        public patchdef_conf pd_configuration;
        public List<processhooker> p_hooks;
    };

    private ssmaho_configuration m_locConfig;

    /// <summary>
    /// Reads the first record, which begins right after the 672-byte header.
    /// </summary>
    private static processhooker GetSingleStruct(byte[] data)
    {
        return GetSingleStruct(data, 672);
    }

    private string filename = "";

    public string Filename
    {
        get => filename;
    }

    /// <summary>
    /// Decodes one 3576-byte record at startindex: 4 bytes of flags, six 510-byte UTF-16 strings, 2
    /// bytes of mode, and 510 bytes for reserved, so 4+3060+2+510=3576. A buffer too short for the
    /// record makes the decoding calls throw.
    /// </summary>
    public static processhooker GetSingleStruct(byte[] data, int startindex)
    {
        var ret = new processhooker();

        int sloc = startindex;

        ret.flags = System.BitConverter.ToInt32(data, sloc);
        sloc += 4;
        ret.old_ImageName = System.Text.Encoding.Unicode.GetString(data, sloc, 255 * 2).TrimEnd('\0');
        sloc += 255 * 2;
        ret.old_CommandLine = System.Text.Encoding.Unicode.GetString(data, sloc, 255 * 2).TrimEnd('\0');
        sloc += 255 * 2;
        ret.old_CurDir = System.Text.Encoding.Unicode.GetString(data, sloc, 255 * 2).TrimEnd('\0');
        sloc += 255 * 2;
        ret.new_ImageName = System.Text.Encoding.Unicode.GetString(data, sloc, 255 * 2).TrimEnd('\0');
        sloc += 255 * 2;
        ret.new_CommandLine = System.Text.Encoding.Unicode.GetString(data, sloc, 255 * 2).TrimEnd('\0');
        sloc += 255 * 2;
        ret.new_CurDir = System.Text.Encoding.Unicode.GetString(data, sloc, 255 * 2).TrimEnd('\0');
        sloc += 255 * 2;
        ret.mode = System.BitConverter.ToInt16(data, sloc);
        sloc += 2;
        // Reserved text is 254 chars; the 255*2 advance also skips the 2 bytes after it, matching
        // the writer's pos += 2.
        ret.reserved = System.Text.Encoding.Unicode.GetString(data, sloc, 254 * 2).TrimEnd('\0');
        sloc += 255 * 2;

        return ret;
    }

    /// <summary>
    /// The count comes from header byte 1, so at most 255 records are read, each at 672 + i*3576:
    /// record 2 starts at 7824.
    /// </summary>
    private static processhooker[] GetAllStructs(byte[] data)
    {
        int count = data[1];

        var ret = new processhooker[count];

        for(int i = 0; i < count; i++)
        {
            ret[i] = GetSingleStruct(data, i * GetStructSize() + 672);
        }

        return ret;
    }

    private static int GetStructSize()
    {
        return GetStructSize(0);
    }

    /// <summary>
    /// Every version maps to 3576, the record size that GetSingleStruct and WriteAllToFile lay out.
    /// </summary>
    private static int GetStructSize(int version)
    {
        switch(version)
        {
            case 0:
                return 3576;
            default:
                return 3576;
        }
    }

    /// <summary>
    /// Builds the whole file in memory and writes it in one call, replacing any existing file; the
    /// layout must match LoadConfig and GetSingleStruct byte for byte.
    /// </summary>
    private static void WriteAllToFile(List<processhooker> hooks, string filename,
            string exetohook, patchdef_conf defs)
    {
        var fstr = new FileStream(filename, FileMode.Create);
        // Header plus records plus two trailing zero bytes: one hook gives 3576 + 672 + 2 = 4250
        // bytes.
        var buffer = new byte[hooks.Count * GetStructSize() + 672 + 2];
        int pos = 0;

        buffer[pos++] = 0; // CURRENT VERSION
        // Stored in one byte, so the cast keeps only the low 8 bits of the count.
        buffer[pos++] = (byte)hooks.Count;

        // PadRight fills short names with NULs and the char count of 55 drops anything longer, so
        // this field is exactly 110 bytes; the path field likewise takes 400.
        pos+=Encoding.Unicode.GetBytes(exetohook.PadRight(55, '\0'),0,55,buffer,pos);
        pos+=Encoding.Unicode.GetBytes(Program.directory.PadRight(200, '\0'),0,200,buffer,pos);

        // Writes each of the 20 header entries as two 32-bit values in BitConverter's byte order,
        // so every slot must be non-null.
        for(int i=0;i < defs.defs.Length;i++)
        {
            var pb = BitConverter.GetBytes(defs.defs[i].flag);

            buffer[pos++] = pb[0];
            buffer[pos++] = pb[1];
            buffer[pos++] = pb[2];
            buffer[pos++] = pb[3];

            pb = BitConverter.GetBytes(defs.defs[i].position);

            buffer[pos++] = pb[0];
            buffer[pos++] = pb[1];
            buffer[pos++] = pb[2];
            buffer[pos++] = pb[3];
        }

        for(int i = 0; i < hooks.Count; i++)
        {
            var s = hooks[i];
            var abuf = BitConverter.GetBytes(s.flags);

            buffer[pos++] = abuf[0];
            buffer[pos++] = abuf[1];
            buffer[pos++] = abuf[2];
            buffer[pos++] = abuf[3];

            pos += Encoding.Unicode.GetBytes(s.old_ImageName.PadRight(255, '\0'), 0, 255, buffer, pos);
            pos += Encoding.Unicode.GetBytes(s.old_CommandLine.PadRight(255, '\0'), 0, 255, buffer, pos);
            pos += Encoding.Unicode.GetBytes(s.old_CurDir.PadRight(255, '\0'), 0, 255, buffer, pos);

            pos += Encoding.Unicode.GetBytes(s.new_ImageName.PadRight(255, '\0'), 0, 255, buffer, pos);
            pos += Encoding.Unicode.GetBytes(s.new_CommandLine.PadRight(255, '\0'), 0, 255, buffer, pos);
            pos += Encoding.Unicode.GetBytes(s.new_CurDir.PadRight(255, '\0'), 0, 255, buffer, pos);

            abuf = BitConverter.GetBytes(s.mode);
            buffer[pos++] = abuf[0];
            buffer[pos++] = abuf[1];

            // 254 reserved chars plus 2 skipped bytes are the record's last 510 bytes, ending it
            // at 3576.
            pos += Encoding.Unicode.GetBytes(s.reserved.PadRight(254, '\0'), 0, 254, buffer, pos);
            pos += 2;
        }

        fstr.Write(buffer, 0, buffer.Length);

        fstr.Close();
    }

    public ssmaho_configuration GetConfiguration()
    {
        return m_locConfig;
    }

    /// <summary>
    /// Builds an empty configuration with 20 zeroed patch entries and no hooks, and saves it at
    /// once, so a 674-byte file exists before any edits.
    /// </summary>
    public bool CreateConfig(string filename)
    {
        this.filename = filename;

        m_locConfig = new ssmaho_configuration();
        m_locConfig.version = 0;
        m_locConfig.structcount = 0;
        m_locConfig.pd_configuration = new patchdef_conf();

        for(int i=0;i < m_locConfig.pd_configuration.defs.Length;i++)
        {
            m_locConfig.pd_configuration.defs[i] = new patchdef();
            m_locConfig.pd_configuration.defs[i].flag = 0;
            m_locConfig.pd_configuration.defs[i].position = 0;
        }

        m_locConfig.p_hooks = new List<processhooker>();
        m_locConfig.exefilename = "";
        m_locConfig.ssmahopath = Program.directory;

        SaveConfig(filename);

        return true;
    }

    public bool LoadConfig()
    {
        return LoadConfig(this.filename);
    }

    /// <summary>
    /// Reads the whole file in one pass and decodes it in the order WriteAllToFile wrote it; a
    /// missing file makes File.OpenRead throw.
    /// </summary>
    public bool LoadConfig(string filename)
    {
        this.filename = filename;

        var fstr = File.OpenRead(filename);
        var buffer = new byte[fstr.Length];
        fstr.Read(buffer, 0, (int)fstr.Length);
        fstr.Close();

        var ssmaho_config = new ssmaho_configuration();
        int si = 0;

        ssmaho_config.version = buffer[si++];
        ssmaho_config.structcount = buffer[si++];

        ssmaho_config.exefilename = System.Text.Encoding.Unicode.GetString(buffer, si, 55*2).TrimEnd('\0');
        si += 55*2;
        ssmaho_config.ssmahopath = System.Text.Encoding.Unicode.GetString(buffer, si, 200*2).TrimEnd('\0');
        si += 200*2;

        // An empty stored path falls back to Program.directory.
        if(ssmaho_config.ssmahopath == "")
        {
            ssmaho_config.ssmahopath = Program.directory;
        }

        // Set before decoding finishes; later fields are written through the same object, so
        // m_locConfig sees them too.
        this.m_locConfig = ssmaho_config;

        ssmaho_config.pd_configuration = new patchdef_conf();

        for(int i=0;i < ssmaho_config.pd_configuration.defs.Length;i++)
        {
            ssmaho_config.pd_configuration.defs[i] = new patchdef();
            // The cast to ushort keeps only the low 16 bits of the stored flag.
            ssmaho_config.pd_configuration.defs[i].flag = (ushort)System.BitConverter.ToInt32(buffer, si);
            si += 4;

            ssmaho_config.pd_configuration.defs[i].position = System.BitConverter.ToInt32(buffer, si);

            si += 4;
        }

        this.m_locConfig.p_hooks = new List<processhooker>();

        // The patch entries end at offset 672, the fixed start GetAllStructs uses for the first
        // record.
        var structs = GetAllStructs(buffer);

        if(structs.Length > 0)
            this.m_locConfig.p_hooks.AddRange(structs);

        return true;
    }

    public bool SaveConfig()
    {
        return SaveConfig(filename);
    }

    /// <summary>
    /// Writes m_locConfig, so a config must have been created or loaded first; the name given
    /// becomes the default for later parameterless saves and loads.
    /// </summary>
    public bool SaveConfig(string filename)
    {
        this.filename = filename;

        WriteAllToFile(m_locConfig.p_hooks, filename, m_locConfig.exefilename, m_locConfig.pd_configuration);

        return true;
    }
}
