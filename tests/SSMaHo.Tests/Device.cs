using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SSMaHo.Tests;

/// <summary>
/// Each test runs with the device's files at the root moved aside; they come back after it.
/// </summary>
public abstract class Device : IDisposable
{
    static readonly string[] files = { "/ssmaho.config", "/ssmapaconfig.handle", "/ssmapatmp.config", "/windows/ssmapat2hook.dll" };

    protected Device()
    {
        Directory.CreateDirectory("/windows");
        foreach (string f in files)
        {
            File.Delete(f + ".testsave");
            if (File.Exists(f))
                File.Move(f, f + ".testsave");
        }
    }

    public void Dispose()
    {
        foreach (string f in files)
        {
            File.Delete(f);
            if (File.Exists(f + ".testsave"))
                File.Move(f + ".testsave", f);
        }
    }

    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    protected static object Call(object o, string method, params object[] args) =>
        o.GetType().GetMethod(method, Any).Invoke(o, args);

    protected static void Click(object form, string handler) => Call(form, handler, null, EventArgs.Empty);

    protected static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

    /// <summary>
    /// Runs act and hands each of the program's modal forms that it opens to onDialog; message
    /// boxes are closed. Returns the number of message boxes.
    /// </summary>
    protected static int WithDialogs(Action act, Action<Form> onDialog)
    {
        var seen = new List<Form>();
        int messages = 0;
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
            {
                seen.Add(f);
                if (f.GetType().Assembly == typeof(Form).Assembly)
                {
                    messages++;
                    f.BeginInvoke(new Action(f.Close));
                }
                else
                {
                    f.BeginInvoke(new Action(() => onDialog(f)));
                }
            }
        };
        timer.Start();
        try
        {
            act();
        }
        finally
        {
            timer.Stop();
        }
        return messages;
    }

    protected static T Control<T>(Form f, string name) where T : Control => (T)f.Controls[name];
}
