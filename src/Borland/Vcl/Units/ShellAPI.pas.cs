/*
 * Declares the shell32 SHAppBarMessage import. Its static constructor makes the System, Windows
 * and Types units initialize before this unit's own empty initialization step runs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Vcl.Units {
	internal sealed class ShellAPI {
		/// <summary>
		/// pData is passed by reference so the call can write back into it.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "SHAppBarMessage", CharSet = CharSet.Ansi, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint SHAppBarMessage(uint dwMessage, ref _AppBarData pData);
		static ShellAPI() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			initialization();
		}
		internal static void initialization() {
		}
		private sealed class TShellAPI {
			private _AppBarData TAppBarData;
			private _AppBarData APPBARDATA;
		}
	}
}
