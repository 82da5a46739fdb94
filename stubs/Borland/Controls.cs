// Stand-in for VCL.NET's forms, screen and INI files (namespace Borland.Vcl), working through the
// Windows stand-in in stubs/win32: a form's window is made with CreateWindowEx and moved with
// SetWindowPos, so its window procedure sees what Windows would send. Not Borland's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Borland.Vcl {
	/// <summary>
	/// The stand-in's own imports from the Windows stand-in.
	/// </summary>
	internal static class User32 {
		[DllImport("user32.dll")]
		internal static extern uint CreateWindowEx(uint dwExStyle, string lpClassName, string lpWindowName, uint dwStyle, int X, int Y, int nWidth, int nHeight, uint hWndParent, uint hMenu, IntPtr hInstance, IntPtr lpParam);
		[DllImport("user32.dll")]
		internal static extern int DestroyWindow(uint hWnd);
		[DllImport("user32.dll")]
		internal static extern int SetWindowPos(uint hWnd, uint hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		[DllImport("user32.dll")]
		internal static extern int GetWindowRect(uint hWnd, out TRect lpRect);
		[DllImport("user32.dll")]
		internal static extern int ShowWindow(uint hWnd, int nCmdShow);
		[DllImport("user32.dll")]
		internal static extern int GetSystemMetrics(int nIndex);
	}
	public class TControl : Component {
		protected int FLeft, FTop, FWidth, FHeight;
		public TRect BoundsRect {
			get { return Units.Types.Rect(FLeft, FTop, FLeft + FWidth, FTop + FHeight); }
			set { SetBounds(value); }
		}
		protected virtual void SetBounds(TRect Value) {
			FLeft = Value.Left;
			FTop = Value.Top;
			FWidth = Value.Right - Value.Left;
			FHeight = Value.Bottom - Value.Top;
		}
		public int Width {
			get { return FWidth; }
		}
		public int Height {
			get { return FHeight; }
		}
		public TRect ClientRect {
			get { return Units.Types.Rect(0, 0, FWidth, FHeight); }
		}
		public TPoint ScreenToClient(TPoint Point) {
			return Units.Types.Point(Point.X - FLeft, Point.Y - FTop);
		}
	}
	public class TWinControl : TControl {
		protected uint FHandle;
		private bool FDestroyed;
		/// <summary>
		/// The window is made on first read, at the control's bounds, and not again once it has
		/// been destroyed.
		/// </summary>
		public uint Handle {
			get {
				if (FHandle == 0 && !FDestroyed) {
					FHandle = User32.CreateWindowEx(0, GetType().Name, TComponentHelper.get_Name(this), 0, FLeft, FTop, FWidth, FHeight, 0, 0, IntPtr.Zero, IntPtr.Zero);
				}
				return FHandle;
			}
		}
		/// <summary>
		/// Moves the window, then reads back where the window procedure let it go.
		/// </summary>
		protected override void SetBounds(TRect Value) {
			base.SetBounds(Value);
			if (FHandle != 0 && !FDestroyed) {
				User32.SetWindowPos(FHandle, 0, Value.Left, Value.Top, Value.Right - Value.Left, Value.Bottom - Value.Top, 4);
				ReadBounds();
			}
		}
		protected void ReadBounds() {
			User32.GetWindowRect(FHandle, out TRect LRect);
			base.SetBounds(LRect);
		}
		/// <summary>
		/// The window is destroyed first, so WM_DESTROY reaches its procedure while the form can
		/// still be read; then the owned components are freed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && !FDestroyed) {
				FDestroyed = true;
				if (FHandle != 0) {
					User32.DestroyWindow(FHandle);
				}
				TComponentHelper.DestroyComponents(this);
			}
			base.Dispose(disposing);
		}
	}
	public class TForm : TWinControl {
		private TWindowState FWindowState;
		public TForm(Component AOwner) {
			TComponentHelper.Create(this, AOwner);
		}
		public TWindowState WindowState {
			get { return FWindowState; }
			set {
				FWindowState = value;
				if (Handle != 0) {
					User32.ShowWindow(FHandle, value == TWindowState.wsMaximized ? 3 : value == TWindowState.wsMinimized ? 6 : 9);
					ReadBounds();
				}
			}
		}
	}
	public class TScreen {
		public int DesktopWidth {
			get { return User32.GetSystemMetrics(78); }
		}
		public int DesktopHeight {
			get { return User32.GetSystemMetrics(79); }
		}
	}
	/// <summary>
	/// A Windows profile file. Backslashes separate folders and a relative name is taken from the
	/// current directory; sections and keys ignore case, and each write reaches the file at once.
	/// </summary>
	public class TIniFile {
		private readonly string FFileName;
		public TIniFile(string FileName) {
			FFileName = Path.GetFullPath(FileName.Replace('\\', '/'));
		}
		public int ReadInteger(string Section, string Ident, int Default) {
			return int.TryParse(ReadString(Section, Ident), out int Result) ? Result : Default;
		}
		public bool ReadBool(string Section, string Ident, bool Default) {
			return ReadInteger(Section, Ident, Default ? 1 : 0) != 0;
		}
		public void WriteInteger(string Section, string Ident, int Value) {
			WriteString(Section, Ident, Value.ToString());
		}
		public void WriteBool(string Section, string Ident, bool Value) {
			WriteString(Section, Ident, Value ? "1" : "0");
		}
		public void Free() {
		}
		private List<string> ReadLines() {
			return File.Exists(FFileName) ? File.ReadAllLines(FFileName).ToList() : new List<string>();
		}
		private static bool IsSection(string Line, string Section) {
			Line = Line.Trim();
			return Line.StartsWith("[") && Line.EndsWith("]") && (Section == null || string.Equals(Line.Substring(1, Line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase));
		}
		private static bool IsKey(string Line, string Ident) {
			int LEqual = Line.IndexOf('=');
			return LEqual > 0 && string.Equals(Line.Substring(0, LEqual).Trim(), Ident, StringComparison.OrdinalIgnoreCase);
		}
		/// <summary>
		/// Where the key stands in the section (or -1), and where the section ends.
		/// </summary>
		private static int FindKey(List<string> Lines, string Section, string Ident, out int SectionEnd) {
			int LStart = Lines.FindIndex(L => IsSection(L, Section));
			SectionEnd = -1;
			if (LStart < 0) {
				return -1;
			}
			SectionEnd = LStart + 1;
			while (SectionEnd < Lines.Count && !IsSection(Lines[SectionEnd], null)) {
				if (IsKey(Lines[SectionEnd], Ident)) {
					return SectionEnd;
				}
				SectionEnd++;
			}
			return -1;
		}
		private string ReadString(string Section, string Ident) {
			List<string> LLines = ReadLines();
			int LKey = FindKey(LLines, Section, Ident, out int LEnd);
			return LKey < 0 ? null : LLines[LKey].Substring(LLines[LKey].IndexOf('=') + 1).Trim();
		}
		private void WriteString(string Section, string Ident, string Value) {
			List<string> LLines = ReadLines();
			int LKey = FindKey(LLines, Section, Ident, out int LEnd);
			if (LKey >= 0) {
				LLines[LKey] = Ident + "=" + Value;
			} else if (LEnd >= 0) {
				while (LEnd > 0 && LLines[LEnd - 1].Trim() == "") {
					LEnd--;
				}
				LLines.Insert(LEnd, Ident + "=" + Value);
			} else {
				LLines.Add("[" + Section + "]");
				LLines.Add(Ident + "=" + Value);
			}
			File.WriteAllLines(FFileName, LLines);
		}
	}
}
