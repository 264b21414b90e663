// Stand-in for the maker's library (EZMetrology): kiosk-mode hooks. On a Windows desktop it hides the task bar and swallows
// the task-switching keys; where the host has no task bar (or is not Windows) its methods do nothing.
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace EZMetrology.UI.Windows
{
	public class KeyboardHookInteraction
	{
		const int WH_KEYBOARD_LL = 13;
		const int SW_HIDE = 0;
		const int SW_SHOW = 5;
		const int VK_TAB = 0x09;
		const int VK_ESCAPE = 0x1B;
		const int VK_LWIN = 0x5B;
		const int VK_RWIN = 0x5C;
		const int VK_CONTROL = 0x11;
		const int LLKHF_ALTDOWN = 0x20;

		delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);

		[StructLayout(LayoutKind.Sequential)]
		struct KBDLLHOOKSTRUCT
		{
			public int vkCode;
			public int scanCode;
			public int flags;
			public int time;
			public IntPtr dwExtraInfo;
		}

		// One hook for the process: the caller makes a new instance for each switch.
		static readonly object _sync = new object();
		static LowLevelKeyboardProc _proc;
		static IntPtr _hook = IntPtr.Zero;

		public void DisableTaskSwitching()
		{
			if (!OperatingSystem.IsWindows())
				return;
			lock (_sync)
			{
				if (_hook != IntPtr.Zero)
					return;
				_proc = HookCallback;
				using (var module = Process.GetCurrentProcess().MainModule)
				{
					_hook = SetWindowsHookEx(WH_KEYBOARD_LL, _proc, GetModuleHandle(module?.ModuleName), 0);
				}
			}
		}

		public void EnableTaskSwitching()
		{
			if (!OperatingSystem.IsWindows())
				return;
			lock (_sync)
			{
				if (_hook == IntPtr.Zero)
					return;
				UnhookWindowsHookEx(_hook);
				_hook = IntPtr.Zero;
				_proc = null;
			}
		}

		public void HideTaskBarAndStartButton()
		{
			SetTaskBarsShown(false);
		}

		public void ShowTaskBarAndStartButton()
		{
			SetTaskBarsShown(true);
		}

		static void SetTaskBarsShown(bool shown)
		{
			if (!OperatingSystem.IsWindows())
				return;
			// The start button is part of the main task bar; other screens have secondary task bars.
			foreach (var className in new[] { "Shell_TrayWnd", "Shell_SecondaryTrayWnd" })
			{
				var window = IntPtr.Zero;
				while ((window = FindWindowEx(IntPtr.Zero, window, className, null)) != IntPtr.Zero)
					ShowWindow(window, shown ? SW_SHOW : SW_HIDE);
			}
		}

		static IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
		{
			if (nCode >= 0)
			{
				var key = Marshal.PtrToStructure<KBDLLHOOKSTRUCT>(lParam);
				bool alt = (key.flags & LLKHF_ALTDOWN) != 0;
				bool ctrl = (GetAsyncKeyState(VK_CONTROL) & 0x8000) != 0;
				if (key.vkCode == VK_LWIN || key.vkCode == VK_RWIN
					|| (alt && (key.vkCode == VK_TAB || key.vkCode == VK_ESCAPE))
					|| (ctrl && key.vkCode == VK_ESCAPE))
					return (IntPtr)1;
			}
			return CallNextHookEx(_hook, nCode, wParam, lParam);
		}

		[DllImport("user32.dll", SetLastError = true)]
		static extern IntPtr SetWindowsHookEx(int idHook, LowLevelKeyboardProc lpfn, IntPtr hMod, uint dwThreadId);

		[DllImport("user32.dll", SetLastError = true)]
		static extern bool UnhookWindowsHookEx(IntPtr hhk);

		[DllImport("user32.dll")]
		static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		static extern short GetAsyncKeyState(int vKey);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr GetModuleHandle(string lpModuleName);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

		[DllImport("user32.dll")]
		static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
	}
}
