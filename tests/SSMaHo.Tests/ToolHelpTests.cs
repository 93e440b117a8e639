using System.Diagnostics;
using System.Linq;
using Xunit;

namespace SSMaHo.Tests;

public class ToolHelpTests
{
    [Fact]
    public void GetProcessesFindsAStartedProcessThatKillEnds()
    {
        var started = Process.Start("sleep", "60");
        var found = ToolHelp.Process.GetProcesses().Single(p => p.ProcessName == "sleep" && p.Handle.ToInt32() == started.Id);

        found.Kill();

        Assert.True(started.WaitForExit(5000));
    }
}
