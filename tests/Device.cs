using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using FastSettings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the stand-in device the way a person does: its standard input carries the hardware
/// keys, and what reaches it is read from its standard error, both redirected here.
/// </summary>
static class Device
{
    [DllImport("libc")] static extern int pipe(int[] fds);
    [DllImport("libc")] static extern int dup2(int fd, int fd2);
    [DllImport("libc")] static extern int open(string path, int flags, int mode);
    [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);

    static readonly string log_path = Path.GetTempFileName();
    static readonly int keys;

    static Device()
    {
        int[] fds = new int[2];
        pipe(fds);
        dup2(fds[0], 0);
        keys = fds[1];
        dup2(open(log_path, 0x441 /* O_WRONLY | O_CREAT | O_APPEND */, 420), 2);
    }

    public static string Log
    {
        get
        {
            using (var s = new FileStream(log_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(s).ReadToEnd();
        }
    }

    public static void ClearLog()
    {
        using (var s = new FileStream(log_path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            s.SetLength(0);
    }

    /// <summary>A hardware key, pressed and released; returns once the device has passed it on.</summary>
    public static void Press(int vk)
    {
        ClearLog();
        byte[] line = Encoding.ASCII.GetBytes(vk + "\n");
        write(keys, line, (IntPtr)line.Length);
        var done = new Regex("257, vkCode " + vk + @"\)|key " + vk + ", no hook");
        for (int i = 0; i < 100 && !done.IsMatch(Log); i++) Thread.Sleep(50);
        Assert.Matches(done, Log);
    }

    /// <summary>Starts FastSettings as its Main does, on a device with or without HTCUtil.dll.</summary>
    public static main_form Start(bool htc)
    {
        ClearLog();
        Directory.CreateDirectory("/Windows");
        if (htc) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libHTCUtil.so"), "/Windows/HTCUtil.dll", true);
        else File.Delete("/Windows/HTCUtil.dll");
        var form = new main_form();
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static T Get<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>A finger's tap: the window messages of a press and release at x, y.</summary>
    public static void Tap(Control c, int x, int y)
    {
        Send(c, 0x201, 1, x, y);
        Send(c, 0x202, 0, x, y);
    }

    /// <summary>A mouse message at x, y with the pressed buttons (1 for the left one).</summary>
    public static void Send(Control c, int msg, int buttons, int x, int y)
    {
        MethodInfo wnd_proc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
        wnd_proc.Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)buttons, (IntPtr)((y << 16) | x)) });
        Application.DoEvents();
    }
}
