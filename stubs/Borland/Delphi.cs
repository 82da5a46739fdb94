// Stand-in for Borland's Delphi for .NET runtime (namespace Borland.Delphi): the class references,
// attributes, LongBool and the TObject and Exception helpers that FormSize calls. Not Borland's code.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace Borland.Delphi {
	/// <summary>
	/// A class reference ("class of"): it stands for the type whose handle it holds.
	/// </summary>
	public class TClass {
		protected RuntimeTypeHandle FInstanceTypeHandle;
		public Type InstanceType {
			get { return Type.GetTypeFromHandle(FInstanceTypeHandle); }
		}
	}
	public class __na21253d601aa31a4612b438b : TClass {
		public __na21253d601aa31a4612b438b() {
		}
		internal __na21253d601aa31a4612b438b(Type AType) {
			FInstanceTypeHandle = AType.TypeHandle;
		}
	}
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class TUnitNameAttribute : Attribute {
		public TUnitNameAttribute(string UnitName) {
		}
	}
	[AttributeUsage(AttributeTargets.All)]
	public sealed class TMethodAttribute : Attribute {
		public TMethodAttribute(uint Kind) {
		}
	}
	[AttributeUsage(AttributeTargets.All)]
	public sealed class TAliasTypeAttribute : Attribute {
		public TAliasTypeAttribute(Type AliasType) {
		}
	}
	[AttributeUsage(AttributeTargets.All)]
	public sealed class IInterfaceAttribute : Attribute {
	}
	/// <summary>
	/// Win32's BOOL: four bytes, zero for false.
	/// </summary>
	public struct LongBool {
#pragma warning disable CS0649 // set by the native call that returns it
		private int FValue;
#pragma warning restore CS0649
		public static explicit operator int(LongBool Value) {
			return Value.FValue;
		}
	}
	public static class TObjectHelper {
		private const BindingFlags AllMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		public static void Free(object Self) {
			(Self as IDisposable)?.Dispose();
		}
		/// <summary>
		/// The singleton of the type's nested class-reference type, or a plain reference for a
		/// type without one.
		/// </summary>
		public static __na21253d601aa31a4612b438b ClassType(object Self) {
			return ClassOf(Self.GetType());
		}
		internal static __na21253d601aa31a4612b438b ClassOf(Type AType) {
			foreach (Type LNested in AType.GetNestedTypes()) {
				if (LNested.IsSubclassOf(typeof(TClass))) {
					RuntimeHelpers.RunClassConstructor(LNested.TypeHandle);
					FieldInfo LField = LNested.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(F => F.FieldType == LNested);
					if (LField != null && LField.GetValue(null) is __na21253d601aa31a4612b438b LResult) {
						return LResult;
					}
				}
			}
			return new __na21253d601aa31a4612b438b(AType);
		}
		public static string ClassName(TClass Self) {
			return Self.InstanceType.Name;
		}
		public static bool ClassNameIs(TClass Self, string Name) {
			return string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase);
		}
		public static __na21253d601aa31a4612b438b ClassParent(TClass Self) {
			Type LParent = Self.InstanceType.BaseType;
			return LParent == null ? null : ClassOf(LParent);
		}
		public static Type ClassInfo(TClass Self) {
			return Self.InstanceType;
		}
		public static bool InheritsFrom(TClass Self, TClass AClass) {
			return AClass != null && AClass.InstanceType.IsAssignableFrom(Self.InstanceType);
		}
		public static MemberInfo MethodAddress(TClass Self, string AName) {
			return Self.InstanceType.GetMember(AName, MemberTypes.Method, AllMembers).FirstOrDefault();
		}
		public static string MethodName(TClass Self, MemberInfo ACode) {
			return ACode?.Name;
		}
		public static object FieldAddress(object Self, string AName) {
			return Self.GetType().GetField(AName, AllMembers)?.GetValue(Self);
		}
		/// <summary>
		/// Nothing here has message methods, so no message is dispatched.
		/// </summary>
		public static void Dispatch(object Self, ref object Message) {
		}
	}
	public static class ExceptionHelper {
		public static Exception CreateFmt(TClass Self, string Msg, object[] Args) {
			return (Exception)Activator.CreateInstance(Self.InstanceType, Format(Msg, Args));
		}
		public static Exception CreateHelp(TClass Self, string Msg, int AHelpContext) {
			Exception Result = (Exception)Activator.CreateInstance(Self.InstanceType, Msg);
			Result.Data["HelpContext"] = AHelpContext;
			return Result;
		}
		public static Exception CreateFmtHelp(TClass Self, string Msg, object[] Args, int AHelpContext) {
			return CreateHelp(Self, Format(Msg, Args), AHelpContext);
		}
		public static int HResult(Exception Self) {
			return Self.HResult;
		}
		/// <summary>
		/// Delphi's Format for %s, %d and %%: each % takes the next argument.
		/// </summary>
		internal static string Format(string Msg, object[] Args) {
			StringBuilder Result = new StringBuilder();
			int LArg = 0;
			for (int I = 0; I < Msg.Length; I++) {
				if (Msg[I] != '%') {
					Result.Append(Msg[I]);
				} else if (I + 1 < Msg.Length && Msg[I + 1] == '%') {
					Result.Append('%');
					I++;
				} else if (I + 1 < Msg.Length && "sdSD".IndexOf(Msg[I + 1]) >= 0 && LArg < Args.Length) {
					Result.Append(Convert.ToString(Args[LArg++], System.Globalization.CultureInfo.InvariantCulture));
					I++;
				} else {
					throw new FormatException("Format '" + Msg + "' invalid or incompatible with argument");
				}
			}
			return Result.ToString();
		}
	}
}

namespace Borland.Delphi.Units {
	/// <summary>
	/// The System unit, whose class constructor every unit runs first.
	/// </summary>
	public static class System {
	}
}
