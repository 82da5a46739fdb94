using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
namespace FormSize.Units {
	public sealed class FormSize {
		public const byte MAJ_VER = 1;
		public const byte MIN_VER = 2;
		public const byte REL_VER = 0;
		public const byte BLD_VER = 0;
		static FormSize() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			// RunClassConstructor runs a type's static constructor at most once, so naming Windows
			// again here has no further effect.
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ShellAPI).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IniFiles).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			initialization();
		}
		public static void initialization() {
		}
		private sealed class TFormSize {
			/// <summary>
			/// Ties the EFormSizeError name to its exception type as a private field.
			/// </summary>
			private EFormSizeError EFormSizeError;
		}
	}
}
