/*
 * Declares user32, kernel32 and advapi32 imports for user and computer names, system metrics,
 * window placement and reading or replacing window longs, plus small helpers that pack and split
 * integer words. The static constructor first forces the System and Types units to initialize,
 * then runs this unit's empty initialization step. The W imports bind the Unicode exports
 * explicitly, while the others marked CharSet.Auto let the runtime choose the export that suits
 * the platform.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Vcl.Units {
	internal sealed class Windows {
		[DllImport("advapi32.dll", EntryPoint = "GetUserName", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetUserName(System.Text.StringBuilder lpBuffer, ref uint nSize);
		[DllImport("kernel32.dll", EntryPoint = "GetComputerName", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetComputerName(System.Text.StringBuilder lpBuffer, ref uint nSize);
		[DllImport("user32.dll", EntryPoint = "CallWindowProc", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int CallWindowProc(IntPtr lpPrevWndFunc, [HWND] uint hWnd, uint Msg, int wParam, int lParam);
		[DllImport("user32.dll", EntryPoint = "GetSystemMetrics", CharSet = CharSet.Ansi, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int GetSystemMetrics(int nIndex);
		[DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int GetWindowLong([HWND] uint hWnd, int nIndex);
		[DllImport("user32.dll", EntryPoint = "GetWindowLongW", CharSet = CharSet.Unicode, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int GetWindowLongW([HWND] uint hWnd, int nIndex);
		[DllImport("user32.dll", EntryPoint = "GetWindowPlacement", CharSet = CharSet.Ansi, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetWindowPlacement([HWND] uint hWnd, out tagWINDOWPLACEMENT WindowPlacement);
		[DllImport("user32.dll", EntryPoint = "IsWindowUnicode", CharSet = CharSet.Ansi, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool IsWindowUnicode([HWND] uint hWnd);
		[DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int SetWindowLong([HWND] uint hWnd, int nIndex, int dwNewLong);
		[DllImport("user32.dll", EntryPoint = "SetWindowLongW", CharSet = CharSet.Unicode, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int SetWindowLongW([HWND] uint hWnd, int nIndex, int dwNewLong);
		/// <summary>
		/// This overload marshals the TFNWndProc delegate as a function pointer and returns the
		/// previous value as IntPtr. The delegate must stay referenced from managed code for as
		/// long as the window may call it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern IntPtr SetWindowLong([HWND] uint hWnd, int nIndex, TFNWndProc dwNewLong);
		[DllImport("user32.dll", EntryPoint = "SetWindowLongW", CharSet = CharSet.Unicode, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern IntPtr SetWindowLongW([HWND] uint hWnd, int nIndex, TFNWndProc dwNewLong);
		static Windows() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			initialization();
		}
		/// <summary>
		/// a becomes the low byte and b the high byte: a = 0x34, b = 0x12 gives 0x1234.
		/// </summary>
		internal static ushort MakeWord(byte a, byte b) {
			ushort result = (ushort)(a | b << 8);
			return result;
		}
		internal static int MakeLong(ushort a, ushort b) {
			// b is widened to int before the shift, so a b of 0x8000 or more sets the sign bit: a
			// = 1, b = 2 gives 0x00020001 (131073).
			int result = a | b << 16;
			return result;
		}
		internal static ushort HiWord(uint l) {
			// Keeps only the upper 16 bits: 0x12345678 gives 0x1234.
			ushort result = (ushort)(l >> 16);
			return result;
		}
		internal static void initialization() {
		}
		/// <summary>
		/// Pairs each listed name with a .NET type as a private field, for example BOOL with
		/// LongBool and WINDOWPLACEMENT with tagWINDOWPLACEMENT.
		/// </summary>
		private sealed class TWindows {
			private LongBool BOOL;
			private IntPtr PSID;
			private IntPtr PSECURITY_DESCRIPTOR;
			private IntPtr FARPROC;
			private IntPtr TFarProc;
			private IntPtr PROC_22;
			private TRect TRect;
			private IntPtr ENUMRESTYPEPROC;
			private IntPtr ENUMRESNAMEPROC;
			private IntPtr ENUMRESLANGPROC;
			private IntPtr TWinTrustSubject;
			private tagWINDOWPOS TWindowPos;
			private tagWINDOWPOS WINDOWPOS;
			private tagWINDOWPLACEMENT TWindowPlacement;
			private tagWINDOWPLACEMENT WINDOWPLACEMENT;
			private IntPtr HDEVNOTIFY;
		}
	}
}
