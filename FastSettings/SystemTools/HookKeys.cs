namespace SystemTools
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The head of the KBDLLHOOKSTRUCT the system passes to a low-level keyboard hook.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct KeyBoardInfo
    {
        public int vkCode;
    }

    public class HookEventArgs : EventArgs
    {
        // The keyboard message: 256 key-down, 257 key-up.
        public IntPtr wParam;
    }

    /// <summary>
    /// A low-level keyboard hook (WH_KEYBOARD_LL) that raises HookEvent for every key the
    /// system passes to it.
    /// </summary>
    public class HookKeys
    {
        public delegate void HookEventHandler(HookEventArgs e, KeyBoardInfo keyBoardInfo);
        public event HookEventHandler HookEvent;

        private delegate int HookProc(int code, IntPtr wParam, IntPtr lParam);
        private const int WH_KEYBOARD_LL = 20;
        private const int HC_ACTION = 0;

        [DllImport("coredll.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("coredll.dll")]
        private static extern int CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("coredll.dll")]
        private static extern int UnhookWindowsHookEx(IntPtr hhk);

        private IntPtr instance;
        private IntPtr hook_handle;
        // Kept in a field so the delegate the system calls is not collected.
        private HookProc hook_proc;

        public HookKeys(IntPtr instance)
        {
            this.instance = instance;
            hook_proc = new HookProc(HookProcedure);
        }

        public void Start()
        {
            hook_handle = SetWindowsHookEx(WH_KEYBOARD_LL, hook_proc, instance, 0);
        }

        public void Stop()
        {
            UnhookWindowsHookEx(hook_handle);
        }

        private int HookProcedure(int code, IntPtr wParam, IntPtr lParam)
        {
            if (code == HC_ACTION && HookEvent != null)
            {
                HookEventArgs e = new HookEventArgs();
                e.wParam = wParam;
                HookEvent(e, (KeyBoardInfo)Marshal.PtrToStructure(lParam, typeof(KeyBoardInfo)));
            }
            return CallNextHookEx(hook_handle, code, wParam, lParam);
        }
    }
}
