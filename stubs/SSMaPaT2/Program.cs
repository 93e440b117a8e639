// Stand-in for the device's native helper SSMaPaT2.exe, which hooks processes through
// SSMaPaT2Hook.dll. It hooks nothing: it reads the settings file it is given and prints one line
// of what the helper would do.
using System;
using System.IO;
using System.Text;

class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2 || (args[1] != "--hook" && args[1] != "--unhook"))
        {
            Console.Error.WriteLine("usage: SSMaPaT2 <config> --hook|--unhook");
            return 2;
        }

        // The device has no current folder: a path without a folder means the root.
        string config = Path.GetFileName(args[0]) == args[0] ? "/" + args[0] : args[0];
        byte[] data;
        try
        {
            data = File.ReadAllBytes(config);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("SSMaPaT2: cannot read " + config + ": " + e.Message);
            return 1;
        }

        string exe = Encoding.Unicode.GetString(data, 2, 55 * 2).TrimEnd('\0');
        string line = "SSMaPaT2 stand-in: " + args[1].Substring(2) + " " + exe + ", " + data[1] + " rules";
        if (args[1] == "--hook")
            line += File.Exists("/ssmapaconfig.handle") ? ", assigner mode" : ", patch mode";
        Console.WriteLine(line);
        return 0;
    }
}
