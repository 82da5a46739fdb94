/*
 * Registers a component class under a named palette page, after forcing the System, Classes and
 * FormSize units to initialize.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
namespace frmsreg.Units {
	public sealed class frmsreg {
		static frmsreg() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FormSize.Units.FormSize).TypeHandle);
			initialization();
		}
		public static void Register() {
			string page = "BRIRENEX System";
			// Holds a single class; more classes added here would be registered on the same page.
			TClass[] componentClasses = { FormSize.TFormSize.d.j, };
			Classes.RegisterComponents(page, componentClasses);
		}
		public static void initialization() {
		}
	}
}
