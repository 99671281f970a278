using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

// The programs share static state (texts, the registry file setting) and one X display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A registry file of its own for one test, handed to the registry stand-in through its setting.
/// </summary>
sealed class RegistryFile : IDisposable
{
    public const string Options = @"SOFTWARE\FENVOVEX\UserOptions";
    public const string Statistics = @"SOFTWARE\FENVOVEX\Statistics";

    readonly string path = Path.GetTempFileName();

    /// <summary>Seeds each key with its values, as name, value, name, value, ...</summary>
    public RegistryFile(params (string key, object[] values)[] keys)
    {
        var text = "Windows Registry Editor Version 5.00\n";
        foreach (var (key, values) in keys)
        {
            text += $"\n[HKEY_LOCAL_MACHINE\\{key}]\n";
            for (int i = 0; i < values.Length; i += 2)
                text += $"\"{values[i]}\"=dword:{Convert.ToUInt32(values[i + 1]):x8}\n";
        }
        File.WriteAllText(path, text);
        Environment.SetEnvironmentVariable("REGISTRY_STUB_FILE", path);
    }

    public string Text => File.ReadAllText(path);

    public bool HasKey(string key) => Text.IndexOf($"[HKEY_LOCAL_MACHINE\\{key}]", StringComparison.OrdinalIgnoreCase) >= 0;

    /// <summary>The stored number, or null when the key or value is missing.</summary>
    public uint? Value(string key, string name)
    {
        var section = Regex.Match(Text, $@"^\[HKEY_LOCAL_MACHINE\\{Regex.Escape(key)}\]\n((?:[^\[].*\n)*)",
                                  RegexOptions.Multiline | RegexOptions.IgnoreCase);
        var value = Regex.Match(section.Groups[1].Value, $"^\"{name}\"=dword:([0-9a-f]{{8}})$",
                                RegexOptions.Multiline | RegexOptions.IgnoreCase);
        return value.Success ? Convert.ToUInt32(value.Groups[1].Value, 16) : (uint?) null;
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("REGISTRY_STUB_FILE", null);
        File.Delete(path);
    }
}

static class Program
{
    /// <summary>
    /// Runs the program's own Main. Once its window is up and idle, act gets it; the window is then
    /// closed as a user closes it, unless act closed it. Gives the window back, closed.
    /// </summary>
    public static Form Run(Type program, Action<Form> act)
    {
        Form form = null;
        Exception failure = null;
        EventHandler idle = (sender, e) =>
        {
            if (form != null || Application.OpenForms.Count == 0) return;
            form = Application.OpenForms[0];
            try { act(form); }
            catch (Exception ex) { failure = ex; }
            if (!form.IsDisposed) form.Close();
        };
        Application.Idle += idle;
        try { program.GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null); }
        finally { Application.Idle -= idle; }
        if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        Assert.NotNull(form);
        return form;
    }

    public static T Get<T>(object target, string field) =>
        (T) target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

    public static object Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic)
              .Invoke(target, args);

    /// <summary>
    /// Closes every message box that opens while click runs, and gives back each one's caption and
    /// text (Mono's message box keeps its text in msgbox_text).
    /// </summary>
    public static List<string> MessageBoxes(Form owner, Action click)
    {
        var boxes = new List<string>();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form box in new ArrayList(Application.OpenForms))
                if (box != owner)
                {
                    boxes.Add(box.Text + ": " + Get<string>(box, "msgbox_text"));
                    box.Close();
                }
        };
        timer.Start();
        try { click(); }
        finally { timer.Dispose(); }
        return boxes;
    }
}
