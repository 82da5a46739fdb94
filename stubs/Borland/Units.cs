// Stand-in for VCL.NET's unit classes (namespace Borland.Vcl.Units) that FormSize and its
// registration call: SysUtils, Classes (the IDE's palette), Forms, WinUtils and Types; the other
// units are empty here. Not Borland's code.
using System;
using System.Collections.Generic;
using System.Linq;
using Borland.Delphi;

namespace Borland.Vcl.Units {
	public static class SysUtils {
		public static string IntToStr(int Value) {
			return Value.ToString();
		}
	}
	public static class Classes {
		private static readonly List<KeyValuePair<string, TClass>> FRegistered = new List<KeyValuePair<string, TClass>>();
		/// <summary>
		/// Records each class on its palette page, as the IDE does when a package registers.
		/// </summary>
		public static void RegisterComponents(string Page, TClass[] ComponentClasses) {
			foreach (TClass LClass in ComponentClasses) {
				FRegistered.Add(new KeyValuePair<string, TClass>(Page, LClass));
			}
		}
		/// <summary>
		/// The palette: the registered classes by page.
		/// </summary>
		public static ILookup<string, TClass> Palette {
			get { return FRegistered.ToLookup(P => P.Key, P => P.Value); }
		}
	}
	public static class Forms {
		public static readonly TScreen Screen = new TScreen();
	}
	public static class WinUtils {
		/// <summary>
		/// A window procedure that packs its arguments into a TMessage for the method and returns
		/// the message's Result.
		/// </summary>
		public static TFNWndProc MakeObjectInstance(TWndMethod Method) {
			return (hWnd, Msg, wParam, lParam) => {
				TMessage LMessage = new TMessage { Msg = (int)Msg, WParam = wParam, LParam = lParam };
				Method(ref LMessage);
				return LMessage.Result;
			};
		}
		/// <summary>
		/// The window procedure is a delegate, which the collector frees once nothing holds it.
		/// </summary>
		public static void FreeObjectInstance(TFNWndProc ObjectInstance) {
		}
	}
	public static class Types {
		public static TPoint Point(int AX, int AY) {
			return new TPoint { X = AX, Y = AY };
		}
		public static TRect Rect(int ALeft, int ATop, int ARight, int ABottom) {
			return new TRect { Left = ALeft, Top = ATop, Right = ARight, Bottom = ABottom };
		}
		/// <summary>
		/// The right and bottom edges lie outside the rectangle.
		/// </summary>
		public static bool PtInRect(TRect Rect, TPoint P) {
			return P.X >= Rect.Left && P.X < Rect.Right && P.Y >= Rect.Top && P.Y < Rect.Bottom;
		}
	}
	public static class Messages {
	}
	public static class Variants {
	}
	public static class IniFiles {
	}
	public static class Dialogs {
	}
	public static class Controls {
	}
}
