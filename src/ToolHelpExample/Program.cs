// Example for the ToolHelp library: lists the running processes, or with a name, ends the
// processes of that name.
using System;

class Program
{
    static void Main(string[] args)
    {
        foreach (ToolHelp.Process p in ToolHelp.Process.GetProcesses())
        {
            if (args.Length == 0)
            {
                Console.WriteLine(p.ProcessName + " [" + p.Handle + "]");
            }
            else if (p.ProcessName == args[0])
            {
                Console.WriteLine("Ending " + p.ProcessName + " [" + p.Handle + "]");
                p.Kill();
            }
        }
    }
}
