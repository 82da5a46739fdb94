/*
 * Defines the exception type of the FormSize unit and gives it a class-style helper set. Each
 * method passes its Self or this, along with its arguments, unchanged to ExceptionHelper or
 * TObjectHelper and returns their result. The static methods take Self as EFormSizeError.c rather
 * than an instance, while HResult, Free, ClassType, FieldAddress and Dispatch work on this. The
 * static constructor forces the FormSize unit to initialize before the type is used, and the three
 * ordinary constructors pass straight to System.Exception.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace FormSize {
	[TUnitName("FormSize")]
	public partial class EFormSizeError : System.Exception {
		[TMethod(4u)]
		public static new System.Exception CreateFmt(EFormSizeError.c Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args) {
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}
		[TMethod(4u)]
		public static new System.Exception CreateHelp(EFormSizeError.c Self, [System.Runtime.InteropServices.In] string Msg, int AHelpContext) {
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}
		[TMethod(4u)]
		public static new System.Exception CreateFmtHelp(EFormSizeError.c Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] object[] Args, int AHelpContext) {
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}
		/// <summary>
		/// Marked new, this method hides the inherited HResult member by name. Code holding a
		/// System.Exception reference still reaches the base member, not this method.
		/// </summary>
		public new int HResult() {
			return ExceptionHelper.HResult(this);
		}
		public new void Free() {
			TObjectHelper.Free(this);
		}
		public new TClass ClassType() {
			return TObjectHelper.ClassType(this);
		}
		[TMethod(4u)]
		public new static string ClassName(EFormSizeError.c Self) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public new static bool ClassNameIs(EFormSizeError.c Self, [System.Runtime.InteropServices.In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		public static new TClass ClassParent(EFormSizeError.c Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static new System.Type ClassInfo(EFormSizeError.c Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static new bool InheritsFrom(EFormSizeError.c Self, TClass AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static new System.Reflection.MemberInfo MethodAddress(EFormSizeError.c Self, [System.Runtime.InteropServices.In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static new string MethodName(EFormSizeError.c Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public new System.Object FieldAddress([System.Runtime.InteropServices.In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		/// <summary>
		/// Message is passed by reference, so the helper can replace the object the caller holds.
		/// </summary>
		public new void Dispatch(ref System.Object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		static EFormSizeError() {
			RuntimeHelpers.RunClassConstructor(typeof(FormSize.Units.FormSize).TypeHandle);
		}
		public EFormSizeError() {
		}
		public EFormSizeError(string message) : base(message) {
		}
		public EFormSizeError(string message, System.Exception innerException) : base(message, innerException) {
		}
	}
}
