extern alias xc;
extern alias tc;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a program's main form as the program does, in the shared output folder, answering the
/// start-up dialog (Form5) with its preselected choice, and reaches the form's own members.
/// </summary>
static class Ui
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public static string Out
    {
        get
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            return Path.Combine(dir.FullName, "out");
        }
    }

    static Timer guard;
    static readonly System.Collections.Generic.Dictionary<Form, DateTime> opened = new System.Collections.Generic.Dictionary<Form, DateTime>();

    /// <summary>
    /// Closes a modal dialog that no test answers within a minute (one a program's timer opens
    /// after its test has ended), so that the run goes on to the next test.
    /// </summary>
    static void Guard()
    {
        if (guard != null) return;
        guard = new Timer { Interval = 1000 };
        guard.Tick += (s, e) =>
        {
            foreach (Form d in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal).ToArray())
            {
                if (!opened.ContainsKey(d)) opened[d] = DateTime.Now;
                else if (DateTime.Now - opened[d] > TimeSpan.FromMinutes(1))
                {
                    Console.WriteLine("Unanswered dialog closed: " + d.GetType().Name + " " + d.Text);
                    if (d.GetType().Name == "MessageBoxForm") d.DialogResult = DialogResult.Cancel; else d.Close();
                }
            }
        };
        guard.Start();
    }

    /// <summary>Constructs the form (Form5 is closed by a timer inside its modal loop) and runs Load.</summary>
    public static T Start<T>(Func<T> make) where T : Form
    {
        Environment.CurrentDirectory = Out;
        Guard();
        // Mono's file dialogs open on the desktop folder and stop at a message box when it is missing.
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f.GetType().Name == "Form5") f.Close();
        };
        timer.Start();
        T form = make();
        timer.Stop();
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static xc::XC100.Form1 StartXC() => Start(() => new xc::XC100.Form1());
    public static tc::TC100.Form1 StartTC() => Start(() => new tc::TC100.Form1());

    /// <summary>Runs action; while it waits in a modal dialog named dialog, inspect sees the dialog and closes it.</summary>
    public static void OnDialog(string dialog, Action<Form> inspect, Action action)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == dialog && x.Visible);
            if (f != null) { timer.Stop(); inspect(f); }
        };
        timer.Start();
        action();
        timer.Stop();
    }

    public static object Call(object o, string name, params object[] args)
    {
        var t = o as Type ?? o.GetType();
        try { return t.GetMethod(name, All).Invoke(o is Type ? null : o, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
    public static void Set(object o, string name, object v) => o.GetType().GetField(name, All).SetValue(o, v);

    /// <summary>Pumps messages until cond holds or the time is up.</summary>
    public static bool Wait(Func<bool> cond, int ms = 10000)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (!cond() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        return cond();
    }
}
