using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SSMaHoGUI;
using Xunit;

namespace SSMaHo.Tests;

public class FrmBeginTests : Device
{
    static frmBegin Loaded()
    {
        var form = new frmBegin();
        Click(form, "frmBegin_Load");
        Click(form, "btnLoadConfiguration_Click");
        return form;
    }

    static StructReader.processhooker Rule(int flags, string exe, string cmd, string dir)
    {
        return new StructReader.processhooker
        {
            flags = flags, old_ImageName = exe, old_CommandLine = cmd, old_CurDir = dir,
            new_ImageName = "", new_CommandLine = "", new_CurDir = "", reserved = ""
        };
    }

    [Fact]
    public void InstallCopiesTheHookLibraryUntilTheCopyDiffers()
    {
        var form = new frmBegin();
        var install = Get<Button>(form, "btnInstallNewestHooker");
        Click(form, "frmBegin_Load");
        Assert.True(install.Enabled);

        Click(form, "btnInstallNewestHooker_Click");
        Assert.False(install.Enabled);
        byte[] placeholder = File.ReadAllBytes(Program.directory + "SSMaPaT2Hook.dll");
        Assert.Equal(placeholder, File.ReadAllBytes("/windows/ssmapat2hook.dll"));

        Click(form, "frmBegin_Load");
        Assert.False(install.Enabled);
        placeholder[placeholder.Length - 1] ^= 1;
        File.WriteAllBytes("/windows/ssmapat2hook.dll", placeholder);
        Click(form, "frmBegin_Load");
        Assert.True(install.Enabled);
    }

    [Fact]
    public void LoadCreatesTheConfigAndButtonsFollowActivePatchDefinitions()
    {
        var form = Loaded();
        string[] needDefs = { "btnStartAssignerMode", "btnStopAssignerMode", "btnEditAssignements", "btnStartPatch", "btnCreateShortcuts" };
        Assert.True(File.Exists("/ssmaho.config"));
        Assert.True(Get<Button>(form, "btnStartInitAssistant").Enabled && Get<Button>(form, "btnSaveConfiguration").Enabled);
        Assert.All(needDefs, b => Assert.False(Get<Button>(form, b).Enabled));

        var data = Get<StructReader>(form, "m_data");
        data.GetConfiguration().pd_configuration.defs[19].flag = 1;
        data.SaveConfig();
        Click(form, "btnLoadConfiguration_Click");
        Assert.All(needDefs, b => Assert.True(Get<Button>(form, b).Enabled));
    }

    [Fact]
    public void CloseSavesRulesAndPatchDefinitionsThatLoadReadsBack()
    {
        var form = Loaded();
        var conf = Get<StructReader>(form, "m_data").GetConfiguration();
        conf.exefilename = "game.exe";
        conf.pd_configuration.defs[1].flag = 1;
        conf.pd_configuration.defs[1].position = 0x1234;
        conf.p_hooks.Add(Rule(3, @"\a.exe", "-a", @"\dir"));
        conf.p_hooks.Add(Rule(128, @"\b.exe", "-b", @"\temp"));
        conf.p_hooks[1].new_ImageName = @"\c.exe";
        conf.p_hooks[1].mode = 7;
        conf.p_hooks[1].reserved = "r";

        Click(form, "menuItem1_Click");

        var back = new StructReader();
        back.LoadConfig(@"\ssmaho.config");
        var read = back.GetConfiguration();
        Assert.Equal("game.exe", read.exefilename);
        Assert.Equal(Program.directory, read.ssmahopath);
        Assert.Equal(new[] { 0, 1, 0 }, read.pd_configuration.defs.Take(3).Select(d => d.flag));
        Assert.Equal(0x1234, read.pd_configuration.defs[1].position);
        Assert.Equal(2, read.p_hooks.Count);
        var b = read.p_hooks[1];
        Assert.Equal((128, @"\b.exe", "-b", @"\temp", @"\c.exe", "", (short)7, "r"),
            (b.flags, b.old_ImageName, b.old_CommandLine, b.old_CurDir, b.new_ImageName, b.new_CommandLine, b.mode, b.reserved));
        Assert.Equal(@"\dir", read.p_hooks[0].old_CurDir);
    }

    [Fact]
    public void InitAssistantRejectsBadPositionsThenSavesTheGoodOnes()
    {
        var form = Loaded();
        bool stayedOpen = false;
        int messages = WithDialogs(() => Click(form, "btnStartInitAssistant_Click"), dia =>
        {
            Control<ComboBox>(dia, "cmbExe").Text = "game.exe";
            Control<TextBox>(dia, "txtPositions").Text = "100\r\nabc";
            dia.Menu.MenuItems[0].PerformClick();
            stayedOpen = dia.Visible;
            Control<TextBox>(dia, "txtPositions").Text = "100\r\n-20\r\n";
            dia.Menu.MenuItems[0].PerformClick();
        });

        Assert.Equal(1, messages);
        Assert.True(stayedOpen);
        var defs = Get<StructReader>(form, "m_data").GetConfiguration().pd_configuration.defs;
        Assert.Equal(new[] { 1, 1, 0 }, defs.Take(3).Select(d => d.flag));
        Assert.Equal(new[] { 100, -20, 0 }, defs.Take(3).Select(d => d.position));
        Assert.Equal("game.exe", Get<StructReader>(form, "m_data").GetConfiguration().exefilename);
        Assert.True(Get<Button>(form, "btnStartPatch").Enabled);
    }

    [Fact]
    public void AssignerModeHandsTheWindowToTheHelper()
    {
        var form = Loaded();
        int messages = WithDialogs(() => Click(form, "btnStartAssignerMode_Click"), null);
        Assert.Equal(0, messages);
        Assert.Equal(Get<TextBox>(form, "txtTmp").Handle.ToInt32(), BitConverter.ToInt32(File.ReadAllBytes("/ssmapaconfig.handle"), 0));
    }

    [Fact]
    public void StopAllRunsTheHelperAndReportsItsFailure()
    {
        var form = Loaded();
        Assert.Equal(0, WithDialogs(() => Click(form, "btnStopAssignerMode_Click"), null));
        File.Delete("/ssmaho.config");
        Assert.Equal(1, WithDialogs(() => Click(form, "btnStopAssignerMode_Click"), null));
    }

    [Fact]
    public void PatchModeSavesFirstAndRemovesTheHandleFile()
    {
        var form = Loaded();
        File.WriteAllBytes("/ssmapaconfig.handle", new byte[4]);
        Get<StructReader>(form, "m_data").GetConfiguration().p_hooks.Add(Rule(1, "a.exe", "", ""));
        Assert.Equal(0, WithDialogs(() => Click(form, "btnStartPatch_Click"), null));
        Assert.False(File.Exists("/ssmapaconfig.handle"));
        Assert.Equal(1, new FileInfo("/ssmaho.config").Length / 3576);
    }

    /// <summary>
    /// Writes the launch record that the helper leaves behind, and sends txtTmp its key.
    /// </summary>
    static frmAssign Signal(frmBegin form, StructReader.processhooker launch, Action<frmAssign> onDialog)
    {
        var record = new StructReader();
        record.CreateConfig(Path.GetTempFileName());
        record.GetConfiguration().p_hooks.Add(launch);
        record.SaveConfig();
        File.WriteAllBytes("/ssmapatmp.config", File.ReadAllBytes(record.Filename).Skip(672).ToArray());
        frmAssign shown = null;
        WithDialogs(() => Call(form, "txtTmp_KeyDown", null, new KeyEventArgs(Keys.A)), dia =>
        {
            shown = (frmAssign)dia;
            onDialog(shown);
        });
        Assert.False(File.Exists("/ssmapatmp.config"));
        return shown;
    }

    [Fact]
    public void SignalOpensTheFirstActiveRuleWhoseEnforcedCriteriaMatch()
    {
        var form = Loaded();
        var hooks = Get<StructReader>(form, "m_data").GetConfiguration().p_hooks;
        hooks.Add(Rule(0 | 2, @"\a.exe", "", ""));
        hooks.Add(Rule(1 | 2, @"\other.exe", "", ""));
        hooks.Add(Rule(1 | 8, @"\a.exe", "", @"\elsewhere"));
        hooks.Add(Rule(1 | 4, @"\a.exe", "-y", @"\dir"));
        hooks.Add(Rule(1 | 2 | 8, @"\a.exe", "-y", @"\dir"));
        hooks.Add(Rule(1, "", "", ""));

        var shown = Signal(form, Rule(0, @"\a.exe", "-x", @"\dir"), dia => dia.Menu.MenuItems[0].PerformClick());

        Assert.Same(hooks[4], shown.stct);
        Assert.Equal(6, hooks.Count);
    }

    [Fact]
    public void SignalForANewLaunchAddsTheRuleOnceWhenMadeActive()
    {
        var form = Loaded();
        var hooks = Get<StructReader>(form, "m_data").GetConfiguration().p_hooks;
        hooks.Add(Rule(1 | 4, "", "-other", ""));

        Signal(form, Rule(0, @"\a.exe", "-x", @"\dir"), dia =>
        {
            Control<CheckBox>(dia, "chkActive").Checked = true;
            Control<TextBox>(dia, "txtNewImageName").Text = @"\b.exe";
            dia.Menu.MenuItems[0].PerformClick();
        });
        Call(form, "txtTmp_KeyDown", null, new KeyEventArgs(Keys.A));

        Assert.Equal(2, hooks.Count);
        Assert.True(hooks[1].IsActive());
        Assert.Equal((@"\a.exe", "-x", @"\b.exe"), (hooks[1].old_ImageName, hooks[1].old_CommandLine, hooks[1].new_ImageName));
    }

    [Fact]
    public void EditAssignmentsEditsAndDeletesTheSelectedRule()
    {
        var form = Loaded();
        var hooks = Get<StructReader>(form, "m_data").GetConfiguration().p_hooks;
        hooks.Add(Rule(1, @"\a.exe", "", ""));
        hooks.Add(Rule(1, @"\b.exe", "", ""));
        string shown = null;

        WithDialogs(() => Click(form, "btnEditAssignements_Click"), dia =>
        {
            if (dia is frmAssign)
            {
                Control<TextBox>(dia, "txtNewImageName").Text = @"\c.exe";
                Control<CheckBox>(dia, "chkActive").Checked = false;
                dia.Menu.MenuItems[0].PerformClick();
                return;
            }
            var list = Control<ListBox>(dia, "lstHooks");
            Control<Button>(dia, "btnDelete").PerformClick();
            list.SelectedIndex = 0;
            Control<Button>(dia, "btnEdit").PerformClick();
            shown = (string)list.Items[0];
            list.SelectedIndex = 1;
            Control<Button>(dia, "btnDelete").PerformClick();
            dia.Menu.MenuItems[0].PerformClick();
        });

        Assert.Equal(@"\a.exe -> \c.exe (inactive)", shown);
        Assert.Single(hooks);
        Assert.Equal(@"\c.exe", hooks[0].new_ImageName);
    }

    [Fact]
    public void BrowseOpensTheFileChooserAndKeepsTheNameOnCancel()
    {
        var dia = new frmAssign(false);
        Control<TextBox>(dia, "txtNewImageName").Text = @"\b.exe";
        var cancel = System.Threading.Tasks.Task.Run(() =>
        {
            for (int i = 0; i < 100; i++)
            {
                var wish = System.Diagnostics.Process.GetProcesses().FirstOrDefault(p => p.ProcessName.StartsWith("wish"));
                if (wish != null)
                {
                    wish.Kill();
                    return true;
                }
                System.Threading.Thread.Sleep(100);
            }
            return false;
        });

        Click(dia, "btnBrowse_Click");

        Assert.True(cancel.Result);
        Assert.Equal(@"\b.exe", Control<TextBox>(dia, "txtNewImageName").Text);
    }

    [Fact]
    public void CreateShortcutsWritesBothDeviceShortcuts()
    {
        var form = Loaded();
        Get<StructReader>(form, "m_data").GetConfiguration().pd_configuration.defs[0].flag = 1;
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        int messages = WithDialogs(() => Click(form, "btnCreateShortcuts_Click"), dia =>
        {
            Control<TextBox>(dia, "txtFolder").Text = "";
            dia.Menu.MenuItems[0].PerformClick();
            Control<TextBox>(dia, "txtFolder").Text = folder;
            dia.Menu.MenuItems[0].PerformClick();
        });

        Assert.Equal(1, messages);
        string hook = "\"" + Program.directory + "SSMaPaT2.exe\" \\ssmaho.config --hook";
        Assert.Equal(hook.Length + "#" + hook, File.ReadAllText(Path.Combine(folder, "SSMaHo Patch-Mode.lnk")));
        Assert.EndsWith("#\"" + Program.directory + "SSMaPaT2.exe\" \\ssmaho.config --unhook", File.ReadAllText(Path.Combine(folder, "SSMaHo Stop All.lnk")));
    }
}
